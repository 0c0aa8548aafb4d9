// Stand-in for the mobile ads SDK's GoogleMobileAds.Api types (ad services are not rebuilt): the
// types that src/GoogleMobileAds/Common's interfaces name, with no network behind them.
using System;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public int Width, Height;

        public AdSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public static readonly AdSize Banner = new AdSize(320, 50);
    }

    /// <summary>A request for an ad; the stand-in client needs nothing in it.</summary>
    public class AdRequest
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
