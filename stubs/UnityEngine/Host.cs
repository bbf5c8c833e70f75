// Stand-in for the Unity engine, host side: the clock, the frame loop (Starts, Updates, coroutines,
// trigger contacts) and the printed lines of what a player would see or hear.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public int frame;
            public double wake;
        }

        class Contact
        {
            public Collider a, b;
            public bool inside;
        }

        public static double time;
        static int frame;
        public static readonly List<string> Log = new List<string>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Contact> contacts = new List<Contact>();

        public static void Print(string line)
        {
            line = time.ToString("0.0") + " " + line;
            Log.Add(line);
            Console.WriteLine(line);
        }

        /// <summary>Runs a script's code; its exception is printed and the frame goes on.</summary>
        public static void Safe(Action script)
        {
            try
            {
                script();
            }
            catch (Exception e)
            {
                if (e is TargetInvocationException) e = e.InnerException;
                Print(e.GetType().Name + ": " + e.Message);
            }
        }

        /// <summary>Empties the scene and the clock for a new run.</summary>
        public static void Reset()
        {
            foreach (GameObject g in GameObject.scene) g.kill();
            GameObject.scene.Clear();
            routines.Clear();
            contacts.Clear();
            Log.Clear();
            time = 0;
            Input.down = Input.up = false;
            EventSystems.EventSystem.current.currentSelectedGameObject = null;
        }

        /// <summary>Colliders a and b start (on) or stop touching.</summary>
        public static void Touch(Collider a, Collider b, bool on)
        {
            contacts.RemoveAll(c => c.a == a && c.b == b || c.a == b && c.b == a);
            if (on) contacts.Add(new Contact { a = a, b = b });
        }

        /// <summary>One frame of the given length; the one-frame input clears at its end.</summary>
        public static void Frame(float seconds)
        {
            time += seconds;
            frame++;
            List<MonoBehaviour> scripts = GameObject.scene.ToList().SelectMany(g => g.activeTree())
                .SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(m => m.on).ToList();
            foreach (MonoBehaviour m in scripts.Where(m => !m.started))
            {
                m.started = true;
                m.call("Start");
            }
            foreach (MonoBehaviour m in scripts.Where(m => m && m.on && m.gameObject.activeInHierarchy)) m.call("Update");
            foreach (Routine r in routines.ToList())
                if (r.frame < frame && time + 1e-6 >= r.wake && !step(r)) routines.Remove(r);
            foreach (Contact c in contacts)
            {
                bool on = c.a && c.b && c.a.on && c.b.on && c.a.gameObject.activeInHierarchy && c.b.gameObject.activeInHierarchy;
                if (!on)
                {
                    c.inside = false;
                    continue;
                }
                // Trigger messages reach disabled scripts too, as in Unity.
                string message = c.inside ? "OnTriggerStay" : "OnTriggerEnter";
                c.inside = true;
                foreach (MonoBehaviour m in c.a.gameObject.components.OfType<MonoBehaviour>().ToList()) m.call(message, c.b);
                foreach (MonoBehaviour m in c.b.gameObject.components.OfType<MonoBehaviour>().ToList()) m.call(message, c.a);
            }
            Input.down = Input.up = false;
        }

        internal static void startCoroutine(MonoBehaviour owner, IEnumerator steps)
        {
            Routine r = new Routine { owner = owner, steps = steps };
            if (step(r)) routines.Add(r);
        }

        /// <summary>Runs a coroutine to its next yield; false when it has ended or its script is gone.</summary>
        static bool step(Routine r)
        {
            if (!r.owner || !r.owner.gameObject.activeInHierarchy) return false;
            bool more = false;
            Safe(() => more = r.steps.MoveNext());
            if (!more) return false;
            r.frame = frame;
            r.wake = time + (r.steps.Current is WaitForSeconds w ? w.seconds : 0);
            return true;
        }
    }
}
