/*
 * Holds two static GameObject slots, lv_guo and Texiao, shared by every instance.
 */
using UnityEngine;
namespace ALDEDOR
{
    public class AR_maolv : MonoBehaviour
    {
        public static GameObject lv_guo;
        public static GameObject Texiao;
    }
}
