/*
 * Runs one of the symbol panels. Each press rotates this panel through four mark objects, then
 * checks whether the four panels together show the required marks. A match moves the camera, opens
 * the picture panel and reveals the plant pickup after a short delay.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Panel_mark_r8 : MonoBehaviour, IPointerDownHandler {
    public GameObject mark_a, mark_b, mark_c, mark_d, mark_a1, mark_b2, mark_a3, mark_b4, maincamera, move_pict_open_panel, move_pict_open_panel_open, pict_open2, pict_panel_open1, get_plant1;
    public AudioClip se1, se2;

    public void OnPointerDown(PointerEventData eventData) {
        StartCoroutine("push_panel");
    }

    IEnumerator push_panel() {
        Soundmanager.instance.PlaySE(se1);
        yield return new WaitForSeconds(0.1f);

        // Cycles a to b to c to d and back to a. Only the first active mark found is advanced. If
        // none of the four is active, the press changes nothing.
        if (mark_a.activeInHierarchy == true) {
            mark_a.SetActive(false);
            mark_b.SetActive(true);
        }
        else if (mark_b.activeInHierarchy == true) {
            mark_b.SetActive(false);
            mark_c.SetActive(true);
        }
        else if (mark_c.activeInHierarchy == true) {
            mark_c.SetActive(false);
            mark_d.SetActive(true);
        }
        else if (mark_d.activeInHierarchy == true) {
            mark_d.SetActive(false);
            mark_a.SetActive(true);
        }

        // mark_a1, mark_b2, mark_a3 and mark_b4 are the required marks on the four panels. One is
        // checked per panel, so the match can be completed from whichever panel is pressed last.
        if (mark_a1.activeInHierarchy == true && mark_b2.activeInHierarchy == true && mark_a3.activeInHierarchy == true && mark_b4.activeInHierarchy == true) {
            Soundmanager.instance.PlaySE(se2);
            // Moves the camera down 10 units to the opened picture view before it is revealed.
            maincamera.transform.Translate(0, -10, 0);
            move_pict_open_panel.SetActive(false);
            move_pict_open_panel_open.SetActive(true);
            pict_open2.SetActive(true);
            pict_panel_open1.SetActive(true);
            // The plant pickup appears only after 0.4 s. The panel destroys itself after that, so
            // no further presses reach it.
            yield return new WaitForSeconds(0.4f);
            get_plant1.SetActive(true);
            Destroy(this.gameObject);
        }
    }
}
