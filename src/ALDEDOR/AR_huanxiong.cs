/*
 * Waits for the spawned model under child 0, finds it by its "(Clone)" name and adds a disabled
 * SetBool to it. On show, the animator snaps to "New State" and CL_EL is called with "_CL_0". No
 * OnForL handler is registered here.
 */
using UnityEngine;
using System.Collections;
using RalmeVan;
namespace ALDEDOR
{
    public class AR_huanxiong : MonoBehaviour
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
                GetComponent<DrawBehaviour>().OnTarShow += Showed;
            }
        }
        void Showed(DrawableTracker D, GameObject G)
        {
            if (GetComponentInChildren<Animator>() != null)
            {
                // A transition length of 0 switches state at once instead of blending.
                GetComponentInChildren<Animator>().CrossFade("New State", 0);
            }
            music_manager_dajishi_new.CL_EL("_CL_0");

        }
    }
}
