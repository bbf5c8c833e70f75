/*
 * Finds the spawned "(Clone)" model once it appears under child 0 and gives it a disabled SetBool;
 * no show handler is registered. When OnForL passes false, the animator fades to anim2 and the
 * static YunDongHui_texiao.Texiao is destroyed.
 */
using UnityEngine;
using System.Collections;
using RalmeVan;
namespace ALDEDOR
{
    public class AR_eyu : MonoBehaviour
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
                if (GetComponentInChildren<Animator>() != null)
                {
                    GetComponentInChildren<Animator>().CrossFade("anim2", 0.1f);

                }
                // Texiao is a shared static, so this removes whatever object that field holds at
                // this moment.
                Destroy(YunDongHui_texiao.Texiao);
            }
        }
    }
}
