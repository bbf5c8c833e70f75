using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using RalmeVan;

/// <summary>
/// The host's part of the picture book: builds the scene as Unity loads it and turns each command
/// into what the camera, a touch, a UI button, a contact or the animator controller would do.
/// Every command but wait runs one frame after it.
/// </summary>
public static class huiben
{
    const float frame = 0.1f;

    /// <summary>Empties the scene and starts it with ARCamera holding AR_Show; no frame runs yet.</summary>
    public static void start()
    {
        Host.Reset();
        new GameObject("ARCamera").AddComponent<AR_Show>();
    }

    public static void run(string line)
    {
        string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0 || w[0].StartsWith("#"))
        {
            return;
        }
        try
        {
            switch (w[0])
            {
                case "load": load(w[1]); return;
                case "show": target(w[1]).GetComponent<DIYTrackerHandle>().Track(true); break;
                case "lose": target(w[1]).GetComponent<DIYTrackerHandle>().Track(false); break;
                case "tap": run("down"); run("up"); return;
                case "down": Input.down = true; break;
                case "up": Input.up = true; break;
                case "select": EventSystem.current.currentSelectedGameObject = w.Length > 1 ? find(w[1]) : null; break;
                case "click": find(w[1]).SendMessage(w[2]); break;
                case "touch":
                case "part": Host.Touch(find(w[1]).GetComponent<Collider>(), find(w[2]).GetComponent<Collider>(), w[0] == "touch"); break;
                case "anim": find(w[1]).GetComponent<Animator>().CrossFade(string.Join(" ", w.Skip(2)), 0); break;
                case "wait": wait(float.Parse(w[1], System.Globalization.CultureInfo.InvariantCulture)); return;
                default: Host.Print("unknown command: " + line); return;
            }
        }
        catch (Exception e)
        {
            Host.Print("cannot run: " + line + " (" + e.Message + ")");
            return;
        }
        Host.Frame(frame);
    }

    /// <summary>
    /// The page target new_PAGE as saved in the scene: its SDK parts, music_stop, music_manager
    /// (disabled), its controller where one exists, the model under its first child, and the
    /// page's UI where one exists; then 0.5 s of frames, so its scripts start and subscribe.
    /// </summary>
    static void load(string page)
    {
        UnityEngine.Object model = Resources.Load("XQ_Resources/XQ_DaJiShi/new_" + page);
        if (model == null)
        {
            throw new ArgumentException("unknown page");
        }
        GameObject target = new GameObject("new_" + page);
        target.AddComponent<DrawBehaviour>();
        target.AddComponent<DIYTrackerHandle>();
        target.AddComponent<music_stop>();
        target.AddComponent<music_manager>().enabled = false;
        Type controller = typeof(music_stop).Assembly.GetType("ALDEDOR.AR_" + page) ?? typeof(music_stop).Assembly.GetType("ALDEDOR.AR_" + page + "_new");
        if (controller != null)
        {
            target.AddComponent(controller);
        }
        Transform holder = new GameObject("model").transform;
        holder.parent = target.transform;
        ((GameObject)UnityEngine.Object.Instantiate(model)).transform.parent = holder;
        UnityEngine.Object ui = Resources.Load("XQ_Resources/XQ_DaJiShi/new_" + page + "_UI");
        if (ui != null)
        {
            UnityEngine.Object.Instantiate(ui).name = ui.name;
        }
        wait(0.5f);
    }

    static void wait(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / frame); i++)
        {
            Host.Frame(frame);
        }
    }

    static GameObject target(string page) => find("new_" + page);

    static GameObject find(string name) => GameObject.Find(name) ?? throw new ArgumentException("no object " + name);
}
