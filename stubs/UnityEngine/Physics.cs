// Stand-in for the Unity engine (not rebuilt): colliders are axis-aligned boxes around their
// transform's position; rays and contacts are found between them, nothing is moved by physics.
namespace UnityEngine
{
    /// <summary>
    /// Each collider here is one box that ignores its transform's rotation, unlike Unity, where
    /// Collider is an abstract base and a BoxCollider turns with its object.
    /// </summary>
    public class Collider : Component
    {
        /// <summary>The box's full size along each world axis.</summary>
        public Vector3 size = Vector3.one;

        internal bool Overlaps(Collider other)
        {
            Vector3 d = transform.position - other.transform.position;
            Vector3 s = (size + other.size) * 0.5f;
            return System.Math.Abs(d.x) <= s.x && System.Math.Abs(d.y) <= s.y && System.Math.Abs(d.z) <= s.z;
        }
    }

    public class Rigidbody : Component
    {
        /// <summary>The sum of the forces it was given.</summary>
        public Vector3 force;

        public void AddForce(Vector3 force)
        {
            // Forces are only summed and never move anything, unlike Unity, where AddForce changes
            // the body's velocity in the physics step.
            this.force = this.force + force;
        }
    }

    public class Collision
    {
        public GameObject gameObject;
        public Collider collider;
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 normal;
        public Vector3 point;
        public float distance;

        public Rigidbody rigidbody { get { return collider == null ? null : collider.GetComponent<Rigidbody>(); } }
    }

    public static class Physics
    {
        /// <summary>The nearest box the ray enters within maxDistance; boxes holding the origin are skipped.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            Vector3 dir = direction.normalized;
            float[] o = { origin.x, origin.y, origin.z }, d = { dir.x, dir.y, dir.z };
            foreach (Collider c in EngineHost.Colliders())
            {
                Vector3 p = c.transform.position;
                float[] min = { p.x - c.size.x / 2, p.y - c.size.y / 2, p.z - c.size.z / 2 };
                float[] max = { p.x + c.size.x / 2, p.y + c.size.y / 2, p.z + c.size.z / 2 };
                float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
                int axis = -1;
                bool inside = true;
                for (int i = 0; i < 3; i++)
                {
                    inside &= o[i] >= min[i] && o[i] <= max[i];
                    if (d[i] == 0)
                    {
                        if (o[i] < min[i] || o[i] > max[i])
                            exit = float.NegativeInfinity;
                        continue;
                    }
                    float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
                    if (t1 > t2)
                        (t1, t2) = (t2, t1);
                    if (t1 > enter)
                    {
                        enter = t1;
                        axis = i;
                    }
                    exit = System.Math.Min(exit, t2);
                }
                if (inside || axis < 0 || enter > exit || enter < 0 || enter > maxDistance)
                    continue;
                if (hitInfo.collider != null && enter >= hitInfo.distance)
                    continue;
                float[] n = new float[3];
                n[axis] = d[axis] > 0 ? -1 : 1;
                hitInfo = new RaycastHit { collider = c, distance = enter, point = origin + dir * enter, normal = new Vector3(n[0], n[1], n[2]) };
            }
            return hitInfo.collider != null;
        }
    }
}
