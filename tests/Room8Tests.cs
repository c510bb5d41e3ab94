/*
 * Checks room 8's scripts the same way: each test adds a script, sets item flags and the links
 * between dials or panels by hand, clicks, and asserts what is shown, hidden or greyed. Timed
 * steps are checked after Engine.Run. In the dial tests several scripts share objects, so a click
 * on one is judged by the state of all of them.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Room8Tests : RoomTest
{
    [Fact]
    public void Backgrounds_light_for_the_selected_item()
    {
        // Flags 1 and 2 light bg1, flags 4 and 5 bg3, flags 8 to 10 bg6 and flag 11 bg7; bg1 to
        // bg7 are checked.
        Backgrounds<BgManager8>(1, 1, 2, 3, 3, 4, 5, 6, 6, 6, 7);
    }

    [Fact]
    public void Item_about_shows_the_selected_items_close_up_and_the_batteries_in_hand()
    {
        // CloseUps skips flags 1 and 2, and flags 4 and 5 both open remocon1_b.
        ItemAbout8 about = CloseUps<ItemAbout8>(null, null, "skey_b", "remocon1_b", "remocon1_b", "water_b", "lever_b", "plant1_b", "plant2_b", "plant3_b", "cardkey_b");
        // The loop left canvas_itemabout hidden, so seeing it again proves this click opened it;
        // with battery1 shown and flag 2 selected, only battery1_b stays up among these close-ups.
        Show(about.battery1, about.remocon2_b, about.remocon3_b, about.remocon4_b);
        flags[2] = true;
        Click(about);
        Shown(about.battery1_b, about.canvas_itemabout);
        Hidden(about.battery2_b, about.remocon2_b, about.remocon3_b, about.remocon4_b);
    }

    [Fact]
    public void Both_batteries_go_into_the_remote_and_one_alone_does_nothing()
    {
        Use_battery_r8 remote = Add<Use_battery_r8>();
        Show(remote.battery1, remote.remocon, remote.change_remocon1, remote.remocon3_b);
        flags[1] = true;
        // With one battery shown the remote stays without batteries.
        Click(remote);
        Hidden(remote.remocon_battery);

        Show(remote.battery2);
        Click(remote);
        Greyed(remote.battery1, 1);
        Greyed(remote.battery2, 2);
        Hidden(remote.remocon, remote.change_remocon1, remote.remocon3_b);
        Shown(remote.remocon_battery, remote.remocon4_b);
    }

    [Fact]
    public void Remote_with_batteries_turns_the_tv_on()
    {
        Use_remocon_r8 tv = Add<Use_remocon_r8>();
        // The first click inside ClickWith has no item selected, so the screen stays off until
        // flag 5 is set.
        ClickWith(tv, 5, tv.tv_screen);
        Shown(tv.tv_screen);
    }

    [Fact]
    public void Water_grows_the_plant()
    {
        Use_water_r8 plant = Add<Use_water_r8>();
        Show(plant.plant1, plant.plant1_b);
        ClickWith(plant, 6, plant.plant2);
        Greyed(plant.water, 6);
        Shown(plant.plant2, plant.plant2_b);
        Hidden(plant.plant1, plant.plant1_b);
    }

    [Fact]
    public void Plant_set_in_the_planter_gives_the_third_plant_after_ten_seconds()
    {
        Use_plant2_r8 planter = Add<Use_plant2_r8>();
        Show(planter.main2);
        Click(planter);
        Shown(planter.main2);

        flags[9] = true;
        Click(planter);
        Greyed(planter.plant2, 9);
        Hidden(planter.main2);
        Shown(planter.main3);
        // get_plant3 comes between 9.9 s and 10 s after the click.
        Engine.Run(9.9f);
        Hidden(planter.get_plant3);
        Engine.Run(0.1f);
        Shown(planter.get_plant3);
    }

    [Fact]
    public void Lever_opens_box_a()
    {
        Use_lever_r8 box = Add<Use_lever_r8>();
        Show(box.box_a_open1);
        ClickWith(box, 7, box.box_a_open2);
        Greyed(box.lever, 7);
        Shown(box.box_a_open2);
        Hidden(box.box_a_open1);
    }

    [Fact]
    public void Small_key_unlocks_the_picture()
    {
        Use_skey_r8 picture = Add<Use_skey_r8>();
        Show(picture.move_pict_lock);
        ClickWith(picture, 3, picture.move_lock_open);
        Greyed(picture.skey, 3);
        Shown(picture.move_lock_open, picture.move_pict_open);
        Hidden(picture.move_pict_lock);
    }

    [Fact]
    public void Letter_dials_up_and_down_open_box_a_at_N_L_V_I()
    {
        Panel_alp_az_r8 a = Add<Panel_alp_az_r8>(), b = Add<Panel_alp_az_r8>(), c = Add<Panel_alp_az_r8>(), d = Add<Panel_alp_az_r8>();
        Panel_alp_za_r8 down = Add<Panel_alp_za_r8>();
        (a.alp, b.alp, c.alp, d.alp) = ('M', 'M', 'V', 'I');
        (a.Alp1, a.Alp2, a.Alp3, a.Alp4) = (down.Alp1, down.Alp2, down.Alp3, down.Alp4) = (a, b, c, d);
        // The down dial works on b's letter, stepping M down to L.
        down.Alp = b;
        Show(down.move_a_panel, down.panel_a1, down.panel_d2);

        Click(a);
        Shown(a.panel);
        Engine.Run(0.1f);
        // b still reads M, so after the 0.1 s flash nothing opens.
        Hidden(a.panel, a.move_a_open);
        Assert.Equal("N", a.alp_text.GetComponent<Text>().text);
        Click(down);
        Engine.Run(0.1f);
        Assert.Equal("L", down.alp_text.GetComponent<Text>().text);
        Hidden(down.move_a_panel, down.panel_a1, down.panel_d2);
        Shown(down.move_a_open, down.move_a_panel_open);
    }

    [Fact]
    public void Letter_dials_wrap_around()
    {
        Panel_alp_az_r8 a = Add<Panel_alp_az_r8>();
        Panel_alp_za_r8 down = Add<Panel_alp_za_r8>();
        // Both directions cross the ends: Z up gives A, then A down gives Z.
        a.alp = 'Z';
        (a.Alp1, a.Alp2, a.Alp3, a.Alp4) = (down.Alp1, down.Alp2, down.Alp3, down.Alp4) = (a, a, a, a);
        down.Alp = a;
        Click(a);
        Engine.Run(0.1f);
        Assert.Equal("A", a.alp_text.GetComponent<Text>().text);
        Click(down);
        Engine.Run(0.1f);
        Assert.Equal("Z", down.alp_text.GetComponent<Text>().text);
    }

    [Fact]
    public void Lights_1_5_7_9_alone_open_shelf_b()
    {
        Panel_b_r8 light = Add<Panel_b_r8>();
        // b_panel, the light this script switches, is made the same object as b_panel9, which
        // starts off.
        light.b_panel = light.b_panel9;
        // Lights 1, 2, 5 and 7 start on, so turning on 9 still leaves 2 extra and the shelf shut.
        Show(light.b_panel1, light.b_panel2, light.b_panel5, light.b_panel7, light.move_shelf_b_panel, light.panel1, light.panel9);
        Click(light);
        Engine.Run(0.1f);
        Shown(light.b_panel9);
        Hidden(light.move_shelf_b_open);

        // With 2 off, the next click turns 9 off again and the third turns it back on, leaving 1,
        // 5, 7 and 9 alone.
        light.b_panel2.SetActive(false);
        Click(light);
        Engine.Run(0.1f);
        Hidden(light.b_panel9);
        Click(light);
        Engine.Run(0.1f);
        Shown(light.move_shelf_b_open, light.move_b_panel_open);
        Hidden(light.move_shelf_b_panel, light.panel1, light.panel9);
        Greyed(light.remocon_battery, 5);
    }

    [Fact]
    public void Marks_a_b_a_b_open_the_picture()
    {
        Panel_mark_r8 mark = Add<Panel_mark_r8>();
        // mark_b is made the same object as mark_b4, so the click turns the current a into b at
        // the fourth place, completing a, b, a, b with mark_a1, mark_b2 and mark_a3.
        mark.mark_b = mark.mark_b4;
        Show(mark.mark_a, mark.mark_a1, mark.mark_b2, mark.mark_a3, mark.move_pict_open_panel);
        Click(mark);
        Engine.Run(0.1f);
        Hidden(mark.mark_a, mark.move_pict_open_panel);
        Shown(mark.mark_b4, mark.move_pict_open_panel_open, mark.pict_open2, mark.pict_panel_open1);
        Assert.Equal(-10, mark.maincamera.transform.position.y);
        // get_plant1 appears between 0.3 s and 0.4 s.
        Engine.Run(0.3f);
        Hidden(mark.get_plant1);
        Engine.Run(0.1f);
        Shown(mark.get_plant1);
    }

    [Fact]
    public void Marks_turn_round_from_d_back_to_a_and_a_wrong_set_opens_nothing()
    {
        Panel_mark_r8 mark = Add<Panel_mark_r8>();
        // mark_d is the current mark and no other marks are shown, so the set is wrong and
        // pict_open2 stays hidden.
        Show(mark.mark_d);
        Click(mark);
        Engine.Run(0.1f);
        Shown(mark.mark_a);
        Hidden(mark.mark_d, mark.pict_open2);
    }

    [Fact]
    public void Digits_8_2_4_open_shelf_c_and_9_turns_to_0()
    {
        Panel_num_r8 a = Add<Panel_num_r8>(), b = Add<Panel_num_r8>(), c = Add<Panel_num_r8>();
        (a.number, b.number, c.number) = (9, 2, 4);
        (a.Number1, a.Number2, a.Number3) = (a, b, c);
        Show(a.move_shelf_c_panel, a.panel_num1);
        for (int press = 0; press <= 8; press++)
        {
            // This is checked before every press, so none of the values 9, 0, 1 and on up to 7
            // opens the shelf.
            Hidden(a.move_shelf_c_open);
            Click(a);
            Engine.Run(0.1f);
        }
        Assert.Equal("8", a.number_text.GetComponent<Text>().text);
        Shown(a.move_shelf_c_open, a.move_c_panel_open);
        Hidden(a.move_shelf_c_panel, a.panel_num1);
        // Flag 10 is the slot whose close-up is plant3_b.
        Greyed(a.plant3, 10);
    }

    [Fact]
    public void Card_key_opens_the_door_and_leaves_the_room()
    {
        Open_door_r8 door = Add<Open_door_r8>();
        Show(door.move, door.move2);
        Click(door);
        Hidden(door.door2);

        // Flag 1 is set beside the card key's flag 11, so Exits sees both cleared.
        flags[11] = flags[1] = true;
        Click(door);
        Greyed(door.cardkey, 11);
        Assert.False(door.GetComponent<BoxCollider2D>().enabled);
        Hidden(door.move, door.move2);
        Shown(door.door2);
        Engine.Run(0.5f);
        Hidden(door.main_door);
        Engine.Run(0.1f);
        Shown(door.main_door);
        Assert.Equal(-10, door.maincamera.transform.position.y);
        Exits("main8");
    }
}
