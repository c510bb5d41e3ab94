/*
 * Tints eight UI images every frame from the shared flags in FlagManager. An image shows at full
 * colour while its flag is set, and at half brightness with alpha kept at 1 while the flag is
 * clear. Flags 1 to 3 drive bg1 to bg3. Either flag 4 or flag 5 drives bg4. Flags 6 to 9 drive bg5
 * to bg8.
 */
using UnityEngine;
using UnityEngine.UI;

public class BgManager11 : MonoBehaviour
{
    public GameObject bg1;
    public GameObject bg2;
    public GameObject bg3;
    public GameObject bg4;
    public GameObject bg5;
    public GameObject bg6;
    public GameObject bg7;
    public GameObject bg8;

    /// <summary>
    /// Runs once per frame and writes every colour unconditionally, so a tint set on these images
    /// elsewhere lasts at most until the next frame. Each bg field must carry an Image component,
    /// or GetComponent returns null and the assignment throws.
    /// </summary>
    void Update()
    {
        if (FlagManager.Instance.flags[1] )
        {
            bg1.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        }
        else
        {
            bg1.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 1.0f);
        }

        if (FlagManager.Instance.flags[2])
        {
            bg2.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        }
        else
        {
            bg2.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 1.0f);
        }

        if (FlagManager.Instance.flags[3])
        {
            bg3.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        }
        else
        {
            bg3.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 1.0f);
        }

        // Either of two flags lights bg4, so this image alone cannot tell the two apart;
        // ItemAbout11 shows them as separate objects.
        if (FlagManager.Instance.flags[4] || FlagManager.Instance.flags[5])
        {
            bg4.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        }
        else
        {
            bg4.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 1.0f);
        }

        if (FlagManager.Instance.flags[6])
        {
            bg5.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        }
        else
        {
            bg5.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 1.0f);
        }

        if (FlagManager.Instance.flags[7])
        {
            bg6.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        }
        else
        {
            bg6.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 1.0f);
        }

        if (FlagManager.Instance.flags[8])
        {
            bg7.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        }
        else
        {
            bg7.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 1.0f);
        }

        if (FlagManager.Instance.flags[9])
        {
            bg8.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        }
        else
        {
            bg8.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 1.0f);
        }
    }

}
