/*
 * Represents a barcode item on the label design surface, holding either a fixed text or a linked
 * variable, plus the type index, narrow bar width, bar height and readable-text flag. Moduller
 * turns the shown data into modules through ZXing. Draw sizes the box from those modules and
 * paints them. GetPrinterCommand builds the printer's B line from the same settings.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using SolveVel.Classes;
using ZXing;
using ZXing.Common;

namespace SolveVel
{
    /// <summary>
    /// Barkod nesnesi. Çubuklar ZXing ile hesaplanır; boyut barkodun modül sayısı, dar çubuk
    /// genişliği ve yüksekliğinden (yazıcı noktası) gelir, ekranda büyütme oranıyla çizilir.
    /// </summary>
    [Serializable]
    internal class CSurfaceBarcode : CSurfaceBox, IYazicili, IDegiskenDegerliKontrol, ISerializable
    {
        /// <summary>
        /// Ad, yazıcının barkod kodu ve ZXing biçimi
        /// </summary>
        internal static readonly object[][] BarkodTipleri = {
            new object[] { "Code 128", "1", BarcodeFormat.CODE_128 },
            new object[] { "Code 39", "3", BarcodeFormat.CODE_39 },
            new object[] { "EAN 13", "E30", BarcodeFormat.EAN_13 },
            new object[] { "EAN 8", "E80", BarcodeFormat.EAN_8 },
            new object[] { "UPC A", "UA0", BarcodeFormat.UPC_A } };

        /// <summary>
        /// All six fields skip default serialization and are stored only through GetObjectData and
        /// the serialization constructor, so both must change together when a field is added or
        /// renamed.
        /// </summary>
        [NonSerialized]
        private string pMetin = "123456789012";
        [NonSerialized]
        private CDegisken pDegisken;
        /// <summary>
        /// Index into BarkodTipleri, valid from 0 to 4. Another value makes Moduller return null
        /// and makes GetPrinterCommand throw on the array index.
        /// </summary>
        [NonSerialized]
        private int pTip;
        [NonSerialized]
        private int pDarCubuk = 2;
        [NonSerialized]
        private int pYukseklik = 60;
        [NonSerialized]
        private bool pOkunabilir = true;

        public CSurfaceBarcode(ITasarimDuzenleyici container)
            : base(container)
        {
        }

        public CSurfaceBarcode(SerializationInfo si, StreamingContext cx)
            : base(si, cx)
        {
            // Values are read back by key, so each key must match one written in GetObjectData; a
            // missing key throws during deserialization.
            pMetin = si.GetString("Metin");
            pDegisken = (CDegisken)si.GetValue("Degisken", typeof(CDegisken));
            pTip = si.GetInt32("Tip");
            pDarCubuk = si.GetInt32("DarCubuk");
            pYukseklik = si.GetInt32("Yukseklik");
            pOkunabilir = si.GetBoolean("Okunabilir");
            VeriKaynagi = (KontrolVeriTipi)si.GetValue("VeriKaynagi", typeof(KontrolVeriTipi));
        }

        public override void GetObjectData(SerializationInfo si, StreamingContext cx)
        {
            base.GetObjectData(si, cx);
            si.AddValue("Metin", pMetin);
            si.AddValue("Degisken", pDegisken, typeof(CDegisken));
            si.AddValue("Tip", pTip);
            si.AddValue("DarCubuk", pDarCubuk);
            si.AddValue("Yukseklik", pYukseklik);
            si.AddValue("Okunabilir", pOkunabilir);
            si.AddValue("VeriKaynagi", VeriKaynagi, typeof(KontrolVeriTipi));
        }

        internal string Metin { get { return pMetin; } set { pMetin = value; } }
        internal CDegisken Degisken { get { return pDegisken; } set { pDegisken = value; } }
        /// <summary>BarkodTipleri içindeki sıra</summary>
        internal int Tip { get { return pTip; } set { pTip = value; } }
        internal int DarCubuk { get { return pDarCubuk; } set { pDarCubuk = value; } }
        internal int Yukseklik { get { return pYukseklik; } set { pYukseklik = value; } }
        internal bool Okunabilir { get { return pOkunabilir; } set { pOkunabilir = value; } }

        /// <summary>
        /// Değişkenden gelen barkod, değişkenin uzunluğunda sıfırlarla gösterilir.
        /// </summary>
        private string GosterilenVeri
        {
            get
            {
                // Example: a linked variable of length 8 is previewed as 00000000. If that length
                // does not suit the chosen format, encoding fails and the item shows the error
                // text.
                if (VeriKaynagi == KontrolVeriTipi.Degisken && pDegisken != null)
                    return new string('0', pDegisken.Uzunluk);
                return pMetin;
            }
        }

        /// <summary>
        /// Çubuk dizisi: her modül için siyah ya da beyaz. Veri bu barkod tipine uymuyorsa null.
        /// </summary>
        internal bool[] Moduller()
        {
            try
            {
                // With zero width and height and no margin, the matrix is only as wide as the code
                // needs, so each column is one module.
                BitMatrix m = new MultiFormatWriter().encode(GosterilenVeri, (BarcodeFormat)BarkodTipleri[pTip][2], 0, 0,
                    new System.Collections.Generic.Dictionary<EncodeHintType, object> { { EncodeHintType.MARGIN, 0 } });
                bool[] sonuc = new bool[m.Width];
                // The bars are vertical, so the middle row alone gives every module's black or
                // white state.
                for (int x = 0; x < m.Width; x++)
                    sonuc[x] = m[x, m.Height / 2];
                return sonuc;
            }
            catch (Exception)
            {
                // Any encoding error, including data the format rejects or a Tip outside the
                // table, yields null, which Draw shows as invalid data.
                return null;
            }
        }

        internal override void Draw(ref Graphics g)
        {
            bool[] moduller = Moduller();
            float yaziYuksekligi = pOkunabilir ? cContainer.Etiket.Yazici.BarcodeTextOffset : 0;
            int modulSayisi = moduller == null ? 50 : moduller.Length;
            // Size is set before base.Draw so the box covers the barcode. For example, 67 modules
            // with narrow bar 2 and zoom 1.5 give a width of 201, and height 60 with a text offset
            // of 20 gives 120. With no modules, 50 is used so the error text has room.
            this.Boyut = new SizeF(modulSayisi * pDarCubuk * fBuyutmeOrani, (pYukseklik + yaziYuksekligi) * fBuyutmeOrani);
            base.Draw(ref g);
            if (moduller == null)
            {
                g.DrawString("Geçersiz barkod verisi", SystemFonts.DefaultFont, Brushes.Red, Konum);
                return;
            }
            float modulGenisligi = pDarCubuk * fBuyutmeOrani;
            // Only black modules are filled; white ones are left unpainted.
            for (int i = 0; i < moduller.Length; i++)
                if (moduller[i])
                    g.FillRectangle(Brushes.Black, Konum.X + i * modulGenisligi, Konum.Y, modulGenisligi, pYukseklik * fBuyutmeOrani);
            if (pOkunabilir)
            {
                // The font is 70% of the scaled text band in pixels, never below 1, and the text
                // sits directly under the bars.
                using (Font f = new Font("Arial", Math.Max(1f, yaziYuksekligi * fBuyutmeOrani * 0.7f), GraphicsUnit.Pixel))
                    g.DrawString(GosterilenVeri, f, Brushes.Black, Konum.X, Konum.Y + pYukseklik * fBuyutmeOrani);
            }
        }

        /// <summary>
        /// B x,y,döndürme,tip,dar,geniş,yükseklik,okunabilir(B/N),veri
        /// </summary>
        internal override string GetPrinterCommand()
        {
            IYazicili yazicili = this;
            // Literal text is quoted, while a variable is written through its ToString without
            // quotes. The stored text is used here, not the zero preview.
            string veri = "\"" + pMetin + "\"";
            if (VeriKaynagi == KontrolVeriTipi.Degisken && pDegisken != null)
                veri = pDegisken.ToString();
            // Rotation is always 0 and the wide bar is twice the narrow one. For example, position
            // 100,50, Code 128, narrow 2, height 60, readable and text 123456789012 give
            // B100,50,0,1,2,4,60,B,"123456789012" followed by CR LF.
            return string.Format("B{0},{1},0,{2},{3},{4},{5},{6},{7}\r\n", yazicili.YaziciKonum.X, yazicili.YaziciKonum.Y,
                BarkodTipleri[pTip][1], pDarCubuk, pDarCubuk * 2, pYukseklik, pOkunabilir ? "B" : "N", veri);
        }
    }
}
