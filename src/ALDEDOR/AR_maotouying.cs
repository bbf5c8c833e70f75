/*
 * After the spawned model appears under child 0 and is found by its "(Clone)" name, Start looks up
 * the scene object maoTouYing_model and the positions of position1 to position3. It then adds
 * disabled Move1 and SetBool components to the model. When OnForL passes false, the static
 * maoTouYing_texiao.Texiao is destroyed.
 */
using UnityEngine;
using System.Collections;
using RalmeVan;
namespace ALDEDOR
{
    public class AR_maotouying : MonoBehaviour
    {
        GameObject prefab_Model;
        GameObject maotouying_prefab;

        /// <summary>
        /// Filled once in Start with world positions read at that moment; later movement of the
        /// marker objects does not update it.
        /// </summary>
        private Vector3[] positon = new Vector3[3];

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
                maotouying_prefab = GameObject.Find("maoTouYing_model");
                // GameObject.Find returns null when no active object has the name, so each of
                // these markers must exist and be active.
                positon[0] = GameObject.Find("position1").transform.position;
                positon[1] = GameObject.Find("position2").transform.position;
                positon[2] = GameObject.Find("position3").transform.position;

                prefab_Model.AddComponent<Move1>();
                prefab_Model.GetComponent<Move1>().enabled = false;
                prefab_Model.AddComponent<SetBool>().enabled = false;
                GetComponent<DIYTrackerHandle>().OnForL += XQ_onforL;
            }
        }
        void XQ_onforL(bool b, DIYTrackerHandle d)
        {
            if (b == false)
            {
                Destroy(maoTouYing_texiao.Texiao);
            }
        }
    }
}
