/*
 * Confirm button for a press-order lock whose count is written by Panel_cabinet_a_r10. Each press
 * hides cabinet_a2 to a4 and shows open_a2 to a4, then checks number. At 4, the camera moves down
 * 10 units, move_cabinet_a_open is shown and this button is destroyed. At any other value,
 * cabinet_a1 flashes for 0.2 seconds and number returns to 0.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;

public class Panel_cabinet_a1_r10 : MonoBehaviour, IPointerDownHandler
{
    public int number;
    public GameObject cabinet_a1;
    public GameObject cabinet_a2;
    public GameObject cabinet_a3;
    public GameObject cabinet_a4;
    public GameObject open_a2;
    public GameObject open_a3;
    public GameObject open_a4;
    public GameObject maincamera;
    public GameObject move_cabinet_a_open;
    public AudioClip se1;
    public AudioClip se2;

    public void OnPointerDown(PointerEventData eventData)
    {
        StartCoroutine("open");
    }

    IEnumerator open()
    {
        cabinet_a2.SetActive(false);
        cabinet_a3.SetActive(false);
        cabinet_a4.SetActive(false);
        open_a2.SetActive(true);
        open_a3.SetActive(true);
        open_a4.SetActive(true);

        // Reaching 4 takes four accepted presses in a row, because a mismatch in
        // Panel_cabinet_a_r10 sets the count to 0 or 1.
        if (number == 4)
        {
            maincamera.transform.Translate(0, -10, 0);
            Soundmanager.instance.PlaySE(se2);
            move_cabinet_a_open.SetActive(true);
            Destroy(gameObject);
        }
        else
        {
            Soundmanager.instance.PlaySE(se1);
            cabinet_a1.SetActive(true);
            yield return new WaitForSeconds(0.2f);
            cabinet_a1.SetActive(false);
            // The count is cleared only after the flash, so the next attempt starts from 0.
            number = 0;
        }
    }


}
