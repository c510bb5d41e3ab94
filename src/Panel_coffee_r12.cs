/*
 * A button in a press-order puzzle. The buttons share one progress counter, held in Number.number.
 * Each press plays se1, flashes coffee_panel for 0.1 s, and then advances or resets that counter.
 * When the counter reaches 5, the finished-state objects are activated, move_coffee_panel is
 * hidden and this button is destroyed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Panel_coffee_r12 : MonoBehaviour , IPointerDownHandler {

	public int number;
	public int oknumber1;
	public int oknumber2;

	public Panel_coffee_r12 Number;

	public GameObject coffee_panel;
	public GameObject coffee_panel_on;
	public GameObject coffee2;
	public GameObject use_cup1;
	public GameObject door2;
	public GameObject move_coffee_panel;

	public AudioClip se1;

	public void OnPointerDown(PointerEventData eventData){

		StartCoroutine ("open");
	}

	IEnumerator open () {
		Soundmanager.instance.PlaySE(se1);

		coffee_panel.SetActive (true);

		yield return new WaitForSeconds (0.1f);

		coffee_panel.SetActive(false);
		
		// The counter advances only when it equals one of this button's oknumber values. For
		// example, with a counter of 2 and oknumber1 of 2, it becomes 3. On a wrong press, a
		// button whose oknumber1 is 0 restarts the sequence at 1, and any other button resets it
		// to 0.
		if (Number.number == oknumber1 || Number.number == oknumber2) {

			Number.number++;

		} else if (oknumber1 == 0) {

			Number.number = 1;

		} else {
			
			Number.number = 0;

		}

		// Reaching 5 is checked after this press's change, so the press that completes the
		// sequence is the one that triggers the result.
		if (Number.number == 5) {

			coffee_panel_on.SetActive (true);
			coffee2.SetActive (true);

			use_cup1.SetActive (true);

			door2.SetActive (true);

			move_coffee_panel.SetActive (false);


			Destroy (this.gameObject);
		}
	}
}
