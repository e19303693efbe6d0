// Stand-in for the Unity engine: plain 2D and 3D physics without gravity.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1;
        internal Vector2 force;

        /// <summary>Forces add up until the next physics step.</summary>
        public void AddForce(Vector2 force) => this.force += force;
    }

    /// <summary>A box of size centred on its object.</summary>
    public class BoxCollider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public static class Physics2D
    {
        const float Touch = 1e-4f;
        internal static readonly HashSet<(BoxCollider2D, BoxCollider2D)> contacts = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        /// <summary>
        /// Moves the bodies, pushes a body that overlaps another collider back along x to touch it, then
        /// sends OnCollisionStay2D for every contact and OnCollisionExit2D for every contact that ended.
        /// </summary>
        internal static void Step()
        {
            BoxCollider2D[] boxes = Engine.Live<BoxCollider2D>();
            foreach (Rigidbody2D body in Engine.Live<Rigidbody2D>())
            {
                body.velocity += body.force * (Engine.FrameSeconds / body.mass);
                body.force = new Vector2(0, 0);
                body.transform.position += (Vector3)(body.velocity * Engine.FrameSeconds);
                BoxCollider2D box = body.GetComponent<BoxCollider2D>();
                if (box == null || !Engine.IsLive(box)) continue;
                foreach (BoxCollider2D other in boxes)
                {
                    Vector2 gap = Gap(box, other);
                    if (other == box || gap.x <= Touch || gap.y <= Touch) continue;
                    float reach = (box.size.x + other.size.x) / 2;
                    Vector3 position = body.transform.position;
                    position.x = other.transform.position.x + (position.x >= other.transform.position.x ? reach : -reach);
                    body.transform.position = position;
                    body.velocity.x = 0;
                }
            }
            var touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Length; i++)
            {
                for (int j = i + 1; j < boxes.Length; j++)
                {
                    Vector2 gap = Gap(boxes[i], boxes[j]);
                    if (gap.x < -Touch || gap.y < -Touch) continue;
                    touching.Add((boxes[i], boxes[j]));
                    Tell(boxes[i], boxes[j], "OnCollisionStay2D");
                }
            }
            foreach (var (a, b) in contacts)
                if (!touching.Contains((a, b)) && !a.gameObject.destroyed && !b.gameObject.destroyed) Tell(a, b, "OnCollisionExit2D");
            contacts.Clear();
            contacts.UnionWith(touching);
        }

        /// <summary>How far two boxes overlap along each axis; negative where they stand apart.</summary>
        static Vector2 Gap(BoxCollider2D a, BoxCollider2D b)
        {
            Vector3 d = a.transform.position - b.transform.position;
            return new Vector2((a.size.x + b.size.x) / 2 - Math.Abs(d.x), (a.size.y + b.size.y) / 2 - Math.Abs(d.y));
        }

        static void Tell(BoxCollider2D a, BoxCollider2D b, string message)
        {
            Engine.SendTo(a.gameObject, message, new Collision2D { gameObject = b.gameObject });
            Engine.SendTo(b.gameObject, message, new Collision2D { gameObject = a.gameObject });
        }
    }

    /// <summary>A 3D collider: a point at its object's position.</summary>
    public class Collider : Component
    {
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;

        /// <summary>Pushes the body away from position, less the farther it is; nothing beyond radius.</summary>
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
        {
            Vector3 away = transform.position - explosionPosition;
            float distance = away.magnitude;
            if (distance > explosionRadius || distance == 0) return;
            velocity += away * (explosionForce * (1 - distance / explosionRadius) / mass / distance);
        }
    }

    public static class Physics
    {
        public static Collider[] OverlapSphere(Vector3 position, float radius) =>
            Engine.Live<Collider>().Where(c => (c.transform.position - position).magnitude <= radius).ToArray();

        internal static void Step()
        {
            foreach (Rigidbody body in Engine.Live<Rigidbody>())
                body.transform.position += body.velocity * Engine.FrameSeconds;
        }
    }
}
