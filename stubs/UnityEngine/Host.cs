// Stand-in for the Unity engine: the host's part. It keeps the scene, runs frames and invokes,
// reports the contacts that the physics engine would, and prints what a player would see or hear.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal class Invocation { public MonoBehaviour target; public string method; public float due, repeat; }

        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static float clock;
        static bool loaded;

        /// <summary>Lines printed since the scene was cleared.</summary>
        public static readonly List<string> Printed = new List<string>();
        public static string DataFolder = ".";
        public static bool Quit;

        /// <summary>Active scene objects that are not destroyed, in creation order.</summary>
        public static List<GameObject> Objects => scene.FindAll(o => o.InScene && o.activeInHierarchy && !Dead(o));

        static bool Dead(GameObject o) => o.destroyed || (o.transform.parent != null && Dead(o.transform.parent.gameObject));

        public static void Clear()
        {
            scene.Clear();
            invokes.Clear();
            axes.Clear();
            Printed.Clear();
            clock = 0;
            loaded = Quit = false;
            Time.timeScale = 1;
        }

        public static void SetAxis(string axis, float value) => axes[axis] = value;

        /// <summary>Takes an object out of the scene: a prefab is never found, updated or awoken.</summary>
        public static GameObject Prefab(GameObject go)
        {
            go.prefab = true;
            return go;
        }

        public static void Print(string line)
        {
            if (!loaded) return;
            Printed.Add(line);
            Console.WriteLine(line);
        }

        internal static void Print(GameObject owner, string line)
        {
            if (owner.InScene) Print(line);
        }

        public static void Wait(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds * 60); i++) Frame();
        }

        public static void Frame()
        {
            loaded = true;
            Time.deltaTime = Time.timeScale / 60f;
            clock += Time.deltaTime;
            foreach (MonoBehaviour b in Behaviours(false))
                if (!b.awoken) Awake(b);
            foreach (MonoBehaviour b in Behaviours(true))
                if (!b.started) { b.started = true; Send(b, "Start"); }
            foreach (MonoBehaviour b in Behaviours(true)) Send(b, "Update");
            for (Invocation due; (due = invokes.Find(i => i.due <= clock)) != null;)
            {
                if (due.repeat > 0) due.due += due.repeat; else invokes.Remove(due);
                if (due.target.enabled && due.target.gameObject.activeInHierarchy) Send(due.target, due.method);
            }
            foreach (MonoBehaviour b in Behaviours(true)) Send(b, "LateUpdate");
            foreach (GameObject o in scene.FindAll(Dead))
            {
                scene.Remove(o);
                o.transform.parent = null;
                invokes.RemoveAll(i => i.target.gameObject == o);
            }
        }

        static List<MonoBehaviour> Behaviours(bool enabledOnly)
        {
            List<MonoBehaviour> found = new List<MonoBehaviour>();
            foreach (GameObject o in Objects)
                foreach (Component c in o.components)
                    if (c is MonoBehaviour b && (b.enabled || !enabledOnly)) found.Add(b);
            return found;
        }

        static void Awake(MonoBehaviour b)
        {
            b.awoken = true;
            Send(b, "Awake");
        }

        internal static void Schedule(MonoBehaviour target, string method, float time, float repeat) =>
            invokes.Add(new Invocation { target = target, method = method, due = clock + time, repeat = repeat });

        /// <summary>
        /// The contact the physics engine would report between the two objects' colliders.
        /// </summary>
        public static void Touch(GameObject a, GameObject b)
        {
            Collider ca = a?.GetComponent<Collider>(), cb = b?.GetComponent<Collider>();
            if (ca == null || cb == null || !ca.enabled || !cb.enabled || !Objects.Contains(a) || !Objects.Contains(b)) return;
            bool trigger = ca.isTrigger || cb.isTrigger;
            SendAll(a, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? cb : new Collision(b, cb));
            SendAll(b, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? ca : new Collision(a, ca));
        }

        static void SendAll(GameObject o, string message, object argument)
        {
            foreach (Component c in o.components.ToArray())
                if (c is MonoBehaviour b && b.enabled) Send(b, message, argument);
        }

        static void Send(MonoBehaviour b, string message, params object[] arguments)
        {
            MethodInfo method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, Array.ConvertAll(arguments, a => a.GetType()), null);
            try { method?.Invoke(b, arguments); }
            catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
        }

        /// <summary>
        /// Instantiate: copies the object with its children and components, the references inside
        /// the copy pointing at the copy, and wakes it at once.
        /// </summary>
        internal static GameObject Copy(GameObject original)
        {
            Dictionary<object, object> copies = new Dictionary<object, object>();
            GameObject copy = Clone(original, null, copies);
            copy.name = original.name + "(Clone)";
            copy.transform.position = original.transform.position;
            foreach (object c in copies.Values)
                for (Type t = c.GetType(); c is Component && t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(c) is object v && copies.TryGetValue(v, out object mapped)) f.SetValue(c, mapped);
            Print(copy, "show " + copy.name);
            foreach (object c in copies.Values)
                if (c is MonoBehaviour b && b.gameObject.activeInHierarchy) Awake(b);
            return copy;
        }

        static GameObject Clone(GameObject original, Transform parent, Dictionary<object, object> copies)
        {
            GameObject copy = new GameObject(original.name) { tag = original.tag, active = original.active };
            copies[original] = copy;
            copies[original.transform] = copy.transform;
            copy.transform.SetParent(parent, false);
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localScale = original.transform.localScale;
            foreach (Component c in original.components)
            {
                if (c is Transform) continue;
                Component k = copy.Attach(c.Copy());
                if (k is MonoBehaviour b) b.awoken = b.started = false;
                copies[c] = k;
            }
            for (int i = 0; i < original.transform.childCount; i++)
                Clone(original.transform.GetChild(i).gameObject, copy.transform, copies);
            return copy;
        }
    }
}
