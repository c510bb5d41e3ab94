/*
 * When pressed while flag 9 is set, uses up the eraser item and swaps memo_a2 and memo_a2_b for
 * memo_a3 and memo_a3_b. It then destroys itself, so it acts only once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
public class Use_eraser_r12 : MonoBehaviour,IPointerDownHandler
{
	public GameObject eraser;
	public GameObject memo_a2;
	public GameObject memo_a2_b;
	public GameObject memo_a3;
	public GameObject memo_a3_b;
	public AudioClip se1;
	public void OnPointerDown(PointerEventData eventData){
		// Without flag 9 the press does nothing, not even play a sound.
		if(FlagManager.Instance.flags[9]){
		  Soundmanager.instance.PlaySE(se1);
		  eraser.GetComponent<Image>().raycastTarget=false;
          eraser.GetComponent<Image>().color = new Color(1f,1f,1f,0.5f);
		  FlagManager.Instance.flags[9]=false;
		  memo_a3.SetActive(true);
		  memo_a3_b.SetActive(true);
		  memo_a2.SetActive(false);
		  memo_a2_b.SetActive(false);
		  Destroy(gameObject);
		}
	}

}
