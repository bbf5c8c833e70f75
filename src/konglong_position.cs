/*
 * At start, finds konglong_pos0 to konglong_pos3 below this object and stores each one found in
 * the static KL_pos array at the same index. A name that isn't found leaves its slot unchanged.
 */
using UnityEngine;
using RalmeVan;
public class konglong_position : MonoBehaviour
{
    public static GameObject[] KL_pos = new GameObject[4];
    Transform[] po = new Transform[4];
    void Start()
    {
        BTFind btf = new BTFind(transform);
        for (int i = 0; i < po.Length; i++)
        {
            po[i] = btf.FindByName("konglong_pos" + i, 0);
            if (po[i]!=null)
            {
                KL_pos[i] = po[i].gameObject;
            }
        }
    }
}
