// Stand-in for the Unity engine, which is the host and is not rebuilt here: only the members
// this project calls, each behaving as the engine does for that call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // As in the engine, the object goes at the end of the frame.
        public static void Destroy(Object obj)
        {
            StandIn.toDestroy.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject gameObject = target as GameObject ?? ((Component)target).gameObject;
            gameObject.kept = true;
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject gameObject in GameObject.all)
            {
                foreach (Component component in gameObject.components)
                {
                    if (type.IsInstanceOfType(component))
                    {
                        return component;
                    }
                }
            }
            return null;
        }

        internal virtual void DestroyNow()
        {
            destroyed = true;
        }

        // Unity's null rules: a destroyed object equals null and converts to false.
        public static implicit operator bool(Object obj)
        {
            return !(obj is null) && !obj.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            return a ? ReferenceEquals(a, b) : !b;
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return this == other as Object;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> all = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        internal bool kept;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
            transform = AddComponent<Transform>();
        }

        // Awake runs at once, as the engine does when a component is added.
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.name = name;
            component.gameObject = this;
            components.Add(component);
            StandIn.Send(component, "Awake");
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        internal override void DestroyNow()
        {
            base.DestroyNow();
            all.Remove(this);
            foreach (Component component in components)
            {
                component.DestroyNow();
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public class Transform : Component
    {
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        // Runs to the first yield at once; the rest is stepped by the frame loop.
        public void StartCoroutine(IEnumerator routine)
        {
            StandIn.Resume(new StandIn.Coroutine { owner = this, routine = routine });
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    // Counts scaled time, so it never ends while Time.timeScale is 0.
    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
