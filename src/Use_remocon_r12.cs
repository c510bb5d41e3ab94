/*
 * When pressed while flag 8 is set, uses up the remote item and activates aircon_anime,
 * main_aircon and the move marker. It then destroys itself; without the flag nothing happens.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
public class Use_remocon_r12 : MonoBehaviour,IPointerDownHandler
{
	public GameObject remocon;
	public GameObject aircon_anime;
	public GameObject main_aircon;
	public GameObject move_aircon_mark;
	public AudioClip se1;
	public void OnPointerDown(PointerEventData eventData){
		if(FlagManager.Instance.flags[8]){
		  Soundmanager.instance.PlaySE(se1);
		  remocon.GetComponent<Image>().raycastTarget=false;
          remocon.GetComponent<Image>().color = new Color(1f,1f,1f,0.5f);
		  FlagManager.Instance.flags[8]=false;
		  aircon_anime.SetActive(true);
		  main_aircon.SetActive(true);
			move_aircon_mark.SetActive(true);
		  Destroy(gameObject);
		}
	}

}
