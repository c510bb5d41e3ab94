/*
 * Every frame, tints nine UI images to match the shared FlagManager flags: an image is drawn in
 * full white while its flag is set and in half grey otherwise. Nothing is cached, so a flag
 * changed by any other script shows on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class BgManager7 : MonoBehaviour {
	public GameObject bg1;
	public GameObject bg2;
	public GameObject bg3;
	public GameObject bg4;
	public GameObject bg5;
    public GameObject bg6;
	public GameObject bg7;
	public GameObject bg8;
	public GameObject bg9;
	/// <summary>
	/// Each bgN image follows flags[N+1]; for example, bg5 follows flags[6]. bg1 is the only
	/// exception: it is lit if either flag 1 or flag 2 is set.
	/// </summary>
	void Update () {
		// If both flag 1 and flag 2 are set, bg1 is still only lit once; it goes grey only when
		// both flags are false.
		if(FlagManager.Instance.flags[1]||FlagManager.Instance.flags[2]){
			bg1.GetComponent<Image>().color=new Color(1f,1f,1f,1f);
		}else{
			// 0.5 on each RGB channel with alpha 1 halves the sprite's brightness without making
			// it transparent.
			bg1.GetComponent<Image>().color=new Color(0.50f,0.50f,0.50f,1f);
		}
		if(FlagManager.Instance.flags[3]){
			bg2.GetComponent<Image>().color=new Color(1f,1f,1f,1f);
		}else{
			bg2.GetComponent<Image>().color=new Color(0.50f,0.50f,0.50f,1f);
		}
	    if(FlagManager.Instance.flags[4]){
			bg3.GetComponent<Image>().color=new Color(1f,1f,1f,1f);
		}else{
			bg3.GetComponent<Image>().color=new Color(0.50f,0.50f,0.50f,1f);
		}
		if(FlagManager.Instance.flags[5]){
			bg4.GetComponent<Image>().color=new Color(1f,1f,1f,1f);
		}else{
			bg4.GetComponent<Image>().color=new Color(0.50f,0.50f,0.50f,1f);
		}
	    if(FlagManager.Instance.flags[6]){
			bg5.GetComponent<Image>().color=new Color(1f,1f,1f,1f);
		}else{
			bg5.GetComponent<Image>().color=new Color(0.50f,0.50f,0.50f,1f);
		}
        if(FlagManager.Instance.flags[7]){
			bg6.GetComponent<Image>().color=new Color(1f,1f,1f,1f);
		}else{
			bg6.GetComponent<Image>().color=new Color(0.50f,0.50f,0.50f,1f);
		}
        if(FlagManager.Instance.flags[8]){
			bg7.GetComponent<Image>().color=new Color(1f,1f,1f,1f);
		}else{
			bg7.GetComponent<Image>().color=new Color(0.50f,0.50f,0.50f,1f);
		}
        if(FlagManager.Instance.flags[9]){
			bg8.GetComponent<Image>().color=new Color(1f,1f,1f,1f);
		}else{
			bg8.GetComponent<Image>().color=new Color(0.50f,0.50f,0.50f,1f);
		}
		if(FlagManager.Instance.flags[10]){
			bg9.GetComponent<Image>().color=new Color(1f,1f,1f,1f);
		}else{
			bg9.GetComponent<Image>().color=new Color(0.50f,0.50f,0.50f,1f);
		}
	}

}
