// Stand-in for the Unity engine (Unity cannot run here): time, randomness, the application, saved
// preferences, sound (logged, not played), animation (timed clips), physics (sphere raycasts) and cameras.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime => 1f / 60;
    }

    public static class Random
    {
        internal static System.Random rng = new System.Random(0);

        /// <summary>An int from min to max, max excluded.</summary>
        public static int Range(int min, int max) => rng.Next(min, max);
    }

    public enum RuntimePlatform { OSXEditor, Android }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static RuntimePlatform platform => RuntimePlatform.Android;

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(int index) => Engine.pendingLevel = index;

        public static void Quit()
        {
            Engine.Log("Application.Quit");
            Engine.HasQuit = true;
        }
    }

    public enum AndroidActivityIndicatorStyle { Large, Small }

    public static class Handheld
    {
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) => Engine.Log("Handheld.SetActivityIndicatorStyle " + style);
        public static void StartActivityIndicator() => Engine.Log("Handheld.StartActivityIndicator");
    }

    /// <summary>key=value lines in playerprefs.txt, or in the file that PLAYERPREFS names; read at first use.</summary>
    public static class PlayerPrefs
    {
        static string path;
        static Dictionary<string, string> prefs;

        static Dictionary<string, string> Prefs
        {
            get
            {
                if (prefs != null) return prefs;
                path = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";
                return prefs = File.Exists(path)
                    ? File.ReadAllLines(path).Select(l => l.Split('=', 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1])
                    : new Dictionary<string, string>();
            }
        }

        public static string GetString(string key) => Prefs.TryGetValue(key, out var value) ? value : "";
        public static void SetString(string key, string value) => Prefs[key] = value;
        public static void Save()
        {
            var lines = Prefs.Select(p => p.Key + "=" + p.Value).ToArray();
            File.WriteAllLines(path, lines);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Log(message?.ToString());

        // Lines and rays are drawn only in Unity's editor.
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    /// <summary>Logs each sound it plays with the volume it would be heard at.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1, minDistance = 1;

        public void Play() => PlayOneShot(clip, 1);

        public void PlayOneShot(AudioClip clip, float volumeScale) =>
            Engine.Log($"sound {clip?.name} volume {AudioListener.volume * volume * volumeScale:0.##}");
    }

    public class AnimationClip : Object
    {
        public float length;
    }

    public enum WrapMode { Default, Once, Loop }

    public class AnimationState
    {
        public int layer;
        public WrapMode wrapMode;
        internal AnimationClip clip;
        internal bool playing;
        internal float start;
    }

    /// <summary>Clips play by the clock: a Loop clip until stopped, any other for its length.</summary>
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        /// <summary>Null for a name the object lacks.</summary>
        public AnimationState this[string name] => states.GetValueOrDefault(name);

        public bool isPlaying => states.Keys.Any(IsPlaying);

        public void AddClip(AnimationClip clip, string newName) => states[newName] = new AnimationState { clip = clip };

        public bool IsPlaying(string name) =>
            this[name] is AnimationState s && s.playing && (s.wrapMode == WrapMode.Loop || Time.time - s.start < s.clip.length);

        /// <summary>Starts the clip unless it is playing, and stops the others on its layer.</summary>
        public void Play(string animation)
        {
            var s = this[animation];
            if (s == null || IsPlaying(animation)) return;
            foreach (var other in states.Values) if (other.layer == s.layer) other.playing = false;
            s.playing = true;
            s.start = Time.time;
        }

        public void CrossFade(string animation) => Play(animation);

        public void Stop()
        {
            foreach (var s in states.Values) s.playing = false;
        }
    }

    public enum RigidbodyConstraints { None, FreezeAll }

    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;

        public Vector3 position { get => transform.position; set => transform.position = value; }

        public void MovePosition(Vector3 position) => this.position = position;
    }

    public class Collider : Behaviour { }

    /// <summary>Tested as a sphere of its radius around its object's position.</summary>
    public class CapsuleCollider : Collider
    {
        public float radius = 0.5f;
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point, normal;
    }

    public static class Physics
    {
        /// <summary>The nearest enabled collider on an active object that the ray enters; one that holds the origin is skipped.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = default;
            var dir = direction.normalized;
            float nearest = float.MaxValue;
            foreach (var c in Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<CapsuleCollider>()))
            {
                var toCentre = c.transform.position - origin;
                float along = Vector3.Dot(toCentre, dir), miss = Vector3.Dot(toCentre, toCentre) - along * along, r2 = c.radius * c.radius;
                if (!c.enabled || toCentre.magnitude <= c.radius || along < 0 || miss > r2) continue;
                float distance = along - MathF.Sqrt(r2 - miss);
                if (distance >= nearest) continue;
                nearest = distance;
                var point = origin + dir * distance;
                hitInfo = new RaycastHit { collider = c, point = point, normal = (point - c.transform.position).normalized };
            }
            return hitInfo.collider != null;
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>The first active, enabled camera.</summary>
        public static Camera main =>
            Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Camera>()).FirstOrDefault(c => c.enabled);
    }
}
