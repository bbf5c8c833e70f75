using UnityEngine;

/// <summary>
/// On each page target, switched by music_stop: enabled, its page is the current one; disabled,
/// the page's music stops.
/// </summary>
public class music_manager : MonoBehaviour
{
    void OnEnable()
    {
        music_manager_dajishi_new.curren_or_last_gameobject = gameObject;
    }
    void OnDisable()
    {
        foreach (AudioMgr.MusicLayer layer in System.Enum.GetValues(typeof(AudioMgr.MusicLayer)))
        {
            AudioMgr.Inst.ClearLayer(layer);
        }
    }
}
