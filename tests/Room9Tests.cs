/*
 * Checks room 9's scripts: item uses, the ring, colour and digit dials, the books pulled in order,
 * and the door. Each test adds scripts with fresh hidden objects, links the ones that share state
 * by hand, clicks them, and asserts the shown, hidden and greyed objects, using Engine.Run for
 * timed steps. Where a test walks a cycle, Field looks objects up by built names.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Room9Tests : RoomTest
{
    [Fact]
    public void Backgrounds_light_for_the_selected_item()
    {
        // Flags 9 and 10 both light bg9.
        Backgrounds<BgManager9>(1, 2, 3, 4, 5, 6, 7, 8, 9, 9);
    }

    [Fact]
    public void Item_about_shows_the_selected_items_close_up_and_hides_the_open_books()
    {
        ItemAbout9 about = CloseUps<ItemAbout9>("skey1_b", "skey2_b", "lamp_b", "rod_b", "book1_b", "ring1_b", "ring2_b", "ring3_b", "memo1_b", "memo2_b");
        Show(about.book2_b, about.book3_b);
        // CloseUps leaves no item selected, and this click still hides both open books.
        Click(about);
        Hidden(about.book2_b, about.book3_b);
    }

    [Fact]
    public void Lamp_lights_the_room()
    {
        Use_lamp_r9 lamp = Add<Use_lamp_r9>();
        Show(lamp.main, lamp.desk_a1);
        ClickWith(lamp, 3, lamp.main_lamp);
        Greyed(lamp.lamp, 3);
        Hidden(lamp.main, lamp.desk_a1);
        Shown(lamp.main_lamp, lamp.desk_lamp2, lamp.desk_lamp_open2, lamp.desk_b1);
    }

    [Fact]
    public void Rod_reaches_the_second_ring()
    {
        Use_rod_r9 rod = Add<Use_rod_r9>();
        Show(rod.effect);
        ClickWith(rod, 4, rod.ring2);
        Greyed(rod.rod, 4);
        Shown(rod.ring2);
        Hidden(rod.effect);
    }

    [Fact]
    public void Opening_the_book_gives_the_third_ring()
    {
        Use_book_r9 book = Add<Use_book_r9>();
        Show(book.open_book1, book.book2_b);
        ClickWith(book, 5, book.ring3);
        Greyed(book.book, 5);
        Shown(book.ring3, book.open_book2, book.book3_b);
        Hidden(book.open_book1, book.book2_b);
    }

    [Fact]
    public void Three_rings_set_in_their_boxes_show_the_safe_panel()
    {
        Use_ring_r9 safe = Add<Use_ring_r9>();
        Click(safe);
        Hidden(safe.box1);
        // Two of the three rings fill their boxes, but the panel stays shut.
        flags[6] = flags[8] = true;
        Click(safe);
        Greyed(safe.ring1, 6);
        Greyed(safe.ring3, 8);
        Shown(safe.box1, safe.box3);
        Hidden(safe.move_box_panel);

        flags[7] = true;
        Click(safe);
        Greyed(safe.ring2, 7);
        Shown(safe.move_box_panel);
        // Unity reports a destroyed object as null, so this holds once the script removes itself
        // after the last ring.
        Assert.True(safe == null);
    }

    [Fact]
    public void Rings_turned_to_their_angles_open_the_safe()
    {
        Panel_box_r9 ring1 = Add<Panel_box_r9>(), ring2 = Add<Panel_box_r9>(), ring3 = Add<Panel_box_r9>();
        (ring1.angle, ring2.angle, ring3.angle) = (-90, 0, -315);
        foreach (Panel_box_r9 ring in new[] { ring1, ring2, ring3 })
        {
            (ring.angle1, ring.angle2, ring.angle3) = (ring1, ring2, ring3);
            (ring.ring1, ring.ring2, ring.ring3) = (ring1.gameObject, ring2.gameObject, ring3.gameObject);
        }
        Show(ring3.move_box_panel);
        // Each click turns a ring by -45 degrees: ring2 goes from 0 to -45, and ring3 from -315 to
        // -360, which is kept as 0.
        Click(ring1);
        Click(ring2);
        Assert.Equal(Quaternion.Euler(0, 0, -45), ring2.transform.rotation);
        Engine.Run(0.2f);
        Hidden(ring2.move_box_open);
        // With ring3 still wrong, the safe stays shut and ring1 still takes clicks.
        Assert.True(ring1.GetComponent<CircleCollider2D>().enabled);

        Click(ring3);
        Assert.Equal(0, ring3.angle);
        // Once the set is right, every ring stops taking clicks and the safe opens 0.2 s later.
        Assert.False(ring1.GetComponent<CircleCollider2D>().enabled || ring2.GetComponent<CircleCollider2D>().enabled || ring3.GetComponent<CircleCollider2D>().enabled);
        Hidden(ring3.move_box_open);
        Engine.Run(0.2f);
        Shown(ring3.move_box_open, ring3.move_box_panel_open);
        Hidden(ring3.move_box_panel);
    }

    [Fact]
    public void Colours_turn_blue_green_orange_red_and_none_starts_at_blue()
    {
        Panel_b_r9 colour = Add<Panel_b_r9>();
        // From no colour the first click gives blue; the fifth goes from red back to blue, with
        // exactly one panel lit each time.
        foreach (char next in "bgorb")
        {
            Click(colour);
            Engine.Run(0.1f);
            Shown(Field(colour, "panel_" + next));
            Assert.Equal(1, new[] { colour.panel_b, colour.panel_g, colour.panel_o, colour.panel_r }.Count(panel => panel.activeInHierarchy));
        }
        Hidden(colour.move_cabinet_b_open);
    }

    [Fact]
    public void Colours_o_b_r_open_cabinet_b()
    {
        Panel_b_r9 colour = Add<Panel_b_r9>();
        // panel_r is made the same object as panel_r3, so turning the current orange to red lands
        // in the third place and makes o, b, r with panel_o1 and panel_b2.
        colour.panel_r = colour.panel_r3;
        Show(colour.panel_o, colour.panel_o1, colour.panel_b2, colour.move_cabinet_b_panel, colour.panel1);
        Click(colour);
        Engine.Run(0.1f);
        Shown(colour.move_cabinet_b_open, colour.move_cabinet_b_panel_open);
        Hidden(colour.move_cabinet_b_panel, colour.panel1);
    }

    [Fact]
    public void Desk_digits_turn_0_to_9_and_back_to_0()
    {
        Panel_desk_r9 digit = Add<Panel_desk_r9>();
        Show(digit.panel0);
        for (int next = 1; next <= 10; next++)
        {
            Click(digit);
            Engine.Run(0.1f);
            // next % 10 makes the tenth click show panel0 and hide panel9.
            Shown(Field(digit, "panel" + next % 10));
            Hidden(Field(digit, "panel" + (next - 1) % 10));
        }
        Hidden(digit.move_desk_panel_open);
    }

    [Fact]
    public void Desk_digits_2_5_8_open_the_drawer()
    {
        Panel_desk_r9 digit = Add<Panel_desk_r9>();
        // panel8 is made panel_c8, so stepping the shown 7 to 8 fills the third place after 2 and
        // 5.
        digit.panel8 = digit.panel_c8;
        Show(digit.panel7, digit.panel_a2, digit.panel_b5, digit.move_desk_panel, digit.panel_a);
        Click(digit);
        Engine.Run(0.1f);
        Shown(digit.move_desk_panel_open, digit.move_panel_open);
        Hidden(digit.move_desk_panel, digit.panel_a);
    }

    [Fact]
    public void Books_pulled_in_order_open_the_way_out()
    {
        // Book i accepts count i or i + 3, so the presses 0, 1, 2, 0, 1 match counts 0 to 4, and
        // the fifth, on books[1], finishes.
        Panel_a_r9[] books = InOrder<Panel_a_r9>();
        Panel_a_r9 last = books[1];
        Show(last.main, last.main_lamp);
        flags[9] = true;
        Press(books[0], books[1], books[2], books[0], books[1]);
        Greyed(last.memo1, 9);
        Greyed(last.memo2, 10);
        Assert.Equal(new Vector3(-20, -10, 0), last.maincamera.transform.position);
        Hidden(last.main, last.main_lamp, last.open_door_r9);
        Shown(last.main_move);
        // open_door_r9 appears 0.5 s after the last press.
        Engine.Run(0.5f);
        Shown(last.open_door_r9);
    }

    [Fact]
    public void A_book_out_of_order_starts_the_count_again()
    {
        Panel_a_r9[] books = InOrder<Panel_a_r9>();
        // The third press, books[0] at count 2, is wrong, yet the count is 1 afterwards, so
        // books[0] starts a new run as its first press.
        Press(books[0], books[1], books[0]);
        Assert.Equal(1, books[0].number);
        // books[2] at count 1 fits neither 2 nor 5, and as a first press it fits neither 0 nor 3,
        // so the count stays 0.
        Press(books[2]);
        Assert.Equal(0, books[0].number);
    }

    [Fact]
    public void Door_opens_and_leaves_the_room()
    {
        Open_door_r9 door = Add<Open_door_r9>();
        // With flag 2 selected, one click opens the door; Exits then checks that the flag was
        // cleared.
        flags[2] = true;
        Click(door);
        Assert.False(door.GetComponent<BoxCollider2D>().enabled);
        Shown(door.main_door);
        Exits("main9");
    }
}
