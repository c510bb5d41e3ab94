/*
 * With flag 3 set, a tap uses up the skey item: its flag is cleared, and its icon turns half
 * transparent and no longer receives raycasts. It then shows move_lock_open and move_pict_open,
 * hides move_pict_lock and destroys this object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Use_skey_r8 : MonoBehaviour, IPointerDownHandler
{
    public GameObject skey;
    public GameObject move_lock_open;
    public GameObject move_pict_open;
    public GameObject move_pict_lock;
    public AudioClip se;

    public void OnPointerDown(PointerEventData eventData)
    {
        if (FlagManager.Instance.flags[3] == true)
        {
            Soundmanager.instance.PlaySE(se);

            skey.GetComponent<Image>().raycastTarget = false;
            skey.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
            FlagManager.Instance.flags[3] = false;

            move_lock_open.SetActive(true);
            move_pict_open.SetActive(true);
            move_pict_lock.SetActive(false);
            Destroy(gameObject);
        }
    }
}
