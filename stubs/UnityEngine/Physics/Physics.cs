// Stand-in for the Unity engine's physics queries and bodies (no Unity here): Physics, RaycastHit, Rigidbody, QueryTriggerInteraction; queries test the colliders in the scene.
using System;
using System.Collections.Generic;

namespace UnityEngine
{

    public enum QueryTriggerInteraction { UseGlobal = 0, Ignore = 1, Collide = 2 }

    public struct RaycastHit
    {
        private Collider mCollider;
        private Vector3 mPoint;
        private Vector3 mNormal;
        private float mDistance;

        internal RaycastHit(Collider collider, Vector3 point, Vector3 normal, float distance)
        {
            mCollider = collider;
            mPoint = point;
            mNormal = normal;
            mDistance = distance;
        }

        public Collider collider { get { return mCollider; } }
        public Vector3 point { get { return mPoint; } set { mPoint = value; } }
        public Vector3 normal { get { return mNormal; } set { mNormal = value; } }
        public float distance { get { return mDistance; } set { mDistance = value; } }
        /// <summary>
        /// Unity's RaycastHit.transform gives the transform of the hit collider's attached
        /// Rigidbody when it has one, and the collider's own transform otherwise. This stub always
        /// uses the collider's transform, so the two differ for a body made of child colliders.
        /// </summary>
        public Transform transform { get { return mCollider == null ? null : mCollider.transform; } }
    }

    // Keeps velocity and forces; there is no simulation step here, so a body moves only through MovePosition or its transform.
    public class Rigidbody : Component
    {
        public float mass = 1f;
        public float drag;
        public float angularDrag = 0.05f;
        public bool useGravity = true;
        public bool isKinematic;
        public bool detectCollisions = true;

        /// <summary>
        /// Setting position here writes the transform at once. In Unity, the transform of a body
        /// moved this way follows only after the next physics step.
        /// </summary>
        public Vector3 position { get { return transform.position; } set { transform.position = value; } }
    }

    public static class Physics
    {
        public const int IgnoreRaycastLayer = 4;
        public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;

        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
        public static bool queriesHitTriggers = true;

        private static List<Collider> Candidates(int layerMask, QueryTriggerInteraction q)
        {
            bool triggers = q == QueryTriggerInteraction.Collide || (q == QueryTriggerInteraction.UseGlobal && queriesHitTriggers);
            var list = new List<Collider>();
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
            {
                if (c == null || !c.Live) continue;
                if (c.isTrigger && !triggers) continue;
                if ((layerMask & (1 << (c.gameObject.layer & 31))) == 0) continue;
                list.Add(c);
            }
            return list;
        }

        private static List<RaycastHit> Cast(Vector3 origin, Vector3 direction, float radius, float maxDistance, int layerMask, QueryTriggerInteraction q)
        {
            var hits = new List<RaycastHit>();
            if (direction.sqrMagnitude < 1e-12f) return hits;
            Vector3 dir = direction.normalized;
            foreach (Collider c in Candidates(layerMask, q))
            {
                float t;
                Vector3 n;
                if (c.RayTest(origin, dir, radius, out t, out n) && t <= maxDistance)
                {
                    Vector3 p = origin + dir * t - n * radius;
                    hits.Add(new RaycastHit(c, p, n, t));
                }
            }
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits;
        }

        private static bool First(List<RaycastHit> hits, out RaycastHit hitInfo)
        {
            hitInfo = hits.Count > 0 ? hits[0] : new RaycastHit();
            return hits.Count > 0;
        }

        // ---- Raycast ----
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask, QueryTriggerInteraction queryTriggerInteraction)
        {
            return First(Cast(origin, direction, 0f, maxDistance, layerMask, queryTriggerInteraction), out hitInfo);
        }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            return Raycast(origin, direction, out hitInfo, maxDistance, DefaultRaycastLayers, QueryTriggerInteraction.UseGlobal);
        }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask, QueryTriggerInteraction.UseGlobal);
        }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers, QueryTriggerInteraction.UseGlobal);
        }

        // ---- Overlap ----
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask, QueryTriggerInteraction queryTriggerInteraction)
        {
            var result = new List<Collider>();
            foreach (Collider c in Candidates(layerMask, queryTriggerInteraction))
                if (c.OverlapsSphere(position, radius)) result.Add(c);
            return result.ToArray();
        }
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
        {
            return OverlapSphere(position, radius, layerMask, QueryTriggerInteraction.UseGlobal);
        }

        // ---- Trigger messages ----
        private static readonly HashSet<long> touching = new HashSet<long>();
        private static readonly Dictionary<long, Collider[]> pairs = new Dictionary<long, Collider[]>();

        private static long PairKey(Collider a, Collider b)
        {
            int ia = a.GetInstanceID(), ib = b.GetInstanceID();
            if (ia > ib) { int t = ia; ia = ib; ib = t; }
            return ((long)ia << 32) | (uint)ib;
        }

        /// <summary>
        /// The test uses bounds only, refined to an exact check just when one side is a
        /// SphereCollider. Two boxes count as overlapping whenever their axis-aligned bounds meet,
        /// while Unity tests the real shapes, so a rotated box can get OnTriggerEnter here before
        /// it would in Unity.
        /// </summary>
        private static bool Overlap(Collider a, Collider b)
        {
            if (!a.bounds.Intersects(b.bounds)) return false;
            SphereCollider sa = a as SphereCollider, sb = b as SphereCollider;
            if (sa != null) return b.OverlapsSphere(sa.WorldCenter, sa.WorldRadius);
            if (sb != null) return a.OverlapsSphere(sb.WorldCenter, sb.WorldRadius);
            return true;
        }

        private static void Send(Collider self, Collider other, string message)
        {
            if (self == null || other == null || self.gameObject == null) return;
            self.gameObject.SendMessage(message, other, SendMessageOptions.DontRequireReceiver);
        }

        // Sends OnTriggerEnter/Stay/Exit for overlapping pairs where one is a trigger and one has a Rigidbody,
        // as the engine's physics step does. The frame loop calls this once per fixed step.
        public static void SyncTriggers()
        {
            var live = new List<Collider>();
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
                if (c != null && c.Live) live.Add(c);
            var now = new HashSet<long>();
            for (int i = 0; i < live.Count; i++)
            {
                for (int j = i + 1; j < live.Count; j++)
                {
                    Collider a = live[i], b = live[j];
                    if (!a.isTrigger && !b.isTrigger) continue;
                    if (a.gameObject == b.gameObject) continue;
                    if (a.attachedRigidbody == null && b.attachedRigidbody == null) continue;
                    if (!Overlap(a, b)) continue;
                    long key = PairKey(a, b);
                    now.Add(key);
                    pairs[key] = new[] { a, b };
                    string msg = touching.Contains(key) ? "OnTriggerStay" : "OnTriggerEnter";
                    Send(a, b, msg);
                    Send(b, a, msg);
                }
            }
            foreach (long key in touching)
            {
                if (now.Contains(key)) continue;
                Collider[] p;
                if (pairs.TryGetValue(key, out p))
                {
                    Send(p[0], p[1], "OnTriggerExit");
                    Send(p[1], p[0], "OnTriggerExit");
                    pairs.Remove(key);
                }
            }
            touching.Clear();
            foreach (long k in now) touching.Add(k);
        }
    }
}
