/*
 * Exercises the text and caption components by building them in a fresh scene and then advancing
 * the shared Host with Host.Frame or Host.Run. Each test then checks what Host.Drawn recorded for
 * the last frame, such as the kind, text and alpha of each item, along with side effects like
 * PlayerPrefs and opened URLs. The "lang" pref is set before the frames that read it, and it picks
 * between Text and TextEng. FadeUntilGone samples a caption's alpha on each frame until its object
 * is destroyed.
 */
using System.Collections.Generic;
using System.Linq;
using PersianFix;
using UnityEngine;
using Xunit;

public class TextTests : SceneTest
{
    // The alpha of each frame's caption until its object goes.
    static List<float> FadeUntilGone(string name, string text)
    {
        var alphas = new List<float>();
        // The 900-frame cap ends the loop even if the object never goes away, so a stuck fade
        // shows up as a failed count assert instead of a hang.
        for (int i = 0; i < 900 && GameObject.Find(name); i++)
        {
            Host.Frame();
            // Single throws unless the caption was drawn exactly once in this frame, so a frame
            // that skips the caption fails the test.
            alphas.Add(Host.Drawn.Single(d => d.text == text).color.a);
        }
        return alphas;
    }

    [Fact]
    public void SaveScene()
    {
        Application.LoadLevel("Level03");
        Make("Save").AddComponent<SaveScene>();
        Assert.Equal("Level03", PlayerPrefs.GetString("GameLevel"));
        var alphas = FadeUntilGone("Save", "保存");
        // Frame 110 must still be fully transparent, and the count check at 74 bounds the whole
        // fade from appearing to gone at 400 to 600 frames.
        Assert.Equal(0, alphas[110]);
        Assert.InRange(alphas.Max(), 0.99f, 1.02f);
        Assert.InRange(alphas.Count, 400, 600);
        Assert.Null(GameObject.Find("Save"));
    }

    [Fact]
    public void TextPrompt()
    {
        var prompt = Make("Prompt").AddComponent<TextPrompt>();
        prompt.Text = "Hello";
        prompt.WaitToShow = prompt.TimeToShow = 0.5f;
        var alphas = FadeUntilGone("Prompt", "Hello");
        Assert.Equal(0, alphas[20]);
        Assert.InRange(alphas.Max(), 0.99f, 1.02f);
        Assert.InRange(alphas.Count, 220, 320);
        Assert.Null(GameObject.Find("Prompt"));
    }

    [Fact]
    public void PersianTextIsShapedReversedAndBrokenAtTheLineLength()
    {
        // With a line length of 4, the two words come out on two lines split by "\n".
        Assert.Equal("\uFEE1\uFEFC\uFEB3\n\uFE8E\uFBFF\uFEE7\uFEA9", Persian.Fix("سلام دنیا", 4));
        Assert.Equal("\uFEFB 1", Persian.Fix("1 لا", 9));
    }

    [Fact]
    public void TextStatic()
    {
        var text = Make("Credits").AddComponent<TextStatic>();
        // The "//" in TextEng is expected to come back as a line break, as the English check at
        // 112 shows.
        text.Textt.Add(new TextClass { Text = "بازی ما", TextEng = "Our//game", LineLength = 4, IsPersian = true, xx = 10, yy = 20 });
        text.Textt.Add(new TextClass { Text = "کانال", TextEng = "Channel", IsLink = true, Link = "http://example.com/", xx = 10, yy = 100 });
        PlayerPrefs.SetString("lang", "fa");
        Host.Frame();
        Assert.Equal(new[] { ("Label", Persian.Fix("بازی ما", 4)), ("Button", "کانال") }, Host.Drawn.Select(d => (d.kind, d.text)));
        // (20, 120) lies past the button's xx=10, yy=100 origin, and the press is seen by the
        // following frame.
        Host.Click(20, 120);
        Host.Frame();
        Assert.Equal("http://example.com/", Host.OpenedURLs.Single());
        // Only the pref changes here, and the same component draws English on the next frame.
        PlayerPrefs.SetString("lang", "eng");
        Host.Frame();
        Assert.Equal(new[] { "Our\ngame", "Channel" }, Host.Drawn.Select(d => d.text));
    }

    TextFadeMonolog Monolog(GameObject sign)
    {
        sign.AddComponent<BoxCollider2D>();
        var monolog = sign.AddComponent<TextFadeMonolog>();
        monolog.FadeSpeed = 5;
        monolog.PauseForSeconds = 0.5f;
        monolog.AutoText.Add(new texttClass { Text = "یک", TextEng = "one" });
        monolog.AutoText.Add(new texttClass { Text = "دو", TextEng = "two" });
        return monolog;
    }

    [Fact]
    public void TextFadeMonolog()
    {
        PlayerPrefs.SetString("lang", "fa");
        Monolog(Make("Sign"));
        ClickAt(0, 0);
        Host.Frame();
        // A line length of 99 keeps these short words from being broken.
        Assert.Equal(Persian.Fix("یک", 99), Drawn("Label").Single().text);
        // The times add up: 0.2 s in, the caption is past half alpha, by 1.2 s the second line
        // shows, and by 2.7 s it has faded out.
        Host.Run(0.2f);
        Assert.True(Drawn("Label").Single().color.a > 0.5f);
        Host.Run(1);
        Assert.Equal(Persian.Fix("دو", 99), Drawn("Label").Single().text);
        Host.Run(1.5f);
        Assert.True(Drawn("Label").Single().color.a <= 0);
    }

    [Fact]
    public void TextFadeMonologDrawsNothingWithoutLang()
    {
        Monolog(Make("Sign"));
        ClickAt(0, 0);
        Host.Run(0.5f);
        // With no "lang" pref set, nothing is drawn even after the click.
        Assert.Empty(Host.Drawn);
    }

    [Fact]
    public void TextFadeMonologResetsWhileItsZoomIsIdle()
    {
        PlayerPrefs.SetString("lang", "eng");
        var sign = Make("Sign");
        Monolog(sign);
        var zoom = sign.AddComponent<ZoomIfTouch>();
        zoom.Cam = Camera;
        zoom.TargetZoom = 4;
        zoom.ZoomInSpeed = zoom.ZoomOutSpeed = 2;
        zoom.WaitTime = 2;
        zoom.ObjectsToDisable = new GameObject[0];
        ClickAt(0, 0);
        Host.Run(0.5f);
        Assert.Equal("one", Drawn("Label").Single().text);
        // By 3.5 s the zoom has finished its WaitTime, and the label is drawn with empty text.
        Host.Run(3);
        Assert.Equal("", Drawn("Label").Single().text);
    }

    [Fact]
    public void TextFadeSimple()
    {
        PlayerPrefs.SetString("lang", "eng");
        var intro = Make("Intro").AddComponent<TextFadeSimple>();
        intro.Text = new[] { "یک", "دو" };
        intro.TextEng = new[] { "one", "two" };
        intro.FadeSpeed = 5;
        intro.PauseForSeconds = 0.5f;
        Host.Frame();
        Assert.Equal("one", Drawn("Label").Single().text);
        Host.Run(1.2f);
        Assert.Equal("two", Drawn("Label").Single().text);
        Host.Run(1.5f);
        // The component removes itself after its last line, while the GameObject stays.
        Assert.Null(intro.GetComponent<TextFadeSimple>());
    }
}
