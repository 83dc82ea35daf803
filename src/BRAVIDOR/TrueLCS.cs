/*
 * Handles activation: a signature stored in the "License" value under HKCU\Software\<projectname>
 * must pass RSAUtility.Verify with publickey against basestr, which is the hardware string plus
 * projectname. RemoteActive sends the joined user fields and machine string to the service's
 * License call, verifies the reply, and stores it. isactive is computed once, in the constructor.
 * LocalActive only checks characters at fixed positions and does not touch the registry.
 */
using System;
using Microsoft.Win32;
using System.Security.Cryptography;
namespace BRAVIDOR
{
    public class TrueLCS
    {

        string serverproxy;
        string projectname;
        string publickey;
        string basestr;

        bool isactive;
        public TrueLCS(string publickey, string projectname)
        {
            // The service's default Url is read once here and reused for each RemoteActive call.
            this.serverproxy = new GARDEVEX.KDPMS.GARDEVEXService().Url;
            this.projectname = projectname;
            this.publickey = publickey;
            // Fixed at construction, so hardware changes are seen only by a new instance.
            basestr = GetMachine() + projectname;
            isactive = IsActive();
        }

        //注册表中的签名须是公钥对 basestr（机器码+项目名）的有效签名
        public bool IsActive()
        {
            try
            {
                string signature = ReadRegister();
                // Malformed Base64 makes FromBase64String throw; the catch turns that and registry
                // errors into false.
                return !string.IsNullOrEmpty(signature) && RSAUtility.Verify(basestr, Convert.FromBase64String(signature), publickey);
            }
            catch (Exception) { return false; }
        }


        public bool RemoteActive(string license,  string name = "null", string company ="null", string dep ="null",string tel = "null")
        {
            try
            {
                // Seven fields joined with '|'; fields left out are sent as the text "null".
                string signature = new GARDEVEX.KDPMS.GARDEVEXService { Url = serverproxy }.License(string.Join("|", license, name, company, dep, tel, GetMachine(), projectname));
                // Nothing is stored unless the returned signature verifies here.
                if (string.IsNullOrEmpty(signature) || !RSAUtility.Verify(basestr, Convert.FromBase64String(signature), publickey))
                    return false;
                WriteRegister(signature);
                return true;
            }
            catch (Exception) { return false; }
        }

        public bool LocalActive( string sernum)
        {            
            // Passes a 13-character string with '2' at index 0, '4' at 4, '3' at 6, '1' at 9 and
            // '4' at 12; a null argument throws on Length.
            return (sernum.Length == 13) && (sernum[0] == '2') && (sernum[6] == '3') && ( sernum[9] == '1') && (sernum[12] == '4') && (sernum[4] == '4');            

        }


        //写入激活签名
        void WriteRegister(string signstr)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\" + projectname))
                key.SetValue("License", signstr);
        }
        string ReadRegister()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\" + projectname))
                return key?.GetValue("License") as string;
        }
        public string GetMachine()
        {
            // A failed query adds an empty string, so the result can be shorter than usual.
            return WMI.GetCpuID() + WMI.GetMainHardDiskId() + WMI.GetMainBoardId() + WMI.GetNetworkAdapterId();
        }
    }
}
