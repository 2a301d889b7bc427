/*
 * Uploads the active design as a stored form to this model, either straight to a printer or
 * through an indicator on the serial port. The flow matches LP50: graphics objects are drawn into
 * a bitmap and round-tripped through a PCX file. Commands and the image bytes then accumulate in
 * YaziciDataBuffer through AddData. This version differs in several ways: it uses windows-1254 and
 * XOnXOff, its header also sets the width, and it sends no counters. It also emits surface objects
 * in three passes: variable-bound text and barcodes, then the remaining command objects after the
 * GG line, then constant text in printer fonts.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Text;

using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;

using SolveVel.Classes;

namespace SolveVel
{
    /// <summary>
    /// Has no counter handling; the header and the order of object commands are specific to this
    /// model.
    /// </summary>
    [Serializable]
    class TLP2844 : CYazici
    {
        /// <summary>
        /// Gap between a barcode and its text before scaling, used by BarcodeTextOffset.
        /// </summary>
        private float pBarcodetextOffset = 3.0f;

        internal TLP2844()
        {

        }
        /// <summary>
        /// Allows up to 100 variables, against 32 for LP50.
        /// </summary>
        public override int MaksDegiskenSayi
        {
            get { return 100; }
        }

        /// <summary>
        /// Routes every command string through the ISO-8859-9 helper before it reaches the AddData
        /// overload for the decoded type.
        /// </summary>
        internal override void AddData(string Data)
        {
            AddData(SolveVel.Genel.ZenreTec.Encodings.Iso8859_9Decode(Data));
        }
        internal override bool EtiketYazdir(LabelWorkSpace WorkSpace, string Port)
        {
            // Null on the Windows-printer path. The earlier throw means the indicator branch only
            // runs with this set.
            BrarotiaComInterface.ComObject ccom = null;
            try
            {

                // Filled only on the Windows-printer path; SendData receives it together with
                // ccom.
                string PrinterName = "";

                //Yazıcı RAM boyutu 8kb dır.
                this.YaziciDataBuffer = new byte[0];

                BrarotiaComInterface.ComPortParams comprm = null;

                // windows-1254 is used only for the indicator messages; the command text itself
                // still goes through the ISO-8859-9 override.
                Encoding enc = Encoding.GetEncoding(Genel.ZenreTec.Encodings.windows1254);

                if (Program.MySettings.BaglantiNoktasi == Program.WINDOWSYAZICIBAGLANTISI)
                {
                    // Rejects an indicator with a Windows printer, so the indicator branch further
                    // down is reached only over serial, where ccom has been created.
                    if (Program.MySettings.YaziciIndikatoreBagli)
                    {
                        throw new Exception("Indikatöre bağlı bir yazıcıya veri yüklenirken seri port seçmelisiniz.\r\n" +
                                                         "Lütfen ayarlarınızı düzeltin.");
                    }
                    else
                    {
                        PrintDocument pd = new PrintDocument();
                        PrinterName = pd.PrinterSettings.PrinterName;
                    }
                }
                else
                {
                    // Serial link with XOnXOff flow control, no parity and one stop bit.
                    comprm = new BrarotiaComInterface.ComPortParams(Handshake.XOnXOff,
                                                                        Parity.None,
                                                                       StopBits.One,
                                                                       Program.MySettings.SeriBaglantiHizi, 8);

                    ccom = new BrarotiaComInterface.ComObject(Port, comprm);
                }


                ITasarimDuzenleyici t = ProgramWindows.FAktifDizayn.TasarimDuzenleyici;

                // The image is the label's size and cleared to LightPink before the graphics
                // objects draw onto it.
                Bitmap bmp = new Bitmap(t.Etiket.EtiketBoyut.Width, t.Etiket.EtiketBoyut.Height);
                Graphics grp = Graphics.FromImage(bmp);
                grp.Clear(Color.LightPink);

                foreach (CSurfaceBox c in t.KontrolListesi)
                {
                    if (c.YazdirmaTuru == ObjectPrintType.GraphicsObject)
                    {
                        c.DrawPrinter(ref grp);
                    }
                }

                // Fixed file name next to the executable, so each call overwrites the previous PCX
                // before reading it back.
                System.IO.FileInfo info = new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
                Imaging.PCX.SaveAsPcx(bmp, info.Directory + "\\BRAROTIA_EDITOR.pcx");
                grp.Dispose();
                bmp.Dispose();

                //bmp dosyasını pcx formatında grafik modunda kaydetme
                System.IO.FileStream stream = new System.IO.FileStream(info.Directory + "\\BRAROTIA_EDITOR.pcx", System.IO.FileMode.Open);
                // The image bytes read here are declared in the GM line later and appended after
                // it.
                byte[] bimage = new byte[stream.Length];
                stream.Read(bimage, 0, bimage.Length);
                stream.Close();
                stream.Dispose();

                // Header with the label height and width from EtiketBoyut and the density. The
                // left and top margins are multiplied by YaziciDpmm and truncated to int, so a
                // margin of 2.5 with YaziciDpmm 8 gives 20.
                AddData("N\r\n" +
                           "I8,E,001\r\n" +
                              "Q" + t.Etiket.EtiketBoyut.Height +
                              ",019\r\n" +
                              "q" + t.Etiket.EtiketBoyut.Width +
                              "\r\n" +
                              "D" + t.Etiket.Yazici.YazdirmaYogunlugu + "\r\n" +
                              "ZB\r\n" +
                              "R" + (int)(t.Etiket.Yazici.SolMarjin * this.YaziciDpmm) + "," +
                              (int)(t.Etiket.Yazici.UstMarjin * this.YaziciDpmm) + "\r\n");

                // Name commands follow the header as a separate append.
                AddData("FK\"" + t.Etiket.Isim + "\"\r\n" +
                              "FS\"" + t.Etiket.Isim + "\"\r\n");

                //Değişken tanımlarını kaydet
                foreach (CDegisken g in t.Etiket.Degiskenler)
                {
                    // Only variables with Kullan set are written, as ToString text, length,
                    // alignment and quoted description.
                    if (g.Kullan)
                    {
                        AddData(string.Format(
                            "{0},{1},{2},\"{3}\"\r\n",
                            g.ToString(), g.Uzunluk, g.Hizalama.ToString(), g.Aciklama));
                    }
                }

                string cmd;
                foreach (CSurfaceObject c in t.KontrolListesi)
                {
                    // First pass, before the GG line: only text and barcode objects whose
                    // VeriKaynagi is Degisken. The type test is exact, so subclasses and all other
                    // objects reach continue and wait for later passes.
                    if (c.GetType() == (typeof(CSurfaceText)))
                    {
                        if (((CSurfaceText)c).VeriKaynagi == KontrolVeriTipi.Degisken)
                        {
                            cmd = c.GetPrinterCommand();
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else if (c.GetType() == (typeof(CSurfaceBarcode)))
                    {
                        if (((CSurfaceBarcode)c).VeriKaynagi == KontrolVeriTipi.Degisken)
                        {
                            cmd = c.GetPrinterCommand();
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                        continue;

                    AddData(cmd);
                }

                // Everything from the first pass precedes this reference to the R-prefixed image;
                // the other passes follow it.
                AddData("GG0,0,\"R" + t.Etiket.Isim + "\"\r\n");
               
                //Değişken ve sabite bağlanmamış olanlar
                foreach (CSurfaceObject c in t.KontrolListesi)
                {
                    // Second pass: skips the variable-bound text and barcodes already sent, then
                    // appends every other CommandObject, including constant text and barcodes.
                    if (
                        c.GetType() == (typeof(CSurfaceText)) ||
                        c.GetType() == (typeof(CSurfaceBarcode)))
                    {
                        if (((CSurfaceBox)c).VeriKaynagi == KontrolVeriTipi.Degisken)
                        {
                            continue;
                        }
                    }

                    if (c.YazdirmaTuru == ObjectPrintType.CommandObject)
                    {
                        cmd = c.GetPrinterCommand();
                        AddData(cmd);
                    }
                }

                //Sabit tipli Metinler
                foreach (CSurfaceObject c in t.KontrolListesi)
                {
                    // Third pass: constant-source text whose font group is Yazici. The cast is
                    // valid after the exact type check.
                    if (c.GetType() == typeof(CSurfaceText))
                    {
                        if ((((CSurfaceText)c).VeriKaynagi == KontrolVeriTipi.Sabit) &&
                            (((CSurfaceText)c).Font.FontTipi == CFont.MetinFontGrubu.Yazici))
                        {
                            cmd = c.GetPrinterCommand();
                            AddData(cmd);
                        }
                    }
                }



                // Closes the form definition with FE and the GK lines for the R-prefixed image
                // name, ahead of the GM upload.
                AddData("FE\r\n" +
                              "GK\"R" + t.Etiket.Isim + "\"\r\n" +
                              "GK\"R" + t.Etiket.Isim + "\"\r\n");

                //eğer formda grafik yoksa buraya gerek yok...

                System.Threading.Thread.Sleep(1000);
                // This append follows a one-second pause. The GM line declares bimage.Length and
                // ends with \n alone, and the raw bytes are appended right after it.
                AddData(string.Format(
                    "GM\"R{0}\"{1}\n",
                    t.Etiket.Isim, bimage.Length));

                AddData(bimage);

                // Direct path: sends the form, then a request that recalls it by name with P1.
                if (!Program.MySettings.YaziciIndikatoreBagli)
                {
                    SendData(ccom, PrinterName);
                    AddData("N\r\n" +
                                  "FR\"" + t.Etiket.Isim + "\"\r\n" +
                                  "P1\r\n");
                    SendData(ccom, PrinterName);
                }
                else
                {
                    // Indicator path works from a copy of the buffer.
                    byte[] data = new byte[YaziciDataBuffer.Length];
                    Array.Copy(YaziciDataBuffer, data, data.Length);

                    Form_Classes.frmFormNo fno = new Form_Classes.frmFormNo();
                    fno.ShowDialog();
                    // The opening message carries the dialog's form number with suffix 1 for this
                    // model, while LP50 sends 0.
                    string NewForm = string.Format("FORMYUKLEFORM={0}.{1}\r\n", fno.FormNo, 1);

                    byte[] bformmesaj = enc.GetBytes(NewForm);
                    SendDataByRetry(ccom, bformmesaj, "OK\r\n");
                    // An error after the opening message stops the upload before any chunk is
                    // sent.
                    if (ccom.HataKodu != (int)BrarotiaComInterface.HataKodlari.Hata_Yok)
                    {
                        throw new Exception(BrarotiaComInterface.ComObject.HataGoster(ccom.HataKodu));
                    }

                    int i = 0;
                    int balan = 0;
                    do
                    {
                        // Same 110-byte chunking as LP50: 300 bytes go as 110, 110 and 80, and a
                        // length that is an exact multiple of 110 ends with an empty chunk.
                        balan = (data.Length - (i * 110) >= 110) ? 110 : (data.Length - (i * 110));
                        byte[] subdata = new byte[balan];
                        Array.Copy(data, 110 * i, subdata, 0, balan);
                        string sdata = enc.GetString(subdata);

                        // Frame: byte 0x02, the length padded to three digits, then the data. The
                        // checksum helper extends it and a 0x03 byte ends it.
                        NewForm = string.Format("{0}{1}{2}", (char)0x02, balan.ToString("000"), sdata);

                        subdata = Genel.ZenreTec.CheckSum.GetDataWithCheckSum(enc.GetBytes(NewForm));
                        subdata = subdata.Concat(new byte[] { 0x03 });

                        // Each chunk waits for OK\r\n before the next one is built.
                        SendDataByRetry(ccom, subdata, "OK\r\n");

                        i++;
                    }
                    while (balan == 110);

                    NewForm = string.Format("{0}{1}", (char)0x02, "012FORMSONCAVXX");
                    bformmesaj = Genel.ZenreTec.CheckSum.GetDataWithCheckSum(enc.GetBytes(NewForm));
                    bformmesaj = bformmesaj.Concat(new byte[] { 0x03 });

                    // The closing message waits for FORMOK\r\n rather than OK\r\n, and the error
                    // code then decides whether the upload fails.
                    SendDataByRetry(ccom, bformmesaj, "FORMOK\r\n");

                    if (ccom.HataKodu != (int)BrarotiaComInterface.HataKodlari.Hata_Yok)
                    {
                        throw new Exception(BrarotiaComInterface.ComObject.HataGoster(ccom.HataKodu));
                    }
                }



                // Disposed here and again in finally; ccom is null on the Windows-printer path.
                if (ccom != null)
                    ccom.Dispose();

                return true;
            }
            catch (Exception ex)
            {
                // Rethrows with the same message and wraps the original exception as the inner
                // one.
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                if (ccom != null)
                    ccom.Dispose();

                ccom = null;
            }

        }

        /// <summary>
        /// Barcode-text gap scaled by YaziciDpmm, so 3.0 becomes 24 if YaziciDpmm were 8.
        /// </summary>
        internal override float BarcodeTextOffset
        {
            get
            {
                return this.pBarcodetextOffset * this.YaziciDpmm;
            }
        }
    }

}
