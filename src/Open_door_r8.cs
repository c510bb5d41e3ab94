/*
 * Opens the final door with the card key. It consumes the card key's flag, plays a short two-stage
 * door animation, marks the stage as cleared in PlayerPrefs, and hands off to FadeManager to
 * return to the room-select scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Open_door_r8 : MonoBehaviour, IPointerDownHandler {
    public GameObject main_door, door2, cardkey, move, move2, maincamera;
    public AudioClip doorkey, dooropen;

    public void OnPointerDown(PointerEventData eventData) {
        // Starts the coroutine by its string name, so renaming open() needs this string changed
        // too.
        StartCoroutine("open");
    }

    IEnumerator open() {
        // Flag 11 is the index ItemAbout8 pairs with cardkey_b. A press without that item selected
        // does nothing.
        if (FlagManager.Instance.flags[11]) {
            // The card-key icon is made unclickable and half transparent, and its flag is cleared.
            // Disabling this collider and the move objects stops a second press or a room change
            // while the 0.6 s wait runs.
            cardkey.GetComponent<Image>().raycastTarget = false;
            cardkey.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
            FlagManager.Instance.flags[11] = false;
            GetComponent<BoxCollider2D>().enabled = false;
            move.SetActive(false);
            move2.SetActive(false);
            Soundmanager.instance.PlaySE(doorkey);
            door2.SetActive(true);
            yield return new WaitForSeconds(0.6f);
            // Moves the camera down 10 units to the view with main_door, before that door is
            // shown.
            maincamera.transform.Translate(0, -10, 0);
            Soundmanager.instance.PlaySE(dooropen);
            main_door.SetActive(true);
            // Flags are cleared before leaving, so no item selection carries over to the next
            // scene. The key "main8" is set to 1 and saved straight away.
            FlagManager.Instance.ResetFlags();
            PlayerPrefs.SetInt("main8", 1);
            PlayerPrefs.Save();
            FadeManager.Instance.LoadLevel("RoomSelect", 2);
        }
    }
}
