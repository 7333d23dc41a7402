// Stand-in for the TongjinSdk AdMob ad formats (TongjinSdk.AdMob.AdFormatType): the ad type numbers passed to
// AdManager; the game also passes 2 for an interstitial directly.
namespace TongjinSdk.AdMob
{
    public static class AdFormatType
    {
        public const int INTERSTITIAL = 2;
    }
}
