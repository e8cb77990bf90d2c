// Stand-in for the Unity engine (UnityEngine): Camera, Physics, colliders, Animator, renderers, Canvas and plain assets.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    // A fixed projection: one world unit is one pixel, the camera's position is the centre of the 1920x1080 screen.
    public class Camera : Behaviour
    {
        // The enabled camera tagged MainCamera, or else the first enabled camera.
        public static Camera main
        {
            get
            {
                Camera[] all = allCameras;
                // With no enabled camera tagged MainCamera this falls back to the first enabled
                // camera, unlike Unity, where Camera.main is then null.
                return all.FirstOrDefault(c => c.CompareTag("MainCamera")) ?? all.FirstOrDefault();
            }
        }

        static Camera[] allCameras => EngineLoop.roots.ToArray().SelectMany(r => r.GetComponentsInChildren<Camera>()).Where(c => c.enabled).ToArray();

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            return new Vector3(p.x + Screen.width / 2f, p.y + Screen.height / 2f, p.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            var p = new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, position.z);
            return transform.position + transform.rotation * p;
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0)), transform.forward);
        }
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = -5;

        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            return Raycast(ray, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers);
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            return Raycast(ray, out hitInfo, maxDistance, DefaultRaycastLayers);
        }

        // The nearest enabled collider on an active object of the mask's layers that the ray meets.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            float best = maxDistance;
            foreach (Collider c in EngineLoop.roots.ToArray().SelectMany(r => r.GetComponentsInChildren<Collider>()))
            {
                if (c.enabled && (layerMask & (1 << c.gameObject.layer)) != 0 && c.Intersect(ray, out float d) && d <= best)
                {
                    best = d;
                    hitInfo = new RaycastHit { collider = c, distance = d, point = ray.GetPoint(d) };
                }
            }
            return hitInfo.collider != null;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;

        /// <summary>
        /// A collider that does not override this, such as any type but BoxCollider here, is never
        /// hit by Physics.Raycast in this stub, unlike Unity, which tests each collider's own
        /// shape.
        /// </summary>
        internal virtual bool Intersect(Ray ray, out float distance)
        {
            distance = 0;
            return false;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;

        // The ray in the box's own space, against the box's extents.
        internal override bool Intersect(Ray ray, out float distance)
        {
            distance = 0;
            Vector3 o = transform.InverseTransformPoint(ray.origin);
            Vector3 d = transform.InverseTransformPoint(ray.origin + ray.direction) - o;
            Vector3 min = center - size / 2, max = center + size / 2;
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, mins = { min.x, min.y, min.z }, maxs = { max.x, max.y, max.z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(ds[i]) < 1e-9f)
                {
                    if (os[i] < mins[i] || os[i] > maxs[i])
                    {
                        return false;
                    }
                    continue;
                }
                float t1 = (mins[i] - os[i]) / ds[i], t2 = (maxs[i] - os[i]) / ds[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            if (near > far || far < 0)
            {
                return false;
            }
            distance = Math.Max(near, 0);
            return true;
        }
    }

    // Plain state: the state played and the triggers set.
    public class Animator : Behaviour
    {
        public float speed = 1;
        readonly HashSet<string> triggers = new HashSet<string>();

        public string currentState { get; private set; } = "";

        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity)
        {
            // The layer and normalizedTime arguments are ignored, and nothing advances or blends
            // states, unlike Unity's Animator.
            currentState = stateName;
        }

        public void SetTrigger(string name)
        {
            // A trigger stays in the set until ResetTrigger, because nothing here runs
            // transitions, unlike Unity, where a transition that fires consumes its trigger.
            triggers.Add(name);
        }

        public void ResetTrigger(string name)
        {
            triggers.Remove(name);
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
        [NonSerialized] Material instance;

        // Each renderer has its own material, made on first use.
        public Material material
        {
            get
            {
                // The first read makes a blank material named after the renderer, unlike Unity,
                // which gives a copy of the renderer's shared material with its properties.
                if (instance == null)
                {
                    instance = new Material(name);
                }
                return instance;
            }
            set => instance = value;
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class LineRenderer : Renderer
    {
        Vector3[] positions = new Vector3[0];

        public int positionCount
        {
            get => positions.Length;
            set => Array.Resize(ref positions, value);
        }

        public void SetPositions(Vector3[] newPositions)
        {
            Array.Copy(newPositions, positions, Math.Min(newPositions.Length, positions.Length));
        }
    }

    public class Canvas : Behaviour
    {
        public int sortingOrder;
    }

    // Art is not loaded: a sprite is its name and a blank 100x100 rectangle.
    public class Sprite : Object
    {
        public Rect rect = new Rect(0, 0, 100, 100);

        public Sprite()
        {
        }

        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public class Material : Object
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public Material(string name)
        {
            this.name = name;
        }

        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.TryGetValue(name, out float v) ? v : 0;
        public void SetColor(string name, Color value) => colors[name] = value;
        public Color GetColor(string name) => colors.TryGetValue(name, out Color v) ? v : Color.white;
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; }
        public byte[] bytes => System.Text.Encoding.UTF8.GetBytes(text);
    }

    public struct Keyframe
    {
        public float time;
        public float value;
        public float inTangent;
        public float outTangent;
        public float inWeight;
        public float outWeight;

        public Keyframe(float time, float value) : this(time, value, 0, 0)
        {
        }

        public Keyframe(float time, float value, float inTangent, float outTangent) : this(time, value, inTangent, outTangent, 1 / 3f, 1 / 3f)
        {
        }

        public Keyframe(float time, float value, float inTangent, float outTangent, float inWeight, float outWeight)
        {
            this.time = time;
            this.value = value;
            this.inTangent = inTangent;
            this.outTangent = outTangent;
            this.inWeight = inWeight;
            this.outWeight = outWeight;
        }
    }

    public class AnimationCurve
    {
        public Keyframe[] keys;

        public AnimationCurve(params Keyframe[] keys)
        {
            this.keys = keys.OrderBy(k => k.time).ToArray();
        }

        public int length => keys.Length;

        // Hermite interpolation between the keys, with their tangents (the weights are ignored).
        public float Evaluate(float time)
        {
            if (keys.Length == 0)
            {
                return 0;
            }
            if (time <= keys[0].time)
            {
                return keys[0].value;
            }
            for (int i = 1; i < keys.Length; i++)
            {
                Keyframe a = keys[i - 1], b = keys[i];
                if (time <= b.time)
                {
                    float dt = b.time - a.time;
                    if (dt <= 0)
                    {
                        return b.value;
                    }
                    float t = (time - a.time) / dt, t2 = t * t, t3 = t2 * t;
                    return (2 * t3 - 3 * t2 + 1) * a.value + (t3 - 2 * t2 + t) * a.outTangent * dt
                        + (-2 * t3 + 3 * t2) * b.value + (t3 - t2) * b.inTangent * dt;
                }
            }
            return keys[keys.Length - 1].value;
        }
    }
}
