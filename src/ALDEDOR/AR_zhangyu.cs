/*
 * After the spawned model appears under child 0, it is found by its "(Clone)" name and given
 * disabled SetBool and zhangyu components. Showing activates AR_Show.haoZhu_Image when it exists
 * and enables zhangyu. When OnForL passes false, the static zhangyu.Texiao is destroyed, the image
 * is hidden again and zhangyu is disabled.
 */
using UnityEngine;
using System.Collections;
using RalmeVan;
namespace ALDEDOR
{
    public class AR_zhangyu : MonoBehaviour
    {

        GameObject prefab_Model;
        private IEnumerator Start()
        {
            do
            {
                yield return new WaitForEndOfFrame();
            } while (transform.GetChild(0).childCount <= 0);
            BTFind btf33 = new BTFind(transform);
            Transform xy = btf33.FindByName(gameObject.name+"(Clone)", 0);

            if (xy!=null)
            {
                prefab_Model = xy.transform.gameObject;
                prefab_Model.AddComponent<SetBool>();
                prefab_Model.GetComponent<SetBool>().enabled = false;
                prefab_Model.AddComponent<zhangyu>().enabled = false;
                GetComponent<DrawBehaviour>().OnTarShow += Showed;
                GetComponent<DIYTrackerHandle>().OnForL += XQ_onforL;
            }
        }

        void Showed(DrawableTracker D, GameObject G)
        {
            // The image is a shared static that may be absent, hence the check before showing it.
            if (AR_Show.haoZhu_Image != null)
            {
                AR_Show.haoZhu_Image.SetActive(true);
            }
            prefab_Model.GetComponent<zhangyu>().enabled = true;

        }
        void XQ_onforL(bool b, DIYTrackerHandle d)
        {
            if (b == false)
            {
                // Destroy is deferred to the end of the current frame and acts on whatever object
                // the static holds right now.
                Destroy(zhangyu.Texiao);
                {
                    if (AR_Show.haoZhu_Image != null)
                    {
                        AR_Show.haoZhu_Image.SetActive(false);
                    }
                }
                prefab_Model.GetComponent<zhangyu>().enabled = false;
            }
        }
    }
}
