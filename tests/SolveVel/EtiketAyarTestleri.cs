/*
 * Tests the editor's label settings: the label structure dialog (name, size, gap, printer model),
 * the variable and counter lists, and the printer settings dialog. Each dialog is handled by a
 * callback registered with Ekran.PencereAcilinca before its menu item or button is clicked on the
 * window thread. The callback fills the fields and confirms, so the click returns once the dialog
 * has closed. The constructor gives each test a fresh label, and Dispose closes the labels and
 * resets the settings, since several tests save them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SolveVel;
using SolveVel.Form_Classes;
using Xunit;

namespace Tests.SolveVel
{
    /// <summary>The editor's "Etiket" menu and "Yazıcı Özellikleri" button.</summary>
    public class EtiketAyarTestleri : IDisposable
    {
        /// <summary>
        /// The label window and its design surface, used by every test.
        /// </summary>
        private readonly frmContainer f;
        private readonly ITasarimDuzenleyici t;

        public EtiketAyarTestleri()
        {
            f = Ekran.YeniEtiket();
            t = f.TasarimDuzenleyici;
        }

        public void Dispose()
        {
            Ekran.TumEtiketleriKapat();
            Ekran.Calistir(() => Program.MySettings.Reset());
        }

        /// <summary>Closes the next message box with this title; the result reads its text.</summary>
        private static Func<string> Mesaj(string baslik)
        {
            // Filled by the callback when the box appears, and stays null if no box with this
            // title opens.
            string mesaj = null;
            Ekran.PencereAcilinca(baslik, m => { mesaj = Ekran.Alan<string>(m, "msgbox_text"); m.Close(); });
            // The text is read through the returned function after the action, because the box
            // only appears during it.
            return () => mesaj;
        }

        private void SayfaYapisi(string isim, string genislik, string yukseklik, string bosluk, string yazici)
        {
            Ekran.PencereAcilinca("Etiket Yapısı", p =>
            {
                // Runs while the dialog is open and sets every field before confirming.
                frmSayfaYapisi s = (frmSayfaYapisi)p;
                s.txtIsim.Text = isim;
                s.txtGenislik.Text = genislik;
                s.txtYukseklik.Text = yukseklik;
                s.txtBosluk.Text = bosluk;
                s.cmbYazici.SelectedItem = yazici;
                // Tamam applies the values. On bad input a HATA box appears and the dialog stays
                // open.
                s.btnTamam.PerformClick();
                // A dialog that refused its input is closed here, so the menu click can return.
                if (s.Visible)
                    s.Close();
            });
            // The click opens the dialog modally, and the registered callback completes it before
            // the click returns.
            Ekran.Calistir(() => Ekran.Alan<ToolStripMenuItem>(Ekran.Editor, "tsmnuEtiketYapisi").PerformClick());
        }

        [Fact]
        public void EtiketYapisi_AdBoyutBoslukYaziciAyarlanirBoyutSaklanir()
        {
            int eskiGenislik = Ekran.Calistir(() => t.Editor.Width);
            // The entered 50 by 30 become 400 by 240 dots, eight for each unit entered.
            SayfaYapisi("PEYNIR", "50", "30", "3", "TLP2844");
            Assert.Equal("PEYNIR", t.Etiket.Isim);
            Assert.Equal(new Size(400, 240), t.Etiket.EtiketBoyut);
            Assert.Equal(3, t.Etiket.EtiketArasiBosluk);
            // Choosing TLP2844 gives the label a printer of that type, and the variable list grows
            // to 100.
            Assert.IsType<TLP2844>(t.Etiket.Yazici);
            Assert.Equal(100, t.Etiket.Degiskenler.Count);
            // The size is also stored in the settings as the last label size.
            Assert.Equal(new Size(400, 240), Program.MySettings.SonEtiketBoyutu);
            Assert.Equal("Etiket {PEYNIR}", Ekran.Calistir(() => f.Text));
            // The editor window resizes with the label.
            Assert.NotEqual(eskiGenislik, Ekran.Calistir(() => t.Editor.Width));

            // Back to LP50: the extra variables go, after the notice.
            Func<string> bilgi = Mesaj("Bilgi");
            SayfaYapisi("PEYNIR", "50", "30", "3", "LP50");
            Assert.Equal("Yeni yazıcı değişken sayısı eskisinden az. Fazlalıklar silinecek.", bilgi());
            // After the warning box the list is cut to 32 variables.
            Assert.Equal(32, t.Etiket.Degiskenler.Count);

            // A label opened next starts at the stored size.
            frmContainer yeni = Ekran.YeniEtiket();
            // A label opened afterwards starts at the size stored above.
            Assert.Equal(new Size(400, 240), yeni.TasarimDuzenleyici.pEtiket.EtiketBoyut);
        }

        [Fact]
        public void EtiketYapisi_BosVeyaSayiOlmayanBoyutReddedilir()
        {
            // Kept to show below that a refused dialog changed nothing.
            Size once = t.Etiket.EtiketBoyut;
            Func<string> hata = Mesaj("HATA");
            // An empty width must be refused.
            SayfaYapisi("X", "", "30", "0", "LP50");
            Assert.Equal("Etiket boyutları ve boşluk sayı olmalıdır.", hata());
            // The size and the default name GARMEREX are unchanged, so nothing was applied.
            Assert.Equal(once, t.Etiket.EtiketBoyut);
            Assert.Equal("GARMEREX", t.Etiket.Isim);
        }

        private static void Enter(Control c)
        {
            // OnKeyDown is protected, so reflection calls it with Return, raising KeyDown as a
            // pressed Enter would.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { new KeyEventArgs(Keys.Return) });
        }

        [Fact]
        public void Degiskenler_ListelenirDuzenlenirAcilirKullanilanKapatilamaz()
        {
            CSurfaceText metin = Ekran.Calistir(() =>
            {
                CSurfaceText m = new CSurfaceText(t);
                m.VeriKaynagi = KontrolVeriTipi.Degisken;
                // As the text dialog leaves it: the variable it takes is switched on.
                t.Etiket.Degiskenler[7].Kullan = true;
                // The text object reads variable 7, so that variable counts as in use.
                m.Degisken = t.Etiket.Degiskenler[7];
                t.KontrolListesi.Add(m);
                return m;
            });
            int satir = 0;
            Ekran.PencereAcilinca("Değişkenler", d =>
            {
                ListView l = Ekran.Alan<ListView>(d, "lstDegiskenler");
                satir = l.Items.Count;
                l.Items[2].Selected = true;
                Ekran.Alan<TextBox>(d, "txtUzunluk").Text = "12";
                Ekran.Alan<ComboBox>(d, "cmbHizalama").Text = "R";
                Ekran.Alan<TextBox>(d, "txtAciklama").Text = "Fiyat";
                // Enter applies the typed length, alignment and description to the selected row 2.
                Enter(Ekran.Alan<TextBox>(d, "txtUzunluk"));
                // Checking row 2 switches that variable on.
                l.Items[2].Checked = true;
                // Unchecking row 7 must be refused because the text object uses it, so it stays
                // on.
                l.Items[7].Checked = false;
                d.Close();
            });
            Ekran.Calistir(() => Ekran.Alan<ToolStripMenuItem>(Ekran.Editor, "tsmnuDegisken").PerformClick());
            // There are 32 rows, one for each variable of the default printer.
            Assert.Equal(32, satir);
            Assert.Equal(12, t.Etiket.Degiskenler[2].Uzunluk);
            // The alignment typed as "R" comes back as MetinHizalama.R.
            Assert.Equal(MetinHizalama.R, t.Etiket.Degiskenler[2].Hizalama);
            Assert.Equal("Fiyat", t.Etiket.Degiskenler[2].Aciklama);
            Assert.True(t.Etiket.Degiskenler[2].Kullan);
            Assert.True(t.Etiket.Degiskenler[7].Kullan);
        }

        [Fact]
        public void Sayaclar_AdimVeBaslangicIleDuzenlenirKullanilanKapatilamaz()
        {
            Ekran.Calistir(() =>
            {
                CSurfaceText m = new CSurfaceText(t);
                // The text object reads counter 0, so that counter counts as in use.
                m.VeriKaynagi = KontrolVeriTipi.Sayac;
                t.Etiket.Sayaclar[0].Kullan = true;
                m.Sayac = t.Etiket.Sayaclar[0];
                t.KontrolListesi.Add(m);
            });
            int satir = 0;
            Ekran.PencereAcilinca("Sayaçlar", d =>
            {
                ListView l = Ekran.Alan<ListView>(d, "lstSayaclar");
                satir = l.Items.Count;
                l.Items[3].Selected = true;
                Ekran.Alan<TextBox>(d, "txtUzunluk").Text = "6";
                Ekran.Alan<TextBox>(d, "txtAdim").Text = "5";
                Ekran.Alan<TextBox>(d, "txtBaslangic").Text = "100";
                Ekran.Alan<ComboBox>(d, "cmbHizalama").Text = "L";
                Ekran.Alan<TextBox>(d, "txtAciklama").Text = "Fiş";
                // Enter in the step box applies all typed values to counter row 3.
                Enter(Ekran.Alan<TextBox>(d, "txtAdim"));
                l.Items[3].Checked = true;
                l.Items[0].Checked = false;
                d.Close();
            });
            Ekran.Calistir(() => Ekran.Alan<ToolStripMenuItem>(Ekran.Editor, "tsmnuSayac").PerformClick());
            // The counter list has seven rows.
            Assert.Equal(7, satir);
            global::SolveVel.Classes.CSayac s = t.Etiket.Sayaclar[3];
            // The edited counter keeps length 6, step 5 and start 100 and is switched on. Counter
            // index 3 prints as C4.
            Assert.Equal(new object[] { 6, 5, 100, MetinHizalama.L, "Fiş", true, "C4" }, new object[] { s.Uzunluk, s.Adim, s.Baslangic, s.Hizalama, s.Aciklama, s.Kullan, s.ToString() });
            // Counter 0 is used by the text object, so unchecking it has no effect.
            Assert.True(t.Etiket.Sayaclar[0].Kullan);
        }

        [Fact]
        public void YaziciOzellikleri_KaydedilirEtiketinYazicisinaVerilir()
        {
            Ekran.PencereAcilinca("Yazıcı Özellikleri", p =>
            {
                frmYazicilar y = (frmYazicilar)p;
                y.cmbPort.Text = "/dev/ttyS5";
                y.cmbHiz.Text = "19200";
                y.txtDpi.Text = "300";
                y.txtYogunluk.Text = "12";
                y.txtSolMarjin.Text = "2";
                y.txtUstMarjin.Text = "3";
                y.chkIndikator.Checked = true;
                y.btnKaydet.PerformClick();
            });
            // The toolbar button opens the printer dialog, which the callback above fills and
            // saves.
            Ekran.Calistir(() => Ekran.Tikla(Ekran.Editor, "tbtnYaziciOzellikleri"));
            // The entered values, port and speed included, are now in the settings.
            Properties_Ayni(Program.MySettings);
            CYazici yazici = t.Etiket.Yazici;
            // The label's printer takes the saved resolution, density and margins.
            Assert.Equal(new object[] { 300f, 12, 2, 3 }, new object[] { yazici.YaziciDpi, yazici.YazdirmaYogunlugu, yazici.SolMarjin, yazici.UstMarjin });
            // Dots per millimetre set the resolution in dots per inch: 8 dots/mm is 203.2 dpi.
            yazici.YaziciDpmm = 8;
            // The float is compared to three decimal places.
            Assert.Equal(203.2f, yazici.YaziciDpi, 3);

            // Saved: a fresh read of the settings file gives the same values.
            Ekran.Calistir(() => Program.MySettings.Reload());
            Properties_Ayni(Program.MySettings);
        }

        /// <summary>The printer a label gets, new or by a model switch, prints with the saved settings.</summary>
        [Fact]
        public void YaziciOzellikleri_YeniEtiketVeModelDegisimiKayitliAyarlarlaYazdirir()
        {
            // As at the first start nothing is saved yet; saving the label's structure keeps the port.
            string klasor = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // Deletes saved user.config files under folders whose path contains Tests_, so the
            // settings start from their defaults.
            foreach (string dosya in Directory.GetFiles(klasor, "user.config", SearchOption.AllDirectories).Where(d => d.Contains("Tests_")))
                File.Delete(dosya);
            Ekran.Calistir(() => Program.MySettings.Reload());
            // Saving the label structure also writes the settings.
            SayfaYapisi("KAYIT", "50", "30", "0", "LP50");
            Ekran.Calistir(() => Program.MySettings.Reload());
            // The default port survives that save instead of being blanked.
            Assert.Equal("COM1", Program.MySettings.BaglantiNoktasi);

            // A SeriCihaz plays the printer, and its port is entered in the dialog.
            using (SeriCihaz yazici = new SeriCihaz())
            {
                Ekran.PencereAcilinca("Yazıcı Özellikleri", p =>
                {
                    frmYazicilar y = (frmYazicilar)p;
                    y.cmbPort.Text = yazici.Port;
                    y.txtYogunluk.Text = "14";
                    y.txtSolMarjin.Text = "3";
                    y.txtUstMarjin.Text = "1";
                    y.btnKaydet.PerformClick();
                });
                Ekran.Calistir(() => Ekran.Tikla(Ekran.Editor, "tbtnYaziciOzellikleri"));

                // The model switch gives the label a new TLP2844 printer object.
                SayfaYapisi("PEYNIR", "50", "30", "0", "TLP2844");

                Ekran.Calistir(() => Ekran.Tikla(Ekran.Editor, "tbtnYaziciyaGonder"));
                // Collects everything the printer end received until the line stays quiet for
                // 1500, decoded with Kodlama.
                string form = SeriCihaz.Kodlama.GetString(yazici.Sessizlik(1500));
                // The switched-in printer sends the saved density D14 and the line R23,7 built
                // from the saved margins.
                Assert.Contains("\r\nD14\r\nZB\r\nR23,7\r\n", form);

                // A new label, not switched to another model.
                Ekran.YeniEtiket();
                Ekran.Calistir(() => Ekran.Tikla(Ekran.Editor, "tbtnYaziciyaGonder"));
                form = SeriCihaz.Kodlama.GetString(yazici.Sessizlik(1500));
                // The new label's printer sends the same D14 and R23,7, with ZT in place of ZB.
                Assert.Contains("\r\nD14\r\nZT\r\nR23,7\r\n", form);
            }
        }

        private static void Properties_Ayni(global::SolveVel.Properties.Settings s)
        {
            // The seven values entered in the first printer dialog test, in the order of the
            // setting names beside them.
            Assert.Equal(new object[] { "/dev/ttyS5", 19200, 300, 12, 2, 3, true },
                new object[] { s.BaglantiNoktasi, s.SeriBaglantiHizi, s.YaziciDpi, s.YaziciYazdirmaYogunlugu, s.YaziciSolMarjin, s.YaziciUstMarjin, s.YaziciIndikatoreBagli });
        }
    }
}
