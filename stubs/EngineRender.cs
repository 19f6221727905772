// Stand-in for the Unity engine: rendering, camera, screen, immediate GUI and gizmos. State only, nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();

        Shader() { }

        /// <summary>Always gives a shader of that name (the same object for the same name).</summary>
        public static Shader Find(string name)
        {
            if (name == null) return null;
            if (!s_Shaders.TryGetValue(name, out Shader s) || s.m_Destroyed)
                s_Shaders[name] = s = new Shader { m_Name = name };
            return s;
        }
    }

    public class Material : Object
    {
        Shader m_Shader;
        readonly Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();
        readonly Dictionary<string, float> m_Floats = new Dictionary<string, float>();

        public Material(Shader shader) { m_Shader = shader; }

        public Material(Material source)
        {
            m_Name = source.m_Name;
            m_Shader = source.m_Shader;
            m_Colors = new Dictionary<string, Color>(source.m_Colors);
            m_Floats = new Dictionary<string, float>(source.m_Floats);
        }

        public Shader shader => m_Shader;

        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }

        public Color GetColor(string propertyName) => m_Colors.TryGetValue(propertyName, out Color c) ? c : default;
        public void SetColor(string propertyName, Color color) => m_Colors[propertyName] = color;
        public float GetFloat(string propertyName) => m_Floats.TryGetValue(propertyName, out float f) ? f : 0f;
        public void SetFloat(string propertyName, float value) => m_Floats[propertyName] = value;
    }

    public class Texture : Object { }

    public class TextAsset : Object
    {
        readonly string m_Text;
        public TextAsset(string text) { m_Text = text ?? ""; }
        public string text => m_Text;
    }

    public class Renderer : Component
    {
        [SerializeField] Material m_Material;
        bool m_OwnsMaterial;

        /// <summary>This renderer's own copy of its material (made on first use, as the engine does).</summary>
        public Material material
        {
            get
            {
                if (!m_OwnsMaterial)
                {
                    m_Material = m_Material is null
                        ? new Material(Shader.Find("Standard")) { name = "Default-Material (Instance)" }
                        : new Material(m_Material) { name = m_Material.name + " (Instance)" };
                    m_OwnsMaterial = true;
                }
                return m_Material;
            }
        }
    }

    public class MeshRenderer : Renderer { }

    public static class Screen
    {
        public static int width { get; } = 1280;
        public static int height { get; } = 720;
    }

    /// <summary>Looks straight down on the ground plane (y up); orthographicSize is half the screen height in world units.</summary>
    public class Camera : Behaviour
    {
        [SerializeField] bool m_Orthographic;
        [SerializeField] float m_OrthographicSize = 5f;
        [SerializeField] float m_NearClipPlane = 0.3f;

        public bool orthographic { get => m_Orthographic; set => m_Orthographic = value; }
        public float orthographicSize { get => m_OrthographicSize; set => m_OrthographicSize = value; }
        public float nearClipPlane { get => m_NearClipPlane; set => m_NearClipPlane = value; }

        /// <summary>The enabled camera on an active object named "Main Camera", else the first enabled camera of the scene.</summary>
        public static Camera main
        {
            get
            {
                Camera first = null;
                foreach (GameObject go in World.s_Scene)
                {
                    if (go.m_Destroyed || !go.activeInHierarchy) continue;
                    foreach (Component c in go.m_Components)
                        if (c is Camera cam && cam.enabled && !cam.m_Destroyed)
                        {
                            if (go.m_Name == "Main Camera") return cam;
                            first ??= cam;
                        }
                }
                return first;
            }
        }

        float PixelsPerUnit => Screen.height / (2f * (m_OrthographicSize > 0f ? m_OrthographicSize : 5f));

        Vector3 Ground(Vector3 screen)
        {
            Vector3 c = transform.position;
            float ppu = PixelsPerUnit;
            return new Vector3(c.x + (screen.x - Screen.width / 2f) / ppu, c.y, c.z + (screen.y - Screen.height / 2f) / ppu);
        }

        /// <summary>A ray straight down from the camera's height over the ground point under the screen point.</summary>
        public Ray ScreenPointToRay(Vector3 position) => new Ray(Ground(position), Vector3.down);

        /// <summary>The ground point under the screen point, position.z below the camera.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 g = Ground(position);
            return new Vector3(g.x, g.y - position.z, g.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            float ppu = PixelsPerUnit;
            return new Vector3((position.x - c.x) * ppu + Screen.width / 2f, (position.z - c.z) * ppu + Screen.height / 2f,
                c.y - position.y);
        }
    }

    public class GUIStyle
    {
        public GUIStyle() { }
    }

    /// <summary>A button answers true once, in the OnGUI pass after the host pressed it (EngineHost.PressGui).</summary>
    public static class GUI
    {
        public static bool Button(Rect position, string text) => Consume(text);

        public static bool Button(Rect position, Texture image, GUIStyle style) => !(image is null) && Consume(image.name);

        static bool Consume(string label)
        {
            if (World.s_GuiPress == null || label != World.s_GuiPress) return false;
            World.s_GuiPress = null;
            return true;
        }
    }

    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static void DrawLine(Vector3 from, Vector3 to) { }
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }
}
