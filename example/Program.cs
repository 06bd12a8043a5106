// The host's part for the game's first screen: builds the main-menu scene with the engine's
// stand-in, runs the player loop, prints what the GUI draws, presses the second button (new game)
// and prints what the menu did.
using System;
using UnityEngine;

Host.Reset();
var camera = new GameObject("Main Camera") { tag = "MainCamera" };
camera.AddComponent<Camera>();
var effect = new GameObject("Effect");
effect.SetActive(false);

var menu = new GameObject("Menu").AddComponent<touchMenu>();
Texture2D Blank(string name) => new Texture2D(200, 70) { name = name };
menu.BtnTex1 = Blank("BtnTex1");
menu.BtnTex1disbl = Blank("BtnTex1disbl");
menu.BtnTex2 = Blank("BtnTex2");
menu.BtnTex3 = Blank("BtnTex3");
menu.BtnTex1eng = Blank("BtnTex1eng");
menu.BtnTex1disbleng = Blank("BtnTex1disbleng");
menu.BtnTex2eng = Blank("BtnTex2eng");
menu.BtnTex3eng = Blank("BtnTex3eng");
menu.SoundClip = AudioClip.Create("click", 11025, 1, 44100, false);
menu.SoundStart = AudioClip.Create("start", 66150, 1, 44100, false);
menu.EffectPrefab = effect.transform;
menu.FaseleLeft = menu.FaseleLeftEng = 300;
menu.FaseleUp = 150;
menu.FaseleDokme2 = 90;
menu.FaseleDokme3 = 180;
menu.TulDokme = 200;
menu.ErtefaDokme = 70;

var music = new GameObject("MenuMusicManager");
music.AddComponent<MusicManager>();
music.AddComponent<AudioSource>();

Host.Frame();
Console.WriteLine("lang " + PlayerPrefs.GetString("lang"));
foreach (var d in Host.Drawn)
    Console.WriteLine($"{d.kind} {d.image?.name ?? d.text} at ({d.rect.x}, {d.rect.y}), {d.rect.width}x{d.rect.height}");

Rect newGame = Host.Drawn[1].rect;
Host.Click(newGame.x + newGame.width / 2, newGame.y + newGame.height / 2);
Host.Run(2);
Console.WriteLine($"goFade {menu.goFade.ToString().ToLower()}, dokme {menu.dokme}");
