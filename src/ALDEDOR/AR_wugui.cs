/*
 * Locates the spawned "(Clone)" model once child 0 has children, adds a disabled wugui_paodao and
 * subscribes to both tracking events. Each show enables wugui_paodao and creates an instance of
 * XQ_Resources/paodao under the model. It also calls CL_EL("_CL_0") and cross-fades to anim0. When
 * OnForL passes false, wugui_paodao is disabled and that instance is destroyed.
 */
using UnityEngine;
using System.Collections;
using RalmeVan;
namespace ALDEDOR
{
    public class AR_wugui : MonoBehaviour
    {

        GameObject prefab_Model;

        /// <summary>
        /// Holds the instance made by the latest show, which is the one OnForL destroys.
        /// </summary>
        GameObject paodao;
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
                prefab_Model.AddComponent<wugui_paodao>();
                prefab_Model.GetComponent<wugui_paodao>().enabled = false;
                GetComponent<DrawBehaviour>().OnTarShow += Showed;
                GetComponent<DIYTrackerHandle>().OnForL += XQ_onforL;
            }
        }
        void Showed(DrawableTracker D, GameObject G)
        {
            if (prefab_Model.GetComponent<wugui_paodao>() != null)
            {
                prefab_Model.GetComponent<wugui_paodao>().enabled = true;
            }
            // Assigning parent directly keeps the instance's world position, so it stays where
            // Instantiate placed it rather than moving to a local offset.
            paodao = (GameObject)Instantiate(Resources.Load("XQ_Resources/paodao")); paodao.transform.parent = prefab_Model.transform;
            music_manager_dajishi_new.CL_EL("_CL_0");
            GetComponentInChildren<Animator>().CrossFade("anim0", 0.1f);
        }
        void XQ_onforL(bool b, DIYTrackerHandle d)
        {
            if (b == false)
            {
                if (prefab_Model.GetComponent<wugui_paodao>() != null)
                {
                    prefab_Model.GetComponent<wugui_paodao>().enabled = false;
                }
                if (paodao != null)
                {
                    Destroy(paodao);
                }
            }
        }
    }
}
