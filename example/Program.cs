// The host's part for the game's first screen: builds the main-menu scene with the engine's
// stand-in, runs the player loop, prints what the GUI draws, presses the second button (new game)
// and prints what the menu did.
using System;
using UnityEngine;

Host.Reset();
var menu = MainMenuScene.Build();

Host.Frame();
Console.WriteLine("lang " + PlayerPrefs.GetString("lang"));
foreach (var d in Host.Drawn)
    Console.WriteLine($"{d.kind} {d.image?.name ?? d.text} at ({d.rect.x}, {d.rect.y}), {d.rect.width}x{d.rect.height}");

Rect newGame = Host.Drawn[1].rect;
Host.Click(newGame.x + newGame.width / 2, newGame.y + newGame.height / 2);
Host.Run(2);
Console.WriteLine($"goFade {menu.goFade.ToString().ToLower()}, dokme {menu.dokme}");
