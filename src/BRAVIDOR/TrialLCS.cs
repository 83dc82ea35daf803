using System;
using Microsoft.Win32;
using System.Security.Cryptography;

namespace BRAVIDOR
{
    public class TrialLCS
    {
        string regeditB2;
        string trialfilename;
        string fileqianzhui;
        string regeditB1;
        string regeditA1ValueVar;
        string regeditB1ValueVar;
        string regeditA2;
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

        public void GenGryLicense()
        {            
            
        }

        public bool IsTryLicense(ref int remainday)
        {            
            return true;
        }
            

        DateTime ReadRegister()
        {            
            return new DateTime(0);           
        }

        //写写入时间注册表信息，操作前先重新设置注册表权限，前提是增加了注册表ACL权限设置
        //先写低权限的时间日志信息，后续指标预警时遍历并对比最小值时间。
        DateTime WriteRegister()
        {            
            return new DateTime(0);
        }   

        
    }
}
