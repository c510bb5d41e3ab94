/*
 * Steps one letter slot forward on each press. The button flashes for 0.1 s, then alp_text shows
 * the new letter. Panel_pc_ok_r12 and Panel_pc_za_r12 both read alp.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
public class Panel_pc_az_r12 : MonoBehaviour,IPointerDownHandler
{
	public int alp;
	public GameObject alp_text;
	public AudioClip se1;
	public void OnPointerDown(PointerEventData eventData){
		StartCoroutine("open");
	}
	IEnumerator open(){
		Soundmanager.instance.PlaySE(se1);
		GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
		yield return new WaitForSeconds (0.1f);
		GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1);
		// alp is a character code kept in the range 65 to 90 ('A' to 'Z'). Going past 90 wraps to
		// 65, so 'Z' becomes 'A'.
		if(++alp>90){alp=65;}
		char alp_char=(char)alp;
		alp_text.GetComponent<Text>().text=alp_char.ToString();
	}

}
