/*
 * Reads hardware identifiers through WMI. Each getter passes a WQL query and a property name to
 * Query. Query returns the first non-empty trimmed value, or string.Empty when nothing is found or
 * anything fails.
 */
using System;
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
            return Query("SELECT ProcessorId FROM Win32_Processor", "ProcessorId");
        }

        #endregion

        #region GetMainHardDiskId

        /// <summary>
        /// 获得主硬盘的序列号
        /// </summary>
        /// <returns>成功则返回主硬盘序列号，失败则返回string.Empty</returns>
        public static string GetMainHardDiskId()
        {
            // Only the disk with index 0 is read; a blank serial leaves an empty result.
            return Query("SELECT SerialNumber FROM Win32_DiskDrive WHERE Index = 0", "SerialNumber");
        }

        #endregion

        #region GetMainBoardId

        /// <summary>
        /// 获得主板的序列号
        /// </summary>
        /// <returns>成功则返回主板ID，失败则返回string.Empty</returns>
        public static string GetMainBoardId()
        {
            return Query("SELECT SerialNumber FROM Win32_BaseBoard", "SerialNumber");
        }

        #endregion

        #region GetNetworkAdapterId

        /// <summary>
        /// 获得网卡的MAC地址
        /// </summary>
        /// <returns>成功则返回网卡的MAC地址，失败则返回string.Empty</returns>
        public static string GetNetworkAdapterId()
        {
            // Only IP-enabled adapters are read, and with several adapters the first in
            // enumeration order supplies the value.
            return Query("SELECT MACAddress FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled = TRUE", "MACAddress");
        }

        #endregion

        // First non-empty value of the property; string.Empty on any failure (no WMI under Mono).
        static string Query(string wql, string property)
        {
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(wql))
                using (ManagementObjectCollection items = searcher.Get())
                    foreach (ManagementBaseObject item in items)
                        using (item)
                        {
                            // A null property becomes null through ?. and is skipped.
                            string value = item[property]?.ToString().Trim();
                            if (!string.IsNullOrEmpty(value)) return value;
                        }
            }
            catch (Exception) { }
            // Reached when there are no results, all values are empty, or an exception was caught.
            return string.Empty;
        }
    }
}
