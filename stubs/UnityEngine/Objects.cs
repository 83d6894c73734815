// Stand-in for the Unity engine (Unity cannot run here): objects, components, behaviours and transforms,
// with the lifecycle that the game's scripts rely on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>False once destroyed, as Unity's objects compare to null.</summary>
        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        /// <summary>Removes the object (a GameObject with its children) at the end of the frame that is due.</summary>
        public static void Destroy(Object obj, float t = 0) => Engine.destroys.Add((obj, Time.time + t));

        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).keep = true;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelf = true, keep;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        internal bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>The first active object of that name.</summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (!was && activeInHierarchy)
                foreach (var b in Tree().Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray())
                    if (b.enabled) Engine.Call(b, "OnEnable");
        }

        /// <summary>Adds the component, its required ones first, and runs its Awake and OnEnable at once.</summary>
        public Component AddComponent(Type componentType)
        {
            foreach (RequireComponent r in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(r.type.IsInstanceOfType)) AddComponent(r.type);
            var c = (Component)Activator.CreateInstance(componentType);
            c.gameObject = this;
            components.Add(c);
            Engine.Call(c, "Awake");
            Engine.Call(c, "OnEnable");
            return c;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>The components of that type on the object and its active children.</summary>
        public Component[] GetComponentsInChildren(Type type) =>
            Tree().Where(o => o.activeInHierarchy).SelectMany(o => o.components).Where(type.IsInstanceOfType).ToArray();

        internal IEnumerable<GameObject> Tree() => new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.Tree()));
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        /// <summary>Calls the method on each script of this object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var b in gameObject.components.OfType<MonoBehaviour>().ToArray()) Engine.Call(b, methodName, value);
        }

        /// <summary>Calls the method on each script of this object, then of each of its parents.</summary>
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            for (var t = transform; t != null; t = t.parent) t.SendMessage(methodName, value);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message) => Debug.Log(message);

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, -1);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.jobs.Add(new Job { owner = this, name = methodName, due = Time.time + time, repeat = repeatRate, frame = Engine.frame });

        public void CancelInvoke(string methodName) => Engine.jobs.RemoveAll(j => j.owner == this && j.routine == null && j.name == methodName);

        /// <summary>Runs the routine to its first yield now; `null` resumes it next frame, WaitForSeconds once the time is up.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            var type = routine.GetType().Name;
            var job = new Job { owner = this, routine = routine, name = type.StartsWith("<") ? type.Substring(1, type.IndexOf('>') - 1) : type };
            Engine.jobs.Add(job);
            Engine.Step(job);
        }

        public void StopCoroutine(string methodName)
        {
            foreach (var j in Engine.jobs) if (j.owner == this && j.routine != null && j.name == methodName) j.stopped = true;
        }
    }

    /// <summary>A world position and Euler angles per object (no local space), and the parent-child tree.</summary>
    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform _parent;
        Vector3 _eulerAngles;

        public Vector3 position;

        public Vector3 eulerAngles
        {
            get => _eulerAngles;
            set => _eulerAngles = new Vector3(Quaternion.Wrap(value.x), Quaternion.Wrap(value.y), Quaternion.Wrap(value.z));
        }

        public Quaternion rotation
        {
            get => new Quaternion { eulerAngles = _eulerAngles };
            set => eulerAngles = value.eulerAngles;
        }

        public Transform parent
        {
            get => _parent;
            set
            {
                _parent?.children.Remove(this);
                _parent = value;
                value?.children.Add(this);
            }
        }

        public void DetachChildren()
        {
            foreach (var c in children.ToArray()) c.parent = null;
        }

        public IEnumerator GetEnumerator() => children.GetEnumerator();

        /// <summary>Turns a local direction by the pitch (X) and then the yaw (Y).</summary>
        public Vector3 TransformDirection(float x, float y, float z)
        {
            float pitch = _eulerAngles.x * MathF.PI / 180, yaw = _eulerAngles.y * MathF.PI / 180;
            float y1 = y * MathF.Cos(pitch) - z * MathF.Sin(pitch), z1 = y * MathF.Sin(pitch) + z * MathF.Cos(pitch);
            return new Vector3(x * MathF.Cos(yaw) + z1 * MathF.Sin(yaw), y1, z1 * MathF.Cos(yaw) - x * MathF.Sin(yaw));
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RequireComponent : Attribute
    {
        internal readonly Type type;
        public RequireComponent(Type requiredComponent) => type = requiredComponent;
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}
