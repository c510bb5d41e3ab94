/*
 * When pressed while flag 6 is set, uses up the paper item, shows printer_tray2, and destroys
 * itself. Without the flag it does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
public class Use_paper_r12 : MonoBehaviour,IPointerDownHandler
{
	public GameObject paper_a;
	public GameObject printer_tray2;
	public AudioClip se1;
	public void OnPointerDown(PointerEventData eventData){
		if(FlagManager.Instance.flags[6]){
		  Soundmanager.instance.PlaySE(se1);
		  paper_a.GetComponent<Image>().raycastTarget=false;
		  paper_a.GetComponent<Image>().color = new Color(1f,1f,1f,0.5f);
		  FlagManager.Instance.flags[6]=false;
		  // Use_printer_r12 checks whether printer_tray2 is active to choose between printing
		  // successfully and showing Error.
		  printer_tray2.SetActive(true);
		  Destroy(gameObject);
		}
	}

}
