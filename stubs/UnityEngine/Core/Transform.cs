// Stand-in for the Unity engine's UnityEngine.Transform (no Unity here): parent/child tree with local position, rotation and scale composed into world values.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space { World = 0, Self = 1 }

    public class Transform : Component, IEnumerable
    {
        internal List<Transform> children = new List<Transform>();
        Transform parentTr;
        Vector3 localPos;
        Quaternion localRot = new Quaternion(0f, 0f, 0f, 1f);
        Vector3 localScl = new Vector3(1f, 1f, 1f);

        public bool hasChanged = true;

        internal void Changed() { hasChanged = true; }

        // ---- tree ----

        public Transform parent
        {
            get { return parentTr; }
            set { SetParent(value, true); }
        }

        public void SetParent(Transform p) { SetParent(p, true); }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (ReferenceEquals(p, null) && ReferenceEquals(parentTr, null)) return;
            if (!ReferenceEquals(p, null) && ReferenceEquals(p, parentTr)) return;
            for (Transform t = p; !ReferenceEquals(t, null); t = t.parentTr)
                if (ReferenceEquals(t, this))
                {
                    Debug.LogError("SetParent: a transform cannot be its own ancestor");
                    return;
                }
            Vector3 wp = position;
            Quaternion wr = rotation;
            Vector3 ws = lossyScale;
            int oldHandle = root.gameObject.sceneHandle;
            if (!ReferenceEquals(parentTr, null)) parentTr.children.Remove(this);
            parentTr = p;
            if (!ReferenceEquals(p, null))
            {
                p.children.Add(this);
                EngineHost.UnregisterRoot(gameObject);
            }
            else
            {
                gameObject.sceneHandle = oldHandle;
                EngineHost.RegisterRoot(gameObject);
            }
            if (worldPositionStays)
            {
                rotation = wr;
                position = wp;
                Vector3 ps = ReferenceEquals(p, null) ? new Vector3(1f, 1f, 1f) : p.lossyScale;
                // The kept world scale is divided out axis by axis, with the same rotation-blind
                // rule as lossyScale, and a zero parent axis gives 0. So the child's scale is kept
                // as Unity keeps it only when no rotation mixes the axes.
                localScl = new Vector3(Div(ws.x, ps.x), Div(ws.y, ps.y), Div(ws.z, ps.z));
            }
            Changed();
            EngineHost.Refresh(gameObject);
        }

        static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (!ReferenceEquals(t.parentTr, null)) t = t.parentTr;
                return t;
            }
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            // Unity throws for an index past the last child. Here a placeholder object instead
            // grows blank children named Child0, Child1 and so on up to the requested index, if
            // that index is below 10000, and the call succeeds.
            if (index >= children.Count && gameObject.placeholder && index < 10000)
                while (children.Count <= index)
                    GameObject.MakePlaceholder("Child" + children.Count, this);
            if (index < 0 || index >= children.Count)
                throw new ArgumentOutOfRangeException("index", "Transform child out of bounds");
            return children[index];
        }

        public Transform Find(string n) { return FindPath(n, true); }

        internal Transform FindPath(string path, bool makeOnPlaceholder)
        {
            if (path == null) return null;
            Transform cur = this;
            foreach (string part in path.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (Transform c in cur.children)
                    if (c.gameObject.name == part && !c.destroyed) { next = c; break; }
                // Where Unity's Find returns null for a missing name, a placeholder parent here
                // makes a blank child with that name and the walk goes on from it.
                if (next == null && makeOnPlaceholder && cur.gameObject.placeholder)
                    next = GameObject.MakePlaceholder(part, cur).transform;
                if (next == null) return null;
                cur = next;
            }
            return cur;
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToArray().GetEnumerator();
        }

        public void SetSiblingIndex(int index)
        {
            if (ReferenceEquals(parentTr, null)) return;
            List<Transform> list = parentTr.children;
            list.Remove(this);
            if (index < 0) index = 0;
            if (index > list.Count) index = list.Count;
            list.Insert(index, this);
        }

        public void SetAsFirstSibling() { SetSiblingIndex(0); }

        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }

        public void DetachChildren()
        {
            foreach (Transform c in children.ToArray()) c.SetParent(null, true);
        }

        // ---- local values ----

        public Vector3 localPosition
        {
            get { return localPos; }
            set { localPos = value; Changed(); }
        }

        public Quaternion localRotation
        {
            get { return localRot; }
            set { localRot = TMath.Normalize(value); Changed(); }
        }

        public Vector3 localScale
        {
            get { return localScl; }
            set { localScl = value; Changed(); }
        }

        public Vector3 localEulerAngles
        {
            get { return TMath.ToEuler(localRot); }
            set { localRotation = TMath.FromEuler(value.x, value.y, value.z); }
        }

        // ---- world values ----

        public Vector3 position
        {
            get { return ReferenceEquals(parentTr, null) ? localPos : parentTr.TransformPoint(localPos); }
            set { localPosition = ReferenceEquals(parentTr, null) ? value : parentTr.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return ReferenceEquals(parentTr, null) ? localRot : TMath.Mul(parentTr.rotation, localRot); }
            set { localRotation = ReferenceEquals(parentTr, null) ? value : TMath.Mul(TMath.Inverse(parentTr.rotation), TMath.Normalize(value)); }
        }

        public Vector3 eulerAngles
        {
            get { return TMath.ToEuler(rotation); }
            set { rotation = TMath.FromEuler(value.x, value.y, value.z); }
        }

        public Vector3 lossyScale
        {
            get
            {
                // Each axis is multiplied by the parent's own, ignoring rotation, so this can
                // differ from Unity's lossyScale, which is taken from the world matrix. For
                // example, take an unrotated parent with scale (2,1,1) and a child turned 90
                // degrees about Z with scale (1,1,1). This gives (2,1,1), where Unity gives about
                // (1,2,1).
                if (ReferenceEquals(parentTr, null)) return localScl;
                Vector3 p = parentTr.lossyScale;
                return new Vector3(p.x * localScl.x, p.y * localScl.y, p.z * localScl.z);
            }
        }

        public Vector3 right
        {
            get { return TMath.Rotate(rotation, new Vector3(1f, 0f, 0f)); }
            set { rotation = TMath.FromTo(new Vector3(1f, 0f, 0f), value); }
        }

        public Vector3 up
        {
            get { return TMath.Rotate(rotation, new Vector3(0f, 1f, 0f)); }
            set { rotation = TMath.FromTo(new Vector3(0f, 1f, 0f), value); }
        }

        public Vector3 forward
        {
            get { return TMath.Rotate(rotation, new Vector3(0f, 0f, 1f)); }
            set { rotation = TMath.LookRotation(value, new Vector3(0f, 1f, 0f)); }
        }

        // ---- conversions ----

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 scaled = new Vector3(p.x * localScl.x, p.y * localScl.y, p.z * localScl.z);
            Vector3 r = TMath.Rotate(localRot, scaled);
            Vector3 inParent = new Vector3(r.x + localPos.x, r.y + localPos.y, r.z + localPos.z);
            return ReferenceEquals(parentTr, null) ? inParent : parentTr.TransformPoint(inParent);
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 inParent = ReferenceEquals(parentTr, null) ? p : parentTr.InverseTransformPoint(p);
            Vector3 d = new Vector3(inParent.x - localPos.x, inParent.y - localPos.y, inParent.z - localPos.z);
            Vector3 r = TMath.Rotate(TMath.Inverse(localRot), d);
            return new Vector3(Div(r.x, localScl.x), Div(r.y, localScl.y), Div(r.z, localScl.z));
        }

        public Vector3 TransformDirection(Vector3 d) { return TMath.Rotate(rotation, d); }

        // ---- movement ----

        public void Translate(Vector3 translation) { Translate(translation, Space.Self); }

        public void Translate(Vector3 translation, Space relativeTo)
        {
            Vector3 d = relativeTo == Space.World ? translation : TransformDirection(translation);
            Vector3 p = position;
            position = new Vector3(p.x + d.x, p.y + d.y, p.z + d.z);
        }

        public void Translate(float x, float y, float z, Space relativeTo) { Translate(new Vector3(x, y, z), relativeTo); }

        public void Translate(Vector3 translation, Transform relativeTo)
        {
            if (ReferenceEquals(relativeTo, null)) Translate(translation, Space.World);
            else Translate(relativeTo.TransformDirection(translation), Space.World);
        }

        public void Translate(float x, float y, float z, Transform relativeTo) { Translate(new Vector3(x, y, z), relativeTo); }

        public void Rotate(Vector3 eulers) { Rotate(eulers, Space.Self); }

        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            Quaternion e = TMath.FromEuler(eulers.x, eulers.y, eulers.z);
            if (relativeTo == Space.Self) localRotation = TMath.Mul(localRot, e);
            else rotation = TMath.Mul(e, rotation);
        }

        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z), Space.Self); }

        public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }

        public void Rotate(Vector3 axis, float angle, Space relativeTo)
        {
            Quaternion q = TMath.AxisAngle(axis, angle);
            if (relativeTo == Space.Self) localRotation = TMath.Mul(localRot, q);
            else rotation = TMath.Mul(q, rotation);
        }

        public void LookAt(Transform target) { if (!ReferenceEquals(target, null)) LookAt(target.position, new Vector3(0f, 1f, 0f)); }

        public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, new Vector3(0f, 1f, 0f)); }

        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            Vector3 p = position;
            Vector3 f = new Vector3(worldPosition.x - p.x, worldPosition.y - p.y, worldPosition.z - p.z);
            if (f.x == 0f && f.y == 0f && f.z == 0f) return;
            rotation = TMath.LookRotation(f, worldUp);
        }
    }

    // Quaternion and vector arithmetic on raw components (rotation order of the engine: Z, then X, then Y).
    internal static class TMath
    {
        const double Deg = Math.PI / 180.0;

        public static Quaternion Normalize(Quaternion q)
        {
            double n = Math.Sqrt((double)q.x * q.x + (double)q.y * q.y + (double)q.z * q.z + (double)q.w * q.w);
            if (n < 1e-12) return new Quaternion(0f, 0f, 0f, 1f);
            return new Quaternion((float)(q.x / n), (float)(q.y / n), (float)(q.z / n), (float)(q.w / n));
        }

        public static Quaternion Mul(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
                a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Quaternion Inverse(Quaternion q)
        {
            q = Normalize(q);
            return new Quaternion(-q.x, -q.y, -q.z, q.w);
        }

        public static Vector3 Rotate(Quaternion q, Vector3 v)
        {
            q = Normalize(q);
            double ux = q.x, uy = q.y, uz = q.z, w = q.w;
            double tx = 2 * (uy * v.z - uz * v.y);
            double ty = 2 * (uz * v.x - ux * v.z);
            double tz = 2 * (ux * v.y - uy * v.x);
            return new Vector3(
                (float)(v.x + w * tx + (uy * tz - uz * ty)),
                (float)(v.y + w * ty + (uz * tx - ux * tz)),
                (float)(v.z + w * tz + (ux * ty - uy * tx)));
        }

        public static Quaternion AxisAngle(Vector3 axis, float degrees)
        {
            double n = Math.Sqrt((double)axis.x * axis.x + (double)axis.y * axis.y + (double)axis.z * axis.z);
            if (n < 1e-12) return new Quaternion(0f, 0f, 0f, 1f);
            double h = degrees * Deg / 2, s = Math.Sin(h) / n;
            return new Quaternion((float)(axis.x * s), (float)(axis.y * s), (float)(axis.z * s), (float)Math.Cos(h));
        }

        public static Quaternion FromEuler(float x, float y, float z)
        {
            Quaternion qx = AxisAngle(new Vector3(1f, 0f, 0f), x);
            Quaternion qy = AxisAngle(new Vector3(0f, 1f, 0f), y);
            Quaternion qz = AxisAngle(new Vector3(0f, 0f, 1f), z);
            return Mul(Mul(qy, qx), qz);
        }

        static float Wrap(double deg)
        {
            deg %= 360.0;
            if (deg < 0) deg += 360.0;
            if (deg > 359.9999) deg = 0;
            return (float)deg;
        }

        public static Vector3 ToEuler(Quaternion q)
        {
            q = Normalize(q);
            double x = q.x, y = q.y, z = q.z, w = q.w;
            double sx = 2 * (w * x - y * z);
            if (sx > 1) sx = 1;
            if (sx < -1) sx = -1;
            double ex = Math.Asin(sx), ey, ez;
            if (Math.Abs(sx) > 0.99999)
            {
                ey = Math.Atan2(-2 * (x * z - w * y), 1 - 2 * (y * y + z * z));
                ez = 0;
            }
            else
            {
                ey = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
                ez = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
            }
            return new Vector3(Wrap(ex / Deg), Wrap(ey / Deg), Wrap(ez / Deg));
        }

        static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        }

        static Vector3 Unit(Vector3 v)
        {
            double n = Math.Sqrt((double)v.x * v.x + (double)v.y * v.y + (double)v.z * v.z);
            if (n < 1e-12) return new Vector3(0f, 0f, 0f);
            return new Vector3((float)(v.x / n), (float)(v.y / n), (float)(v.z / n));
        }

        public static Quaternion LookRotation(Vector3 forward, Vector3 up)
        {
            Vector3 f = Unit(forward);
            Vector3 r = Unit(Cross(up, f));
            if (r.x == 0f && r.y == 0f && r.z == 0f)
            {
                r = Unit(Cross(new Vector3(0f, 0f, 1f), f));
                if (r.x == 0f && r.y == 0f && r.z == 0f) r = Unit(Cross(new Vector3(1f, 0f, 0f), f));
            }
            Vector3 u = Cross(f, r);
            double m00 = r.x, m01 = u.x, m02 = f.x;
            double m10 = r.y, m11 = u.y, m12 = f.y;
            double m20 = r.z, m21 = u.z, m22 = f.z;
            double trace = m00 + m11 + m22;
            double qw, qx, qy, qz;
            if (trace > 0)
            {
                double s = Math.Sqrt(trace + 1.0) * 2;
                qw = 0.25 * s; qx = (m21 - m12) / s; qy = (m02 - m20) / s; qz = (m10 - m01) / s;
            }
            else if (m00 > m11 && m00 > m22)
            {
                double s = Math.Sqrt(1.0 + m00 - m11 - m22) * 2;
                qw = (m21 - m12) / s; qx = 0.25 * s; qy = (m01 + m10) / s; qz = (m02 + m20) / s;
            }
            else if (m11 > m22)
            {
                double s = Math.Sqrt(1.0 + m11 - m00 - m22) * 2;
                qw = (m02 - m20) / s; qx = (m01 + m10) / s; qy = 0.25 * s; qz = (m12 + m21) / s;
            }
            else
            {
                double s = Math.Sqrt(1.0 + m22 - m00 - m11) * 2;
                qw = (m10 - m01) / s; qx = (m02 + m20) / s; qy = (m12 + m21) / s; qz = 0.25 * s;
            }
            return Normalize(new Quaternion((float)qx, (float)qy, (float)qz, (float)qw));
        }

        public static Quaternion FromTo(Vector3 from, Vector3 to)
        {
            Vector3 a = Unit(from), b = Unit(to);
            Vector3 c = Cross(a, b);
            double d = (double)a.x * b.x + (double)a.y * b.y + (double)a.z * b.z;
            if (d < -0.999999)
            {
                Vector3 axis = Cross(new Vector3(1f, 0f, 0f), a);
                if (Math.Abs(axis.x) + Math.Abs(axis.y) + Math.Abs(axis.z) < 1e-6) axis = Cross(new Vector3(0f, 1f, 0f), a);
                return AxisAngle(axis, 180f);
            }
            return Normalize(new Quaternion(c.x, c.y, c.z, (float)(1 + d)));
        }
    }
}
