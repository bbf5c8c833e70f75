/*
 * Links a music_manager below this object to tracking events: it is enabled on OnTarShow and
 * disabled when OnForL passes false. Start needs DrawBehaviour and DIYTrackerHandle on the same
 * object, and a missing music_manager is simply skipped.
 */
using UnityEngine;
using RalmeVan;
using ALDEDOR;

public class music_stop : MonoBehaviour
{

    void Start()
    {
        GetComponent<DrawBehaviour>().OnTarShow += Showed;
        GetComponent<DIYTrackerHandle>().OnForL += XQ_onforL;
    }
    /// <summary>
    /// Only the first music_manager in the children is toggled.
    /// </summary>
    void Showed(DrawableTracker D, GameObject G)
    {
        if (GetComponentInChildren<music_manager>() != null)
        {
            GetComponentInChildren<music_manager>().enabled = true;
        }
    }
    void XQ_onforL(bool b, DIYTrackerHandle d)
    {
        if (b == false)
        {
            if (GetComponentInChildren<music_manager>() != null)
            {
                GetComponentInChildren<music_manager>().enabled = false;
            }
        }
    }
}
