// Plain stand-in for Unity's UnityEngine, the engine, which is not on these machines: the built-in
// components, assets and 2D physics that the game calls. Nothing is rendered or heard; each keeps
// the state that a run can read.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        // The first enabled camera on an active object tagged MainCamera.
        public static Camera main => Host.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy)
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c && c.enabled);

        // Orthographic: the screen's height spans twice orthographicSize world units.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float halfHeight = orthographicSize, halfWidth = orthographicSize * Screen.width / Screen.height;
            Vector3 c = transform.position;
            return new Vector3(c.x + (position.x / Screen.width * 2 - 1) * halfWidth,
                c.y + (position.y / Screen.height * 2 - 1) * halfHeight, c.z + position.z);
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, int> integers = new Dictionary<string, int>();
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public float speed = 1;

        public void SetInteger(string name, int value) => integers[name] = value;

        public int GetInteger(string name) => integers.GetValueOrDefault(name);

        public void SetBool(string name, bool value) => bools[name] = value;

        public bool GetBool(string name) => bools.GetValueOrDefault(name);
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, length = lengthSamples / (float)frequency };
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1;
        AudioClip playing;
        double startedAt;

        public void Play()
        {
            playing = clip;
            startedAt = Time.realtime;
        }

        // True until the clip's length has passed in real time.
        public bool isPlaying => playing && Time.realtime - startedAt < playing.length;
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public Material material { get; } = new Material();
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;

        // The collider's world box.
        internal abstract Rect Box { get; }

        internal bool Contains(Vector2 p) => Overlaps(new Rect(p.x, p.y, 0, 0), Box);

        internal bool Overlaps(Collider2D o) => Overlaps(Box, o.Box);

        static bool Overlaps(Rect a, Rect b) => a.x <= b.x + b.width && b.x <= a.x + a.width && a.y <= b.y + b.height && b.y <= a.y + a.height;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        public Vector2 offset;

        internal override Rect Box => new Rect(transform.position.x + offset.x - size.x / 2, transform.position.y + offset.y - size.y / 2, size.x, size.y);
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
    }

    public static class Physics2D
    {
        internal static IEnumerable<Collider2D> Colliders() => Host.objects.Where(o => o.activeInHierarchy)
            .SelectMany(o => o.components).OfType<Collider2D>().Where(c => c.enabled);

        // Only the zero direction is asked for: the hit is the newest collider under the origin.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) =>
            new RaycastHit2D { collider = Colliders().LastOrDefault(c => c.Contains(origin)) };
    }
}
