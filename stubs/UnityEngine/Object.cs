// Plain stand-in for the Unity engine: objects, components and behaviours. It holds only what the
// game's scripts call; the scene, the frames and the messages are run by PlayMode.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string m_Name;
        internal bool destroyed;

        public virtual string name { get { return m_Name; } set { m_Name = value; } }

        // A destroyed object compares equal to null and is false as a bool, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object exists) { return exists != null; }

        public override bool Equals(object other) { return other is Object o ? this == o : other == null && this == null; }

        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>
        /// The first such component on an active object of the scene, in the order of creation.
        /// </summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in PlayMode.objects)
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.components)
                {
                    if (c is T found) return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Clones a GameObject with its components and children into the scene; the clone is
        /// woken at once.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            // Only a GameObject can be cloned in this stub: a component passed in makes the cast
            // null and the call throws. Unity instead clones the component's whole object and
            // returns the matching component of the clone.
            GameObject copy = (original as GameObject).Clone(null);
            PlayMode.Wake(copy);
            return copy as T;
        }

        public static void DestroyImmediate(Object obj)
        {
            // Components are ignored here, while Unity's DestroyImmediate also removes a single
            // component.
            if (obj is GameObject go && go) go.Destroy();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool m_Active = true;
        public string tag = "Untagged";

        /// <summary>
        /// A new object joins the loaded scene.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            PlayMode.objects.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }

        public bool activeSelf { get { return m_Active; } }

        public bool activeInHierarchy
        {
            get { return m_Active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            m_Active = value;
            // Deactivating sends no OnDisable, and reactivating a behaviour that was woken before
            // sends no second OnEnable, since Wake only moves stages forward; Unity sends both
            // each time.
            if (activeInHierarchy) PlayMode.Wake(this);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T found) return found;
            }
            return default(T);
        }

        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            foreach (Transform child in transform.children)
            {
                if (found != null) break;
                if (child.gameObject.activeInHierarchy) found = child.gameObject.GetComponentInChildren<T>();
            }
            return found;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            if (c is MonoBehaviour b && activeInHierarchy) PlayMode.Wake(new[] { b });
            return c;
        }

        public bool CompareTag(string tag) { return this.tag == tag; }

        /// <summary>
        /// The first active object of the scene with this name.
        /// </summary>
        public static GameObject Find(string name)
        {
            return PlayMode.objects.Find(go => go.name == name && go.activeInHierarchy);
        }

        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name) { tag = tag, m_Active = m_Active };
            copy.transform.parent = parent;
            copy.transform.position = transform.position;
            copy.transform.rotation = transform.rotation;
            copy.transform.localScale = transform.localScale;
            for (int i = 1; i < components.Count; i++)
            {
                copy.components.Add(components[i].CloneTo(copy));
            }
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.Clone(copy.transform);
            }
            return copy;
        }

        internal void Destroy()
        {
            if (destroyed) return;
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.Destroy();
            }
            transform.parent = null;
            foreach (Component c in components)
            {
                // Only OnDestroy is sent, and only to behaviours past Awake; Unity sends OnDisable
                // first to the enabled ones.
                if (c is MonoBehaviour b && b.stage > 0) PlayMode.Send(b, "OnDestroy");
            }
            destroyed = true;
            foreach (Component c in components) c.destroyed = true;
            PlayMode.objects.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }

        public bool CompareTag(string tag) { return gameObject.CompareTag(tag); }

        internal Component CloneTo(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            if (copy is MonoBehaviour b)
            {
                b.stage = 0;
                b.coroutines = new List<Coroutine>();
            }
            return copy;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;
        internal readonly List<Transform> children = new List<Transform>();
        Transform m_Parent;

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

        public Transform parent
        {
            get { return m_Parent; }
            set
            {
                m_Parent?.children.Remove(this);
                m_Parent = value;
                value?.children.Add(this);
            }
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Setting this sends neither OnEnable nor OnDisable, unlike Unity.
        /// </summary>
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// 0 new, 1 after Awake, 2 after OnEnable, 3 after Start.
        /// </summary>
        internal int stage;
        internal List<Coroutine> coroutines = new List<Coroutine>();

        /// <summary>
        /// Runs the routine to its first yield; PlayMode resumes it on later frames.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(routine);
            coroutines.Add(coroutine);
            coroutine.Step();
            if (coroutine.done) coroutines.Remove(coroutine);
            return coroutine;
        }

        public void StopAllCoroutines()
        {
            coroutines.Clear();
        }
    }

    public sealed class Coroutine
    {
        readonly IEnumerator routine;
        int frame;
        float time;
        internal bool done;

        internal Coroutine(IEnumerator routine) { this.routine = routine; }

        /// <summary>
        /// yield return null resumes next frame; WaitForSeconds once that much game time has passed.
        /// </summary>
        internal bool Ready { get { return PlayMode.frameCount > frame && Time.time >= time; } }

        internal void Step()
        {
            done = true; // a routine that throws is over
            done = !routine.MoveNext();
            frame = PlayMode.frameCount;
            // Only WaitForSeconds delays a routine here. Any other yielded value, a Coroutine
            // included, resumes it on the next frame, whereas Unity waits until a yielded
            // Coroutine has finished.
            time = routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0f;
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
