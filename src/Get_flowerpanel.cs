/*
 * On a press, turns the flower item image back on and brightens it, plays a click, shows
 * set_flower, and hides this panel, which then gets no further pointer events.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class Get_flowerpanel : MonoBehaviour,IPointerDownHandler {
	public GameObject flower;
	public GameObject set_flower;
	public AudioClip kachi;
	 public void OnPointerDown(PointerEventData eventData){
        // Setting raycastTarget to true lets the flower image receive clicks again.
        flower.GetComponent<Image>().raycastTarget=true;
		flower.GetComponent<Image>().color = new Color(1f,1f,1f,1f);
		Soundmanager.instance.PlaySE(kachi);
		set_flower.SetActive(true);
        gameObject.SetActive(false);
    }
}
