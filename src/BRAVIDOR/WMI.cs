using System.Management;

namespace BRAVIDOR
{
    /// <summary>
    /// WMI操作类
    /// 一个建议：动态获取设备信息时，在操作之前调用Dispose方法，主动释放资源
    /// </summary>
    internal static class WMI
    {
        #region GetCpuID
        /// <summary>
        /// 获得CPU的序列号
        /// </summary>
        /// <returns>成功则返回CPUID，失败则返回string.Empty</returns>
        public static string GetCpuID()
        {            
            return null ;
        }

        #endregion

        #region GetMainHardDiskId

        /// <summary>
        /// 获得主硬盘的序列号
        /// </summary>
        /// <returns>成功则返回主硬盘序列号，失败则返回string.Empty</returns>
        public static string GetMainHardDiskId()
        {
           
            return null;
        }

        #endregion

        #region GetMainBoardId

        /// <summary>
        /// 获得主板的序列号
        /// </summary>
        /// <returns>成功则返回主板ID，失败则返回string.Empty</returns>
        public static string GetMainBoardId()
        {
          
            return null;
        }

        #endregion

        #region GetNetworkAdapterId

        /// <summary>
        /// 获得网卡的MAC地址
        /// </summary>
        /// <returns>成功则返回网卡的MAC地址，失败则返回string.Empty</returns>
        public static string GetNetworkAdapterId()
        {            
            return null;
        }

        #endregion
    }
}
