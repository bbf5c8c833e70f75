/*
 * Loads yinxiao_cl once, at the class's first use; a missing clip stays null.
 */
using UnityEngine;

public static class music_load
{
    public static AudioClip yinxiao_cl = Resources.Load<AudioClip>("XQ_Resources/XQ_DaJiShi/Music/yinxiao_cl");
}
