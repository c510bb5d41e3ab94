/*
 * One of three radio buttons for a press-count code. Each press plays se1, flashes radio for 0.1
 * s, adds one to this button's count, and lights the next of the four indicators radio_1 to
 * radio_4. It then checks whether the three buttons' counts are 2, 3 and 4. On a match it plays
 * se2, reveals three memo objects and destroys push1, push2 and this object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Panel_radio_r11 : MonoBehaviour , IPointerDownHandler {

	public int number;

	public Panel_radio_r11 Number1;
	public Panel_radio_r11 Number2;
	public Panel_radio_r11 Number3;

	public GameObject radio;
	public GameObject radio_memo;
	public GameObject push1;
	public GameObject push2;
	public GameObject radio_1;
	public GameObject radio_2;
	public GameObject radio_3;
	public GameObject radio_4;
	public GameObject cabinet_a_memo;
	public GameObject main_memo;

	public AudioClip se1;
	public AudioClip se2;

	public void OnPointerDown(PointerEventData eventData){

		StartCoroutine ("open");
	}

	IEnumerator open () {
		Soundmanager.instance.PlaySE(se1);

		radio.SetActive (true);

		yield return new WaitForSeconds (0.1f);

		radio.SetActive(false);

		// The count is incremented before the reset branch. A press that finds radio_4 lit
		// therefore leaves the count at 0, not 1.
		number++;

		// The indicators are checked from the highest down, so the first lit one found decides the
		// step. After radio_4, the next press turns all four off.
		if (radio_4.activeInHierarchy) {
			
			radio_1.SetActive (false);
			radio_2.SetActive (false);
			radio_3.SetActive (false);
			radio_4.SetActive (false);

			number = 0;

		} else if (radio_3.activeInHierarchy) {

			radio_4.SetActive (true);

		} else if (radio_2.activeInHierarchy) {

			radio_3.SetActive (true);

		} else if (radio_1.activeInHierarchy) {

			radio_2.SetActive (true);

		} else {
			
			radio_1.SetActive (true);

		}

		// The counts are checked after this press's change. For example, pressing Number1 twice,
		// Number2 three times and Number3 four times opens it, as long as no count was reset along
		// the way.
		if (Number1.number == 2 && Number2.number == 3 && Number3.number == 4) {
			
			Soundmanager.instance.PlaySE(se2);

			radio_memo.SetActive (true);
			cabinet_a_memo.SetActive (true);
			main_memo.SetActive (true);

			Destroy (push1);
			Destroy (push2);

			Destroy (this.gameObject);
		}
	}
}
