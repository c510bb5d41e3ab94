/*
 * Keeps one persistent flag array whose slots 1 to 13 mark the item selected in the item bar. The
 * first instance becomes Instance, later ones destroy their object, and ResetFlags clears all 14
 * slots.
 */
using UnityEngine;

public class FlagManager : MonoBehaviour
{
    public static FlagManager Instance;
    public bool[] flags = new bool[14];    //1..13: the item selected in the item bar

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

    public void ResetFlags()
    {
        for (int i = 0; i < flags.Length; i++)
        {
            flags[i] = false;
        }
    }
}
