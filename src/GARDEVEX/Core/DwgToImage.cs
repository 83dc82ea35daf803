/*
 * Both static DWG image methods return null for any file name, path or size given.
 */
using System;
using System.Drawing;

namespace GARDEVEX.Core
{
    internal class DwgToImage
    {
        /// <summary>
        /// Field order and widths follow the bitmap file header: 16-bit type, 32-bit size, two
        /// 16-bit reserved values, then 32-bit pixel offset.
        /// </summary>
        private struct BITMAPFILEHEADER
        {
            public Int16 bfType;
            public Int32 bfSize;
            public Int16 bfReserved1;
            public Int16 bfReserved2;
            public Int32 bfOffBits;
        }

        public static Image GetDwgImage(object FileName)
        {
            return null;
        }

        public static Image ShowDWG(int Pwidth, int PHeight, object FilePath)
        {
            return null;
        }
    }
}
