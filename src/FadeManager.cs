/*
 * Fades a full-screen Image to opaque black, loads a scene, then fades back to clear, with both
 * fades over the same interval. The first instance claims Instance and survives scene loads, and
 * later copies destroy their object. LoadLevel sets scene and interval before the coroutine
 * starts, because the coroutine reads both fields every frame.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class FadeManager : MonoBehaviour
{
    public static FadeManager Instance;
    private string scene;
    private float interval;

    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public void LoadLevel(string scene, float interval)
    {
        this.scene = scene;
        this.interval = interval;
        StartCoroutine("fade");
    }

    IEnumerator fade()
    {
        Image image = GetComponent<Image>();
        for (float time = 0; time < interval; time += Time.deltaTime)
        {
            image.color = new Color(0, 0, 0, time / interval);
            yield return null;
        }
        // The loop stops just short of interval, so alpha is then set to exactly 1. An interval of
        // zero skips both loops.
        image.color = new Color(0, 0, 0, 1);
        SceneManager.LoadScene(scene);

        for (float time = 0; time < interval; time += Time.deltaTime)
        {
            image.color = new Color(0, 0, 0, 1 - time / interval);
            yield return null;
        }
        image.color = new Color(0, 0, 0, 0);
    }
}
