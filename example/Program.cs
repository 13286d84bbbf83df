// Does the engine's part: builds the scene that the scripts expect, runs frames, prints what they show.
using System;
using UnityEngine;

// Drives the game scripts without Unity and prints what they show at each step. It moves the
// player around a Character at x 0 and a Dock at x 20, spawns resources over eight points, and
// fills the stockpiles toward the win screen. The exit code is 0 only if QuitGame raised
// Application.quitting.
bool running = true;
Application.quitting += () => running = false;

var director = IslandScene.BuildPrompt(out var player, out var popUp);
IslandScene.AddInteractable(InteractionType.Character, 0);
IslandScene.AddInteractable(InteractionType.Dock, 20);
// This first frame runs each behaviour's Start while the player is still at the origin.
Engine.RunFrame();
foreach (var (x, state) in new[] { (3, PlayerState.Walking), (8, PlayerState.Walking), (14, PlayerState.Boat), (14, PlayerState.Walking) })
{
    player.transform.position = new Vector3(x, 0, 0);
    director.m_playerState = state;
    Engine.RunFrame();
    Console.WriteLine($"player at {player.transform.position}, {state}: prompt shown {popUp.activeSelf}");
}

var points = IslandScene.SpawnPoints(8);
// Asks for 3 Wood, 2 Stone and 1 Metal, which is six clones over eight points; points goes by ref,
// so the count printed below reflects what the spawner took.
ResourceSpawner.SpawnResources(ref points, IslandScene.ResourcePrefabs("Wood", "Stone", "Metal"), new[] { 3, 2, 1 });
IslandScene.SpawnedResources().ForEach(o => Console.WriteLine($"{o.name} at {o.transform.position}"));
Console.WriteLine($"spawn points left: {points.Count}");

var ui = IslandScene.BuildStockpileUI();
Console.WriteLine($"start: {IslandScene.Frame(ui)}");
ui.m_islandResourceStockpile.Add("Wood", 5);
Console.WriteLine($"+5 wood: {IslandScene.Frame(ui)}");
for (int i = 0; i < 10; i++)
{
    ui.m_islandCharacterStockpile.Add(new Character(), 1);
}
ui.m_islandResourceStockpile.Add("Stone", 10);
ui.m_islandResourceStockpile.Add("Metal", 10);
Console.WriteLine($"+10 characters, stone, metal: {IslandScene.Frame(ui)}");
ui.m_islandResourceStockpile.Add("Wood", 5);
// This makes wood 5 + 5 = 10 while characters, stone and metal already stand at 10, the state that
// StockpilleUITests expects to show the win screen.
Console.WriteLine($"+5 wood: {IslandScene.Frame(ui)}");

ui.QuitGame();
Console.WriteLine(running ? "QuitGame did not quit" : "quit: Application.quitting stopped the frames");
return running ? 1 : 0;
