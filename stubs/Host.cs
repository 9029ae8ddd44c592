// The host's part of the Unity stand-in, which Unity's API does not show: the scene's objects, one entry that runs
// a frame as Unity does, prefabs that do not play themselves, and a reset for tests. Input is set on Input's fields.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static int nextLevel = -1;
        internal static bool quitAsked;

        public static bool QuitAsked { get { return quitAsked; } }

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float wait;
            public int frame;

            public bool Step()
            {
                if (!body.MoveNext())
                    return false;
                // Any other yielded value waits one frame here, unlike Unity, which waits on a
                // yielded coroutine until it ends.
                wait = body.Current is WaitForSeconds w ? w.seconds : 0;
                return true;
            }
        }

        // Takes a built object out of the scene: it does not play, and Instantiate clones it.
        public static Transform Prefab(GameObject g)
        {
            scene.Remove(g);
            g.transform.children.ForEach(k => Prefab(k.gameObject));
            return g.transform;
        }

        // The components of the scene's active objects, as FindObjectsOfType gives them.
        public static List<T> All<T>() where T : Component
        {
            return scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToList();
        }

        static bool Alive(MonoBehaviour b) { return b && b.gameObject.activeInHierarchy; }

        internal static void Wake(MonoBehaviour b)
        {
            if (!b.awake && Alive(b))
            {
                b.awake = true;
                b.Call("Awake");
            }
        }

        // Awake, Start, Update, coroutines, the bodies' motion; then the input is spent and a level load clears the scene.
        public static void Frame(float seconds = 0.02f)
        {
            Time.frameCount++;
            Time.frameTime = seconds;
            All<MonoBehaviour>().ForEach(Wake);
            foreach (MonoBehaviour b in All<MonoBehaviour>())
                if (!b.started && b.enabled && Alive(b))
                {
                    b.started = true;
                    b.Call("Start");
                }
            foreach (MonoBehaviour b in All<MonoBehaviour>())
                if (b.enabled && Alive(b))
                    b.Call("Update");
            foreach (Routine r in routines.ToList())
                if (!Alive(r.owner) || r.frame != Time.frameCount && (r.wait -= Time.deltaTime) <= 0 && !r.Step())
                    routines.Remove(r);
            foreach (Rigidbody body in All<Rigidbody>())
                body.transform.position += body.velocity * Time.deltaTime;
            Input.touches = new Touch[0];
            Input.buttonsDown.Clear();
            if (nextLevel >= 0)
            {
                Clear();
                Application.loadedLevel = nextLevel;
                nextLevel = -1;
            }
        }

        static void Clear()
        {
            scene.ToList().ForEach(Object.Kill);
            routines.Clear();
        }

        // A fresh start: no scene, no saved data, no input, time running.
        public static void Reset()
        {
            Clear();
            PlayerPrefs.DeleteAll();
            Time.timeScale = 1;
            QualitySettings.masterTextureLimit = 0;
            Input.acceleration = Vector3.zero;
            Input.axes.Clear();
            Application.loadedLevel = 0;
            nextLevel = -1;
            quitAsked = false;
        }
    }
}
