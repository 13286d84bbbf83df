// Does the engine's part, as Unity would: builds the scene that the scripts expect, runs its frames
// and prints what they show.
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

bool running = true;
Application.quitting += () => running = false;

// Interaction prompt
var director = new GameObject("Director").AddComponent<GameDirector>();
var canvas = new GameObject("GameCanvas");
new GameObject("InteractionPopUp").AddComponent<InteractablePopUpUI>().transform.parent = canvas.transform;
GameObject.Instantiate(canvas, new Vector3(0, 0, 0), Quaternion.identity);
var player = GameObject.Instantiate(new GameObject("PlayerCharacter"), new Vector3(0, 0, 0), Quaternion.identity);
var dock = new GameObject("Dock").AddComponent<Interactable>();
dock.m_interactionType = InteractionType.Dock;
dock.transform.position = new Vector3(20, 0, 0);
var villager = new GameObject("Villager").AddComponent<Interactable>();
villager.m_interactionType = InteractionType.Character;
villager.m_character = new Character();
Engine.RunFrame();
var popUp = GameObject.Find("GameCanvas(Clone)/InteractionPopUp");
foreach (var (x, state) in new[] { (3, PlayerState.Walking), (8, PlayerState.Walking), (14, PlayerState.Boat), (14, PlayerState.Walking) })
{
    player.transform.position = new Vector3(x, 0, 0);
    director.m_playerState = state;
    Engine.RunFrame();
    Console.WriteLine($"player at {player.transform.position}, {state}: prompt {(popUp.activeSelf ? "shown" : "hidden")}");
}

// Resource spawning
var points = new List<Transform>();
for (int i = 0; i < 8; i++)
{
    var point = new GameObject("SpawnPoint");
    point.transform.position = new Vector3(i * 10, 0, 50);
    points.Add(point.transform);
}
var resources = new List<GameObject>();
foreach (var name in new[] { "Wood", "Stone", "Metal" })
{
    var prefab = new GameObject(name);
    prefab.AddComponent<ResourceObject>().data = new ResourceData();
    resources.Add(prefab);
}
ResourceSpawner.SpawnResources(ref points, resources.ToArray(), new[] { 3, 2, 1 });
foreach (var spawned in Engine.Objects.FindAll(o => o.name.EndsWith("(Clone)") && o.GetComponent<ResourceObject>() != null))
{
    Console.WriteLine($"{spawned.name} at {spawned.transform.position}");
}
Console.WriteLine($"spawn points left: {points.Count}");

// Stockpile, island counters and win screen
TextMeshProUGUI Label(string name) => new GameObject(name).AddComponent<TextMeshProUGUI>();
var ui = new GameObject("IslandUI").AddComponent<StockpilleUI>();
ui.m_characterText = Label("CharacterText");
ui.m_woodText = Label("WoodText");
ui.m_stoneText = Label("StoneText");
ui.m_metalText = Label("MetalText");
ui.winScreen = new GameObject("WinScreen");
ui.winScreen.SetActive(false);
void Show(string step)
{
    Engine.RunFrame();
    Console.WriteLine($"{step}: characters {ui.m_characterText.text}, wood {ui.m_woodText.text}, " +
        $"stone {ui.m_stoneText.text}, metal {ui.m_metalText.text}, win screen {(ui.winScreen.activeSelf ? "on" : "off")}");
}
Show("start");
ui.m_islandResourceStockpile.Add("Wood", 5);
Show("5 wood gathered");
for (int i = 0; i < 10; i++)
{
    ui.m_islandCharacterStockpile.Add(new Character(), 1);
}
ui.m_islandResourceStockpile.Add("Stone", 10);
ui.m_islandResourceStockpile.Add("Metal", 10);
Show("10 characters, 10 stone and 10 metal brought");
ui.m_islandResourceStockpile.Add("Wood", 5);
Show("5 more wood gathered");

// Quit, as the win screen's button does
ui.QuitGame();
Console.WriteLine(running ? "QuitGame did not quit" : "quit: Application.quitting stopped the frames");
return running ? 1 : 0;
