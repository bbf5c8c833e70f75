/*
 * Waits until child 0 of this object has children of its own, then finds the descendant named
 * after this object with "(Clone)" appended and treats it as the model. The model gets a SetBool
 * and a daishu, both disabled. OnTarShow then resets the animator and enables daishu, and OnForL
 * passing false disables daishu again. The handlers are subscribed only after the model is found,
 * so prefab_Model is set before either one can run.
 */
using UnityEngine;
using System.Collections;
using RalmeVan;
namespace ALDEDOR
{
    public class AR_daishu : MonoBehaviour
    {
        GameObject prefab_Model;
        private IEnumerator Start()
        {
            do
            {
                // Polls once at each end of frame until the spawned content has appeared under
                // child 0; GetChild(0) needs at least one child to exist.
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
                GetComponent<DIYTrackerHandle>().OnForL += onForL;
                prefab_Model.AddComponent<daishu>().enabled = false;
            }
        }
        void Showed(DrawableTracker D, GameObject G)
        {
            GetComponentInChildren<Animator>().CrossFade("New State", 0.1f);
            prefab_Model.GetComponent<daishu>().enabled = true;
        }
        void onForL(bool f, DIYTrackerHandle d)
        {
            if (f == false)
            {
                prefab_Model.GetComponent<daishu>().enabled = false;
            }
        }
    }
}
