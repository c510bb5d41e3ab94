using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: one test at a time, each on a new engine.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds in code what a room's scene holds: the three managers, and a script whose fields are filled.
public abstract class RoomTest
{
    protected readonly bool[] flags;

    protected RoomTest()
    {
        Engine.Reset();
        flags = Obj(true).AddComponent<FlagManager>().flags;
        Obj(true).AddComponent<Soundmanager>();
        Obj(true).AddComponent<FadeManager>();
    }

    // A new object, with every component that the scripts look up.
    protected static GameObject Obj(bool active = false)
    {
        GameObject obj = new GameObject();
        obj.AddComponent<Image>();
        obj.AddComponent<Text>();
        obj.AddComponent<SpriteRenderer>();
        obj.AddComponent<BoxCollider2D>();
        obj.AddComponent<CircleCollider2D>();
        obj.AddComponent<Animator>();
        obj.AddComponent<AudioSource>();
        obj.AddComponent<GraphicRaycaster>();
        obj.SetActive(active);
        return obj;
    }

    // The script on a shown object of its own; its GameObject, Text, GraphicRaycaster and AudioClip
    // fields get new ones, the objects hidden; fields that name other scripts are left to the test.
    protected static T Add<T>() where T : MonoBehaviour, new()
    {
        T script = Obj(true).AddComponent<T>();
        foreach (FieldInfo field in typeof(T).GetFields())
        {
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(script, Obj());
            }
            else if (field.FieldType == typeof(Text))
            {
                field.SetValue(script, Obj().GetComponent<Text>());
            }
            else if (field.FieldType == typeof(GraphicRaycaster))
            {
                field.SetValue(script, Obj().GetComponent<GraphicRaycaster>());
            }
            else if (field.FieldType == typeof(AudioClip))
            {
                field.SetValue(script, new AudioClip());
            }
        }
        return script;
    }

    protected static void Show(params GameObject[] objs)
    {
        foreach (GameObject obj in objs)
        {
            obj.SetActive(true);
        }
    }

    protected static void Shown(params GameObject[] objs)
    {
        foreach (GameObject obj in objs)
        {
            Assert.True(obj.activeInHierarchy);
        }
    }

    protected static void Hidden(params GameObject[] objs)
    {
        foreach (GameObject obj in objs)
        {
            Assert.False(obj.activeInHierarchy);
        }
    }

    // The item's picture in the item bar is greyed and no longer selectable, and its flag is cleared.
    protected void Greyed(GameObject item, int flag)
    {
        Assert.Equal(new Color(1, 1, 1, 0.5f), item.GetComponent<Image>().color);
        Assert.False(item.GetComponent<Image>().raycastTarget);
        Assert.False(flags[flag]);
    }

    protected static void Click(MonoBehaviour script, int times = 1)
    {
        for (int i = 0; i < times; i++)
        {
            Engine.Click(script.gameObject);
        }
    }
}
