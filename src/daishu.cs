/*
 * Start runs when the component is first enabled, playing new_success_jiayou looping on the Other2
 * layer through the shared music manager.
 */
using UnityEngine;

public class daishu : MonoBehaviour
{
    void Start()
    {
        music_manager_dajishi_new.yinxiao("new_success_jiayou", AudioMgr.MusicLayer.Other2, AudioMgr.MusicPlayType.Loop);
    }
}
