/*
 * When pressed while the configured flag is set, uses up the key item, shows move_cabinet_b_ab,
 * and destroys itself. Otherwise it plays se2 and shows cabinet_b12 for 0.1 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class Use_skey_r12 : MonoBehaviour,IPointerDownHandler
{
    /// <summary>
    /// This is an index into FlagManager.Instance.flags and is set separately on each instance.
    /// </summary>
    public int flag;
    public GameObject skey;
    public GameObject cabinet_b12;
	public GameObject move_cabinet_b_ab; 
	public AudioClip se1;
    public AudioClip se2;
	public void OnPointerDown(PointerEventData eventData){
		StartCoroutine("open");
    }
    IEnumerator open(){
        if(FlagManager.Instance.flags[flag]){
		    Soundmanager.instance.PlaySE(se1);
            skey.GetComponent<Image>().raycastTarget=false;
		    skey.GetComponent<Image>().color = new Color(1f,1f,1f,0.5f);
		    FlagManager.Instance.flags[flag]=false;
	        move_cabinet_b_ab.SetActive(true);
            Destroy(gameObject);
		}else{
            // The else branch leaves this object in place, so the feedback repeats on every press
            // until the flag is set.
            Soundmanager.instance.PlaySE(se2);
            cabinet_b12.SetActive(true);
            yield return new WaitForSeconds(0.1f);
            cabinet_b12.SetActive(false);
        }
    }
}
