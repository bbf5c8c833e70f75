/*
 * After the spawned model shows up under child 0, it is found by its "(Clone)" name and given a
 * disabled SetBool. Only OnForL is handled: when it passes false, the first animator on or below
 * this object cross-fades to "New State".
 */
using UnityEngine;
using System.Collections;
using RalmeVan;
namespace ALDEDOR
{
    public class AR_hema : MonoBehaviour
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
                GetComponent<DIYTrackerHandle>().OnForL += XQ_onforL;

            }
        }
        void XQ_onforL(bool b, DIYTrackerHandle d)
        {
            if (b == false)
            {
                {
                    // The null check lets models without an animator pass through without error.
                    if (GetComponentInChildren<Animator>() != null)
                    {
                        GetComponentInChildren<Animator>().CrossFade("New State", 0.1f);
                    }
                }
            }
        }
    }
}
