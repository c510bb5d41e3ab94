/*
 * A button in a press-order puzzle. The buttons share one counter, held in Number.number. Each
 * press plays se1, flashes pict for 0.1 s, and then advances or resets the counter. At 6, the memo
 * item is greyed and made unclickable and flag 6 is cleared. move_pict_open is activated, the
 * camera moves down 10 units and this button is destroyed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Panel_pict_r11 : MonoBehaviour , IPointerDownHandler {

	public int number;
	public int oknumber1;
	public int oknumber2;

	public Panel_pict_r11 Number;

	public GameObject pict;
	public GameObject memo;
	public GameObject move_pict_open;
	public GameObject maincamera;

	public AudioClip se1;
	public AudioClip se2;

	public void OnPointerDown(PointerEventData eventData){

		StartCoroutine ("open");
	}

	IEnumerator open () {
		Soundmanager.instance.PlaySE(se1);

		pict.SetActive (true);

		yield return new WaitForSeconds (0.1f);

		pict.SetActive(false);
		
		// The counter advances only when it matches one of this button's oknumber values. A wrong
		// press restarts at 1 when oknumber1 is 0, and resets to 0 otherwise.
		if (Number.number == oknumber1 || Number.number == oknumber2) {

			Number.number++;

		} else if (oknumber1 == 0) {

			Number.number = 1;

		} else {
			
			Number.number = 0;

		}

		if (Number.number == 6) {

			memo.GetComponent<Image> ().raycastTarget = false;
			memo.GetComponent<Image> ().color = new Color (1, 1, 1, 0.5f);

			FlagManager.Instance.flags [6] = false;

			Soundmanager.instance.PlaySE(se2);

			move_pict_open.SetActive (true);

			// The camera is moved by a relative Translate, so each completion shifts it another 10
			// units from wherever it is.
			maincamera.transform.Translate (0, -10, 0);

			Destroy (this.gameObject);
		}
	}
}
