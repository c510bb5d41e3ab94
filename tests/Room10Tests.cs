/*
 * Exercises Room 10's item and puzzle scripts one at a time: each test adds only the scripts it
 * needs, wires their cross-references by hand, sets the item flag the script looks for, clicks,
 * and then advances Engine's clock, whose frames are 0.02 s, to see timed steps land. The Hammers
 * and Doors helpers build the wiring that two tests each share. Timed checks come in pairs, one
 * just before a step and one just after it, so a change to a coroutine's waits shows up as a
 * failing pair.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Room10Tests : RoomTest
{
    [Fact]
    public void Letter_panels_up_and_down_open_box_c_at_r_g_o_with_the_magnet_in_place()
    {
        // Three up panels hold the letters; the down panel steps one of them the other way, so all
        // four need the same three references for the r, g, o check.
        Panel_box_c_az_r10 a = Add<Panel_box_c_az_r10>(), b = Add<Panel_box_c_az_r10>(), c = Add<Panel_box_c_az_r10>();
        Panel_box_c_za_r10 down = Add<Panel_box_c_za_r10>();
        (a.alp, b.alp, c.alp) = ('q', 'h', 'o');
        (a.Alp_a, a.Alp_b, a.Alp_c) = (down.Alp_a, down.Alp_b, down.Alp_c) = (a, b, c);
        // The down panel works on b's letter: one click turns 'h' into 'g', so with a's 'q'
        // stepping up to 'r' the three panels read r, g, o.
        down.Alp = b;
        Show(a.box_c_panel_magnet, a.move_box_c_panel);

        Click(down);
        Engine.Run(0.1f);
        Assert.Equal("g", down.alp_text.GetComponent<Text>().text);
        Click(a);
        // The button shows at once on the click and is gone 0.1 s (five frames) later, by which
        // time the box has opened.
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
        // z is a fourth up panel outside the triple, used only to show 'z' stepping up to 'a'.
        Panel_box_c_az_r10 a = Add<Panel_box_c_az_r10>(), b = Add<Panel_box_c_az_r10>(), c = Add<Panel_box_c_az_r10>(), z = Add<Panel_box_c_az_r10>();
        Panel_box_c_za_r10 down = Add<Panel_box_c_za_r10>();
        (a.alp, b.alp, c.alp, z.alp) = ('q', 'g', 'o', 'z');
        (a.Alp_a, a.Alp_b, a.Alp_c) = (z.Alp_a, z.Alp_b, z.Alp_c) = (down.Alp_a, down.Alp_b, down.Alp_c) = (a, b, c);
        // The down panel now works on z's letter, so after z wraps to 'a' one down click brings it
        // back to 'z'.
        down.Alp = z;

        Click(a);
        Click(z);
        Engine.Run(0.1f);
        Assert.Equal("r", a.alp_text.GetComponent<Text>().text);
        Assert.Equal("a", z.alp_text.GetComponent<Text>().text);
        // The letters now read r, g, o, but box_c_panel_magnet was never shown, so the box stays
        // shut.
        Hidden(a.move_box_c_open);
        Click(down);
        Engine.Run(0.1f);
        Assert.Equal("z", down.alp_text.GetComponent<Text>().text);
        Hidden(down.move_box_c_open);
    }

    [Fact]
    public void Cork_goes_into_the_gun()
    {
        Use_cork_r10 gun = Add<Use_cork_r10>();
        Show(gun.gun, gun.gun2_b);
        ClickWith(gun, 3, gun.gun_cork);
        Greyed(gun.cork, 3);
        Hidden(gun.gun, gun.gun2_b);
        Shown(gun.gun_cork, gun.gun_cork2_b);
    }

    [Fact]
    public void Driver_takes_four_screws_out_of_box_c()
    {
        Use_driver_r10 box = Add<Use_driver_r10>();
        Click(box);
        // Without flag 10 the click plays nothing.
        Assert.Empty(Engine.Played);

        flags[10] = true;
        Show(box.move_box_c_screw);
        Click(box);
        Greyed(box.driver, 10);
        // By 0.6 s (30 frames) three sounds have played and the panel is off; by 0.9 s the fourth
        // has played, one per screw, the camera sits at y -10 and the panel is back.
        Engine.Run(0.6f);
        Assert.Equal(3, Engine.Played.Count);
        Hidden(box.move_box_c_panel);
        Engine.Run(0.3f);
        Assert.Equal(new[] { box.se, box.se, box.se, box.se }, Engine.Played);
        Assert.Equal(-10, box.maincamera.transform.position.y);
        Shown(box.move_box_c_panel, box.main_box_c1);
        Hidden(box.move_box_c_screw);
    }

    [Fact]
    public void Gun_with_cork_knocks_the_toolbox_down()
    {
        Use_gun_cork_r10 toolbox = Add<Use_gun_cork_r10>();
        Show(toolbox.move_toolbox_up);
        ClickWith(toolbox, 8, toolbox.toolbox_anime);
        Greyed(toolbox.gun_cork, 8);
        Shown(toolbox.toolbox_anime, toolbox.main_toolbox, toolbox.move_toolbox);
        Hidden(toolbox.move_toolbox_up);
        // se1 plays within 0.5 s of the shot and se2 within the following 0.1 s.
        Engine.Run(0.5f);
        Assert.Equal(new[] { toolbox.se1 }, Engine.Played);
        Engine.Run(0.1f);
        Assert.Equal(new[] { toolbox.se1, toolbox.se2 }, Engine.Played);
    }

    (Use_hummer1_r10, Use_hummer2_r10) Hammers()
    {
        Use_hummer1_r10 box = Add<Use_hummer1_r10>();
        Use_hummer2_r10 floor = Add<Use_hummer2_r10>();
        (floor.hummer, floor.box_ab2, box.floor2) = (box.hummer, box.box_ab2, floor.floor2);
        return (box, floor);
    }

    [Fact]
    public void Hammer_breaks_box_a_and_is_greyed_once_the_floor_is_broken_too()
    {
        (Use_hummer1_r10 box, Use_hummer2_r10 floor) = Hammers();
        Click(box);
        Assert.Empty(Engine.Played);

        flags[4] = true;
        Click(box);
        // The hammer is deselected but stays clickable (raycastTarget true) because the floor is
        // not broken yet; only the second use greys it.
        Assert.False(flags[4]);
        Assert.True(box.hummer.GetComponent<Image>().raycastTarget);
        // By 0.4 s three blows have sounded with box_ab2 off; by 0.6 s the fourth has sounded and
        // the box picture is back with box a open.
        Engine.Run(0.4f);
        Assert.Equal(3, Engine.Played.Count);
        Hidden(box.box_ab2);
        Engine.Run(0.2f);
        Assert.Equal(4, Engine.Played.Count);
        Shown(box.box_ab2, box.move_box_a_open);

        flags[4] = true;
        Click(floor);
        // Box a is already broken, so this floor use is the hammer's last and greys it.
        Greyed(floor.hummer, 4);
    }

    [Fact]
    public void Hammer_breaks_the_floor_and_is_greyed_once_box_a_is_broken_too()
    {
        (Use_hummer1_r10 box, Use_hummer2_r10 floor) = Hammers();
        ClickWith(floor, 4, floor.floor2);
        Assert.False(flags[4]);
        Assert.True(floor.hummer.GetComponent<Image>().raycastTarget);
        Shown(floor.effect, floor.floor2, floor.use_rope_magnet, floor.main_floor);

        // The same rule the other way round: the floor broke first, so breaking box a greys the
        // hammer.
        flags[4] = true;
        Click(box);
        Greyed(box.hummer, 4);
    }

    [Fact]
    public void Rope_ties_the_magnet()
    {
        Use_rope_r10 magnet = Add<Use_rope_r10>();
        Show(magnet.magnet, magnet.magnet_b);
        ClickWith(magnet, 1, magnet.rope_magnet);
        Greyed(magnet.rope, 1);
        Hidden(magnet.magnet, magnet.magnet_b);
        Shown(magnet.rope_magnet, magnet.rope_magnet_b);
    }

    [Fact]
    public void Rope_magnet_fishes_the_small_key_out_of_the_floor()
    {
        Use_rope_magnet_r10 floor = Add<Use_rope_magnet_r10>();
        Show(floor.rope_magnet, floor.effect);
        ClickWith(floor, 2, floor.skey);
        // Flag 2 is cleared, the rope magnet and effect go, and the magnet and the key are shown.
        Assert.False(flags[2]);
        Hidden(floor.rope_magnet, floor.effect);
        Shown(floor.magnet, floor.skey);
    }

    [Fact]
    public void Magnet_on_box_c_opens_it_when_the_letters_read_r_g_o()
    {
        Use_magnet_r10 shut = Add<Use_magnet_r10>(), open = Add<Use_magnet_r10>();
        Panel_box_c_az_r10 r = Add<Panel_box_c_az_r10>(), g = Add<Panel_box_c_az_r10>(), o = Add<Panel_box_c_az_r10>();
        (r.alp, g.alp, o.alp) = ('r', 'g', 'o');
        (shut.Alp_a, shut.Alp_b, shut.Alp_c) = (o, g, r);
        (open.Alp_a, open.Alp_b, open.Alp_c) = (r, g, o);
        Show(open.main_box_c1, open.move_box_c_panel);
        // With r, g, o in place, placing the magnet swaps picture c1 for c2 at once, and the box
        // opens 0.1 s later.
        ClickWith(open, 5, open.box_c_panel_magnet);
        Greyed(open.magnet, 5);
        Shown(open.box_c_panel_magnet, open.main_box_c2);
        Hidden(open.main_box_c1, open.move_box_c_open);
        Engine.Run(0.1f);
        Shown(open.move_box_c_open, open.move_box_c_panel_open);
        Hidden(open.move_box_c_panel);

        // Flag 5 is set again so the second script takes the magnet; it places it but leaves the
        // box shut.
        flags[5] = true;
        Click(shut);
        Engine.Run(0.1f);
        Shown(shut.box_c_panel_magnet);
        Hidden(shut.move_box_c_open);
    }

    [Fact]
    public void Small_key_opens_the_toolbox()
    {
        Use_skey_r10 toolbox = Add<Use_skey_r10>();
        ClickWith(toolbox, 9, toolbox.move_toolbox_open);
        Greyed(toolbox.skey, 9);
        Shown(toolbox.move_toolbox_open);
    }

    Panel_cabinet_a_r10[] Doors(Panel_cabinet_a1_r10 a1)
    {
        // Four doors with oknumber1 0 to 3 all report to the same a1, whose number is the progress
        // the out-of-order test checks.
        Panel_cabinet_a_r10[] doors = { Add<Panel_cabinet_a_r10>(), Add<Panel_cabinet_a_r10>(), Add<Panel_cabinet_a_r10>(), Add<Panel_cabinet_a_r10>() };
        for (int i = 0; i < doors.Length; i++)
        {
            (doors[i].oknumber1, doors[i].Number) = (i, a1);
        }
        return doors;
    }

    [Fact]
    public void Doors_opened_in_order_open_cabinet_a()
    {
        Panel_cabinet_a1_r10 a1 = Add<Panel_cabinet_a1_r10>();
        Panel_cabinet_a_r10[] doors = Doors(a1);
        Show(doors[0].cabinet_a2);
        Click(doors[0]);
        // Opening door 0 swaps cabinet_a2 for the open pictures and hides the door's own panel.
        Shown(doors[0].door, doors[0].open_a2, doors[0].open_a3, doors[0].open_a4);
        Hidden(doors[0].cabinet_a2, doors[0].gameObject);
        foreach (Panel_cabinet_a_r10 door in doors.Skip(1))
        {
            Click(door);
        }
        // Only after all four doors does a1 open the cabinet; a1 is then destroyed and compares
        // equal to null, as Unity objects do.
        Click(a1);
        Assert.Equal(-10, a1.maincamera.transform.position.y);
        Shown(a1.move_cabinet_a_open, a1.open_a2);
        Assert.True(a1 == null);
    }

    [Fact]
    public void A_door_out_of_order_or_cabinet_a1_too_soon_starts_again()
    {
        Panel_cabinet_a1_r10 a1 = Add<Panel_cabinet_a1_r10>();
        Panel_cabinet_a_r10[] doors = Doors(a1);
        Click(doors[0]);
        Click(doors[1]);
        // Door 3 right after 0 and 1 skips door 2, so a1's count falls back to 0.
        Click(doors[3]);
        Assert.Equal(0, a1.number);

        Click(doors[0]);
        // a1 clicked after a single door shows cabinet_a1 for under 0.2 s, leaves the cabinet shut
        // and sets the count back to 0.
        Click(a1);
        Shown(a1.cabinet_a1);
        Engine.Run(0.2f);
        Hidden(a1.cabinet_a1, a1.move_cabinet_a_open);
        Assert.Equal(0, a1.number);
    }

    [Fact]
    public void Pointers_at_minus_90_0_minus_180_open_cabinet_b()
    {
        Panel_cabinet_b_r10 p1 = Add<Panel_cabinet_b_r10>(), p2 = Add<Panel_cabinet_b_r10>(), p3 = Add<Panel_cabinet_b_r10>();
        (p1.angle, p2.angle, p3.angle) = (0, -270, -90);
        (p1.Angle1, p1.Angle2, p1.Angle3) = (p2.Angle1, p2.Angle2, p2.Angle3) = (p3.Angle1, p3.Angle2, p3.Angle3) = (p1, p2, p3);
        Show(p3.move_cabinet_b_panel);
        Click(p1);
        Click(p2);
        Assert.Equal(0, p2.angle);
        // After two clicks the third pointer still reads -90, so the cabinet stays shut.
        Hidden(p2.move_cabinet_b_open);
        Click(p3);
        Assert.Equal(Quaternion.Euler(0, 0, -180), p3.cabinet_b_point.transform.rotation);
        Shown(p3.move_cabinet_b_open, p3.move_cabinet_b_panel_open);
        Hidden(p3.move_cabinet_b_panel);
    }
}
