/*
 * Every frame, passes this object and the state names anim0 and anim1 to
 * music_manager_dajishi_new.Update_MouseDown_OnlyAnim.
 */
using UnityEngine;
using RalmeVan;

public class songshu_new : MonoBehaviour
{
    string[] S_anim = new string[2];
    void Start()
    {
        S_anim[0] = "anim0";
        S_anim[1] = "anim1";

    }
    void Update()
    {
        music_manager_dajishi_new.Update_MouseDown_OnlyAnim(gameObject, S_anim);
    }
}
