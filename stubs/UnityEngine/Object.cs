// Stand-in for the Unity engine: objects, components and the scene they live in.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        /// <summary>
        /// Clones a GameObject with its components and children. References inside the clone that
        /// pointed into the original point to the clone's own parts.
        /// </summary>
        public static GameObject Instantiate(GameObject original)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = original.Copy(null, map);
            copy.name = original.name + "(Clone)";
            foreach (Component part in map.Values.OfType<Component>().Where(part => !(part is Transform)))
            {
                for (var type = part.GetType(); type != typeof(Component); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (field.GetValue(part) is Object target && map.TryGetValue(target, out Object own))
                            field.SetValue(part, own);
                    }
                }
            }
            return copy;
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Instantiate(original);
            // The rotation argument is ignored in this stub, while Unity also gives the clone that
            // rotation.
            copy.transform.position = position;
            return copy;
        }

        internal Component CloneOnto(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.Attach(owner);
            return copy;
        }

        /// <summary>Removes a GameObject (with its children) or a component at the end of the frame.</summary>
        public static void Destroy(Object obj, float t = 0) => Engine.Destroy(obj, t);
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        /// <summary>
        /// This stub accepts any string as a tag, whereas Unity throws when a tag that is not
        /// defined in the project is set.
        /// </summary>
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.Attach(this);
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
            if (!value) Engine.StopInactiveCoroutines();
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
                if (component is T found) return found;
            return default;
        }

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            component.Attach(this);
            return component;
        }

        public static GameObject Find(string name) => Engine.FindActive(go => go.name == name);

        public static GameObject FindWithTag(string tag) => Engine.FindActive(go => go.tag == tag);

        internal GameObject Copy(Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(name) { tag = tag, active = active };
            map[this] = copy;
            map[transform] = copy.transform;
            copy.transform.position = transform.position;
            copy.transform.localScale = transform.localScale;
            copy.transform.eulerAngles = transform.eulerAngles;
            copy.transform.parent = parent;
            foreach (Component component in components)
                if (!(component is Transform)) map[component] = component.CloneOnto(copy);
            foreach (Transform child in transform.children.ToArray())
                child.gameObject.Copy(copy.transform, map);
            return copy;
        }
    }

    public class Component : Object
    {
        GameObject owner;
        internal bool awoken, started;

        public override string name { get => owner.name; set => owner.name = value; }
        public GameObject gameObject => owner;
        public Transform transform => owner.transform;
        public string tag { get => owner.tag; set => owner.tag = value; }

        public T GetComponent<T>() => owner.GetComponent<T>();
        public bool CompareTag(string tag) => owner.tag == tag;

        internal void Attach(GameObject go)
        {
            owner = go;
            awoken = started = destroyed = false;
            go.components.Add(this);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        public static void print(object message) => Debug.Log(message);
    }

    /// <summary>Positions are world positions; children are not moved with their parent.</summary>
    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        /// <summary>
        /// This stub keeps Euler angles exactly as set, with no rotation behind them, while Unity
        /// derives them from the rotation and reads them back normalised to 0..360.
        /// </summary>
        public Vector3 eulerAngles;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }
    }

    /// <summary>
    /// This stub's RectTransform adds nothing to Transform, unlike Unity's, which carries anchors,
    /// pivot and size.
    /// </summary>
    public class RectTransform : Transform
    {
    }

    public sealed class Coroutine
    {
    }
}
