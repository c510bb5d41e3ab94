/*
 * Shows the pc3 panel and steps its text through two seconds of printing dots, then checks
 * printer_tray2. Success opens the printer and removes this trigger. Failure shows Error for half
 * a second and makes the trigger usable again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class Use_printer_r12 : MonoBehaviour,IPointerDownHandler
{
	public GameObject pc3;
	public Text pc_text;
	public GameObject printer1;
	public GameObject printer_open1;
	public GameObject main_printer1;
	public GameObject printer_tray2;
	public void OnPointerDown(PointerEventData eventData){
			StartCoroutine("open");
	}
	IEnumerator open(){
		pc3.SetActive(true);
		// The collider stays off for the whole run so repeated presses can't start overlapping
		// print coroutines.
		GetComponent<BoxCollider2D>().enabled=false;
		yield return new WaitForSeconds(0.5f);
		pc_text.text="Now Printing .";
		yield return new WaitForSeconds(0.5f);
		pc_text.text="Now Printing . .";
		yield return new WaitForSeconds(0.5f);
		pc_text.text="Now Printing . . .";
		yield return new WaitForSeconds(0.5f);
		if(printer_tray2.activeInHierarchy){
			pc_text.text="Finish";
		    printer1.SetActive(false);
		    printer_open1.SetActive(true);
		    main_printer1.SetActive(true);
			yield return new WaitForSeconds(0.5f);
			pc3.SetActive(false);
			Destroy(gameObject);
		}else{
		   pc_text.text="Error";
		   yield return new WaitForSeconds(0.5f);  
	       // The text goes back to the base label because pc3 shows it for the first half second
	       // of the next attempt.
	       pc_text.text="Now Printing";
		   GetComponent<BoxCollider2D>().enabled=true; 
		   pc3.SetActive(false);
		}
	}

}
