// Stand-in for the Unity engine's scene objects (not Unity itself): Object, GameObject,
// Component, Transform and MonoBehaviour, with only the members that the game's scripts call.
// A GameObject made with new joins the scene; one made with GameObject.Prefab stays outside it
// until Instantiate copies it in. Engine.Frame runs the scene.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;

        public virtual string name { get => objectName; set => objectName = value; }

        // Copies the object with its components and children into the scene.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = original.Copy(null);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.name = original.name + "(Clone)";
            return copy;
        }

        // Takes a GameObject, with its children, out of the scene.
        public static void Destroy(Object obj)
        {
            // Only a GameObject is removed, and at once; any other Object, such as a component, is
            // ignored here, while Unity destroys components too and delays destruction until after
            // the current Update loop.
            GameObject gameObject = obj as GameObject;
            if (gameObject == null) return;
            gameObject.transform.SetParent(null);
            gameObject.Remove();
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;
        bool active = true;

        public string tag = "Untagged";

        public GameObject(string name) : this(name, true) { }

        GameObject(string name, bool inScene)
        {
            this.name = name;
            this.inScene = inScene;
            AddComponent<Transform>();
            if (inScene) scene.Add(this);
        }

        // A prefab: outside the scene, it gets no Start or Update and FindWithTag does not see it.
        public static GameObject Prefab(string name) { return new GameObject(name, false); }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && inScene && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only sets the flag; Unity also calls OnEnable or OnDisable on the object's behaviours,
        /// which this stub never does.
        /// </summary>
        public void SetActive(bool value) { active = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.owner = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component component in components)
                if (component is T found) return found;
            return null;
        }

        // Itself first, then its children depth first.
        public T GetComponentInChildren<T>() where T : class
        {
            T found = GetComponent<T>();
            // Inactive children are searched too, while Unity's GetComponentInChildren without
            // includeInactive skips inactive objects.
            for (int i = 0; found == null && i < transform.children.Count; i++)
                found = transform.children[i].gameObject.GetComponentInChildren<T>();
            return found;
        }

        public static GameObject FindWithTag(string tag)
        {
            // A tag that is not defined gives null in this stub, unlike Unity, which throws.
            return scene.Find(o => o.tag == tag && o.activeInHierarchy);
        }

        // Calls the method of that name, private ones too, on each behaviour of the object.
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // Every component is tried, not only behaviours, and with no receiver nothing
                // happens, while Unity's default logs an error.
                if (method != null) method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }

        internal GameObject Copy(Transform parent)
        {
            GameObject copy = new GameObject(name, true) { tag = tag, active = active };
            copy.components.Clear();
            foreach (Component component in components)
                copy.components.Add(component.CopyTo(copy));
            copy.transform.parent = parent;
            parent?.children.Add(copy.transform);
            foreach (Transform child in transform.children)
                child.gameObject.Copy(copy.transform);
            return copy;
        }

        internal void Remove()
        {
            inScene = false;
            scene.Remove(this);
            foreach (Transform child in transform.children)
                child.gameObject.Remove();
        }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject => owner;
        public Transform transform => owner.transform;
        public override string name { get => owner.name; set => owner.name = value; }

        public T GetComponent<T>() where T : class { return owner.GetComponent<T>(); }
        public T GetComponentInChildren<T>() where T : class { return owner.GetComponentInChildren<T>(); }

        internal virtual Component CopyTo(GameObject copy)
        {
            // A shallow copy: fields that refer to objects in the copied hierarchy still point at
            // the original's, whereas Unity's Instantiate remaps them to the clone.
            Component component = (Component)MemberwiseClone();
            component.owner = copy;
            return component;
        }
    }

    public class Transform : Component
    {
        internal Transform parent;
        internal List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        Vector3 lossyScale => parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale);

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + parent.rotation * Vector3.Scale(parent.lossyScale, localPosition);
            set
            {
                if (parent == null) { localPosition = value; return; }
                Vector3 local = Quaternion.Inverse(parent.rotation) * (value - parent.position), scale = parent.lossyScale;
                localPosition = new Vector3(local.x / scale.x, local.y / scale.y, local.z / scale.z);
            }
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        public Vector3 localEulerAngles => localRotation.eulerAngles;
        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 right => rotation * Vector3.right;
        public Vector3 up => rotation * Vector3.up;

        // Turns about the axis, read in the object's own frame.
        public void Rotate(Vector3 axis, float angle) { localRotation = localRotation * Quaternion.AngleAxis(angle, axis); }

        // Keeps the world position and rotation.
        public void SetParent(Transform newParent)
        {
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
            position = worldPosition;
            rotation = worldRotation;
        }

        internal override Component CopyTo(GameObject copy)
        {
            Transform transform = (Transform)base.CopyTo(copy);
            transform.parent = null;
            transform.children = new List<Transform>();
            return transform;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.Run(this, routine); }

        /// <summary>
        /// Writes to the console; Unity's print goes to Debug.Log.
        /// </summary>
        public static void print(object message) { System.Console.WriteLine(message); }

        internal override Component CopyTo(GameObject copy)
        {
            MonoBehaviour behaviour = (MonoBehaviour)base.CopyTo(copy);
            behaviour.started = false;
            return behaviour;
        }

        // Start and Update are found by name, private ones too, as Unity does.
        internal void Call(string methodName)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, System.Type.EmptyTypes)?.Invoke(this, null);
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float resumeAt;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class SerializeField : System.Attribute { }
}
