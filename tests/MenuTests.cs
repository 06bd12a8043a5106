/*
 * Drives the example's main menu and a few of its scene objects through Host's frames, clicks and
 * timed runs, then checks what the GUI drew through Drawn, what played through AudioController,
 * and what Host recorded for opened links, quitting and loaded levels. Menu builds the scene with
 * MainMenuScene.Build and fixes the exit dialog's coordinates, so each dialog test can click known
 * points. The tests cover the language button sets, the start and continue buttons, the exit
 * dialog and its social links, turning the music off, the extra buttons, TouchToLoad and
 * TvLightShake.
 */
using System.Linq;
using PersianFix;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    // The example's main menu, with its exit dialog laid out.
    static touchMenu Menu()
    {
        // The tests click these spots: yes at (200, 320), no at (600, 320), the Instagram link at
        // (400, 120) and the Telegram link at (400, 220).
        var menu = MainMenuScene.Build();
        menu.yesx = 100;
        menu.nox = 500;
        menu.yesy = menu.noy = 300;
        menu.ratex = 300;
        menu.RateHeight = 100;
        menu.SocialHeight = 200;
        return menu;
    }

    /// <summary>
    /// Each drawn button is named by its image's name, or by its text when it has no image.
    /// </summary>
    static string[] Buttons() => Drawn("Button").Select(d => d.image?.name ?? d.text).ToArray();

    [Fact]
    public void MainMenu()
    {
        Screen.width = 1600;
        Screen.height = 960;
        var menu = Menu();
        Host.Frame();
        // With no language saved, the menu's first frame stores "fa".
        Assert.Equal("fa", PlayerPrefs.GetString("lang"));
        // With no saved game, the first button uses its "disbl" texture; ContinueLoadsTheSavedGame
        // shows plain BtnTex1 once GameLevel is set.
        Assert.Equal(new[] { "BtnTex1disbl", "BtnTex2", "BtnTex3" }, Buttons());
        // The second button's rect is centred on the 1600 by 960 screen: 600 + 400 / 2 = 800 and y
        // 480 = 960 / 2.
        Assert.Equal(new Rect(600, 480, 400, 140), Host.Drawn[1].rect);

        // (800, 550) lies inside that rect, which spans 600 to 1000 across and 480 to 620 down.
        Host.Click(800, 550);
        Host.Frame();
        // The menu's second AudioSource carries the start sound, and the press also clones an
        // "Effect" object.
        var start = menu.GetComponentsInChildren<AudioSource>()[1];
        Assert.True(start.isPlaying);
        Assert.Same(menu.SoundStart, start.clip);
        Assert.True(GameObject.Find("Effect(Clone)"));
        Host.Frame();
        // The pressed button is drawn 6 pixels lower on the next frame and is back at 480 within
        // 0.15 s.
        Assert.Equal(486, Host.Drawn[1].rect.y);
        Host.Run(0.15f);
        Assert.Equal(480, Host.Drawn[1].rect.y);
        // The fade begins between 0.15 s and 1.15 s after the click, and dokme keeps the chosen
        // button's number, 2 here.
        Assert.False(menu.goFade);
        Host.Run(1);
        Assert.True(menu.goFade);
        Assert.Equal(2, menu.dokme);

        // Once the fade has begun, a later click at (800, 730) does not change the choice.
        Host.Click(800, 730);
        Host.Run(1.5f);
        Assert.Equal(2, menu.dokme);
    }

    [Theory]
    [InlineData("ch", new[] { "BtnTex1disbleng", "BtnTex2eng", "BtnTex3eng" })]
    [InlineData("de", new string[0])]
    public void MenuDrawsTheSetOfItsLanguage(string lang, string[] buttons)
    {
        PlayerPrefs.SetString("lang", lang);
        Menu();
        Host.Frame();
        Assert.Equal(buttons, Buttons());
    }

    [Fact]
    public void ContinueLoadsTheSavedGame()
    {
        PlayerPrefs.SetString("GameLevel", "Level03");
        var menu = Menu();
        Host.Frame();
        Assert.Equal("BtnTex1", Buttons()[0]);
        // (400, 180) hits the first button, so dokme becomes 1 and the fade starts within half a
        // second.
        Host.Click(400, 180);
        Host.Run(0.5f);
        Assert.True(menu.goFade);
        Assert.Equal(1, menu.dokme);
    }

    [Fact]
    public void ExitDialog()
    {
        var menu = Menu();
        Host.Frame();
        // ExitTheGame plays "btn" at once but the dialog is drawn only on the next frame, its
        // Persian texts shaped by Persian.Fix with 99.
        menu.ExitTheGame();
        Assert.Equal("btn", AudioController.Played.Single().audioID);
        Host.Frame();
        Assert.Equal(Persian.Fix("آیا میخواهید از بازی خارج شوید؟", 99), Drawn("Label").Single().text);
        Assert.Equal(new[] { "بله", "خیر", "پیج اینستاگرام بازی", "کانال تلگرام بازی" }.Select(t => Persian.Fix(t, 99)), Buttons());

        Host.Click(400, 120);
        Host.Run(0.5f);
        Assert.Equal("https://www.instagram.com/examplegamestudio/", Host.OpenedURLs.Single());
        Host.Click(400, 220);
        Host.Run(0.5f);
        Assert.Equal("http://Telegram.me/ExampleGameStudio", Host.OpenedURLs.Last());
        // "No" closes the dialog, leaving only the three menu buttons; the test then reopens it
        // and checks that "yes" at (200, 320) sets Host.QuitCalled.
        Host.Click(600, 320);
        Host.Run(0.5f);
        Assert.Empty(Drawn("Label"));
        Assert.Equal(3, Buttons().Length);

        menu.ExitTheGame();
        Host.Frame();
        Host.Click(200, 320);
        Host.Run(0.5f);
        Assert.True(Host.QuitCalled);
    }

    [Fact]
    public void ExitDialogStaysHiddenOnceTheMenuActs()
    {
        var menu = Menu();
        Host.Frame();
        // After a menu button has been pressed, ExitTheGame neither plays its sound nor shows the
        // dialog.
        Host.Click(400, 270);
        Host.Frame();
        menu.ExitTheGame();
        Host.Frame();
        Assert.Empty(AudioController.Played);
        Assert.Empty(Drawn("Label"));
        Assert.Equal(3, Buttons().Length);
    }

    [Fact]
    public void MenuMusicOff()
    {
        var menu = Menu();
        var music = GameObject.Find("MenuMusicManager").GetComponent<MusicManager>();
        // DisableMusic only flags DeleteBul; the object is gone by the end of the next frame.
        menu.DisableMusic();
        Assert.True(music.DeleteBul);
        Host.Frame();
        Assert.Null(GameObject.Find("MenuMusicManager"));
    }

    [Fact]
    public void MenuMusicOffWithoutMusicDoesNothing()
    {
        var menu = Menu();
        // With the music object already destroyed, DisableMusic must not fail and must leave the
        // menu alive.
        Object.Destroy(GameObject.Find("MenuMusicManager"));
        Host.Frame();
        menu.DisableMusic();
        Host.Frame();
        Assert.True(menu);
    }

    [Fact]
    public void ExtraButtons()
    {
        var menu = Menu();
        var fa = Enumerable.Range(1, 4).Select(i => Make("Extra" + i)).ToArray();
        var en = Enumerable.Range(1, 4).Select(i => Make("ExtraEn" + i)).ToArray();
        (menu.Extrabtns1, menu.Extrabtns2, menu.Extrabtns3, menu.Extrabtns4) = (fa[0], fa[1], fa[2], fa[3]);
        (menu.ExtrabtnsEn1, menu.ExtrabtnsEn2, menu.ExtrabtnsEn3, menu.ExtrabtnsEn4) = (en[0], en[1], en[2], en[3]);
        // The first call shows every English button and hides the Persian ones except the second;
        // the next call shows all the Persian ones again.
        menu.HideShowExtraBtnsEn();
        Assert.Equal(new[] { false, true, false, false }, fa.Select(g => g.activeInHierarchy));
        Assert.All(en, g => Assert.True(g.activeInHierarchy));
        menu.HideShowExtraBtnsEn();
        Assert.All(fa, g => Assert.True(g.activeInHierarchy));
    }

    [Fact]
    public void TouchToLoad()
    {
        var door = Make("Door");
        door.AddComponent<BoxCollider2D>();
        // Touching the door loads "Level02", and touching the exit at (3, 0) loads "02.MenuSound".
        door.AddComponent<TouchToLoad>().continuee = true;
        var exit = Make("Exit", 3, 0);
        exit.AddComponent<BoxCollider2D>();
        exit.AddComponent<TouchToLoad>().exit = true;
        ClickAt(0, 0);
        Host.Frame();
        Assert.Equal("Level02", Application.loadedLevelName);
        ClickAt(3, 0);
        Host.Frame();
        Assert.Equal("02.MenuSound", Application.loadedLevelName);
    }

    [Fact]
    public void TvLightShake()
    {
        var tv = Make("Tv");
        // The Tv is made inactive first so that its behaviour's Awake and OnEnable wait until the
        // lights are parented and AudioName and me are set.
        tv.SetActive(false);
        var lights = new[] { Make("Light1"), Make("Light2") }.Select(g =>
        {
            g.transform.parent = tv.transform;
            return g.AddComponent<SpriteRenderer>();
        }).ToArray();
        var shake = tv.AddComponent<TvLightShake>();
        shake.AudioName = "buzz";
        shake.me = tv.transform;
        tv.SetActive(true);
        // On every frame both lights share one alpha between -0.3 and 0.6; a frame that plays
        // "buzz" on the Tv has an alpha above 0.3 and a volume of alpha + 0.4, so alpha 0.5 gives
        // volume 0.9.
        for (int i = 0; i < 120; i++)
        {
            int played = AudioController.Played.Count;
            Host.Frame();
            float alpha = lights[0].color.a;
            Assert.Equal(alpha, lights[1].color.a);
            Assert.InRange(alpha, -0.3f, 0.6f);
            if (AudioController.Played.Count == played) continue;
            var play = AudioController.Played.Last();
            Assert.True(alpha > 0.3f);
            Assert.Equal(("buzz", tv.transform), (play.audioID, play.parentObj));
            Assert.Equal(alpha + 0.4f, play.volume, 4);
        }
        Assert.NotEmpty(AudioController.Played);
    }
}
