/*
 * An item target for flag 5. A press with the flag set plays se, greys the driver item and makes
 * it unclickable, and clears flag 5. It then activates switch2, door2 and main_switch and destroys
 * this target. With the flag clear, the press does nothing, so the target remains for a later try.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Use_driver_r11 : MonoBehaviour , IPointerDownHandler {

	public GameObject driver;
	public GameObject switch2;
	public GameObject door2;
	public GameObject main_switch;

	public AudioClip se;

	public void OnPointerDown(PointerEventData eventData){
		
		if (FlagManager.Instance.flags [5]) {	

			Soundmanager.instance.PlaySE(se);

			driver.GetComponent<Image> ().raycastTarget = false;
			driver.GetComponent<Image> ().color = new Color (1, 1, 1, 0.5f);

			FlagManager.Instance.flags [5] = false;

			switch2.SetActive (true);

			door2.SetActive (true);

			main_switch.SetActive (true);

			Destroy (this.gameObject);
		}
	}
}
