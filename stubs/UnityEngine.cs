// Stand-in for the part of Unity's UnityEngine that the game's scripts call: objects, components, messages,
// Instantiate and Destroy. Unity is the host that loads the scripts and is not rebuilt; this keeps its bookkeeping
// for real, renders nothing and solves no physics. Host.cs is the host's part that Unity's API does not show.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Keeps each object's components and Transform tree by hand: Instantiate copies a tree through
    /// Clone and a map from originals to copies, Destroy and Kill mark objects dead and drop them
    /// from Host's scene, and MonoBehaviour.Call reaches methods by reflection for SendMessage and
    /// Host.
    /// </summary>
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o) { return (object)o != null && !o.destroyed; }

        /// <summary>
        /// Destroy acts at once and calls no OnDestroy, unlike Unity, which destroys after the
        /// current Update loop and calls OnDestroy.
        /// </summary>
        public static void Destroy(Object o)
        {
            if (o is GameObject g)
            {
                g.transform.parent = null;
                Kill(g);
            }
            if (o is Component c)
            {
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
        }

        internal static void Kill(GameObject g)
        {
            g.destroyed = true;
            Host.scene.Remove(g);
            g.components.ForEach(c => c.destroyed = true);
            g.transform.children.ForEach(k => Kill(k.gameObject));
        }

        // Clones the hierarchy, copies public fields, points references into the original at the clone's
        // counterparts, places the clone and wakes it.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject clone = Clone(source, null, map);
            clone.name = source.name + "(Clone)";
            foreach (var pair in map.Where(p => p.Key is Component))
                foreach (FieldInfo f in pair.Key.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    object value = f.GetValue(pair.Key);
                    f.SetValue(pair.Value, value is Object o && map.ContainsKey(o) ? map[o] : value);
                }
            Vector3 shift = position - source.transform.position;
            foreach (Transform t in map.Values.OfType<Transform>())
                t.position += shift;
            // Only the root turns; the children are shifted but not turned with it, unlike Unity.
            clone.transform.rotation = rotation;
            foreach (MonoBehaviour b in map.Values.OfType<MonoBehaviour>())
                Host.Wake(b);
            return map[original];
        }

        static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var clone = new GameObject(source.name) { tag = source.tag, activeSelf = source.activeSelf };
            clone.transform.parent = parent;
            map[source] = clone;
            map[source.transform] = clone.transform;
            foreach (Component c in source.components.Where(c => !(c is Transform)))
                map[c] = clone.AddComponent(c.GetType());
            foreach (Transform child in source.transform.children)
                Clone(child.gameObject, clone.transform, map);
            return clone;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.scene.Add(this);
        }

        public Transform transform { get; }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public bool activeSelf { get; internal set; } = true;
        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.owner = this;
            components.Add(c);
            return c;
        }

        public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

        public static GameObject Find(string name)
        {
            return Host.scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null); }

        // Calls the method of that name on every MonoBehaviour of the object, enabled or not.
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
                b.Call(methodName, value);
        }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }

        public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }

        public void SendMessage(string methodName) { owner.SendMessage(methodName); }

        public void SendMessage(string methodName, object value) { owner.SendMessage(methodName, value); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake, started;

        public void StartCoroutine(IEnumerator routine)
        {
            var r = new Host.Routine { owner = this, body = routine, frame = Time.frameCount };
            if (r.Step())
                Host.routines.Add(r);
        }

        // The value is converted to the parameter's type, or left out where the method takes none.
        internal void Call(string methodName, object value = null)
        {
            MethodInfo m = GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length < 2);
            // A missing method is skipped silently; Unity's SendMessage logs an error by default
            // when no receiver has it.
            if (m == null)
                return;
            ParameterInfo[] p = m.GetParameters();
            object[] args = p.Length == 0 ? null : new[] {
                value == null || p[0].ParameterType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, p[0].ParameterType) };
            m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// A plain world position: moving a parent leaves its children in place, unlike Unity.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        internal readonly List<Transform> children = new List<Transform>();
        Transform up;

        public Transform parent
        {
            get { return up; }
            set
            {
                up?.children.Remove(this);
                up = value;
                up?.children.Add(this);
            }
        }

        public Vector3 forward
        {
            get
            {
                Quaternion q = rotation;
                return new Vector3(2 * (q.x * q.z + q.w * q.y), 2 * (q.y * q.z - q.w * q.x), 1 - 2 * (q.x * q.x + q.y * q.y));
            }
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        // A force applied for one physics step on a body of 1 kg.
        public void AddForce(Vector3 force) { velocity += force * Time.fixedDeltaTime; }

        public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
    }

    public class Collider : Component { }

    public class GUIElement : Behaviour
    {
        public Rect pixelInset;

        public bool HitTest(Vector3 screenPosition) { return pixelInset.Contains(screenPosition); }
    }

    public class GUIText : GUIElement
    {
        public string text;
    }

    public class GUITexture : GUIElement
    {
        public Texture texture;
        public Color color;
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class Texture : Object { }

    public class Animation : Behaviour
    {
        string playing;

        /// <summary>
        /// A name counts as playing until another is played, unlike Unity, where a clip that does
        /// not loop stops at its end.
        /// </summary>
        public bool Play(string animation)
        {
            playing = animation;
            return true;
        }

        public bool IsPlaying(string animation) { return playing == animation; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
