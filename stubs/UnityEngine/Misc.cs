// Stand-in for the Unity engine: input, screen, application, saved prefs, resources, sound,
// animation, particles, light, sprites, the camera and the attributes and waits the scripts use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode { C, E, Q, W, KeypadPlus, KeypadMinus, LeftArrow, RightArrow }

    /// <summary>Keys are held and released by the host (Engine.Hold, Engine.Release).</summary>
    public static class Input
    {
        public static bool GetKey(KeyCode key) => Engine.keys.ContainsKey(key);

        /// <summary>True on the first frame of a hold only.</summary>
        public static bool GetKeyDown(KeyCode key) => Engine.keys.TryGetValue(key, out int first) && first == Engine.frame;

        public static float GetAxis(string axisName) =>
            axisName == "Horizontal" ? (GetKey(KeyCode.RightArrow) ? 1 : 0) - (GetKey(KeyCode.LeftArrow) ? 1 : 0) : 0;
    }

    public enum ScreenOrientation { AutoRotation, Portrait }

    public static class Screen
    {
        public static int width => 600;
        public static int height => 1000;
        public static ScreenOrientation orientation = ScreenOrientation.AutoRotation;
    }

    public static class Application
    {
        public static void Quit() => Engine.Quit = true;
    }

    /// <summary>Kept in a file beside the program, written on each change.</summary>
    public static class PlayerPrefs
    {
        static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static Dictionary<string, int> saved;

        static Dictionary<string, int> Saved => saved ??= File.Exists(file)
            ? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Saved.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            Saved[key] = value;
            Write();
        }

        public static void DeleteAll()
        {
            Saved.Clear();
            Write();
        }

        static void Write() => File.WriteAllLines(file, Saved.Select(pair => pair.Key + "=" + pair.Value));
    }

    public static class Resources
    {
        /// <summary>A T of that name when Resources/name.* lies beside the program, else null.</summary>
        public static T Load<T>(string path) where T : Object, new()
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
            if (!Directory.Exists(folder) || Directory.GetFiles(folder, path + ".*").Length == 0) return null;
            return new T { name = path };
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        /// <summary>The clip that the last Play() started.</summary>
        public AudioClip playingClip { get; private set; }

        public void Play() => playingClip = clip;
    }

    public class Animator : Behaviour
    {
        /// <summary>The state that the last Play() started.</summary>
        public string currentState { get; private set; }

        public void Play(string stateName) => currentState = stateName;
    }

    public class ParticleSystem : Component
    {
        public bool enableEmission = true;
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Light : Behaviour
    {
        public float range = 10;
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    /// <summary>An orthographic camera.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public float aspect = (float)Screen.width / Screen.height;

        /// <summary>The first active camera tagged MainCamera.</summary>
        public static Camera main =>
            Engine.objects.Where(go => go.activeInHierarchy && go.tag == "MainCamera").Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        public Vector3 ViewportToWorldPoint(Vector3 position) => new Vector3(
            transform.position.x + (position.x - 0.5f) * 2 * orthographicSize * aspect,
            transform.position.y + (position.y - 0.5f) * 2 * orthographicSize,
            position.z);
    }

    /// <summary>Editor drawing: nothing to draw here.</summary>
    public static class Gizmos
    {
        public static Color color;

        public static void DrawWireSphere(Vector3 center, float radius)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}
