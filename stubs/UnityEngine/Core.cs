// Stand-in for the Unity engine's object model and frame loop (UnityEngine.Object, GameObject, Component,
// Transform, Behaviour, MonoBehaviour). Not Unity: a small replacement written from what the game's scripts
// and host/ call, so that the scripts run in a console program.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // A deep copy of the object and its children, with references into the original pointed at their copies.
        public static GameObject Instantiate(GameObject original)
        {
            var copies = new Dictionary<Object, Object>();
            Engine.suspendAwake++;
            GameObject copy = Copy(original, null, copies);
            Engine.suspendAwake--;
            foreach (Component component in copies.Values.OfType<Component>())
            {
                Remap(component, copies);
            }
            Engine.AwakePending();
            return copy;
        }

        static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> copies)
        {
            // The copy keeps the source's name, whereas Unity names a clone after the original
            // with (Clone) added.
            var copy = new GameObject(source.name) { tag = source.tag, active = source.active };
            copy.transform.localScale = source.transform.localScale;
            copy.transform.position = source.transform.position;
            copies[source] = copy;
            copies[source.transform] = copy.transform;
            foreach (Component component in source.components.Where(c => !(c is Transform)))
            {
                Component clone = component.Clone();
                copies[component] = clone;
                copy.Attach(clone);
            }
            if (parent != null)
            {
                copy.transform.SetParent(parent);
            }
            foreach (Transform child in source.transform.children)
            {
                Copy(child.gameObject, copy.transform, copies);
            }
            return copy;
        }

        static void Remap(Component component, Dictionary<Object, Object> copies)
        {
            for (Type type = component.GetType(); type != typeof(Object); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(component);
                    if (value is Object reference && copies.TryGetValue(reference, out Object copy))
                    {
                        field.SetValue(component, copy);
                    }
                    else if (value is IList list && field.FieldType.IsGenericType && typeof(Object).IsAssignableFrom(field.FieldType.GetGenericArguments()[0]))
                    {
                        var copied = (IList)Activator.CreateInstance(field.FieldType);
                        foreach (object item in list)
                        {
                            copied.Add(item is Object o && copies.TryGetValue(o, out Object c) ? c : item);
                        }
                        field.SetValue(component, copied);
                    }
                }
            }
        }

        // Takes a GameObject and its children out of the scene.
        public static void Destroy(Object obj)
        {
            // A component passed here removes its whole GameObject, and at once; Unity removes
            // only that component, after the current frame's updates.
            GameObject gameObject = obj as GameObject ?? ((Component)obj).gameObject;
            gameObject.transform.Siblings().Remove(gameObject.transform);
            gameObject.MarkDestroyed();
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject gameObject = target as GameObject ?? ((Component)target).gameObject;
            gameObject.kept = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool active = true;
        internal bool destroyed;
        internal bool kept;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Engine.roots.Add(transform);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            // Only Awake is triggered here; Unity also calls OnEnable or OnDisable when the active
            // state changes.
            active = value;
            Engine.AwakePending();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            Attach(component);
            Engine.AwakePending();
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// An undefined tag gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.FindAll<Transform>().Select(t => t.gameObject).FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                Engine.behaviours.Add(behaviour);
            }
        }

        internal void MarkDestroyed()
        {
            destroyed = true;
            Engine.behaviours.RemoveAll(b => b.gameObject == this);
            foreach (Transform child in transform.children)
            {
                child.gameObject.MarkDestroyed();
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag
        {
            get => gameObject.tag;
            set => gameObject.tag = value;
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual Component Clone()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Transform : Component, IEnumerable
    {
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 position;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }
        public int childCount => children.Count;

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform newParent)
        {
            SetParent(newParent, true);
        }

        /// <summary>
        /// worldPositionStays is ignored and position and scale stay as they were, where Unity with
        /// true adjusts the local values to keep the world ones.
        /// </summary>
        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Siblings().Remove(this);
            parent = newParent;
            Siblings().Add(this);
            Engine.AwakePending();
        }

        public void SetAsLastSibling()
        {
            Siblings().Remove(this);
            Siblings().Add(this);
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToList().GetEnumerator();
        }

        internal List<Transform> Siblings()
        {
            return parent == null ? Engine.roots : parent.children;
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// enabled is a plain field, so changing it calls no OnEnable or OnDisable, unlike Unity.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        // Calls the named method (private ones too) once that much frame time has passed.
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Call(Engine.time + time, Engine.sequence++, this, methodName));
        }

        internal override Component Clone()
        {
            var clone = (MonoBehaviour)base.Clone();
            clone.awoken = false;
            clone.started = false;
            return clone;
        }
    }

    // The frame loop that the Unity player runs: scenes, Awake, Start, Update, Invoke. The host drives it.
    public static class Engine
    {
        internal record Call(float due, long order, MonoBehaviour target, string method);

        internal static readonly List<Transform> roots = new List<Transform>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Call> invokes = new List<Call>();
        internal static long sequence;
        internal static int suspendAwake;
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static int? sceneToLoad;

        public const float deltaTime = 0.02f;
        public static float time { get; private set; }
        public static bool quitting { get; internal set; }
        public static readonly List<Exception> errors = new List<Exception>();

        public static IReadOnlyList<Transform> Roots => roots;
        public static bool Busy => invokes.Count > 0 || sceneToLoad != null;

        public static void RegisterScene(int buildIndex, Action build)
        {
            scenes[buildIndex] = build;
        }

        public static IEnumerable<T> FindAll<T>()
        {
            return roots.ToList().SelectMany(r => All(r)).SelectMany(t => t.gameObject.components.OfType<T>());
        }

        static IEnumerable<Transform> All(Transform transform)
        {
            return new[] { transform }.Concat(transform.children.ToList().SelectMany(All));
        }

        // Everything goes: objects, pending calls and the scene to load. Time starts again at zero.
        public static void Reset()
        {
            foreach (Transform root in roots.ToList())
            {
                root.gameObject.MarkDestroyed();
            }
            roots.Clear();
            behaviours.Clear();
            invokes.Clear();
            errors.Clear();
            sceneToLoad = null;
            time = 0;
            quitting = false;
        }

        internal static void RequestLoad(int buildIndex)
        {
            sceneToLoad = buildIndex;
        }

        public static void Frame()
        {
            foreach (MonoBehaviour behaviour in behaviours.ToList())
            {
                if (!behaviour.started && behaviour.awoken && Live(behaviour))
                {
                    behaviour.started = true;
                    Run(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours.ToList())
            {
                if (behaviour.started && Live(behaviour))
                {
                    Run(behaviour, "Update");
                }
            }
            time += deltaTime;
            foreach (Call call in invokes.Where(c => c.due <= time).OrderBy(c => c.due).ThenBy(c => c.order).ToList())
            {
                invokes.Remove(call);
                if (!call.target.gameObject.destroyed)
                {
                    Run(call.target, call.method);
                }
            }
            if (sceneToLoad is int next)
            {
                sceneToLoad = null;
                Load(next);
            }
        }

        static void Load(int buildIndex)
        {
            foreach (Transform root in roots.Where(r => !r.gameObject.kept).ToList())
            {
                Object.Destroy(root.gameObject);
            }
            invokes.RemoveAll(c => c.target.gameObject.destroyed);
            suspendAwake++;
            scenes[buildIndex]();
            suspendAwake--;
            AwakePending();
        }

        static bool Live(MonoBehaviour behaviour)
        {
            return behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        internal static void AwakePending()
        {
            if (suspendAwake > 0)
            {
                return;
            }
            foreach (MonoBehaviour behaviour in behaviours.ToList())
            {
                if (!behaviour.awoken && behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.awoken = true;
                    Run(behaviour, "Awake");
                }
            }
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        static void Run(MonoBehaviour behaviour, string name)
        {
            Type type = behaviour.GetType();
            if (!methods.TryGetValue((type, name), out MethodInfo method))
            {
                for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                }
                methods[(type, name)] = method;
            }
            try
            {
                method?.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                errors.Add(e.InnerException);
                Console.Error.WriteLine(e.InnerException);
            }
        }
    }
}
