/*
 * While flags[1] is set, a press uses the rope. It fades the rope image, clears the flag, replaces
 * magnet with rope_magnet and magnet_b with rope_magnet_b, and destroys this object so it runs
 * once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Use_rope_r10 : MonoBehaviour, IPointerDownHandler
{
    public GameObject magnet;
    public GameObject rope;
    public GameObject rope_magnet;
    public GameObject magnet_b;
    public GameObject rope_magnet_b;
    public AudioClip se;

    public void OnPointerDown(PointerEventData eventData)
    {
        if (FlagManager.Instance.flags[1])
        {
            Soundmanager.instance.PlaySE(se);
            rope.GetComponent<Image>().raycastTarget = false;
            rope.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
            FlagManager.Instance.flags[1] = false;
            magnet.SetActive(false);
            rope_magnet.SetActive(true);
            rope_magnet_b.SetActive(true);
            magnet_b.SetActive(false);
            Destroy(gameObject);
        }
    }
}
