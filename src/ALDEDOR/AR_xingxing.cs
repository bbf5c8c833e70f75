/*
 * Waits until child 0 has children, then finds the descendant named after this object with
 * "(Clone)" appended and adds a disabled SetBool to it; no events are subscribed.
 */
using RalmeVan;
using UnityEngine;
using System.Collections;
namespace ALDEDOR
{
    public class AR_xingxing : MonoBehaviour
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
				prefab_Model.AddComponent<SetBool>();
				prefab_Model.GetComponent<SetBool>().enabled = false;
			}
		}
    }
}
