using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Room10Tests : RoomTest
{
    [Fact]
    public void Letter_panels_up_and_down_open_box_c_at_r_g_o_with_the_magnet_in_place()
    {
        Panel_box_c_az_r10 a = Add<Panel_box_c_az_r10>(), b = Add<Panel_box_c_az_r10>(), c = Add<Panel_box_c_az_r10>();
        Panel_box_c_za_r10 down = Add<Panel_box_c_za_r10>();
        (a.alp, b.alp, c.alp) = ('q', 'h', 'o');
        (a.Alp_a, a.Alp_b, a.Alp_c) = (down.Alp_a, down.Alp_b, down.Alp_c) = (a, b, c);
        down.Alp = b;
        Show(a.box_c_panel_magnet, a.move_box_c_panel);

        Click(down);
        Engine.Run(0.1f);
        Assert.Equal("g", down.alp_text.GetComponent<Text>().text);
        Click(a);
        Shown(a.button);
        Engine.Run(0.1f);
        Hidden(a.button);
        Assert.Equal("r", a.alp_text.GetComponent<Text>().text);
        Shown(a.move_box_c_open, a.move_box_c_panel_open);
        Hidden(a.move_box_c_panel);
    }

    [Fact]
    public void Letters_wrap_around_and_box_c_stays_shut_without_the_magnet()
    {
        Panel_box_c_az_r10 a = Add<Panel_box_c_az_r10>(), b = Add<Panel_box_c_az_r10>(), c = Add<Panel_box_c_az_r10>(), z = Add<Panel_box_c_az_r10>();
        Panel_box_c_za_r10 down = Add<Panel_box_c_za_r10>();
        (a.alp, b.alp, c.alp, z.alp) = ('q', 'g', 'o', 'z');
        (a.Alp_a, a.Alp_b, a.Alp_c) = (z.Alp_a, z.Alp_b, z.Alp_c) = (down.Alp_a, down.Alp_b, down.Alp_c) = (a, b, c);
        down.Alp = z;

        Click(a);
        Click(z);
        Engine.Run(0.1f);
        Assert.Equal("r", a.alp_text.GetComponent<Text>().text);
        Assert.Equal("a", z.alp_text.GetComponent<Text>().text);
        Hidden(a.move_box_c_open);
        Click(down);
        Engine.Run(0.1f);
        Assert.Equal("z", down.alp_text.GetComponent<Text>().text);
        Hidden(down.move_box_c_open);
    }
}
