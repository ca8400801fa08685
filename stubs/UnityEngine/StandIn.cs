// Stand-in only, not part of the Unity engine's surface: plays the engine's frame loop for the
// example and the tests.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class StandIn
    {
        // The lines the last frame drew.
        public static List<string> screen = new List<string>();
        internal static bool backPressed;
        internal static List<Object> toDestroy = new List<Object>();
        static bool tapped;
        static float tapX, tapY;
        static List<Coroutine> coroutines = new List<Coroutine>();

        internal class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public float resumeAt;
        }

        // Taps the screen at (x, y) in the next frame.
        public static void Tap(float x, float y)
        {
            tapped = true;
            tapX = x;
            tapY = y;
        }

        // Presses the back key in the next frame.
        public static void PressBack()
        {
            backPressed = true;
        }

        // One frame of the given length: time, Start and Update, coroutines, one GUI pass.
        public static void RunFrame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            MonoBehaviour[] behaviours = Behaviours();
            // As in the engine, an object destroyed before its first frame gets no Start.
            foreach (MonoBehaviour behaviour in behaviours.Where(b => b && !b.started && !toDestroy.Contains(b.gameObject)))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in behaviours.Where(b => b))
            {
                Send(behaviour, "Update");
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (!coroutine.owner)
                {
                    coroutines.Remove(coroutine);
                }
                else if (Time.time >= coroutine.resumeAt)
                {
                    Resume(coroutine);
                }
            }
            screen.Clear();
            GUI.groups.Clear();
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => b))
            {
                Send(behaviour, "OnGUI");
            }
            tapped = false;
            backPressed = false;
            foreach (Object obj in toDestroy)
            {
                obj.DestroyNow();
            }
            toDestroy.Clear();
        }

        public static void DestroyAll()
        {
            foreach (GameObject gameObject in GameObject.all.ToArray())
            {
                gameObject.DestroyNow();
            }
            coroutines.Clear();
        }

        static MonoBehaviour[] Behaviours()
        {
            return GameObject.all.SelectMany(gameObject => gameObject.components).OfType<MonoBehaviour>().ToArray();
        }

        internal static void Send(Component target, string message)
        {
            MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }

        // Runs the coroutine to its next yield and keeps it while it has more to run.
        internal static void Resume(Coroutine coroutine)
        {
            coroutines.Remove(coroutine);
            if (coroutine.routine.MoveNext())
            {
                WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
                coroutine.resumeAt = Time.time + (wait == null ? 0f : wait.seconds);
                coroutines.Add(coroutine);
            }
        }

        internal static bool TakeTap(Rect rect)
        {
            if (tapped && tapX >= rect.x && tapX < rect.x + rect.width && tapY >= rect.y && tapY < rect.y + rect.height)
            {
                tapped = false;
                return true;
            }
            return false;
        }
    }
}
