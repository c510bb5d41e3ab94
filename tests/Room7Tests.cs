/*
 * Checks room 7's scripts one at a time: each test adds a script with Add, sets item flags and
 * linked fields by hand, clicks it, and asserts which objects are shown, hidden or greyed.
 * Engine.Run moves time forward to check delayed steps. The door test ends with Exits, which needs
 * every flag cleared.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Room7Tests : RoomTest
{
    [Fact]
    public void Backgrounds_light_for_the_selected_item()
    {
        // Flag n lights bg lit[n - 1], so flags 1 and 2 both light bg1 and flag 10 lights bg9.
        Backgrounds<BgManager7>(1, 1, 2, 3, 4, 5, 6, 7, 8, 9);
    }

    [Fact]
    public void Item_about_shows_the_selected_items_close_up()
    {
        // Flag n opens the (n - 1)th name: flag 3 gives skey_b, flag 6 flower3_b and flag 9
        // flower6_b, the same numbers the flower tests use.
        CloseUps<ItemAbout7>("makimono1_b", "makimono2_b", "skey_b", "scissors_b", "rope_b", "flower3_b", "flower4_b", "flower5_b", "flower6_b", "key_b");
    }

    /// <summary>
    /// Four buttons that all count on the first one's number, with button i given oknumber i.
    /// </summary>
    Push_button_r7[] Buttons()
    {
        Push_button_r7[] buttons = { Add<Push_button_r7>(), Add<Push_button_r7>(), Add<Push_button_r7>(), Add<Push_button_r7>() };
        for (int i = 0; i < buttons.Length; i++)
        {
            (buttons[i].oknumber, buttons[i].Number) = (i, buttons[0]);
        }
        return buttons;
    }

    [Fact]
    public void Buttons_pressed_in_order_open_the_box()
    {
        Push_button_r7[] buttons = Buttons();
        Push_button_r7 last = buttons[3];
        flags[1] = true;
        // Each press flashes tokonoma_ubox_button for less than 0.2 s; the fourth press, with flag
        // 1 set, uses up both makimono items and opens the box.
        foreach (Push_button_r7 button in buttons)
        {
            Click(button);
            Shown(button.tokonoma_ubox_button);
            Engine.Run(0.2f);
            Hidden(button.tokonoma_ubox_button);
        }
        Greyed(last.makimono1, 1);
        Greyed(last.makimono2, 2);
        Shown(last.move_ubox_open);
        Assert.True(last.button1 == null && last.button2 == null && last.button3 == null && last.button4 == null);
    }

    [Fact]
    public void A_button_out_of_order_starts_the_count_again()
    {
        Push_button_r7[] buttons = Buttons();
        // buttons[2] pressed at count 1 does not match its oknumber of 2, so the shared count
        // falls back to 0.
        Press(buttons[0], buttons[2]);
        Assert.Equal(0, buttons[0].number);
    }

    [Fact]
    public void Small_key_opens_shelf_b_and_without_it_the_shelf_only_rattles()
    {
        Use_skey_r7 shelf = Add<Use_skey_r7>();
        Click(shelf);
        Shown(shelf.shelf_b2);
        // Without flag 3 the click only flashes shelf_b2 for up to 0.1 s and the shelf stays shut.
        Engine.Run(0.1f);
        Hidden(shelf.shelf_b2, shelf.move_shelfb_open);

        flags[3] = true;
        Click(shelf);
        Shown(shelf.move_shelfb_open);
        Greyed(shelf.skey, 3);
        // Unity reports a destroyed object as equal to null, so this holds once the opened shelf
        // removes its script.
        Assert.True(shelf == null);
    }

    [Fact]
    public void Scissors_cut_the_rope_of_the_table()
    {
        Use_scissors_r7 table = Add<Use_scissors_r7>();
        Click(table);
        Engine.Run(0.2f);
        Hidden(table.table2);

        flags[4] = true;
        Click(table);
        Greyed(table.scissors, 4);
        // The rope hides at once and comes back with the open table 0.2 s later.
        Hidden(table.rope);
        Engine.Run(0.2f);
        Shown(table.table2, table.main_ubox, table.move_table_open, table.rope);
    }

    [Fact]
    public void Rope_opens_shelf_c()
    {
        Use_rope_r7 shelf = Add<Use_rope_r7>();
        Show(shelf.move_shelfc_l);
        Click(shelf);
        Shown(shelf.move_shelfc_l);

        flags[5] = true;
        Click(shelf);
        Greyed(shelf.rope, 5);
        Hidden(shelf.move_shelfc_l);
        Shown(shelf.move_shelfc_lopen, shelf.shelf_c2, shelf.shelf_c_l2, shelf.shelf2, shelf.main_rope);
    }

    [Fact]
    public void Taking_a_flower_back_frees_it_and_shows_the_set_panel()
    {
        Get_flowerpanel panel = Add<Get_flowerpanel>();
        Image flower = panel.flower.GetComponent<Image>();
        (flower.color, flower.raycastTarget) = (new Color(1, 1, 1, 0.5f), false);
        Click(panel);
        Assert.Equal(new Color(1, 1, 1, 1), flower.color);
        Assert.True(flower.raycastTarget);
        Shown(panel.set_flower);
        Hidden(panel.gameObject);
    }

    [Fact]
    public void Flowers_set_in_the_right_places_open_the_hanging_scroll()
    {
        Set_flowerpanel panel = Add<Set_flowerpanel>();
        flags[6] = true;
        Click(panel);
        // Flag 6 places flower3 alone; the panel closes and the scroll stays shut.
        Greyed(panel.flower3, 6);
        Shown(panel.tokonoma_kakeziku3);
        Hidden(panel.gameObject, panel.tokonoma_kakeziku_open);

        // The panel and the objects 6a, 4b, 5c and 3d are shown by hand, so placing flower6
        // through flag 9 completes the set.
        Show(panel.gameObject, panel.tokonoma_kakeziku6a, panel.tokonoma_kakeziku4b, panel.tokonoma_kakeziku5c, panel.tokonoma_kakeziku3d);
        flags[9] = true;
        Click(panel);
        Greyed(panel.flower6, 9);
        Shown(panel.tokonoma_kakeziku6, panel.tokonoma_kakeziku_open, panel.gameObject);
        Assert.Equal(10, panel.maincamera.transform.position.y);
        // get_key appears between 0.6 s and 0.7 s after the click.
        Engine.Run(0.6f);
        Hidden(panel.get_key);
        Engine.Run(0.1f);
        Shown(panel.get_key);
    }

    [Fact]
    public void Hanging_scroll_shows_the_key_the_open_scroll_or_the_closed_one()
    {
        // Three scripts in three starting states: key shown, open scroll shown, or neither; each
        // click also hides its own panel.
        Open_kakeziku key = Add<Open_kakeziku>(), open = Add<Open_kakeziku>(), closed = Add<Open_kakeziku>();
        Show(key.key, open.tokonoma_kakeziku_open);
        Click(key);
        Click(open);
        Click(closed);
        Shown(key.tokonoma2_key2, key.move_tokonoma_kakeziku_open, open.tokonoma2_key1, open.move_tokonoma_kakeziku_open, closed.tokonoma2, closed.move_tokonoma_kakeziku);
        Hidden(key.tokonoma2_key1, open.tokonoma2_key2, closed.tokonoma2_key1, key.gameObject, open.gameObject, closed.gameObject);
    }

    [Fact]
    public void Key_opens_the_door_and_leaves_the_room()
    {
        Open_door_r7 door = Add<Open_door_r7>();
        Show(door.move, door.move2);
        Click(door);
        Shown(door.move);

        // Flag 3 is set beside the key's flag 10, so Exits also checks that the door clears a flag
        // it did not use.
        flags[10] = flags[3] = true;
        Click(door);
        Greyed(door.key, 10);
        Assert.False(door.GetComponent<BoxCollider2D>().enabled);
        Hidden(door.move, door.move2);
        // main_door appears between 0.5 s and 0.6 s; Exits then waits 2.1 s more for RoomSelect.
        Engine.Run(0.5f);
        Hidden(door.main_door);
        Engine.Run(0.1f);
        Shown(door.main_door);
        Assert.Equal(-40, door.maincamera.transform.position.x);
        Exits("main7");
    }
}
