/*
 * Steps a letter dial backwards. It writes into the alp of the Panel_alp_az_r8 it references, not
 * into state of its own, so forward and backward presses on the same dial stay in sync. After each
 * step it runs the same four-dial code check as the forward button and, on a match, opens the box
 * the same way.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Panel_alp_za_r8 : MonoBehaviour, IPointerDownHandler {
    /// <summary>
    /// The dial whose alp this button changes. The Alp1–Alp4 fields are only used for the code
    /// check.
    /// </summary>
    public Panel_alp_az_r8 Alp;
    public GameObject alp_text, panel;
    public AudioClip se;
    public GameObject panel_a1, panel_a2, panel_b1, panel_b2, panel_c1, panel_c2, panel_d1, panel_d2;
    public Panel_alp_az_r8 Alp1, Alp2, Alp3, Alp4;
    public GameObject move_a_panel, move_a_open, move_a_panel_open;
    public AudioClip boxkey;

    public void OnPointerDown(PointerEventData eventData) {
        StartCoroutine("alp_za");
    }

    IEnumerator alp_za() {
        Soundmanager.instance.PlaySE(se);
        panel.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        panel.SetActive(false);

        // Wraps below 'A' to 'Z'. For example, 65 becomes 64, which is less than 65, so it is
        // reset to 90.
        if (--Alp.alp < 65)
            Alp.alp = 90;
        char alp_char = (char)Alp.alp;
        // Writes to this script's own alp_text field. It only shows the right letter if that field
        // points at the same Text as the dial's.
        alp_text.GetComponent<Text>().text = alp_char.ToString();

        if (Alp1.alp == 78 && Alp2.alp == 76 && Alp3.alp == 86 && Alp4.alp == 73) {
            Soundmanager.instance.PlaySE(boxkey);
            move_a_panel.SetActive(false);
            move_a_open.SetActive(true);
            move_a_panel_open.SetActive(true);
            panel_a1.SetActive(false);
            panel_a2.SetActive(false);
            panel_b1.SetActive(false);
            panel_b2.SetActive(false);
            panel_c1.SetActive(false);
            panel_c2.SetActive(false);
            panel_d1.SetActive(false);
            panel_d2.SetActive(false);
            // Only this button's object is destroyed here. The dial scripts are left in place, and
            // the panels hidden above stop them being pressed.
            Destroy(this.gameObject);
        }
    }
}
