// Stand-in for what UnityEngine's renderer would show: lights, cameras, materials, textures,
// sprites, particles, animations, render and quality settings, the screen, gizmos and debug lines.
// They hold state and draw nothing. Own code written from the game's calls, not Unity's.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum LightShadows { None, Hard, Soft }
    public enum AnisotropicFiltering { Disable, Enable, ForceEnable }

    public class Light : Behaviour
    {
        public float intensity = 1f;
        public LightShadows shadows;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.Objects)
                    if (go.CompareTag("MainCamera") && go.GetComponent<Camera>() is Camera c && c.enabled) return c;
                return null;
            }
        }

        // A ray from the camera through a screen point, perspective with a vertical field of view.
        public Ray ScreenPointToRay(Vector3 point)
        {
            float tan = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            float x = (2f * point.x / Screen.width - 1f) * tan * Screen.width / Screen.height;
            float y = (2f * point.y / Screen.height - 1f) * tan;
            // The ray starts at the camera's position, whereas Unity's starts on the near clip
            // plane.
            return new Ray(transform.position, transform.rotation * new Vector3(x, y, 1f));
        }
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Sprite : Object { }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public Vector2 mainTextureScale = new Vector2(1, 1);
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Component
    {
        /// <summary>
        /// Each renderer starts with its own material and the field is read and written directly;
        /// Unity's material getter instead makes a per-renderer copy of the shared material on
        /// first access.
        /// </summary>
        public Material material = new Material();
    }
    public class MeshRenderer : Renderer { }

    public class ParticleSystem : Component
    {
        bool playing;
        public bool isPlaying { get { return playing; } }
        public void Play() { playing = true; }
        public void Stop() { playing = false; }
    }

    public class AnimationClip : Object
    {
        public float length;
    }

    public class AnimationState
    {
        public string name;
        public float length;
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public string playing;

        public AnimationState this[string name] { get { return states.TryGetValue(name, out AnimationState s) ? s : null; } }
        public void AddClip(AnimationClip clip, string newName) { states[newName] = new AnimationState { name = newName, length = clip.length }; }
        public bool Play(string animation)
        {
            if (!states.ContainsKey(animation)) return false;
            playing = animation;
            return true;
        }

        internal override Component CloneComponent()
        {
            var copy = (Animation)base.CloneComponent();
            foreach (var s in states) copy.states[s.Key] = s.Value;
            return copy;
        }
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1f;
        public bool blocksRaycasts = true;
    }

    public static class RenderSettings
    {
        public static bool fog;
        public static float fogStartDistance;
        public static float fogEndDistance = 300f;
    }

    public static class QualitySettings
    {
        static int level = 3;
        public static int vSyncCount = 1;
        public static AnisotropicFiltering anisotropicFiltering = AnisotropicFiltering.Enable;
        public static int masterTextureLimit;
        public static void SetQualityLevel(int index) { level = index; }
        public static int GetQualityLevel() { return level; }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1280;
        public static int height { get; private set; } = 720;
        public static bool fullScreen;
        public static void SetResolution(int w, int h, bool fullscreen)
        {
            width = w;
            height = h;
            fullScreen = fullscreen;
        }
    }

    public static class Gizmos
    {
        public static Matrix4x4 matrix = Matrix4x4.identity;
        public static Color color = Color.white;
        // The cubes drawn, each with the matrix and colour it was drawn with.
        public static readonly List<(Matrix4x4 matrix, Color color, Vector3 center, Vector3 size)> Cubes = new List<(Matrix4x4, Color, Vector3, Vector3)>();
        public static void DrawCube(Vector3 center, Vector3 size) { Cubes.Add((matrix, color, center, size)); }
    }

    public static class Debug
    {
        // The lines drawn in the current frame.
        public static readonly List<(Vector3 start, Vector3 end, Color color)> Lines = new List<(Vector3, Vector3, Color)>();
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { Lines.Add((start, end, color)); }
        public static void Log(object message)
        {
            Engine.Log.Add(Convert.ToString(message));
            Console.WriteLine(message);
        }
        /// <summary>
        /// An error goes to the same log as other messages, marked only by the text prefix, while
        /// Unity records it with an error log type.
        /// </summary>
        public static void LogError(object message) { Log("Error: " + message); }
    }
}
