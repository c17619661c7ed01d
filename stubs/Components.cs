// Stand-in for Unity (the engine is not rebuilt): the built-in components the game's scripts call,
// with only those members. There is no renderer, audio device or path finding: each keeps the state
// the scripts set, readable by the host.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        // There are no parents here, so local and world rotation are the same.
        public Quaternion localRotation { get => rotation; set => rotation = value; }
        public Vector3 forward => rotation * Vector3.forward;

        public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
        public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);
        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
    }

    /// <summary>A box of size round its transform's position, not rotated.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;
    }

    public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public RigidbodyConstraints constraints { get; set; }
        public bool useGravity { get; set; } = true;
        public bool isKinematic { get; set; }
        // One 0.02 s physics step of that force on a mass of 1.
        public void AddForce(Vector3 force) => velocity += force * 0.02f;
    }

    public class NavMeshAgent : Behaviour
    {
        Vector3? destination;
        public float speed { get; set; } = 3.5f;
        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return true;
        }
        public float remainingDistance => destination.HasValue ? (destination.Value - transform.position).magnitude : 0f;
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        Dictionary<string, float> floats = new Dictionary<string, float>();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;
        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.TryGetValue(name, out var v) ? v : 0f;
        internal override void Cloned()
        {
            bools = new Dictionary<string, bool>(bools);
            floats = new Dictionary<string, float>(floats);
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        /// <summary>The clips played, in order.</summary>
        public List<AudioClip> played { get; private set; } = new List<AudioClip>();
        public void PlayOneShot(AudioClip clip) => played.Add(clip);
        internal override void Cloned() => played = new List<AudioClip>(played);
    }

    public class AudioLowPassFilter : Behaviour
    {
        public float cutoffFrequency { get; set; } = 5000f;
    }

    public enum LightShadows { None, Hard, Soft }

    public class Light : Behaviour
    {
        public LightShadows shadows { get; set; }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;
    }

    public class Canvas : Behaviour { }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    public class ReflectionProbe : Behaviour
    {
        public float intensity { get; set; } = 1f;
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public float distance { get; internal set; }
        public Vector3 point { get; internal set; }
        public Vector3 normal { get; internal set; }
        public Rigidbody rigidbody => collider?.GetComponent<Rigidbody>();
        public Transform transform => collider?.transform;
    }

    public static class Physics
    {
        /// <summary>
        /// The nearest enabled BoxCollider of an active object along the ray within maxDistance;
        /// colliders that contain the origin are left out.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            var d = direction.normalized;
            if (d.magnitude == 0f) return false;
            float[] o = { origin.x, origin.y, origin.z }, dir = { d.x, d.y, d.z };
            bool found = false;
            foreach (var go in Engine.scene.FindAll(g => g.activeInHierarchy))
                foreach (var c in go.components)
                {
                    if (!(c is BoxCollider box) || !box.enabled) continue;
                    Vector3 p = box.transform.position, h = box.size / 2f;
                    float[] lo = { p.x - h.x, p.y - h.y, p.z - h.z }, hi = { p.x + h.x, p.y + h.y, p.z + h.z };
                    float near = float.NegativeInfinity, far = float.PositiveInfinity;
                    int axis = -1;
                    for (int i = 0; i < 3; i++)
                    {
                        if (dir[i] == 0f)
                        {
                            if (o[i] < lo[i] || o[i] > hi[i]) far = -1f;
                            continue;
                        }
                        float t1 = (lo[i] - o[i]) / dir[i], t2 = (hi[i] - o[i]) / dir[i];
                        if (System.Math.Min(t1, t2) > near)
                        {
                            near = System.Math.Min(t1, t2);
                            axis = i;
                        }
                        far = System.Math.Min(far, System.Math.Max(t1, t2));
                    }
                    if (axis < 0 || near < 0f || near > far || near > maxDistance || found && near >= hitInfo.distance) continue;
                    var n = new float[3];
                    n[axis] = dir[axis] > 0f ? -1f : 1f;
                    hitInfo = new RaycastHit { collider = box, distance = near, point = origin + d * near, normal = new Vector3(n[0], n[1], n[2]) };
                    found = true;
                }
            return found;
        }
    }
}
