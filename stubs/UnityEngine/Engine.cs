// A plain stand-in for the Unity engine: the frame loop that drives the scripts the way Unity
// does, and the host's calls to reset the scene and run frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(Object target, float at)> destroys = new List<(Object, float)>();
        internal static int frame;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        // One frame of the given length: Start, physics and contacts, Update, coroutines, then the
        // Destroys that are due and a scene load that was asked for.
        public static void Frame(float seconds)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (var behaviour in Behaviours().Where(b => b.enabled && !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            Physics2D.Simulate(Time.deltaTime);
            foreach (var behaviour in Behaviours().Where(b => b.enabled && b.started))
            {
                Send(behaviour, "Update");
            }
            foreach (var behaviour in Behaviours())
            {
                foreach (var routine in behaviour.routines.ToArray())
                {
                    if (frame >= routine.resumeFrame && Time.time >= routine.resumeAt && behaviour.routines.Contains(routine) && !Step(routine))
                    {
                        behaviour.routines.Remove(routine);
                    }
                }
            }
            foreach (var due in destroys.Where(d => d.at <= Time.time).ToArray())
            {
                destroys.Remove(due);
                Remove(due.target);
            }
            if (SceneManager.pending != null)
            {
                objects.Where(g => !g.kept).ToList().ForEach(Remove);
                SceneManager.active = SceneManager.pending.Value;
                SceneManager.pending = null;
            }
            Input.down.Clear();
        }

        // Empties the scene and PlayerPrefs and sets time back to its start.
        public static void Reset()
        {
            objects.ToList().ForEach(Remove);
            destroys.Clear();
            Physics2D.contacts.Clear();
            PlayerPrefs.DeleteAll();
            Time.timeScale = 1;
            Time.time = Time.deltaTime = 0;
            Input.held.Clear();
            Input.down.Clear();
            Application.quitCalled = false;
            SceneManager.active = default;
            SceneManager.pending = null;
            AudioListener.volume = 1;
        }

        // Takes an object out of the scene so that it serves as a prefab for Instantiate.
        public static void Asset(GameObject prefab) { objects.Remove(prefab); }

        static MonoBehaviour[] Behaviours() { return Object.FindObjectsOfType<MonoBehaviour>(); }

        static void Remove(Object target)
        {
            target.destroyed = true;
            if (target is GameObject g)
            {
                g.components.ForEach(c => c.destroyed = true);
                objects.Remove(g);
            }
            else
            {
                ((Component)target).gameObject.components.Remove((Component)target);
            }
        }

        // Calls a script's method by name, private ones too, as Unity's messages do.
        internal static void Send(MonoBehaviour target, string name, object argument = null)
        {
            var key = (target.GetType(), name);
            if (!methods.TryGetValue(key, out var method))
            {
                methods[key] = method = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            try
            {
                method?.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                // As in Unity, a script's exception is logged and the frame goes on.
                Debug.LogError(e.InnerException);
            }
        }

        internal static void SendAll(GameObject target, string name, object argument)
        {
            foreach (var behaviour in target.components.OfType<MonoBehaviour>().ToArray())
            {
                Send(behaviour, name, argument);
            }
        }

        // Runs a coroutine to its next yield: WaitForSeconds waits in game time, anything else a frame.
        internal static bool Step(Routine routine)
        {
            try
            {
                if (!routine.body.MoveNext())
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                return false;
            }
            routine.resumeFrame = frame + 1;
            routine.resumeAt = routine.body.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
            return true;
        }
    }
}
