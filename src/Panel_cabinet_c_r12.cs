/*
 * One digit of a four-digit combination lock. Each press plays se1, waits 0.1 s, advances this
 * digit and displays it, then reads the numbers of the four linked digits. When they read 4-1-7-3,
 * the closed cabinet door panel is swapped for the open views. The memo_a3 item is then greyed and
 * made unclickable, flag 5 is cleared, and this digit object is destroyed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Panel_cabinet_c_r12 : MonoBehaviour , IPointerDownHandler {

	public int number;
	public GameObject number_text;

	public Panel_cabinet_c_r12 Number_a;
	public Panel_cabinet_c_r12 Number_b;
	public Panel_cabinet_c_r12 Number_c;
	public Panel_cabinet_c_r12 Number_d;

	public GameObject move_door_cabinet_c_panel;
	public GameObject move_door_cabinet_c_open;
	public GameObject move_cabinet_c_panel_open;
	public GameObject memo_a3;

	public AudioClip se1;
	public AudioClip se2;

	public void OnPointerDown(PointerEventData eventData){
		
		StartCoroutine ("open");
	}

	IEnumerator open () {
		Soundmanager.instance.PlaySE(se1);

		yield return new WaitForSeconds (0.1f);

		// The number is incremented first and then wrapped, so 9 becomes 10 and is reset to 0,
		// giving a 0–9 cycle.
		if (++number > 9) {

			number = 0;
		}

		number_text.GetComponent<Text> ().text = number.ToString();

		// The check reads all four assigned digits after this press's update, so whichever digit
		// completes 4-1-7-3 triggers the opening.
		if (Number_a.number == 4 && Number_b.number == 1 && Number_c.number == 7 && Number_d.number == 3) {
			
			Soundmanager.instance.PlaySE(se2);

			move_door_cabinet_c_panel.SetActive (false);
			move_door_cabinet_c_open.SetActive (true);
			move_cabinet_c_panel_open.SetActive (true);

			memo_a3.GetComponent<Image> ().raycastTarget = false;
			memo_a3.GetComponent<Image> ().color = new Color (1, 1, 1, 0.5f);

			FlagManager.Instance.flags [5] = false;

			Destroy (this.gameObject);
		}
	}
}
