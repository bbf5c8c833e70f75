/*
 * Shares one static array of two animator state names across instances.
 */
using UnityEngine;
namespace ALDEDOR
{
    public class AR_zhu : MonoBehaviour
    {
        public static string[] anim = { "anim0", "anim1" };
    }
}
