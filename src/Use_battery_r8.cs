/*
 * On a tap, uses up both batteries together, but only if flag 1 or flag 2 is set and both battery
 * objects are active. Each battery is dimmed to half alpha, stops receiving UI raycasts and has
 * its flag cleared. The remote image then switches to remocon_battery, remocon4_b replaces
 * remocon3_b, and the object destroys itself so this runs only once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Use_battery_r8 : MonoBehaviour, IPointerDownHandler
{
    public GameObject battery1;
    public GameObject battery2;
    public GameObject remocon3_b;
    public GameObject remocon4_b;
    public GameObject remocon;
    public GameObject remocon_battery;
    public GameObject change_remocon1;
    public AudioClip se;

    public void OnPointerDown(PointerEventData eventData)
    {
        // One set flag is enough to pass this check, but both battery objects must still be
        // active.
        if (FlagManager.Instance.flags[1] == true || FlagManager.Instance.flags[2] == true)
        {
            if (battery1.activeInHierarchy == true && battery2.activeInHierarchy == true)
            {
                Soundmanager.instance.PlaySE(se);

                battery1.GetComponent<Image>().raycastTarget = false;
                battery1.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                FlagManager.Instance.flags[1] = false;
                battery2.GetComponent<Image>().raycastTarget = false;
                battery2.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                FlagManager.Instance.flags[2] = false;

                remocon.SetActive(false);
                remocon_battery.SetActive(true);
                change_remocon1.SetActive(false);

                remocon4_b.SetActive(true);
                remocon3_b.SetActive(false);

                Destroy(gameObject);
            }
        }
    }
}
