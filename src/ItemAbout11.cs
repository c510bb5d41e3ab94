/*
 * Opens the item detail canvas on a pointer press, showing one detail object for each set flag
 * among flags 1 to 9 and hiding the others. Each set flag also turns canvas_itemabout on and move
 * off, while a clear flag only hides its own object. If no flag in that range is set, every detail
 * object is hidden and neither the canvas nor move is touched.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ItemAbout11 : MonoBehaviour, IPointerDownHandler
{
    public GameObject canvas_itemabout;
    public GameObject skey_b;
    public GameObject knob_b;
    public GameObject driver1_b;
    public GameObject driver2_b;
    public GameObject driver_b;
    public GameObject memo_b;
    public GameObject scope_b;
    public GameObject moai_b;
    public GameObject key_b;
    public GameObject move;

    /// <summary>
    /// The nine checks are independent, so if several flags are set at once, all of their objects
    /// are shown together. Unlike BgManager11, flags 4 and 5 map to separate objects here
    /// (driver2_b and driver_b).
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        // The canvas and move calls repeat in each true branch. Calling SetActive again with the
        // same value leaves the object unchanged, so the order of the branches does not matter.
        if (FlagManager.Instance.flags[1])
        {
            skey_b.SetActive(true);
            canvas_itemabout.SetActive(true);
            move.SetActive(false);
        }
        else
        {
            skey_b.SetActive(false);
        }

        if (FlagManager.Instance.flags[2])
        {
            knob_b.SetActive(true);
            canvas_itemabout.SetActive(true);
            move.SetActive(false);
        }
        else
        {
            knob_b.SetActive(false);
        }

        if (FlagManager.Instance.flags[3])
        {
            driver1_b.SetActive(true);
            canvas_itemabout.SetActive(true);
            move.SetActive(false);
        }
        else
        {
            driver1_b.SetActive(false);
        }

        if (FlagManager.Instance.flags[4])
        {
            driver2_b.SetActive(true);
            canvas_itemabout.SetActive(true);
            move.SetActive(false);
        }
        else
        {
            driver2_b.SetActive(false);
        }

        if (FlagManager.Instance.flags[5])
        {
            driver_b.SetActive(true);
            canvas_itemabout.SetActive(true);
            move.SetActive(false);
        }
        else
        {
            driver_b.SetActive(false);
        }

        if (FlagManager.Instance.flags[6])
        {
            memo_b.SetActive(true);
            canvas_itemabout.SetActive(true);
            move.SetActive(false);
        }
        else
        {
            memo_b.SetActive(false);
        }

        if (FlagManager.Instance.flags[7])
        {
            scope_b.SetActive(true);
            canvas_itemabout.SetActive(true);
            move.SetActive(false);
        }
        else
        {
            scope_b.SetActive(false);
        }

        if (FlagManager.Instance.flags[8])
        {
            moai_b.SetActive(true);
            canvas_itemabout.SetActive(true);
            move.SetActive(false);
        }
        else
        {
            moai_b.SetActive(false);
        }

        if (FlagManager.Instance.flags[9])
        {
            key_b.SetActive(true);
            canvas_itemabout.SetActive(true);
            move.SetActive(false);
        }
        else
        {
            key_b.SetActive(false);
        }
    }
}
