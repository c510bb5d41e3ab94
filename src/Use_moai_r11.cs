/*
 * An item target for flag 8, run as a coroutine so that the failure path can wait. With the flag
 * set, a press plays se1, greys the moai item and makes it unclickable, and clears flag 8. It then
 * swaps the cabinet box view for the moai view, shows the moai objects, moves the camera down 10
 * units and destroys this target.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Use_moai_r11 : MonoBehaviour , IPointerDownHandler {

	public GameObject moai;

	public GameObject maincamera;
	public GameObject box_a2;
	public GameObject move_cabinet_a_box_a;
	public GameObject move_cabinet_a_box_moai;
	public GameObject cabinet_a_moai;
	public GameObject main_moai;

	public AudioClip se1;
	public AudioClip se2;

	public void OnPointerDown(PointerEventData eventData){

		StartCoroutine ("use");
	}

	IEnumerator use () {
		if (FlagManager.Instance.flags [8]) {	

			Soundmanager.instance.PlaySE(se1);

			moai.GetComponent<Image> ().raycastTarget = false;
			moai.GetComponent<Image> ().color = new Color (1, 1, 1, 0.5f);

			FlagManager.Instance.flags [8] = false;

			move_cabinet_a_box_a.SetActive (false);
			move_cabinet_a_box_moai.SetActive (true);

			cabinet_a_moai.SetActive (true);

			main_moai.SetActive (true);

			maincamera.transform.Translate (0, -10, 0);

			Destroy (this.gameObject);

		} else {

			// Without the item, se2 plays and box_a2 flashes for 0.1 s as feedback. The target
			// stays, so the press can be repeated.
			Soundmanager.instance.PlaySE(se2);

			box_a2.SetActive (true);

			yield return new WaitForSeconds (0.1f);

			box_a2.SetActive(false);
		}
	}
}
