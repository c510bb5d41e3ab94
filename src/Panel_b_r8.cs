/*
 * Runs one cell of a nine-cell toggle grid. Each press flips this cell's b_panel on or off, then
 * checks the on/off pattern of all nine cells against a fixed pattern. On a match it opens shelf
 * b, uses up the item under flag 5, hides the grid and destroys this cell. Every cell carries its
 * own copy of this script and of the check, so whichever press completes the pattern triggers the
 * opening.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Panel_b_r8 : MonoBehaviour, IPointerDownHandler {
    /// <summary>
    /// b_panel is the lit state of this cell. b_panel1–b_panel9 are the lit states of all nine
    /// cells, and panel1–panel9 are the pressable cells hidden on success.
    /// </summary>
    public GameObject b_panel, b_panel1, b_panel2, b_panel3, b_panel4, b_panel5, b_panel6, b_panel7, b_panel8, b_panel9, move_shelf_b_open, move_shelf_b_panel, move_b_panel_open, panel1, panel2, panel3, panel4, panel5, panel6, panel7, panel8, panel9;
    public AudioClip se, boxkey;
    public GameObject remocon_battery;

    public void OnPointerDown(PointerEventData eventData) {
        StartCoroutine("push_panel");
    }

    IEnumerator push_panel() {
        Soundmanager.instance.PlaySE(se);
        yield return new WaitForSeconds(0.1f);

        // Toggling by activeInHierarchy means a lit object under an inactive parent counts as off
        // and is switched on again.
        if (b_panel.activeInHierarchy == true)
            b_panel.SetActive(false);
        else
            b_panel.SetActive(true);

        // Cells 1, 5, 7 and 9 must be lit and cells 2, 3, 4, 6 and 8 unlit. Any extra lit cell
        // stops the match.
        if (b_panel1.activeInHierarchy == true && b_panel2.activeInHierarchy == false && b_panel3.activeInHierarchy == false && b_panel4.activeInHierarchy == false && b_panel5.activeInHierarchy == true && b_panel6.activeInHierarchy == false && b_panel7.activeInHierarchy == true && b_panel8.activeInHierarchy == false && b_panel9.activeInHierarchy == true) {
            Soundmanager.instance.PlaySE(boxkey);
            move_b_panel_open.SetActive(true);
            move_shelf_b_open.SetActive(true);
            move_shelf_b_panel.SetActive(false);
            // Uses up the item: its icon becomes unclickable and half transparent, and flag 5 is
            // cleared.
            remocon_battery.GetComponent<Image>().raycastTarget = false;
            remocon_battery.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
            FlagManager.Instance.flags[5] = false;
            panel1.SetActive(false);
            panel2.SetActive(false);
            panel3.SetActive(false);
            panel4.SetActive(false);
            panel5.SetActive(false);
            panel6.SetActive(false);
            panel7.SetActive(false);
            panel8.SetActive(false);
            panel9.SetActive(false);
            Destroy(this.gameObject);
        }
    }
}
