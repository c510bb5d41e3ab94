/*
 * With flag 7 set, a tap uses up the lever item: flag 7 is cleared and its icon becomes half
 * transparent and unclickable. It then swaps box_a_open1 for box_a_open2 and destroys this object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Use_lever_r8 : MonoBehaviour, IPointerDownHandler
{
    public GameObject lever;
    public GameObject box_a_open1;
    public GameObject box_a_open2;
    public AudioClip se;

    public void OnPointerDown(PointerEventData eventData)
    {
        if (FlagManager.Instance.flags[7] == true)
        {
            Soundmanager.instance.PlaySE(se);

            lever.GetComponent<Image>().raycastTarget = false;
            lever.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
            FlagManager.Instance.flags[7] = false;

            box_a_open2.SetActive(true);
            box_a_open1.SetActive(false);

            Destroy(gameObject);
        }
    }
}
