// Plain stand-in for Unity's UnityEngine, the engine, which is not on these machines: the immediate
// mode GUI as a renderer sees it. Each draw of a frame goes to Host.Drawn in screen coordinates; a
// button is pressed when the frame's click lies in its screen rect.
namespace UnityEngine
{
    public struct GUIDraw
    {
        public string kind, text;
        public Rect rect;
        public Texture image;
        public Color color;
        public int depth;
    }

    public static class GUI
    {
        static GUISkin current;
        static readonly GUISkin builtin = new GUISkin();
        internal static Vector2 scale, pivot, offset;
        public static int depth;
        public static Color color;

        public delegate void WindowFunction(int id);

        // A skin set to null falls back to the built-in one, as in the engine.
        public static GUISkin skin { get => current ?? builtin; set => current = value; }

        // The state each behaviour's OnGUI starts from.
        internal static void Begin()
        {
            scale = new Vector2(1, 1);
            pivot = offset = Vector2.zero;
            depth = 0;
            color = Color.white;
            current = null;
        }

        static Rect Draw(string kind, Rect r, string text, Texture image)
        {
            var screen = new Rect(pivot.x + (r.x + offset.x - pivot.x) * scale.x, pivot.y + (r.y + offset.y - pivot.y) * scale.y,
                r.width * scale.x, r.height * scale.y);
            Host.Drawn.Add(new GUIDraw { kind = kind, rect = screen, text = text, image = image, color = color, depth = depth });
            return screen;
        }

        static bool Pressed(Rect screen) => Host.click is Vector2 c && Host.clickButton == 0 && screen.Contains(c);

        public static void Label(Rect position, string text, GUIStyle style) => Draw("Label", position, text, null);

        public static bool Button(Rect position, string text, GUIStyle style) => Pressed(Draw("Button", position, text, null));

        public static bool Button(Rect position, Texture image, GUIStyle style) => Pressed(Draw("Button", position, null, image));

        public static void DrawTexture(Rect position, Texture image) => Draw("DrawTexture", position, null, image);

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) =>
            DrawTexture(position, image);

        // What the window function draws is placed relative to the window.
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
        {
            Draw("Window", clientRect, text, null);
            Vector2 outer = offset;
            offset = new Vector2(clientRect.x, clientRect.y);
            func(id);
            offset = outer;
            return clientRect;
        }

        // The host feeds no drags.
        public static void DragWindow(Rect position)
        {
        }
    }

    public static class GUIUtility
    {
        public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint)
        {
            GUI.scale = scale;
            GUI.pivot = pivotPoint;
        }
    }

    public class GUISkin : Object
    {
        public GUIStyle label = new GUIStyle();

        public GUIStyle GetStyle(string styleName) => new GUIStyle { name = styleName };
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public string name = "";
        public GUIStyleState normal = new GUIStyleState();
        public TextAnchor alignment;

        public GUIStyle()
        {
        }

        public GUIStyle(GUIStyle other)
        {
            name = other.name;
            normal.textColor = other.normal.textColor;
            alignment = other.alignment;
        }

        public static GUIStyle none => new GUIStyle();

        public static implicit operator GUIStyle(string str) => GUI.skin.GetStyle(str);
    }

    public enum ScaleMode
    {
        StretchToFill,
        ScaleAndCrop,
        ScaleToFit
    }

    public enum TextAnchor
    {
        UpperLeft,
        MiddleCenter
    }
}
