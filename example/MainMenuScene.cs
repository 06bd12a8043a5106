using UnityEngine;

/// <summary>
/// The host's part for the main menu: the scene that the engine would load, built from GameObjects
/// with blank placeholder textures and silent clips.
/// </summary>
public static class MainMenuScene
{
    public static touchMenu Build()
    {
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        var effect = new GameObject("Effect");
        effect.SetActive(false);

        var menu = new GameObject("Menu").AddComponent<touchMenu>();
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
        return menu;
    }

    static Texture2D Blank(string name) => new Texture2D(200, 70) { name = name };
}
