/*
 * Runs one digit wheel of a three-digit lock on shelf c. Each press advances this wheel's number
 * and checks all three wheels through the Number1–Number3 references. On a match it opens the
 * shelf, hides the wheels, uses up the item under flag 10 and destroys this wheel.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Panel_num_r8 : MonoBehaviour, IPointerDownHandler {
    /// <summary>
    /// Current digit, kept from 0 to 9. The other wheels read it for the code check.
    /// </summary>
    public int number;
    public GameObject number_text, panel_num1, panel_num2, panel_num3;
    public Panel_num_r8 Number1, Number2, Number3;
    public GameObject move_shelf_c_panel, move_shelf_c_open, move_c_panel_open;
    public AudioClip panel, boxkey;
    public GameObject plant3;

    public void OnPointerDown(PointerEventData eventData) {
        StartCoroutine("numberpanel");
    }

    IEnumerator numberpanel() {
        Soundmanager.instance.PlaySE(panel);
        yield return new WaitForSeconds(0.1f);

        // Wraps 9 to 0. For example, 9 becomes 10, which is more than 9, so it is reset to 0.
        if (++number > 9)
            number = 0;
        number_text.GetComponent<Text>().text = number.ToString();

        // The wheels must read 8, 2 and 4 in the order of the Number1, Number2 and Number3
        // references, not necessarily in screen order.
        if (Number1.number == 8 && Number2.number == 2 && Number3.number == 4) {
            Soundmanager.instance.PlaySE(boxkey);
            move_c_panel_open.SetActive(true);
            move_shelf_c_open.SetActive(true);
            move_shelf_c_panel.SetActive(false);
            panel_num1.SetActive(false);
            panel_num2.SetActive(false);
            panel_num3.SetActive(false);
            // Uses up the item under flag 10: its icon becomes unclickable and half transparent,
            // and the flag is cleared.
            plant3.GetComponent<Image>().raycastTarget = false;
            plant3.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
            FlagManager.Instance.flags[10] = false;
            Destroy(this.gameObject);
        }
    }
}
