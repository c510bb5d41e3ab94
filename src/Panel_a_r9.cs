/*
 * Runs an ordered-tap puzzle. Panels whose Number points at the same component share one counter,
 * held in that component's number field. A tap flashes cabinet_a_book, then advances the counter
 * if it equals oknumber1 or oknumber2. Otherwise the counter restarts at 1 when oknumber1 is 0,
 * and drops to 0 in every other case. The tap that brings the counter to 5 uses up both memo
 * items, moves the camera, swaps the room images and shows open_door_r9.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Panel_a_r9 : MonoBehaviour, IPointerDownHandler
{
    public int number;
    public int oknumber1;
    public int oknumber2;
    public Panel_a_r9 Number;
    public GameObject cabinet_a_book;
    public GameObject main_move;
    public GameObject main_lamp;
    public GameObject main;
    public GameObject memo1;
    public GameObject memo2;
    public GameObject move2;
    public GameObject maincamera;
    public GameObject open_door_r9;
    public AudioClip se1;
    public AudioClip se2;

    public void OnPointerDown(PointerEventData eventData)
    {
        StartCoroutine("open");
    }

    private IEnumerator open()
    {
        Soundmanager.instance.PlaySE(se1);
        cabinet_a_book.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        cabinet_a_book.SetActive(false);

        if (Number.number == oknumber1 || Number.number == oknumber2)
        {
            Number.number++;
        }
        else if(oknumber1 == 0)
        {
            // Example: the counter is at 3 and the tapped panel has oknumber1 0 and oknumber2 2.
            // This is not a match, so the counter becomes 1 rather than 0.
            Number.number = 1;
        }
        else
        {
            Number.number = 0;
        }

        if(Number.number == 5)
        {
            memo1.GetComponent<Image>().raycastTarget = false;
            memo1.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
            FlagManager.Instance.flags[9] = false;

            memo2.GetComponent<Image>().raycastTarget = false;
            memo2.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
            FlagManager.Instance.flags[10] = false;

            move2.SetActive(false);
            // Translate moves the camera 20 units left and 10 down along its own axes.
            maincamera.transform.Translate(-20f, -10f, 0f);

            Soundmanager.instance.PlaySE(se2);
            main_lamp.SetActive(false);
            main.SetActive(false);
            main_move.SetActive(true);

            yield return new WaitForSeconds(0.5f);
            open_door_r9.SetActive(true);

            Destroy(gameObject);
        }
    }
}
