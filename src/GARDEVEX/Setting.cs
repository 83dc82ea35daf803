/*
 * The palette's shared settings: the web address cut from the trial's user name, the block
 * service client, and the permission that the super login grants (1 may change the server's
 * library).
 */
namespace GARDEVEX
{
    public static class Setting
    {
        public static string URL;

        public static KDPM网络服务.KDPMService Service = new KDPM网络服务.KDPMService();

        public static int Permiss;
    }
}
