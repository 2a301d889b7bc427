/*
 * Talks to a scale over the serial port opened by InitializePort, and every other call needs that
 * to have run first. Commands and frames go through SendDataByRetry and wait for an
 * acknowledgement. Reads send OKU and split the framed reply into records. The job methods run as
 * ManageableThread functions: they take their input from Context.Parameters, check Context.Stop
 * between steps and report through Context.FeedBack. Backup turns the records into data objects
 * and stores them through DBLayer.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using LorneLor.Classes.Thread;
using LorneLor.Classes.UI.UIObjects;
using LorneLor.Data.DataAccessLayer;
using LorneLor.Data.DataObjects;

namespace LorneLor.Communication.Protocol
{
    internal enum ScaleTypes { Bilinmiyor, Etiketli, Fisli }

    /// <summary>
    /// Each value is a single bit, so choices combine: Articles | Labels is 10, and Backup tests
    /// each bit on its own.
    /// </summary>
    [Flags]
    internal enum BackupOptions { None = 0, Globals = 1, Articles = 2, Settings = 4, Labels = 8, Alibi = 16 }

    /// <summary>
    /// Teraziyle konuşma. Komutlar düz satırdır ("KOMUT\r\n"), veriler çerçeve içinde gider:
    /// STX, üç haneli uzunluk, veri, bir baytlık sağlama toplamı, ETX. Terazi her komutu ve her
    /// çerçeveyi "OK\r\n" ile onaylar; okunan kayıtlar aynı çerçevelerle gelir ve "SON\r\n" ile
    /// biter. Metin IBM857, alanlar ';' ile ayrılır; hattaki baytlar ISO-8859-1 ile değişmeden
    /// taşınır. Her iş bir ManageableThread fonksiyonudur.
    /// </summary>
    internal static class Protocol
    {
        internal enum SerialMode { offline, online }

        private const string OK = "OK\r\n";
        private const string SON = "SON\r\n";
        private const int VERI_ZAMANASIMI = 200;
        private const int BASLANGIC_ZAMANASIMI = 1000;

        /// <summary>
        /// The one shared port; it is null until InitializePort has run.
        /// </summary>
        private static SerialInterface seri;

        private static Encoding Kodlama
        {
            get { return Encoding.GetEncoding(Genel.Encodings.IBM857); }
        }

        /// <summary>
        /// Oku relies on this round trip: Hat.GetBytes on the received string gives back the exact
        /// bytes, STX and checksum included.
        /// </summary>
        private static Encoding Hat
        {
            get { return Encoding.GetEncoding(Genel.Encodings.iso_8859_1); }
        }

        internal static SerialMode getSerialMode()
        {
            return Program.OnLine ? SerialMode.online : SerialMode.offline;
        }

        /// <summary>
        /// SeriPort ayarındaki portu SeriHiz ile açar; açık olan port önce kapatılır.
        /// </summary>
        internal static void InitializePort(ManageableThreadContext Context)
        {
            Context.FeedBack = "Seri port açılıyor: " + Program.MySettings.SeriPort;
            // The new port replaces seri only after Open succeeds, so a failed open leaves the
            // previous one in place.
            SerialInterface s = new SerialInterface(Program.MySettings.SeriPort, Program.MySettings.SeriHiz, Hat);
            s.Close();
            s.Open();
            seri = s;
            Context.FeedBack = "Seri port açıldı: " + Program.MySettings.SeriPort;
        }

        private static void Komut(string Metin)
        {
            // Adds CR LF, sends with the shared timeouts, and passes OK as the reply to wait for.
            seri.SendDataByRetry(Kodlama.GetBytes(Metin + "\r\n"), VERI_ZAMANASIMI, BASLANGIC_ZAMANASIMI, OK);
        }

        internal static byte[] Cerceve(byte[] Veri)
        {
            // The header is STX followed by the length as three digits, so 12 data bytes give STX
            // "012". The checksum byte follows the data, then ETX, so a frame is length + 6 bytes
            // (18 here). The three-digit field holds lengths up to 999.
            byte[] bas = Kodlama.GetBytes((char)Genel.Constants.Ascii.STX + Veri.Length.ToString("000"));
            return Genel.CheckSum.GetDataWithCheckSum(bas.Concat(Veri).ToArray()).Concat(new[] { Genel.Constants.Ascii.ETX }).ToArray();
        }

        private static void CerceveGonder(byte[] Veri)
        {
            seri.SendDataByRetry(Cerceve(Veri), VERI_ZAMANASIMI, BASLANGIC_ZAMANASIMI, OK);
        }

        /// <summary>
        /// frmTusgonder'de seçilen tuş kodu ("0x21") teraziye kendi baytı olarak gider.
        /// </summary>
        internal static void SendKey(ManageableThreadContext Context)
        {
            // Base 16 accepts the "0x" prefix, so "0x21" becomes 33. That byte goes alone in a
            // frame after the command.
            byte tus = Convert.ToByte((string)Context.Parameters[0], 16);
            Komut("TUSGONDER");
            CerceveGonder(new[] { tus });
            Context.FeedBack = "Tuş gönderildi: " + Context.Parameters[0];
        }

        internal static string UrunSatiri(ProductDataObject p)
        {
            CultureInfo c = CultureInfo.InvariantCulture;
            // Fields go in the order UrunOku reads them. Numbers use the invariant culture, so
            // 12.5 is sent as "12.5" on any PC.
            return string.Join(";", new string[] { p.Plu.ToString(c), p.Isim, p.Kod, p.Fiyat.ToString(c), p.Dara.ToString(c), p.Etiket.ToString(c), p.Omur.ToString(c), p.Barkod.ToString(c),
                p.Metin1, p.Metin2, p.Metin3, p.Metin4, p.Metin5, p.Metin6, p.Metin7, p.Metin8, p.Metin9, p.Metin10,
                p.Metin11, p.Metin12, p.Metin13, p.Metin14, p.Metin15, p.Metin16, p.Metin17, p.Metin18, p.Metin19, p.Metin20 });
        }

        /// <summary>
        /// Seçili ürünler sırayla gider; her biri onaylanmadan sonraki gönderilmez.
        /// </summary>
        internal static void SendProducts(ManageableThreadContext Context)
        {
            List<ProductUIObject> urunler = (List<ProductUIObject>)Context.Parameters[0];
            // The count goes with the command, and then one frame is sent per product.
            Komut("URUNYUKLE=" + urunler.Count);
            for (int i = 0; i < urunler.Count; i++)
            {
                // Stop is checked only between products, so a frame that is already being sent
                // finishes first.
                if (Context.Stop)
                {
                    Context.FeedBack = "Ürün yükleme durduruldu.";
                    return;
                }
                CerceveGonder(Kodlama.GetBytes(UrunSatiri((ProductDataObject)urunler[i].DataObject)));
                Context.FeedBack = string.Format("{0}/{1} ürün gönderildi.", i + 1, urunler.Count);
            }
        }

        /// <summary>
        /// "OKU=ne" komutuna terazinin çerçevelerle verdiği kayıtlar (alanlar ayrılmış olarak).
        /// Sağlama toplamı tutmayan kayıt işi hatayla bitirir.
        /// </summary>
        internal static List<string[]> Oku(string Ne)
        {
            // Here the reply counts as complete when SON arrives, instead of OK.
            seri.SendDataByRetry(Kodlama.GetBytes("OKU=" + Ne + "\r\n"), VERI_ZAMANASIMI, BASLANGIC_ZAMANASIMI, SON);
            byte[] gelen = Hat.GetBytes(seri.Data);
            List<string[]> kayitlar = new List<string[]>();
            int i = 0;
            // Parsing stops at the first byte that is not STX, so any text after the last frame is
            // ignored. An empty reply gives an empty list.
            while (i < gelen.Length && gelen[i] == Genel.Constants.Ascii.STX)
            {
                int boy = int.Parse(Kodlama.GetString(gelen, i + 1, 3));
                byte[] cerceve = gelen.Skip(i).Take(boy + 6).ToArray();
                // Frame layout: index 0 is STX, 1 to 3 the length, 4 to boy+3 the data, boy+4 the
                // checksum and boy+5 ETX. For boy 3 the frame is 9 bytes; a shorter remainder
                // means the frame was cut.
                if (cerceve.Length != boy + 6 || !Genel.CheckSum.CheckOne(cerceve, boy + 4) || cerceve[boy + 5] != Genel.Constants.Ascii.ETX)
                    throw new Exception("Teraziden gelen kayıt bozuk (sağlama toplamı).");
                // A record with no ';' becomes a one-field array.
                kayitlar.Add(Kodlama.GetString(cerceve, 4, boy).Split(';'));
                i += boy + 6;
            }
            return kayitlar;
        }

        /// <summary>
        /// Sayi and Ondalik throw FormatException on bad text, and that exception ends the job.
        /// </summary>
        private static int Sayi(string s)
        {
            return int.Parse(s, CultureInfo.InvariantCulture);
        }

        private static double Ondalik(string s)
        {
            return double.Parse(s, CultureInfo.InvariantCulture);
        }

        internal static ScaleDataObject TeraziOku(string[] a)
        {
            // Reads fields 0 to 8 in order. A record with fewer than nine fields throws
            // IndexOutOfRangeException.
            return new ScaleDataObject { No = Sayi(a[0]), Aciklama = a[1], PartiNo = a[2], Sayac = Sayi(a[3]), Barkod1 = a[4], Barkod2 = a[5], Barkod3 = a[6], Barkod4 = a[7], Barkod5 = a[8] };
        }

        internal static ProductDataObject UrunOku(string[] a)
        {
            ProductDataObject p = new ProductDataObject { Plu = Sayi(a[0]), Isim = a[1], Kod = a[2], Fiyat = Ondalik(a[3]), Dara = Ondalik(a[4]), Etiket = Sayi(a[5]), Omur = Sayi(a[6]), Barkod = byte.Parse(a[7]) };
            // Text fields start at index 8. The list is padded with 20 empty strings and then cut
            // to 20, so a record with 10 fields gets two texts and 18 blanks, and extra fields are
            // dropped.
            string[] m = a.Skip(8).Concat(Enumerable.Repeat("", 20)).Take(20).ToArray();
            p.Metin1 = m[0]; p.Metin2 = m[1]; p.Metin3 = m[2]; p.Metin4 = m[3]; p.Metin5 = m[4];
            p.Metin6 = m[5]; p.Metin7 = m[6]; p.Metin8 = m[7]; p.Metin9 = m[8]; p.Metin10 = m[9];
            p.Metin11 = m[10]; p.Metin12 = m[11]; p.Metin13 = m[12]; p.Metin14 = m[13]; p.Metin15 = m[14];
            p.Metin16 = m[15]; p.Metin17 = m[16]; p.Metin18 = m[17]; p.Metin19 = m[18]; p.Metin20 = m[19];
            return p;
        }

        internal static SettingDataObject AyarOku(int TeraziNo, string[] a)
        {
            return new SettingDataObject { TeraziNo = TeraziNo, Menu = a[0], Deger = a[1] };
        }

        /// <summary>
        /// Etiket kaydı: etiket no, sonra etiketin verisi (on altılık).
        /// </summary>
        internal static LabelDataObject EtiketOku(int TeraziNo, string[] a)
        {
            // Two hex digits make one byte: "0A1B" gives 0x0A, 0x1B. An odd final digit is dropped
            // by the integer division.
            byte[] veri = Enumerable.Range(0, a[1].Length / 2).Select(i => Convert.ToByte(a[1].Substring(i * 2, 2), 16)).ToArray();
            return new LabelDataObject { TeraziNo = TeraziNo, EtiketNo = Sayi(a[0]), Veri = veri };
        }

        internal static AlibiDataObject AlibiOku(int TeraziNo, string[] a)
        {
            // HATALI is true only for "1". The time is 14 digits, from year to second, parsed with
            // the invariant culture.
            return new AlibiDataObject { TeraziNo = TeraziNo, CihazNo = byte.Parse(a[0]), OperatorNo = byte.Parse(a[1]), FisNo = Sayi(a[2]), PluNo = Sayi(a[3]),
                Agirlik = Ondalik(a[4]), Dara = Ondalik(a[5]), BirimFiyat = Ondalik(a[6]), PartiNo = a[7], Sayac = Sayi(a[8]), Hatali = a[9] == "1",
                Zaman = DateTime.ParseExact(a[10], "yyyyMMddHHmmss", CultureInfo.InvariantCulture) };
        }

        /// <summary>
        /// Seçilen her bilgiyi teraziden okuyup DBLayer'ın yöntemleriyle saklar. Parametreler:
        /// BackupOptions ve terazi numarası.
        /// </summary>
        internal static void Backup(ManageableThreadContext Context)
        {
            BackupOptions secim = (BackupOptions)Context.Parameters[0];
            int teraziNo = (int)Context.Parameters[1];
            DBLayer db = Globals.DBDataprovider.DataAccessLayer;

            // The parts run in the fixed order below, and Stop is checked only before each part.
            if ((secim & BackupOptions.Globals) != 0 && !Context.Stop)
            {
                Context.FeedBack = "Genel parametreler okunuyor.";
                foreach (string[] k in Oku("GENEL"))
                {
                    ScaleDataObject t = TeraziOku(k);
                    // Matched on scale number: a known scale keeps its stored Id and is updated,
                    // and a new one is added.
                    ScaleDataObject eski = db.GetData<ScaleDataObject>().Cast<ScaleDataObject>().FirstOrDefault(s => s.No == t.No);
                    if (eski == null)
                        db.AddData(t);
                    else
                    {
                        t.Id = eski.Id;
                        db.UpdateData(t);
                    }
                }
            }
            if ((secim & BackupOptions.Articles) != 0 && !Context.Stop)
            {
                Context.FeedBack = "Ürünler okunuyor.";
                foreach (string[] k in Oku("URUNLER"))
                {
                    ProductDataObject u = UrunOku(k);
                    // Matched on Plu in the same way, keeping the stored ID.
                    ProductDataObject eski = db.GetData<ProductDataObject>().Cast<ProductDataObject>().FirstOrDefault(p => p.Plu == u.Plu);
                    if (eski == null)
                        db.AddData(u);
                    else
                    {
                        u.ID = eski.ID;
                        db.UpdateData(u);
                    }
                }
            }
            if ((secim & BackupOptions.Settings) != 0 && !Context.Stop)
            {
                Context.FeedBack = "Ayarlar okunuyor.";
                foreach (string[] k in Oku("AYARLAR"))
                {
                    SettingDataObject a = AyarOku(teraziNo, k);
                    // The value from Exists becomes the Id; -1 means a new row.
                    a.Id = db.Exists(a);
                    if (a.Id == -1)
                        db.AddData(a);
                    else
                        db.UpdateData(a);
                }
            }
            if ((secim & BackupOptions.Labels) != 0 && !Context.Stop)
            {
                Context.FeedBack = "Etiketler okunuyor.";
                foreach (string[] k in Oku("ETIKETLER"))
                {
                    LabelDataObject e = EtiketOku(teraziNo, k);
                    e.Id = db.Exists(e);
                    if (e.Id == -1)
                        db.AddData(e);
                    else
                        db.UpdateData(e);
                }
            }
            if ((secim & BackupOptions.Alibi) != 0 && !Context.Stop)
            {
                Context.FeedBack = "Alibi kayıtları okunuyor.";
                // The records are read before anything is deleted, so a failed read throws and
                // leaves this scale's stored alibi rows as they were.
                List<string[]> kayitlar = Oku("ALIBI");
                // This scale's old alibi rows are replaced as a whole rather than matched one by
                // one.
                db.DeleteTable("ALIBI", "TERAZINO = " + teraziNo.ToString(CultureInfo.InvariantCulture));
                foreach (string[] k in kayitlar)
                    db.AddData(AlibiOku(teraziNo, k));
            }
            Context.FeedBack = Context.Stop ? "Yedekleme durduruldu." : "Yedekleme bitti.";
        }
    }
}
