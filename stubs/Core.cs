// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform): only the members the game's scripts call, plus what the
// host part (Host.cs) needs to build scenes in code. Not the engine.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal static int nextId;
        internal int id = ++nextId;
        internal bool destroyed;

        public string name;

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var copy = Host.Copy(original as GameObject);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            if (copy.activeSelf) Host.Activate(copy);
            return copy as T;
        }

        public static void Destroy(Object obj)
        {
            if (obj is GameObject go) Host.MarkDestroyed(go);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isPrefab;
        bool active = true;

        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Host.AddToScene(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            if (!was && activeInHierarchy) Host.Activate(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public static GameObject Find(string name) => Host.Active().FirstOrDefault(g => g.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => Host.Active().FirstOrDefault(g => g.tag == tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Host.Active().Where(g => g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponents<T>() => gameObject.GetComponents<T>();

        internal Component Clone()
        {
            var copy = (Component)MemberwiseClone();
            copy.id = ++nextId;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) => Host.Schedule(this, methodName, time, -1);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Host.Schedule(this, methodName, time, repeatRate);
        public void CancelInvoke(string methodName) => Host.Cancel(this, methodName);
        public void StartCoroutine(string methodName) => Host.StartRoutine(this, (IEnumerator)Host.Call(this, methodName));
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>Position and rotation; a child keeps its offset from its parent's position.</summary>
    public class Transform : Component
    {
        Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 local;

        public Quaternion rotation = Quaternion.identity;

        public Vector3 position
        {
            get => parentT == null ? local : parentT.position + local;
            set => local = parentT == null ? value : value - parentT.position;
        }

        /// <summary>The angles, each 0 to 360, that Quaternion.Euler turns into this rotation.</summary>
        public Vector3 eulerAngles
        {
            get
            {
                var q = rotation;
                static float Degrees(float radians) => (radians * 180 / System.MathF.PI + 360) % 360;
                return new Vector3(
                    Degrees(System.MathF.Asin(System.Math.Clamp(2 * (q.w * q.x - q.y * q.z), -1, 1))),
                    Degrees(System.MathF.Atan2(2 * (q.x * q.z + q.w * q.y), 1 - 2 * (q.x * q.x + q.y * q.y))),
                    Degrees(System.MathF.Atan2(2 * (q.x * q.y + q.w * q.z), 1 - 2 * (q.x * q.x + q.z * q.z))));
            }
        }

        public Transform parent => parentT;

        public void SetParent(Transform newParent)
        {
            var world = position;
            if (parentT != null) parentT.children.Remove(this);
            else Host.RemoveRoot(gameObject);
            parentT = newParent;
            if (parentT != null) parentT.children.Add(this);
            else Host.AddToScene(gameObject);
            position = world;
        }

        public void Rotate(float xAngle, float yAngle, float zAngle) => rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        public void Rotate(Vector3 eulers) => Rotate(eulers.x, eulers.y, eulers.z);
    }
}
