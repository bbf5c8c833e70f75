using UnityEngine;

public class zhu_new : MonoBehaviour {

	// Update is called once per frame
	void Update () {
        // Tap handling is skipped while the Other1 layer plays.
        if (!AudioMgr.Inst.IsPlaying(AudioMgr.MusicLayer.Other1))
        {
            music_manager_dajishi_new.Update_MouseDown_OnlyAnim(this.gameObject, ALDEDOR.AR_zhu.anim);
        }

    }
}
