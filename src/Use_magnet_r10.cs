/*
 * While flags[5] is set, places the magnet on the box c panel. The magnet image fades, the flag
 * clears, box_c_panel_magnet is shown, and main_box_c1 is replaced by main_box_c2. After 0.1
 * seconds it runs the same dial check as Panel_box_c_za_r10, so if the three dials were already
 * set, the box opens here.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Use_magnet_r10 : MonoBehaviour, IPointerDownHandler
{
    public GameObject magnet;
    public GameObject box_c_panel_magnet;
    public GameObject main_box_c1;
    public GameObject main_box_c2;
    public GameObject move_box_c_panel_open;
    public GameObject move_box_c_panel;
    public GameObject move_box_c_open;
    public Panel_box_c_az_r10 Alp_a;
    public Panel_box_c_az_r10 Alp_b;
    public Panel_box_c_az_r10 Alp_c;
    public AudioClip se1;
    public AudioClip se2;

    public void OnPointerDown(PointerEventData eventData)
    {
        StartCoroutine("open");
    }

    IEnumerator open()
    {
        if (FlagManager.Instance.flags[5])
        {
            Soundmanager.instance.PlaySE(se1);
            magnet.GetComponent<Image>().raycastTarget = false;
            magnet.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
            FlagManager.Instance.flags[5] = false;

            box_c_panel_magnet.SetActive(true);
            main_box_c1.SetActive(false);
            main_box_c2.SetActive(true);
            yield return new WaitForSeconds(0.1f);


            // If the dials do not match yet, this object stays, but the cleared flag makes further
            // presses do nothing. The box then opens from Panel_box_c_za_r10 once the dials match,
            // since the magnet panel is now active.
            if (Alp_a.alp == 114 && Alp_b.alp == 103 && Alp_c.alp == 111 && box_c_panel_magnet.activeInHierarchy)
            {
                Soundmanager.instance.PlaySE(se2);
                move_box_c_open.SetActive(true);
                move_box_c_panel.SetActive(false);
                move_box_c_panel_open.SetActive(true);
                Destroy(gameObject);
            }
        }

    }
}
