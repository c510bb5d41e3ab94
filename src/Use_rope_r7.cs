/*
 * Uses the rope item on the left side of shelf c when flag 5 is selected. It consumes the item,
 * switches the shelf and main views to their roped state, and destroys this target. Without the
 * flag, a press does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Use_rope_r7 : MonoBehaviour, IPointerDownHandler {
    public GameObject rope, move_shelfc_l, move_shelfc_lopen, shelf_c2, shelf_c_l2, shelf2, main_rope;
    public AudioClip swish;

    public void OnPointerDown(PointerEventData eventData) {
        if (FlagManager.Instance.flags[5]) {
            Soundmanager.instance.PlaySE(swish);
            // Dims the rope icon and makes it unclickable, then clears flag 5, so the item counts
            // as used.
            rope.GetComponent<Image>().raycastTarget = false;
            rope.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
            FlagManager.Instance.flags[5] = false;
            // Swaps the closed-shelf navigation for the open one and shows the roped versions of
            // both views at once.
            move_shelfc_l.SetActive(false);
            move_shelfc_lopen.SetActive(true);
            shelf_c2.SetActive(true);
            shelf_c_l2.SetActive(true);
            shelf2.SetActive(true);
            main_rope.SetActive(true);
            Destroy(this.gameObject);
        }
    }
}
