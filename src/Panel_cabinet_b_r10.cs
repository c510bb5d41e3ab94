/*
 * A rotating dial: each press turns cabinet_b_point a further 90 degrees about z, then checks all
 * three dials against their target angles.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Panel_cabinet_b_r10 : MonoBehaviour, IPointerDownHandler
{
    public float angle;
    public GameObject cabinet_b_point;
    public Panel_cabinet_b_r10 Angle1;
    public Panel_cabinet_b_r10 Angle2;
    public Panel_cabinet_b_r10 Angle3;
    public GameObject move_cabinet_b_panel;
    public GameObject move_cabinet_b_open;
    public GameObject move_cabinet_b_panel_open;
    public AudioClip se1;
    public AudioClip se2;

    public void OnPointerDown(PointerEventData eventData)
    {
        // The angle cycles 0, -90, -180, -270, then back to 0, since -360 is below -270. The exact
        // float comparison below holds because the values stay whole multiples of 90, provided the
        // starting value is one.
        angle = angle - 90;
        if (angle < -270)
        {
            angle = 0;
        }
        cabinet_b_point.transform.rotation = Quaternion.Euler(0, 0, angle);

        Soundmanager.instance.PlaySE(se1);

        // Any of the three dials can complete the lock; only the pressed one is destroyed.
        if (Angle1.angle == -90 && Angle2.angle == 0 && Angle3.angle == -180)
        {
            Soundmanager.instance.PlaySE(se2);
            move_cabinet_b_open.SetActive(true);
            move_cabinet_b_panel.SetActive(false);
            move_cabinet_b_panel_open.SetActive(true);
            Destroy(gameObject);
        }
    }
}
