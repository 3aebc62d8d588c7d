// Stand-in for the Unity engine: only what the scripts and the example's host part call, doing what Unity does with it.
// No physics engine, no renderer: the host (example/) moves the bodies and sends the trigger messages.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public override string ToString() { return $"({x:F2}, {y:F2})"; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() { return $"({x:F2}, {y:F2}, {z:F2})"; }
    }

    public static class Mathf
    {
        public static float Abs(float f) { return System.Math.Abs(f); }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float fixedDeltaTime = 0.02f;
    }

    public static class Input
    {
        private static Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string axisName) { return axes.GetValueOrDefault(axisName); }

        //Stands for the keyboard: set by the host
        public static void SetAxis(string axisName, float value) { axes[axisName] = value; }
    }

    public struct Resolution
    {
        public int refreshRate;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 60 here, whereas Unity reports the display's actual rate.
        /// </summary>
        public static Resolution currentResolution { get { return new Resolution { refreshRate = 60 }; } }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class MonoBehaviour : Component { }

    public class Collider2D : Component { }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        //ForceMode2D.Force, mass 1
        public void AddForce(Vector2 force)
        {
            velocity = new Vector2(velocity.x + force.x * Time.fixedDeltaTime, velocity.y + force.y * Time.fixedDeltaTime);
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// A plain field here: moving a parent does not move its children, unlike Unity, where
        /// position is in world space and children follow.
        /// </summary>
        public Vector3 position;
        internal Transform parent;
        private List<Transform> children = new List<Transform>();

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        public void SetParent(Transform p)
        {
            parent?.children.Remove(this);
            parent = p;
            p?.children.Add(this);
        }
    }

    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public Transform transform;
        public bool activeSelf { get; private set; } = true;
        private List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        /// <summary>
        /// Only sets the flag, whereas Unity also calls OnEnable or OnDisable on the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
                if (component is T found) return found;
            return default;
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return default;
        }

        //Calls methodName, private ones too, on each MonoBehaviour of an active object
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeSelf) return;
            foreach (Component component in components)
            {
                // A message that no MonoBehaviour defines is silently ignored here, while Unity's
                // default, RequireReceiver, reports an error.
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (component is MonoBehaviour && method != null) method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }
}
