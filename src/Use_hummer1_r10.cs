/*
 * While flags[4] is set, a press uses the hammer on box a. The sound plays four times 0.2 seconds
 * apart, then box_ab2 and move_box_a_open are shown and this object is destroyed.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Use_hummer1_r10 : MonoBehaviour, IPointerDownHandler
{
    public GameObject hummer;
    public GameObject move_box_a_open;
    public GameObject box_ab2;
    public GameObject floor2;
    public AudioClip se;

    public void OnPointerDown(PointerEventData eventData)
    {
        StartCoroutine("use");
    }


    IEnumerator use()
    {
        if (FlagManager.Instance.flags[4])
        {
            // The hammer image is faded only if floor2 is already active, which Use_hummer2_r10
            // turns on. That class in turn fades it only once box_ab2, shown here, is active. So
            // whichever of the two uses comes second fades the image, while the flag is cleared
            // each time.
            if (floor2.activeInHierarchy)
            {
                hummer.GetComponent<Image>().raycastTarget = false;
                hummer.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
            }
            FlagManager.Instance.flags[4] = false;

            Soundmanager.instance.PlaySE(se);
            yield return new WaitForSeconds(0.2f);

            Soundmanager.instance.PlaySE(se);
            yield return new WaitForSeconds(0.2f);

            Soundmanager.instance.PlaySE(se);
            yield return new WaitForSeconds(0.2f);
            Soundmanager.instance.PlaySE(se);


            box_ab2.SetActive(true);
            move_box_a_open.SetActive(true);
            Destroy(gameObject);
        }
    }
}
