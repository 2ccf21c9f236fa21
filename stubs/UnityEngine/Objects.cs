// Stand-in for the Unity engine: objects, components, behaviours and transforms.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static GameObject Instantiate(GameObject original) => Host.Copy(original);

        /// <summary>
        /// Unity removes the object after the current frame's update; this stub only sets its
        /// destroyed flag, at once.
        /// </summary>
        public static void Destroy(GameObject obj) => obj.destroyed = true;
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool active = true, destroyed, prefab;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Attach(new Transform());
            Host.scene.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        internal bool InScene => transform.parent == null ? !prefab : transform.parent.gameObject.InScene;

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            Host.Print(this, (value ? "show " : "hide ") + name);
        }

        internal T Attach<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component, new() => Attach(new T());

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T found) return found;
            return default;
        }

        /// <summary>
        /// A tag that is not defined gives an empty array here and null in the method below, unlike
        /// Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => Host.Objects.FindAll(o => o.tag == tag).ToArray();

        public static GameObject FindGameObjectWithTag(string tag) => Host.Objects.Find(o => o.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>();
            Collect(transform, found);
            return found.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            T[] found = GetComponentsInChildren<T>();
            return found.Length > 0 ? found[0] : default;
        }

        static void Collect<T>(Transform t, List<T> found)
        {
            if (!t.gameObject.activeInHierarchy) return;
            foreach (Component c in t.gameObject.components)
                if (c is T match) found.Add(match);
            for (int i = 0; i < t.childCount; i++) Collect(t.GetChild(i), found);
        }

        internal Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) => Host.Schedule(this, methodName, time, 0);

        public void InvokeRepeating(string methodName, float time, float repeatRate) => Host.Schedule(this, methodName, time, repeatRate);

        public void CancelInvoke(string methodName) => Host.invokes.RemoveAll(i => i.target == this && i.method == methodName);

        public void CancelInvoke() => Host.invokes.RemoveAll(i => i.target == this);

        public static void print(object message) => Debug.Log(message);
    }

    /// <summary>
    /// Position and scale only: no rotation. A child's world position and scale follow its parent's.
    /// </summary>
    public class Transform : Component
    {
        Transform father;
        readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        Vector3 WorldScale => father == null ? localScale : Vector3.Scale(father.WorldScale, localScale);

        public Vector3 position
        {
            get => father == null ? localPosition : father.TransformPoint(localPosition);
            set => localPosition = father == null ? value : Vector3.Divide(value - father.position, father.WorldScale);
        }

        public Transform parent { get => father; set => SetParent(value, true); }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public Vector3 TransformPoint(Vector3 point) => position + Vector3.Scale(WorldScale, point);

        public void Translate(float x, float y, float z) => position += new Vector3(x, y, z);

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 world = position, scale = WorldScale;
            father?.children.Remove(this);
            father = newParent;
            father?.children.Add(this);
            if (!worldPositionStays) return;
            position = world;
            localScale = father == null ? scale : Vector3.Divide(scale, father.WorldScale);
        }
    }
}
