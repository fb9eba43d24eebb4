// Stand-in for the Unity engine: objects, components, the frame loop and coroutines, plain but working.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// There is no == overload here, so a destroyed object still differs from null; Unity makes
    /// destroyed objects equal null. ToString gives the bare name, where Unity appends the type in
    /// brackets.
    /// </summary>
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static GameObject Instantiate(GameObject original)
        {
            return Instantiate(original, original.transform.position, original.transform.rotation);
        }

        /// <summary>Clones the object with its children and components, moved as a whole to position.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = original.CloneTree(null, position - original.transform.position);
            clone.name = original.name + "(Clone)";
            clone.transform.rotation = rotation;
            if (clone.activeInHierarchy) clone.Wake();
            return clone;
        }

        /// <summary>Destroys at the end of the frame, or once t seconds of scaled time have passed.</summary>
        public static void Destroy(Object obj, float t = 0)
        {
            Engine.destroys.Add((obj, Time.time + t));
        }

        public static T FindObjectOfType<T>() where T : Component
        {
            return Engine.Active<T>().FirstOrDefault();
        }

        public override string ToString() { return name; }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        /// <summary>
        /// The new script is not woken here; Awake and OnEnable wait for the next Step or Wake,
        /// while Unity calls them inside AddComponent on an active object.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>Activation runs Awake and OnEnable; deactivation stops the coroutines below.</summary>
        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            bool was = activeInHierarchy;
            activeSelf = value;
            if (!was && activeInHierarchy) Wake();
            // Deactivation calls no OnDisable here, unlike Unity, which sends it to each enabled
            // script that goes inactive.
            if (was && !value)
                foreach (MonoBehaviour b in Tree().SelectMany(g => g.components).OfType<MonoBehaviour>())
                {
                    b.onEnableCalled = false;
                    Engine.StopRoutines(r => r.owner == b);
                }
        }

        /// <summary>Calls the method of that name, public or not, on every component; inactive objects get nothing.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy) return;
            bool received = false;
            foreach (Component c in components.ToList()) received |= Engine.Call(c, methodName, value);
            if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
        }

        internal IEnumerable<GameObject> Tree()
        {
            return new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.Tree()));
        }

        internal void Wake()
        {
            foreach (MonoBehaviour b in Tree().Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
                b.Wake();
        }

        internal GameObject CloneTree(Transform parent, Vector3 shift)
        {
            GameObject clone = new GameObject(name) { tag = tag, activeSelf = activeSelf };
            clone.transform.parent = parent;
            clone.transform.position = transform.position + shift;
            clone.transform.rotation = transform.rotation;
            clone.transform.localScale = transform.localScale;
            foreach (Component c in components.Where(c => !(c is Transform)))
            {
                Component copy = c.Copy();
                copy.gameObject = clone;
                clone.components.Add(copy);
            }
            foreach (Transform child in transform.children.ToList()) child.gameObject.CloneTree(clone.transform, shift);
            return clone;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        /// <summary>
        /// This is a shallow copy of every field, private ones too. Unity copies only serialized
        /// fields and points references inside the cloned hierarchy at the clone, so here copies
        /// still point at the original's objects.
        /// </summary>
        internal virtual Component Copy() { return (Component)MemberwiseClone(); }

        /// <summary>Per-frame work of engine components (physics, animation).</summary>
        internal virtual void Tick(float dt) { }
    }

    public class Transform : Component
    {
        /// <summary>
        /// Position is a world value with no link to the parent: children don't move, turn or scale
        /// with it, unlike in Unity's hierarchy.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, onEnableCalled;

        internal override Component Copy()
        {
            MonoBehaviour copy = (MonoBehaviour)base.Copy();
            copy.awoken = copy.started = copy.onEnableCalled = false;
            return copy;
        }

        internal void Wake()
        {
            if (!awoken)
            {
                awoken = true;
                Engine.Call(this, "Awake");
            }
            if (enabled && !onEnableCalled && gameObject.activeInHierarchy)
            {
                onEnableCalled = true;
                Engine.Call(this, "OnEnable");
            }
        }

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.Run(this, routine, null); }

        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, Engine.Any);
            return Engine.Run(this, (IEnumerator)method.Invoke(this, null), methodName);
        }

        public void StopCoroutine(string methodName) { Engine.StopRoutines(r => r.owner == this && r.methodName == methodName); }

        public void StopCoroutine(IEnumerator routine) { Engine.StopRoutines(r => r.routine == routine); }
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string methodName;
        internal bool done;
        float resumeAt;
        int resumeFrame;

        /// <summary>Runs to the next yield once its wait is over: a WaitForSeconds in scaled time, else one frame.</summary>
        internal void Step()
        {
            if (done || Engine.frame < resumeFrame || Time.time < resumeAt) return;
            try
            {
                done |= !routine.MoveNext();
                resumeFrame = Engine.frame + 1;
                // Any yield other than WaitForSeconds waits one frame, including a Coroutine,
                // which Unity waits on until it finishes.
                resumeAt = routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
            }
            catch (Exception e)
            {
                done = true;
                Debug.LogException(e);
            }
            if (done) Engine.routines.Remove(this);
        }
    }

    /// <summary>The host's side of the engine: one Step call advances one frame.</summary>
    public static class Engine
    {
        internal const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly List<(Object obj, float at)> destroys = new List<(Object, float)>();
        internal static int frame;
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Empties the scene and clock as a fresh start does; PlayerPrefs are read again from their file.</summary>
        public static void Reset()
        {
            objects.Clear();
            routines.Clear();
            destroys.Clear();
            touching.Clear();
            Time.time = Time.timeSinceLevelLoad = 0;
            Time.timeScale = 1;
            PlayerPrefs.values = null;
            Application.openedURL = null;
            Application.quitRequested = false;
            AndroidJavaObject.startedIntent = null;
        }

        public static void Step(float dt)
        {
            frame++;
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.timeSinceLevelLoad += Time.deltaTime;
            List<MonoBehaviour> scripts = Active<MonoBehaviour>();
            foreach (MonoBehaviour b in scripts) b.Wake();
            foreach (MonoBehaviour b in scripts.Where(b => b.enabled && !b.started && Alive(b)))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (MonoBehaviour b in scripts.Where(b => b.enabled && b.started && Alive(b))) Call(b, "Update");
            foreach (Coroutine r in routines.ToList()) r.Step();
            foreach (Component c in Active<Component>()) c.Tick(Time.deltaTime);
            // Trigger checks run once per frame after Update and coroutines and need no Rigidbody.
            // Unity runs them in fixed physics steps before Update and needs a Rigidbody on one
            // side.
            Triggers();
            // OnGUI runs once per frame here; Unity may call it several times a frame, once per
            // GUI event.
            foreach (MonoBehaviour b in Active<MonoBehaviour>().Where(b => b.enabled)) Call(b, "OnGUI");
            foreach (var d in destroys.Where(d => d.at <= Time.time).ToList())
            {
                destroys.Remove(d);
                DestroyNow(d.obj);
            }
            Input.keys.Clear();
        }

        internal static List<T> Active<T>()
        {
            return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToList();
        }

        static bool Alive(Component c) { return !c.gameObject.destroyed && c.gameObject.activeInHierarchy; }

        /// <summary>Calls a script's method by name, as the engine does, logging what it throws.</summary>
        internal static bool Call(object target, string name, object arg = null)
        {
            if (!methods.TryGetValue((target.GetType(), name), out MethodInfo method))
                methods[(target.GetType(), name)] = method = target.GetType().GetMethod(name, Any);
            if (method == null) return false;
            try
            {
                method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { arg }, null);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            return true;
        }

        internal static Coroutine Run(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            Coroutine coroutine = new Coroutine { owner = owner, routine = routine, methodName = methodName };
            routines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        internal static void StopRoutines(Func<Coroutine, bool> which)
        {
            foreach (Coroutine r in routines.Where(which).ToList())
            {
                r.done = true;
                routines.Remove(r);
            }
        }

        /// <summary>
        /// Destroying calls no OnDisable or OnDestroy here, though Unity sends both.
        /// </summary>
        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            obj.destroyed = true;
            if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
                StopRoutines(r => r.owner == component);
                return;
            }
            GameObject root = (GameObject)obj;
            foreach (GameObject g in root.Tree().ToList())
            {
                g.destroyed = true;
                objects.Remove(g);
                StopRoutines(r => r.owner.gameObject == g);
            }
            root.transform.parent = null;
        }

        /// <summary>OnTriggerEnter/Exit to both objects when bounds start or stop overlapping.</summary>
        static void Triggers()
        {
            List<Collider> colliders = Active<Collider>().Where(c => c.enabled).ToList();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if ((colliders[i].isTrigger || colliders[j].isTrigger) && colliders[i].Overlaps(colliders[j]))
                        now.Add((colliders[i], colliders[j]));
            foreach (var pair in now.Except(touching).ToList()) Touch(pair, "OnTriggerEnter");
            foreach (var pair in touching.Except(now).Where(p => Alive(p.Item1) && Alive(p.Item2)).ToList()) Touch(pair, "OnTriggerExit");
            touching = now;
        }

        static void Touch((Collider a, Collider b) pair, string message)
        {
            foreach (MonoBehaviour m in pair.a.gameObject.components.OfType<MonoBehaviour>().ToList()) Call(m, message, pair.b);
            foreach (MonoBehaviour m in pair.b.gameObject.components.OfType<MonoBehaviour>().ToList()) Call(m, message, pair.a);
        }
    }
}
