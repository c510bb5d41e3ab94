/*
 * With flag 9 set, a tap uses up plant2 and shows main3 in place of main2. After a 10 second wait
 * it reveals get_plant3 and destroys this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Use_plant2_r8 : MonoBehaviour, IPointerDownHandler
{
    public GameObject plant2;
    public GameObject get_plant3;
    public GameObject main2;    //プランターが１つ
    public GameObject main3;    //プランター、植物２つ
    public AudioClip se;

    public void OnPointerDown(PointerEventData eventData)
    {
        StartCoroutine("use_item");
    }

    private IEnumerator use_item()
    {
        if (FlagManager.Instance.flags[9] == true)
        {
            Soundmanager.instance.PlaySE(se);

            plant2.GetComponent<Image>().raycastTarget = false;
            plant2.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
            FlagManager.Instance.flags[9] = false;

            main2.SetActive(false);
            main3.SetActive(true);
            // Flag 9 is already cleared before this wait, so taps during the 10 seconds do nothing
            // unless it is set again. Without flag 9 the coroutine ends at once.
            yield return new WaitForSeconds(10f);

            get_plant3.SetActive(true);

            Destroy(gameObject);
        }
    }
}
