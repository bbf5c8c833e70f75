/*
 * Waits, once per end of frame, until child 0 has children, then finds the descendant named after
 * this object plus "(Clone)" and adds a disabled SetBool to it. No events are subscribed, and
 * nothing happens when no match is found.
 */
using UnityEngine;
using System.Collections;
using RalmeVan;
namespace ALDEDOR
{
    public class AR_shizi : MonoBehaviour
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
            if (xy!=null)
            {
                prefab_Model = xy.gameObject;
                prefab_Model.AddComponent<SetBool>();
                prefab_Model.GetComponent<SetBool>().enabled = false;
            }
        }
    }
}
