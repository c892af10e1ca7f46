// A plain stand-in for the Unity engine, which these machines do not have: objects, components
// and transforms, with only the members that the scripts, the example and the tests call.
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
        internal bool destroyed;

        // As in Unity, a removed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);

        public static void Destroy(Object obj)
        {
            // Only a GameObject is destroyed here; passing a component does nothing, whereas
            // Unity's Destroy removes that component from its object.
            if (obj is GameObject go && go != null && !Engine.doomed.Contains(go))
                Engine.doomed.Add(go);
        }

        public static T FindObjectOfType<T>() where T : Component =>
            Engine.Active().Select(go => go.GetComponent<T>()).FirstOrDefault(c => c != null);

        // Copies the object with its children and components; references into the copied
        // hierarchy are pointed at the copy.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<Object, Object>();
            var copy = Copy(original, null, map);
            // Every field, private and unserialized ones too, is copied as is, so a list or array
            // stays shared with the original; Unity's Instantiate copies serialized fields only
            // and gives serialized lists their own copies.
            foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
                for (var type = pair.Key.GetType(); type != typeof(Component); type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        var value = field.GetValue(pair.Key);
                        field.SetValue(pair.Value, value is Object o && map.ContainsKey(o) ? map[o] : value);
                    }
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.outOfScene = false;
            if (copy.activeInHierarchy)
                copy.Activated();
            return copy;
        }

        static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(original.name) { tag = original.tag, outOfScene = parent == null, activeSelf = original.activeSelf };
            copy.transform.parentT = parent;
            parent?.children.Add(copy.transform);
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localRotation = original.transform.localRotation;
            map[original] = copy;
            map[original.transform] = copy.transform;
            foreach (var component in original.components.Skip(1))
                map[component] = copy.Add(component.GetType());
            foreach (var child in original.transform.children)
                Copy(child.gameObject, copy.transform, map);
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        internal bool outOfScene;

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            Add(typeof(Transform));
            Engine.objects.Add(this);
        }

        public bool activeSelf { get; internal set; }
        public bool activeInHierarchy => activeSelf && !destroyed &&
            (transform.parentT == null ? !outOfScene : transform.parentT.gameObject.activeInHierarchy);
        public Transform transform => (Transform)components[0];

        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            // Unlike Unity, hiding an object sends no OnDisable to its scripts; only their
            // coroutines are stopped.
            bool was = activeInHierarchy;
            activeSelf = value;
            if (!was && activeInHierarchy)
                Activated();
            else if (was)
                Engine.routines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy);
        }

        // OnEnable for the behaviours of an object that has just become active, and its children.
        internal void Activated()
        {
            foreach (var component in components.ToArray())
                component.Enabled();
            foreach (var child in transform.children.ToArray())
                if (child.gameObject.activeSelf)
                    child.gameObject.Activated();
        }

        internal Component Add(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            var component = Add(typeof(T));
            // Unity calls Awake and then OnEnable during AddComponent; this stub never sends
            // Awake.
            if (activeInHierarchy)
                component.Enabled();
            return (T)component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Only a whole-name match on an active object; unlike Unity, a name with slashes is not
        /// read as a path through the hierarchy.
        /// </summary>
        public static GameObject Find(string name) => Engine.Active().FirstOrDefault(go => go.name == name);
        public static GameObject FindWithTag(string tag) => Engine.Active().FirstOrDefault(go => go.tag == tag);
        public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal bool started;

        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T[] GetComponentsInChildren<T>()
        {
            var found = new List<T>();
            void Collect(Transform t)
            {
                if (!t.gameObject.activeInHierarchy)
                    return;
                found.AddRange(t.gameObject.components.OfType<T>());
                foreach (var child in t.children)
                    Collect(child);
            }
            Collect(transform);
            return found.ToArray();
        }

        internal virtual void Enabled() { }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field here: unlike Unity, setting it sends neither OnEnable nor OnDisable.
        /// </summary>
        public bool enabled = true;

        internal override void Enabled()
        {
            if (enabled)
                Engine.Send(this, "OnEnable");
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(string methodName)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            Engine.Resume(new Engine.Routine { owner = this, steps = (IEnumerator)method.Invoke(this, null) });
        }
    }

    public enum Space { World, Self }

    public class Transform : Component
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition = Vector3.zero;
        public Quaternion localRotation = Quaternion.identity;

        public Transform parent => parentT;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public Vector3 position
        {
            get => parentT == null ? localPosition : parentT.position + parentT.rotation * localPosition;
            set => localPosition = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * (value - parentT.position);
        }
        public Quaternion rotation
        {
            get => parentT == null ? localRotation : parentT.rotation * localRotation;
            set => localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value;
        }
        public Vector3 localEulerAngles { set => localRotation = Quaternion.Euler(value.x, value.y, value.z); }

        // Keeps the world position and rotation, as Unity does by default.
        public void SetParent(Transform newParent)
        {
            Vector3 at = position;
            Quaternion turn = rotation;
            parentT?.children.Remove(this);
            parentT = newParent;
            newParent?.children.Add(this);
            position = at;
            rotation = turn;
        }

        public void Translate(Vector3 translation, Space relativeTo = Space.Self) =>
            position += relativeTo == Space.Self ? rotation * translation : translation;

        public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
        {
            var turn = Quaternion.Euler(eulers.x, eulers.y, eulers.z);
            if (relativeTo == Space.Self)
                localRotation = localRotation * turn;
            else
                rotation = turn * rotation;
        }

        public void Rotate(Vector3 axis, float angle) => localRotation = localRotation * Quaternion.AngleAxis(angle, axis);
    }
}
