/*
 * On a pointer press, the detail object is shown for every item whose flag, 1 through 13, is set,
 * and hidden for every item whose flag is clear. The flags map to the thirteen detail fields in
 * field order. If at least one flag is set, canvas_itemabout is opened and move is hidden. If none
 * is set, all thirteen detail objects are hidden, and the canvas and move keep whatever state they
 * had. Other scripts in this program clear these flags when an item is used, which hides that
 * item's detail on the next press.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ItemAbout12 : MonoBehaviour , IPointerDownHandler {

	public GameObject canvas_itemabout;
	public GameObject skey_a_b;
	public GameObject skey_b_b;
	public GameObject memo_a1_b;
	public GameObject memo_a2_b;
	public GameObject memo_a3_b;
	public GameObject paper_a_b;
	public GameObject paper_b_b;
	public GameObject remocon_b;
	public GameObject eraser_b;
	public GameObject memo_b1_b;
	public GameObject memo_b2_b;
	public GameObject cup1_b;
	public GameObject cup2_b;

	public GameObject move;

	/// <summary>
	/// Each block is checked separately, so several set flags show several detail objects together.
	/// Each true block sets the canvas and move again, with the same result each time.
	/// </summary>
	public void OnPointerDown(PointerEventData eventData){
		// Flag 1 maps to skey_a_b, and the mapping follows field order down to flag 13 for cup2_b.
		if (FlagManager.Instance.flags [1]) {
			
			skey_a_b.SetActive (true);
			canvas_itemabout.SetActive (true);
			move.SetActive (false);

		} else {
			// Hiding the object here clears a detail that an earlier press left visible after its
			// flag has since been cleared.
			skey_a_b.SetActive (false);
		}

		if (FlagManager.Instance.flags [2]) {
			
			skey_b_b.SetActive (true);
			canvas_itemabout.SetActive (true);
			move.SetActive (false);

		} else {
			skey_b_b.SetActive (false);
		}

		if (FlagManager.Instance.flags [3]) {
			
			memo_a1_b.SetActive (true);
			canvas_itemabout.SetActive (true);
			move.SetActive (false);

		} else {
			memo_a1_b.SetActive (false);
		}

		if (FlagManager.Instance.flags [4]) {
			
			memo_a2_b.SetActive (true);
			canvas_itemabout.SetActive (true);
			move.SetActive (false);

		} else {
			memo_a2_b.SetActive (false);
		}

		if (FlagManager.Instance.flags [5]) {
			
			memo_a3_b.SetActive (true);
			canvas_itemabout.SetActive (true);
			move.SetActive (false);

		} else {
			memo_a3_b.SetActive (false);
		}

		if (FlagManager.Instance.flags [6]) {
			
			paper_a_b.SetActive (true);
			canvas_itemabout.SetActive (true);
			move.SetActive (false);

		} else {
			paper_a_b.SetActive (false);
		}

		if (FlagManager.Instance.flags [7]) {
			
			paper_b_b.SetActive (true);
			canvas_itemabout.SetActive (true);
			move.SetActive (false);

		} else {
			paper_b_b.SetActive (false);
		}

		if (FlagManager.Instance.flags [8]) {
			
			remocon_b.SetActive (true);
			canvas_itemabout.SetActive (true);
			move.SetActive (false);

		} else {
			remocon_b.SetActive (false);
		}

		if (FlagManager.Instance.flags [9]) {
			
			eraser_b.SetActive (true);
			canvas_itemabout.SetActive (true);
			move.SetActive (false);

		} else {
			eraser_b.SetActive (false);
		}

		if (FlagManager.Instance.flags [10]) {
			
			memo_b1_b.SetActive (true);
			canvas_itemabout.SetActive (true);
			move.SetActive (false);

		} else {
			memo_b1_b.SetActive (false);
		}

		if (FlagManager.Instance.flags [11]) {
			
			memo_b2_b.SetActive (true);
			canvas_itemabout.SetActive (true);
			move.SetActive (false);

		} else {
			memo_b2_b.SetActive (false);
		}

		if (FlagManager.Instance.flags [12]) {
			
			cup1_b.SetActive (true);
			canvas_itemabout.SetActive (true);
			move.SetActive (false);

		} else {
			cup1_b.SetActive (false);
		}

		if (FlagManager.Instance.flags [13]) {
			
			cup2_b.SetActive (true);
			canvas_itemabout.SetActive (true);
			move.SetActive (false);

		} else {
			cup2_b.SetActive (false);
		}
	}
}
