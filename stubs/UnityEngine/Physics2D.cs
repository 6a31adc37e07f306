// A plain stand-in for the Unity engine: bodies that move and fall, box colliders that touch,
// and line casts. No joints and no rotated collisions.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float angularVelocity;
        public bool isKinematic;
        public Vector2 position
        {
            get { return transform.position; }
            set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
        }
    }

    // A box of the given size around the object's position.
    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 size = new Vector2(1, 1);

        internal bool Touches(Collider2D other)
        {
            return MathF.Abs(transform.position.x - other.transform.position.x) <= (size.x + other.size.x) / 2
                && MathF.Abs(transform.position.y - other.transform.position.y) <= (size.y + other.size.y) / 2;
        }
    }

    public class Collision2D
    {
        public GameObject gameObject;
        public Collider2D collider;
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask mask) { return mask.value; }
        public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
    }

    public static class Physics2D
    {
        /// <summary>
        /// Unity's Physics2D.gravity is a settable Vector2, not a fixed float.
        /// </summary>
        public const float gravity = -9.81f;
        internal static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();

        static Collider2D[] Colliders()
        {
            return Object.FindObjectsOfType<Collider2D>().Where(c => c.enabled).ToArray();
        }

        // The first collider on a layer in the mask that the segment crosses.
        public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask = -1)
        {
            var hit = new RaycastHit2D();
            var nearest = float.MaxValue;
            foreach (var c in Colliders().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0))
            {
                float enter = 0, leave = 1;
                Clip(start.x, end.x, c.transform.position.x, c.size.x, ref enter, ref leave);
                Clip(start.y, end.y, c.transform.position.y, c.size.y, ref enter, ref leave);
                if (enter <= leave && enter < nearest)
                {
                    nearest = enter;
                    hit = new RaycastHit2D { collider = c };
                }
            }
            return hit;
        }

        // Narrows the part of a segment, from 0 to 1, that lies within a box along one axis.
        static void Clip(float from, float to, float centre, float size, ref float enter, ref float leave)
        {
            float low = centre - size / 2, high = centre + size / 2;
            if (from == to)
            {
                leave = from < low || from > high ? -1 : leave;
                return;
            }
            float t1 = (low - from) / (to - from), t2 = (high - from) / (to - from);
            enter = MathF.Max(enter, MathF.Min(t1, t2));
            leave = MathF.Min(leave, MathF.Max(t1, t2));
        }

        // Moves the bodies, lands falling ones on solid ground, and sends the contact messages.
        internal static void Simulate(float deltaTime)
        {
            var colliders = Colliders();
            foreach (var body in Object.FindObjectsOfType<Rigidbody2D>())
            {
                if (!body.isKinematic)
                {
                    body.velocity.y += gravity * deltaTime;
                }
                var before = body.transform.position.y;
                body.transform.position += (Vector3)(body.velocity * deltaTime);
                body.transform.Rotate(new Vector3(0, 0, body.angularVelocity * deltaTime));
                var own = body.GetComponent<Collider2D>();
                if (body.isKinematic || own == null || !own.enabled || own.isTrigger)
                {
                    continue;
                }
                foreach (var ground in colliders.Where(c => !c.isTrigger && c.gameObject != body.gameObject))
                {
                    var groundBody = ground.GetComponent<Rigidbody2D>();
                    var top = ground.transform.position.y + ground.size.y / 2;
                    var half = own.size.y / 2;
                    // Only landing on top is handled; bodies pass through solid boxes from the
                    // side or from below, where Unity would stop them.
                    if ((groundBody == null || groundBody.isKinematic)
                        && MathF.Abs(body.transform.position.x - ground.transform.position.x) < (own.size.x + ground.size.x) / 2
                        && before - half >= top - 1e-4f && body.transform.position.y - half < top)
                    {
                        body.transform.position = new Vector3(body.transform.position.x, top + half, body.transform.position.z);
                        body.velocity.y = 0;
                    }
                }
            }

            // All contacts are found first; the scripts hear of them after.
            var earlier = contacts;
            contacts = new HashSet<(Collider2D, Collider2D)>();
            for (var i = 0; i < colliders.Length; i++)
            {
                for (var j = i + 1; j < colliders.Length; j++)
                {
                    // Any two touching colliders count, even if neither has a Rigidbody2D, which
                    // Unity requires for these messages.
                    if (colliders[i].gameObject != colliders[j].gameObject && colliders[i].Touches(colliders[j]))
                    {
                        contacts.Add((colliders[i], colliders[j]));
                    }
                }
            }
            foreach (var pair in contacts.Where(p => !earlier.Contains(p)).ToArray())
            {
                Message(pair, "Enter");
            }
            foreach (var pair in earlier.Where(p => !contacts.Contains(p) && !p.Item1.destroyed && !p.Item2.destroyed))
            {
                Message(pair, "Exit");
            }
        }

        static void Message((Collider2D a, Collider2D b) pair, string phase)
        {
            if (pair.a.isTrigger || pair.b.isTrigger)
            {
                Engine.SendAll(pair.a.gameObject, "OnTrigger" + phase + "2D", pair.b);
                Engine.SendAll(pair.b.gameObject, "OnTrigger" + phase + "2D", pair.a);
            }
            else if (phase == "Enter")
            {
                Engine.SendAll(pair.a.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = pair.b.gameObject, collider = pair.b });
                Engine.SendAll(pair.b.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = pair.a.gameObject, collider = pair.a });
            }
        }
    }
}
