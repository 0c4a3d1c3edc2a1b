// A plain stand-in for the Unity engine (not Unity's code), written for this project:
// time, screen, logging, input, cameras, 2D raycasts, resources, application, audio and renderers.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// A fixed step of 1/30 second in this stub. Unity measures each real frame's duration.
        /// </summary>
        public static float deltaTime => 1f / 30f;
        public static float time => (float)Engine.now;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed portrait size in this stub. Unity reports the actual screen or window size.
        /// </summary>
        public static int width => 1080;
        public static int height => 1920;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow, Menu = 319
    }

    public static class Input
    {
        static Touch[] frameTouches = new Touch[0];
        static HashSet<KeyCode> frameKeys = new HashSet<KeyCode>();

        internal static void Begin(List<Touch> touches, HashSet<KeyCode> keys)
        {
            frameTouches = touches.ToArray();
            frameKeys = new HashSet<KeyCode>(keys);
        }

        internal static void End()
        {
            frameTouches = new Touch[0];
            frameKeys = new HashSet<KeyCode>();
        }

        public static int touchCount => frameTouches.Length;
        public static Touch[] touches => (Touch[])frameTouches.Clone();
        public static Touch GetTouch(int index) => frameTouches[index];
        /// <summary>
        /// GetKeyDown and GetKey read the same per-frame set here, so a held key counts as "down"
        /// in every frame it is listed. Unity's GetKeyDown is true only in the frame the key was
        /// pressed.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => frameKeys.Contains(key);
        public static bool GetKey(KeyCode key) => frameKeys.Contains(key);
    }

    public class Camera : Behaviour
    {
        public bool orthographic = true;
        public float orthographicSize = 5;

        static bool Usable(Camera c) => c.enabled && c.go.activeInHierarchy;

        public static Camera main
        {
            get
            {
                List<Camera> all = Engine.SceneComponents<Camera>();
                foreach (Camera c in all) if (Usable(c) && c.tag == "MainCamera") return c;
                // Falls back to any usable camera in this stub. Unity's Camera.main returns null
                // when no enabled camera is tagged MainCamera.
                foreach (Camera c in all) if (Usable(c)) return c;
                return null;
            }
        }

        public static Camera[] allCameras => Engine.SceneComponents<Camera>().FindAll(Usable).ToArray();

        float UnitsPerPixel => 2 * orthographicSize / Screen.height;

        /// <summary>
        /// Always maps as an unrotated orthographic view, whatever orthographic says. Unity also
        /// applies the camera's rotation and perspective projection.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * UnitsPerPixel, c.y + (p.y - Screen.height / 2f) * UnitsPerPixel, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) / UnitsPerPixel + Screen.width / 2f, (p.y - c.y) / UnitsPerPixel + Screen.height / 2f, p.z - c.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 p) => new Vector3(p.x / Screen.width, p.y / Screen.height, p.z);
        public Vector3 ViewportToScreenPoint(Vector3 p) => new Vector3(p.x * Screen.width, p.y * Screen.height, p.z);
        public Vector3 WorldToViewportPoint(Vector3 p) => ScreenToViewportPoint(WorldToScreenPoint(p));
        public Vector3 ViewportToWorldPoint(Vector3 p) => ScreenToWorldPoint(ViewportToScreenPoint(p));
    }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        public Vector2 offset = Vector2.zero;

        internal bool Contains(Vector2 p)
        {
            Vector2 centre = (Vector2)transform.position + offset;
            Vector2 s = transform.LossyScale2D;
            float hx = size.x * s.x / 2, hy = size.y * s.y / 2;
            return Math.Abs(p.x - centre.x) <= hx && Math.Abs(p.y - centre.y) <= hy;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public Vector2 point;
        public Transform transform => collider != null ? collider.transform : null;
    }

    public static class Physics2D
    {
        /// <summary>
        /// Only tests whether origin lies inside a box and ignores direction and distance. The box
        /// with the highest instanceId wins. Unity casts along the direction.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            BoxCollider2D best = null;
            foreach (BoxCollider2D b in Engine.SceneComponents<BoxCollider2D>())
                if (b.enabled && b.go.activeInHierarchy && b.Contains(origin) && (best == null || b.instanceId > best.instanceId))
                    best = b;
            return new RaycastHit2D { collider = best, point = best != null ? origin : Vector2.zero };
        }
    }

    public static class Resources
    {
        public static Object[] FindObjectsOfTypeAll(Type type)
        {
            List<Object> list = new List<Object>();
            foreach (GameObject g in Engine.SceneObjects())
            {
                if (type.IsInstanceOfType(g)) list.Add(g);
                foreach (Component c in g.components) if (type.IsInstanceOfType(c) && !c.destroyed) list.Add(c);
            }
            return list.ToArray();
        }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        static string dataPath = Path.Combine(Path.GetTempPath(), "ColorBoxStandIn");

        public static string persistentDataPath
        {
            get { Directory.CreateDirectory(dataPath); return dataPath; }
            set => dataPath = value;
        }

        public static NetworkReachability internetReachability => NetworkReachability.ReachableViaLocalAreaNetwork;

        public static void OpenURL(string url) => Console.WriteLine("Open URL: " + url);

        public static void Quit()
        {
            Console.WriteLine("Application quit");
            Engine.QuitRequested = true;
        }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        bool playing;

        public AudioClip clip;
        public bool loop;
        public float volume = 1;

        /// <summary>
        /// Stays true after Play until Stop is called. Unity clears it when a non-looping clip
        /// finishes.
        /// </summary>
        public bool isPlaying => playing;

        public void Play()
        {
            if (clip == null) return;
            Console.WriteLine("[sound] play " + clip.name);
            playing = true;
        }

        public void Stop()
        {
            if (playing) Console.WriteLine("[sound] stop " + (clip != null ? clip.name : ""));
            playing = false;
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            if (clip != null) Console.WriteLine("[sound] " + clip.name);
        }
    }

    public class ParticleAnimator : Component
    {
        Color[] colors = { Color.white, Color.white, Color.white, Color.white, Color.white };

        public Color[] colorAnimation
        {
            get => (Color[])colors.Clone();
            set => colors = (Color[])value.Clone();
        }
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class Font : Object
    {
        public Font(string name) { this.name = name; }
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public class CanvasRenderer : Component
    {
        float alpha = 1;

        public void SetAlpha(float value) => alpha = value;
        public float GetAlpha() => alpha;
    }
}
