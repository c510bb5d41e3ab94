/*
 * While flags[10] is set, a press uses that item on the screws. The driver image fades and the
 * sound plays four times 0.3 seconds apart. Then the camera moves down 10 units, move_box_c_panel
 * replaces move_box_c_screw, main_box_c1 is shown, and this object is destroyed.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Use_driver_r10 : MonoBehaviour, IPointerDownHandler
{
    public GameObject driver;
    public GameObject maincamera;
    public GameObject move_box_c_screw;
    public GameObject move_box_c_panel;
    public GameObject main_box_c1;
    public AudioClip se;

    public void OnPointerDown(PointerEventData eventData)
    {
        StartCoroutine("use");
    }

    IEnumerator use()
    {
        if (FlagManager.Instance.flags[10])
        {
            driver.GetComponent<Image>().raycastTarget = false;
            driver.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
            // The flag is cleared before the waits, so another press during the sequence finds it
            // false and does nothing. Flag 10 has no image in BgManager11 and no entry in
            // ItemAbout11.
            FlagManager.Instance.flags[10] = false;

            Soundmanager.instance.PlaySE(se);
            yield return new WaitForSeconds(0.3f);

            Soundmanager.instance.PlaySE(se);
            yield return new WaitForSeconds(0.3f);

            Soundmanager.instance.PlaySE(se);
            yield return new WaitForSeconds(0.3f);

            Soundmanager.instance.PlaySE(se);

            maincamera.transform.Translate(0, -10, 0);

            move_box_c_panel.SetActive(true);
            move_box_c_screw.SetActive(false);
            main_box_c1.SetActive(true);

            Destroy(gameObject);
        }
    }
}
