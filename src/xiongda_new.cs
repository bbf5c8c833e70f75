/*
 * Publishes two named children of the model to DaJiShi_XiongDa_texiao in Start. It restarts anim0
 * with a sound when the model is clicked after its current animation has ended. A click counts
 * only while the Other1 and BG layers are silent, a current object is set in the music manager and
 * no UI object is selected.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class xiongda_new : MonoBehaviour {


	// Use this for initialization
	void Start () {
        BTFind btf3 = new BTFind(this.transform);
        Transform co = btf3.FindByName("Bip001", 0);
        // Each static is set only when its child is found; otherwise it keeps its previous value.
        if (co!=null) {
            DaJiShi_XiongDa_texiao.co_game = co.transform.gameObject;
        }
        Transform paizi = btf3.FindByName("Xiong_Rectangle002", 0);
        if (paizi != null)
        {
            DaJiShi_XiongDa_texiao.paizi = paizi.gameObject;
            Debug.Log(DaJiShi_XiongDa_texiao.paizi.name);
        }
    }

    // Update is called once per frame
    void Update () {
        if (!AudioMgr.Inst.IsPlaying(AudioMgr.MusicLayer.Other1))
        {
            if (!AudioMgr.Inst.IsPlaying(AudioMgr.MusicLayer.BG))
            {
                if (music_manager_dajishi_new.curren_or_last_gameobject != null)
                {
                    if (GetComponentInChildren<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime > 1 && Input.GetMouseButtonDown(0))
                    {
                        if (EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }
                        else
                        {
                            GetComponentInChildren<Animator>().CrossFade("anim0", 0);
                            music_manager_dajishi_new.CL_EL("_CL");

                        }
                    }
                }
            }
        }

    }
}
