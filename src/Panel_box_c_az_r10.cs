/*
 * Each click plays se1, shows button for 0.1 s, then moves this panel's character code one step
 * and shows that character. When Alp_a, Alp_b and Alp_c hold 114, 103 and 111 while
 * box_c_panel_magnet is active, it plays se2, swaps the box objects and destroys its own object.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Panel_box_c_az_r10 : MonoBehaviour, IPointerDownHandler
{
    public int alp;
    public GameObject alp_text;
    public GameObject button;
    public GameObject box_c_panel_magnet;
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
        Soundmanager.instance.PlaySE(se1);
        button.SetActive(true);
        yield return new WaitForSeconds(0.1f);

        button.SetActive(false);
        // Increments first, so 122 becomes 123 and wraps to 97. Codes below 97 are not wrapped.
        if (++alp > 122)
        {
            alp = 97;
        }
        char alp_char = (char)alp;
        alp_text.GetComponent<Text>().text = alp_char.ToString();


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
