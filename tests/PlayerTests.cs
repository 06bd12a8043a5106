/*
 * Checks the player's side of a room: PointGo2 walking, Inventory selection, the Type text box
 * that shows the descriptions of touched things and the remarks for using an item, the pause
 * button, and talking with an NPC. Room makes a player and a Hud that carries TouchPauseMenu,
 * Inventory holding Rope and Key, and Type linked to the player, and it keeps them in fields for
 * the assertions. Thing and Npc add touchable objects with their texts. The tests drive everything
 * through Host frames and timed runs, using ClickAt for points in the scene and Host.Click for
 * points on the screen.
 */
using System.Linq;
using PersianFix;
using UnityEngine;
using Xunit;

public class PlayerTests : SceneTest
{
    GameObject player;
    PointGo2 walk;
    Inventory inventory;
    TouchPauseMenu pause;

    // The player at x, and the room's Type with its Inventory and pause button.
    Type Room(string lang, float x = -6)
    {
        PlayerPrefs.SetString("lang", lang);
        player = Make("Player", x, -3);
        walk = player.AddComponent<PointGo2>();
        var hud = Make("Hud");
        pause = hud.AddComponent<TouchPauseMenu>();
        inventory = hud.AddComponent<Inventory>();
        // (745, 170) selects Key, the second slot, as the Inventory test shows; the tests use
        // (745, 110) for the slot above it.
        inventory.Items.AddRange(new[] { "Rope", "Key" });
        var type = hud.AddComponent<Type>();
        type.Player = player;
        // The ContinueSign is drawn while a thing still has more descriptions to show.
        type.ContinueSign = new Texture2D(20, 20);
        return type;
    }

    static Objects Thing(string name, float x, string need, params string[] descriptions)
    {
        var thing = Make(name, x, 0);
        thing.AddComponent<BoxCollider2D>();
        var objects = thing.AddComponent<Objects>();
        objects.Need = need;
        // Each description is given the same text in both languages, so a Thing works whatever
        // Room's language is.
        foreach (string d in descriptions) objects.itemDescription.Add(new objectDescriptClass { itemDesc = d, itemDescEng = d });
        return objects;
    }

    /// <summary>
    /// With no label drawn, the default entry has null text, which the tests treat as an empty text
    /// box.
    /// </summary>
    static string Text() => Drawn("Label").SingleOrDefault().text;

    [Fact]
    public void PointGo2()
    {
        var player = Make("Player", 0, -3);
        var walk = player.AddComponent<PointGo2>();
        // After half a second of a 4-unit walk the player is at 2.3 to 2.7, so it moves about 5
        // units a second and arrives within one second.
        ClickAt(4, -3);
        Host.Run(0.5f);
        Assert.InRange(player.transform.position.x, 2.3f, 2.7f);
        // FacingRight stays false while the player walks right and becomes true when it walks back
        // left.
        Assert.False(walk.FacingRight);
        Host.Run(0.5f);
        Assert.Equal(4, player.transform.position.x, 3);
        ClickAt(1, -3);
        Host.Run(0.2f);
        Assert.True(walk.FacingRight);
        Host.Run(1);
        // While DisableWalking is set the click to x 3 is ignored, and the player stays at x 1.
        walk.DisableWalking = true;
        ClickAt(3, -3);
        Host.Run(1);
        Assert.Equal(1, player.transform.position.x, 3);
    }

    [Fact]
    public void Inventory()
    {
        var inventory = Make("Hud").AddComponent<Inventory>();
        inventory.Items.AddRange(new[] { "Rope", "Key" });
        Host.Frame();
        Assert.Equal(new[] { "Rope", "Key" }, Drawn("Button").Select(d => d.text));
        Host.Click(745, 170);
        Host.Frame();
        // Clicking a slot both marks the inventory as selected and names the chosen item in
        // NeedName.
        Assert.Equal((true, "Key"), (inventory.selected, inventory.NeedName));
    }

    [Fact]
    public void TypeDescriptions()
    {
        Room("eng");
        Thing("Lamp", 0, "", "An old lamp.", "It still works.");
        Thing("Chest", 3, "", "A chest.", "Locked.");
        ClickAt(0, 0);
        Host.Frame();
        Assert.Equal("An old lamp.", Text());
        Assert.Single(Drawn("DrawTexture"));
        // A short description stays for between 2.4 s and 2.6 s.
        Host.Run(2.4f);
        Assert.Equal("An old lamp.", Text());
        Host.Run(0.2f);
        Assert.Null(Text());
        ClickAt(0, 0);
        Host.Frame();
        // The second touch shows the next description, and because it is the last one no
        // ContinueSign is drawn.
        Assert.Equal("It still works.", Text());
        Assert.Empty(Drawn("DrawTexture"));
        Host.Run(2.6f);
        ClickAt(0, 0);
        Host.Run(2.6f);
        ClickAt(3, 0);
        Host.Frame();
        Assert.Equal("A chest.", Text());
    }

    [Fact]
    public void TypeKeepsALongPersianText()
    {
        string longText = "این یک نوشته بلند است که بیشتر از سی و هشت حرف دارد";
        Room("fa");
        Thing("Lamp", 0, "", longText);
        ClickAt(0, 0);
        Host.Frame();
        Assert.Equal(Persian.Fix(longText, 38), Text());
        // A text longer than 38 characters, shaped by Persian.Fix with width 38, is still shown at
        // 3.5 s and gone by 3.8 s, longer than a short text lasts.
        Host.Run(3.5f);
        Assert.NotNull(Text());
        Host.Run(0.3f);
        Assert.Null(Text());
    }

    [Fact]
    public void TypeItemRemarks()
    {
        Room("eng");
        Thing("Door", 0, "Key", "A locked door.");
        Thing("Coin", 3, "", "A coin.").Pickable = true;
        var statue = Make("Statue", -3, 0);
        statue.AddComponent<BoxCollider2D>();
        statue.AddComponent<ObjectSimple>().objectDescription.Add(new objectDescriptClass { itemDescEng = "A statue." });
        // Rope is selected and used on a door that needs Key, so a printable English remark ending
        // in "..." is shown in place of the door's own description, and the selection is cleared.
        Host.Click(745, 110);
        Host.Frame();
        ClickAt(0, 0);
        Host.Frame();
        Assert.Matches(@"^[ -~]+\.\.\.$", Text());
        Assert.NotEqual("A locked door.", Text());
        Assert.False(inventory.selected);
        Host.Run(3.8f);
        // A pickable thing gets no remark, and the last one is not shown again.
        Host.Click(745, 110);
        Host.Frame();
        ClickAt(3, 0);
        Host.Frame();
        Assert.Null(Text());
        ClickAt(-3, 0);
        Host.Frame();
        // Using nothing on an ObjectSimple still shows a printable English remark.
        Assert.Matches("^[ -~]+$", Text());
        Host.Run(2.6f);
        // With Key selected, using it on the door that needs it shows no text at all.
        Host.Click(745, 170);
        Host.Frame();
        ClickAt(0, 0);
        Host.Run(0.5f);
        Assert.Null(Text());
    }

    [Fact]
    public void TouchPauseMenu()
    {
        Room("eng");
        Thing("Lamp", 0, "", "An old lamp.");
        Thing("Chest", 3, "", "A chest.");
        ClickAt(0, 0);
        Host.Frame();
        Assert.Equal("An old lamp.", Text());
        // (765, 35) is the pause button: pausing sets timeScale to 0 and clears the text, and the
        // second click resumes at timeScale 1.
        Host.Click(765, 35);
        Host.Run(0.05f);
        Assert.Equal((true, 0f), (pause.isPaused, Time.timeScale));
        Assert.Null(Text());
        Host.Click(765, 35);
        Host.Frame();
        Assert.Equal((false, 1f), (pause.isPaused, Time.timeScale));
        // The lamp's timer ended with the pause and does not clear the next text early.
        Host.Run(2);
        ClickAt(3, 0);
        Host.Frame();
        Host.Run(1);
        Assert.Equal("A chest.", Text());
    }

    // An NPC at x 0 whom the player comes up to and talks with.
    (StartTalking, Dialogue, Animator) Npc(bool playerOnLeft)
    {
        var npc = Make("Npc", 0, -3);
        var talk = npc.AddComponent<StartTalking>();
        var anim = npc.AddComponent<Animator>();
        talk.Player = player;
        talk.PlayerOnLeft = playerOnLeft;
        (talk.PosNumberStart, talk.PosNumberEnd) = (1, 2);
        (talk.InMyHead, talk.InMyHeadEng) = ("فکر", "A thought");
        npc.GetComponent<ObjectSimple>().objectDescription.Add(new objectDescriptClass { itemDesc = "مرد", itemDescEng = "A man" });
        var dialogue = npc.GetComponent<Dialogue>();
        dialogue.Lines.Add(new texttClass { Text = "سلام", TextEng = "Hello" });
        dialogue.Lines.Add(new texttClass { Text = "خداحافظ", TextEng = "Bye" });
        return (talk, dialogue, anim);
    }

    [Fact]
    public void StartTalking()
    {
        Room("fa");
        var (talk, dialogue, anim) = Npc(true);
        // The player walks to the NPC's left side and stops between -1.5 and 0; the talk starts
        // with walking disabled and shows the first line.
        ClickAt(0, -3);
        Host.Run(1);
        Assert.True(dialogue.enabled && walk.DisableWalking);
        Assert.InRange(player.transform.position.x, -1.5f, 0);
        Assert.Equal(1, anim.GetInteger("Position"));
        Assert.Equal(Persian.Fix("سلام", 99), Drawn("Label").Last().text);
        // Each click at (400, 100) moves on to the next line, and after the last one the talk ends
        // with walking allowed again.
        Host.Click(400, 100);
        Host.Frame();
        Assert.Equal(Persian.Fix("خداحافظ", 99), Drawn("Label").Last().text);
        Host.Click(400, 100);
        Host.Run(0.1f);
        var simple = talk.GetComponent<ObjectSimple>();
        // After the talk the NPC is described by the thought, set Far, and StartTalking has been
        // removed from it.
        Assert.Equal(("فکر", objDistance.Far), (simple.objectDescription.Last().itemDesc, simple.ObjectDistance));
        Assert.Equal(2, anim.GetInteger("Position"));
        Assert.False(dialogue.enabled || walk.DisableWalking);
        Assert.Null(simple.GetComponent<StartTalking>());
    }

    [Fact]
    public void TalkFromTheRightInEnglish()
    {
        // Coming from x 6 with PlayerOnLeft false, the player stops on the NPC's right side, and
        // the English texts are used.
        Room("eng", 6);
        var (talk, dialogue, _) = Npc(false);
        ClickAt(0, -3);
        Host.Run(1);
        Assert.InRange(player.transform.position.x, 0, 1.5f);
        Assert.Equal("Hello", Drawn("Label").Last().text);
        Host.Click(400, 100);
        Host.Frame();
        Host.Click(400, 100);
        Host.Run(0.1f);
        Assert.Equal("A thought", dialogue.GetComponent<ObjectSimple>().objectDescription.Last().itemDescEng);
    }
}
