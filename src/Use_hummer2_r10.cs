/*
 * While flags[4] is set, a press plays the sound, shows effect, floor2, use_rope_magnet and
 * main_floor, and destroys this object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Use_hummer2_r10 : MonoBehaviour, IPointerDownHandler
{
    public GameObject hummer;
    public GameObject effect;
    public GameObject box_ab2;
    public GameObject floor2;
    public GameObject use_rope_magnet;
    public GameObject main_floor;
    public AudioClip se;

    public void OnPointerDown(PointerEventData eventData)
    {
        if (FlagManager.Instance.flags[4])
        {
            // Fades the hammer only when box_ab2 is active, which Use_hummer1_r10 sets. Otherwise
            // the image stays pressable for that other use.
            if (box_ab2.activeInHierarchy)
            {
                hummer.GetComponent<Image>().raycastTarget = false;
                hummer.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
            }
            FlagManager.Instance.flags[4] = false;

            Soundmanager.instance.PlaySE(se);
            effect.SetActive(true);
            floor2.SetActive(true);
            use_rope_magnet.SetActive(true);
            main_floor.SetActive(true);

            Destroy(gameObject);
        }
    }
}
