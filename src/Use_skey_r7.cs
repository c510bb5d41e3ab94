/*
 * Uses the small key on shelf b. With flag 3 selected, it unlocks the shelf, uses up the key and
 * destroys this target. Without the key, it plays a locked sound and briefly flashes the shelf
 * image instead.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Use_skey_r7 : MonoBehaviour, IPointerDownHandler {
    public GameObject shelf_b2, move_shelfb_open;
    public GameObject skey;
    public AudioClip boxclose, boxkey;

    public void OnPointerDown(PointerEventData eventData) {
        StartCoroutine("open");
    }

    IEnumerator open() {
        // The unlock branch has no yield, so it finishes in the same frame as the press.
        if (FlagManager.Instance.flags[3] == true) {
            Soundmanager.instance.PlaySE(boxkey);
            move_shelfb_open.SetActive(true);
            skey.GetComponent<Image>().raycastTarget = false;
            skey.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
            FlagManager.Instance.flags[3] = false;
            Destroy(this.gameObject);
        }
        else {
            // Shows shelf_b2 for 0.1 s as the locked feedback, then hides it again. Repeated
            // presses each replay the flash.
            Soundmanager.instance.PlaySE(boxclose);
            shelf_b2.SetActive(true);
            yield return new WaitForSeconds(0.1f);
            shelf_b2.SetActive(false);
        }
    }
}
