// Stand-in for the Unity engine: colliders as axis-aligned boxes, rigidbodies moved each frame, no gravity.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Behaviour
    {
        public bool isTrigger;

        /// <summary>Half the size on each axis, from the object's scale.</summary>
        internal Vector3 Extents
        {
            get { Vector3 s = transform.localScale; return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) / 2; }
        }

        internal bool Overlaps(Collider other)
        {
            Vector3 d = transform.position - other.transform.position, e = Extents + other.Extents;
            return Math.Abs(d.x) < e.x && Math.Abs(d.y) < e.y && Math.Abs(d.z) < e.z;
        }

        /// <summary>Distance from point to the nearest point of the box.</summary>
        internal float Distance(Vector3 point)
        {
            Vector3 d = point - transform.position, e = Extents;
            return new Vector3(Math.Max(0, Math.Abs(d.x) - e.x), Math.Max(0, Math.Abs(d.y) - e.y), Math.Max(0, Math.Abs(d.z) - e.z)).magnitude;
        }
    }

    public class BoxCollider : Collider { }

    public class SphereCollider : Collider { }

    public class Rigidbody : Component
    {
        const float fixedDeltaTime = 0.02f;
        public float mass = 1, drag;
        public Vector3 velocity;

        /// <summary>A force over one physics step of 0.02 s.</summary>
        public void AddForce(Vector3 force) { velocity = velocity + force * (fixedDeltaTime / mass); }

        /// <summary>Pushes away from the explosion, moved down by upwardsModifier, less with distance.</summary>
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
        {
            Vector3 from = explosionPosition - Vector3.up * upwardsModifier, away = transform.position - from;
            float distance = (transform.position - explosionPosition).magnitude;
            if (distance <= explosionRadius) AddForce(away.normalized * explosionForce * (1 - distance / explosionRadius));
        }

        internal override void Tick(float dt)
        {
            velocity = velocity * Mathf.Clamp01(1 - drag * dt);
            transform.position = transform.position + velocity * dt;
        }
    }

    public static class Physics
    {
        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            return Engine.Active<Collider>().Where(c => c.enabled && c.Distance(position) <= radius).ToArray();
        }
    }
}
