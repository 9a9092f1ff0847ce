// Stand-in for the Unity engine (UnityEngine): the components and assets the scripts use.
// Nothing is drawn and no sound is played: each keeps its plain state, and what plays is logged.
using System;

namespace UnityEngine
{
    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class AudioClip : Object { }

    public class Shader : Object
    {
        /// <summary>
        /// Any name gives a new Shader here; Unity returns null for a shader it cannot find.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class Material : Object
    {
        public Texture mainTexture;
        public Shader shader;
        public Color color = Color.white;
        public Vector2 textureOffset;

        /// <summary>
        /// The property name is ignored and one offset is kept per material, where Unity keeps one
        /// offset per texture property.
        /// </summary>
        public void SetTextureOffset(string propertyName, Vector2 offset) => textureOffset = offset;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material[] materials = { new Material() };
        public Material material => materials[0];

        internal override Component Clone()
        {
            var r = (Renderer)base.Clone();
            r.materials = Array.ConvertAll(materials, m => (Material)m.Copy());
            return r;
        }
    }

    // A box centred on its object.
    public class Collider : Component
    {
        public bool enabled = true;
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class Light : Behaviour
    {
        public float range;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            // isPlaying stays true until Stop is called, while in Unity it turns false by itself
            // when a clip that does not loop ends.
            isPlaying = true;
            Debug.Log("sound: " + clip + " plays" + (loop ? " (loop)" : ""));
        }

        public void Stop()
        {
            isPlaying = false;
            Debug.Log("sound: " + clip + " stops");
        }

        public void PlayOneShot(AudioClip clip) => Debug.Log("sound: " + clip);
    }

    // A perspective view of 60 degrees vertically, looking along +z from its object.
    public class Camera : Behaviour
    {
        static readonly float tan = (float)Math.Tan(Math.PI / 6);

        public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();

        public Ray ScreenPointToRay(Vector3 position)
        {
            float h = Screen.height / 2f;
            return new Ray(transform.position, new Vector3((position.x - Screen.width / 2f) / h * tan, (position.y - h) / h * tan, 1));
        }

        // Screen point (origin bottom-left) of a world point; z is its depth in front of the camera.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var p = transform.position;
            float z = position.z - p.z, h = Screen.height / 2f;
            return new Vector3(Screen.width / 2f + (position.x - p.x) / z / tan * h, h + (position.y - p.y) / z / tan * h, z);
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Transform transform => collider.transform;
    }

    public static class Physics
    {
        // The nearest enabled collider box in the scene on the ray.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default;
            float best = float.MaxValue;
            foreach (var go in Engine.scene)
            {
                var c = go.GetComponent<Collider>();
                if (c == null || !c.enabled) continue;
                float near = 0, far = float.MaxValue;
                var p = go.transform.position;
                if (Slab(ray.origin.x, ray.direction.x, p.x, c.size.x, ref near, ref far)
                    && Slab(ray.origin.y, ray.direction.y, p.y, c.size.y, ref near, ref far)
                    && Slab(ray.origin.z, ray.direction.z, p.z, c.size.z, ref near, ref far)
                    && near < best)
                {
                    best = near;
                    hitInfo.collider = c;
                }
            }
            return hitInfo.collider != null;
        }

        static bool Slab(float origin, float direction, float centre, float size, ref float near, ref float far)
        {
            float lo = centre - size / 2 - origin, hi = centre + size / 2 - origin;
            if (direction == 0) return lo <= 0 && hi >= 0;
            float a = lo / direction, b = hi / direction;
            near = Math.Max(near, Math.Min(a, b));
            far = Math.Min(far, Math.Max(a, b));
            return near <= far;
        }
    }
}
