/*
 * Uses the same setup as the other AR_ scripts: once the spawned model appears under child 0, it
 * is found by its "(Clone)" name and given disabled SetBool and daxiang components. On show, the
 * animator fades to anim0, a looping clip starts on the Introduce layer, and daxiang is enabled.
 * When OnForL passes false, the animator fades back to anim0 and daxiang is disabled.
 */
using UnityEngine;
using System.Collections;
using RalmeVan;
namespace ALDEDOR
{
    public class AR_daxiang : MonoBehaviour
    {
        GameObject prefab_Model;
        private IEnumerator Start()
        {
            do
            {
                yield return new WaitForEndOfFrame();
            } while (transform.GetChild(0).childCount <= 0);
            BTFind btf33 = new BTFind(transform);
            Transform xy = btf33.FindByName(      gameObject.name + "(Clone)", 0);
            if (xy != null)
            {
                prefab_Model = xy.transform.gameObject;
                prefab_Model.AddComponent<SetBool>();
                prefab_Model.GetComponent<SetBool>().enabled = false;
                GetComponent<DrawBehaviour>().OnTarShow += Showed;
                GetComponent<DIYTrackerHandle>().OnForL += XQ_onforL;
                prefab_Model.AddComponent<daxiang>().enabled = false;
            }
        }
        void Showed(DrawableTracker D, GameObject G)
        {
            if (GetComponentInChildren<Animator>() != null)
            {
                GetComponentInChildren<Animator>().CrossFade("anim0", 0.1f);
            }
            // daxiang clears the Introduce layer on its first accepted tap, so this clip keeps
            // looping until that tap or some other clear.
            music_manager_dajishi_new.yinxiao("new_daxiang_yinxiao", AudioMgr.MusicLayer.Introduce, AudioMgr.MusicPlayType.Loop);
            prefab_Model.GetComponent<daxiang>().enabled = true;
        }
        void XQ_onforL(bool b, DIYTrackerHandle d)
        {
            if (b == false)
            {
                if (GetComponentInChildren<Animator>() != null)
                {
                    GetComponentInChildren<Animator>().CrossFade("anim0", 0.1f);
                }
                prefab_Model.GetComponent<daxiang>().enabled = false;
            }

        }
    }
}
