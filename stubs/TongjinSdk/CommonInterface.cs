// Stand-in for the TongjinSdk shared ad enums (TongjinSdk.Common.Interface): the ad type, the outcome reported to
// showAd's callback, and where an ad is placed.
namespace TongjinSdk.Common.Interface
{
    public enum AdType
    {
        VIDEO_ADMOB = 1
    }

    public enum AdResult
    {
        RESULT_SUCCESS,
        RESULT_FAIL,
        RESULT_SKIP
    }

    public enum AdPosition
    {
        AD_Random
    }
}
