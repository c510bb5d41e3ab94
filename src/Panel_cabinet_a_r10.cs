/*
 * One of the cabinet buttons. A press hides cabinet_a2 to a4 and shows open_a2 to a4, as
 * Panel_cabinet_a1_r10 does. It then shows door, updates the count in Number and hides this
 * button.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Panel_cabinet_a_r10 : MonoBehaviour, IPointerDownHandler
{
    public int oknumber1;
    public int oknumber2;
    public Panel_cabinet_a1_r10 Number;
    public GameObject door;
    public GameObject cabinet_a2;
    public GameObject cabinet_a3;
    public GameObject cabinet_a4;
    public GameObject open_a2;
    public GameObject open_a3;
    public GameObject open_a4;
    public AudioClip se;

    public void OnPointerDown(PointerEventData eventData)
    {
        cabinet_a2.SetActive(false);
        cabinet_a3.SetActive(false);
        cabinet_a4.SetActive(false);
        open_a2.SetActive(true);
        open_a3.SetActive(true);
        open_a4.SetActive(true);

        Soundmanager.instance.PlaySE(se);
        door.SetActive(true);
        // Follows the same step rule as Panel_box_a_r11, but with two accepted values. A match
        // adds one, a button with oknumber1 0 restarts at 1, and any other mismatch restarts at 0.
        // Hiding the button afterwards means each button counts once until something shows it
        // again.
        if (Number.number == oknumber1 || Number.number == oknumber2)
        {
            Number.number = Number.number + 1;
        }
        else if (oknumber1 == 0)
        {
            Number.number = 1;
        }
        else
        {
            Number.number = 0;
        }
        gameObject.SetActive(false);
    }
}
