using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in's scene and the scripts' statics are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a new scene and drives it with the example's commands, as the start does.
/// </summary>
public abstract class ceshi
{
    protected ceshi()
    {
        huiben.start();
    }

    protected static void play(params string[] lines)
    {
        foreach (string line in lines)
        {
            huiben.run(line);
        }
    }

    /// <summary>The clip playing on the layer, or null.</summary>
    protected static string playing(AudioMgr.MusicLayer layer)
    {
        AudioSource source = AudioMgr.Inst.transform.GetChild((int)layer).GetComponent<AudioSource>();
        return source.isPlaying ? source.clip.name : null;
    }

    protected static GameObject find(string name) => GameObject.Find(name);

    protected static AnimatorStateInfo state(string name) => find(name).GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);

    /// <summary>How many printed lines end with what.</summary>
    protected static int printed(string what) => Host.Log.Count(line => line.EndsWith(" " + what));
}
