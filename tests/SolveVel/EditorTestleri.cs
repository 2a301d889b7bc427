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
            Assert.True(ProgramWindows.Fsplash.IsDisposed);
            Assert.True(Ekran.Calistir(() => editor.Visible && editor.IsMdiContainer));
            Assert.True(Ekran.Calistir(() => ProgramWindows.Ftool.Visible && ProgramWindows.Ftool.Owner == editor));
        }

        [Fact]
        public void Yeni_CetvelliEtiketPenceresiAcarMenulerKapanincaKapanir()
        {
            frmContainer f = Ekran.YeniEtiket();
            Assert.Equal("Etiket {GARMEREX}", Ekran.Calistir(() => f.Text));
            Assert.True(Ekran.Calistir(() => f.MdiParent == Ekran.Editor));
            Assert.Equal(2, Ekran.Calistir(() => Ekran.Denetimler(f).Count(c => c.GetType().Name == "Ruler")));
            Assert.True(Ekran.Calistir(() => Ekran.Alan<ToolStripItem>(Ekran.Editor, "tbtnKaydet").Enabled && Ekran.Alan<ToolStripItem>(Ekran.Editor, "tbtnEtiket").Enabled));

            Ekran.Calistir(() => f.Close());
            Assert.Empty(frmContainer.ContainerFormList);
            Assert.False(Ekran.Calistir(() => Ekran.Alan<ToolStripItem>(Ekran.Editor, "tbtnKaydet").Enabled || Ekran.Alan<ToolStripItem>(Ekran.Editor, "tbtnYaziciyaGonder").Enabled));
        }

        [Fact]
        public void KaydetVeAc_EtiketVeNesnelerGeriGelirVeCizilir()
        {
            string dosya = Path.Combine(Path.GetTempPath(), "kaydet_ac_testi.Tlbl");
            frmContainer f = Ekran.YeniEtiket();
            ITasarimDuzenleyici t = f.TasarimDuzenleyici;
            string cerceveKomutu = null;
            Ekran.Calistir(() =>
            {
                t.Etiket.Isim = "KAYIT";
                t.Etiket.EtiketBoyut = new Size(400, 240);
                t.Etiket.Degiskenler[3].Kullan = true;
                t.Etiket.Sayaclar[1].Kullan = true;
                f.TasarimDuzenleyici.ApplyFormLayout();
                CSurfaceBox kutu = new CSurfaceBox(t);
                kutu.Konum = new PointF(20, 20);
                kutu.Boyut = new SizeF(60, 40);
                CSurfaceText metin = new CSurfaceText(t);
                metin.Metin = "Merhaba";
                metin.Konum = new PointF(100, 30);
                t.KontrolListesi.Add(kutu);
                t.KontrolListesi.Add(metin);
                cerceveKomutu = kutu.GetPrinterCommand();
            });
            Ekran.Baslat(() => f.Kaydet(dosya));
            Assert.Contains("Etiket kaydedildi.", Ekran.MesajiKapat("Bilgi"));
            Ekran.TumEtiketleriKapat();

            frmContainer yeni = null;
            Ekran.Calistir(() =>
            {
                yeni = new frmContainer();
                ProgramWindows.FAktifDizayn = yeni;
                yeni.MdiParent = Ekran.Editor;
                yeni.Show();
                yeni.Yukle(dosya);
            });
            ITasarimDuzenleyici y = yeni.TasarimDuzenleyici;
            Assert.Equal("Etiket {KAYIT}", Ekran.Calistir(() => yeni.Text));
            Assert.Equal(new Size(400, 240), y.Etiket.EtiketBoyut);
            Assert.True(y.Etiket.Degiskenler[3].Kullan);
            Assert.True(y.Etiket.Sayaclar[1].Kullan);
            Assert.Equal(new[] { "CSurfaceBox", "CSurfaceText" }, y.KontrolListesi.Select(k => k.GetType().Name));
            Assert.Equal("Merhaba", ((CSurfaceText)y.KontrolListesi[1]).Metin);
            Assert.Equal(cerceveKomutu, y.KontrolListesi[0].GetPrinterCommand());

            // The frame is drawn in black where it was saved.
            Bitmap b = Ekran.Resim(y.Editor);
            Point sol = Point.Round(y.KontrolListesi[0].Dortgen.Location);
            Color c = b.GetPixel(sol.X, sol.Y + 10);
            Assert.True(c.R < 100 && c.G < 100 && c.B < 100, "çerçeve çizilmedi: " + c);
        }

        [Fact]
        public void Ac_EtiketOlmayanDosyaHataGosterirProgramDevamEder()
        {
            string dosya = Path.Combine(Path.GetTempPath(), "etiket_degil.Tlbl");
            File.WriteAllText(dosya, "bu bir etiket değil");
            frmContainer f = null;
            Ekran.Baslat(() =>
            {
                f = new frmContainer();
                ProgramWindows.FAktifDizayn = f;
                f.MdiParent = Ekran.Editor;
                f.Show();
                f.Yukle(dosya);
            });
            Assert.NotEmpty(Ekran.MesajiKapat("Yükleme sırasında hata"));
            Assert.Equal("Etiket {GARMEREX}", Ekran.Calistir(() => f.Text));
            Assert.True(Ekran.Calistir(() => Ekran.Editor.Visible));
        }

        [Fact]
        public void TamBoyut_EtiketYuzdeYuzGosterilir()
        {
            frmContainer f = Ekran.YeniEtiket();
            Ekran.Calistir(() => f.TasarimDuzenleyici.pEtiket.EtiketBoyut = new Size(400, 240));
            Ekran.Calistir(() => Ekran.Tikla(Ekran.Editor, "tbtnTamBoyut"));
            Assert.Equal("%100", Ekran.Calistir(() => Ekran.Editor.ttxtOran.Text));
            ITasarimDuzenleyici t = f.TasarimDuzenleyici;
            Assert.InRange(Ekran.Calistir(() => t.BuyutmeOrani), 0.99f, 1.0f);
        }

        [Fact]
        public void Hakkinda_AcilirVeKapanir()
        {
            Ekran.Baslat(() => Ekran.Tikla(Ekran.Editor, "tbtnHakkinda"));
            Form f = Ekran.Pencere("Hakkında");
            Ekran.Calistir(() => Ekran.Tikla(f, "btnTamam"));
            Ekran.Bekle(() => Ekran.Calistir(() => !f.Visible));
        }
    }
}
