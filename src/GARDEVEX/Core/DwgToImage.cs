/*
 * Reads the preview image that a DWG file carries: the address at offset 0x0D points to the
 * image section, whose records name a BMP (code 2) without its file header, which is rebuilt here.
 * A file without a BMP preview gives null.
 */
using System;
using System.Drawing;
using System.IO;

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

        public static Image GetDwgImage(string FileName)
        {
            using (BinaryReader r = new BinaryReader(File.OpenRead(FileName)))
            {
                r.BaseStream.Seek(0x0D, SeekOrigin.Begin);
                r.BaseStream.Seek(r.ReadInt32() + 20, SeekOrigin.Begin);
                byte count = r.ReadByte();
                for (int i = 0; i < count; i++)
                {
                    byte code = r.ReadByte();
                    int start = r.ReadInt32(), size = r.ReadInt32();
                    if (code != 2)
                        continue;
                    r.BaseStream.Seek(start, SeekOrigin.Begin);
                    byte[] dib = r.ReadBytes(size);
                    BITMAPFILEHEADER head = new BITMAPFILEHEADER { bfType = 0x4D42, bfSize = 14 + size, bfOffBits = 14 + BitConverter.ToInt32(dib, 0) + 4 * BitConverter.ToInt32(dib, 32) };
                    MemoryStream bmp = new MemoryStream();
                    BinaryWriter w = new BinaryWriter(bmp);
                    w.Write(head.bfType);
                    w.Write(head.bfSize);
                    w.Write(head.bfReserved1);
                    w.Write(head.bfReserved2);
                    w.Write(head.bfOffBits);
                    w.Write(dib);
                    bmp.Position = 0;
                    return Image.FromStream(bmp);
                }
            }
            return null;
        }

        /// <summary>The preview scaled to the given size, or null when the file has none.</summary>
        public static Image ShowDWG(int Pwidth, int PHeight, string FilePath)
        {
            Image img = GetDwgImage(FilePath);
            return img == null ? null : new Bitmap(img, Pwidth, PHeight);
        }
    }
}
