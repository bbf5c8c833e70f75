/*
 * Finds the spawned "(Clone)" model once children appear under child 0, stores it in a static
 * field and adds a disabled tihu. On show, it starts yinxiao_Loop with "_shui", enables tihu and
 * moves tihu.shitou back to tihu.position_old. When OnForL passes false, the animator is reset and
 * tihu is disabled.
 */
using UnityEngine;
using System.Collections;
using RalmeVan;
namespace ALDEDOR
{
    public class AR_tihu : MonoBehaviour
    {
        /// <summary>
        /// Static, so every AR_tihu instance shares one model reference, and the last Start to find
        /// a match overwrites it.
        /// </summary>
        public static GameObject prefab_Model;
        private IEnumerator Start()
        {
            do
            {
                yield return new WaitForEndOfFrame();
            } while (transform.GetChild(0).childCount <= 0);
            BTFind btf = new BTFind(transform);
            Transform xy = btf.FindByName(gameObject.name + "(Clone)", 0);
            if (xy != null)
            {
                prefab_Model = xy.transform.gameObject;    
                GetComponent<DrawBehaviour>().OnTarShow += Showed;
                GetComponent<DIYTrackerHandle>().OnForL += XQ_onforL;
                prefab_Model.AddComponent<tihu>().enabled = false;    
            }
        }
        void Showed(DrawableTracker D, GameObject G)
        {
            music_manager_dajishi_new.yinxiao_Loop("_shui");
            prefab_Model.GetComponent<tihu>().enabled = true;
            // shitou is a static on tihu that may not be set yet, so the position reset happens
            // only when it exists.
            if (tihu.shitou!=null)
            {
                tihu.shitou.transform.position = tihu.position_old;
            }         
        }
        void XQ_onforL(bool b, DIYTrackerHandle d)
        {
            if (b == false)
            {
                if (GetComponentInChildren<Animator>() != null)
                {
                    GetComponentInChildren<Animator>().CrossFade("New State", 0.1f);
                }
                prefab_Model.GetComponent<tihu>().enabled = false;
            }
        }
    }
}
