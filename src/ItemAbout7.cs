/*
 * On a press, shows the detail object for each item whose flag (1 through 10) is set, and hides
 * the detail for each item whose flag is clear. The item-description canvas is opened and the move
 * object is hidden only inside the branches for set flags. If no flag is set, the press only hides
 * details, and canvas_itemabout and move keep their earlier state.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;


public class ItemAbout7 : MonoBehaviour,IPointerDownHandler {

	public GameObject canvas_itemabout;
	public GameObject makimono1_b;
	public GameObject makimono2_b;
	public GameObject skey_b;
	public GameObject scissors_b;
	public GameObject rope_b;
	public GameObject flower3_b;
	public GameObject flower4_b;
	public GameObject flower5_b;
	public GameObject flower6_b;
	public GameObject key_b;
	public GameObject move;
    public void OnPointerDown(PointerEventData eventData){
	  // The flags map in order to the details: flag 1 to makimono1_b through flag 10 to key_b.
	  // Each flag is checked on its own, so several details can be active at the same time.
	  if(FlagManager.Instance.flags[1]){ //makimono1
		    makimono1_b.SetActive(true);
            // The canvas and move calls repeat in every set branch. They are idempotent, so extra
            // set flags change nothing further.
            canvas_itemabout.SetActive(true);
			move.SetActive(false);
		}else{
			// Hiding the detail of a cleared flag keeps details from an earlier press from
			// lingering after their item is used up.
			makimono1_b.SetActive(false);
		}
	  if(FlagManager.Instance.flags[2]){ //makimono2
		    makimono2_b.SetActive(true);
            canvas_itemabout.SetActive(true);
			move.SetActive(false);
		}else{
			makimono2_b.SetActive(false);
		}
	  if(FlagManager.Instance.flags[3]){ //skey
		    skey_b.SetActive(true);
            canvas_itemabout.SetActive(true);
			move.SetActive(false);
		}else{
			skey_b.SetActive(false);
		}
	  if(FlagManager.Instance.flags[4]){ 
		    scissors_b.SetActive(true);
            canvas_itemabout.SetActive(true);
			move.SetActive(false);
		}else{
			scissors_b.SetActive(false);
		}
	  if(FlagManager.Instance.flags[5]){ 
		    rope_b.SetActive(true);
            canvas_itemabout.SetActive(true);
			move.SetActive(false);
		}else{
			rope_b.SetActive(false);
		}
	  if(FlagManager.Instance.flags[6]){ 
		    flower3_b.SetActive(true);
            canvas_itemabout.SetActive(true);
			move.SetActive(false);
		}else{
			flower3_b.SetActive(false);
		}
	  if(FlagManager.Instance.flags[7]){ 
		    flower4_b.SetActive(true);
            canvas_itemabout.SetActive(true);
			move.SetActive(false);
		}else{
			flower4_b.SetActive(false);
		}
	  if(FlagManager.Instance.flags[8]){ 
		    flower5_b.SetActive(true);
            canvas_itemabout.SetActive(true);
			move.SetActive(false);
		}else{
			flower5_b.SetActive(false);
		}
	  if(FlagManager.Instance.flags[9]){ 
		    flower6_b.SetActive(true);
            canvas_itemabout.SetActive(true);
			move.SetActive(false);
		}else{
			flower6_b.SetActive(false);
		}
	  // Flag 10 is the same flag that Open_door_r7 consumes at the door.
	  if(FlagManager.Instance.flags[10]){ 
		    key_b.SetActive(true);
            canvas_itemabout.SetActive(true);
			move.SetActive(false);
		}else{
			key_b.SetActive(false);
		}
	}
}
