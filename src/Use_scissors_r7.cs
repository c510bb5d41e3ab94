/*
 * Uses the scissors item on the table when flag 4 is selected. It consumes the scissors, waits
 * briefly, then opens the table, shows the box in the main view and gives the rope. Without the
 * flag, a press does nothing.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Use_scissors_r7 : MonoBehaviour, IPointerDownHandler {
    public GameObject scissors, rope, table2, main_ubox, move_table_open;
    public AudioClip cut, itemget;

    public void OnPointerDown(PointerEventData eventData) {
        StartCoroutine("cutrope");
    }

    IEnumerator cutrope() {
        // The flag is cleared before the 0.2 s wait, so a second press during the wait does not
        // use the scissors again.
        if (FlagManager.Instance.flags[4]) {
            Soundmanager.instance.PlaySE(cut);
            scissors.GetComponent<Image>().raycastTarget = false;
            scissors.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
            FlagManager.Instance.flags[4] = false;
            yield return new WaitForSeconds(0.2f);
            table2.SetActive(true);
            main_ubox.SetActive(true);
            move_table_open.SetActive(true);
            Soundmanager.instance.PlaySE(itemget);
            // Showing rope is the item pickup, paired with the itemget sound.
            rope.SetActive(true);
            Destroy(this.gameObject);
        }
    }
}
