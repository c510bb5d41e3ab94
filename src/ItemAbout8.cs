/*
 * When the item-details button is pressed, opens the details canvas and shows the detail image for
 * each selected item, reading the flags in the shared FlagManager. Each flag or flag group
 * switches its own detail object on or off. Every selected entry also opens canvas_itemabout and
 * hides the move object. If no flag is set, the canvas and move are left as they were, and only
 * the detail objects are hidden. The flag groupings match those in BgManager8.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ItemAbout8 : MonoBehaviour, IPointerDownHandler {
    public GameObject canvas_itemabout, battery1, battery2, battery1_b, battery2_b, skey_b, remocon1_b, remocon2_b, remocon3_b, remocon4_b, water_b, lever_b, plant1_b, plant2_b, plant3_b, cardkey_b, move;

    public void OnPointerDown(PointerEventData eventData) {
        // Flags 1 and 2 together stand for the battery entry. Which battery detail appears depends
        // on whether battery1 or battery2 is currently active in the hierarchy, not on which flag
        // is set. For example, if flag 2 is set and only battery2 is active, only battery2_b
        // appears.
        if (FlagManager.Instance.flags[1] || FlagManager.Instance.flags[2]) {
            if (battery1.activeInHierarchy == true)
                battery1_b.SetActive(true);
            else
                battery1_b.SetActive(false);

            if (battery2.activeInHierarchy == true)
                battery2_b.SetActive(true);
            else
                battery2_b.SetActive(false);

            canvas_itemabout.SetActive(true);
            move.SetActive(false);
        }
        else {
            // With neither battery flag set, both battery detail objects are hidden, whatever the
            // state of the battery items.
            battery1_b.SetActive(false);
            battery2_b.SetActive(false);
        }

        if (FlagManager.Instance.flags[3]) {
            skey_b.SetActive(true);
            canvas_itemabout.SetActive(true);
            move.SetActive(false);
        }
        else
            skey_b.SetActive(false);

        // Flags 4 and 5 share remocon1_b. Only this one of the four remocon detail objects is ever
        // shown by this handler.
        if (FlagManager.Instance.flags[4] || FlagManager.Instance.flags[5]) {
            remocon1_b.SetActive(true);
            canvas_itemabout.SetActive(true);
            move.SetActive(false);
        }
        else
            remocon1_b.SetActive(false);

        if (FlagManager.Instance.flags[6]) {
            water_b.SetActive(true);
            canvas_itemabout.SetActive(true);
            move.SetActive(false);
        }
        else
            water_b.SetActive(false);

        if (FlagManager.Instance.flags[7]) {
            lever_b.SetActive(true);
            canvas_itemabout.SetActive(true);
            move.SetActive(false);
        }
        else
            lever_b.SetActive(false);

        // Flags 8, 9 and 10 each get their own plant detail here. BgManager8, by contrast, merges
        // them into one background.
        if (FlagManager.Instance.flags[8]) {
            plant1_b.SetActive(true);
            canvas_itemabout.SetActive(true);
            move.SetActive(false);
        }
        else
            plant1_b.SetActive(false);

        if (FlagManager.Instance.flags[9]) {
            plant2_b.SetActive(true);
            canvas_itemabout.SetActive(true);
            move.SetActive(false);
        }
        else
            plant2_b.SetActive(false);

        if (FlagManager.Instance.flags[10]) {
            plant3_b.SetActive(true);
            canvas_itemabout.SetActive(true);
            move.SetActive(false);
        }
        else
            plant3_b.SetActive(false);

        if (FlagManager.Instance.flags[11]) {
            cardkey_b.SetActive(true);
            canvas_itemabout.SetActive(true);
            move.SetActive(false);
        }
        else
            cardkey_b.SetActive(false);
        // The remaining remocon detail objects are hidden on every press, whatever the flags say.
        remocon2_b.SetActive(false);
        remocon3_b.SetActive(false);
        remocon4_b.SetActive(false);
    }
}
