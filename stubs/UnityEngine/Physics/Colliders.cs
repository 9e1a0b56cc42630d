// Stand-in for the Unity engine's colliders (no Unity here): Collider, BoxCollider, SphereCollider, CapsuleCollider, CharacterController, with exact ray tests on their world-space shapes.
using System;

namespace UnityEngine
{
    public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

    public class Collider : Component
    {
        private bool mEnabled = true;

        public bool enabled { get { return mEnabled; } set { mEnabled = value; } }
        public bool isTrigger;
        public float contactOffset = 0.01f;

        public Rigidbody attachedRigidbody { get { return gameObject == null ? null : GetComponentInParent<Rigidbody>(); } }

        // Active in the scene and enabled: only these take part in queries.
        internal bool Live { get { return mEnabled && gameObject != null && gameObject.activeInHierarchy; } }

        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

        // Nearest point of the collider to a world point (the point itself when inside).
        public virtual Vector3 ClosestPoint(Vector3 position) { return bounds.ClosestPoint(position); }

        // Distance along a unit direction to the first entry into the shape grown by 'inflate'; false when missed or starting inside.
        internal virtual bool RayTest(Vector3 origin, Vector3 dir, float inflate, out float t, out Vector3 normal)
        {
            Bounds b = bounds;
            b.Expand(inflate * 2f);
            return PhysicsMath.RayBox(origin, dir, b.min, b.max, out t, out normal);
        }

        // Overlap with a world sphere.
        internal virtual bool OverlapsSphere(Vector3 center, float radius)
        {
            return (ClosestPoint(center) - center).sqrMagnitude <= radius * radius;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;

        public override Bounds bounds
        {
            get
            {
                Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
                Vector3 max = new Vector3(float.MinValue, float.MinValue, float.MinValue);
                Vector3 h = size * 0.5f;
                for (int i = 0; i < 8; i++)
                {
                    Vector3 c = center + new Vector3((i & 1) == 0 ? -h.x : h.x, (i & 2) == 0 ? -h.y : h.y, (i & 4) == 0 ? -h.z : h.z);
                    Vector3 w = transform.TransformPoint(c);
                    min = Vector3.Min(min, w);
                    max = Vector3.Max(max, w);
                }
                return new Bounds((min + max) * 0.5f, max - min);
            }
        }

        public override Vector3 ClosestPoint(Vector3 position)
        {
            Vector3 local = transform.InverseTransformPoint(position);
            Vector3 h = size * 0.5f;
            Vector3 c = new Vector3(Math.Clamp(local.x, center.x - Math.Abs(h.x), center.x + Math.Abs(h.x)),
                Math.Clamp(local.y, center.y - Math.Abs(h.y), center.y + Math.Abs(h.y)),
                Math.Clamp(local.z, center.z - Math.Abs(h.z), center.z + Math.Abs(h.z)));
            return transform.TransformPoint(c);
        }

        // The ray is carried into the box's own space, so rotation and scale are exact.
        internal override bool RayTest(Vector3 origin, Vector3 dir, float inflate, out float t, out Vector3 normal)
        {
            Vector3 lo = transform.InverseTransformPoint(origin);
            Vector3 ld = transform.InverseTransformPoint(origin + dir) - lo;
            Vector3 scale = transform.lossyScale;
            Vector3 grow = new Vector3(inflate / NonZero(scale.x), inflate / NonZero(scale.y), inflate / NonZero(scale.z));
            Vector3 h = new Vector3(Math.Abs(size.x), Math.Abs(size.y), Math.Abs(size.z)) * 0.5f + grow;
            Vector3 ln;
            if (!PhysicsMath.RayBox(lo, ld, center - h, center + h, out t, out ln))
            {
                normal = Vector3.zero;
                return false;
            }
            normal = transform.TransformDirection(ln).normalized;
            return true;
        }

        private static float NonZero(float v) { v = Math.Abs(v); return v < 1e-6f ? 1e-6f : v; }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;

        internal Vector3 WorldCenter { get { return transform.TransformPoint(center); } }

        internal float WorldRadius
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
            }
        }

        public override Bounds bounds
        {
            get { float r = WorldRadius; return new Bounds(WorldCenter, new Vector3(r, r, r) * 2f); }
        }

        public override Vector3 ClosestPoint(Vector3 position)
        {
            Vector3 c = WorldCenter;
            Vector3 d = position - c;
            float r = WorldRadius;
            return d.sqrMagnitude <= r * r ? position : c + d.normalized * r;
        }

        internal override bool RayTest(Vector3 origin, Vector3 dir, float inflate, out float t, out Vector3 normal)
        {
            Vector3 c = WorldCenter;
            if (!PhysicsMath.RaySphere(origin, dir, c, WorldRadius + inflate, out t)) { normal = Vector3.zero; return false; }
            normal = (origin + dir * t - c).normalized;
            return true;
        }
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;
        public float height = 2f;
        // 0 = X, 1 = Y, 2 = Z axis of the capsule.
        public int direction = 1;

        internal virtual int Axis { get { return direction; } }
        internal virtual Vector3 LocalCenter { get { return center; } }
        internal virtual float LocalRadius { get { return radius; } }
        internal virtual float LocalHeight { get { return height; } }

        // World segment between the centres of the two end spheres, and the world radius.
        internal void Segment(out Vector3 a, out Vector3 b, out float r)
        {
            Vector3 s = transform.lossyScale;
            Vector3 abs = new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z));
            int axis = Math.Clamp(Axis, 0, 2);
            float along = axis == 0 ? abs.x : axis == 1 ? abs.y : abs.z;
            float across = axis == 0 ? Math.Max(abs.y, abs.z) : axis == 1 ? Math.Max(abs.x, abs.z) : Math.Max(abs.x, abs.y);
            r = LocalRadius * across;
            float half = Math.Max(0f, LocalHeight * along * 0.5f - r);
            Vector3 localAxis = axis == 0 ? Vector3.right : axis == 1 ? Vector3.up : Vector3.forward;
            Vector3 c = transform.TransformPoint(LocalCenter);
            Vector3 dirW = transform.TransformDirection(localAxis).normalized;
            a = c - dirW * half;
            b = c + dirW * half;
        }

        public override Bounds bounds
        {
            get
            {
                Vector3 a, b;
                float r;
                Segment(out a, out b, out r);
                Vector3 rr = new Vector3(r, r, r);
                Bounds bb = new Bounds((a + b) * 0.5f, Vector3.zero);
                bb.SetMinMax(Vector3.Min(a, b) - rr, Vector3.Max(a, b) + rr);
                return bb;
            }
        }

        public override Vector3 ClosestPoint(Vector3 position)
        {
            Vector3 a, b;
            float r;
            Segment(out a, out b, out r);
            Vector3 p = PhysicsMath.ClosestOnSegment(a, b, position);
            Vector3 d = position - p;
            return d.sqrMagnitude <= r * r ? position : p + d.normalized * r;
        }

        internal override bool RayTest(Vector3 origin, Vector3 dir, float inflate, out float t, out Vector3 normal)
        {
            Vector3 a, b;
            float r;
            Segment(out a, out b, out r);
            if (!PhysicsMath.RayCapsule(origin, dir, a, b, r + inflate, out t)) { normal = Vector3.zero; return false; }
            Vector3 p = origin + dir * t;
            normal = (p - PhysicsMath.ClosestOnSegment(a, b, p)).normalized;
            return true;
        }
    }

    // A capsule standing on Y that moves only where told; there is no ground test, so it always counts as grounded.
    public class CharacterController : CapsuleCollider
    {
        private Vector3 lastVelocity;

        /// <summary>
        /// slopeLimit, stepOffset, skinWidth, detectCollisions and enableOverlapRecovery are never
        /// read in this stub, unlike Unity, where they shape how Move climbs, slides and resolves
        /// overlaps.
        /// </summary>
        public float slopeLimit = 45f;
        public float stepOffset = 0.3f;
        public float skinWidth = 0.08f;
        public float minMoveDistance = 0.001f;
        public bool detectCollisions = true;
        public bool enableOverlapRecovery = true;

        /// <summary>
        /// In this stub CharacterController derives from CapsuleCollider to reuse its shape, unlike
        /// Unity, where it derives directly from Collider, so an "is CapsuleCollider" test matches
        /// a controller only here.
        /// </summary>
        public CharacterController()
        {
            center = Vector3.zero;
            radius = 0.5f;
            height = 2f;
        }

        internal override int Axis { get { return 1; } }

        public bool isGrounded { get { return true; } }

        /// <summary>
        /// The transform is shifted by the full motion with no sweep, so the controller passes
        /// through colliders. Every call gives Below, including moves shorter than minMoveDistance.
        /// Unity instead stops or slides at colliders and returns the flags for the sides actually
        /// touched.
        /// </summary>
        public CollisionFlags Move(Vector3 motion)
        {
            if (motion.sqrMagnitude < minMoveDistance * minMoveDistance)
            {
                lastVelocity = Vector3.zero;
                return CollisionFlags.Below;
            }
            transform.position = transform.position + motion;
            float dt = Time.deltaTime;
            lastVelocity = dt > 0 ? motion / dt : Vector3.zero;
            return CollisionFlags.Below;
        }
    }

    internal static class PhysicsMath
    {
        internal static Vector3 ClosestOnSegment(Vector3 a, Vector3 b, Vector3 p)
        {
            Vector3 ab = b - a;
            float len2 = ab.sqrMagnitude;
            if (len2 < 1e-12f) return a;
            float s = Math.Clamp(Vector3.Dot(p - a, ab) / len2, 0f, 1f);
            return a + ab * s;
        }

        // Slab test; the direction need not be unit length (t is in its units).
        internal static bool RayBox(Vector3 o, Vector3 d, Vector3 min, Vector3 max, out float t, out Vector3 normal)
        {
            float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
            int axis = -1;
            float sign = 0;
            for (int i = 0; i < 3; i++)
            {
                float oi = o[i], di = d[i];
                if (Math.Abs(di) < 1e-12f)
                {
                    if (oi < min[i] || oi > max[i]) { t = 0; normal = Vector3.zero; return false; }
                    continue;
                }
                float t1 = (min[i] - oi) / di, t2 = (max[i] - oi) / di;
                float s = -1f;
                if (t1 > t2) { float tmp = t1; t1 = t2; t2 = tmp; s = 1f; }
                if (t1 > tmin) { tmin = t1; axis = i; sign = s; }
                if (t2 < tmax) tmax = t2;
                if (tmin > tmax) { t = 0; normal = Vector3.zero; return false; }
            }
            normal = Vector3.zero;
            t = tmin;
            // Starting inside (or no entry in front) is not a hit.
            if (axis < 0 || tmin < 0f || tmax < 0f) return false;
            Vector3 n = Vector3.zero;
            n[axis] = sign;
            normal = n;
            return true;
        }

        internal static bool RaySphere(Vector3 o, Vector3 d, Vector3 c, float r, out float t)
        {
            Vector3 m = o - c;
            float b = Vector3.Dot(m, d);
            float cc = m.sqrMagnitude - r * r;
            t = 0;
            if (cc <= 0f) return false;
            if (b > 0f) return false;
            float disc = b * b - cc;
            if (disc < 0f) return false;
            t = -b - (float)Math.Sqrt(disc);
            return t >= 0f;
        }

        internal static bool RayCapsule(Vector3 o, Vector3 d, Vector3 a, Vector3 b, float r, out float t)
        {
            t = float.MaxValue;
            if ((ClosestOnSegment(a, b, o) - o).sqrMagnitude <= r * r) return false;
            bool hit = false;
            float ts;
            if (RaySphere(o, d, a, r, out ts) && ts < t) { t = ts; hit = true; }
            if (RaySphere(o, d, b, r, out ts) && ts < t) { t = ts; hit = true; }
            Vector3 ab = b - a;
            float len = ab.magnitude;
            if (len > 1e-6f)
            {
                Vector3 axis = ab / len;
                Vector3 m = o - a;
                Vector3 mp = m - axis * Vector3.Dot(m, axis);
                Vector3 dp = d - axis * Vector3.Dot(d, axis);
                float qa = dp.sqrMagnitude, qb = 2f * Vector3.Dot(mp, dp), qc = mp.sqrMagnitude - r * r;
                float disc = qb * qb - 4f * qa * qc;
                if (qa > 1e-12f && disc >= 0f)
                {
                    float tc = (-qb - (float)Math.Sqrt(disc)) / (2f * qa);
                    float along = Vector3.Dot(m + d * tc, axis);
                    if (tc >= 0f && along >= 0f && along <= len && tc < t) { t = tc; hit = true; }
                }
            }
            return hit;
        }
    }
}
