/*
 * While flags[9] is set, a press uses that item. It fades the skey image and stops it taking
 * pointer presses, clears the flag, shows move_toolbox_open and destroys this object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Use_skey_r10 : MonoBehaviour, IPointerDownHandler
{
    public GameObject skey;
    public GameObject move_toolbox_open;
    public AudioClip se;

    public void OnPointerDown(PointerEventData eventData)
    {
        if (FlagManager.Instance.flags[9])
        {
            Soundmanager.instance.PlaySE(se);
            skey.GetComponent<Image>().raycastTarget = false;
            skey.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
            FlagManager.Instance.flags[9] = false;

            move_toolbox_open.SetActive(true);

            Destroy(gameObject);
        }
    }
}
