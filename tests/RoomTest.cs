using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static: one test at a time, each on a new engine.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds in code what a room's scene holds: the three managers, and a script whose fields are filled.
public abstract class RoomTest
{
    /// <summary>
    /// This is the FlagManager's own array, so writes here reach the scripts.
    /// </summary>
    protected readonly bool[] flags;

    protected RoomTest()
    {
        // Reset comes first, so nothing from an earlier test is left.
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
        // Objects are hidden unless asked for; Add and the managers ask for shown ones.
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
                // Each field gets its own object, so Shown and Hidden on one field say nothing
                // about the others.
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

    /// <summary>
    /// A name that is not a public field makes GetField return null, and the call throws.
    /// </summary>
    protected static GameObject Field(MonoBehaviour script, string name) => (GameObject)script.GetType().GetField(name).GetValue(script);

    // With flag n alone selected, a frame lights bg{lit[n - 1]} white and leaves the other backgrounds grey.
    protected void Backgrounds<T>(params int[] lit) where T : MonoBehaviour, new()
    {
        T manager = Add<T>();
        // Flag 0 is never set; lit.Max() sets how many backgrounds are checked.
        for (int n = 1; n <= lit.Length; n++)
        {
            flags[n] = true;
            Engine.Run(0);
            // The flag is cleared at once, so exactly one flag is set for each frame.
            flags[n] = false;
            for (int bg = 1; bg <= lit.Max(); bg++)
            {
                float shade = bg == lit[n - 1] ? 1 : 0.5f;
                Assert.Equal(new Color(shade, shade, shade, 1), Field(manager, "bg" + bg).GetComponent<Image>().color);
            }
        }
    }

    // With item n alone selected, a click shows its close-up closeUps[n - 1] (null: not checked here) and
    // canvas_itemabout, and hides move and the other close-ups; with no item selected nothing opens.
    protected T CloseUps<T>(params string[] closeUps) where T : MonoBehaviour, new()
    {
        T about = Add<T>();
        string[] checkedUps = closeUps.Where(name => name != null).ToArray();
        // The bound takes in n == closeUps.Length, and round 0 sets flag 0, which the asserts
        // treat as no item.
        for (int n = 0; n <= closeUps.Length; n++)
        {
            if (n > 0 && closeUps[n - 1] == null)
            {
                continue;
            }
            // Everything is shown again before each round, so each round proves the click hides
            // it.
            Show(checkedUps.Select(name => Field(about, name)).Append(Field(about, "move")).ToArray());
            flags[n] = true;
            Click(about);
            flags[n] = false;
            Assert.Equal(n > 0, Field(about, "canvas_itemabout").activeInHierarchy);
            Assert.Equal(n == 0, Field(about, "move").activeInHierarchy);
            foreach (string name in checkedUps)
            {
                Assert.Equal(n > 0 && name == closeUps[n - 1], Field(about, name).activeInHierarchy);
            }
            // The canvas is hidden again, so the next round's check starts from hidden.
            Field(about, "canvas_itemabout").SetActive(false);
        }
        return about;
    }

    // A room's exit: the flags are reset and the room is marked cleared now, RoomSelect loads after the fade.
    protected void Exits(string cleared)
    {
        Assert.DoesNotContain(true, flags);
        Assert.Equal(1, PlayerPrefs.GetInt(cleared));
        // At the click no scene is loaded yet; the load waits for the fade.
        Assert.Null(SceneManager.GetActiveScene().name);
        Engine.Run(2.1f);
        Assert.Equal("RoomSelect", SceneManager.GetActiveScene().name);
    }

    // Three buttons whose presses count on the first one's number: button i goes on from i or i + 3.
    protected static T[] InOrder<T>() where T : MonoBehaviour, new()
    {
        T[] buttons = { Add<T>(), Add<T>(), Add<T>() };
        for (int i = 0; i < buttons.Length; i++)
        {
            // Button i goes on when the shared count is i or i + 3. The counts 0, 1, 2, 3, 4 take
            // buttons 0, 1, 2, 0, 1.
            typeof(T).GetField("oknumber1").SetValue(buttons[i], i);
            typeof(T).GetField("oknumber2").SetValue(buttons[i], i + 3);
            // All three count on buttons[0], so the number is read there.
            typeof(T).GetField("Number").SetValue(buttons[i], buttons[0]);
        }
        return buttons;
    }

    // Clicks each in turn, a fifth of a second apart.
    protected static void Press(params MonoBehaviour[] order)
    {
        foreach (MonoBehaviour button in order)
        {
            Click(button);
            Engine.Run(0.2f);
        }
    }

    // A click with no item selected leaves the objects hidden; then item n is selected and clicked with.
    protected void ClickWith(MonoBehaviour script, int n, params GameObject[] hidden)
    {
        // This first click, with no item selected, must leave the hidden objects hidden.
        Click(script);
        Hidden(hidden);
        flags[n] = true;
        Click(script);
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
        // Half alpha marks a used item.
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
