/*
 * Keeps one persistent sound player in instance. PlaySE plays each clip once on the AudioSource
 * that must share this object.
 */
using UnityEngine;

public class Soundmanager : MonoBehaviour
{
    public static Soundmanager instance;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public void PlaySE(AudioClip clip)
    {
        GetComponent<AudioSource>().PlayOneShot(clip);
    }
}
