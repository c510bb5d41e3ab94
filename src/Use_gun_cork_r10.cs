/*
 * While flags[8] is set, a press uses that item on the toolbox. The gun_cork image fades, the flag
 * clears, toolbox_anime, main_toolbox and move_toolbox switch on, and move_toolbox_up is hidden. A
 * second sound plays 0.6 seconds later, and then this object is destroyed.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Use_gun_cork_r10 : MonoBehaviour, IPointerDownHandler
{
    public GameObject gun_cork;
    public GameObject toolbox_anime;
    public GameObject main_toolbox;
    public GameObject move_toolbox_up;
    public GameObject move_toolbox;
    public AudioClip se1;
    public AudioClip se2;

    public void OnPointerDown(PointerEventData eventData)
    {
        StartCoroutine("use");
    }


    IEnumerator use()
    {
        if (FlagManager.Instance.flags[8])
        {
            Soundmanager.instance.PlaySE(se1);
            gun_cork.GetComponent<Image>().raycastTarget = false;
            gun_cork.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
            FlagManager.Instance.flags[8] = false;

            // Everything is switched on before the wait. Destroy comes after it, so se2 has
            // already played when the object goes.
            toolbox_anime.SetActive(true);
            main_toolbox.SetActive(true);
            move_toolbox.SetActive(true);
            move_toolbox_up.SetActive(false);
            yield return new WaitForSeconds(0.6f);
            Soundmanager.instance.PlaySE(se2);

            Destroy(gameObject);
        }
    }
}
