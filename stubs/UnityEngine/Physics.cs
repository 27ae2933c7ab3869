// Stand-in for the Unity engine, not Unity: box colliders, rays, rigidbody motion and triggers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
        public Vector3 size = new Vector3(1, 1, 1);

        /// <summary>
        /// Boxes stay aligned to the world axes and ignore rotation here, unlike Unity's box
        /// collider.
        /// </summary>
        internal Vector3 Min => transform.position - Extents;
        internal Vector3 Max => transform.position + Extents;

        Vector3 Extents
        {
            get
            {
                var s = transform.localScale;
                return new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)) / 2;
            }
        }

        internal bool Overlaps(Collider other) =>
            Min.x <= other.Max.x && other.Min.x <= Max.x && Min.y <= other.Max.y && other.Min.y <= Max.y && Min.z <= other.Max.z && other.Min.z <= Max.z;
    }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public float drag;
        public Vector3 velocity;
        const float MaxSpin = 7;
        Vector3 force, torque, spin;

        public void AddForce(Vector3 f) => force += f;

        public void AddTorque(Vector3 t) => torque += t;

        internal void Step(float dt)
        {
            if (dt <= 0) return;
            velocity += ((useGravity ? new Vector3(0, -9.81f, 0) : Vector3.zero) + force) * dt;
            velocity *= Math.Max(0f, 1 - drag * dt);
            spin += torque * dt;
            // As in Unity 4, the angular speed is capped at 7 radians a second by default.
            float speed = (float)Math.Sqrt(spin.x * spin.x + spin.y * spin.y + spin.z * spin.z);
            if (speed > MaxSpin) spin *= MaxSpin / speed;
            transform.position += velocity * dt;
            transform.Rotate(spin * (dt * 180 / (float)Math.PI));
            force = torque = Vector3.zero;
        }
    }

    public static class Physics
    {
        static List<Collider> Colliders() =>
            Engine.objects.Where(o => o.Alive).SelectMany(o => o.components.OfType<Collider>()).Where(c => !c.destroyed).ToList();

        public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
        {
            hit = default;
            float nearest = distance;
            foreach (var c in Colliders())
            {
                float? t = Enter(ray, c.Min, c.Max);
                if (t != null && t <= nearest) { nearest = t.Value; hit.collider = c; }
            }
            return hit.collider != null;
        }

        // Where the ray enters the box, by the slab method.
        static float? Enter(Ray ray, Vector3 min, Vector3 max)
        {
            float near = 0, far = float.MaxValue;
            float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-6f)
                {
                    if (o[i] < lo[i] || o[i] > hi[i]) return null;
                    continue;
                }
                float a = (lo[i] - o[i]) / d[i], b = (hi[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(a, b));
                far = Math.Min(far, Math.Max(a, b));
                if (near > far) return null;
            }
            return near;
        }

        internal static void Step(float dt)
        {
            foreach (var body in Engine.objects.Where(o => o.Alive).Select(o => o.rigidbody).Where(r => r != null).ToList()) body.Step(dt);
            var colliders = Colliders();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    // Two solid colliders pass through each other here, since only pairs with a
                    // trigger are checked.
                    if (!(a.isTrigger || b.isTrigger) || Root(a) == Root(b) || !a.Overlaps(b)) continue;
                    now.Add((a, b));
                    if (Engine.overlaps.Contains((a, b))) continue;
                    Enter(a, b);
                    Enter(b, a);
                }
            Engine.overlaps = now;
        }

        static Transform Root(Collider c)
        {
            var t = c.transform;
            while (t.parent != null) t = t.parent;
            return t;
        }

        static void Enter(Collider self, Collider other)
        {
            // Only OnTriggerEnter is sent here; Unity also sends OnTriggerStay and OnTriggerExit.
            if (self.gameObject.Alive)
                foreach (var m in self.gameObject.components.OfType<MonoBehaviour>().ToList()) Engine.Send(m, "OnTriggerEnter", other);
        }
    }
}
