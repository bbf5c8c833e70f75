/*
 * Once the spawned model appears under child 0 and is found by its "(Clone)" name, a disabled
 * songshu_new is added to it. Showing enables songshu_new, which then runs its per-frame animation
 * call. When OnForL passes false, the animator snaps to "New State" and songshu_new is disabled
 * again.
 */
using UnityEngine;
using System.Collections;
using RalmeVan;
namespace ALDEDOR
{
    public class AR_songshu : MonoBehaviour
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
                prefab_Model.AddComponent<songshu_new>().enabled = false;
                GetComponent<DIYTrackerHandle>().OnForL += XQ_onforL;
                GetComponent<DrawBehaviour>().OnTarShow += Showed;
            }
        }
        void Showed(DrawableTracker D, GameObject G)
        {
            prefab_Model.GetComponent<songshu_new>().enabled = true;

        }
        void XQ_onforL(bool b, DIYTrackerHandle d)
        {
            if (b == false)
            {
                {
                    if (GetComponentInChildren<Animator>() != null)
                    {
                        GetComponentInChildren<Animator>().CrossFade("New State", 0);
                    }
                }
                // Disabling stops songshu_new.Update, so its per-frame call is skipped until the
                // next show.
                prefab_Model.GetComponent<songshu_new>().enabled = false;
            }
        }
    }
}
