// Stand-in for Unity's engine, not Unity itself: objects, components and behaviours,
// with only the members that the game's scripts and their host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal static List<GameObject> liveObjects = new List<GameObject>();
        static List<GameObject> toDestroy = new List<GameObject>();
        bool destroyed;

        public virtual string name { get; set; }

        // As in Unity, the object goes at the end of the frame.
        public static void Destroy(Object obj)
        {
            toDestroy.Add((GameObject)obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).keptOnLoad = true;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return liveObjects.SelectMany(go => go.components).OfType<T>().ToArray();
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return FindObjectsOfType<T>().FirstOrDefault();
        }

        public static Object FindObjectOfType(Type type)
        {
            return FindObjectsOfType<Object>().FirstOrDefault(type.IsInstanceOfType);
        }

        internal static void DestroyPending()
        {
            foreach (GameObject go in toDestroy)
            {
                DestroyNow(go);
            }
            toDestroy.Clear();
        }

        internal static void DestroyNow(GameObject go)
        {
            go.destroyed = true;
            foreach (Component component in go.components)
            {
                component.destroyed = true;
            }
            liveObjects.Remove(go);
        }

        // A destroyed object counts as null, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            bool aGone = (object)a == null || a.destroyed;
            bool bGone = (object)b == null || b.destroyed;
            if (aGone || bGone)
            {
                return aGone && bGone;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object exists)
        {
            return exists != null;
        }

        public override bool Equals(object other)
        {
            return base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool keptOnLoad;
        public string tag = "Untagged";
        public int layer;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            liveObjects.Add(this);
        }

        public static GameObject Find(string name)
        {
            return liveObjects.FirstOrDefault(go => go.name == name);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                behaviour.Call("Awake");
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public string tag
        {
            get { return gameObject.tag; }
        }

        public override string name
        {
            get { return gameObject.name; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T[] GetComponents<T>()
        {
            return gameObject.GetComponents<T>();
        }

        // Calls the method of that name, private ones too, on every behaviour of this object.
        public void SendMessage(string methodName, params object[] args)
        {
            foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>())
            {
                behaviour.Call(methodName, args);
            }
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        Vector3 rotation;

        // Kept between 0 and 360 degrees, as Unity reads them back.
        public Vector3 eulerAngles
        {
            get { return rotation; }
            set { rotation = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
        }

        static float Wrap(float angle)
        {
            return (angle % 360f + 360f) % 360f;
        }
    }

    public class MonoBehaviour : Component
    {
        static List<(MonoBehaviour owner, IEnumerator routine, int frame)> coroutines = new List<(MonoBehaviour, IEnumerator, int)>();
        internal bool started;

        // Runs to the first yield now, then a step each frame after Update until it ends or its object goes.
        public void StartCoroutine(IEnumerator routine)
        {
            if (Step(routine))
            {
                coroutines.Add((this, routine, Time.frameCount));
            }
        }

        internal static void RunCoroutines()
        {
            foreach (var coroutine in coroutines.ToArray())
            {
                if (coroutine.frame == Time.frameCount)
                {
                    continue;
                }
                if (!coroutine.owner || !Step(coroutine.routine))
                {
                    coroutines.Remove(coroutine);
                }
            }
        }

        static bool Step(IEnumerator routine)
        {
            try
            {
                return routine.MoveNext();
            }
            catch (Exception exception)
            {
                Print(exception);
                return false;
            }
        }

        // Unity's messages (Awake, Start, Update, ...) are called by name; a script's exception is printed and the frame goes on.
        internal void Call(string message, params object[] args)
        {
            MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
            {
                return;
            }
            try
            {
                method.Invoke(this, args);
            }
            catch (TargetInvocationException exception)
            {
                Print(exception.InnerException);
            }
        }

        static void Print(Exception exception)
        {
            Console.WriteLine(exception.GetType().Name + ": " + exception.Message);
        }
    }
}
