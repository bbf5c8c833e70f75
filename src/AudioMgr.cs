using UnityEngine;

/// <summary>
/// One AudioSource a layer, each on a child named after its layer; made on first use.
/// </summary>
public class AudioMgr : MonoBehaviour
{
    public enum MusicLayer { BG, Introduce, Name, Other1, Other2 }
    public enum MusicPlayType { Loop, Skip }

    static AudioMgr inst;
    public static AudioMgr Inst
    {
        get
        {
            if (inst == null)
            {
                inst = new GameObject("AudioMgr").AddComponent<AudioMgr>();
                foreach (MusicLayer layer in System.Enum.GetValues(typeof(MusicLayer)))
                {
                    new GameObject(layer.ToString()).AddComponent<AudioSource>().transform.parent = inst.transform;
                }
            }
            return inst;
        }
    }

    AudioSource Layer(MusicLayer layer)
    {
        return transform.GetChild((int)layer).GetComponent<AudioSource>();
    }

    /// <summary>
    /// The same clip already playing on the layer is left playing; Loop repeats, Skip plays once.
    /// </summary>
    public void Play(AudioClip clip, MusicLayer layer, MusicPlayType type)
    {
        AudioSource source = Layer(layer);
        if (clip == null || (source.clip == clip && source.isPlaying))
        {
            return;
        }
        source.clip = clip;
        source.loop = type == MusicPlayType.Loop;
        source.Play();
    }

    public bool IsPlaying(MusicLayer layer)
    {
        return Layer(layer).isPlaying;
    }

    public void ClearLayer(MusicLayer layer)
    {
        Layer(layer).Stop();
    }
}
