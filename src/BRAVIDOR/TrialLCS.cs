/*
 * Keeps a trial period by storing a first-use time as text in two values under
 * HKCU\Software\<trialfilename>. The constructor calls WriteRegister, which writes the current
 * time to the regeditA2 entry only when neither entry holds a readable date. GenGryLicense copies
 * that time into the regeditB2 entry. IsTryLicense takes the earlier of the two stored times and
 * subtracts the whole days since then from a trial length. A time of zero ticks means no time was
 * recorded.
 */
using System;
using System.Globalization;
using Microsoft.Win32;
using System.Security.Cryptography;

namespace BRAVIDOR
{
    public partial class TrialLCS
    {
        string regeditB2;
        string trialfilename;
        string fileqianzhui;
        string regeditB1;
        string regeditA1ValueVar;
        string regeditB1ValueVar;
        string regeditA2;
        /// <summary>
        /// First-use time found or written during construction, or zero ticks when none could be
        /// read back.
        /// </summary>
        DateTime Rdate;
        public TrialLCS(string trialfilename, string fileqianzhui, string regeditB1, string regeditA1ValueVar, string regeditB1ValueVar, string regeditB2 = "FDK", string regeditA2 = "KDF")
        {
            this.regeditB2 = regeditB2;
            this.trialfilename = trialfilename;
            this.fileqianzhui = fileqianzhui;
            this.regeditB1 = regeditB1;
            this.regeditA1ValueVar = regeditA1ValueVar;
            this.regeditB1ValueVar = regeditB1ValueVar;
            this.regeditA2 = regeditA2;
            Rdate = WriteRegister();
        }

        //记录试用许可：把首次使用时间再写一份到B项，ReadRegister取两处的最小值
        public void GenGryLicense()
        {
            // Skips the copy when construction found no time, so a zero date is never written.
            if (Rdate.Ticks != 0)
                Write(regeditB2, regeditB1ValueVar, Rdate);
        }

        //试用天数取自起止日期 fileqianzhui 到 regeditB1，不是日期时为30天
        public bool IsTryLicense(ref int remainday)
        {
            CultureInfo ci = CultureInfo.InvariantCulture;
            // Start and end 45 days apart give 45; a failed parse, or an end not after the start,
            // gives 30, and Days drops partial days.
            int days = DateTime.TryParse(fileqianzhui, ci, DateTimeStyles.None, out DateTime start) && DateTime.TryParse(regeditB1, ci, DateTimeStyles.None, out DateTime end) && end > start ? (end - start).Days : 30;
            DateTime first = ReadRegister();
            // With 30 days and first use 12 days and some hours ago, Days gives 12 and remainday
            // is 18; a zero first time gives a large negative value.
            remainday = days - (DateTime.Now - first).Days;
            // Also false when the stored time lies ahead of the clock.
            return first.Ticks != 0 && DateTime.Now >= first && remainday > 0;
        }

        //注册表 HKCU\Software\<trialfilename>\<regeditA2>\<regeditA1ValueVar> 与 ...\<regeditB2>\<regeditB1ValueVar> 中最早的时间，无或失败时为 new DateTime(0)
        DateTime ReadRegister()
        {
            DateTime min = new DateTime(0);
            try
            {
                // A missing key (null through ?.), a missing value or a non-string value fails
                // TryParse and is skipped; zero ticks in min means nothing has been found yet.
                foreach (string[] kv in new[] { new[] { regeditA2, regeditA1ValueVar }, new[] { regeditB2, regeditB1ValueVar } })
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\" + trialfilename + @"\" + kv[0]))
                        if (DateTime.TryParse(key?.GetValue(kv[1]) as string, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d) && (min.Ticks == 0 || d < min))
                            min = d;
            }
            catch (Exception) { }
            return min;
        }

        //写写入时间注册表信息，操作前先重新设置注册表权限，前提是增加了注册表ACL权限设置
        //先写低权限的时间日志信息，后续指标预警时遍历并对比最小值时间。
        DateTime WriteRegister()
        {
            DateTime first = ReadRegister();
            // Writes only when neither entry has a time, so later instances keep the earliest
            // date; the reread returns the stored form with whole seconds, or zero if the write or
            // read failed.
            if (first.Ticks == 0 && Write(regeditA2, regeditA1ValueVar, DateTime.Now))
                first = ReadRegister();
            return first;
        }

        bool Write(string subkey, string name, DateTime date)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\" + trialfilename + @"\" + subkey))
                    key.SetValue(name, date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
                return true;
            }
            catch (Exception) { return false; }
        }

        
    }
}
