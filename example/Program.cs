// Does the engine's part for Room 12's exit: builds in code the objects that the scene holds, clicks
// the door's blue, red and green digit panels to 6, 1 and 7, runs the game's clock, and prints what happened.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

FlagManager flagManager = new GameObject().AddComponent<FlagManager>();
new GameObject().AddComponent<AudioSource>().gameObject.AddComponent<Soundmanager>();
new GameObject().AddComponent<Image>().gameObject.AddComponent<FadeManager>();

GameObject paper_b = new GameObject();
paper_b.AddComponent<Image>();
GraphicRaycaster canvas_door_panel = new GameObject().AddComponent<GraphicRaycaster>();
GameObject maincamera = new GameObject(), move = new GameObject(), move2 = new GameObject(), main = new GameObject(), main_door = new GameObject();
main_door.SetActive(false);

Panel_door_r12[] panels = new Panel_door_r12[3];
for (int i = 0; i < panels.Length; i++)
{
    GameObject panel = new GameObject();
    panels[i] = panel.AddComponent<Panel_door_r12>();
    panels[i].number_text = panel.AddComponent<Text>();
}
foreach (Panel_door_r12 panel in panels)
{
    panel.Number_b = panels[0];
    panel.Number_r = panels[1];
    panel.Number_g = panels[2];
    panel.canvas_door_panel = canvas_door_panel;
    panel.paper_b = paper_b;
    panel.maincamera = maincamera;
    panel.move = move;
    panel.move2 = move2;
    panel.main = main;
    panel.main_door = main_door;
}

flagManager.flags[7] = true;    //paper_b selected in the item bar
int[] presses = { 6, 1, 7 };
for (int i = 0; i < panels.Length; i++)
{
    for (int press = 0; press < presses[i]; press++)
    {
        Engine.Click(panels[i].gameObject);
    }
}
Console.WriteLine($"digits: blue {panels[0].number_text.text}, red {panels[1].number_text.text}, green {panels[2].number_text.text}");

Engine.Run(1.5f);
Console.WriteLine($"door open: {main_door.activeInHierarchy}");
Console.WriteLine($"flags 1-13: {string.Concat(flagManager.flags.Skip(1).Select(flag => flag ? '1' : '0'))}");

Engine.Run(4.5f);
Console.WriteLine($"scene loaded: {SceneManager.GetActiveScene().name}");
