// Stand-in for the StartApp ad SDK's wrapper (ad services are not rebuilt): no network; an ad is
// loaded at once and "shown" by counting it.
namespace StartApp
{
    public static class StartAppWrapper
    {
        public static bool adLoaded;
        public static int adsShown;

        public static void loadAd()
        {
            adLoaded = true;
        }

        /// <summary>Shows the loaded ad and returns true, or returns false when none is loaded.</summary>
        public static bool onBackPressed(string gameObjectName)
        {
            if (!adLoaded)
                return false;
            adLoaded = false;
            adsShown++;
            return true;
        }
    }
}
