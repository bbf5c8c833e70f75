/*
 * Plays a click animation and keeps a looping sound on the Name layer. A click made after the
 * current animation ends pulses "next" for 0.1 seconds and plays a sound. This needs the music
 * manager's current object to be new_xiaomao and Other1 to be silent.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class xiaomao : MonoBehaviour {

	// Update is called once per frame
	void Update () {
        if (!AudioMgr.Inst.IsPlaying(AudioMgr.MusicLayer.Other1))
        {
            if (music_manager_dajishi_new.curren_or_last_gameobject != null&& music_manager_dajishi_new.curren_or_last_gameobject.name=="new_xiaomao")
            {
                if (GetComponentInChildren<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime > 1 && Input.GetMouseButtonDown(0))
                {
                    //判断是否点击在ui上面
                    if (EventSystem.current.currentSelectedGameObject == null)
                    {
                        GetComponentInChildren<Animator>().SetBool("next", true);
                        StartCoroutine(wait());
                        music_manager_dajishi_new.CL_EL("_CL_1");
                    }
                }
            }
        }
        
        // The Name layer is cleared while Other1 plays or the Animator is in anim1 or "anim1 0";
        // otherwise the looping sound is requested again every frame.
        if (AudioMgr.Inst.IsPlaying(AudioMgr.MusicLayer.Other1) || GetComponentInChildren<Animator>().GetCurrentAnimatorStateInfo(0).IsName("anim1") || GetComponentInChildren<Animator>().GetCurrentAnimatorStateInfo(0).IsName("anim1 0"))
        {
            AudioMgr.Inst.ClearLayer(AudioMgr.MusicLayer.Name);
        }
        else
        {
            music_manager_dajishi_new.CL_EL("_CL_0", AudioMgr.MusicLayer.Name, AudioMgr.MusicPlayType.Loop);
        }

    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(0.1f);
        GetComponentInChildren<Animator>().SetBool("next", false);
    }

}
