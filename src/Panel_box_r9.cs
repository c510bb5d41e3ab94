/*
 * Runs a three-ring safe dial. Each tap turns this ring by -45 degrees about z, then compares the
 * rings referenced by angle1 to angle3 with their target angles. When all three match, the rings'
 * colliders are disabled so no further taps register. After 0.2 s, se2 plays and the closed safe
 * panel is replaced by the opened one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Panel_box_r9 : MonoBehaviour, IPointerDownHandler
{
    public GameObject ring1;
    public GameObject ring2;
    public GameObject ring3;
    public Panel_box_r9 angle1;
    public Panel_box_r9 angle2;
    public Panel_box_r9 angle3;
    public GameObject move_box_panel;  //閉じた金庫パネル
    public GameObject move_box_open;  //開いた金庫
    public GameObject move_box_panel_open; //開いた金庫パネル
    public float angle;
    public AudioClip se1;
    public AudioClip se2;

    public void OnPointerDown(PointerEventData eventData)
    {
        StartCoroutine("open");
    }

    private IEnumerator open()
    {
        angle = angle - 45f;
        // The angle runs 0, -45, ... down to -315. One step past -315 gives -360, which wraps to
        // 0. The exact float comparisons below can only succeed if angle starts at a multiple of
        // 45.
        if (angle < -315)
        {
            angle = 0;
        }
        transform.rotation = Quaternion.Euler(0f, 0f, angle);
        Soundmanager.instance.PlaySE(se1);

        // Each ring accepts two targets 180 degrees apart, so it passes in either of two opposite
        // positions.
        if (angle1.angle == -135f || angle1.angle == -315f)
        {
            if (angle2.angle == -45f || angle2.angle == -225f)
            {
                if (angle3.angle == 0f || angle3.angle == -180f)
                {
                    ring1.GetComponent<CircleCollider2D>().enabled = false;
                    ring2.GetComponent<CircleCollider2D>().enabled = false;
                    ring3.GetComponent<CircleCollider2D>().enabled = false;

                    yield return new WaitForSeconds(0.2f);
                    Soundmanager.instance.PlaySE(se2);

                    move_box_panel.SetActive(false);
                    move_box_open.SetActive(true);
                    move_box_panel_open.SetActive(true);
                }
            }
        }
    }
}
