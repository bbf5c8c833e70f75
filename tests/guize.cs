/*
 * Checks the rules the pages rest on: the order in which BTFind counts name matches, how AudioMgr
 * plays, replaces, loops and clears a clip on one layer, and when a tap is dropped. Time passes
 * only through Host.Frame or wait commands.
 */
using UnityEngine;
using Xunit;
using static AudioMgr.MusicLayer;
using static AudioMgr.MusicPlayType;

/// <summary>
/// The rules that the pages rest on: the search, the sound layers and the tap guards.
/// </summary>
public class guize : ceshi
{
    [Fact]
    public void btfind_searches_breadth_first_inactive_children_too_and_counts_matches()
    {
        // Children are added as a, the inactive x, then c, so breadth-first order is root, a,
        // shallow x, c, a's x, c's x: index 0 is shallow, 1 first, 2 last.
        Transform root = new GameObject("root").transform;
        Transform first = child("x", child("a", root));
        Transform shallow = child("x", root);
        shallow.gameObject.SetActive(false);
        Transform last = child("x", child("c", root));

        BTFind btf = new BTFind(root);
        Assert.Equal(root, btf.FindByName("root", 0));
        Assert.Equal(shallow, btf.FindByName("x", 0));
        Assert.Equal(first, btf.FindByName("x", 1));
        Assert.Equal(last, btf.FindByName("x", 2));
        // An index past the last match gives null.
        Assert.Null(btf.FindByName("x", 3));
        Assert.Null(btf.FindByName("y", 0));

        Transform child(string name, Transform parent)
        {
            Transform t = new GameObject(name).transform;
            t.parent = parent;
            return t;
        }
    }

    [Fact]
    public void audiomgr_leaves_the_same_clip_playing_replaces_another_and_clears()
    {
        AudioClip success = Resources.Load<AudioClip>("XQ_Resources/XQ_DaJiShi/Music/Success");
        AudioClip failure = Resources.Load<AudioClip>("XQ_Resources/XQ_DaJiShi/Music/Failure");
        AudioMgr.Inst.Play(success, Other1, Skip);
        Host.Frame(0.3f);
        // A second Play of the same clip on the layer must not restart it, so the one-shot has
        // ended by 0.6 s.
        AudioMgr.Inst.Play(success, Other1, Skip);
        Host.Frame(0.3f);
        Assert.Null(playing(Other1));

        AudioMgr.Inst.Play(success, BG, Loop);
        Host.Frame(1);
        Assert.Equal("Success", playing(BG));
        AudioMgr.Inst.Play(failure, BG, Skip);
        Assert.Equal("Failure", playing(BG));
        Host.Frame(0.6f);
        Assert.Null(playing(BG));
        // A null clip silences the layer even with Loop.
        AudioMgr.Inst.Play(null, BG, Loop);
        Assert.Null(playing(BG));

        AudioMgr.Inst.Play(success, Name, Loop);
        AudioMgr.Inst.ClearLayer(Name);
        Assert.Null(playing(Name));
    }

    [Fact]
    public void a_tap_is_ignored_before_a_page_shows_during_the_clip_and_while_narration_plays()
    {
        play("load xiongda", "wait 1", "tap");
        play("show xiongda", "anim new_xiongda(Clone) anim1", "tap");
        Assert.Null(playing(Other1));
        play("wait 1");
        // CL_EL starts the page's narration on Other1, so the tap lands while it plays; no anim0
        // CrossFade in the log shows the tap was ignored.
        music_manager_dajishi_new.CL_EL("_CL");
        play("tap");
        Assert.Equal("new_xiongda_CL", playing(Other1));
        Assert.Equal(0, printed("new_xiongda(Clone) CrossFade anim0"));
    }
}
