// Stand-in for the RalmeVan AR tracking SDK, which can't run here: a page target's events, raised
// by the host when the camera finds or loses the page.
using System;
using UnityEngine;

namespace RalmeVan
{
    public class DrawableTracker { }

    public class DrawBehaviour : MonoBehaviour
    {
        public event Action<DrawableTracker, GameObject> OnTarShow;

        internal void show() => Host.Safe(() => OnTarShow?.Invoke(new DrawableTracker(), gameObject));
    }

    public class DIYTrackerHandle : MonoBehaviour
    {
        public event Action<bool, DIYTrackerHandle> OnForL;

        /// <summary>Host side: a found page raises OnForL(true) then OnTarShow; a lost one OnForL(false).</summary>
        public void Track(bool found)
        {
            Host.Safe(() => OnForL?.Invoke(found, this));
            if (found) GetComponent<DrawBehaviour>().show();
        }
    }
}
