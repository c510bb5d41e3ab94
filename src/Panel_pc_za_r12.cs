/*
 * Steps a letter slot backward on each press by writing directly to the linked forward button's
 * alp. It then refreshes alp_text, which must be the same Text that slot displays.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
public class Panel_pc_za_r12 : MonoBehaviour,IPointerDownHandler
{
	public Panel_pc_az_r12 Alp;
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
		// Wraps from below 65 back to 90, so 'A' steps back to 'Z'. Forward and backward presses
		// share this single value.
		if(--Alp.alp<65){Alp.alp=90;}
		char alp_char=(char)Alp.alp;
		alp_text.GetComponent<Text>().text=alp_char.ToString();
	}

}
