using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Xunit;

public class Room12Tests : RoomTest
{
    [Fact]
    public void Door_at_blue_6_red_1_green_7_opens_resets_the_flags_and_loads_RoomSelect_through_the_fade()
    {
        Panel_door_r12 blue = Add<Panel_door_r12>(), red = Add<Panel_door_r12>(), green = Add<Panel_door_r12>();
        foreach (Panel_door_r12 panel in new[] { blue, red, green })
        {
            panel.Number_b = blue;
            panel.Number_r = red;
            panel.Number_g = green;
        }
        Show(green.main, green.move, green.move2);
        flags[7] = flags[3] = true;

        Click(blue, 6);
        Click(red, 1);
        Click(green, 7);
        Assert.Equal("7", green.number_text.text);
        Assert.False(green.canvas_door_panel.enabled);
        Greyed(green.paper_b, 7);
        Hidden(green.move, green.move2);

        Engine.Run(1.3f);
        Hidden(green.main_door);
        Engine.Run(0.1f);
        Shown(green.main_door);
        Hidden(green.main);
        Assert.Equal(-10, green.maincamera.transform.position.y);
        Assert.False(flags[3]);

        Image fade = FadeManager.Instance.GetComponent<Image>();
        Engine.Run(1.9f);
        Assert.Null(SceneManager.GetActiveScene().name);
        Engine.Run(0.2f);
        Assert.Equal("RoomSelect", SceneManager.GetActiveScene().name);
        Assert.True(fade.color.a > 0.9f);
        Assert.True(green.main == null);
        Engine.Run(2.1f);
        Assert.Equal(new Color(0, 0, 0, 0), fade.color);

        // The managers outlive the load; the next scene's own FlagManager gives way to the first.
        FlagManager again = Obj(true).AddComponent<FlagManager>();
        Assert.True(again == null);
        Assert.Same(flags, FlagManager.Instance.flags);
    }
}
