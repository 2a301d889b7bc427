// Stand-in for the PCX writer library the printers use (Imaging.PCX, not available here).
// Writes a real PCX file: version 5, RLE, 24 bit colour as three 8 bit planes.
using System.Drawing;
using System.IO;

namespace Imaging
{
    public static class PCX
    {
        public static void SaveAsPcx(Bitmap bmp, string dosyaAdi)
        {
            int w = bmp.Width, h = bmp.Height;
            int satirBaytlari = w + (w & 1); // every plane line holds an even number of bytes
            using (BinaryWriter bw = new BinaryWriter(File.Create(dosyaAdi)))
            {
                byte[] baslik = new byte[128];
                baslik[0] = 0x0A; // manufacturer
                baslik[1] = 5;    // version
                baslik[2] = 1;    // RLE
                baslik[3] = 8;    // bits per pixel and plane
                Yaz16(baslik, 8, w - 1);
                Yaz16(baslik, 10, h - 1);
                Yaz16(baslik, 12, 72);
                Yaz16(baslik, 14, 72);
                baslik[65] = 3;   // planes: red, green, blue
                Yaz16(baslik, 66, satirBaytlari);
                Yaz16(baslik, 68, 1);
                bw.Write(baslik);

                byte[] satir = new byte[satirBaytlari];
                for (int y = 0; y < h; y++)
                {
                    for (int duzlem = 0; duzlem < 3; duzlem++)
                    {
                        for (int x = 0; x < w; x++)
                        {
                            Color c = bmp.GetPixel(x, y);
                            satir[x] = duzlem == 0 ? c.R : duzlem == 1 ? c.G : c.B;
                        }
                        RleYaz(bw, satir);
                    }
                }
            }
        }

        private static void Yaz16(byte[] b, int i, int deger)
        {
            b[i] = (byte)(deger & 0xFF);
            b[i + 1] = (byte)(deger >> 8);
        }

        private static void RleYaz(BinaryWriter bw, byte[] satir)
        {
            int i = 0;
            while (i < satir.Length)
            {
                byte b = satir[i];
                int n = 1;
                while (i + n < satir.Length && satir[i + n] == b && n < 63) n++;
                if (n > 1 || b >= 0xC0)
                    bw.Write((byte)(0xC0 | n));
                bw.Write(b);
                i += n;
            }
        }
    }
}
