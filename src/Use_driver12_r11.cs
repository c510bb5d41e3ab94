/*
 * An item target that combines two driver parts. When the flag at index flag is set, a press plays
 * se and greys driver1, making it unclickable. It hides driver2, clears flags 3 and 4, activates
 * the combined driver, swaps the matching detail objects, and destroys this target. With the flag
 * clear, the press does nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Use_driver12_r11 : MonoBehaviour , IPointerDownHandler {

	public int flag;

	public GameObject driver1;
	public GameObject driver2;
	public GameObject driver;

	public GameObject driver1_b;
	public GameObject driver2_b;
	public GameObject driver_b;

	public AudioClip se;

	public void OnPointerDown(PointerEventData eventData){
		
		// The index comes from the flag field, but flags 3 and 4 are cleared whatever its value
		// is.
		if (FlagManager.Instance.flags [flag]) {	

			Soundmanager.instance.PlaySE(se);

			driver1.GetComponent<Image> ().raycastTarget = false;
			driver1.GetComponent<Image> ().color = new Color (1, 1, 1, 0.5f);

			FlagManager.Instance.flags [3] = false;

			driver2.SetActive (false);
			FlagManager.Instance.flags [4] = false;

			driver.SetActive (true);

			driver1_b.SetActive (false);
			driver2_b.SetActive (false);

			driver_b.SetActive(true);

			Destroy (this.gameObject);
		}
	}
}
