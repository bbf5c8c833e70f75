// Stand-in for the Unity engine, which can't run here: animation, sound, colliders, renderers,
// resources, input and the small helpers that the scripts call, each with the called members only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// The controller is art, so there are no transitions: each state is a one-second placeholder
    /// clip, and the host moves a state where the controller would.
    /// </summary>
    public class Animator : Behaviour
    {
        string state = "New State";
        double entered = Host.time;

        public void CrossFade(string stateName, float transitionDuration)
        {
            state = stateName;
            entered = Host.time;
            Host.Print(name + " CrossFade " + stateName);
        }

        public void SetBool(string id, bool value) => Host.Print(name + " SetBool " + id + " " + value);

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) =>
            new AnimatorStateInfo { state = state, normalizedTime = (float)(Host.time - entered) };
    }

    public struct AnimatorStateInfo
    {
        internal string state;
        public float normalizedTime;
        public bool IsName(string stateName) => state == stateName;
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        bool playing;
        double started;

        public bool isPlaying => playing && clip != null && (loop || Host.time - started < clip.length);

        public void Play()
        {
            playing = true;
            started = Host.time;
            Host.Print(name + " plays " + clip.name + (loop ? " (loop)" : ""));
        }

        public void Stop()
        {
            if (isPlaying) Host.Print(name + " stops " + clip.name);
            playing = false;
        }
    }

    public class Collider : Behaviour { }

    public class BoxCollider : Collider { }

    public class MeshRenderer : Behaviour
    {
        internal override void switched() => Host.Print(name + " renderer " + (on ? "on" : "off"));
    }

    /// <summary>
    /// Loads from the Resources folder beside the assembly: PATH.wav is an AudioClip, PATH.prefab a
    /// GameObject template outside the scene, one object a line: "PATH Component...", "." the root.
    /// </summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object => Load(path) as T;

        public static Object Load(string path)
        {
            if (loaded.TryGetValue(path, out Object found)) return found;
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (File.Exists(file + ".wav"))
            {
                byte[] wav = File.ReadAllBytes(file + ".wav");
                found = new AudioClip { name = Path.GetFileName(path), length = (float)BitConverter.ToInt32(wav, 40) / BitConverter.ToInt32(wav, 28) };
            }
            else if (File.Exists(file + ".prefab"))
            {
                found = prefab(Path.GetFileName(path), File.ReadAllLines(file + ".prefab"));
            }
            return loaded[path] = found;
        }

        static GameObject prefab(string name, string[] lines)
        {
            GameObject root = new GameObject(name);
            GameObject.scene.Remove(root);
            Dictionary<string, GameObject> objects = new Dictionary<string, GameObject> { ["."] = root };
            foreach (string[] words in lines.Select(l => l.Split(' ', StringSplitOptions.RemoveEmptyEntries)).Where(w => w.Length > 0))
            {
                string path = words[0];
                if (!objects.TryGetValue(path, out GameObject g))
                {
                    int slash = path.LastIndexOf('/');
                    g = objects[path] = new GameObject(path.Substring(slash + 1));
                    g.transform.parent = objects[slash < 0 ? "." : path.Substring(0, slash)].transform;
                }
                foreach (string component in words.Skip(1))
                    g.AddComponent(typeof(Object).Assembly.GetTypes().First(t => t.Name == component));
            }
            return root;
        }
    }

    public static class Input
    {
        /// <summary>Host side: pressed or released on this frame.</summary>
        public static bool down, up;
        public static bool GetMouseButtonDown(int button) => down;
        public static bool GetMouseButtonUp(int button) => up;
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Print(message.ToString());
    }

    public static class Random
    {
        static System.Random random = new System.Random();
        public static void InitState(int seed) => random = new System.Random(seed);
        /// <summary>The maximum is excluded.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForEndOfFrame { }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static readonly EventSystem current = new EventSystem();
        /// <summary>Set by the host when a touch lands on a UI object.</summary>
        public GameObject currentSelectedGameObject;
    }
}

// The scripts import it and call nothing from it.
namespace UnityEngine.UI { }
