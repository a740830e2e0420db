// Stand-in for the small Unity engine types that the game's scripts use: values, settings, input, time-free
// helpers and the PlayerPrefs store. Not Unity: written from the scripts' calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);
        public static Vector3 operator /(Vector3 v, float d) => new Vector3(v.x / d, v.y / d, v.z / d);
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color green => new Color(0, 1, 0);
        public static Color red => new Color(1, 0, 0);
        public static Color white => new Color(1, 1, 1);
    }

    public struct Color32
    {
        public byte r;
        public byte g;
        public byte b;
        public byte a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
    }

    // Art is not shipped: a sprite is a named blank placeholder.
    public class Sprite : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
    }

    public class CanvasGroup : Component
    {
        public bool blocksRaycasts = true;
    }

    public class CanvasRenderer
    {
        public float alpha = 1;

        public void SetAlpha(float value)
        {
            alpha = value;
        }
    }

    public class Camera
    {
        /// <summary>
        /// This is always one fixed instance; Unity finds the enabled camera tagged MainCamera and
        /// may give null.
        /// </summary>
        public static Camera main { get; } = new Camera();

        // No projection in a terminal: screen and world coordinates are the same.
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public static class Input
    {
        /// <summary>
        /// This is never set, so it always reads (0, 0, 0), where Unity reports the current mouse
        /// position.
        /// </summary>
        public static Vector3 mousePosition { get; }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        /// <summary>
        /// A seed gives System.Random's sequence, not the one Unity's generator yields for that
        /// seed.
        /// </summary>
        public static void InitState(int seed) => generator = new System.Random(seed);

        public static int Range(int min, int max) => generator.Next(min, max);
    }

    public static class Mathf
    {
        public static float Round(float f) => MathF.Round(f);
        public static int Abs(int value) => Math.Abs(value);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Application
    {
        // The game's id on its store; the host sets it.
        public static string identifier { get; set; }

        public static void OpenURL(string url) => Console.WriteLine("[opens " + url + "]");

        public static void Quit() => Engine.quitting = true;
    }

    // Kept as "key<TAB>value" lines in a plain text file, read on first use and written on each change.
    public static class PlayerPrefs
    {
        static string path = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        public static string FilePath
        {
            get => path;
            set
            {
                path = value;
                values = null;
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values().TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values()[key] = value;
            File.WriteAllLines(path, values.Select(pair => pair.Key + "\t" + pair.Value));
        }

        static Dictionary<string, int> Values()
        {
            if (values == null)
            {
                values = File.Exists(path)
                    ? File.ReadAllLines(path).Select(line => line.Split('\t')).ToDictionary(p => p[0], p => int.Parse(p[1]))
                    : new Dictionary<string, int>();
            }
            return values;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        /// <summary>
        /// The header text is dropped here, while Unity's attribute keeps it in a header field.
        /// </summary>
        public HeaderAttribute(string header)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
