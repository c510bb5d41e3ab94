/*
 * On a press, flashes the OK button and checks the three letter slots. On a match it uses up
 * memo_b2 and flag 11, then swaps pc1 for pc2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
public class Panel_pc_ok_r12 : MonoBehaviour,IPointerDownHandler
{
	public Panel_pc_az_r12 Alp1;
	public Panel_pc_az_r12 Alp2;
	public Panel_pc_az_r12 Alp3;
	public GameObject pc1;
	public GameObject pc2;
	public GameObject memo_b2;
	public AudioClip se1;
	public void OnPointerDown(PointerEventData eventData){
		StartCoroutine("open");
	}
	IEnumerator open(){
		Soundmanager.instance.PlaySE(se1);
		GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0);
		yield return new WaitForSeconds (0.1f);
		GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
		// The three codes are compared together. Any other combination only plays the sound and
		// the flash, and nothing else changes.
		if(Alp1.alp==76&&Alp2.alp==72&&Alp3.alp==84){//LHT
			memo_b2.GetComponent<Image> ().raycastTarget = false;
			memo_b2.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0.5f);
			// Clearing flag 11 and greying memo_b2 at half alpha, with raycastTarget off, follows
			// the same used-item pattern as the other Use_ scripts.
			FlagManager.Instance.flags [11] = false;
            pc2.SetActive(true);
            pc1.SetActive(false);
		}
	}

}
