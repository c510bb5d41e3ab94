/*
 * A colour-cycle lock. Each press plays se1, flashes button for 0.1 s, and moves the tint of color
 * one step around a fixed six-colour loop. It then compares three SpriteRenderer tints, on color1,
 * color2 and color3, with a target combination. Those tints may be changed by presses elsewhere.
 * On a match it plays se2, activates move_box_b_open and destroys its own game object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;

public class Panel_box_b_r11 : MonoBehaviour , IPointerDownHandler {

	public GameObject button;
	public GameObject color;
	public GameObject color1;
	public GameObject color2;
	public GameObject color3;
	public GameObject move_box_b_open;

	public AudioClip se1;
	public AudioClip se2;

	public void OnPointerDown(PointerEventData eventData){
		
		StartCoroutine ("open");
	}

	IEnumerator open () {
		Soundmanager.instance.PlaySE(se1);

		button.SetActive (true);

		// The button object is visible only for this 0.1 s, as press feedback, before the tint
		// changes.
		yield return new WaitForSeconds (0.1f);

		button.SetActive(false);

		// The cycle runs white → (0.6,1,1) → (1,0.6,1) → (1,1,0.6) → (0.6,1,0.6) → (0.6,0.6,1) →
		// white. A tint that is not one of these six values matches no branch and is left
		// unchanged.
		if (color.GetComponent<SpriteRenderer> ().color == new Color (1, 1, 1, 1)) {
			
			color.GetComponent<SpriteRenderer> ().color = new Color (0.6f, 1, 1, 1);
		
		} else if (color.GetComponent<SpriteRenderer> ().color == new Color (0.6f, 1, 1, 1)) {

			color.GetComponent<SpriteRenderer> ().color = new Color (1, 0.6f, 1, 1);

		} else if (color.GetComponent<SpriteRenderer> ().color == new Color (1, 0.6f, 1, 1)) {

			color.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 0.6f, 1);

		} else if (color.GetComponent<SpriteRenderer> ().color == new Color (1, 1, 0.6f, 1)) {

			color.GetComponent<SpriteRenderer> ().color = new Color (0.6f, 1, 0.6f, 1);

		} else if (color.GetComponent<SpriteRenderer> ().color == new Color (0.6f, 1, 0.6f, 1)) {

			color.GetComponent<SpriteRenderer> ().color = new Color (0.6f, 0.6f, 1, 1);

		} else if (color.GetComponent<SpriteRenderer> ().color == new Color (0.6f, 0.6f, 1, 1)) {

			color.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		}

		// The target is color1 at (0.6,1,1), color2 at (0.6,0.6,1) and color3 at (0.6,1,0.6). The
		// check runs after this press's own step, so the press that completes the combination is
		// the one that opens the box.
		if (color1.GetComponent<SpriteRenderer> ().color == new Color (0.6f, 1, 1, 1) && color2.GetComponent<SpriteRenderer> ().color == new Color (0.6f, 0.6f, 1, 1) && color3.GetComponent<SpriteRenderer> ().color == new Color (0.6f, 1, 0.6f, 1)) {
			
			Soundmanager.instance.PlaySE(se2);

			move_box_b_open.SetActive (true);

			Destroy (this.gameObject);
		}
	}

}
