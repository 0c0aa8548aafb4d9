using GoogleMobileAds;
using UnityEngine;
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// EventArgs for failed-to-load ad events.
    /// </summary>
    public class AdFailedToLoadEventArgs : System.EventArgs
    {

        /// <summary>
        /// Gets the failed-to-load message.
        /// </summary>
        public string Message { get; set; }
    }
}
