using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Plays the page's sounds by name: PAGE is the page target shown last, and while no page has
/// been shown nothing plays.
/// </summary>
public static class music_manager_dajishi_new
{
    public static GameObject curren_or_last_gameobject;

    public static void yinxiao(string name, AudioMgr.MusicLayer layer, AudioMgr.MusicPlayType type)
    {
        if (curren_or_last_gameobject != null)
        {
            AudioMgr.Inst.Play(Resources.Load<AudioClip>("XQ_Resources/XQ_DaJiShi/Music/" + name), layer, type);
        }
    }
    public static void yinxiao()
    {
        CL_EL("_yinxiao", AudioMgr.MusicLayer.BG, AudioMgr.MusicPlayType.Skip);
    }
    public static void peiyue()
    {
        CL_EL("_peiyue", AudioMgr.MusicLayer.BG, AudioMgr.MusicPlayType.Skip);
    }
    public static void yinxiao_Loop(string suffix)
    {
        CL_EL(suffix, AudioMgr.MusicLayer.BG, AudioMgr.MusicPlayType.Loop);
    }
    public static void CL_EL(string suffix)
    {
        CL_EL(suffix, AudioMgr.MusicLayer.Other1, AudioMgr.MusicPlayType.Skip);
    }
    public static void CL_EL(string suffix, AudioMgr.MusicLayer layer, AudioMgr.MusicPlayType type)
    {
        if (curren_or_last_gameobject != null)
        {
            yinxiao(curren_or_last_gameobject.name + suffix, layer, type);
        }
    }
    public static void CL_EL_yinxiao_peiyue(AudioClip yinxiao_clip, string suffix)
    {
        if (curren_or_last_gameobject != null)
        {
            CL_EL(suffix);
            AudioMgr.Inst.Play(yinxiao_clip, AudioMgr.MusicLayer.BG, AudioMgr.MusicPlayType.Skip);
        }
    }
    public static void Win_or_Lost(string name, AudioMgr.MusicLayer layer)
    {
        yinxiao(name, layer, AudioMgr.MusicPlayType.Skip);
    }
    /// <summary>
    /// A tap on a shown page, once the model's clip has played through and not on UI, plays a
    /// random one of anim, with no sound.
    /// </summary>
    public static void Update_MouseDown_OnlyAnim(GameObject model, string[] anim)
    {
        if (curren_or_last_gameobject != null)
        {
            if (model.GetComponentInChildren<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime > 1 && Input.GetMouseButtonDown(0))
            {
                if (EventSystem.current.currentSelectedGameObject != null)
                {
                    Debug.Log("当前触摸在UI上");
                }
                else
                {
                    model.GetComponentInChildren<Animator>().CrossFade(anim[Random.Range(0, anim.Length)], 0);
                }
            }
        }
    }
}
