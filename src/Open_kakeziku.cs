/*
 * On a press, plays a swish and replaces this view with one of three follow-up views, then hides
 * itself. The checks run in order: an active key wins, then an opened hanging scroll, then the
 * plain tokonoma2 view. Each branch also enables its matching move object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
public class Open_kakeziku : MonoBehaviour,IPointerDownHandler
{
	public GameObject key;
	public GameObject tokonoma_kakeziku_open;
	public GameObject tokonoma2;
	public GameObject tokonoma2_key1;
	public GameObject tokonoma2_key2;
	public GameObject move_tokonoma_kakeziku;
	public GameObject move_tokonoma_kakeziku_open;
	public AudioClip swish;
	public void OnPointerDown(PointerEventData eventData){
        Soundmanager.instance.PlaySE(swish);
		// Because key is tested first, if key and tokonoma_kakeziku_open are both active,
		// tokonoma2_key2 is the one shown.
		if(key.activeInHierarchy){
			tokonoma2_key2.SetActive(true);
			move_tokonoma_kakeziku_open.SetActive(true);
		}else if(tokonoma_kakeziku_open.activeInHierarchy){
			tokonoma2_key1.SetActive(true);
			move_tokonoma_kakeziku_open.SetActive(true);
		}else{
			tokonoma2.SetActive(true);
			move_tokonoma_kakeziku.SetActive(true);
		}
        gameObject.SetActive(false);
    }
}
