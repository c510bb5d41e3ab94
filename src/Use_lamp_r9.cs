/*
 * With flag 3 set, a tap uses up the lamp item by clearing its flag, halving its alpha and
 * stopping raycasts on it. It then swaps main for main_lamp, shows desk_lamp2 and desk_lamp_open2,
 * replaces desk_a1 with desk_b1, and destroys this object so the swap happens only once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Use_lamp_r9 : MonoBehaviour, IPointerDownHandler
{
    public GameObject lamp;
    public GameObject main;
    public GameObject main_lamp;
    public GameObject desk_lamp2;
    public GameObject desk_lamp_open2;
    public GameObject desk_a1;
    public GameObject desk_b1;
    public AudioClip se;

    public void OnPointerDown(PointerEventData eventData)
    {
        if (FlagManager.Instance.flags[3] == true)
        {
            Soundmanager.instance.PlaySE(se);

            lamp.GetComponent<Image>().raycastTarget = false;
            lamp.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
            FlagManager.Instance.flags[3] = false;

            main.SetActive(false);
            main_lamp.SetActive(true);
            desk_lamp2.SetActive(true);
            desk_lamp_open2.SetActive(true);
            desk_a1.SetActive(false);
            desk_b1.SetActive(true);

            Destroy(gameObject);
        }
    }
}
