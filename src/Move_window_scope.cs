/*
 * On press, moves the camera down 10 units, but only while flags[7] is set; otherwise the press
 * does nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Move_window_scope : MonoBehaviour, IPointerDownHandler
{
    public GameObject maincamera;
    public void OnPointerDown(PointerEventData eventData)
    {
        if (FlagManager.Instance.flags[7])
        {
            maincamera.transform.Translate(0, -10, 0);
        }
    }
}
