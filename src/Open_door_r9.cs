/*
 * On a tap, disables its own collider so it fires only once, plays se, shows main_door, resets the
 * flags, saves "main9" as 1 and fades to RoomSelect over 2 seconds.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Open_door_r9 : MonoBehaviour, IPointerDownHandler
{
    public GameObject main_door;
    public AudioClip se;

    public void OnPointerDown(PointerEventData eventData)
    {
        this.GetComponent<BoxCollider2D>().enabled = false;
        Soundmanager.instance.PlaySE(se);
        main_door.SetActive(true);
        FlagManager.Instance.ResetFlags();

        PlayerPrefs.SetInt("main9", 1);     //最終話クリア
        PlayerPrefs.Save();

        FadeManager.Instance.LoadLevel("RoomSelect", 2f);

    }
}
