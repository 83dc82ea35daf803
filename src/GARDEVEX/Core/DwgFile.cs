/*
 * Declares DwgFile, registered with AutoCAD as a command class, holding file information, two
 * search strings and a command string, plus its preview image at a requested size.
 */
#region Using directives
using Microsoft.VisualBasic.CompilerServices;

using System.Web;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;


#region Custom Using directives
using GARDEVEX.Core;
using System.Windows.Forms;
#endregion
#endregion

// This line is not mandatory, but improves loading performances
[assembly: CommandClass(typeof(GARDEVEX.Core.DwgFile))]

namespace GARDEVEX.Core
{
    public class DwgFile
    {
        public System.IO.FileInfo fileinfo;
        
        /// <summary>
        /// Search1 and Search2 start as empty strings rather than null, so string calls on them
        /// work before any assignment.
        /// </summary>
        public string Search1 = "";

        public string Search2 = "";

        public string command;

        public DwgFile(System.IO.FileInfo info)
        {
            Init(info);
        }

        public void Init(System.IO.FileInfo info)
        {
            fileinfo = info;
        }

        /// <summary>
        /// Returns null when the file has no preview, so callers must check the result before
        /// drawing it.
        /// </summary>
        public System.Drawing.Image GetImage(int width, int height)
        {
            return DwgToImage.ShowDWG(width, height, fileinfo.FullName);
        }
    }


}
