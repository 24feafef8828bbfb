// Stand-in of the Unity engine: Time, Input, Screen, Application, PlayerPrefs and Physics. Input
// answers for what the host holds and presses. Not the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float time;
        public static float timeScale = 1;
    }

    public static class Input
    {
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>(StringComparer.OrdinalIgnoreCase);
        internal static readonly HashSet<string> down = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// An axis name that was never set reads 0 here, where Unity throws an ArgumentException
        /// for an axis not set up in its input manager; the held value also comes back as it is,
        /// with none of Unity's smoothing.
        /// </summary>
        public static float GetAxis(string axisName) { float v; axes.TryGetValue(axisName, out v); return v; }
        /// <summary>
        /// This gives the same value as GetAxis, since GetAxis does no smoothing in this stub.
        /// </summary>
        public static float GetAxisRaw(string axisName) { return GetAxis(axisName); }
        /// <summary>True on a press, and while the axis of that name is held away from 0, as a held key.</summary>
        public static bool GetButton(string buttonName) { return down.Contains(buttonName) || GetAxis(buttonName) != 0; }
        public static bool GetButtonDown(string buttonName) { return down.Contains(buttonName); }
        public static bool GetKeyDown(string name) { return down.Contains(name); }
        public static bool anyKey { get { return down.Count > 0; } }
    }

    public static class Screen
    {
        public static int width = 1024;
        public static int height = 768;
        public static bool showCursor = true;
        public static bool lockCursor;
    }

    public static class Application
    {
        public static int loadedLevel;
        /// <summary>Builds level n at the end of the frame, through the builder the host registered.</summary>
        public static void LoadLevel(int index) { Host.pendingLevel = index; }
        public static void Quit() { Host.quit = true; }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> keys = new Dictionary<string, object>();
        public static int GetInt(string key) { object v; return keys.TryGetValue(key, out v) && v is int ? (int)v : 0; }
        /// <summary>
        /// Values live only in this dictionary for the life of the process, unlike Unity, which
        /// writes PlayerPrefs to disk.
        /// </summary>
        public static void SetInt(string key, int value) { keys[key] = value; }
        public static string GetString(string key) { object v; return keys.TryGetValue(key, out v) && v is string ? (string)v : string.Empty; }
        public static void SetString(string key, string value) { keys[key] = value; }
        public static bool HasKey(string key) { return keys.ContainsKey(key); }
        public static void DeleteAll() { keys.Clear(); }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public float distance;
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public static class Physics
    {
        /// <summary>Finds the nearest collider box the ray meets within the distance; a box around the origin is not met.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
        {
            hitInfo = new RaycastHit();
            Vector3 d = direction.normalized;
            float best = distance;
            foreach (Collider c in Host.LiveColliders())
            {
                Vector3 min, max;
                Host.Box(c, out min, out max);
                if (origin.x > min.x && origin.x < max.x && origin.y > min.y && origin.y < max.y && origin.z > min.z && origin.z < max.z) continue;
                float t0 = 0, t1 = best;
                if (!Slab(origin.x, d.x, min.x, max.x, ref t0, ref t1) || !Slab(origin.y, d.y, min.y, max.y, ref t0, ref t1)
                    || !Slab(origin.z, d.z, min.z, max.z, ref t0, ref t1)) continue;
                best = t0;
                hitInfo = new RaycastHit { collider = c, distance = t0, point = origin + d * t0 };
            }
            return hitInfo.collider != null;
        }

        static bool Slab(float o, float d, float min, float max, ref float t0, ref float t1)
        {
            if (Math.Abs(d) < 1e-9f) return o >= min && o <= max;
            float a = (min - o) / d, b = (max - o) / d;
            if (a > b) { float t = a; a = b; b = t; }
            t0 = Math.Max(t0, a); t1 = Math.Min(t1, b);
            return t0 <= t1;
        }
    }
}
