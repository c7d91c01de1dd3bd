// Stand-in for the Unity 4 engine, continued: transforms, vectors and the components the scripts
// use (animation, colliders, GUI texture, audio), plus UnityEngine.UI and UnityEngine.Advertisements.
using System;
using System.Collections.Generic;
using Num = System.Numerics;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 right => new Vector3(1, 0, 0);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

        public static Vector3 ClampMagnitude(Vector3 vector, float maxLength) =>
            vector.magnitude > maxLength ? vector * (maxLength / vector.magnitude) : vector;
        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

        internal Num.Vector3 num => new Num.Vector3(x, y, z);
        internal static Vector3 of(Num.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
        public override string ToString() => $"({x:0.0#}, {y:0.0#}, {z:0.0#})";
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        Num.Quaternion rotation = Num.Quaternion.Identity;
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Transform root => parentTransform == null ? this : parentTransform.root;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public Vector3 up => TransformDirection(Vector3.up);
        public Vector3 forward => TransformDirection(Vector3.forward);
        public Vector3 right => TransformDirection(Vector3.right);

        public Vector3 TransformDirection(Vector3 direction) => Vector3.of(Num.Vector3.Transform(direction.num, rotation));

        /// <summary>Turns by Euler angles in degrees, in local space, z then x then y as Unity does.</summary>
        public void Rotate(Vector3 eulerAngles) =>
            rotation *= turn(Num.Vector3.UnitY, eulerAngles.y) * turn(Num.Vector3.UnitX, eulerAngles.x) * turn(Num.Vector3.UnitZ, eulerAngles.z);

        public void LookAt(Transform target) => face(target.position - position);

        /// <summary>Points forward along the direction, keeping the world's up.</summary>
        internal void face(Vector3 direction)
        {
            if (direction.magnitude == 0) return;
            var d = direction / direction.magnitude;
            rotation = turn(Num.Vector3.UnitY, MathF.Atan2(d.x, d.z) * 180 / MathF.PI) * turn(Num.Vector3.UnitX, -MathF.Asin(d.y) * 180 / MathF.PI);
        }

        static Num.Quaternion turn(Num.Vector3 axis, float degrees) => Num.Quaternion.CreateFromAxisAngle(axis, degrees * MathF.PI / 180);
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color black => new Color(0, 0, 0);
    }

    public class Material : Object { }

    public static class RenderSettings
    {
        public static Material skybox;
        public static Color ambientLight;
    }

    /// <summary>The host sets the length in seconds (1 unless set).</summary>
    public class AnimationClip : Object
    {
        public float length = 1;
    }

    public class AnimationState
    {
        public float speed = 1;
        internal AnimationClip clip;
        public float length => clip.length;
    }

    /// <summary>Holds named clips. The clip last played counts as playing; nothing is animated.</summary>
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;

        public void AddClip(AnimationClip clip, string newName) => states[newName] = new AnimationState { clip = clip };

        public bool Play(string animation)
        {
            if (!states.ContainsKey(animation))
            {
                Debug.LogError($"The animation state {animation} could not be played because it couldn't be found!");
                return false;
            }
            playing = animation;
            return true;
        }

        public bool IsPlaying(string name) => playing == name;
        public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s : null;
        public AnimationClip GetClip(string name) => this[name]?.clip;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;
    }

    public class Collider : Behaviour { }
    public class SphereCollider : Collider { }

    /// <summary>Move translates the transform; nothing collides.</summary>
    public class CharacterController : Collider
    {
        public void Move(Vector3 motion) => transform.position += motion;
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    /// <summary>The host gives the object that was hit.</summary>
    public class Collision
    {
        public GameObject gameObject;
    }

    public class LODGroup : Behaviour { }
    public class SpriteRenderer : Behaviour { }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;
        public void Play() => isPlaying = true;
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;

        /// <summary>The inset placed at the transform's position, read as fractions of the screen.</summary>
        public bool HitTest(Vector3 screenPosition)
        {
            float left = transform.position.x * Screen.width + pixelInset.x, bottom = transform.position.y * Screen.height + pixelInset.y;
            return screenPosition.x >= left && screenPosition.x <= left + pixelInset.width
                && screenPosition.y >= bottom && screenPosition.y <= bottom + pixelInset.height;
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        float fill = 1;
        internal float alpha = 1;

        public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0, 1); }

        /// <summary>The stand-in does not fade: the alpha is set at once, as a duration of 0 does.</summary>
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) => this.alpha = alpha;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Text : Behaviour
    {
        public string text;
    }
}

namespace UnityEngine.Advertisements
{
    /// <summary>There is no ad network here, so no ad is ever ready.</summary>
    public static class Advertisement
    {
        public static bool isReady() => false;
        public static void Show() => Debug.Log("Advertisement.Show");
    }
}
