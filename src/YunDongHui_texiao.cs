/*
 * Holds one static GameObject slot, Texiao, readable without any instance.
 */
using UnityEngine;

public class YunDongHui_texiao : MonoBehaviour
{
    public static GameObject Texiao;
}
