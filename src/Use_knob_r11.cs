/*
 * An item target for flag 2. A press with the flag set plays se, greys the knob item and makes it
 * unclickable, and clears flag 2. It then destroys this target. With the flag clear, the press
 * does nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Use_knob_r11 : MonoBehaviour , IPointerDownHandler {

	public GameObject knob;
	public GameObject door2;
	public GameObject door3;
	public GameObject switch2;
	public GameObject switch3;

	public AudioClip se;

	public void OnPointerDown(PointerEventData eventData){
		
		if (FlagManager.Instance.flags [2]) {	

			Soundmanager.instance.PlaySE(se);

			knob.GetComponent<Image> ().raycastTarget = false;
			knob.GetComponent<Image> ().color = new Color (1, 1, 1, 0.5f);

			FlagManager.Instance.flags [2] = false;

			// door2 and switch2 are replaced by door3 and switch3, so the scene moves on to the
			// next door and switch state.
			door2.SetActive (false);

			door3.SetActive (true);
			switch3.SetActive (true);

			switch2.SetActive (false);

			Destroy (this.gameObject);
		}
	}
}
