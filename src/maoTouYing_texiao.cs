/*
 * One static GameObject slot, Texiao, reachable without any instance.
 */
using UnityEngine;

public class maoTouYing_texiao : MonoBehaviour
{
    public static GameObject Texiao;
}
