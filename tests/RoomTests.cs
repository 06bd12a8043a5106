/*
 * Checks single-purpose room behaviours one by one: saving the level, secret codes, the
 * tilt-driven helper and its camera switch, colour copying, shaking, clocks, slow motion, stopping
 * animators, vibration, the vignette, camera zooms, animator speed, the frame counter and a test
 * animator. Each test makes the objects it needs, fills in the behaviour's fields, drives it
 * through Host frames, timed runs, clicks, keys or tilt, and then reads back transforms, the
 * Camera, the animator parameters, Time, Vibration or what the GUI drew. Several tests add the
 * behaviour to an inactive object and set its fields before activating it, so that the behaviour's
 * enable code sees them.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class RoomTests : SceneTest
{
    [Fact]
    public void SaveSystem()
    {
        Application.LoadLevel("Level04");
        Make("Save").AddComponent<SaveSystem>();
        Host.Frame();
        // On its first frame SaveSystem stores the loaded level's name under "SavedLevel".
        Assert.Equal("Level04", PlayerPrefs.GetString("SavedLevel"));
    }

    [Fact]
    public void SecretCodes()
    {
        Make("Codes").AddComponent<SecretCodes>().SceneName = "Level09";
        Host.Frame();
        // No level loads until Escape is pressed, and then SceneName loads.
        Assert.Equal("", Application.loadedLevelName);
        Host.KeyDown(KeyCode.Escape);
        Host.Frame();
        Assert.Equal("Level09", Application.loadedLevelName);
    }

    [Fact]
    public void SensorMoveTilt()
    {
        var helper = Make("Helper", 60, -3);
        helper.AddComponent<SensorMove>();
        // A tilt of 0.5 for one second moves the helper 5 units right, and its x scale is 0.14
        // while it faces right.
        Host.Tilt = new Vector3(0.5f, 0, 0);
        Host.Run(1);
        Assert.Equal(65, helper.transform.position.x, 1);
        Assert.Equal(0.14f, helper.transform.localScale.x);
        Host.Tilt = new Vector3(-1, -1, 0);
        // Tilting left and down for two seconds flips the scale to -0.14 and leaves x between 55.8
        // and 56 and y just under -3.7.
        Host.Run(2);
        Assert.Equal(-0.14f, helper.transform.localScale.x);
        Assert.InRange(helper.transform.position.x, 55.8f, 56);
        Assert.InRange(helper.transform.position.y, -3.84f, -3.72f);
    }

    [Fact]
    public void SensorMoveCatch()
    {
        var helper = Make("Helper", 60, -3);
        helper.AddComponent<SensorMove>();
        helper.AddComponent<BoxCollider2D>().isTrigger = true;
        var fly = Make("Fly", 60.3f, -3);
        fly.tag = "insect";
        fly.AddComponent<BoxCollider2D>();
        Make("Leaf", 59.7f, -3).AddComponent<BoxCollider2D>();
        // Two frames pass: the first finds the overlap, and the second lets the pending Destroy of
        // the fly take effect at the frame's end.
        Host.Frame();
        Host.Frame();
        // Only the "insect"-tagged fly is caught, with one "plis" sound; the untagged leaf at the
        // same distance stays.
        Assert.Equal("plis", AudioController.Played.Single().audioID);
        Assert.Null(GameObject.Find("Fly"));
        Assert.NotNull(GameObject.Find("Leaf"));
    }

    [Fact]
    public void SensorMoveCameraSwitch()
    {
        var player = Make("Player", 70, -3);
        var helper = Make("Helper", 100, -2.5f);
        var follow = Camera.gameObject.AddComponent<CameraFollow>();
        follow.target = player.transform;
        var move = helper.AddComponent<SensorMove>();
        move.Player = player.transform;
        move.KhIcon = new Texture2D(64, 64);
        move.SinaIcon = new Texture2D(64, 64);
        Host.Frame();
        Assert.Same(move.KhIcon, Drawn("Button").Single().image);
        // (40, 440) is the switch button, which shows KhIcon while the camera follows the player.
        Host.Click(40, 440);
        Host.Frame();
        // A second frame passes before the camera sits on the helper at z -10 and the icon changes
        // to SinaIcon.
        Host.Frame();
        Assert.Same(helper.transform, follow.target);
        Assert.Equal(new Vector3(100, -2.5f, -10), Camera.transform.position);
        Assert.Same(move.SinaIcon, Drawn("Button").Single().image);
        // Clicking again brings the camera back to the player within 0.05 s.
        Host.Click(40, 440);
        Host.Run(0.05f);
        Assert.Equal(new Vector3(70, -3, -10), Camera.transform.position);
    }

    [Fact]
    public void SetMaterialColor()
    {
        var sprite = Make("Sprite").AddComponent<SpriteRenderer>();
        sprite.color = Color.red;
        var quad = Make("Quad");
        var renderer = quad.AddComponent<Renderer>();
        quad.AddComponent<SetMaterialColor>().ColorObject = sprite.gameObject;
        Host.Frame();
        // The sprite's colour is copied to the renderer's material on each frame, so a later
        // change shows one frame on.
        Assert.Equal(Color.red, renderer.material.color);
        sprite.color = Color.green;
        Host.Frame();
        Assert.Equal(Color.green, renderer.material.color);
    }

    [Fact]
    public void ShakyRotate()
    {
        var sign = Make("Sign");
        sign.AddComponent<ShakyRotate>().ShakyAmount = 30;
        float last = 0, turned = 0;
        for (int i = 0; i < 120; i++)
        {
            Host.Frame();
            float step = Math.Abs(sign.transform.eulerAngles.z - last);
            // Each frame's turn is at most ShakyAmount, 30 degrees a second, times that frame's
            // deltaTime, with 1E-4 of slack for float rounding.
            Assert.True(step <= 30 * Time.deltaTime + 1E-4f);
            turned += step;
            last = sign.transform.eulerAngles.z;
        }
        Assert.True(turned > 0);
    }

    [Fact]
    public void ShowTime()
    {
        Make("Clock").AddComponent<ShowTime>();
        Host.Run(3.5f);
        // The clock shows whole seconds of game time: 3.5 s shows "Time3".
        Assert.Equal("Time3", Drawn("Label").Single().text);
        Time.timeScale = 0.5f;
        // At timeScale 0.5, 2.2 s adds 1.1 s of game time, so 3.5 + 1.1 = 4.6, shown as "Time4".
        Host.Run(2.2f);
        Assert.Equal("Time4", Drawn("Label").Single().text);
    }

    [Fact]
    public void SlowMotionAnimEvent()
    {
        var scene = Make("Cut");
        var audio = scene.AddComponent<AudioSource>();
        var slow = scene.AddComponent<SlowMotionAnimEvent>();
        // SlowMotion sets both timeScale and the AudioSource's pitch, and SlowMotionEND puts both
        // back to 1.
        slow.SlowMotion(0.3f);
        Assert.Equal((0.3f, 0.3f), (Time.timeScale, audio.pitch));
        slow.SlowMotionEND();
        Assert.Equal((1f, 1f), (Time.timeScale, audio.pitch));
    }

    [Fact]
    public void StopAt()
    {
        var car = Make("Car");
        var anim = car.AddComponent<Animator>();
        car.AddComponent<StopAt>().xx = 2;
        var cart = Make("Cart", 10, 0);
        var cartAnim = cart.AddComponent<Animator>();
        cart.AddComponent<StopAt>().xx = 20;
        cart.AddComponent<BoxCollider2D>();
        Make("Stone", 8, 0).AddComponent<BoxCollider2D>();
        // Neither animator stops at first: the car at x 0 is short of its xx 2, and the stone at x
        // 8 does not stop the cart.
        Host.Run(0.1f);
        Assert.False(anim.GetBool("Stop") || cartAnim.GetBool("Stop"));
        car.transform.position = new Vector3(3, 0, 0);
        Make("square", 10.5f, 0).AddComponent<BoxCollider2D>();
        Host.Run(0.1f);
        // Moving the car past x 2 stops it, and a "square" collider put at x 10.5 next to the cart
        // stops the cart.
        Assert.True(anim.GetBool("Stop") && cartAnim.GetBool("Stop"));
    }

    [Fact]
    public void VibrateOnEnable()
    {
        var phone = Make("Phone");
        phone.SetActive(false);
        // The behaviour is added while the phone is inactive so that VibratMiliSec is set before
        // OnEnable runs on SetActive(true).
        var vibrate = phone.AddComponent<VibrateOnEnable>();
        vibrate.VibratMiliSec = 500;
        phone.SetActive(true);
        Assert.Equal((true, 500L), (Vibration.IsVibrating, Vibration.Milliseconds));
        // Disabling the behaviour cancels the vibration.
        vibrate.enabled = false;
        Assert.False(Vibration.IsVibrating);
    }

    [Fact]
    public void Vinteg()
    {
        Screen.width = 1600;
        Screen.height = 960;
        var vinteg = Make("Vinteg").AddComponent<Vinteg>();
        vinteg.VintegTexture = new Texture2D(8, 8);
        Host.Frame();
        var draw = Drawn("DrawTexture").Single();
        // The vignette covers the whole screen, 1600 by 960, with its texture.
        Assert.Equal((new Rect(0, 0, 1600, 960), vinteg.VintegTexture), (draw.rect, draw.image));
    }

    [Fact]
    public void ZoomIfTouch()
    {
        var key = Make("Key");
        var painting = Make("Painting", 2, 1);
        painting.AddComponent<BoxCollider2D>();
        var zoom = painting.AddComponent<ZoomIfTouch>();
        zoom.Cam = Camera;
        zoom.TargetZoom = 2;
        zoom.ZoomInSpeed = zoom.ZoomOutSpeed = 6;
        zoom.MoveSpeed = 5;
        zoom.WaitTime = 0.5f;
        // Touching the painting hides the listed objects at once and zooms toward size 2; at 6
        // units a second, a zoom from 5 to 2 takes 0.5 s.
        zoom.ObjectsToDisable = new[] { key };
        ClickAt(2, 1);
        Host.Frame();
        Assert.False(key.activeInHierarchy);
        Host.Run(0.3f);
        // A second touch at 0.3 s does not stop the zoom: at 0.6 s the size is between 1.8 and 2
        // and the camera has moved toward x 2.
        ClickAt(2, 1);
        Host.Run(0.3f);
        Assert.InRange(Camera.orthographicSize, 1.8f, 2);
        Assert.True(Camera.transform.position.x > 0.5f);
        // After WaitTime the camera zooms back out to between 5 and 5.2, returns near (0, 0, -10)
        // and shows the key again, and then stays at that size.
        Host.Run(1);
        Assert.InRange(Camera.orthographicSize, 5, 5.2f);
        Assert.True((Camera.transform.position - new Vector3(0, 0, -10)).magnitude < 0.1f);
        Assert.True(key.activeInHierarchy);
        Host.Run(0.5f);
        Assert.InRange(Camera.orthographicSize, 5, 5.2f);
    }

    [Fact]
    public void ZoomInPic()
    {
        Make("Zoom").AddComponent<ZoomInPic>().ZoomSpeed = 2;
        Host.Run(1);
        // At ZoomSpeed 2 the camera's size reaches 3 after one second.
        Assert.Equal(3, Camera.orthographicSize, 3);
    }

    [Fact]
    public void ChangeAnimatorSpeed()
    {
        var bird = Make("Bird");
        var anim = bird.AddComponent<Animator>();
        var audio = bird.AddComponent<AudioSource>();
        var change = bird.AddComponent<changeAnimatorSpeed>();
        // AnimationSpeed sets the animator's speed and the audio's pitch to the same value.
        change.AnimationSpeed(2);
        Assert.Equal((2f, 2f), (anim.speed, audio.pitch));
        change.MinSpeed = 0.5f;
        change.MaxSpeed = 0.8f;
        // RandomSpeed picks a speed between MinSpeed and MaxSpeed and gives the audio the same
        // pitch.
        change.RandomSpeed(0);
        Assert.InRange(anim.speed, 0.5f, 0.8f);
        Assert.Equal(anim.speed, audio.pitch);
    }

    [Theory]
    [InlineData(60, 1, "60.0 FPS")]
    [InlineData(20, 0, "20.0 FPS")]
    [InlineData(8, 2, "8.0 FPS")]
    public void FpsCounter(int rate, int colour, string text)
    {
        Make("Fps").AddComponent<fpsCounter>();
        // Running 1.1 s at a fixed step of 1 / rate: 60 frames a second draws the window green, 20
        // red and 8 yellow, with the rate as a label at (10, 10).
        Host.Run(1.1f, 1f / rate);
        Assert.Equal(new[] { Color.red, Color.green, Color.yellow }[colour], Drawn("Window").Single().color);
        var label = Drawn("Label").Single();
        Assert.Equal((text, 10f, 10f), (label.text, label.rect.x, label.rect.y));
    }

    [Fact]
    public void TestAnim()
    {
        var dancer = Make("Dancer");
        var anim = dancer.AddComponent<Animator>();
        dancer.AddComponent<TestAnim>();
        for (int button = 0; button < 3; button++)
        {
            // Mouse buttons 0, 1 and 2 set the "name" parameter to 1, 2 and 3.
            Host.Click(10, 10, button);
            Host.Frame();
            Assert.Equal(button + 1, anim.GetInteger("name"));
        }
        // Holding Space sets "name" to 4, and releasing it sets it back to 0.
        Host.KeyDown(KeyCode.Space);
        Host.Frame();
        Assert.Equal(4, anim.GetInteger("name"));
        Host.KeyUp(KeyCode.Space);
        Host.Frame();
        Assert.Equal(0, anim.GetInteger("name"));
    }
}
