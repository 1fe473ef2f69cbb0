// Stand-in for the Unity engine, which is not rebuilt here: only the members the scripts in src/ call,
// plus the few the host in example/ needs to play Unity's part (AddComponent, GetComponent, activeSelf,
// setting Time.deltaTime, Object.EndFrame and SceneManager.requestedScene). Nothing is drawn.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static readonly List<Object> pendingDestroy = new List<Object>();
        bool destroyed;

        /// <summary>Carried out when the frame ends, as in Unity.</summary>
        public static void Destroy(Object obj)
        {
            pendingDestroy.Add(obj);
        }

        /// <summary>Host side: carries out this frame's Destroy calls.</summary>
        public static void EndFrame()
        {
            foreach (var obj in pendingDestroy)
            {
                obj.destroyed = true;
                if (obj is GameObject go)
                {
                    go.transform.SetParent(null);
                    go.components.ForEach(c => c.destroyed = true);
                }
            }
            pendingDestroy.Clear();
        }

        /// <summary>A full copy of the original's GameObject and its children; references inside it point at the copies.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var copies = new Dictionary<Object, Object>();
            var copy = Copy(((Component)(Object)original).gameObject, copies);
            copy.transform.position = position;
            foreach (var component in copies.Values)
            {
                foreach (var field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (field.GetValue(component) is Object value && copies.TryGetValue(value, out var replacement))
                    {
                        field.SetValue(component, replacement);
                    }
                }
            }
            return (T)copies[original];
        }

        static GameObject Copy(GameObject original, Dictionary<Object, Object> copies)
        {
            var copy = new GameObject();
            copy.SetActive(original.activeSelf);
            copies[original.transform] = copy.transform;
            foreach (var component in original.components)
            {
                if (component is Transform) continue;
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
                copies[component] = clone;
            }
            foreach (var child in original.transform.children)
            {
                Copy(child.gameObject, copies).transform.SetParent(copy.transform);
            }
            return copy;
        }

        // As in Unity, a destroyed object compares equal to null.
        static bool Alive(Object obj) => !ReferenceEquals(obj, null) && !obj.destroyed;
        public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component { }

    public class ScriptableObject : Object { }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public GameObject()
        {
            transform = (Transform)AddComponent(typeof(Transform));
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public Component AddComponent(System.Type type)
        {
            var component = (Component)System.Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parent;
        public Vector3 position { get; set; }
        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform value)
        {
            parent?.children.Remove(this);
            parent = value;
            parent?.children.Add(this);
        }
    }

    public struct Vector3
    {
        public float x, y, z;
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion identity => new Quaternion { w = 1 };
    }

    public class HeaderAttribute : System.Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class CreateAssetMenuAttribute : System.Attribute
    {
        public string fileName { get; set; }
        public string menuName { get; set; }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        /// <summary>The upper bound is left out.</summary>
        public static int Range(int minInclusive, int maxExclusive) => generator.Next(minInclusive, maxExclusive);
    }

    public static class Time
    {
        /// <summary>Set by the host before each frame.</summary>
        public static float deltaTime { get; set; }
    }

    public class Canvas : Component
    {
        /// <summary>Nothing is laid out in the stand-in.</summary>
        public static void ForceUpdateCanvases() { }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text { get; set; } = "";
    }

    public class Image : Component
    {
        float fill;
        public float fillAmount
        {
            get => fill;
            set => fill = System.Math.Clamp(value, 0f, 1f);
        }
    }

    public class ScrollRect : Component
    {
        public float verticalNormalizedPosition { get; set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Host side: the scene to load once the frame ends, or null.</summary>
        public static string requestedScene;

        public static void LoadScene(string sceneName)
        {
            requestedScene = sceneName;
        }
    }
}

// Three scripts import this namespace; it has no members.
namespace UnityEngine.AI { }
