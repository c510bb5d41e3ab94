/*
 * Every frame, each of eight UI images is tinted according to entries 1 through 13 of the shared
 * FlagManager flag array. An image shows at full colour (a white tint) when any of its flags is
 * set, and at half brightness (a 0.5 grey tint) otherwise. Some images follow more than one flag:
 * bg3 follows flags 3–5, bg4 follows 6–7, bg7 follows 10–11 and bg8 follows 12–13.
 */
using UnityEngine;
using UnityEngine.UI;

public class BgManager12 : MonoBehaviour {

	public GameObject bg1;
	public GameObject bg2;
	public GameObject bg3;
	public GameObject bg4;
	public GameObject bg5;
	public GameObject bg6;
	public GameObject bg7;
	public GameObject bg8;

	/// <summary>
	/// Because this runs every frame, the tints follow flag changes made by other scripts without
	/// any notification. GetComponent is called for each image on every frame.
	/// </summary>
	void Update () {
		if (FlagManager.Instance.flags [1]) {
			bg1.GetComponent<Image> ().color = new Color (1, 1, 1, 1);
		} else {
			bg1.GetComponent<Image> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
		}

		if (FlagManager.Instance.flags [2]) {
			bg2.GetComponent<Image> ().color = new Color (1, 1, 1, 1);
		} else {
			bg2.GetComponent<Image> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
		}

		// Any one of flags 3, 4 or 5 lights bg3. It dims only once all three are cleared.
		if (FlagManager.Instance.flags [3] || FlagManager.Instance.flags [4] || FlagManager.Instance.flags [5]) {
			bg3.GetComponent<Image> ().color = new Color (1, 1, 1, 1);
		} else {
			bg3.GetComponent<Image> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
		}

		if (FlagManager.Instance.flags [6] || FlagManager.Instance.flags [7]) {
			bg4.GetComponent<Image> ().color = new Color (1, 1, 1, 1);
		} else {
			bg4.GetComponent<Image> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
		}

		if (FlagManager.Instance.flags [8]) {
			bg5.GetComponent<Image> ().color = new Color (1, 1, 1, 1);
		} else {
			bg5.GetComponent<Image> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
		}

		if (FlagManager.Instance.flags [9]) {
			bg6.GetComponent<Image> ().color = new Color (1, 1, 1, 1);
		} else {
			bg6.GetComponent<Image> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
		}

		if (FlagManager.Instance.flags [10] || FlagManager.Instance.flags [11]) {
			bg7.GetComponent<Image> ().color = new Color (1, 1, 1, 1);
		} else {
			bg7.GetComponent<Image> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
		}

		if (FlagManager.Instance.flags [12] || FlagManager.Instance.flags [13]) {
			bg8.GetComponent<Image> ().color = new Color (1, 1, 1, 1);
		} else {
			bg8.GetComponent<Image> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
		}
	}
}
