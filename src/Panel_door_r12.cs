/*
 * One of three digit buttons on the door lock. Each press plays se1, advances this digit from 0 to
 * 9 and back to 0, and shows it in number_text, with no delay. It then checks the three linked
 * digits for 6-1-7. On a match, a timed exit sequence runs, ending with all flags reset and the
 * RoomSelect scene loaded through FadeManager with a 2 s fade.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Panel_door_r12 : MonoBehaviour , IPointerDownHandler {

	public int number;
	public Text number_text;

	public Panel_door_r12 Number_b;
	public Panel_door_r12 Number_r;
	public Panel_door_r12 Number_g;

	public GraphicRaycaster canvas_door_panel;

	public GameObject paper_b;
	public GameObject maincamera;
	public GameObject move;
	public GameObject move2;
	public GameObject main;
	public GameObject main_door;

	public AudioClip se1;
	public AudioClip se2;
	public AudioClip se3;

	public void OnPointerDown(PointerEventData eventData){

		StartCoroutine ("open");
	}

	IEnumerator open () {
		Soundmanager.instance.PlaySE(se1);

		// The digit is incremented and then wrapped, so 9 becomes 10 and is reset to 0.
		if (++number > 9) {

			number = 0;
		}

		number_text.text = number.ToString ();

		if (Number_b.number == 6 && Number_r.number == 1 && Number_g.number == 7) {

			// Disabling the panel's GraphicRaycaster keeps the digits from taking more presses
			// while the exit sequence runs.
			canvas_door_panel.enabled = false;

			// Half alpha with raycastTarget off leaves the paper_b inventory image visible but
			// unclickable, and clearing flag 7 marks it as no longer held.
			paper_b.GetComponent<Image> ().raycastTarget = false;
			paper_b.GetComponent<Image> ().color = new Color (1, 1, 1, 0.5f);

			FlagManager.Instance.flags [7] = false;

			move.SetActive (false);
			move2.SetActive (false);

			// The timing is 0.2 s, then se2, 0.6 s, the camera moving down 10 units, 0.6 s, then
			// se3 with the door view swapped in.
			yield return new WaitForSeconds (0.2f);

			Soundmanager.instance.PlaySE(se2);

			yield return new WaitForSeconds (0.6f);

			maincamera.transform.Translate (0, -10, 0);

			yield return new WaitForSeconds (0.6f);

			Soundmanager.instance.PlaySE(se3);

			main.SetActive (false);
			main_door.SetActive (true);

			// Flags are reset before the fade to RoomSelect begins.
			FlagManager.Instance.ResetFlags ();

			FadeManager.Instance.LoadLevel ("RoomSelect", 2.0f);
		}
	}
}
