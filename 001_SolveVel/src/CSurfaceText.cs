/*
 * A text element on the label design surface whose shown text comes from one of several sources:
 * fixed text, a variable, a counter, the current date or the current time. Its on-screen box is
 * derived from the text size, taken from printer font cells or from measured TrueType text, and
 * scaled by the font multipliers and the container's zoom. SiganFontAl then fits a display font to
 * that box. Draw paints the text rotated through a temporary bitmap and DrawPrinter draws it on a
 * printer Graphics. When YazdirmaTuru reports a command object, GetPrinterCommand emits a printer
 * text command instead. Serialization goes through ISerializable, with values stored under named
 * keys.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using System.Drawing;
using System.ComponentModel;
using SolveVel.Classes;

namespace SolveVel
{
    /// <summary>
    /// The fields are marked NonSerialized because GetObjectData writes these values through their
    /// properties instead (the fixed text from its field), and the serialization constructor reads
    /// them back the same way.
    /// </summary>
    [Serializable]
    class CSurfaceText : CSurfaceBox,IYazicili,IDegiskenDegerliKontrol,ISerializable
    {
        /// <summary>
        /// Format for date text, read through Bicim, which substitutes a default when this is null
        /// or empty.
        /// </summary>
        [NonSerialized]
        private String pBicim;
        /// <summary>
        /// The fitted font used for drawing. KontrolBoyutunuDegistir, the Container setter and
        /// DrawPrinter recompute it, and it stays null until one of them runs with a container
        /// present.
        /// </summary>
        [NonSerialized]
        private Font fGorunenFont;
        /// <summary>
        /// Read by Metin only when the data source is a variable, and it must then be non-null.
        /// </summary>
        [NonSerialized]
        private CDegisken pDegisken;
        /// <summary>
        /// Read by Metin only when the data source is a counter, and it must then be non-null.
        /// </summary>
        [NonSerialized]
        private CSayac pSayac;

        /// <summary>
        /// Holds the fixed text. Metin returns it only for the Sabit source, but the Metin setter
        /// writes here whatever the source is.
        /// </summary>
        [NonSerialized]
        private String sMetin = "Metin";

        /// <summary>
        /// Starts as a new CFont so the constructor can set its type and size before passing it to
        /// the Font setter.
        /// </summary>
        [NonSerialized]
        private CFont pFont = new CFont();

        /// <summary>
        /// CSurfaces text oluşturur.
        /// </summary>
        /// <param name="container">editörü içinde barındıran nesne</param>
        public CSurfaceText(ITasarimDuzenleyici container)
            : base(container)
        {
            this.pFont.FontTipi = CFont.MetinFontGrubu.Yazici;
            this.pFont.Pfont.Size = YAZICI_FONTBUYUKLUK.Boy4;
            // The font goes through the property so the box is resized and a fitted font chosen if
            // a container is already present. The direction is set afterwards on the same object,
            // which does not trigger that work again.
            this.Font = pFont;
            this.pFont.MetinYon = MetinYonu.Normal;
        }

        #region Serialize Constructors

        /// <summary>
        /// Serialize
        /// </summary>
        public CSurfaceText(SerializationInfo si, StreamingContext cx)
            : base(si, cx)
        {
            // Values are restored through the properties. By the time the Font setter runs,
            // Degisken and Sayac are already restored. That setter may measure Metin, which reads
            // one of them depending on the data source.
            this.Bicim = si.GetString("Bicim");
            this.Degisken = (CDegisken)si.GetValue("Degisken", typeof(CDegisken));
            this.Sayac = (CSayac)si.GetValue("Sayac", typeof(CSayac));
            this.Font = (CFont)si.GetValue("Font", typeof(CFont));
            this.Metin = si.GetString("Metin");
            this.VeriKaynagi = (KontrolVeriTipi)si.GetValue("VeriKaynagi", typeof(KontrolVeriTipi));
        }
        #endregion

        #region Serialization Method
        /// <summary>
        /// Writes the same keys the serialization constructor reads. Reading a key that was not
        /// written throws, so the two lists must change together. Fixed text is taken from the
        /// field, because the Metin property returns generated text for the other sources.
        /// </summary>
        public override void GetObjectData(SerializationInfo si, StreamingContext cx)
        {
            base.GetObjectData(si, cx);
            si.AddValue("Bicim", this.Bicim);
            si.AddValue("Degisken", this.Degisken, typeof(CDegisken));
            si.AddValue("Sayac", this.Sayac, typeof(CSayac));
            si.AddValue("Font", this.Font, typeof(CFont));
            si.AddValue("Metin", this.sMetin);
            si.AddValue("VeriKaynagi", this.VeriKaynagi, typeof(KontrolVeriTipi));
        }
        #endregion

        /// <summary>
        /// After the base handling, the box is recomputed from the text, so its size follows the
        /// text and not the resize that triggered this.
        /// </summary>
        public override void this_onResize(object sender, EventArgs e)
        {
            base.this_onResize(sender, e);
            KontrolBoyutunuDegistir();
        }
        /// <summary>
        /// Sets Boyut and Konum to the computed text rectangle, then fits the display font into it
        /// using a Graphics made from the editor window and disposed right after. Nothing happens
        /// without a container.
        /// </summary>
        private void KontrolBoyutunuDegistir()
        {
            if (cContainer == null)
                return;
            RectangleF rctDortgen = this.GetControlSize();
            this.Boyut = rctDortgen.Size;
            this.Konum = rctDortgen.Location;

            Graphics g = Graphics.FromHwnd(cContainer.Editor.Handle);
            fGorunenFont = SiganFontAl(pFont.TrueTypeFontAl(), ref rctDortgen, g);
            g.Dispose();
        }
        /// <summary>
        /// The box keeps the current Konum. Its size is the text size after the direction step,
        /// times the font's X and Y multipliers, times the container zoom. Example: with a size of
        /// 40 by 10 after the direction step, multipliers 2 and 1, and zoom 1.5, the box is 120 by
        /// 15.
        /// </summary>
        private RectangleF GetControlSize()
        {
            if (cContainer == null)
                return RectangleF.Empty;
            SizeF sf = this.GetTextSize();
            sf = this.Boyut_YoneGoreDuzelt(sf, pFont.MetinYon);

            sf = new SizeF(this.Font.Pfont.XCarpani * sf.Width * cContainer.BuyutmeOrani, this.Font.Pfont.YCarpani * sf.Height * cContainer.BuyutmeOrani);
            return new RectangleF(this.Konum, sf);
        }
        /// <summary>
        /// A printer font takes one cell per character: the cell width times Metin.Length, by one
        /// cell height. The cell comes from the font size value used as an index. Example: a 10 by
        /// 12 cell and 5 characters give 50 by 12. Other fonts are measured on the editor window's
        /// Graphics.
        /// </summary>
        private SizeF GetTextSize()
        {
            if (cContainer == null)
                return SizeF.Empty;
            SizeF sf = SizeF.Empty;
            if (pFont.FontTipi == CFont.MetinFontGrubu.Yazici)
            {
                sf = new Size(cContainer.Etiket.Yazici.FontBuyuklukleri[(int)pFont.Pfont.Size].Width * this.Metin.Length, cContainer.Etiket.Yazici.FontBuyuklukleri[(int)pFont.Pfont.Size].Height);
            }
            else
            {
                Graphics g = Graphics.FromHwnd(cContainer.Editor.Handle);
                sf = SolveVel.Genel.ZenreTec.Olcum.KarakterleriOlc(this.Metin, g, pFont.TrueTypeFont).Size;
                g.Dispose();
            }
            return sf;
        }
        /// <summary>
        /// Changes the font size one point at a time until the measured text meets the box, then
        /// steps back one point. The ref rectangle is only read, never changed. Empty text has no
        /// size to fit, so its font is kept.
        /// </summary>
        internal Font SiganFontAl(Font f, ref RectangleF sizef, Graphics onPaintGraphics)
        {
            if (this.Metin.Length == 0)
                return f;
            RectangleF olculenSize = SolveVel.Genel.ZenreTec.Olcum.KarakterleriOlc(this.Metin, onPaintGraphics, f);
            // Normal and Ters lay the text flat, so the measured height and width are compared
            // with the box height and width. A direction that is none of the four leaves the font
            // unchanged.
            if (pFont.MetinYon == MetinYonu.Ters || pFont.MetinYon == MetinYonu.Normal)
            {
                // The first measurement's height alone picks the branch: grow if the height fits,
                // otherwise shrink until both sides fit.
                if (olculenSize.Height <= sizef.Height)
                {
                    // The growing loop continues while both sides still fit, so it stops as soon
                    // as either side is past the box.
                    while (olculenSize.Height <= sizef.Height && olculenSize.Width <= sizef.Width)
                    {
                        f = new Font(f.Name, f.Size + 1, f.Style);
                        olculenSize = SolveVel.Genel.ZenreTec.Olcum.KarakterleriOlc(this.Metin, onPaintGraphics, f);
                    }

                    // Example: box 30 high, text 24 high at 10pt, 28 at 11pt and 32 at 12pt,
                    // widths fitting throughout. The loop stops at 12pt and this returns 11pt.
                    f = new Font(f.Name, f.Size - 1, f.Style);
                }
                else
                {
                    while (olculenSize.Height > sizef.Height || olculenSize.Width > sizef.Width)
                    {
                        f = new Font(f.Name, f.Size - 1, f.Style);
                        olculenSize = SolveVel.Genel.ZenreTec.Olcum.KarakterleriOlc(this.Metin, onPaintGraphics, f);
                    }

                    // Example: box 30 high, text 36 high at 12pt, 32 at 11pt and 28 at 10pt. The
                    // loop stops at 10pt and one point is added back, giving 11pt.
                    f = new Font(f.Name, f.Size + 1, f.Style);
                }
            }
            else if (pFont.MetinYon == MetinYonu.Dik || pFont.MetinYon == MetinYonu.DikTers)
            {
                // Dik and DikTers draw the text a quarter turn round, so its measured width is
                // compared with the box height and its height with the box width.
                if (olculenSize.Width <= sizef.Height)
                {
                    while (olculenSize.Height <= sizef.Width && olculenSize.Width <= sizef.Height )
                    {
                        f = new Font(f.Name, f.Size + 1, f.Style);
                        olculenSize = SolveVel.Genel.ZenreTec.Olcum.KarakterleriOlc(this.Metin, onPaintGraphics, f);
                    }

                    f = new Font(f.Name, f.Size - 1, f.Style);
                }
                else
                {
                    while (olculenSize.Width > sizef.Height || olculenSize.Height > sizef.Width)
                    {
                        f = new Font(f.Name, f.Size - 1, f.Style);
                        olculenSize = SolveVel.Genel.ZenreTec.Olcum.KarakterleriOlc(this.Metin, onPaintGraphics, f);
                    }

                    f = new Font(f.Name, f.Size + 1, f.Style);
                }
            }
            return f;
        }
        /// <summary>
        /// Builds a printer text line holding the position, direction, font size, the two
        /// multipliers, a letter from Ters (N when false, R when true) and a data field. Fixed text
        /// is quoted; the other sources put an unquoted token in the last field.
        /// </summary>
        internal override string GetPrinterCommand()
        {
            string sAEZPLKomutu = "";
            String sYazicininAnlayacagiMetinOrientasyonu = "";
            CFont font = this.Font;
            if (!this.Ters)
                sYazicininAnlayacagiMetinOrientasyonu = "N";
            else
                sYazicininAnlayacagiMetinOrientasyonu = "R";
            string sGondermeHesabi = "A{0},{1},{2},{3},{4},{5},{6},\"{7}\"\r\n";
            // A quote or backslash in fixed text goes escaped, so the quoted field stays whole.
            string sMetin = this.Metin.Replace("\\", "\\\\").Replace("\"", "\\\"");
            if (this.VeriKaynagi == KontrolVeriTipi.Degisken)
            {
                sGondermeHesabi = "A{0},{1},{2},{3},{4},{5},{6},{7}\r\n";
                // The variable's ToString result goes unquoted into the data field.
                sMetin = this.Degisken.ToString();
            }
            else if (this.VeriKaynagi == KontrolVeriTipi.Sayac)
            {
                sGondermeHesabi = "A{0},{1},{2},{3},{4},{5},{6},{7}\r\n";
                // CSayac.ToString gives C plus the counter index, so counter 3 puts C3 in the
                // field rather than digits.
                sMetin = this.Sayac.ToString();
            }
            else if (this.VeriKaynagi == KontrolVeriTipi.Tarih)
            {
                // For the date source a line built from Bicim comes before the text line, so the
                // result holds two lines.
                sAEZPLKomutu = "TD" + this.Bicim + "\r\n";
                sGondermeHesabi = "A{0},{1},{2},{3},{4},{5},{6},{7}\r\n";
                sMetin = "TD";
            }
            else if (this.VeriKaynagi == KontrolVeriTipi.Saat)
            {
                sGondermeHesabi = "A{0},{1},{2},{3},{4},{5},{6},{7}\r\n";
                sMetin = "TT";
            }
            // YaziciKonum is implemented explicitly, so it is read through the interface. The
            // direction and size enums are written as their integer values.
            sAEZPLKomutu += string.Format(sGondermeHesabi, ((IYazicili)this).YaziciKonum.X, ((IYazicili)this).YaziciKonum.Y, (int)font.MetinYon, (int)font.Pfont.Size, font.Pfont.XCarpani, font.Pfont.YCarpani, sYazicininAnlayacagiMetinOrientasyonu, sMetin);
            return sAEZPLKomutu;
        }
        internal override void Draw(ref Graphics g)
        {
            // The box is recomputed from the current text before the base draws, so both work from
            // the fresh size.
            RectangleF rctDortgen = this.GetControlSize();
            this.Boyut = rctDortgen.Size;
            this.Konum = rctDortgen.Location;
            base.Draw(ref g);
            //onpaint'de g.RotateTransformdan sonra metni bitmap ile çizmek gerekir. yoksa font rotate olmuyor.
            int derece = 0;
            float kayma_x = 0;
            float kayma_y = 0;
            // Each direction pairs a rotation with the box corner that becomes the text origin:
            // top-left for 0, top-right for 90, bottom-right for 180, bottom-left for 270.
            // Example: a 50 by 8 box at (10,20) turned Dik has its origin at (60,20).
            switch (pFont.MetinYon)
            {
                case MetinYonu.Normal:
                    derece = 0;
                    kayma_x = this.Konum.X;
                    kayma_y = this.Konum.Y;
                    break;
                case MetinYonu.Dik:
                    derece = 90;
                    kayma_x = this.Boyut.Width+ this.Konum.X;
                    kayma_y = this.Konum.Y;
                    break;
                case MetinYonu.Ters:
                    derece = 180;
                    kayma_x = this.Konum.X+this.Boyut.Width;
                    kayma_y = this.Konum.Y+this.Boyut.Height;
                    break;
                case MetinYonu.DikTers:
                    derece = 270;
                    kayma_x = this.Konum.X;
                    kayma_y = this.Konum.Y + this.Boyut.Height;
                    break;
            }
            g.TranslateTransform(kayma_x, kayma_y);//kaydırma varmış
            g.RotateTransform(derece);//dön öhöhö

            // The text is drawn into a bitmap the size of the rounded box, using fGorunenFont, and
            // the bitmap is then drawn at the rotated origin.
            Bitmap toDraw = new Bitmap(Size.Round(this.Boyut).Width, Size.Round(this.Boyut).Height);
            
            Graphics gdraw = Graphics.FromImage(toDraw);
            gdraw.DrawString(this.Metin, fGorunenFont, Brushes.Black, new Point(0, 0));
            gdraw.Dispose();
            Rectangle rktCizim = new Rectangle(new Point(0, 0), Size.Round(this.Boyut));
            g.DrawImage(toDraw, rktCizim);
            toDraw.Dispose();
            // The rotation and the shift are undone in reverse order, so the caller's Graphics
            // gets its earlier transform back for the next object.
            g.RotateTransform(-1 * derece);
            g.TranslateTransform(-1 * kayma_x, -1 * kayma_y);
        }
        internal override void DrawPrinter(ref Graphics g)
        {
            // The base draws with the frame turned off, and the flag is then set back to true
            // whatever it was before.
            this.CerceveCiz = false;
            base.DrawPrinter(ref g);
            this.CerceveCiz = true;
            int derece = 0;
            float kayma_x = 0;
            float kayma_y = 0;
            switch (pFont.MetinYon)
            {
                case MetinYonu.Normal:
                    derece = 0;
                    kayma_x = ((IYazicili)this).YaziciKonum.X;
                    kayma_y = ((IYazicili)this).YaziciKonum.Y;
                    break;
                case MetinYonu.Dik:
                    derece = 90;
                    kayma_x = ((IYazicili)this).YaziciBoyut.Width + ((IYazicili)this).YaziciKonum.X;
                    kayma_y = ((IYazicili)this).YaziciKonum.Y;
                    break;
                case MetinYonu.Ters:
                    derece = 180;
                    kayma_x = ((IYazicili)this).YaziciKonum.X + ((IYazicili)this).YaziciBoyut.Width;
                    kayma_y = ((IYazicili)this).YaziciKonum.Y + ((IYazicili)this).YaziciBoyut.Height ;
                    break;
                case MetinYonu.DikTers:
                    derece = 270;
                    kayma_x = ((IYazicili)this).YaziciKonum.X;
                    kayma_y = ((IYazicili)this).YaziciKonum.Y + ((IYazicili)this).YaziciBoyut.Height;
                    break;
            }
            g.TranslateTransform(kayma_x, kayma_y);//kaydırma varmış
            g.RotateTransform(derece);//dön öhöhö
            // The font is fitted again, this time on the printer Graphics after rotation and
            // against rctGercekDortgen. The result replaces the stored display font.
            this.fGorunenFont = SiganFontAl(pFont.TrueTypeFontAl(), ref rctGercekDortgen, g);
            g.DrawString(this.Metin, fGorunenFont, Brushes.Black, new Point(0, 0));
            g.RotateTransform(-1 * derece);
            g.TranslateTransform(-1 * kayma_x, -1 * kayma_y);
        }

        #region main property region
        /// <summary>
        /// This is the text that measuring, drawing and the printer command all use. For a variable
        /// or counter it is a placeholder sized from their length, so a length of 4 gives xxxx or
        /// 0000. For the date and time sources it is the current value, and for Sabit it is the
        /// fixed text. An unknown source yields the fixed word HATA. The setter always writes the
        /// fixed-text field.
        /// </summary>
        public String Metin
        {
            get
            {
                switch (pVeriKaynagi)
                {
                    case KontrolVeriTipi.Degisken:
                        return new String('x', pDegisken.Uzunluk);
                    case KontrolVeriTipi.Sabit:
                        return sMetin;
                    case KontrolVeriTipi.Sayac:
                        return new String('0', pSayac.Uzunluk);
                    case KontrolVeriTipi.Tarih:
                        return Tarih.BicimliTarihAl(this.Bicim);
                    case KontrolVeriTipi.Saat:
                        // One DateTime.Now read, so hours, minutes and seconds are of one moment.
                        return DateTime.Now.ToString("HH':'mm':'ss");
                    default:
                        return "HATA";
                }
            }
            set
            {
                sMetin = value;
            }
        }
        #endregion  

        internal override ObjectPrintType YazdirmaTuru
        {
            get
            {
                // Fixed text is printed as a command only with a printer font; with any other font
                // it is drawn as graphics. Every other listed source prints as a command, whatever
                // the font.
                if (this.VeriKaynagi == KontrolVeriTipi.Sabit && this.Font.FontTipi == CFont.MetinFontGrubu.Yazici)
                    return ObjectPrintType.CommandObject;
                else if (this.VeriKaynagi == KontrolVeriTipi.Degisken
                  || this.VeriKaynagi == KontrolVeriTipi.Sayac
                  || this.VeriKaynagi == KontrolVeriTipi.Tarih
                  || this.VeriKaynagi == KontrolVeriTipi.Saat)
                    return ObjectPrintType.CommandObject;
                return ObjectPrintType.GraphicsObject;
            }
        }

        public CFont Font
        {
            get { return pFont; }
            // Assigning a font resizes the box, refits the display font and repaints the editor if
            // there is a container. Changing the current CFont in place triggers none of this.
            set
            { 
                pFont = value;
                KontrolBoyutunuDegistir();
                if (cContainer != null)
                    cContainer.Editor.Invalidate();
            }
        }

        protected override float Width
        {
            get
            {
                return base.Width;
            }
        }

        protected override float Height
        {
            get
            {
                return base.Height;
            }
        }

        internal override SizeF Boyut
        {
            get
            {
                return base.Boyut;
            }
        }

        internal override ITasarimDuzenleyici Container
        {
            get { return base.Container; }
            // After storing the container, this fits the display font to the computed box. Unlike
            // KontrolBoyutunuDegistir, it does not write Boyut or Konum and reads
            // cContainer.Editor without a null check.
            set
            {
                base.Container = value;
                RectangleF rctDortgen = this.GetControlSize();
                Graphics g = Graphics.FromHwnd(cContainer.Editor.Handle);
                fGorunenFont = SiganFontAl(pFont.TrueTypeFontAl(), ref rctDortgen, g);
                g.Dispose();
            }
        }

        Point IYazicili.YaziciKonum
        {
            // The printer origin is the corner of rctGercekDortgen that matches the corner Draw
            // rotates about, rounded up by Point.Ceiling. Example: a 30 by 8 rectangle at (10.2,5)
            // under Ters gives (41,13).
            get
            {
                Point pLocation = Point.Empty;
                switch (this.Font.MetinYon)
                {
                    case MetinYonu.Normal:
                        pLocation = Point.Ceiling(this.rctGercekDortgen.Location);
                        break;
                    case MetinYonu.Dik:
                        pLocation = Point.Ceiling(new PointF(this.rctGercekDortgen.Location.X + this.rctGercekDortgen.Size.Width, this.rctGercekDortgen.Location.Y));
                        break;
                    case MetinYonu.Ters:
                        pLocation = Point.Ceiling(new PointF(this.rctGercekDortgen.Location.X + this.rctGercekDortgen.Size.Width, this.rctGercekDortgen.Location.Y + this.rctGercekDortgen.Size.Height));
                        break;
                    case MetinYonu.DikTers:
                        pLocation = Point.Ceiling(new PointF(this.rctGercekDortgen.Location.X, this.rctGercekDortgen.Location.Y + this.rctGercekDortgen.Size.Height));
                        break;
                }
                return pLocation;
            }
        }

        Size IYazicili.YaziciBoyut
        {
            get
            {
                // Rounded up, so a rectangle of 30.1 by 8 reports 31 by 8.
                return Size.Ceiling(this.rctGercekDortgen.Size);
            }
        }

        #region variable property
        public CDegisken Degisken
        {
            set
            {
                pDegisken = value;
            }
            get
            {
                return pDegisken;
            }

        }

        public CSayac Sayac
        {
            get
            {
                return pSayac;
            }
            set
            {
                pSayac = value;
            }
        }
        #endregion
        public String Bicim
        {
            get
            {
                // An unset or empty format falls back to a fixed default pattern, so Bicim never
                // returns null or empty.
                if (String.IsNullOrEmpty(pBicim))
                    return "dd-mn-y4";
                return pBicim;
            }
            set
            {
                this.pBicim = value;
            }
        }
    }
}
