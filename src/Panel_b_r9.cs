/*
 * Runs a three-colour lock. Each tap plays se1, waits 0.1 s, then cycles this dial through b, g,
 * o, r and back to b; a dial showing none of the four is set to b. After every step it tests
 * panel_o1, panel_b2 and panel_r3. Once all three are active, it plays se2, replaces the closed
 * cabinet panel with the opened views, hides panel1 to panel3 and destroys this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Panel_b_r9 : MonoBehaviour, IPointerDownHandler
{
    public GameObject panel_b;
    public GameObject panel_g;
    public GameObject panel_o;
    public GameObject panel_r;
    public GameObject panel_o1;
    public GameObject panel_b2;
    public GameObject panel_r3;
    public GameObject panel1;
    public GameObject panel2;
    public GameObject panel3;
    public GameObject move_cabinet_b_panel; //閉じた棚パネル
    public GameObject move_cabinet_b_open; //開いた棚
    public GameObject move_cabinet_b_panel_open; //開いた棚パネル
    public AudioClip se1;
    public AudioClip se2;

    public void OnPointerDown(PointerEventData eventData)
    {
        StartCoroutine("open");
    }

    private IEnumerator open()
    {
        Soundmanager.instance.PlaySE(se1);
        yield return new WaitForSeconds(0.1f);

        // The else-if chain advances only the first active colour in b, g, o, r order. A dial with
        // two colours active therefore changes only the earlier one.
        if (panel_b.activeInHierarchy)
        {
            panel_b.SetActive(false);
            panel_g.SetActive(true);
        }
        else if (panel_g.activeInHierarchy)
        {
            panel_g.SetActive(false);
            panel_o.SetActive(true);
        }
        else if (panel_o.activeInHierarchy)
        {
            panel_o.SetActive(false);
            panel_r.SetActive(true);
        }
        else if (panel_r.activeInHierarchy)
        {
            panel_r.SetActive(false);
            panel_b.SetActive(true);
        }
        else
        {
            panel_b.SetActive(true);
        }

        // activeInHierarchy is false for a child whose parent is inactive, so hiding a dial's
        // parent also counts as not showing its colour.
        if (panel_o1.activeInHierarchy && panel_b2.activeInHierarchy && panel_r3.activeInHierarchy)
        {
            Soundmanager.instance.PlaySE(se2);
            move_cabinet_b_open.SetActive(true);
            move_cabinet_b_panel.SetActive(false);
            move_cabinet_b_panel_open.SetActive(true);
            panel1.SetActive(false);
            panel2.SetActive(false);
            panel3.SetActive(false);
            Destroy(gameObject);
        }
    }
}
