/*
 * Places a selected flower on the alcove scroll. Each of flags 6 to 9 is paired with one flower
 * icon and one scroll overlay. Placing a flower uses up that item, shows its overlay, and checks
 * whether the four completed overlay objects are all active. If so, the camera moves, the scroll
 * opens and the key pickup appears. Otherwise this drop target hides itself.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Set_flowerpanel : MonoBehaviour, IPointerDownHandler {
    public GameObject flower3, flower4, flower5, flower6, tokonoma_kakeziku3, tokonoma_kakeziku4, tokonoma_kakeziku5, tokonoma_kakeziku6, tokonoma_kakeziku6a, tokonoma_kakeziku4b, tokonoma_kakeziku5c, tokonoma_kakeziku3d, tokonoma_kakeziku_open, get_key, maincamera;
    public AudioClip kachi, gata;

    public void OnPointerDown(PointerEventData eventData) {
        // Starts by string name, so renaming open() needs this string changed too.
        StartCoroutine("open");
    }

    /// <summary>
    /// The four blocks are independent ifs, not else-ifs. A press therefore handles every flower
    /// flag that is set, in order 6, 7, 8, 9. Each block clears its own flag so the same flower
    /// cannot be placed twice.
    /// </summary>
    IEnumerator open() {
        // Flag 6 goes with flower3 and overlay tokonoma_kakeziku3. The later blocks follow the
        // same pattern: 7 with flower4, 8 with flower5, 9 with flower6.
        if (FlagManager.Instance.flags[6] == true) {
            flower3.GetComponent<Image>().raycastTarget = false;
            // Half transparency together with raycastTarget false marks the flower as used in the
            // inventory.
            flower3.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
            FlagManager.Instance.flags[6] = false;
            Soundmanager.instance.PlaySE(kachi);
            tokonoma_kakeziku3.SetActive(true);

            // The completion check looks at tokonoma_kakeziku6a, 4b, 5c and 3d, not at the plain
            // overlay just switched on. Opening depends on those four objects being active at the
            // moment of placement.
            if (tokonoma_kakeziku6a.activeInHierarchy == true && tokonoma_kakeziku4b.activeInHierarchy == true && tokonoma_kakeziku5c.activeInHierarchy == true && tokonoma_kakeziku3d.activeInHierarchy == true) {
                // Moves the camera up 10 units to the opened-scroll view. The other scripts here
                // move it down instead.
                maincamera.transform.Translate(0, 10, 0);
                Soundmanager.instance.PlaySE(gata);
                tokonoma_kakeziku_open.SetActive(true);
                // Waits 0.7 s after the opening sound and image before the key pickup appears.
                yield return new WaitForSeconds(0.7f);
                get_key.SetActive(true);
            }
            else
                this.gameObject.SetActive(false);
        }

        if (FlagManager.Instance.flags[7] == true) {
            flower4.GetComponent<Image>().raycastTarget = false;
            flower4.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
            FlagManager.Instance.flags[7] = false;
            Soundmanager.instance.PlaySE(kachi);
            tokonoma_kakeziku4.SetActive(true);

            if (tokonoma_kakeziku6a.activeInHierarchy == true && tokonoma_kakeziku4b.activeInHierarchy == true && tokonoma_kakeziku5c.activeInHierarchy == true && tokonoma_kakeziku3d.activeInHierarchy == true) {
                maincamera.transform.Translate(0, 10, 0);
                Soundmanager.instance.PlaySE(gata);
                tokonoma_kakeziku_open.SetActive(true);
                yield return new WaitForSeconds(0.7f);
                get_key.SetActive(true);
            }
            else
                this.gameObject.SetActive(false);
        }

        if (FlagManager.Instance.flags[8] == true) {
            flower5.GetComponent<Image>().raycastTarget = false;
            flower5.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
            FlagManager.Instance.flags[8] = false;
            Soundmanager.instance.PlaySE(kachi);
            tokonoma_kakeziku5.SetActive(true);

            if (tokonoma_kakeziku6a.activeInHierarchy == true && tokonoma_kakeziku4b.activeInHierarchy == true && tokonoma_kakeziku5c.activeInHierarchy == true && tokonoma_kakeziku3d.activeInHierarchy == true) {
                maincamera.transform.Translate(0, 10, 0);
                Soundmanager.instance.PlaySE(gata);
                tokonoma_kakeziku_open.SetActive(true);
                yield return new WaitForSeconds(0.7f);
                get_key.SetActive(true);
            }
            else
                this.gameObject.SetActive(false);
        }

        if (FlagManager.Instance.flags[9] == true) {
            flower6.GetComponent<Image>().raycastTarget = false;
            flower6.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
            FlagManager.Instance.flags[9] = false;
            Soundmanager.instance.PlaySE(kachi);
            tokonoma_kakeziku6.SetActive(true);

            if (tokonoma_kakeziku6a.activeInHierarchy == true && tokonoma_kakeziku4b.activeInHierarchy == true && tokonoma_kakeziku5c.activeInHierarchy == true && tokonoma_kakeziku3d.activeInHierarchy == true) {
                maincamera.transform.Translate(0, 10, 0);
                Soundmanager.instance.PlaySE(gata);
                tokonoma_kakeziku_open.SetActive(true);
                yield return new WaitForSeconds(0.7f);
                get_key.SetActive(true);
            }
            else
                this.gameObject.SetActive(false);
        }
    }
}
