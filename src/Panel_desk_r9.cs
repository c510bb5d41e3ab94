/*
 * Runs a three-digit drawer lock. Each tap plays se1, waits 0.1 s, then replaces the visible digit
 * object with the next one, from 0 through 9 and back to 0. After each step it checks whether
 * panel_a2, panel_b5 and panel_c8 are all active. If so, it plays se2, shows the opened drawer
 * panels, hides the closed one and the three dials, and destroys this object. The check runs on
 * whichever dial was tapped, so the last correct turn on any dial opens the drawer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Panel_desk_r9 : MonoBehaviour, IPointerDownHandler
{
    public GameObject panel0;
    public GameObject panel1;
    public GameObject panel2;
    public GameObject panel3;
    public GameObject panel4;
    public GameObject panel5;
    public GameObject panel6;
    public GameObject panel7;
    public GameObject panel8;
    public GameObject panel9;
    public GameObject panel_a2;
    public GameObject panel_b5;
    public GameObject panel_c8;
    public GameObject panel_a;
    public GameObject panel_b;
    public GameObject panel_c;
    public GameObject move_panel_open;
    public GameObject move_desk_panel; //閉じた引き出しパネル
    public GameObject move_desk_panel_open; //開いた引き出しパネル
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

        // Only the first active digit in 0 to 9 order moves. If no digit object is active, nothing
        // changes and the dial stays blank.
        if (panel0.activeInHierarchy)
        {
            panel0.SetActive(false);
            panel1.SetActive(true);
        }
        else if (panel1.activeInHierarchy)
        {
            panel1.SetActive(false);
            panel2.SetActive(true);
        }
        else if (panel2.activeInHierarchy)
        {
            panel2.SetActive(false);
            panel3.SetActive(true);
        }
        else if (panel3.activeInHierarchy)
        {
            panel3.SetActive(false);
            panel4.SetActive(true);
        }
        else if (panel4.activeInHierarchy)
        {
            panel4.SetActive(false);
            panel5.SetActive(true);
        }
        else if (panel5.activeInHierarchy)
        {
            panel5.SetActive(false);
            panel6.SetActive(true);
        }
        else if (panel6.activeInHierarchy)
        {
            panel6.SetActive(false);
            panel7.SetActive(true);
        }
        else if (panel7.activeInHierarchy)
        {
            panel7.SetActive(false);
            panel8.SetActive(true);
        }
        else if (panel8.activeInHierarchy)
        {
            panel8.SetActive(false);
            panel9.SetActive(true);
        }
        else if (panel9.activeInHierarchy)
        {
            // Example: a dial showing 9 hides panel9 and shows panel0, closing the ten-step cycle.
            panel9.SetActive(false);
            panel0.SetActive(true);
        }

        // The test uses activeInHierarchy, so a digit whose parent is inactive counts as not
        // shown.
        if (panel_a2.activeInHierarchy && panel_b5.activeInHierarchy && panel_c8.activeInHierarchy)
        {
            Soundmanager.instance.PlaySE(se2);
            move_desk_panel_open.SetActive(true);
            move_desk_panel.SetActive(false);
            move_panel_open.SetActive(true);
            panel_a.SetActive(false);
            panel_b.SetActive(false);
            panel_c.SetActive(false);
            Destroy(gameObject);
        }
    }
}
