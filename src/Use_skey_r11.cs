/*
 * An item target for flag 1. A press with the flag set plays se, greys the skey item and makes it
 * unclickable, and clears flag 1. It then activates move_cabinet_b_open and destroys this target.
 * With the flag clear, the press does nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Use_skey_r11 : MonoBehaviour , IPointerDownHandler {

	public GameObject skey;
	public GameObject move_cabinet_b_open;

	public AudioClip se;

	public void OnPointerDown(PointerEventData eventData){
		
		if (FlagManager.Instance.flags [1]) {	

			Soundmanager.instance.PlaySE(se);

			skey.GetComponent<Image> ().raycastTarget = false;
			skey.GetComponent<Image> ().color = new Color (1, 1, 1, 0.5f);

			FlagManager.Instance.flags [1] = false;

			move_cabinet_b_open.SetActive (true);

			Destroy (this.gameObject);
		}
	}
}
