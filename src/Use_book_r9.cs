/*
 * With flag 5 set, a tap uses up the book item: it is dimmed, made unclickable and its flag is
 * cleared. The tap also reveals ring3, swaps open_book1 for open_book2 and replaces book2_b with
 * book3_b. This object is not destroyed, so it reacts again whenever flag 5 is set.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Use_book_r9 : MonoBehaviour, IPointerDownHandler
{
    public GameObject book;
    public GameObject ring3;
    public GameObject open_book1;
    public GameObject open_book2;
    public GameObject book2_b;
    public GameObject book3_b;
    public AudioClip se;

    public void OnPointerDown(PointerEventData eventData)
    {
        if (FlagManager.Instance.flags[5] == true)
        {
            Soundmanager.instance.PlaySE(se);

            book.GetComponent<Image>().raycastTarget = false;
            book.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
            FlagManager.Instance.flags[5] = false;

            ring3.SetActive(true);
            open_book1.SetActive(false);
            open_book2.SetActive(true);

            book3_b.SetActive(true);
            book2_b.SetActive(false);
        }
    }
}
