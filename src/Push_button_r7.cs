/*
 * Checks a four-press button sequence. Each press flashes the pressed sprite for 0.2 s, then moves
 * the counter stored on the shared Number component. Reaching 4 uses up both scroll items, opens
 * the box, and removes all four buttons.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class Push_button_r7 : MonoBehaviour,IPointerDownHandler
{
	public int number;
	public int oknumber;
	/// <summary>
	/// Every button should reference the same Push_button_r7 here so they share one counter. Only
	/// Number.number is read, never this instance's own number.
	/// </summary>
	public Push_button_r7 Number;
	public GameObject button1;
	public GameObject button2;
	public GameObject button3;
	public GameObject button4;
	public GameObject tokonoma_ubox_button;
	public GameObject move_ubox_open;
	public GameObject makimono1;
	public GameObject makimono2;
	public AudioClip kachi;
	public AudioClip boxkey;
	public void OnPointerDown(PointerEventData eventData){
		StartCoroutine("button");
	}
	IEnumerator button(){
		Soundmanager.instance.PlaySE(kachi);
		tokonoma_ubox_button.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		tokonoma_ubox_button.SetActive(false);
		// A button matching the counter advances it. Otherwise, the button with oknumber 0
		// restarts the counter at 1, and any other button resets it to 0. For example, with the
		// counter at 2, the button for 2 makes it 3, the button for 0 makes it 1, and any other
		// makes it 0.
		if(Number.number==oknumber){
			Number.number++;
		}else if(oknumber==0){
			Number.number=1;
		}else{
			Number.number=0;
		}
		// Destroying all four buttons ends the puzzle so the counter can't move past 4.
		if(Number.number==4){
			Soundmanager.instance.PlaySE(boxkey);
			makimono1.GetComponent<UnityEngine.UI.Image>().raycastTarget=false;
            makimono1.GetComponent<UnityEngine.UI.Image>().color = new Color(1f,1f,1f,0.5f);
		    FlagManager.Instance.flags[1]=false;
            makimono2.GetComponent<UnityEngine.UI.Image>().raycastTarget=false;
            makimono2.GetComponent<UnityEngine.UI.Image>().color = new Color(1f,1f,1f,0.5f);
		    FlagManager.Instance.flags[2]=false;
			move_ubox_open.SetActive(true);
			Destroy(button4);
			Destroy(button3);
			Destroy(button2);
			Destroy(button1);
		}
	}

}
