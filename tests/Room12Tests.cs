/*
 * Exercises Room 12's scripts in the same way as the other rooms' tests, ending with the exit
 * door, whose test follows the whole path from the digit code through the door opening and the
 * flag reset to the fade that loads RoomSelect. Prints drives the printer tests and Dial with Turn
 * drives the safe tests; Turn gives each dial turn 0.5 s, the time the dial needs before its other
 * side can be clicked again.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Xunit;

public class Room12Tests : RoomTest
{
    [Fact]
    public void Backgrounds_light_for_the_selected_item()
    {
        Backgrounds<BgManager12>(1, 2, 3, 3, 3, 4, 4, 5, 6, 7, 7, 8, 8);
    }

    [Fact]
    public void Item_about_shows_the_selected_items_close_up()
    {
        CloseUps<ItemAbout12>("skey_a_b", "skey_b_b", "memo_a1_b", "memo_a2_b", "memo_a3_b", "paper_a_b", "paper_b_b", "remocon_b", "eraser_b", "memo_b1_b", "memo_b2_b", "cup1_b", "cup2_b");
    }

    [Fact]
    public void Small_key_opens_cabinet_b_and_without_it_the_cabinet_only_rattles()
    {
        Use_skey_r12 cabinet = Add<Use_skey_r12>();
        // The script's flag is set to 2; without that item selected, the click only shows
        // cabinet_b12 for under 0.1 s.
        cabinet.flag = 2;
        Click(cabinet);
        Shown(cabinet.cabinet_b12);
        Engine.Run(0.1f);
        Hidden(cabinet.cabinet_b12, cabinet.move_cabinet_b_ab);

        // With flag 2 the same click greys the key and opens the cabinet.
        flags[2] = true;
        Click(cabinet);
        Greyed(cabinet.skey, 2);
        Shown(cabinet.move_cabinet_b_ab);
    }

    [Fact]
    public void Paper_goes_into_the_printer_tray()
    {
        Use_paper_r12 tray = Add<Use_paper_r12>();
        ClickWith(tray, 6, tray.printer_tray2);
        Greyed(tray.paper_a, 6);
        Shown(tray.printer_tray2);
    }

    /// <summary>
    /// Clicks the printer, then expects one text per 0.5 s (25 frames) in the order given; the
    /// printer's collider stays off while it works.
    /// </summary>
    void Prints(Use_printer_r12 printer, params string[] texts)
    {
        Click(printer);
        Shown(printer.pc3);
        Assert.False(printer.GetComponent<BoxCollider2D>().enabled);
        foreach (string text in texts)
        {
            Engine.Run(0.5f);
            Assert.Equal(text, printer.pc_text.text);
        }
    }

    [Fact]
    public void Printer_prints_with_paper_in_the_tray()
    {
        Use_printer_r12 printer = Add<Use_printer_r12>();
        Show(printer.printer_tray2, printer.printer1);
        // With paper in the tray the three dot steps end in "Finish", and pc3 goes 0.5 s later.
        Prints(printer, "Now Printing .", "Now Printing . .", "Now Printing . . .", "Finish");
        Hidden(printer.printer1);
        Shown(printer.printer_open1, printer.main_printer1, printer.pc3);
        Engine.Run(0.5f);
        Hidden(printer.pc3);
    }

    [Fact]
    public void Printer_without_paper_shows_an_error_and_can_be_tried_again()
    {
        Use_printer_r12 printer = Add<Use_printer_r12>();
        // Without paper "Error" follows the dots, and 0.5 s on the text is back to "Now Printing"
        // with the collider on again, so the printer can be clicked once more.
        Prints(printer, "Now Printing .", "Now Printing . .", "Now Printing . . .", "Error", "Now Printing");
        Assert.True(printer.GetComponent<BoxCollider2D>().enabled);
        Hidden(printer.pc3, printer.printer_open1);
    }

    [Fact]
    public void Eraser_rubs_out_the_memo()
    {
        Use_eraser_r12 memo = Add<Use_eraser_r12>();
        Show(memo.memo_a2, memo.memo_a2_b);
        ClickWith(memo, 9, memo.memo_a3);
        Greyed(memo.eraser, 9);
        Shown(memo.memo_a3, memo.memo_a3_b);
        Hidden(memo.memo_a2, memo.memo_a2_b);
    }

    [Fact]
    public void Remote_turns_the_air_conditioner_on()
    {
        Use_remocon_r12 aircon = Add<Use_remocon_r12>();
        ClickWith(aircon, 8, aircon.aircon_anime);
        Greyed(aircon.remocon, 8);
        Shown(aircon.aircon_anime, aircon.main_aircon, aircon.move_aircon_mark);
    }

    [Fact]
    public void Pc_letters_up_and_down_unlock_the_pc_at_L_H_T_on_OK()
    {
        Panel_pc_az_r12 a = Add<Panel_pc_az_r12>(), b = Add<Panel_pc_az_r12>(), c = Add<Panel_pc_az_r12>();
        Panel_pc_za_r12 down = Add<Panel_pc_za_r12>();
        Panel_pc_ok_r12 ok = Add<Panel_pc_ok_r12>();
        (a.alp, b.alp, c.alp, down.Alp) = ('K', 'I', 'T', b);
        (ok.Alp1, ok.Alp2, ok.Alp3) = (a, b, c);
        Show(ok.pc1);
        // OK at K, I, T fails; a then steps up to L.
        Press(ok, a);
        Hidden(ok.pc2);
        Press(down, ok);
        Assert.Equal("L", a.alp_text.GetComponent<Text>().text);
        Assert.Equal("H", down.alp_text.GetComponent<Text>().text);
        Greyed(ok.memo_b2, 11);
        Shown(ok.pc2);
        Hidden(ok.pc1);
    }

    [Fact]
    public void Pc_letters_wrap_around()
    {
        Panel_pc_az_r12 up = Add<Panel_pc_az_r12>();
        Panel_pc_za_r12 down = Add<Panel_pc_za_r12>();
        (up.alp, down.Alp) = ('Z', up);
        // Z steps up to A, and the down panel on the same letter steps A back to Z.
        Press(up, down);
        Assert.Equal("A", up.alp_text.GetComponent<Text>().text);
        Assert.Equal("Z", down.alp_text.GetComponent<Text>().text);
    }

    [Fact]
    public void Coffee_buttons_pressed_in_order_make_coffee_and_a_wrong_one_starts_again()
    {
        Panel_coffee_r12[] buttons = InOrder<Panel_coffee_r12>();
        // The five winning presses end on index 1, so the last panel is buttons[1].
        Panel_coffee_r12 last = buttons[1];
        Show(last.move_coffee_panel);
        // Index 2 right after 0 is wrong, and the count falls back to 0.
        Press(buttons[0], buttons[2]);
        Assert.Equal(0, buttons[0].number);
        Press(buttons[0], buttons[1], buttons[2], buttons[0], buttons[1]);
        Shown(last.coffee_panel_on, last.coffee2, last.use_cup1, last.door2);
        Hidden(last.move_coffee_panel);
    }

    [Fact]
    public void Cup_takes_coffee_for_seven_seconds()
    {
        Use_cup1_r12 machine = Add<Use_cup1_r12>();
        ClickWith(machine, 12, machine.coffee_cup2);
        Greyed(machine.cup1, 12);
        Shown(machine.coffee_cup2, machine.door3, machine.main_coffee);
        // The coffee is done between 6.9 and 7.0 s after the cup goes in: coffee_cup1 then
        // replaces coffee_cup2.
        Engine.Run(6.9f);
        Hidden(machine.coffee_cup1);
        Engine.Run(0.1f);
        Shown(machine.coffee_cup1);
        Hidden(machine.coffee_cup2);
    }

    (Panel_kinko_r_r12, Panel_kinko_l_r12) Dial()
    {
        Panel_kinko_r_r12 right = Add<Panel_kinko_r_r12>();
        Panel_kinko_l_r12 left = Add<Panel_kinko_l_r12>();
        (right.turn_l, left.turn_r, left.Number, left.dial) = (left.gameObject, right.gameObject, right, right.dial);
        return (right, left);
    }

    static void Turn(Panel_kinko_r_r12 right, Panel_kinko_l_r12 left, string turns)
    {
        foreach (char turn in turns)
        {
            Click(turn == 'R' ? right : left);
            Engine.Run(0.5f);
        }
    }

    [Fact]
    public void Safe_dial_turned_R_L_R_R_R_L_L_L_L_opens_the_safe()
    {
        (Panel_kinko_r_r12 right, Panel_kinko_l_r12 left) = Dial();
        Show(left.move_a_b_kinko);
        Click(right);
        // A turn sets the dial animator's turn_r flag and hides the left side (alpha 0) with its
        // collider off for 0.5 s, so no turn can start before the last one ends.
        Assert.True(right.dial.GetComponent<Animator>().GetBool("turn_r"));
        Assert.False(left.GetComponent<BoxCollider2D>().enabled);
        Assert.Equal(0, left.GetComponent<SpriteRenderer>().color.a);
        Engine.Run(0.5f);
        Assert.True(left.GetComponent<BoxCollider2D>().enabled);
        // Seven more turns make eight, one short of R L R R R L L L L; the ninth, L, opens the
        // safe.
        Turn(right, left, "LRRRLLL");
        Hidden(left.move_kinko_open);
        Turn(right, left, "L");
        Assert.True(right.dial.GetComponent<Animator>().GetBool("turn_l"));
        Greyed(left.cup2, 13);
        Hidden(left.move_a_b_kinko);
        Shown(left.move_a_b_kinko_open, left.move_kinko_open);
        // Both dial scripts are destroyed once the safe opens.
        Assert.True(right == null && left == null);
    }

    [Fact]
    public void A_wrong_turn_of_the_safe_dial_starts_again()
    {
        (Panel_kinko_r_r12 right, Panel_kinko_l_r12 left) = Dial();
        Turn(right, left, "RRL");
        // After R, R, L the counter reads 2, and the next L sets it back to 0.
        Assert.Equal(2, right.number);
        Turn(right, left, "L");
        Assert.Equal(0, right.number);
    }

    [Fact]
    public void Cabinet_c_digits_4_1_7_3_open_it_and_9_turns_to_0()
    {
        Panel_cabinet_c_r12 a = Add<Panel_cabinet_c_r12>(), b = Add<Panel_cabinet_c_r12>(), c = Add<Panel_cabinet_c_r12>(), d = Add<Panel_cabinet_c_r12>();
        (a.number, b.number, c.number, d.number) = (3, 1, 7, 9);
        foreach (Panel_cabinet_c_r12 digit in new[] { a, b, c, d })
        {
            (digit.Number_a, digit.Number_b, digit.Number_c, digit.Number_d) = (a, b, c, d);
        }
        Show(a.move_door_cabinet_c_panel);
        Press(d, d, d, d);
        Assert.Equal("3", d.number_text.GetComponent<Text>().text);
        Hidden(d.move_door_cabinet_c_open);
        Press(a);
        Shown(a.move_door_cabinet_c_open, a.move_cabinet_c_panel_open);
        Hidden(a.move_door_cabinet_c_panel);
        Greyed(a.memo_a3, 5);
    }

    [Fact]
    public void Door_at_a_wrong_code_stays_shut()
    {
        Panel_door_r12 door = Add<Panel_door_r12>();
        (door.Number_b, door.Number_r, door.Number_g) = (door, door, door);
        flags[7] = true;
        Click(door, 6);
        // 1.4 s is past the moment a right code opens the door, yet the panel canvas is still on
        // and flag 7 is still set.
        Engine.Run(1.4f);
        Assert.True(door.canvas_door_panel.enabled && flags[7]);
        Hidden(door.main_door);
    }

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

        // Six, one and seven clicks, as in the example program; the seventh click on green
        // completes the code, turns the panel canvas off and greys the paper.
        Click(blue, 6);
        Click(red, 1);
        Click(green, 7);
        Assert.Equal("7", green.number_text.text);
        Assert.False(green.canvas_door_panel.enabled);
        Greyed(green.paper_b, 7);
        Hidden(green.move, green.move2);

        Engine.Run(1.3f);
        // The door opens between 1.3 and 1.4 s after the last click, with the camera at y -10 and
        // flag 3 cleared.
        Hidden(green.main_door);
        Engine.Run(0.1f);
        Shown(green.main_door);
        Hidden(green.main);
        Assert.Equal(-10, green.maincamera.transform.position.y);
        Assert.False(flags[3]);

        Image fade = FadeManager.Instance.GetComponent<Image>();
        // 1.9 s on, the scene name is still the default null; by 2.1 s RoomSelect is loaded, the
        // fade is over 0.9 alpha and the load has destroyed the room's objects, so green.main
        // compares equal to null.
        Engine.Run(1.9f);
        Assert.Null(SceneManager.GetActiveScene().name);
        Engine.Run(0.2f);
        Assert.Equal("RoomSelect", SceneManager.GetActiveScene().name);
        Assert.True(fade.color.a > 0.9f);
        Assert.True(green.main == null);
        // 2.1 s after the load the fade has gone back to fully clear.
        Engine.Run(2.1f);
        Assert.Equal(new Color(0, 0, 0, 0), fade.color);

        // The managers outlive the load; the next scene's own FlagManager gives way to the first.
        FlagManager again = Obj(true).AddComponent<FlagManager>();
        Assert.True(again == null);
        Assert.Same(flags, FlagManager.Instance.flags);
    }
}
