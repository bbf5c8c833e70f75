/*
 * Holds two static GameObject slots, co_game and paizi, shared by every instance.
 */
using UnityEngine;

public class DaJiShi_XiongDa_texiao : MonoBehaviour
{
    public static GameObject co_game;
    public static GameObject paizi;
}
