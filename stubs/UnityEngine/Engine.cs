/*
 * Stand-in for the Unity engine: the host side, with no Unity API. The host runs frames, reports
 * touches between colliders and key releases, and resets the engine between runs.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<(MonoBehaviour owner, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> keysPending = new HashSet<KeyCode>();
        internal static double time;
        internal static int frame;

        /// <summary>One frame: Start, Update, Invokes, coroutines, then destroys and a scene load.</summary>
        public static void Frame(float deltaTime)
        {
            frame++;
            time += deltaTime;
            Time.deltaTime = deltaTime;
            Time.unscaledDeltaTime = deltaTime;
            keysUp.UnionWith(keysPending);
            keysPending.Clear();
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour.live && !behaviour.started && !behaviour.destroyed)
                {
                    behaviour.started = true;
                    behaviour.Send("Start");
                }
            }
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour.live && behaviour.started && !behaviour.destroyed)
                {
                    behaviour.Send("Update");
                }
            }
            foreach (var invoke in invokes.ToList())
            {
                if (invoke.due <= time && invokes.Remove(invoke) && !invoke.owner.destroyed)
                {
                    invoke.owner.Send(invoke.method);
                }
            }
            // A coroutine keeps advancing after its owner is destroyed, since only deactivation
            // removes it here. Unity stops the coroutines of a destroyed behaviour.
            foreach (Coroutine coroutine in routines.ToList())
            {
                if (coroutine.due <= time && coroutine.frame < frame && routines.Contains(coroutine) && !Advance(coroutine))
                {
                    routines.Remove(coroutine);
                }
            }
            keysUp.Clear();
            DestroyQueued();
            SceneManager.Complete();
        }

        /// <summary>Drops every object, pending call, PlayerPrefs and the active scene.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToList())
            {
                Remove(go);
            }
            destroyQueue.Clear();
            invokes.Clear();
            routines.Clear();
            keysPending.Clear();
            keysUp.Clear();
            PlayerPrefs.values.Clear();
            SceneManager.Reset();
            Input.mousePosition = Vector3.zero;
            time = 0;
            frame = 0;
        }

        /// <summary>Physics reports that a and b began to overlap.</summary>
        public static void Touch(Collider2D a, Collider2D b)
        {
            if (a == null || b == null || !a.enabled || !b.enabled || !a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy)
            {
                return;
            }
            Broadcast(a.gameObject, "OnTriggerEnter2D", b);
            Broadcast(b.gameObject, "OnTriggerEnter2D", a);
        }

        /// <summary>Input.GetKeyUp(key) is true during the next frame.</summary>
        public static void KeyUp(KeyCode key)
        {
            keysPending.Add(key);
        }

        internal static bool Broadcast(GameObject go, string method, params object[] args)
        {
            bool found = false;
            foreach (MonoBehaviour behaviour in go.components.OfType<MonoBehaviour>().ToList())
            {
                found |= behaviour.Send(method, args);
            }
            return found;
        }

        internal static bool Advance(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext())
            {
                return false;
            }
            coroutine.frame = frame;
            // Any yielded value other than WaitForSeconds, a Coroutine included, resumes on the
            // next frame. Unity waits for a yielded Coroutine to finish.
            coroutine.due = time + (coroutine.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
            return true;
        }

        internal static void Refresh(GameObject go)
        {
            foreach (MonoBehaviour behaviour in go.components.OfType<MonoBehaviour>().ToList())
            {
                behaviour.Refresh();
            }
            foreach (Transform child in go.transform.children.ToList())
            {
                Refresh(child.gameObject);
            }
        }

        internal static void DestroyQueued()
        {
            while (destroyQueue.Count > 0)
            {
                Object target = destroyQueue[0];
                destroyQueue.RemoveAt(0);
                if (target is GameObject go)
                {
                    Remove(go);
                }
                else if (target is Component component && !component.destroyed)
                {
                    component.gameObject.components.Remove(component);
                    component.destroyed = true;
                }
            }
        }

        /// <summary>
        /// Destroying sends neither OnDisable nor OnDestroy. Unity calls both on the behaviours it
        /// destroys.
        /// </summary>
        internal static void Remove(GameObject go)
        {
            foreach (Transform child in go.transform.children.ToList())
            {
                Remove(child.gameObject);
            }
            go.transform.parent?.children.Remove(go.transform);
            foreach (Component component in go.components)
            {
                component.destroyed = true;
            }
            go.destroyed = true;
            objects.Remove(go);
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }
    }
}
