/*
 * One button of a press-order puzzle. Each press flashes moai for 0.1 seconds, then advances or
 * resets a step counter held in the Panel_box_a_r11 referenced by Number. When that counter
 * reaches 5, the pressed button fades the scope image, clears flags[7], shows move_box_a_open, and
 * destroys the arrow and itself.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Panel_box_a_r11 : MonoBehaviour, IPointerDownHandler
{
    public int number;
    public int oknumber1;
    public int oknumber2;
    public int oknumber3;
    public Panel_box_a_r11 Number;
    public GameObject moai;
    public GameObject arrow;
    public GameObject scope;
    public GameObject move_box_a_open;
    public AudioClip se1;
    public AudioClip se2;

    public void OnPointerDown(PointerEventData eventData)
    {
        StartCoroutine("open");
    }

    IEnumerator open()
    {
        Soundmanager.instance.PlaySE(se1);
        moai.SetActive(true);
        yield return new WaitForSeconds(0.1f);

        moai.SetActive(false);
        // A button accepts up to three step values, and matching any of them advances the counter.
        // A button whose oknumber1 is 0 starts the sequence, so a wrong press on it restarts at 1
        // instead of 0. Example: with counter 3 and no match, a button with oknumber1 0 gives 1,
        // and any other button gives 0.
        if (Number.number == oknumber1 || Number.number == oknumber2 || Number.number == oknumber3)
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

        // Checked after every press by whichever button was pressed; Move_moai_cabinet_a also sets
        // the counter back to 0.
        if (Number.number == 5)
        {
            scope.GetComponent<Image>().raycastTarget = false;
            scope.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
            FlagManager.Instance.flags[7] = false;

            Soundmanager.instance.PlaySE(se2);
            move_box_a_open.SetActive(true);
            Destroy(arrow);
            Destroy(gameObject);
        }
    }
}
