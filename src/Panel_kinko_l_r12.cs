/*
 * The left-turn button of a safe dial. A press plays se1, triggers the dial's turn_l animation,
 * and makes this button and turn_r invisible and unclickable for 0.5 s. It then restores them and
 * updates a step counter stored on the Panel_kinko_r_r12 component Number. When the counter
 * reaches 9, the safe opens and both turn buttons are destroyed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Panel_kinko_l_r12 : MonoBehaviour , IPointerDownHandler {

	public Panel_kinko_r_r12 Number;

	public GameObject dial;
	public GameObject turn_r;

	public GameObject move_a_b_kinko;
	public GameObject move_a_b_kinko_open;
	public GameObject move_kinko_open;

	public GameObject cup2;

	private Animator anim;

	public AudioClip se1;
	public AudioClip se2;

	void Start () {
		// The Animator is cached once in Start, so the dial must already carry an Animator when
		// the scene begins.
		anim = dial.GetComponent<Animator> ();
	}

	public void OnPointerDown(PointerEventData eventData){

		StartCoroutine ("open");
	}

	IEnumerator open () {
		Soundmanager.instance.PlaySE(se1);

		anim.SetTrigger ("turn_l");

		// Switching off both colliders during the turn keeps either button from being pressed
		// again mid-animation.
		GetComponent<BoxCollider2D> ().enabled = false;
		GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);

		turn_r.GetComponent<BoxCollider2D> ().enabled = false;
		turn_r.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);

		yield return new WaitForSeconds (0.5f);

		GetComponent<BoxCollider2D> ().enabled = true;
		// An alpha of 0.56 restores the buttons' semi-transparent look after the turn.
		GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0.56f);

		turn_r.GetComponent<BoxCollider2D> ().enabled = true;
		turn_r.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0.56f);

		// A left turn counts only at steps 1, 5, 6, 7 and 8. For example, a counter of 5 becomes
		// 6. From steps 0, 2, 3 and 4 the counter is reset to 0, so those steps cannot be advanced
		// by this button.
		if (Number.number == 1 || Number.number == 5 || Number.number == 6 || Number.number == 7 || Number.number == 8) {

			Number.number++;

		} else {

			Number.number = 0;

		}

		// At step 9, cup2 is greyed and made unclickable, flag 13 is cleared, and the open safe
		// views replace the closed one.
		if (Number.number == 9) {
			
			cup2.GetComponent<Image> ().raycastTarget = false;
			cup2.GetComponent<Image> ().color = new Color (1, 1, 1, 0.5f);

			FlagManager.Instance.flags [13] = false;

			Soundmanager.instance.PlaySE(se2);

			move_a_b_kinko.SetActive (false);
			move_a_b_kinko_open.SetActive (true);
			move_kinko_open.SetActive (true);

			Destroy (turn_r);
			Destroy (this.gameObject);
		}
	}
}
