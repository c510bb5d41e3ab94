/*
 * With flag 6 set, a tap uses up the water item: it clears flag 6, dims the icon and stops it
 * taking clicks. It then replaces plant1 and plant1_b with plant2 and plant2_b and destroys this
 * object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Use_water_r8 : MonoBehaviour, IPointerDownHandler
{
    public GameObject water;
    public GameObject plant1;
    public GameObject plant1_b;
    public GameObject plant2;
    public GameObject plant2_b;
    public AudioClip se;

    public void OnPointerDown(PointerEventData eventData)
    {
        if (FlagManager.Instance.flags[6] == true)
        {
            Soundmanager.instance.PlaySE(se);

            water.GetComponent<Image>().raycastTarget = false;
            water.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
            FlagManager.Instance.flags[6] = false;

            plant2.SetActive(true);
            plant2_b.SetActive(true);
            plant1.SetActive(false);
            plant1_b.SetActive(false);

            Destroy(gameObject);
        }
    }
}
