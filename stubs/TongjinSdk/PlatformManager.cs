// Stand-in for the TongjinSdk platform manager (TongjinSdk.PlatformManager): there is no platform contact page,
// so the contact button is not offered.
namespace TongjinSdk
{
    public class PlatformManager
    {
        private static PlatformManager instance;

        public static PlatformManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PlatformManager();
                }

                return instance;
            }
        }

        public bool showContactButton()
        {
            return false;
        }
    }
}
