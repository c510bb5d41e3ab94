/*
 * On a tap, checks flags 1 to 10 in order, showing the detail panel of each item whose flag is set
 * and hiding the panel of each item whose flag is clear. Any set flag also opens canvas_itemabout
 * and hides move. If no flag is set, neither of those two objects is touched. Several set flags
 * leave several panels visible at the same time.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Each _b field is switched by one flag: flag 5 drives book1_b, flags 6 to 8 drive ring1_b to
/// ring3_b, and flags 9 and 10 drive memo1_b and memo2_b.
/// </summary>
public class ItemAbout9 : MonoBehaviour, IPointerDownHandler
{
    public GameObject canvas_itemabout;
    public GameObject skey1_b;
    public GameObject skey2_b;
    public GameObject lamp_b;
    public GameObject rod_b;
    public GameObject book1_b;
    public GameObject book2_b;
    public GameObject book3_b;
    public GameObject ring1_b;
    public GameObject ring2_b;
    public GameObject ring3_b;
    public GameObject memo1_b;
    public GameObject memo2_b;
    public GameObject move;

    public void OnPointerDown(PointerEventData eventData)
    {
        if (FlagManager.Instance.flags[1] == true)
        {
            skey1_b.SetActive(true);
            canvas_itemabout.SetActive(true);
            move.SetActive(false);
        }
        else
        {
            // A clear flag actively hides the matching panel, so a panel left visible by an
            // earlier tap disappears once its flag is cleared.
            skey1_b.SetActive(false);
        }

        if (FlagManager.Instance.flags[2] == true)
        {
            skey2_b.SetActive(true);
            canvas_itemabout.SetActive(true);
            move.SetActive(false);
        }
        else
        {
            skey2_b.SetActive(false);
        }

        if (FlagManager.Instance.flags[3] == true)
        {
            lamp_b.SetActive(true);
            canvas_itemabout.SetActive(true);
            move.SetActive(false);
        }
        else
        {
            lamp_b.SetActive(false);
        }

        if (FlagManager.Instance.flags[4] == true)
        {
            rod_b.SetActive(true);
            canvas_itemabout.SetActive(true);
            move.SetActive(false);
        }
        else
        {
            rod_b.SetActive(false);
        }

        if (FlagManager.Instance.flags[5] == true)
        {
            book1_b.SetActive(true);
            canvas_itemabout.SetActive(true);
            move.SetActive(false);
        }
        else
        {
            book1_b.SetActive(false);
        }

        if (FlagManager.Instance.flags[6] == true)
        {
            ring1_b.SetActive(true);
            canvas_itemabout.SetActive(true);
            move.SetActive(false);
        }
        else
        {
            ring1_b.SetActive(false);
        }

        if (FlagManager.Instance.flags[7] == true)
        {
            ring2_b.SetActive(true);
            canvas_itemabout.SetActive(true);
            move.SetActive(false);
        }
        else
        {
            ring2_b.SetActive(false);
        }

        if (FlagManager.Instance.flags[8] == true)
        {
            ring3_b.SetActive(true);
            canvas_itemabout.SetActive(true);
            move.SetActive(false);
        }
        else
        {
            ring3_b.SetActive(false);
        }

        if (FlagManager.Instance.flags[9] == true)
        {
            memo1_b.SetActive(true);
            canvas_itemabout.SetActive(true);
            move.SetActive(false);
        }
        else
        {
            memo1_b.SetActive(false);
        }

        if (FlagManager.Instance.flags[10] == true)
        {
            memo2_b.SetActive(true);
            canvas_itemabout.SetActive(true);
            move.SetActive(false);
        }
        else
        {
            memo2_b.SetActive(false);
        }

        // book2_b and book3_b have no flag of their own here. They are hidden on every tap after
        // the flag checks, whatever the flags hold. Use_book_r9 is the shown code that turns
        // book3_b on.
        book2_b.SetActive(false);
        book3_b.SetActive(false);
    }
}
