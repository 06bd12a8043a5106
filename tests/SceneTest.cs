using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The host's part for a test: a new scene with a main camera, nothing kept from the last test.
/// </summary>
public abstract class SceneTest
{
    protected readonly Camera Camera;

    protected SceneTest()
    {
        Host.Reset();
        AudioController.Played.Clear();
        Vibration.IsVibrating = false;
        PointGo2.hit = default;
        PointGo2.typekon = false;
        Camera = Make("Main Camera", 0, 0, -10).AddComponent<Camera>();
        Camera.tag = "MainCamera";
    }

    protected static GameObject Make(string name, float x = 0, float y = 0, float z = 0)
    {
        var g = new GameObject(name);
        g.transform.position = new Vector3(x, y, z);
        return g;
    }

    protected static List<GUIDraw> Drawn(string kind) => Host.Drawn.Where(d => d.kind == kind).ToList();

    // A press on the screen point over a world point, seen by the next frame.
    protected void ClickAt(float x, float y)
    {
        Vector3 c = Camera.transform.position;
        float h = Camera.orthographicSize, w = h * Screen.width / Screen.height;
        Host.Click((x - c.x) / w * Screen.width / 2 + Screen.width / 2, Screen.height / 2 - (y - c.y) / h * Screen.height / 2);
    }
}
