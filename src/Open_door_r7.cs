/*
 * When pressed while flag 10 is set, uses up that item, blocks further input, and plays the unlock
 * sound. After 0.6 s it shifts the camera, opens the door, clears the shared flags, saves main7 as
 * 1, and fades to RoomSelect.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
public class Open_door_r7 : MonoBehaviour,IPointerDownHandler
{
	public GameObject main_door;
	public GameObject key;
	public AudioClip doorkey;
	public AudioClip dooropen;
    public GameObject move;
	public GameObject move2;
	public GameObject maincamera;
	public void OnPointerDown(PointerEventData eventData){
		// Without flag 10 the coroutine ends at once and nothing visible happens.
		StartCoroutine("open");
	}
	IEnumerator open(){
		if(FlagManager.Instance.flags[10]){
		  key.GetComponent<UnityEngine.UI.Image>().raycastTarget=false;
          key.GetComponent<UnityEngine.UI.Image>().color = new Color(1f,1f,1f,0.5f);
		  FlagManager.Instance.flags[10]=false;
		  // Disabling the collider stops a second press during the wait from starting another
		  // coroutine that would repeat the sequence.
		  GetComponent<BoxCollider2D>().enabled=false;
		  move.SetActive(false);
		  move2.SetActive(false);
		  Soundmanager.instance.PlaySE(doorkey);
		  yield return new WaitForSeconds(0.6f);
		  // The camera moves 40 units along negative x in its local space before the door object
		  // appears.
		  maincamera.transform.Translate(-40.0f,0,0);
		  Soundmanager.instance.PlaySE(dooropen);
		  main_door.SetActive(true);
		  // Flags are reset and the save is written to disk before the two-second fade to
		  // RoomSelect begins.
		  FlagManager.Instance.ResetFlags();
		  PlayerPrefs.SetInt("main7", 1);
          PlayerPrefs.Save();
		  FadeManager.Instance.LoadLevel("RoomSelect", 2.0f);
		}
	}
}
