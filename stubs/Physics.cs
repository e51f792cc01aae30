// Stand-in for Unity's physics (UnityEngine.Rigidbody, Collider, BoxCollider, Physics, RaycastHit): gravity and forces move bodies, no collisions; raycasts against box colliders.
using System;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        // Runtime state, not copied by Instantiate (as Unity, which serializes no velocity).
        [NonSerialized] public Vector3 velocity;
        public float mass = 1f;
        public bool isKinematic;
        public bool useGravity = true;

        // Force waiting for the next physics step, and the sleep state: runtime state, not copied.
        [NonSerialized] internal Vector3 m_Force;
        [NonSerialized] private bool m_Sleeping;

        // A force applied over one fixed step: turned into velocity at the next Physics.Simulate.
        public void AddForce(Vector3 force)
        {
            m_Force = m_Force + force;
            m_Sleeping = false;
        }

        public void Sleep()
        {
            m_Sleeping = true;
            velocity = new Vector3(0f, 0f, 0f);
        }

        public void WakeUp()
        {
            m_Sleeping = false;
        }

        public bool IsSleeping()
        {
            return m_Sleeping;
        }

        internal void Step(float step)
        {
            Vector3 force = m_Force;
            m_Force = new Vector3(0f, 0f, 0f);
            if (isKinematic || m_Sleeping)
            {
                return;
            }
            Vector3 acceleration = force / mass;
            if (useGravity)
            {
                acceleration = acceleration + Physics.gravity;
            }
            velocity = velocity + acceleration * step;
            transform.position = transform.position + velocity * step;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;

    }

    public class BoxCollider : Collider
    {
        // In the collider's local space.
        public Vector3 center;
        public Vector3 size = new Vector3(1f, 1f, 1f);

        // Distance along a normalized ray to the box's surface, or false. A ray starting inside
        // the box does not hit it (as PhysX).
        internal bool Intersect(Vector3 origin, Vector3 direction, out float distance)
        {
            distance = 0f;
            Vector3 scale = transform.lossyScale;
            if (scale.x == 0f || scale.y == 0f || scale.z == 0f)
            {
                return false;
            }
            // The transform is affine, so t along the local ray equals t along the world ray.
            Vector3 o = transform.InverseTransformPoint(origin);
            Vector3 d = transform.InverseTransformPoint(origin + direction) - o;
            o = o - center;
            float[] os = { o.x, o.y, o.z };
            float[] ds = { d.x, d.y, d.z };
            float[] hs = { Math.Abs(size.x) * 0.5f, Math.Abs(size.y) * 0.5f, Math.Abs(size.z) * 0.5f };
            float tEnter = float.NegativeInfinity;
            float tExit = float.PositiveInfinity;
            int axis = -1;
            for (int i = 0; i < 3; i++)
            {
                if (float.IsNaN(os[i]) || float.IsNaN(ds[i]))
                {
                    return false;
                }
                if (Math.Abs(ds[i]) < 1e-12f)
                {
                    if (Math.Abs(os[i]) > hs[i])
                    {
                        return false;
                    }
                    continue;
                }
                float t1 = (-hs[i] - os[i]) / ds[i];
                float t2 = (hs[i] - os[i]) / ds[i];
                if (t1 > t2)
                {
                    float swap = t1;
                    t1 = t2;
                    t2 = swap;
                }
                if (t1 > tEnter)
                {
                    tEnter = t1;
                    axis = i;
                }
                tExit = Math.Min(tExit, t2);
            }
            if (axis < 0 || tEnter > tExit || tEnter < 0f)
            {
                return false;
            }
            distance = tEnter;
            return true;
        }
    }

    public abstract class Collider2D : Behaviour
    {
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public float distance;

        public Transform transform
        {
            get { return collider != null ? collider.transform : null; }
        }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

        // Called by the frame loop after each FixedUpdate pass.
        public static void Simulate(float step)
        {
            foreach (Rigidbody body in Object.FindObjectsOfType<Rigidbody>())
            {
                if (body != null && body.gameObject.activeInHierarchy)
                {
                    body.Step(step);
                }
            }
        }

        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance = float.PositiveInfinity)
        {
            return Raycast(ray.origin, ray.direction, out hit, maxDistance);
        }

        // Against enabled box colliders on active objects, triggers included; the nearest hit.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance = float.PositiveInfinity)
        {
            hit = new RaycastHit();
            float length = (float)Math.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z);
            if (length == 0f || float.IsNaN(length))
            {
                return false;
            }
            direction = direction / length;
            bool found = false;
            foreach (BoxCollider box in Object.FindObjectsOfType<BoxCollider>())
            {
                if (box == null || !box.enabled || !box.gameObject.activeInHierarchy)
                {
                    continue;
                }
                float distance;
                if (box.Intersect(origin, direction, out distance) && distance <= maxDistance
                    && (!found || distance < hit.distance))
                {
                    found = true;
                    hit.collider = box;
                    hit.distance = distance;
                    hit.point = origin + direction * distance;
                }
            }
            return found;
        }
    }
}
