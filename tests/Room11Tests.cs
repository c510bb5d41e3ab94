/*
 * Exercises Room 11's scripts: background and close-up checks through the shared helpers, then one
 * test per item use or puzzle, each adding the scripts it needs, setting the selected item's flag
 * and clicking. The sequence puzzles use InOrder and Press, and each test picks as its last panel
 * the one its winning press sequence ends on, since that panel is the one expected to open the box
 * or picture.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Room11Tests : RoomTest
{
    [Fact]
    public void Backgrounds_light_for_the_selected_item()
    {
        Backgrounds<BgManager11>(1, 2, 3, 4, 4, 5, 6, 7, 8);
    }

    [Fact]
    public void Item_about_shows_the_selected_items_close_up()
    {
        CloseUps<ItemAbout11>("skey_b", "knob_b", "driver1_b", "driver2_b", "driver_b", "memo_b", "scope_b", "moai_b", "key_b");
    }

    [Fact]
    public void Leaving_cabinet_a_looks_up_and_sets_the_box_a_count_back()
    {
        Move_moai_cabinet_a back = Add<Move_moai_cabinet_a>();
        back.Number = Add<Panel_box_a_r11>();
        back.Number.number = 3;
        // Leaving sets the camera to y 20 and puts box a's count from 3 back to 0, so a
        // half-entered moai order is lost.
        Click(back);
        Assert.Equal(20, back.maincamera.transform.position.y);
        Assert.Equal(0, back.Number.number);
    }

    [Fact]
    public void Window_is_looked_through_only_with_the_scope()
    {
        Move_window_scope window = Add<Move_window_scope>();
        Click(window);
        // Without flag 7 the camera does not move; with it the view drops to y -10.
        Assert.Equal(0, window.maincamera.transform.position.y);
        flags[7] = true;
        Click(window);
        Assert.Equal(-10, window.maincamera.transform.position.y);
    }

    [Fact]
    public void Small_key_opens_cabinet_b()
    {
        Use_skey_r11 cabinet = Add<Use_skey_r11>();
        ClickWith(cabinet, 1, cabinet.move_cabinet_b_open);
        Greyed(cabinet.skey, 1);
        Shown(cabinet.move_cabinet_b_open);
    }

    [Fact]
    public void Knob_goes_on_the_door()
    {
        Use_knob_r11 door = Add<Use_knob_r11>();
        Show(door.door2, door.switch2);
        ClickWith(door, 2, door.door3);
        Greyed(door.knob, 2);
        Hidden(door.door2, door.switch2);
        Shown(door.door3, door.switch3);
    }

    [Fact]
    public void Driver_parts_make_one_driver()
    {
        Use_driver12_r11 parts = Add<Use_driver12_r11>();
        // The script's flag is 4, the same one ClickWith selects; flag 4 is cleared, while driver1
        // is greyed as item 3.
        parts.flag = 4;
        Show(parts.driver2, parts.driver1_b, parts.driver2_b);
        ClickWith(parts, 4, parts.driver);
        Greyed(parts.driver1, 3);
        Assert.False(flags[4]);
        Hidden(parts.driver2, parts.driver1_b, parts.driver2_b);
        Shown(parts.driver, parts.driver_b);
    }

    [Fact]
    public void Driver_opens_the_switch()
    {
        Use_driver_r11 wall = Add<Use_driver_r11>();
        ClickWith(wall, 5, wall.switch2);
        Greyed(wall.driver, 5);
        Shown(wall.switch2, wall.door2, wall.main_switch);
    }

    [Fact]
    public void Moai_goes_into_box_a_and_without_it_the_box_only_rattles()
    {
        Use_moai_r11 box = Add<Use_moai_r11>();
        Show(box.move_cabinet_a_box_a);
        // Without flag 8 the box only flashes box_a2 for under 0.1 s and no moai appears.
        Click(box);
        Shown(box.box_a2);
        Engine.Run(0.1f);
        Hidden(box.box_a2, box.cabinet_a_moai);

        flags[8] = true;
        Click(box);
        Greyed(box.moai, 8);
        Hidden(box.move_cabinet_a_box_a);
        Shown(box.move_cabinet_a_box_moai, box.cabinet_a_moai, box.main_moai);
        Assert.Equal(-10, box.maincamera.transform.position.y);
    }

    [Fact]
    public void Moai_pressed_in_order_open_box_a_and_a_wrong_one_starts_again()
    {
        Panel_box_a_r11[] moai = InOrder<Panel_box_a_r11>();
        // The five winning presses below end on index 1, so the last panel is moai[1].
        Panel_box_a_r11 last = moai[1];
        // Index 2 right after 0 is wrong, and the count falls back to 0.
        Press(moai[0], moai[2]);
        Assert.Equal(0, moai[0].number);
        Press(moai[0], moai[1], moai[2], moai[0], moai[1]);
        Greyed(last.scope, 7);
        Shown(last.move_box_a_open);
        // Once box a opens, the arrow is destroyed and compares equal to null.
        Assert.True(last.arrow == null);
    }

    [Fact]
    public void Colours_turn_round_and_open_box_b_at_cyan_blue_green()
    {
        Panel_box_b_r11 colour = Add<Panel_box_b_r11>();
        // The clicks turn color3; each click steps it one colour on, through the values in turns,
        // and six clicks bring it back to white with the box still shut.
        colour.color = colour.color3;
        Color[] turns = { new Color(0.6f, 1, 1, 1), new Color(1, 0.6f, 1, 1), new Color(1, 1, 0.6f, 1), new Color(0.6f, 1, 0.6f, 1), new Color(0.6f, 0.6f, 1, 1), new Color(1, 1, 1, 1) };
        foreach (Color turn in turns)
        {
            Click(colour);
            Engine.Run(0.1f);
            Assert.Equal(turn, colour.color3.GetComponent<SpriteRenderer>().color);
        }
        Hidden(colour.move_box_b_open);

        // Sets the three to turns[0], turns[4] and turns[2]; the next click moves color3 on to
        // turns[3], so they read (0.6,1,1), (0.6,0.6,1), (0.6,1,0.6), which opens box b.
        colour.color1.GetComponent<SpriteRenderer>().color = turns[0];
        colour.color2.GetComponent<SpriteRenderer>().color = turns[4];
        colour.color3.GetComponent<SpriteRenderer>().color = turns[2];
        Click(colour);
        Engine.Run(0.1f);
        Shown(colour.move_box_b_open);
    }

    [Fact]
    public void Picture_pressed_in_order_opens_and_a_wrong_press_starts_again()
    {
        Panel_pict_r11[] pict = InOrder<Panel_pict_r11>();
        // The six winning presses end on index 2, so the last panel is pict[2].
        Panel_pict_r11 last = pict[2];
        Press(pict[0], pict[2]);
        Assert.Equal(0, pict[0].number);
        Press(pict[0], pict[1], pict[2], pict[0], pict[1], pict[2]);
        Greyed(last.memo, 6);
        Shown(last.move_pict_open);
        Assert.Equal(-10, last.maincamera.transform.position.y);
    }

    [Fact]
    public void Radio_bars_2_3_4_give_the_memo()
    {
        Panel_radio_r11 r1 = Add<Panel_radio_r11>(), r2 = Add<Panel_radio_r11>(), r3 = Add<Panel_radio_r11>();
        foreach (Panel_radio_r11 radio in new[] { r1, r2, r3 })
        {
            (radio.Number1, radio.Number2, radio.Number3) = (r1, r2, r3);
        }
        // Two, three and three presses light bars 2, 3 and 3; the memo waits for r3's fourth
        // press.
        Press(r1, r1, r2, r2, r2, r3, r3, r3);
        Shown(r1.radio_2, r2.radio_3, r3.radio_3);
        Hidden(r1.radio_3, r2.radio_4, r3.radio_memo);
        Press(r3);
        Shown(r3.radio_4, r3.radio_memo, r3.cabinet_a_memo, r3.main_memo);
        // Both push objects are destroyed once the memo appears.
        Assert.True(r3.push1 == null && r3.push2 == null);
    }

    [Fact]
    public void Fifth_press_clears_the_radio_bars()
    {
        Panel_radio_r11 radio = Add<Panel_radio_r11>();
        (radio.Number1, radio.Number2, radio.Number3) = (radio, radio, radio);
        Press(radio, radio, radio, radio, radio);
        Hidden(radio.radio_1, radio.radio_2, radio.radio_3, radio.radio_4);
        Assert.Equal(0, radio.number);
    }

    [Fact]
    public void Key_opens_the_door_and_leaves_the_room()
    {
        Open_door_r11 door = Add<Open_door_r11>();
        Show(door.move, door.move2, door.main);
        // Without flags 9 and 2 the click leaves the room's move arrow in place.
        Click(door);
        Shown(door.move);

        flags[9] = flags[2] = true;
        Click(door);
        Greyed(door.key, 9);
        Hidden(door.move, door.move2);
        // The camera moves to x -60 at once; by 0.6 s main is gone and door1 shows, by 1.0 s door2
        // shows, and Exits then expects main11 to be loaded.
        Assert.Equal(-60, door.maincamera.transform.position.x);
        Engine.Run(0.6f);
        Hidden(door.main, door.main_door2);
        Shown(door.main_door1);
        Engine.Run(0.4f);
        Shown(door.main_door2);
        Exits("main11");
    }
}
