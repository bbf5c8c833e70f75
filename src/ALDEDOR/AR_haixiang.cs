/*
 * Once the spawned model appears under child 0, it is located by its "(Clone)" name and given a
 * disabled SetBool. On show, the Success_jiayou clip plays in Loop mode on the Other2 layer. When
 * OnForL passes false and an animator exists, the animator cross-fades back to "New State".
 */
using UnityEngine;
using System.Collections;
using RalmeVan;
namespace ALDEDOR
{
    public class AR_haixiang : MonoBehaviour
    {
        GameObject prefab_Model;
        private IEnumerator Start()
        {
            do
            {
                yield return new WaitForEndOfFrame();
            } while (transform.GetChild(0).childCount <= 0);
            BTFind btf33 = new BTFind(transform);
            Transform xy = btf33.FindByName(gameObject.name + "(Clone)", 0);
            if (xy != null)
            {
                prefab_Model = xy.transform.gameObject;
                prefab_Model.AddComponent<SetBool>();
                prefab_Model.GetComponent<SetBool>().enabled = false;
                GetComponent<DrawBehaviour>().OnTarShow += Showed;
                GetComponent<DIYTrackerHandle>().OnForL += XQ_onforL;

            }
        }
        void Showed(DrawableTracker D, GameObject G)
        {
            music_manager_dajishi_new.yinxiao("Success_jiayou", AudioMgr.MusicLayer.Other2, AudioMgr.MusicPlayType.Loop);
        }
        void XQ_onforL(bool b, DIYTrackerHandle d)
        {
            if (b == false)
            {
                if (GetComponentInChildren<Animator>() != null)
                {
                    // The 0.1 is a normalized transition length, a tenth of the current state's
                    // duration, not seconds.
                    GetComponentInChildren<Animator>().CrossFade("New State", 0.1f);
                }
            }
        }
    }
}
