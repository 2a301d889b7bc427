/*
 * UI tests of the SolveVel label editor, driven through the Ekran helpers. Calistir runs code on
 * the window thread and returns its value. Baslat is used for clicks that open a modal window,
 * which a later helper then handles. DosyaSec answers the next file dialog with the given title,
 * and MesajiKapat closes the message box of that title and returns its text. Dispose closes every
 * label window, so each test starts with none open. Labels are built in code or through the
 * toolbar and are checked by title, printer commands, rectangles and drawn pixels.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolveVel;
using SolveVel.Classes;
using Xunit;

namespace Tests.SolveVel
{
    public class EditorTestleri : IDisposable
    {
        public void Dispose()
        {
            Ekran.TumEtiketleriKapat();
        }

        [Fact]
        public void Baslangic_AcilisKendiKapanirEditorVeAracPenceresiAcilir()
        {
            frmEditor editor = Ekran.Editor;
            // Fetching the editor is enough to bring the program up, and by then the splash window
            // has closed itself.
            Assert.True(ProgramWindows.Fsplash.IsDisposed);
            // IsMdiContainer is what lets label windows open inside the editor, as the next test
            // checks through MdiParent.
            Assert.True(Ekran.Calistir(() => editor.Visible && editor.IsMdiContainer));
            Assert.True(Ekran.Calistir(() => ProgramWindows.Ftool.Visible && ProgramWindows.Ftool.Owner == editor));
        }

        [Fact]
        public void Yeni_CetvelliEtiketPenceresiAcarMenulerKapanincaKapanir()
        {
            frmContainer f = Ekran.YeniEtiket();
            // A new label carries the default name GARMEREX in its title.
            Assert.Equal("Etiket {GARMEREX}", Ekran.Calistir(() => f.Text));
            Assert.True(Ekran.Calistir(() => f.MdiParent == Ekran.Editor));
            // The rulers are counted by type name among the label window's controls.
            Assert.Equal(2, Ekran.Calistir(() => Ekran.Denetimler(f).Count(c => c.GetType().Name == "Ruler")));
            // With a label open, saving and the label menu are enabled.
            Assert.True(Ekran.Calistir(() => Ekran.Alan<ToolStripItem>(Ekran.Editor, "tbtnKaydet").Enabled && Ekran.Alan<ToolStripItem>(Ekran.Editor, "tbtnEtiket").Enabled));

            Ekran.Calistir(() => f.Close());
            // Closing the window also removes it from ContainerFormList, and with no label left,
            // save and send-to-printer are disabled.
            Assert.Empty(frmContainer.ContainerFormList);
            Assert.False(Ekran.Calistir(() => Ekran.Alan<ToolStripItem>(Ekran.Editor, "tbtnKaydet").Enabled || Ekran.Alan<ToolStripItem>(Ekran.Editor, "tbtnYaziciyaGonder").Enabled));
        }

        /// <summary>Each object's drawn rectangle in label dots: the screen rectangle over the zoom.</summary>
        private static RectangleF[] EtiketUzerinde(ITasarimDuzenleyici t)
        {
            // Dividing by BuyutmeOrani makes rectangles from different zooms comparable: a
            // rectangle 120 wide at zoom 1.5 is 80 label dots.
            return t.KontrolListesi.Select(k => new RectangleF(k.Dortgen.X / t.BuyutmeOrani, k.Dortgen.Y / t.BuyutmeOrani, k.Dortgen.Width / t.BuyutmeOrani, k.Dortgen.Height / t.BuyutmeOrani)).ToArray();
        }

        [Fact]
        public void KaydetVeAc_EtiketVeNesnelerKaydedildigiYerdeVeBoyuttaCizilir()
        {
            string dosya = Path.Combine(Path.GetTempPath(), "kaydet_ac_testi.Tlbl");
            frmContainer f = Ekran.YeniEtiket();
            ITasarimDuzenleyici t = f.TasarimDuzenleyici;
            RectangleF[] once = null;
            string[] komutlar = null;
            Ekran.Calistir(() =>
            {
                t.Etiket.Isim = "KAYIT";
                t.Etiket.EtiketBoyut = new Size(400, 240);
                t.Etiket.Degiskenler[3].Kullan = true;
                t.Etiket.Sayaclar[1].Kullan = true;
                // Applies the changed size to the window before any object is placed on it.
                f.TasarimDuzenleyici.ApplyFormLayout();
                CSurfaceText metin = new CSurfaceText(t) { Metin = "Merhaba", Konum = new PointF(100, 30) };
                CSurfaceBarcode barkod = new CSurfaceBarcode(t) { Konum = new PointF(20, 100) };
                CSurfaceBox kutu = new CSurfaceBox(t) { Konum = new PointF(20, 20), Boyut = new SizeF(60, 40) };
                CSurfaceEllipse elips = new CSurfaceEllipse(t) { Konum = new PointF(150, 90), Boyut = new SizeF(50, 30) };
                CSurfaceImage resim = new CSurfaceImage(t) { Konum = new PointF(300, 20), Boyut = new SizeF(40, 30) };
                // Six objects, one of each type. The line is given only its end point.
                t.KontrolListesi.AddRange(new CSurfaceObject[] { metin, barkod, kutu, elips, resim, new CSurfaceLine(t, new PointF(250, 200)) });
            });
            // The editor is drawn once before the rectangles and commands are read, so they are
            // taken from a label as shown.
            Ekran.Resim(t.Editor);
            Ekran.Calistir(() =>
            {
                once = EtiketUzerinde(t);
                // These printer commands, taken before saving, are the reference that the reopened
                // label must match exactly.
                komutlar = t.KontrolListesi.Select(k => k.GetPrinterCommand()).ToArray();
            });

            // The file choice is queued before the click, so the dialog that the click opens finds
            // its answer waiting.
            Ekran.DosyaSec("Kaydetmek için dosya seçin", dosya);
            // The save click ends in a modal information box, which MesajiKapat closes and reads.
            Ekran.Baslat(() => Ekran.Tikla(Ekran.Editor, "tbtnKaydet"));
            Assert.Contains("Etiket kaydedildi.", Ekran.MesajiKapat("Bilgi"));
            // All labels are closed, so the window found next can only be the reopened one.
            Ekran.TumEtiketleriKapat();

            Ekran.DosyaSec("Etiket dosyasını seçin", dosya);
            Ekran.Baslat(() => Ekran.Tikla(Ekran.Editor, "tbtnAc"));
            // Opening is awaited by the active window's title, which carries the saved name KAYIT.
            Ekran.Bekle(() => Ekran.Calistir(() => ProgramWindows.FAktifDizayn != null && ProgramWindows.FAktifDizayn.Text == "Etiket {KAYIT}"));
            frmContainer yeni = ProgramWindows.FAktifDizayn;
            ITasarimDuzenleyici y = yeni.TasarimDuzenleyici;
            Assert.Equal(new Size(400, 240), y.Etiket.EtiketBoyut);
            Assert.True(y.Etiket.Degiskenler[3].Kullan);
            Assert.True(y.Etiket.Sayaclar[1].Kullan);
            // Both the types and their order come back as saved.
            Assert.Equal(new[] { "CSurfaceText", "CSurfaceBarcode", "CSurfaceBox", "CSurfaceEllipse", "CSurfaceImage", "CSurfaceLine" }, y.KontrolListesi.Select(k => k.GetType().Name));
            // Each object is told apart in the file by its own identifier.
            Assert.Equal(6, y.KontrolListesi.Select(k => Ekran.Alan<string>(k, "sSerializationID")).Distinct().Count());
            Assert.Equal("Merhaba", ((CSurfaceText)y.KontrolListesi[0]).Metin);
            // Equal commands show that every printed property came back, not only type and place.
            Assert.Equal(komutlar, Ekran.Calistir(() => y.KontrolListesi.Select(k => k.GetPrinterCommand()).ToArray()));
            // Shown at the window's zoom: the label area fits the label, each object its place on it.
            float oran = Ekran.Calistir(() => y.BuyutmeOrani);
            // The reopened label must sit at a zoom away from 1, so a mix-up of screen and label
            // coordinates would fail below.
            Assert.NotInRange(oran, 0.99f, 1.01f);
            // The editor's width is the label's 400 dots times the zoom, give or take one pixel.
            Assert.InRange(Ekran.Calistir(() => y.Editor.Width) - 400 * oran, -1f, 1f);
            RectangleF[] sonra = Ekran.Calistir(() => EtiketUzerinde(y));
            // The line, last, has the whole editor as its rectangle.
            for (int i = 0; i < once.Length - 1; i++)
                Assert.True(Math.Abs(once[i].X - sonra[i].X) <= 2 && Math.Abs(once[i].Y - sonra[i].Y) <= 2 && Math.Abs(once[i].Width - sonra[i].Width) <= 2 && Math.Abs(once[i].Height - sonra[i].Height) <= 2,
                    y.KontrolListesi[i].GetType().Name + ": " + once[i] + " yerine " + sonra[i]);

            // The frame is drawn in black where it was saved.
            Bitmap b = Ekran.Resim(y.Editor);
            // The box is the third object, saved at (20,20), so its left edge is sampled 10 pixels
            // below its top corner.
            Point sol = Point.Round(Ekran.Calistir(() => y.KontrolListesi[2].Dortgen.Location));
            Color c = b.GetPixel(sol.X, sol.Y + 10);
            Assert.True(c.R < 100 && c.G < 100 && c.B < 100, "çerçeve çizilmedi: " + c);
        }

        [Fact]
        public void Ac_EtiketOlmayanDosyaHataGosterirProgramDevamEder()
        {
            string dosya = Path.Combine(Path.GetTempPath(), "etiket_degil.Tlbl");
            // Plain text, so it cannot be read as a label at all.
            File.WriteAllText(dosya, "bu bir etiket değil");
            Ekran.DosyaSec("Etiket dosyasını seçin", dosya);
            Ekran.Baslat(() => Ekran.Tikla(Ekran.Editor, "tbtnAc"));
            // The load error must be reported, no label window may stay open, and the editor must
            // remain visible.
            Assert.NotEmpty(Ekran.MesajiKapat("Yükleme sırasında hata"));
            Ekran.Bekle(() => Ekran.Calistir(() => frmContainer.ContainerFormList.Count == 0));
            Assert.True(Ekran.Calistir(() => Ekran.Editor.Visible));

            // A file that holds another type than a label's: the type is refused unread.
            using (FileStream s = File.Create(dosya))
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(s, new Yabanci());
            Ekran.DosyaSec("Etiket dosyasını seçin", dosya);
            Ekran.Baslat(() => Ekran.Tikla(Ekran.Editor, "tbtnAc"));
            // The error names the refused type, and Okundu still false shows that its reading
            // constructor never ran.
            Assert.Contains("Yabanci", Ekran.MesajiKapat("Yükleme sırasında hata"));
            Assert.False(Yabanci.Okundu);
        }

        [Serializable]
        private class Yabanci : System.Runtime.Serialization.ISerializable
        {
            /// <summary>
            /// Set only by the serialization constructor and never reset, so it stays false unless
            /// some load built an object.
            /// </summary>
            internal static bool Okundu;
            public Yabanci() { }
            /// <summary>
            /// BinaryFormatter calls this constructor when it rebuilds an ISerializable type, so
            /// any read would set the flag.
            /// </summary>
            protected Yabanci(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext cx) { Okundu = true; }
            /// <summary>
            /// Writes no data; only the type in the file matters.
            /// </summary>
            public void GetObjectData(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext cx) { }
        }

        private class Sayan : Control
        {
            internal int Sayi;
            /// <summary>
            /// Fails if it is called away from the control's own thread, and counts each call.
            /// </summary>
            internal void Say(object o, EventArgs e) { Assert.False(InvokeRequired); Sayi++; }
        }

        /// <summary>
        /// An event whose later handler belongs to a window runs each handler once, that one on the
        /// window's thread: SolveVel's and LorneLor's OlayCalistir alike.
        /// </summary>
        [Fact]
        public void OlayCalistir_HerIsleyiciBirKezPencereninkiKendiIsParcacigindaCalisir()
        {
            foreach (Action<object, object, EventArgs> calistir in new Action<object, object, EventArgs>[] { global::SolveVel.Genel.ZenreTec.OlayCalistir, global::LorneLor.Genel.OlayCalistir })
            {
                // Built on the window thread, and reading Handle creates the window handle, so
                // InvokeRequired can tell that thread from the test's.
                Sayan pencere = Ekran.Calistir(() => { Sayan s = new Sayan(); IntPtr h = s.Handle; return s; });
                int duz = 0;
                // The plain handler comes first and the window's handler second, joined into one
                // multicast delegate.
                EventHandler olay = (o, e) => duz++;
                olay += pencere.Say;
                // Called from the test thread, so the window's handler must be passed over to its
                // own thread.
                calistir(olay, this, EventArgs.Empty);
                Assert.Equal(1, duz);
                Assert.Equal(1, pencere.Sayi);
            }
        }

        /// <summary>Values under the program's key: a missing one reads as invalid or as the caller's default.</summary>
        [Fact]
        public void KayitDefteri_OlmayanDegerGecersizVeyaVarsayilanDoner()
        {
            // The key is pointed at a test key so the program's own values are not touched.
            global::SolveVel.Genel.ZenreTec.KayitDefteri.UYG_ANAHTAR = @"Software\EtiketTest";
            global::SolveVel.Genel.ZenreTec.KayitDefteri.WriteAppKey("Var", 5);
            Assert.Equal(5, global::SolveVel.Genel.ZenreTec.KayitDefteri.ReadAppKey("Var"));
            // A missing value with no default reads as GECERSIZ_INT.
            Assert.Equal(global::SolveVel.Genel.ZenreTec.KayitDefteri.GECERSIZ_INT, global::SolveVel.Genel.ZenreTec.KayitDefteri.ReadAppKey("Yok"));
            // With a default given, the default comes back for the same missing value.
            Assert.Equal(7, global::SolveVel.Genel.ZenreTec.KayitDefteri.ReadAppKey("Yok", 7));
        }

        [Fact]
        public void TamBoyut_EtiketYuzdeYuzGosterilir()
        {
            frmContainer f = Ekran.YeniEtiket();
            Ekran.Calistir(() => f.TasarimDuzenleyici.pEtiket.EtiketBoyut = new Size(400, 240));
            Ekran.Calistir(() => Ekran.Tikla(Ekran.Editor, "tbtnTamBoyut"));
            Assert.Equal("%100", Ekran.Calistir(() => Ekran.Editor.ttxtOran.Text));
            // The zoom box is checked for its width as well as its text.
            Assert.Equal(60, Ekran.Calistir(() => Ekran.Editor.ttxtOran.Width));
            ITasarimDuzenleyici t = f.TasarimDuzenleyici;
            // At full size the zoom lands just under or at 1.
            Assert.InRange(Ekran.Calistir(() => t.BuyutmeOrani), 0.99f, 1.0f);
        }

        [Fact]
        public void Hakkinda_AcilirVeKapanir()
        {
            // The About window is modal, so it is opened without waiting, then found by its title.
            Ekran.Baslat(() => Ekran.Tikla(Ekran.Editor, "tbtnHakkinda"));
            Form f = Ekran.Pencere("Hakkında");
            Ekran.Calistir(() => Ekran.Tikla(f, "btnTamam"));
            // After Tamam, the test waits until the window is hidden.
            Ekran.Bekle(() => Ekran.Calistir(() => !f.Visible));
        }
    }
}
