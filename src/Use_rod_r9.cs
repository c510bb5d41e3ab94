/*
 * With flag 4 set, a tap uses up the rod item by clearing flag 4 and leaving its icon half
 * transparent and unclickable. It then reveals ring2, hides effect and destroys this object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Use_rod_r9 : MonoBehaviour, IPointerDownHandler
{
    public GameObject rod;
    public GameObject ring2;
    public GameObject effect;
    public AudioClip se;

    public void OnPointerDown(PointerEventData eventData)
    {
        if (FlagManager.Instance.flags[4] == true)
        {
            Soundmanager.instance.PlaySE(se);

            rod.GetComponent<Image>().raycastTarget = false;
            rod.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
            FlagManager.Instance.flags[4] = false;

            ring2.SetActive(true);
            effect.SetActive(false);

            Destroy(gameObject);
        }
    }
}
