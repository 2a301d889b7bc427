/*
 * Tests the scale protocol against a SeriCihaz at the far end of the serial link. The test sets
 * what the device answers and reads back every message the program sent. Protocol calls that run
 * as jobs go through Calistir, which starts them on a ManageableThread and waits for them to
 * finish before Context and FeedBack are checked. The constructor opens the port before each test,
 * and Dispose frees the device and resets the settings. Cerceve builds the frame the protocol must
 * send and accept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LorneLor.Classes.Thread;
using LorneLor.Classes.UI.UIObjects;
using LorneLor.Communication.Protocol;
using LorneLor.Data.DataObjects;
using Tests.SolveVel;
using Xunit;
using Program = global::LorneLor.Program;

namespace Tests.LorneLor
{
    /// <summary>The test plays the scale at the far end of a pty pair.</summary>
    public class ProtokolTestleri : IDisposable
    {
        /// <summary>
        /// Product lines are encoded in this code page, while commands and headers go as ASCII.
        /// </summary>
        private static readonly Encoding Ibm857 = Encoding.GetEncoding("IBM857");
        private readonly SeriCihaz terazi = new SeriCihaz();

        public ProtokolTestleri()
        {
            // Every message gets the OK reply unless a test sets another one; a null reply stands
            // for a silent scale.
            terazi.Cevap = m => "OK\r\n";
            Program.MySettings.SeriPort = terazi.Port;
            Program.MySettings.SeriHiz = 38400;
            // Opening the port is itself a job, so a failure shows in Context.HasError with the
            // reason in FeedBack, which the assert prints.
            ManageableThread t = Calistir(Protocol.InitializePort);
            Assert.False(t.Context.HasError, t.FeedBack);
            Assert.Equal("Seri port açıldı: " + terazi.Port, t.FeedBack);
        }

        public void Dispose()
        {
            terazi.Dispose();
            Program.MySettings.Reset();
        }

        private static ManageableThread Calistir(Action<ManageableThreadContext> is_, params object[] parametreler)
        {
            ManageableThread t = new ManageableThread(new ManageableThread.ThreadFunction(c => is_(c)), "Deneme", "");
            t.Start(parametreler);
            // Waits, with 20000 as the limit, until the thread is no longer among RunningThreads
            // before its state is read.
            Ekran.Bekle(() => !ManageableThread.RunningThreads.Contains(t), 20000);
            return t;
        }

        private static byte[] Cerceve(byte[] veri)
        {
            // Frame layout is 0x02, then the data length as three ASCII digits, then the data, a
            // checksum byte and 0x03.
            byte[] b = new byte[] { 0x02 }.Concat(Encoding.ASCII.GetBytes(veri.Length.ToString("000"))).Concat(veri).ToArray();
            // The checksum brings the sum of all bytes before it to a multiple of 256. For the
            // data {0x55}, the bytes 02 30 30 31 55 sum to 232, so the checksum is 24 (0x18). When
            // the sum is already a multiple of 256, 256 cast to byte gives 0.
            return b.Concat(new[] { (byte)(256 - b.Sum(x => x) % 256), (byte)0x03 }).ToArray();
        }

        [Fact]
        public void SeriPort_AcilamayanPortIsinHatasidir()
        {
            // A path that does not exist must fail the job rather than report the port as opened.
            Program.MySettings.SeriPort = "/yok/port";
            ManageableThread t = Calistir(Protocol.InitializePort);
            Assert.True(t.Context.HasError);
            Assert.NotEqual("Seri port açıldı: /yok/port", t.FeedBack);
        }

        [Fact]
        public void UrunGonder_HerUrunBirCerceveOnaylanincaSonraki()
        {
            ProductUIObject a = new ProductUIObject { Plu = 7, Isim = "Kaşar", Kod = "K1", Fiyat = 12.5, Dara = 0.01, Etiket = 2, Omur = 30, Barkod = 1, Metin1 = "İçindekiler" };
            ProductUIObject b = new ProductUIObject { Plu = 8, Isim = "Lor", Fiyat = 3 };
            ManageableThread t = Calistir(Protocol.SendProducts, new List<ProductUIObject> { a, b });
            Assert.False(t.Context.HasError, t.FeedBack);
            Assert.Equal("2/2 ürün gönderildi.", t.FeedBack);
            // The first product fills nine fields, and its 19 added semicolons bring the line to
            // 28 fields. The second line reaches the same count with 20, Kod left empty and its
            // unset numbers written as 0.
            string satir = "7;Kaşar;K1;12.5;0.01;2;30;1;İçindekiler" + new string(';', 19);
            // The ASCII header gives the product count. Each product then goes as its own frame,
            // only after the previous message got its OK.
            Assert.Equal(new[] { Encoding.ASCII.GetBytes("URUNYUKLE=2\r\n"), Cerceve(Ibm857.GetBytes(satir)), Cerceve(Ibm857.GetBytes("8;Lor;;3;0;0;0;0" + new string(';', 20))) },
                terazi.Mesajlar);
        }

        /// <summary>The code frmTusgonder holds for a key goes as its byte; program keys run P1 0x47, P2 0x57 and so down to P15 0x40.</summary>
        [Fact]
        public void TusGonder_TusKoduKendiBaytiOlarakGider()
        {
            string[] kodlar;
            using (global::LorneLor.Controls.frmTusgonder f = new global::LorneLor.Controls.frmTusgonder())
            {
                object[] tuslar = Ekran.Alan<System.Windows.Forms.ComboBox>(f, "cmbTus").Items.Cast<object>().ToArray();
                // For P1 to P15 this finds the combo item whose text is Key_Pn and reads its Code
                // field. SingleOrDefault gives null for a missing key, which then fails the
                // comparison below.
                kodlar = Enumerable.Range(1, 15).Select(n => tuslar.Where(i => i.ToString() == "Key_P" + n).Select(i => Ekran.Alan<string>(i, "Code")).SingleOrDefault()).ToArray();
            }
            // Odd n counts down from 0x47 by n/2, and even n from 0x57 by n/2 - 1. For example, P6
            // gives 0x57 - 2 = 0x55.
            Assert.Equal(Enumerable.Range(1, 15).Select(n => "0x" + (n % 2 == 1 ? 0x47 - n / 2 : 0x57 - (n / 2 - 1)).ToString("X2")), kodlar);

            // kodlar[5] is P6, "0x55", which must leave as the single data byte 0x55 after the
            // TUSGONDER command.
            ManageableThread t = Calistir(Protocol.SendKey, kodlar[5]);
            Assert.False(t.Context.HasError, t.FeedBack);
            Assert.Equal(new[] { Encoding.ASCII.GetBytes("TUSGONDER\r\n"), Cerceve(new byte[] { 0x55 }) }, terazi.Mesajlar);
        }

        [Fact]
        public void CevapGelmezse_IkiDenemedenSonraIsHataylaBiter()
        {
            terazi.Cevap = m => null;
            ManageableThread t = Calistir(Protocol.SendKey, "0x11");
            Assert.True(t.Context.HasError);
            Assert.Equal("Cihazdan cevap gelmedi.", t.FeedBack);
            // Only two messages reach the silent scale before the job gives up with the no-answer
            // text.
            Assert.Equal(2, terazi.Mesajlar.Count);
        }

        [Fact]
        public void Yedek_TeraziKayitlariVeriNesnelerineDonusurBozukKayitHatadir()
        {
            // The second record's checksum byte, 0xD5, has no character in IBM857.
            string[] urunler = { "7;Kasar;K1;12.5;0.01;2;30;1;Metin", "8;Dil;L1;13;0;0;0;0" };
            // Makes sure the second record's checksum really is 0xD5, so the reply below does
            // carry that byte.
            Assert.Equal(0xD5, Cerceve(Encoding.ASCII.GetBytes(urunler[1])).Reverse().ElementAt(1));
            // The reply is both product frames back to back, closed by SON and CRLF. It is turned
            // into a string with SeriCihaz.Kodlama, as the port would hand it over.
            terazi.Cevap = m => SeriCihaz.Kodlama.GetString(urunler.SelectMany(u => Cerceve(Encoding.ASCII.GetBytes(u))).Concat(Encoding.ASCII.GetBytes("SON\r\n")).ToArray());
            // Oku sends the read command and returns one record per frame, and UrunOku turns each
            // record into a ProductDataObject.
            List<ProductDataObject> okunan = Protocol.Oku("URUNLER").Select(Protocol.UrunOku).ToList();
            Assert.Equal("OKU=URUNLER\r\n", Encoding.ASCII.GetString(terazi.Mesajlar[0]));
            // The first record has no tenth field, so Metin2 reads as an empty string; Barkod
            // comes back as a byte.
            Assert.Equal(new object[] { 7, "Kasar", "K1", 12.5, 0.01, 2, 30, (byte)1, "Metin", "" },
                new object[] { okunan[0].Plu, okunan[0].Isim, okunan[0].Kod, okunan[0].Fiyat, okunan[0].Dara, okunan[0].Etiket, okunan[0].Omur, okunan[0].Barkod, okunan[0].Metin1, okunan[0].Metin2 });
            Assert.Equal(new object[] { 8, "Dil", 13.0 }, new object[] { okunan[1].Plu, okunan[1].Isim, okunan[1].Fiyat });

            // AlibiOku takes the scale number apart from the record's fields. The fields 0.05, 10
            // and 4 are not checked here. A "1" in the tenth place reads as Hatali true, and the
            // 14-digit last field is read as year, month, day, hour, minute and second.
            AlibiDataObject alibi = Protocol.AlibiOku(3, "1;2;55;7;1.25;0.05;10;P9;4;1;20261214103000".Split(';'));
            Assert.Equal(new object[] { 3, (byte)1, (byte)2, 55, 7L, 1.25, "P9", true, new DateTime(2026, 12, 14, 10, 30, 0) },
                new object[] { alibi.TeraziNo, alibi.CihazNo, alibi.OperatorNo, alibi.FisNo, alibi.PluNo, alibi.Agirlik, alibi.PartiNo, alibi.Hatali, alibi.Zaman });
            // The second field is hex text, two digits per byte.
            LabelDataObject etiket = Protocol.EtiketOku(3, new[] { "4", "0A0BFF" });
            Assert.Equal(new byte[] { 0x0A, 0x0B, 0xFF }, etiket.Veri);

            terazi.Cevap = m =>
            {
                byte[] c = Cerceve(Encoding.ASCII.GetBytes(urunler[0]));
                // Raising the checksum byte by one breaks the frame while the length and end
                // marker stay right, so only the checksum check can catch it.
                c[c.Length - 2]++;
                return SeriCihaz.Kodlama.GetString(c.Concat(Encoding.ASCII.GetBytes("SON\r\n")).ToArray());
            };
            // A corrupt record makes Oku throw rather than return a record.
            Exception hata = Assert.ThrowsAny<Exception>(() => Protocol.Oku("URUNLER"));
            Assert.Equal("Teraziden gelen kayıt bozuk (sağlama toplamı).", hata.Message);
        }
    }
}
