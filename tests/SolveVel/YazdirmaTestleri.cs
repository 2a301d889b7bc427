/*
 * Tests sending the designed label to a printer and to an indicator device. The constructor builds
 * a label named TEST with a text, a frame and an ellipse, and enables a variable and counters.
 * Before each send, Ayarla picks the port and whether the printer sits behind an indicator. Gonder
 * presses the send button and waits for the wait dialog to close, while a SeriCihaz records what
 * arrives. The checks compare those bytes with the stream built by Lp50Beklenen, decode the PCX
 * graphic in the program's folder, and read the memory-mapped file that a completed send fills
 * with the variable flags and label name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SolveVel;
using Xunit;

namespace Tests.SolveVel
{
    /// <summary>"Yazıcıya Gönder": the devices are the test's own end of a pty pair or the spooler stand-in.</summary>
    public class YazdirmaTestleri : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so every test gets its own label and objects from
        /// the constructor.
        /// </summary>
        private readonly frmContainer f;
        private readonly ITasarimDuzenleyici t;
        private readonly CSurfaceEllipse elips;

        public YazdirmaTestleri()
        {
            f = Ekran.YeniEtiket();
            t = f.TasarimDuzenleyici;
            elips = Ekran.Calistir(() =>
            {
                Application.DoEvents();
                t.BuyutmeOrani = 1f;
                t.Etiket.Isim = "TEST";
                t.Etiket.EtiketBoyut = new Size(400, 240);
                // Enabling variable 1 and counter 1 and replacing counter 2 is what puts the V01,
                // C2 and C3 lines into the expected command streams.
                t.Etiket.Degiskenler[1].Kullan = true;
                t.Etiket.Sayaclar[1].Kullan = true;
                t.Etiket.Sayaclar[2] = new global::SolveVel.Classes.CSayac(3, 4, MetinHizalama.R, "Geri", -2, 50, true);
                CSurfaceText metin = new CSurfaceText(t);
                metin.Konum = new PointF(10, 10);
                CSurfaceBox kutu = new CSurfaceBox(t);
                kutu.Konum = new PointF(5, 5);
                kutu.Boyut = new SizeF(100, 50);
                CSurfaceEllipse e = new CSurfaceEllipse(t);
                e.Konum = new PointF(200, 100);
                e.Boyut = new SizeF(100, 60);
                t.KontrolListesi.AddRange(new CSurfaceObject[] { metin, kutu, e });
                return e;
            });
        }

        public void Dispose()
        {
            Ekran.TumEtiketleriKapat();
            // The settings are program-wide, so they are reset after every test, keeping the
            // chosen port and indicator flag out of the next test.
            Ekran.Calistir(() => Program.MySettings.Reset());
        }

        private static void Ayarla(string port, bool indikator)
        {
            Ekran.Calistir(() =>
            {
                Program.MySettings.BaglantiNoktasi = port;
                Program.MySettings.YaziciIndikatoreBagli = indikator;
            });
        }

        /// <summary>Presses "Yazıcıya Gönder" and returns whether the wait dialog was open meanwhile.</summary>
        private bool Gonder(SeriCihaz cihaz)
        {
            bool beklemeAcik = false;
            // Gonder returns the result of the wait dialog check handed to IlkVeri. With a null
            // device, as for the Windows printer, it stays false.
            if (cihaz != null)
                cihaz.IlkVeri = () => beklemeAcik = BeklemeAcik();
            Ekran.Calistir(() => Ekran.Tikla(Ekran.Editor, "tbtnYaziciyaGonder"));
            // The wait ends only once no wait dialog is showing, and the send button must then be
            // enabled again.
            Ekran.Bekle(() => !BeklemeAcik());
            Assert.True(Ekran.Calistir(() => Ekran.Alan<ToolStripItem>(Ekran.Editor, "tbtnYaziciyaGonder").Enabled));
            return beklemeAcik;
        }

        /// <summary>Read from outside the UI threads, so a list changing meanwhile is read again.</summary>
        private static bool BeklemeAcik()
        {
            // Enumerating OpenForms throws InvalidOperationException if a form opens or closes
            // during the read. The loop retries until a whole snapshot is taken.
            while (true)
            {
                try
                {
                    return Application.OpenForms.Cast<Form>().ToArray().Any(x => x is frmWaitDialog && !x.IsDisposed && x.Visible);
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        private static byte[] Bayt(string s)
        {
            return SeriCihaz.Kodlama.GetBytes(s);
        }

        private static byte[] Pcx()
        {
            return File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "BRAROTIA_EDITOR.pcx"));
        }

        /// <summary>What LP50 stores: the form, its graphic, and then the print of one label.</summary>
        private byte[] Lp50Beklenen()
        {
            StringBuilder s = new StringBuilder("N\r\nFK\"TEST\"\r\nFS\"TEST\"\r\nI10\r\nQ240,0\r\nD10\r\nZT\r\nR0,0\r\n");
            s.Append("V01,10,N,\"V01\"\r\nC2,10,N,+1,\"C2\"\r\nC3,4,R,-2,\"Geri\"\r\n");
            // Only the text and the frame, at indexes 0 and 1, go out as printer commands; the
            // ellipse travels only inside the PCX graphic.
            s.Append(t.KontrolListesi[0].GetPrinterCommand()).Append(t.KontrolListesi[1].GetPrinterCommand());
            byte[] pcx = Pcx();
            // The graphic is stored under RTEST, and its byte length is written right before the
            // raw PCX bytes.
            s.AppendFormat("GG0,0,\"RTEST\"\r\nFE\r\nFR\"TEST\"\r\nGK\"RTEST\"\r\nGM\"RTEST\"{0}\n", pcx.Length);
            // The result is byte-exact: text encoded with SeriCihaz.Kodlama around the binary PCX.
            // The form part ends before the closing N, FR and P1,1 lines that print one label.
            return Bayt(s.ToString()).Concat(pcx).Concat(Bayt("N\r\nFR\"TEST\"\r\nP1,1\r\n")).ToArray();
        }

        /// <summary>Reads a PCX file (RLE, 8 bits, 3 planes).</summary>
        private static Color[,] PcxOku(byte[] b)
        {
            // PCX header: bytes 8-11 hold the last x and y, hence the +1. Byte 65 is the plane
            // count, and bytes 66-67 are the bytes per line of one plane.
            int w = b[8] + b[9] * 256 + 1, h = b[10] + b[11] * 256 + 1, satir = b[66] + b[67] * 256, duzlem = b[65];
            byte[] veri = new byte[satir * duzlem * h];
            // Data starts after the 128-byte header. A byte with both top bits set gives, in its
            // low six bits, how many times the next byte repeats; any other byte stands for itself
            // once.
            for (int i = 128, j = 0; j < veri.Length; i++)
            {
                int n = 1;
                if ((b[i] & 0xC0) == 0xC0)
                    n = b[i++] & 0x3F;
                for (int k = 0; k < n; k++)
                    veri[j++] = b[i];
            }
            Color[,] resim = new Color[w, h];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    // Each row stores its red, green and blue planes one after another, each satir
                    // bytes long, so the three samples for x are satir apart.
                    int o = y * satir * 3 + x;
                    resim[x, y] = Color.FromArgb(veri[o], veri[o + satir], veri[o + 2 * satir]);
                }
            return resim;
        }

        private string MapOku()
        {
            // OpenExisting requires the mapping to exist already. The first two bytes are a
            // big-endian length of the payload that follows.
            using (MemoryMappedFile m = MemoryMappedFile.OpenExisting("EtiketTasarim/IPCFile"))
            using (Stream s = m.CreateViewStream(0, 1024))
            {
                byte[] b = new byte[1024];
                s.Read(b, 0, b.Length);
                int boy = b[0] * 256 + b[1];
                // Payload bytes are joined as decimal numbers with commas, the same form Beklenen
                // produces.
                return string.Join(",", b.Skip(2).Take(boy));
            }
        }

        private static string Beklenen(Etiket e)
        {
            // Builds the variable count, then 1 or 0 for each variable's Kullan flag, then the
            // ASCII name. With three variables where only the second is used, TEST gives
            // 3,0,1,0,84,69,83,84.
            return string.Join(",", new[] { (byte)e.Degiskenler.Count }.Concat(e.Degiskenler.Select(d => (byte)(d.Kullan ? 1 : 0))).Concat(Encoding.ASCII.GetBytes(e.Isim)));
        }

        [Fact]
        public void SeriYazici_Lp50FormuVePcxGonderilirHaritaYazilir()
        {
            using (SeriCihaz yazici = new SeriCihaz())
            {
                Ayarla(yazici.Port, false);
                // True shows the wait dialog was open when the device saw data.
                Assert.True(Gonder(yazici));
                Assert.Equal(Lp50Beklenen(), yazici.Sessizlik());
            }
            Assert.Equal("Gönderim bitti.", Ekran.Calistir(() => Ekran.Alan<StatusStrip>(f, "tslblDurum").Text));
            // A completed serial send also writes the variable flags and label name into the
            // shared map.
            Assert.Equal(Beklenen(t.Etiket), MapOku());

            // The PCX holds the ellipse drawn on the label, nothing else.
            Color[,] resim = PcxOku(Pcx());
            Assert.Equal(400, resim.GetLength(0));
            Assert.Equal(240, resim.GetLength(1));
            // Inside the ellipse at (250, 130) and inside the frame at (6, 30) the background
            // stays LightPink. The ellipse's left edge at (200, 130) is black, so only the ellipse
            // outline is drawn.
            Assert.Equal(Color.LightPink.ToArgb(), resim[250, 130].ToArgb());
            Assert.Equal(Color.LightPink.ToArgb(), resim[6, 30].ToArgb());
            Assert.Equal(Color.Black.ToArgb(), resim[200, 130].ToArgb());
        }

        [Fact]
        public void SeriYazici_Tlp2844KendiBasligiVeSirasi()
        {
            // Switching to a TLP2844 changes the header, the block order and the print command.
            Ekran.Calistir(() => t.Etiket.Yazici = new TLP2844());
            using (SeriCihaz yazici = new SeriCihaz())
            {
                Ayarla(yazici.Port, false);
                Gonder(yazici);
                byte[] pcx = Pcx();
                // The fixed printer font text goes with the command objects and once more with
                // the fixed texts.
                string metin = t.KontrolListesi[0].GetPrinterCommand();
                // Unlike Lp50Beklenen, this stream lists only the variable and no counters, sends
                // GK twice, and ends with P1 without a copy count.
                byte[] beklenen = Bayt("N\r\nI8,E,001\r\nQ240,019\r\nq400\r\nD10\r\nZB\r\nR0,0\r\nFK\"TEST\"\r\nFS\"TEST\"\r\nV01,10,N,\"V01\"\r\n" +
                    "GG0,0,\"RTEST\"\r\n" + metin + t.KontrolListesi[1].GetPrinterCommand() + metin +
                    "FE\r\nGK\"RTEST\"\r\nGK\"RTEST\"\r\nGM\"RTEST\"" + pcx.Length + "\n").Concat(pcx).Concat(Bayt("N\r\nFR\"TEST\"\r\nP1\r\n")).ToArray();
                Assert.Equal(beklenen, yazici.Sessizlik(1500));
            }
        }

        [Fact]
        public void WindowsYazicisi_AyniBaytlarBiriktiriciyeGider_IndikatorIleReddedilir()
        {
            // Each run uses a new folder named in WINSPOOL_DIR, so every document counted below
            // comes from this test.
            string klasor = Path.Combine(Path.GetTempPath(), "biriktirici" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(klasor);
            Environment.SetEnvironmentVariable("WINSPOOL_DIR", klasor);
            Ayarla("W", false);
            Gonder(null);
            string[] belgeler = Directory.GetFiles(klasor).OrderBy(d => d).ToArray();
            // The send arrives as two documents that, joined in name order, give exactly the
            // Lp50Beklenen bytes.
            Assert.Equal(2, belgeler.Length);
            Assert.Equal(Lp50Beklenen(), belgeler.SelectMany(File.ReadAllBytes).ToArray());

            // With the indicator flag on, port W is refused with an error box, and no new document
            // appears.
            Ayarla("W", true);
            string mesaj = null;
            Ekran.PencereAcilinca("HATA", m => { mesaj = Ekran.Alan<string>(m, "msgbox_text"); m.Close(); });
            Gonder(null);
            Assert.StartsWith("Indikatöre bağlı bir yazıcıya veri yüklenirken seri port seçmelisiniz.", mesaj);
            Assert.Equal(2, Directory.GetFiles(klasor).Length);
        }

        private void FormNo(string no, Action<string> mesaj = null)
        {
            // Arranges to type no into the form number dialog and press btnTamam once the send
            // opens it.
            Ekran.PencereAcilinca("Form numarasını girin", r =>
            {
                Ekran.Alan<TextBox>(r, "noTextBox1").Text = no;
                Ekran.Tikla(r, "btnTamam");
            });
        }

        [Fact]
        public void Indikator_FormNoSorulurBloklarCerceveliGiderHerBiriOkIleCevaplanir()
        {
            List<string> formHatalari = new List<string>();
            Action hataOku = () => Ekran.PencereAcilinca("Hata", m => { formHatalari.Add(Ekran.Alan<string>(m, "msgbox_text")); m.Close(); });
            hataOku();
            // The answers 7 and then x are both refused with the 1-5 range error, and hataOku is
            // armed once before each. The dialog must then open again, where 3 is accepted.
            Ekran.PencereAcilinca("Form numarasını girin", r =>
            {
                Ekran.Alan<TextBox>(r, "noTextBox1").Text = "7";
                Ekran.Tikla(r, "btnTamam");
                hataOku();
                Ekran.Alan<TextBox>(r, "noTextBox1").Text = "x";
                Ekran.Tikla(r, "btnTamam");
                Ekran.PencereAcilinca("Form numarasını girin", r2 =>
                {
                    Ekran.Alan<TextBox>(r2, "noTextBox1").Text = "3";
                    Ekran.Tikla(r2, "btnTamam");
                });
            });
            using (SeriCihaz indikator = new SeriCihaz())
            {
                // The indicator answers OK to every message, so every block is acknowledged.
                indikator.Cevap = m => "OK\r\n";
                Ayarla(indikator.Port, true);
                Gonder(indikator);
                Assert.Equal(new[] { "Girilen değer 1-5 arası sayı olmalıdır.", "Girilen değer 1-5 arası sayı olmalıdır." }, formHatalari);

                List<byte[]> mesajlar = indikator.Mesajlar;
                // The first message asks for form 3; the entered 3 appears as 3.0.
                Assert.Equal("FORMYUKLEFORM=3.0\r\n", SeriCihaz.Kodlama.GetString(mesajlar[0]));
                // Every message between the first and the last is a block. It starts with 0x02,
                // then a three-digit length of at most 110, then that many data bytes from offset
                // 4, and it ends with 0x03. All bytes but the last sum to zero modulo 256.
                byte[] veri = mesajlar.Skip(1).Take(mesajlar.Count - 2).SelectMany(m =>
                {
                    int boy = int.Parse(SeriCihaz.Kodlama.GetString(m, 1, 3));
                    Assert.True(boy <= 110);
                    Assert.Equal(0x02, m[0]);
                    Assert.Equal(0x03, m[m.Length - 1]);
                    Assert.Equal(0, m.Take(m.Length - 1).Sum(b => b) % 256);
                    return m.Skip(4).Take(boy);
                }).ToArray();
                byte[] form = Lp50Beklenen();
                // Joined, the block data equal Lp50Beklenen without its closing print lines, so
                // the indicator receives the form but not the print.
                Assert.Equal(form.Take(form.Length - Bayt("N\r\nFR\"TEST\"\r\nP1,1\r\n").Length), veri);
                byte[] son = mesajlar.Last();
                // Only the first 16 bytes of the last message are compared.
                Assert.Equal("\u0002012FORMSONCAVXX", SeriCihaz.Kodlama.GetString(son, 0, 16));
            }
            Assert.Equal(Beklenen(t.Etiket), MapOku());
        }

        [Fact]
        public void Indikator_CevapGelmezseUcKezDenenirHataGosterilirHaritaYazilmaz()
        {
            // A distinct name lets the final check show that this send did not write the map.
            Ekran.Calistir(() => t.Etiket.Isim = "SESSIZ");
            FormNo("2");
            string hata = null;
            Ekran.PencereAcilinca("HATA", m => { hata = Ekran.Alan<string>(m, "msgbox_text"); m.Close(); });
            using (SeriCihaz indikator = new SeriCihaz())
            {
                indikator.Cevap = m => null;
                Ayarla(indikator.Port, true);
                Assert.True(Gonder(indikator));
                // With no reply, the request for form 2 is sent three times before giving up.
                Assert.Equal(Enumerable.Repeat("FORMYUKLEFORM=2.0\r\n", 3), indikator.Mesajlar.Select(m => SeriCihaz.Kodlama.GetString(m)));
                // The raw byte count agrees: three requests and nothing else.
                Assert.Equal(3, indikator.Sessizlik().Length / "FORMYUKLEFORM=2.0\r\n".Length);
            }
            Assert.Equal("Cihazdan cevap gelmedi.", hata);
            Assert.DoesNotContain(string.Join(",", Encoding.ASCII.GetBytes("SESSIZ")), MapOku());
        }
    }
}
