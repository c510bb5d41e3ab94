/*
 * When pressed while flag 12 is set, uses up the cup item and shows coffee_cup2, door3 and
 * main_coffee. After seven seconds it swaps coffee_cup2 for coffee_cup1 and destroys this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
public class Use_cup1_r12 : MonoBehaviour,IPointerDownHandler
{
	public GameObject cup1;
	public GameObject coffee_cup1;
	public GameObject coffee_cup2;
	public GameObject door3;
	public GameObject main_coffee;
	public AudioClip se1;
	public void OnPointerDown(PointerEventData eventData){
		StartCoroutine("use");
	}
	IEnumerator use(){
		// Flag 12 is cleared before the wait, so presses during the seven seconds start coroutines
		// that end at once.
		if(FlagManager.Instance.flags[12]){
		  Soundmanager.instance.PlaySE(se1);
		  cup1.GetComponent<Image>().raycastTarget=false;
          cup1.GetComponent<Image>().color = new Color(1f,1f,1f,0.5f);
		  FlagManager.Instance.flags[12]=false;
		  coffee_cup2.SetActive(true);
		  door3.SetActive(true);
		  main_coffee.SetActive(true);
		  yield return new WaitForSeconds(7.0f);
		  coffee_cup1.SetActive(true);
		  coffee_cup2.SetActive(false);
		  Destroy(gameObject);
		}
	}

}
