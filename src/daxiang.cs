/*
 * Each frame, it checks for a left-click when layers Other1, Other2 and BG are all silent and the
 * music manager has a current object set. The click counts only once the animator's current state
 * has played through at least once (normalizedTime above 1), and it then picks one of two
 * outcomes. Outcome 0 plays anim0 with Success, and outcome 1 plays anim1 with Failure. A click
 * made while a UI object is selected is only logged.
 */
using UnityEngine;

public class daxiang : MonoBehaviour
{
    int x;
    string[] anim = { "anim0", "anim1" };
    void Update()
    {
        //当声音播放完毕,并且没有其他动画
        if (AudioMgr.Inst.IsPlaying(AudioMgr.MusicLayer.Other1) == false &&
            AudioMgr.Inst.IsPlaying(AudioMgr.MusicLayer.Other2) == false 
            && AudioMgr.Inst.IsPlaying(AudioMgr.MusicLayer.BG) == false)
        {
            if (music_manager_dajishi_new.curren_or_last_gameobject != null)
            {
                if (GetComponentInChildren<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime > 1 && Input.GetMouseButtonDown(0))
                {
                    if (UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null)
                    {
                        Debug.Log("当前触摸在UI上");
                    }
                    else
                    {
                        //播放时点击一次,就停止导览
                        if (AudioMgr.Inst.IsPlaying(AudioMgr.MusicLayer.Introduce))
                        {
                            AudioMgr.Inst.ClearLayer(AudioMgr.MusicLayer.Introduce);
                        }
                        // Random.Range with int arguments excludes the upper bound, so x is 0 or
                        // 1; it indexes anim directly and also selects the "_CL_0" or "_CL_1"
                        // clip.
                        x = UnityEngine.Random.Range(0, 2);
                        music_manager_dajishi_new.CL_EL("_CL_" + x);
                        music_manager_dajishi_new.yinxiao();

                        GetComponentInChildren<Animator>().CrossFade(anim[x], 0);

                        if (x == 1)
                        {
                            music_manager_dajishi_new.Win_or_Lost("Failure", AudioMgr.MusicLayer.Other2);

                        }
                        else
                        {
                            music_manager_dajishi_new.Win_or_Lost("Success", AudioMgr.MusicLayer.Other2);
                        }
                    }
                }
            }
        }
    }
}
