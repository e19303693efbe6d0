// Stand-in for the Unity engine: vectors, time, random numbers and the log.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 right => new Vector2(1, 0);

        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 left => new Vector3(-1, 0, 0);
        public static Vector3 right => new Vector3(1, 0, 0);
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
    }

    public struct Quaternion
    {
        /// <summary>
        /// This stub's Quaternion has no fields, so identity is an empty value, whereas Unity's
        /// identity has x, y, z and w of 0, 0, 0 and 1.
        /// </summary>
        public static Quaternion identity => new Quaternion();
    }

    public struct Color
    {
        public float r, g, b, a;

        public static Color red => new Color { r = 1, a = 1 };
    }

    public static class Time
    {
        public static float timeScale = 1;

        /// <summary>Scaled seconds since the engine started.</summary>
        public static float time => (float)Engine.time;

        /// <summary>0.02 seconds a frame, scaled by timeScale.</summary>
        public static float deltaTime { get; internal set; }
    }

    public static class Random
    {
        static readonly System.Random numbers = new System.Random();

        /// <summary>max excluded.</summary>
        public static int Range(int min, int max) => max > min ? numbers.Next(min, max) : min;

        /// <summary>max included.</summary>
        public static float Range(float min, float max) => min + (float)numbers.NextDouble() * (max - min);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);

        /// <summary>
        /// Logged exceptions and messages go to standard error, keeping them apart from the command
        /// output on standard output.
        /// </summary>
        public static void LogException(Exception exception) => Console.Error.WriteLine(exception);
    }
}
