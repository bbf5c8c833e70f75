/*
 * Runs rounds of a random win-or-lose game across three components. AR_niu_UI hides the result
 * buttons and images and publishes them as statics; either of its buttons restarts the animations
 * and re-enables the collider that starts a round. AR_niu_new shows the buttons when the target
 * appears and hides the UI when tracking is lost, and AR_niu_niuzai, which AR_niu_new adds,
 * settles a round when the colliders meet. The statics must be set by AR_niu_UI.Start before
 * AR_niu_new's handlers use them.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;

public class AR_niu_UI : MonoBehaviour
{
	public static GameObject niu_win_Button;
	public static GameObject niu_lose_Button;
	public static GameObject niu_win_image;
	public static GameObject niu_lose_image;

	GameObject obj_niu;
	GameObject obj_niuzai;
	GameObject obj_ARCamera;
	GameObject obj_Transimage;
	BTFind btf3;
	/// <summary>
	/// Each UI object is stored and hidden only if it is found under this object; the two scene
	/// roots are looked up once by name.
	/// </summary>
	void Start()
	{
		BTFind btf43 = new BTFind(this.transform);
		Transform Win = btf43.FindByName("Win_Button_new", 0);
		if (Win != null)
		{
			niu_win_Button = Win.gameObject;
			niu_win_Button.SetActive(false);
		}
		Transform lose = btf43.FindByName("Lost_Button_new", 0);
		if (lose != null)
		{
			niu_lose_Button = lose.gameObject;
			niu_lose_Button.SetActive(false);
		}
		Transform image_win = btf43.FindByName("D_you_win_new", 0);
		if (image_win != null)
		{
			niu_win_image = image_win.gameObject;
			niu_win_image.SetActive(false);
		}

		Transform image_lose = btf43.FindByName("D_you_lost_new", 0);
		if (image_lose != null)
		{
			niu_lose_image = image_lose.gameObject;
			niu_lose_image.SetActive(false);
		}

		
		obj_ARCamera = GameObject.Find("ARCamera");
		obj_Transimage = GameObject.Find("new_niu");
	}
	/// <summary>
	/// Runs only when both the Other1 and Other2 layers are silent, so a press during the result
	/// sound on Other2 is ignored.
	/// </summary>
	public void niu_button()
	{
		Debug.Log("点击了牛按钮——niu");
		if (!AudioMgr.Inst.IsPlaying(AudioMgr.MusicLayer.Other1) && !AudioMgr.Inst.IsPlaying(AudioMgr.MusicLayer.Other2))
		{
			obj_niu.GetComponentInChildren<Animator>().CrossFade("anim0", 0);
			music_manager_dajishi_new.CL_EL_yinxiao_peiyue(music_load.yinxiao_cl, "_CL_0");


			obj_niuzai.GetComponentInChildren<Animator>().CrossFade("anim2", 0);
			// Re-enabling the collider arms the next round; AR_niu_niuzai turns it off again on
			// contact.
			obj_niuzai.GetComponentInChildren<BoxCollider>().enabled = true;
			niu_win_image.SetActive(false);
			niu_lose_image.SetActive(false);


		}
	}

	/// <summary>
	/// Performs the same steps as niu_button, so either button starts a new round.
	/// </summary>
	public void niuzai_button()
	{
		Debug.Log("点击了牛仔按钮——niuzai");
		if (!AudioMgr.Inst.IsPlaying(AudioMgr.MusicLayer.Other1) && !AudioMgr.Inst.IsPlaying(AudioMgr.MusicLayer.Other2))
		{
			obj_niu.GetComponentInChildren<Animator>().CrossFade("anim0", 0);
			music_manager_dajishi_new.CL_EL_yinxiao_peiyue(music_load.yinxiao_cl, "_CL_0");

			obj_niuzai.GetComponentInChildren<Animator>().CrossFade("anim2", 0);
			obj_niuzai.GetComponentInChildren<BoxCollider>().enabled = true;
			niu_win_image.SetActive(false);
			niu_lose_image.SetActive(false);

		}
	}


	/// <summary>
	/// Re-resolves obj_niu and obj_niuzai every frame, from the camera root in VR mode or from the
	/// image target otherwise.
	/// </summary>
	void Update()
	{
		if (AR_Show.VR_Manager)
		{
			btf_find(obj_ARCamera.transform);
		}
		else {
			btf_find(obj_Transimage.transform);
		}
	}
	/// <summary>
	/// When a name is not found under tran, a scene-wide GameObject.Find is used instead, and the
	/// field becomes null if that also finds nothing.
	/// </summary>
	void btf_find(Transform tran)
	{

		btf3 = new BTFind(tran);
		Transform niu = btf3.FindByName("D_niu", 0);
		if (niu != null)
		{
			obj_niu = niu.transform.gameObject;
		}
		else {
			obj_niu = GameObject.Find("D_niu");

		}
		Transform niuzai = btf3.FindByName("DD_niuzai", 0);
		if (niuzai != null)
		{

			obj_niuzai = niuzai.transform.gameObject;

		}
		else {
			obj_niuzai = GameObject.Find("DD_niuzai");

		}
	}

}









namespace ALDEDOR
{
    public class AR_niu_new : MonoBehaviour
    {
        GameObject prefab_Model; 
        bool on_state;
        GameObject niu_qiang;
        GameObject obj_niu;
        GameObject obj_niuzai;
        /// <summary>
        /// Waits at frame end until the first child has children, so the model exists before the
        /// searches.
        /// </summary>
        IEnumerator Start()
        {
            do
            {
                yield return new WaitForEndOfFrame();
            } while (transform.GetChild(0).childCount <= 0);
            BTFind btf3 = new BTFind(transform);
            Transform xy = btf3.FindByName(gameObject.name + "(Clone)", 0);
            if (xy != null)
            {
                prefab_Model = xy.gameObject;
                GetComponent<RalmeVan.DrawBehaviour>().OnTarShow += Showed;
                GetComponent<RalmeVan.DIYTrackerHandle>().OnForL += XQ_onforL;

            }
            Transform zai = btf3.FindByName("DD_niuzai", 0);
            if (zai != null)
            {
                // The trigger handler is attached to DD_niuzai here, so rounds are settled only
                // through a model found under this target.
                zai.gameObject.AddComponent<AR_niu_niuzai>();
            }
            Transform zai_qiang = btf3.FindByName("niuzai_qiang", 0);
            if (zai_qiang != null)
            {
                niu_qiang = zai_qiang.transform.gameObject;
                niu_qiang.GetComponent<MeshRenderer>().enabled = false;
            }
            Transform niu = btf3.FindByName("D_niu", 0);
            if (niu != null)
            {
                obj_niu = niu.transform.gameObject;
            }
            Transform niuzai = btf3.FindByName("DD_niuzai", 0);
            if (niuzai != null)
            {

                obj_niuzai= niuzai.transform.gameObject;

            }
        }

        /// <summary>
        /// On show, the result buttons appear, both models restart their animations with no blend,
        /// and any sound still playing on Other1 is cleared.
        /// </summary>
        void Showed(RalmeVan.DrawableTracker D, GameObject G)
        {
            AR_niu_UI.niu_win_Button.SetActive(true);
            AR_niu_UI.niu_lose_Button.SetActive(true);


            obj_niu.GetComponentInChildren<Animator>().CrossFade("anim1", 0);


            obj_niuzai.GetComponentInChildren<Animator>().CrossFade("anim2", 0);
            if (AudioMgr.Inst.IsPlaying(AudioMgr.MusicLayer.Other1))
            {
                AudioMgr.Inst.ClearLayer(AudioMgr.MusicLayer.Other1);
            }
        }

        /// <summary>
        /// When the flag is false outside VR mode, the UI is hidden at once; in VR mode the hiding
        /// is deferred by setting on_state.
        /// </summary>
        void XQ_onforL(bool b, RalmeVan.DIYTrackerHandle d)
        {
            if (!b)
            {
                if (!AR_Show.VR_Manager)
                {
                    on_state = false;
                    AR_niu_UI.niu_win_Button.SetActive(false);
                    AR_niu_UI.niu_lose_Button.SetActive(false);
                    AR_niu_UI.niu_lose_image.SetActive(false);
                    AR_niu_UI.niu_win_image.SetActive(false);
                }
                else
                {
                    on_state = true;
                }
            }
        }
        /// <summary>
        /// Applies the deferred hide on the first frame after VR mode is left, then clears on_state
        /// so the hide happens once.
        /// </summary>
        void Update()
        {
            if (on_state && !AR_Show.VR_Manager)
            {
                    AR_niu_UI.niu_win_Button.SetActive(false);
                    AR_niu_UI.niu_lose_Button.SetActive(false);
                    AR_niu_UI.niu_lose_image.SetActive(false);
                    AR_niu_UI.niu_win_image.SetActive(false);
                on_state = false;
            }
        }
    }
}
public class AR_niu_niuzai : MonoBehaviour
{
    /// <summary>
    /// Holds the last roll: 0 means win and 1 means lose.
    /// </summary>
    int x = 0;

    void Start()
    {
    }
    void Update()
    {

    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.name == "Bip001_HeadNub_Niu")
        {

            // Turning its own collider off stops further contacts from rolling again until a
            // button re-enables it.
            GetComponentInChildren<BoxCollider>().enabled = false;
            // The int overload of Random.Range excludes the maximum, so x is 0 or 1 with equal
            // chance.
            x = UnityEngine.Random.Range(0, 2);
            if (x == 0)
            {
                GetComponentInChildren<Animator>().CrossFade("anim3", 0.0f);
                music_manager_dajishi_new.CL_EL_yinxiao_peiyue(music_load.yinxiao_cl, "_CL_1");
                // The result sound plays on Other2, which makes both button handlers do nothing
                // until it ends.
                music_manager_dajishi_new.Win_or_Lost("Success", AudioMgr.MusicLayer.Other2);

                AR_niu_UI.niu_win_image.SetActive(true);


            }
            else
            {
                GetComponentInChildren<Animator>().CrossFade("anim4", 0.0f);
                music_manager_dajishi_new.CL_EL_yinxiao_peiyue(music_load.yinxiao_cl, "_CL_1");
                music_manager_dajishi_new.Win_or_Lost("Failure", AudioMgr.MusicLayer.Other2);
                AR_niu_UI.niu_lose_image.SetActive(true);

            }

        }
    }
}
