// Stand-in of the Unity engine: the components and assets that the game's scripts touch. They
// hold their values; there is no drawing, sound or video output. Art is a blank placeholder (a
// named Texture2D, an AudioClip or MovieTexture with a length). Not the engine.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }
    public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }

    public class Texture : Object
    {
        public int width = 1, height = 1;
    }

    public class Texture2D : Texture
    {
        public Texture2D() { }
        public Texture2D(string name) { this.name = name; }
    }

    /// <summary>A movie placeholder: Play/Stop/isPlaying over its duration in scaled time.</summary>
    public class MovieTexture : Texture
    {
        public float duration;
        float startedAt = float.NaN;
        public MovieTexture(string name, float duration) { this.name = name; this.duration = duration; }
        public void Play() { startedAt = Time.time; }
        public void Stop() { startedAt = float.NaN; }
        public bool isPlaying { get { return !float.IsNaN(startedAt) && Time.time - startedAt < duration; } }
    }

    public class AudioClip : Object
    {
        public float length;
        public AudioClip(string name, float length) { this.name = name; this.length = length; }
    }

    public class Shader : Object
    {
        public int maximumLOD = -1;
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public Shader shader = new Shader();
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
        public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
        public Vector2 GetTextureOffset(string propertyName) { Vector2 v; offsets.TryGetValue(propertyName, out v); return v; }
        public void SetVector(string propertyName, Vector4 vector) { vectors[propertyName] = vector; }
        public Vector4 GetVector(string propertyName) { Vector4 v; vectors.TryGetValue(propertyName, out v); return v; }
        internal Material Clone()
        {
            var m = new Material { color = color, mainTexture = mainTexture, shader = shader, name = name };
            foreach (var p in offsets) m.offsets[p.Key] = p.Value;
            foreach (var p in vectors) m.vectors[p.Key] = p.Value;
            return m;
        }
    }

    public struct Vector4
    {
        public float x, y, z, w;
        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static implicit operator Vector4(Vector3 v) { return new Vector4(v.x, v.y, v.z, 0); }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        /// <summary>
        /// Reading material here returns this field itself. In Unity, the first read of
        /// renderer.material makes a copy of the shared material for this renderer.
        /// </summary>
        public Material material = new Material();
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
        public float farClipPlane = 1000;
    }

    public class Light : Behaviour
    {
        public float intensity = 1;
    }

    public class Collider : Component
    {
        public bool isTrigger;
        public bool enabled = true;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;
        public bool isKinematic;

        /// <summary>Adds rotation x force (Impulse: /mass, VelocityChange: as is, Force: /mass x deltaTime).</summary>
        public void AddRelativeForce(Vector3 force, ForceMode mode)
        {
            // Here velocity changes at once, and Force and Acceleration use Time.deltaTime. In
            // Unity the force is applied during the next physics step, over Time.fixedDeltaTime.
            Vector3 f = transform.rotation * force;
            if (mode == ForceMode.Impulse) f /= mass;
            else if (mode == ForceMode.Force) f = f / mass * Time.deltaTime;
            else if (mode == ForceMode.Acceleration) f *= Time.deltaTime;
            velocity += f;
        }
        public void AddRelativeForce(Vector3 force) { AddRelativeForce(force, ForceMode.Force); }
    }

    public class ParticleEmitter : Component
    {
        public bool emit = true;
        public int emitted;
        public void Emit() { emitted++; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        float startedAt = float.NaN;
        public void Play() { startedAt = Time.time; }
        public void Stop() { startedAt = float.NaN; }
        public bool isPlaying
        {
            get { return clip != null && !float.IsNaN(startedAt) && (loop || Time.time - startedAt < clip.length); }
        }
    }

    public sealed class AnimationState
    {
        public string name;
        public int layer;
        public float speed = 1;
        public WrapMode wrapMode;
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public WrapMode wrapMode;
        /// <summary>The clip last played or cross-faded.</summary>
        public string clip;
        /// <summary>
        /// In this stub, any name gets a state made on first use. In Unity, a name with no clip
        /// gives null.
        /// </summary>
        public AnimationState this[string name]
        {
            get
            {
                AnimationState s;
                if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState { name = name };
                return s;
            }
        }
        /// <summary>
        /// Play always returns true here and only records the name. In Unity it returns false when
        /// there is no clip of that name.
        /// </summary>
        public bool Play(string animation) { clip = animation; return true; }
        public void CrossFade(string animation) { Play(animation); }
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
    }

    public class GUIText : Behaviour
    {
        public string text = string.Empty;
    }

    public class Terrain : Behaviour { }

    public class GUISkin : Object { }

    public static class QualitySettings
    {
        public static QualityLevel currentLevel = QualityLevel.Good;
        public static void IncreaseLevel() { if (currentLevel < QualityLevel.Fantastic) currentLevel++; }
        public static void DecreaseLevel() { if (currentLevel > QualityLevel.Fastest) currentLevel--; }
    }

    public static class AudioListener
    {
        public static float volume = 1;
        public static bool pause;
    }

    public static class Network
    {
        /// <summary>There is no network: this does nothing.</summary>
        public static void RemoveRPCsInGroup(int group) { }
    }

}
