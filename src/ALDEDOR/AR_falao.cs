/*
 * Handles one tracked model in two parts. AR_falao_new waits for the model, hooks the tracker's
 * show and lost events, and keeps static references to scene objects that AR_falao_obj uses for a
 * two-click toggle between two states. Every frame AR_falao_new re-resolves those references,
 * under the camera root in VR mode or under the image target otherwise, and shows an effect during
 * the early part of one animation. AR_falao_obj is added disabled and is enabled only when the
 * target is shown, so clicks do nothing before that.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace ALDEDOR
{
    public class AR_falao_new : MonoBehaviour
    {
        GameObject prefab_Model;
        public static GameObject Falao_Bengdai;
        public static GameObject Bengdai;
        GameObject falao_Texiao;
        public static GameObject falao_Object;
        BTFind btf3;
        GameObject obj_ARCamera;
        GameObject obj_Transimage;
        /// <summary>
        /// Polls at frame end until the first child has children, because the model is placed there
        /// later and the searches below would find nothing earlier.
        /// </summary>
        IEnumerator Start()
        {
            do
            {
                yield return new WaitForEndOfFrame();
            } while (transform.GetChild(0).childCount <= 0);

            BTFind btf33 = new BTFind(transform);
            // Unity appends "(Clone)" to instantiated copies, so this looks for the copy of a
            // prefab that has this object's name.
            Transform xy = btf33.FindByName(gameObject.name + "(Clone)", 0);
            if (xy != null)
            {
                prefab_Model = xy.gameObject;
                prefab_Model.AddComponent<SetBool>().enabled = false;
                // The handlers are subscribed only when that clone exists; otherwise Showed and
                // XQ_onforL never run.
                GetComponent<RalmeVan.DrawBehaviour>().OnTarShow += Showed;
                GetComponent<RalmeVan.DIYTrackerHandle>().OnForL += XQ_onforL;

            }
            obj_ARCamera = GameObject.Find("ARCamera");
            obj_Transimage = GameObject.Find("new_falao");
            btf_find(obj_Transimage.transform);
            yield return new WaitForEndOfFrame();
            Bengdai.AddComponent<AR_falao_obj>().enabled = false;
            // The effect and Falao_Bengdai start hidden; texiao_showing and AR_falao_obj switch
            // them on later.
            falao_Texiao.SetActive(false);
            Falao_Bengdai.SetActive(false);
        }

        /// <summary>
        /// Resets to the first state on show: Falao_Bengdai is hidden, the click handler is armed,
        /// anim0 restarts with no blend and the BG sound is played.
        /// </summary>
        void Showed(RalmeVan.DrawableTracker D, GameObject G)
        {
            if (Falao_Bengdai != null)
            {
                Falao_Bengdai.SetActive(false);
            }
            if (Bengdai != null)
            {
                Bengdai.GetComponent<AR_falao_obj>().enabled = true;
            }
            if (GetComponentInChildren<Animator>() != null)
            {
                GetComponentInChildren<Animator>().CrossFade("anim0", 0);
            }
            music_manager_dajishi_new.yinxiao("new_falao_guancaiqi", AudioMgr.MusicLayer.BG, AudioMgr.MusicPlayType.Skip);
        }

        /// <summary>
        /// Acts only when the flag is false. It disarms the click handler and raises "last", and
        /// wait clears it after 0.1 seconds so it works as a short pulse rather than staying set.
        /// </summary>
        void XQ_onforL(bool b, RalmeVan.DIYTrackerHandle d)
        {
            if (!b)
            {
                if (Bengdai != null && Bengdai.GetComponent<AR_falao_obj>() != null)
                {
                    Bengdai.GetComponent<AR_falao_obj>().enabled = false;
                }
                if (GetComponentInChildren<Animator>() != null)
                {
                    GetComponentInChildren<Animator>().SetBool("last", true);
                    StartCoroutine(wait());
                }
            }
        }
        IEnumerator wait()
        {
            yield return new WaitForSeconds(0.1f);
            GetComponentInChildren<Animator>().SetBool("last", false);
            GetComponentInChildren<Animator>().SetBool("next", false);
        }
        /// <summary>
        /// Each reference is overwritten only when its name is found under tran, so a failed search
        /// keeps the previous object, which may come from the other root.
        /// </summary>
        void btf_find(Transform tran)
        {

            btf3 = new BTFind(tran);
            Transform texiao = btf3.FindByName("falao_texiao", 0);
            if (texiao != null)
            {
                falao_Texiao = texiao.gameObject;
            }
            Transform bengdai = btf3.FindByName("bengdai", 0);
            if (bengdai != null)
            {
                Bengdai = bengdai.gameObject;
            }
            Transform falao_bengdai = btf3.FindByName("Falao_Bengdai", 0);
            if (falao_bengdai != null)
            {
                Falao_Bengdai = falao_bengdai.gameObject;
            }
            Transform falao = btf3.FindByName("faLao_1", 0);
            if (falao != null)
            {
                falao_Object = falao.gameObject;
            }
        }

        void Update()
        {
            if (AR_Show.VR_Manager)
            {
                if (obj_ARCamera != null)
                {
                    btf_find(obj_ARCamera.transform);
                    texiao_showing();
                }
            }
            else
            {
                if (obj_Transimage != null)
                {
                    btf_find(obj_Transimage.transform);
                    texiao_showing();
                }
            }


        }
        /// <summary>
        /// Acts only while the music manager's current object is named new_falao and this model's
        /// Animator is in anim1.
        /// </summary>
        void texiao_showing()
        {
            if (music_manager_dajishi_new.curren_or_last_gameobject != null && music_manager_dajishi_new.curren_or_last_gameobject.name == "new_falao")
            {
                if (GetComponentInChildren<Animator>().GetCurrentAnimatorStateInfo(0).IsName("anim1"))
                {
                    // normalizedTime is the fraction of the clip played, so below 0.4 means its
                    // first 40 percent. For a 5 second clip the effect shows for 2 seconds, then
                    // it hides and the Introduce layer is cleared.
                    if (falao_Object.GetComponentInChildren<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime < 0.4f)
                    {
                        music_manager_dajishi_new.yinxiao("new_falao_guancaikai", AudioMgr.MusicLayer.Introduce, AudioMgr.MusicPlayType.Skip);
                        falao_Texiao.SetActive(true);
                        falao_Texiao.transform.position = falao_Object.transform.position;
                    }
                    else
                    {
                        AudioMgr.Inst.ClearLayer(AudioMgr.MusicLayer.Introduce);
                        falao_Texiao.SetActive(false);
                    }

                }
            }
        }

    }


    /// <summary>
    /// Toggles while a collider named Falao_Spcrit overlaps. With isBengdai false Bengdai is
    /// visible; with it true Falao_Bengdai is shown and Bengdai's renderer is off.
    /// </summary>
    public class AR_falao_obj : MonoBehaviour
    {
        bool isBengdai;

        void OnTriggerStay(Collider other)
        {

            if (other.name == "Falao_Spcrit")
            {
                // The first click is taken on mouse release; the second, in the else branch, is
                // taken on mouse press.
                if (Input.GetMouseButtonUp(0) && !isBengdai)
                {
                    // A selected UI object counts as a click on the UI, so the click is only
                    // logged.
                    if (EventSystem.current.currentSelectedGameObject != null)
                    {
                        Debug.Log("当前触摸在UI上");

                    }
                    else
                    {
                        if (AR_falao_new.falao_Object != null && AR_falao_new.falao_Object.GetComponentInChildren<Animator>())
                        {

                            // anim2 starts only once the current state has played past its end,
                            // but the sound and the delayed switch run either way.
                            if (AR_falao_new.falao_Object.GetComponentInChildren<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime > 1)
                            {
                                AR_falao_new.falao_Object.GetComponentInChildren<Animator>().CrossFade("anim2", 0);
                            }
                            music_manager_dajishi_new.CL_EL("_CL");
                            StartCoroutine(wait());
                        }
                    }
                }
                else
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        if (isBengdai)
                        {
                            // The second click also needs the Other1 layer to be silent and the
                            // animation to be past its end before reverting.
                            if (!AudioMgr.Inst.IsPlaying(AudioMgr.MusicLayer.Other1))
                            {
                                if (EventSystem.current.currentSelectedGameObject != null)
                                {
                                    Debug.Log("当前触摸在UI上");

                                }
                                else
                                {
                                    if (AR_falao_new.falao_Object != null && AR_falao_new.falao_Object.GetComponentInChildren<Animator>())
                                    {

                                        if (AR_falao_new.falao_Object.GetComponentInChildren<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime > 1)
                                        {
                                            if (AR_falao_new.falao_Object.GetComponentInChildren<Animator>() != null)
                                            {
                                                AR_falao_new.falao_Object.GetComponentInChildren<Animator>().CrossFade("New State 0", 0);
                                            }
                                            isBengdai = false;
                                            // Reverting hides Falao_Bengdai and shows Bengdai
                                            // again, the reverse of wait; the BG sound restarts
                                            // only if that layer is silent.
                                            AR_falao_new.Falao_Bengdai.SetActive(false);
                                            AR_falao_new.Bengdai.GetComponent<MeshRenderer>().enabled = true;
                                            if(!AudioMgr.Inst.IsPlaying(AudioMgr.MusicLayer.BG))
                                            music_manager_dajishi_new.yinxiao("new_falao_guancaiqi", AudioMgr.MusicLayer.BG, AudioMgr.MusicPlayType.Skip);
                                        }
                                    }
                                }
                            }




                        }

                    }
                }
            }

        }

        /// <summary>
        /// isBengdai becomes true only after the one second delay, so the second click cannot be
        /// taken before then.
        /// </summary>
        IEnumerator wait()
        {
            music_manager_dajishi_new.yinxiao("new_falao_bu", AudioMgr.MusicLayer.BG, AudioMgr.MusicPlayType.Skip);
            yield return new WaitForSeconds(1);
            AR_falao_new.Falao_Bengdai.SetActive(true);
            AR_falao_new.Bengdai.GetComponent<MeshRenderer>().enabled = false;
            isBengdai = true;
        }
    }
}
