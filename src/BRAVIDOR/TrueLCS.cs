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
            this.serverproxy = serverproxy;
            this.projectname = projectname;
            this.publickey = publickey;
            isactive = IsActive();
        }

        public bool IsActive()
        {            
            return true;
        }


        public bool RemoteActive(string license,  string name = "null", string company ="null", string dep ="null",string tel = "null")
        {               
            return true;
          
        }

        public bool LocalActive( string sernum)
        {            
            return (sernum.Length == 13) && (sernum[0] == '2') && (sernum[6] == '3') && ( sernum[9] == '1') && (sernum[12] == '4') && (sernum[4] == '4');            

        }


        //打开电脑写时间
        void WriteRegister(string signstr)
        {
          
        }
        string ReadRegister()
        {
         
            return null;
        }
        public string GetMachine()
        {
            
            return null;
        }
    }
}
