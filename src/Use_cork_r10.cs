/*
 * While flags[3] is set, a press uses up that item. It fades the cork image, clears the flag,
 * replaces gun with gun_cork and gun2_b with gun_cork2_b, and destroys this object so the use
 * happens once.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Use_cork_r10 : MonoBehaviour, IPointerDownHandler
{
    public GameObject cork;
    public GameObject gun;
    public GameObject gun_cork;
    public GameObject gun2_b;
    public GameObject gun_cork2_b;
    public AudioClip se;

    public void OnPointerDown(PointerEventData eventData)
    {
        if (FlagManager.Instance.flags[3])
        {
            Soundmanager.instance.PlaySE(se);
            // With raycastTarget off, the faded image takes no further pointer presses.
            cork.GetComponent<Image>().raycastTarget = false;
            cork.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
            FlagManager.Instance.flags[3] = false;

            gun.SetActive(false);
            gun_cork.SetActive(true);
            gun_cork2_b.SetActive(true);
            gun2_b.SetActive(false);

            Destroy(gameObject);
        }
    }
}
