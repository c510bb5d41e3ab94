/*
 * On press, moves the camera up 20 units and sets the counter held in the Panel_box_a_r11 assigned
 * to Number back to 0, so that press sequence starts over.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Move_moai_cabinet_a : MonoBehaviour, IPointerDownHandler
{
    public GameObject maincamera;
    public Panel_box_a_r11 Number;
    public void OnPointerDown(PointerEventData eventData)
    {
        maincamera.transform.Translate(0, 20, 0);
        Number.number = 0;
    }
}
