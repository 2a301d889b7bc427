/*
 * Tests the property dialogs of label objects and the printer commands each object type emits. The
 * constructor opens a 400 by 240 label, switches to full size and then forces zoom 1. From then
 * on, positions typed into dialogs, Konum values, screen pixels and printer coordinates are the
 * same numbers. Ekle adds an object on the window thread. Dialog steps register a callback with
 * PencereAcilinca that sets fields and presses Tamam, then open the dialog modally, so each step
 * has finished when the call returns. Refused input shows a HATA box, which tests close and read
 * through another callback.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolveVel;
using Xunit;

namespace Tests.SolveVel
{
    /// <summary>
    /// The property dialogs, opened as the context menu opens them, and the printer lines of each
    /// object type from a known place (zoom 1).
    /// </summary>
    public class OzellikTestleri : IDisposable
    {
        private readonly ITasarimDuzenleyici t;

        public OzellikTestleri()
        {
            frmContainer f = Ekran.YeniEtiket();
            t = f.TasarimDuzenleyici;
            Ekran.Calistir(() =>
            {
                t.Etiket.EtiketBoyut = new Size(400, 240);
                Ekran.Tikla(Ekran.Editor, "tbtnTamBoyut");
                // Pending messages from the full-size click are handled before the zoom is set to
                // 1.
                Application.DoEvents();
                t.BuyutmeOrani = 1f;
            });
        }

        public void Dispose()
        {
            Ekran.TumEtiketleriKapat();
        }

        /// <summary>
        /// The CSurfaceBox constraint admits text, barcode and box objects alike. Konum is set
        /// before the object joins the list.
        /// </summary>
        private T Ekle<T>(Func<ITasarimDuzenleyici, T> yeni, float x, float y) where T : CSurfaceBox
        {
            return Ekran.Calistir(() =>
            {
                T nesne = yeni(t);
                nesne.Konum = new PointF(x, y);
                t.KontrolListesi.Add(nesne);
                return nesne;
            });
        }

        private void MetinOzellik(CSurfaceText metin, Action<frmMetinOzellik> ayarla)
        {
            Ekran.PencereAcilinca("Metin özellikleri", f =>
            {
                // Runs while the dialog is open.
                ayarla((frmMetinOzellik)f);
                Ekran.Tikla(f, "btnTamam");
                // A dialog that refused its input stays open and is closed here, so ShowDialog can
                // return.
                if (f.Visible)
                    f.Close();
            });
            // A fresh dialog is bound to the object, and ShowDialog blocks until the callback has
            // closed it.
            Ekran.Calistir(() => new frmMetinOzellik { SurfaceText = metin }.ShowDialog());
        }

        private static void Sec(object form, string combo, object deger)
        {
            // Selects by the item itself: an enum value for enum lists, text for text lists.
            Ekran.Alan<ComboBox>(form, combo).SelectedItem = deger;
        }

        [Fact]
        public void Metin_SabitDegiskenSayacTarihSaatYaziciSatiriVerir()
        {
            CSurfaceText metin = Ekle(k => new CSurfaceText(k), 10, 20);
            // By default the text is "Metin" with rotation 0, font 4, multipliers 1 and 1, and N.
            Assert.Equal("A10,20,0,4,1,1,N,\"Metin\"\r\n", metin.GetPrinterCommand());

            MetinOzellik(metin, f =>
            {
                Sec(f, "cmbVeriKaynagi", "Sabit");
                Ekran.Alan<TextBox>(f, "txtMetin").Text = "ABC";
                Sec(f, "cmbFont", "Yazici");
                Sec(f, "cmbFontBoyutu", YAZICI_FONTBUYUKLUK.Boy3);
                Sec(f, "cmbXcarpani", "2");
                Sec(f, "cmbMetinYonu", MetinYonu.Ters);
                Ekran.Alan<TextBox>(f, "txtX").Text = "30";
                Ekran.Alan<TextBox>(f, "txtY").Text = "40";
            });
            Size kutu = Size.Ceiling(metin.Boyut);
            // Reversed text gives the opposite corner: X is 30 plus the box width and Y is 40 plus
            // its height. Rotation reads 2, the font 3 and the x multiplier 2.
            Assert.Equal(string.Format("A{0},{1},2,3,2,1,N,\"ABC\"\r\n", 30 + kutu.Width, 40 + kutu.Height), metin.GetPrinterCommand());
            // Three letters at 14 dots each, doubled by the x multiplier, make 84 wide, and 20
            // high.
            Assert.Equal(new SizeF(2 * 14 * 3, 20), metin.Boyut);
            Bitmap b = Ekran.Resim(t.Editor);
            // Row 50 lies inside the text's height, so somewhere across its 84 pixels from x 30
            // the text must leave a dark pixel.
            Assert.Contains(Enumerable.Range(30, 84), x => b.GetPixel(x, 50).GetBrightness() < 0.3f);

            MetinOzellik(metin, f =>
            {
                Sec(f, "cmbVeriKaynagi", "Degisken");
                Sec(f, "cmbFont", "Yazici");
                // Picks variable 5, which prints below as V05.
                Ekran.Alan<ComboBox>(f, "cmbDegiskenler").SelectedIndex = 5;
                Sec(f, "cmbMetinYonu", MetinYonu.Normal);
            });
            // Choosing a variable switches it on.
            Assert.True(t.Etiket.Degiskenler[5].Kullan);
            // The dialog keeps the printer font's size and multipliers chosen before.
            Assert.Equal("A30,40,0,3,2,1,N,V05\r\n", metin.GetPrinterCommand());

            MetinOzellik(metin, f =>
            {
                Sec(f, "cmbVeriKaynagi", "Sayac");
                Sec(f, "cmbFont", "Yazici");
                Ekran.Alan<ComboBox>(f, "cmbSayac").SelectedIndex = 2;
                Sec(f, "cmbMetinYonu", MetinYonu.Normal);
            });
            Assert.True(t.Etiket.Sayaclar[2].Kullan);
            // Counter index 2 prints as C3.
            Assert.EndsWith(",C3\r\n", metin.GetPrinterCommand());
            // Opened again and closed with Tamam, the dialog keeps the counter.
            MetinOzellik(metin, f => { });
            Assert.EndsWith(",C3\r\n", metin.GetPrinterCommand());

            MetinOzellik(metin, f =>
            {
                Sec(f, "cmbVeriKaynagi", "Tarih");
                Sec(f, "cmbFont", "Yazici");
                Sec(f, "cmbT1", "YYYY");
                Sec(f, "cmbT2", "AA");
                Sec(f, "cmbT3", "GG");
                Sec(f, "cmbAyrac", ".");
                Sec(f, "cmbMetinYonu", MetinYonu.Normal);
            });
            // The date adds a TD format line before the text line (four-digit year, month and day,
            // joined by dots), and the text line prints TD.
            Assert.Equal("TDy4.mn.dd\r\nA30,40,0,3,2,1,N,TD\r\n", metin.GetPrinterCommand());
            // On screen the text shows today's date in the same pattern.
            Assert.Equal(DateTime.Now.ToString("yyyy.MM.dd"), metin.Metin);
            MetinOzellik(metin, f => { });
            // Reopening and confirming keeps the date settings unchanged.
            Assert.Equal("TDy4.mn.dd\r\nA30,40,0,3,2,1,N,TD\r\n", metin.GetPrinterCommand());

            MetinOzellik(metin, f =>
            {
                Sec(f, "cmbVeriKaynagi", "Saat");
                Sec(f, "cmbFont", "Yazici");
                Sec(f, "cmbMetinYonu", MetinYonu.Normal);
            });
            // The time prints as TT, with no format line.
            Assert.Equal("A30,40,0,3,2,1,N,TT\r\n", metin.GetPrinterCommand());
        }

        [Fact]
        public void Metin_YanlisGirisMesajVerirDegisiklikYapmaz()
        {
            CSurfaceText metin = Ekle(k => new CSurfaceText(k), 10, 20);
            string komut = metin.GetPrinterCommand();
            string mesaj = null;
            // Registered before the dialog opens, since the HATA box appears during Tamam.
            Ekran.PencereAcilinca("HATA", m => { mesaj = Ekran.Alan<string>(m, "msgbox_text"); m.Close(); });
            MetinOzellik(metin, f =>
            {
                Sec(f, "cmbVeriKaynagi", "Degisken");
                // A Windows font is not allowed for variable text.
                Sec(f, "cmbFont", CFont.WindowsFontNameCache.First());
            });
            Assert.Equal("Bu tipte bir metin için yazıcı fontu kullanmalısınız", mesaj);
            Assert.Equal(komut, metin.GetPrinterCommand());
            // No variable was switched on, so the refused dialog took nothing.
            Assert.DoesNotContain(t.Etiket.Degiskenler, d => d.Kullan);

            // A position that is not a number changes nothing, not even the counter taken.
            Ekran.PencereAcilinca("HATA", m => { mesaj = Ekran.Alan<string>(m, "msgbox_text"); m.Close(); });
            MetinOzellik(metin, f =>
            {
                Sec(f, "cmbVeriKaynagi", "Sayac");
                Ekran.Alan<ComboBox>(f, "cmbSayac").SelectedIndex = 3;
                // A position that is not a number must be refused.
                Ekran.Alan<TextBox>(f, "txtX").Text = "a";
            });
            Assert.Equal("Konum sayı olmalıdır.", mesaj);
            Assert.Equal(komut, metin.GetPrinterCommand());
            // Counter 3, picked in the refused dialog, is not switched on.
            Assert.False(t.Etiket.Sayaclar[3].Kullan);
        }

        /// <summary>Özellikler from the context menu: the dialog left behind must not end the program later.</summary>
        [Fact]
        public void Metin_OzelliklerdeBoyutsuzFontMesajVerirDiyalogProgramiKapatmaz()
        {
            CSurfaceText metin = Ekle(k => new CSurfaceText(k), 10, 20);
            string komut = metin.GetPrinterCommand();
            string mesaj = null;
            Form diyalog = null;
            Ekran.PencereAcilinca("HATA", m => { mesaj = Ekran.Alan<string>(m, "msgbox_text"); m.Close(); });
            Ekran.PencereAcilinca("Metin özellikleri", f =>
            {
                diyalog = f;
                Sec(f, "cmbFont", CFont.WindowsFontNameCache.First());
                // A Windows font with an empty size must be refused.
                Ekran.Alan<ComboBox>(f, "cmbFontBoyutu").Text = "";
                Ekran.Tikla(f, "btnTamam");
                // The dialog, still open after the refused Tamam, is closed here.
                f.Close();
            });
            // A left click at (15,25) falls inside the text placed at (10,20) and selects it.
            Ekran.Tikla(t, MouseButtons.Left, 15, 25);
            // Queues item 3 of the context menu, Özellikler, for the menu that the right click
            // opens.
            Ekran.MenuSec(t, 3);
            Ekran.Tikla(t, MouseButtons.Right, 15, 25);
            // The refusal names the missing size, and the command is unchanged.
            Assert.Equal("Font boyutu seçmelisiniz", mesaj);
            Assert.Equal(komut, metin.GetPrinterCommand());
            Assert.True(Ekran.Calistir(() => diyalog.IsDisposed));
            // Forcing collection and finalizers runs whatever the closed dialog leaves behind, and
            // the editor must still be visible afterwards.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.True(Ekran.Calistir(() => Ekran.Editor.Visible));
        }

        /// <summary>The screen font grows or shrinks until the text meets its box, whichever side it meets first.</summary>
        [Fact]
        public void Metin_EkranFontuKutuyaSigarBosMetinleDiyalogKapanir()
        {
            CSurfaceText metin = Ekle(k => new CSurfaceText(k) { Metin = "Deneme" }, 10, 20);
            Ekran.Calistir(() =>
            {
                using (Graphics g = Graphics.FromHwnd(t.Editor.Handle))
                {
                    Font f = new Font(CFont.WindowsFontNameCache.First(), 10);
                    // The text measured at size 10 is the baseline.
                    RectangleF olcu = global::SolveVel.Genel.ZenreTec.Olcum.KarakterleriOlc("Deneme", g, f);
                    foreach (MetinYonu yon in new[] { MetinYonu.Normal, MetinYonu.Dik })
                    {
                        metin.Font.MetinYon = yon;
                        // Only the text's height limits the box: it is ten times as long as the text.
                        SizeF sinir = new SizeF(olcu.Width * 10, olcu.Height * 2);
                        // For Dik the box is turned, with width and height swapped, so the limit
                        // stays on the text's height along its own direction.
                        RectangleF kutu = new RectangleF(PointF.Empty, yon == MetinYonu.Normal ? sinir : new SizeF(sinir.Height, sinir.Width));
                        // SiganFontAl returns the font that fits kutu, and measuring with that
                        // font compares the result with the limit.
                        RectangleF sigan = global::SolveVel.Genel.ZenreTec.Olcum.KarakterleriOlc("Deneme", g, metin.SiganFontAl(f, ref kutu, g));
                        // The fitted text must stay within the limit and be taller than at size
                        // 10, which shows the font grew until it met the height.
                        Assert.True(sigan.Width <= sinir.Width && sigan.Height <= sinir.Height && sigan.Height > olcu.Height, yon + ": " + sigan.Size + " kutu " + sinir);
                    }
                    metin.Font.MetinYon = MetinYonu.Normal;
                }
            });
            // Empty text is accepted and the dialog closes.
            MetinOzellik(metin, f => Ekran.Alan<TextBox>(f, "txtMetin").Text = "");
            Assert.Equal("A10,20,0,4,1,1,N,\"\"\r\n", metin.GetPrinterCommand());
        }

        [Fact]
        public void Barkod_OzellikleriYaziciSatiriVeCubuklar()
        {
            CSurfaceBarcode barkod = Ekle(k => new CSurfaceBarcode(k), 20, 30);
            string mesaj = null;
            Ekran.PencereAcilinca("HATA", m => { mesaj = Ekran.Alan<string>(m, "msgbox_text"); m.Close(); });
            Ekran.PencereAcilinca("Barkod Özellikleri", f =>
            {
                // Barcode type 2 does not take the letters ABC.
                Ekran.Alan<ComboBox>(f, "cmbTip").SelectedIndex = 2;
                Ekran.Alan<TextBox>(f, "txtMetin").Text = "ABC";
                Ekran.Tikla(f, "btnTamam");
                f.Close();
            });
            Ekran.Calistir(() => new frmBarkodOzellik { SurfaceBarcode = barkod }.ShowDialog());
            // The refusal leaves the default command unchanged.
            Assert.Equal("Girilen veri bu barkod tipi için uygun değil.", mesaj);
            // The default barcode sits at (20,30) and holds the data 123456789012.
            Assert.Equal("B20,30,0,1,2,4,60,B,\"123456789012\"\r\n", barkod.GetPrinterCommand());

            Ekran.PencereAcilinca("Barkod Özellikleri", f =>
            {
                Ekran.Alan<ComboBox>(f, "cmbTip").SelectedIndex = 3;
                // Type 3 takes seven digits, with narrow bar 3, height 80 and no readable line.
                Ekran.Alan<TextBox>(f, "txtMetin").Text = "1234567";
                Ekran.Alan<NumericUpDown>(f, "nudDarCubuk").Value = 3;
                Ekran.Alan<NumericUpDown>(f, "nudYukseklik").Value = 80;
                Ekran.Alan<CheckBox>(f, "chkOkunabilir").Checked = false;
                Ekran.Tikla(f, "btnTamam");
            });
            Ekran.Calistir(() => new frmBarkodOzellik { SurfaceBarcode = barkod }.ShowDialog());
            // The command now has E80 as its type, narrow 3 followed by 6, height 80, and N for no
            // readable line.
            Assert.Equal("B20,30,0,E80,3,6,80,N,\"1234567\"\r\n", barkod.GetPrinterCommand());

            // EAN 8 has 67 modules; the first is a bar, the fourth a space.
            Bitmap b = Ekran.Resim(t.Editor);
            // The 67 modules at 3 dots each make 201 wide, and the height is 80.
            Assert.Equal(new SizeF(67 * 3, 80), barkod.Boyut);
            // x 21 lies in the first module (20 to 22), and y 60 lies between the bars' top at 30
            // and bottom at 110.
            Assert.Equal(Color.Black.ToArgb(), b.GetPixel(21, 60).ToArgb());
            // The fourth module starts at 20 + 3 * 3 = 29, and x 30 lies inside it.
            Assert.Equal(Color.White.ToArgb(), b.GetPixel(20 + 3 * 3 + 1, 60).ToArgb());

            Ekran.PencereAcilinca("Barkod Özellikleri", f =>
            {
                Sec(f, "cmbVeriKaynagi", "Degisken");
                Ekran.Alan<ComboBox>(f, "cmbDegiskenler").SelectedIndex = 4;
                Ekran.Tikla(f, "btnTamam");
            });
            Ekran.Calistir(() => new frmBarkodOzellik { SurfaceBarcode = barkod }.ShowDialog());
            Assert.True(t.Etiket.Degiskenler[4].Kullan);
            // Variable 4 is switched on and printed as V04.
            Assert.Equal("B20,30,0,E80,3,6,80,N,V04\r\n", barkod.GetPrinterCommand());
        }

        [Fact]
        public void CerceveCizgi_CizimOzellikleriVeYaziciSatiri()
        {
            CSurfaceBox kutu = Ekle(k => new CSurfaceBox(k), 0, 0);
            Ekran.PencereAcilinca("Çizim Özellikleri", f =>
            {
                Ekran.Alan<NumericUpDown>(f, "nudKalinlik").Value = 5;
                Ekran.Alan<TextBox>(f, "txtX").Text = "10";
                Ekran.Alan<TextBox>(f, "txtY").Text = "20";
                Ekran.Alan<TextBox>(f, "txtGenislik").Text = "100";
                Ekran.Alan<TextBox>(f, "txtYukseklik").Text = "50";
                Ekran.Tikla(f, "btnTamam");
            });
            Ekran.Calistir(() => new frmCizimOzellik { SurfaceBox = kutu }.ShowDialog());
            // The command gives x 10, y 20 and thickness 5, then the far corner 10 + 100 = 110 and
            // 20 + 50 = 70.
            Assert.Equal("X10,20,5,110,70\r\n", kutu.GetPrinterCommand());

            // A line moves by its points: the dialog offers only its thickness.
            bool[] acik = Ekran.Calistir(() =>
            {
                // A throwaway dialog for a line, disposed once its four boxes have been read.
                using (frmCizimOzellik f = new frmCizimOzellik { SurfaceBox = new CSurfaceLine(t, new PointF(5, 5)) })
                    return new[] { "txtX", "txtY", "txtGenislik", "txtYukseklik" }.Select(a => Ekran.Alan<TextBox>(f, a).Enabled).ToArray();
            });
            // None of the four position and size boxes is enabled for a line.
            Assert.DoesNotContain(true, acik);
        }

        [Fact]
        public void Resim_SecilenBmpResmiDegistirir()
        {
            CSurfaceImage resim = Ekle(k => new CSurfaceImage(k), 10, 10);
            // A 4 by 3 red bitmap is written to a temp file as the picture to choose.
            string dosya = Path.Combine(Path.GetTempPath(), "kirmizi.bmp");
            using (Bitmap bmp = new Bitmap(4, 3))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    g.Clear(Color.Red);
                bmp.Save(dosya, System.Drawing.Imaging.ImageFormat.Bmp);
            }
            // The image is selected first, as a click would select it.
            Ekran.Calistir(() => resim.Secili = true);
            // Queues this file as the answer to the picture file dialog.
            Ekran.DosyaSec("Resim seçin", dosya);
            Ekran.MenuSec(t, 3);
            // Opens the image's properties at its place, which asks for a picture and loads the
            // queued file.
            Ekran.Calistir(() => t.ControlContextMenu.ShowProperty(resim, new Point(10, 10)));
            // The image now has the chosen file's size and colour.
            Assert.Equal(new Size(4, 3), resim.Image.Size);
            Assert.Equal(Color.Red.ToArgb(), resim.Image.GetPixel(1, 1).ToArgb());
        }
    }
}
