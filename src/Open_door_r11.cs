/*
 * When pressed while flags[9] is set, uses up that flag's item, plays a timed door sequence and
 * leaves the scene. The coroutine fades the key image, hides both move objects and shifts the
 * camera 60 units left. It then swaps main for the door images with sounds in between, clears all
 * flags, records main11 in PlayerPrefs and fades to RoomSelect over 2 seconds.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Open_door_r11 : MonoBehaviour, IPointerDownHandler
{
    public GameObject maincamera;
    public GameObject move;
    public GameObject move2;
    public GameObject key;
    public GameObject main;
    public GameObject main_door1;
    public GameObject main_door2;
    public AudioClip se1;
    public AudioClip se2;

    public void OnPointerDown(PointerEventData eventData)
    {
        // The coroutine is started by name, so renaming open breaks this call without a compile
        // error.
        StartCoroutine("open");
    }
    IEnumerator open()
    {
        if (FlagManager.Instance.flags[9])
        {
            Soundmanager.instance.PlaySE(se1);
            // Turning off raycastTarget stops the image from receiving pointer events, and alpha
            // 0.5 shows it faded.
            key.GetComponent<Image>().raycastTarget = false;
            key.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
            FlagManager.Instance.flags[9] = false;

            move.SetActive(false);
            move2.SetActive(false);
            maincamera.transform.Translate(-60, 0, 0);
            yield return new WaitForSeconds(0.6f);
            main.SetActive(false);
            main_door1.SetActive(true);
            Soundmanager.instance.PlaySE(se2);

            yield return new WaitForSeconds(0.4f);
            main_door2.SetActive(true);

            // ResetFlags runs before the scene load begins. PlayerPrefs.Save writes main11 to
            // storage immediately rather than waiting for the application to quit.
            FlagManager.Instance.ResetFlags();
            PlayerPrefs.SetInt("main11", 1);
            PlayerPrefs.Save();
            FadeManager.Instance.LoadLevel("RoomSelect", 2f);
        }
    }
}
