/*
 * Places rings into box slots. On each tap, flags 6, 7 and 8 are checked independently, so one tap
 * can place several rings. Each set flag uses up its ring (dimmed, unclickable, flag cleared) and
 * shows its box slot. Slots stay active between taps. Once box1, box2 and box3 are all active,
 * move_box_panel appears and this object is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Use_ring_r9 : MonoBehaviour, IPointerDownHandler
{
    public GameObject ring1;
    public GameObject ring2;
    public GameObject ring3;
    public GameObject box1;
    public GameObject box2;
    public GameObject box3;
    public GameObject move_box_panel;  //閉じた金庫パネル
    public AudioClip se;

    public void OnPointerDown(PointerEventData eventData)
    {
        if (FlagManager.Instance.flags[6] == true)
        {
            Soundmanager.instance.PlaySE(se);

            ring1.GetComponent<Image>().raycastTarget = false;
            ring1.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
            FlagManager.Instance.flags[6] = false;

            box1.SetActive(true);
        }

        if (FlagManager.Instance.flags[7] == true)
        {
            Soundmanager.instance.PlaySE(se);

            ring2.GetComponent<Image>().raycastTarget = false;
            ring2.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
            FlagManager.Instance.flags[7] = false;

            box2.SetActive(true);
        }

        if (FlagManager.Instance.flags[8] == true)
        {
            Soundmanager.instance.PlaySE(se);

            ring3.GetComponent<Image>().raycastTarget = false;
            ring3.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
            FlagManager.Instance.flags[8] = false;

            box3.SetActive(true);
        }

        // This check also runs on a tap that placed nothing, so slots that are already all active
        // finish the step as well.
        if (box1.activeInHierarchy == true && box2.activeInHierarchy == true && box3.activeInHierarchy == true)
        {
            move_box_panel.SetActive(true);
            Destroy(gameObject);
        }
    }
}
