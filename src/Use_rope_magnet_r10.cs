/*
 * While flags[2] is set, a press uses that item. It clears the flag, swaps rope_magnet for magnet,
 * shows skey, hides effect and destroys this object; no image is faded here.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Use_rope_magnet_r10 : MonoBehaviour, IPointerDownHandler
{
    public GameObject rope_magnet;
    public GameObject magnet;
    public GameObject skey;
    public GameObject effect;
    public AudioClip se;

    public void OnPointerDown(PointerEventData eventData)
    {
        if (FlagManager.Instance.flags[2])
        {
            Soundmanager.instance.PlaySE(se);
            FlagManager.Instance.flags[2] = false;
            rope_magnet.SetActive(false);
            magnet.SetActive(true);
            skey.SetActive(true);
            effect.SetActive(false);
            Destroy(gameObject);
        }
    }
}
