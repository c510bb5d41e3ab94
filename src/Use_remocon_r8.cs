/*
 * With flag 5 set, a tap shows tv_screen. The flag stays set, so the handler keeps responding.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Use_remocon_r8 : MonoBehaviour, IPointerDownHandler
{
    public GameObject tv_screen;

    public void OnPointerDown(PointerEventData eventData)
    {
        if (FlagManager.Instance.flags[5] == true)
        {
            tv_screen.SetActive(true);
        }
    }
}
