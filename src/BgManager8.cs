/*
 * Every frame, brightens or greys out seven of the inventory background images to match the
 * item-selection flags in the shared FlagManager. Each background is tied to one flag or a small
 * group of flags, using the same groupings that ItemAbout8 uses to choose its detail images. The
 * colour is written every frame, so a flag set or cleared by any other script shows up on the next
 * Update without that script touching these images.
 */
using UnityEngine;
using UnityEngine.UI;

public class BgManager8 : MonoBehaviour {
    public GameObject bg1, bg2, bg3, bg4, bg5, bg6, bg7, bg8, bg9;

    /// <summary>
    /// Runs each frame. Full white (1,1,1,1) marks a background whose item is selected, and
    /// half-grey (0.5,0.5,0.5,1) marks the rest. Alpha stays at 1 in both cases, so the images
    /// never fade out.
    /// </summary>
    void Update() {
        // Flags 1 and 2 share this first background. Either one being set lights it.
        if (FlagManager.Instance.flags[1] || FlagManager.Instance.flags[2])
            bg1.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        else
            bg1.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 1);

        if (FlagManager.Instance.flags[3])
            bg2.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        else
            bg2.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 1);

        if (FlagManager.Instance.flags[4] || FlagManager.Instance.flags[5])
            bg3.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        else
            bg3.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 1);

        if (FlagManager.Instance.flags[6])
            bg4.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        else
            bg4.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 1);

        if (FlagManager.Instance.flags[7])
            bg5.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        else
            bg5.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 1);

        // Three flags, 8 through 10, share this background. Any one of them lights it.
        if (FlagManager.Instance.flags[8] || FlagManager.Instance.flags[9] || FlagManager.Instance.flags[10])
            bg6.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        else
            bg6.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 1);

        if (FlagManager.Instance.flags[11])
            bg7.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        else
            bg7.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 1);
    }
}
