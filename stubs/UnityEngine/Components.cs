// Stand-in for Unity's built-in components: 2D physics (triggers, Rigidbody2D), rendering with no
// drawing, audio, the camera and the UI (Button, Text, Image, ScrollRect).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public override bool enabled
        {
            get { return base.enabled; }
            set { base.enabled = value; if (!value) Physics2D.Drop(gameObject); }
        }
        internal virtual Vector2 HalfSize { get { return new Vector2(0.5f, 0.5f); } }
    }
    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
    }
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        internal override Vector2 HalfSize { get { return size * 0.5f; } }
    }
    /// <summary>Its shape is taken as a box of the given size.</summary>
    public class PolygonCollider2D : BoxCollider2D { }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1;
        public bool isKinematic;
        /// <summary>One physics step (0.02 s) of force on a body of mass 1.</summary>
        public void AddForce(Vector2 force) { velocity += force * 0.02f; }
    }

    /// <summary>Moves bodies and sends OnTriggerEnter2D/OnTriggerExit2D for colliders that begin or stop overlapping.</summary>
    internal static class Physics2D
    {
        static readonly HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();

        internal static void Drop(GameObject go)
        {
            contacts.RemoveWhere(c => go == null || c.Item1.gameObject == go || c.Item2.gameObject == go);
        }

        static bool Listens(Collider2D c)
        {
            return c.gameObject.components.OfType<MonoBehaviour>().Any(m =>
                PlayerLoop.Find(m.GetType(), "OnTriggerEnter2D") != null || PlayerLoop.Find(m.GetType(), "OnTriggerExit2D") != null);
        }

        internal static void Step()
        {
            var live = PlayerLoop.objects.Where(o => o.activeInHierarchy).ToList();
            foreach (Rigidbody2D body in live.SelectMany(o => o.components.OfType<Rigidbody2D>()))
            {
                if (body.isKinematic) continue;
                // Bodies move once per frame by deltaTime here, while Unity steps physics on its
                // fixed timestep.
                body.velocity += new Vector2(0, -9.81f * body.gravityScale * Time.deltaTime);
                body.transform.position += (Vector3)(body.velocity * Time.deltaTime);
            }
            var colliders = live.SelectMany(o => o.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();
            var listening = colliders.Where(Listens).ToList();
            var overlapping = new HashSet<(Collider2D, Collider2D)>();
            // Pairs need neither a Rigidbody2D nor a trigger collider here. Unity sends trigger
            // messages only when one side has a Rigidbody2D and one collider is a trigger.
            foreach (Collider2D a in listening)
                foreach (Collider2D b in colliders)
                    if (a != b && a.gameObject != b.gameObject && Overlap(a, b))
                        overlapping.Add(a.id < b.id ? (a, b) : (b, a));
            foreach (var pair in contacts.Where(p => !overlapping.Contains(p)).ToList())
            {
                contacts.Remove(pair);
                Tell(pair.Item1, pair.Item2, "OnTriggerExit2D");
            }
            foreach (var pair in overlapping.Where(p => !contacts.Contains(p)).ToList())
            {
                if (!Live(pair.Item1) || !Live(pair.Item2)) continue;
                contacts.Add(pair);
                Tell(pair.Item1, pair.Item2, "OnTriggerEnter2D");
            }
        }

        static bool Live(Collider2D c) { return c.enabled && c.gameObject.activeInHierarchy && !c.destroyed; }

        static void Tell(Collider2D a, Collider2D b, string message)
        {
            foreach (MonoBehaviour mb in a.gameObject.components.OfType<MonoBehaviour>().ToList())
                if (a.gameObject.activeInHierarchy) PlayerLoop.Send(mb, message, b);
            foreach (MonoBehaviour mb in b.gameObject.components.OfType<MonoBehaviour>().ToList())
                if (b.gameObject.activeInHierarchy) PlayerLoop.Send(mb, message, a);
        }

        static bool Overlap(Collider2D a, Collider2D b)
        {
            if (a is CircleCollider2D && !(b is CircleCollider2D)) return Overlap(b, a);
            Vector2 pa = a.transform.position, pb = b.transform.position;
            Vector3 sa = a.transform.lossyScale, sb = b.transform.lossyScale;
            if (b is CircleCollider2D cb)
            {
                float rb = cb.radius * Math.Max(Math.Abs(sb.x), Math.Abs(sb.y));
                if (a is CircleCollider2D ca)
                {
                    float ra = ca.radius * Math.Max(Math.Abs(sa.x), Math.Abs(sa.y));
                    return (pa - pb).x * (pa - pb).x + (pa - pb).y * (pa - pb).y < (ra + rb) * (ra + rb);
                }
                Vector2 h = Half(a, sa);
                float dx = Math.Max(Math.Abs(pb.x - pa.x) - h.x, 0), dy = Math.Max(Math.Abs(pb.y - pa.y) - h.y, 0);
                return dx * dx + dy * dy < rb * rb;
            }
            // Boxes stay axis-aligned whatever their rotation, and no collider offset is modelled.
            // Unity's boxes turn with the transform.
            Vector2 ha = Half(a, sa), hb = Half(b, sb);
            return Math.Abs(pa.x - pb.x) < ha.x + hb.x && Math.Abs(pa.y - pb.y) < ha.y + hb.y;
        }
        static Vector2 Half(Collider2D c, Vector3 s) { return new Vector2(c.HalfSize.x * Math.Abs(s.x), c.HalfSize.y * Math.Abs(s.y)); }
    }

    public class Sprite : Object
    {
        public Bounds bounds { get; }
        /// <summary>A blank placeholder of the given size in world units.</summary>
        public Sprite(string name, Vector2 size) { this.name = name; bounds = new Bounds(size); }
    }
    public class Material : Object
    {
        public Vector2 mainTextureOffset;
        public Material(string name) { this.name = name; }
    }
    public class Renderer : Component
    {
        public Material material;
    }
    public class MeshRenderer : Renderer { }
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }
    public class Animator : Behaviour
    {
        /// <summary>The state last played.</summary>
        public string state { get; private set; }
        /// <summary>
        /// Only the name is recorded and no animation runs. Unity's Animator plays the state's
        /// clips.
        /// </summary>
        public void Play(string stateName) { state = stateName; }
    }

    public class AudioClip : Object
    {
        public float length { get; }
        /// <summary>A silent placeholder of the given length in seconds.</summary>
        public AudioClip(string name, float length) { this.name = name; this.length = length; }
    }
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        float endsAt;
        public bool isPlaying { get { return Time.unscaledTime < endsAt; } }
        public void Play() { endsAt = clip == null ? 0 : Time.unscaledTime + clip.length; }
    }
    public class AudioListener : Behaviour
    {
        public static float volume = 1;
        public static bool pause;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public float aspect = 0.5625f;
        /// <summary>
        /// A fixed 960 × 540 screen, where Unity reads the real one.
        /// </summary>
        public int pixelHeight = 960;
        public int pixelWidth { get { return (int)Math.Round(pixelHeight * aspect); } }
        /// <summary>The first active camera tagged MainCamera.</summary>
        public static Camera main
        {
            get { return PlayerLoop.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
        }
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x / pixelWidth * 2 - 1) * orthographicSize * aspect, c.y + (p.y / pixelHeight * 2 - 1) * orthographicSize, c.z + p.z);
        }
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        readonly List<Action> listeners = new List<Action>();
        public void AddListener(Action call) { listeners.Add(call); }
        public void Invoke()
        {
            foreach (Action call in listeners.ToList())
                try { call(); } catch (Exception e) { Debug.LogException(e); }
        }
    }
    public class UnityEvent<T0>
    {
        readonly List<Action<T0>> listeners = new List<Action<T0>>();
        public void AddListener(Action<T0> call) { listeners.Add(call); }
        public void Invoke(T0 arg)
        {
            foreach (Action<T0> call in listeners.ToList())
                try { call(arg); } catch (Exception e) { Debug.LogException(e); }
        }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Button : Behaviour
    {
        public UnityEvent onClick = new UnityEvent();
    }
    public class Text : Behaviour
    {
        public string text = "";
    }
    public class Image : Behaviour
    {
        public Sprite sprite;
        public Material material;
        float fill = 1;
        /// <summary>Kept within 0..1.</summary>
        public float fillAmount { get { return fill; } set { fill = Math.Clamp(value, 0f, 1f); } }
    }
    public class ScrollRect : Behaviour
    {
        Vector2 position = Vector2.one;
        public UnityEvent<Vector2> onValueChanged = new UnityEvent<Vector2>();
        public Vector2 normalizedPosition
        {
            get { return position; }
            set { position = value; onValueChanged.Invoke(value); }
        }
    }
}
