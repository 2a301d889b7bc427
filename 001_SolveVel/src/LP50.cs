/*
 * Builds a stored label form from the active design and uploads it to the printer, either directly
 * or through an indicator on the serial port. EtiketYazdir first renders the graphics-type objects
 * into a bitmap. It writes that bitmap as a PCX file beside the executable and reads the file
 * back. It then appends command text and the image bytes to the inherited YaziciDataBuffer through
 * AddData. Without an indicator, the buffer goes out through SendData twice: first the form
 * definition, then a request that recalls and prints it. With an indicator, the buffer is split
 * into framed 110-byte chunks, and each chunk is sent with SendDataByRetry and must be answered by
 * OK.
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
    /// LP-50 LP-50-Plus LP-50-King ve LP-50-King-Plus için emülasyonlardan birini 
    /// yüklemeyi deneyiniz...
    /// Zebra Printer Emulations
    /// </summary>
    [Serializable]
    class LP50 : CYazici
    {
        /// <summary>
        /// Gap between a barcode and its text before scaling; BarcodeTextOffset multiplies it by
        /// YaziciDpmm.
        /// </summary>
        private float pBarcodetextOffset = 3.0f;

        internal LP50()
        {

        }

        /// <summary>
        /// Fixed limit of 32 variables for this model; TLP2844 reports 100.
        /// </summary>
        public override int MaksDegiskenSayi
        {
            get { return 32; }
        }

        /// <summary>
        /// Passes the text through the ISO-8859-9 helper and hands the result to the AddData
        /// overload matching its type, so every command string built in EtiketYazdir goes through
        /// this conversion.
        /// </summary>
        internal override void AddData(string Data)
        {
            AddData(SolveVel.Genel.ZenreTec.Encodings.Iso8859_9Decode(Data));
        }

        internal override bool EtiketYazdir(LabelWorkSpace WorkSpace, string Port)
        {
            // Serial connection. It stays null when a Windows printer is the target, and the
            // finally block disposes it on every exit path.
            BrarotiaComInterface.ComObject ccom = null;
            try
            {
                // Stays empty on the serial path. SendData receives both this and ccom, and only
                // one of the two is filled.
                string PrinterName = "";

                //Yazıcı RAM boyutu 8kb dır.
                this.YaziciDataBuffer = new byte[0];

                BrarotiaComInterface.ComPortParams comprm = null;
                // An indicator-connected printer is rejected for the Windows-printer choice, so
                // the indicator branch further down is reached only over serial, where ccom has
                // been created.
                if (Program.MySettings.BaglantiNoktasi == Program.WINDOWSYAZICIBAGLANTISI)
                {
                    if (Program.MySettings.YaziciIndikatoreBagli)
                    {
                        throw new Exception("Indikatöre bağlı bir yazıcıya veri yüklenirken seri port seçmelisiniz.\r\n" +
                                                         "Lütfen ayarlarınızı düzeltin.");
                    }
                    else
                    {
                        // Takes the default printer name from a fresh PrintDocument.
                        PrintDocument pd = new PrintDocument();
                        PrinterName = pd.PrinterSettings.PrinterName;
                    }
                }
                else
                {
                    // No handshake, no parity and one stop bit; TLP2844 uses XOnXOff instead.
                    comprm = new BrarotiaComInterface.ComPortParams(Handshake.None,
                                                                        Parity.None,
                                                                       StopBits.One,
                                                                       Program.MySettings.SeriBaglantiHizi, 8);

                    ccom = new BrarotiaComInterface.ComObject(Port, comprm);
                }

                // Used only in the indicator branch, to turn the form messages and the chunks into
                // bytes.
                Encoding enc = Encoding.GetEncoding(Genel.ZenreTec.Encodings.iso_8859_9);
                ITasarimDuzenleyici t = ProgramWindows.FAktifDizayn.TasarimDuzenleyici;

                // The canvas matches the label size, and LightPink fills whatever the drawn
                // objects leave uncovered.
                Bitmap bmp = new Bitmap(t.Etiket.EtiketBoyut.Width, t.Etiket.EtiketBoyut.Height);
                Graphics grp = Graphics.FromImage(bmp);
                grp.Clear(Color.LightPink);

                // Only GraphicsObject items are drawn into the image; CommandObject items are sent
                // later as text commands.
                foreach (CSurfaceBox c in t.KontrolListesi)
                {
                    if (c.YazdirmaTuru == ObjectPrintType.GraphicsObject)
                    {
                        c.DrawPrinter(ref grp);
                    }
                }

                // The PCX is written next to the executing assembly under a fixed name and read
                // straight back, so each call overwrites the previous file. grp and bmp are
                // disposed only after the save.
                System.IO.FileInfo info = new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
                Imaging.PCX.SaveAsPcx(bmp, info.Directory + "\\BRAROTIA_EDITOR.pcx");
                grp.Dispose();
                bmp.Dispose();

                //bmp dosyasını pcx formatında grafik modunda kaydetme
                System.IO.FileStream stream = new System.IO.FileStream(info.Directory + "\\BRAROTIA_EDITOR.pcx", System.IO.FileMode.Open);
                // The image is read into a buffer sized from the stream length; that length is
                // later declared in the GM line ahead of the raw bytes.
                byte[] bimage = new byte[stream.Length];
                stream.Read(bimage, 0, bimage.Length);
                stream.Close();
                stream.Dispose();

                //Sabit bilgileri kaydet
                AddData("N\r\nFK\"" + t.Etiket.Isim + "\"\r\n" +
                              "FS\"" + t.Etiket.Isim + "\"\r\n" +
                              "I10\r\n" +
                              "Q" + t.Etiket.EtiketBoyut.Height +
                              ",0\r\n" +
                              "D" + t.Etiket.Yazici.YazdirmaYogunlugu + "\r\n" +
                              "ZT\r\n" +
                              "R" + (int)(t.Etiket.Yazici.SolMarjin * this.YaziciDpmm) + "," +
                              (int)(t.Etiket.Yazici.UstMarjin * this.YaziciDpmm) + "\r\n");
                //Değişken tanımlarını kaydet
                foreach (CDegisken g in t.Etiket.Degiskenler)
                {
                    // Unused variables are skipped. Each used one becomes a line holding its
                    // ToString text, length, alignment and quoted description.
                    if (g.Kullan)
                    {
                        AddData(string.Format(
                            "{0},{1},{2},\"{3}\"\r\n",
                            g.ToString(), g.Uzunluk, g.Hizalama.ToString(), g.Aciklama));
                    }
                }

                //Sayaç yazılacak
                foreach (CSayac s in t.Etiket.Sayaclar)
                {
                    // Counters follow the variables, only those with Kullan set, each adding its
                    // step with an explicit sign.
                    if (s.Kullan)
                    {
                        string pm = "";
                        // Zero and positive steps get "+", so a step of 1 is sent as "+1"; the
                        // sign goes before the step's size, so -2 is sent as "-2".
                        if (s.Adim >= 0)
                            pm = "+";
                        else
                            pm = "-";
                        AddData(string.Format(
                            "{0},{1},{2},{3},\"{4}\"\r\n",
                            s.ToString(), s.Uzunluk, s.Hizalama.ToString(), pm + Math.Abs(s.Adim).ToString(), s.Aciklama));
                    }
                }

                //Dizayndaki Tüm Komut Objeleri Seçiliyor.
                foreach (CSurfaceObject c in t.KontrolListesi)
                {
                    // Command-type objects supply their own printer command text, which is
                    // appended in list order.
                    if (c.YazdirmaTuru == ObjectPrintType.CommandObject)
                    {
                        string cmd = c.GetPrinterCommand();
                        AddData(cmd);
                    }
                }

                // Stores the image under the label name prefixed with R, and the GM line declares
                // bimage.Length. For example, a 4000-byte PCX for label "A" gives GM"RA"4000. This
                // line ends with \n alone.
                AddData(string.Format(
                                "GG0,0,\"R{0}\"\r\n" +
                                "FE\r\n" +
                                "FR\"{0}\"\r\n" +
                                "GK\"R{0}\"\r\n" +
                                "GM\"R{0}\"{1}\n",
                                t.Etiket.Isim, bimage.Length));


                // The raw PCX bytes go in through the byte overload, so they skip the string
                // decoding.
                AddData(bimage);

                // Direct path: the first SendData sends the form built so far. The following
                // AddData adds a request naming the stored form with P1,1, which the second
                // SendData sends.
                if (!Program.MySettings.YaziciIndikatoreBagli)
                {
                    SendData(ccom, PrinterName);
                    AddData("N\r\nFR\"" + t.Etiket.Isim + "\"\r\nP1,1\r\n");
                    SendData(ccom, PrinterName);
                }
                else
                {
                    // Indicator path: works from a copy of the buffer taken before any framing
                    // starts.
                    byte[] data = new byte[YaziciDataBuffer.Length];
                    Array.Copy(YaziciDataBuffer, data, data.Length);

                    // The form number entered in the dialog, with suffix 0 for this model, goes
                    // into the opening message.
                    Form_Classes.frmFormNo fno = new Form_Classes.frmFormNo();
                    fno.ShowDialog();
                    string NewForm = string.Format("FORMYUKLEFORM={0}.{1}\r\n", fno.FormNo, 0);

                    byte[] bformmesaj = enc.GetBytes(NewForm);
                    // SendDataByRetry waits for the given reply. HataKodu is checked afterwards,
                    // and any error aborts the upload with the message for that code.
                    SendDataByRetry(ccom, bformmesaj, "OK\r\n");
                    if (ccom.HataKodu != (int)BrarotiaComInterface.HataKodlari.Hata_Yok)
                    {
                        throw new Exception(BrarotiaComInterface.ComObject.HataGoster(ccom.HataKodu));
                    }

                    int i = 0;
                    int balan = 0;
                    do
                    {

                        // Chunks are 110 bytes, and the last one may be shorter. For example, 250
                        // bytes go as 110, 110 and 30. 220 bytes go as 110, 110 and then an empty
                        // chunk, because the loop stops only after a chunk shorter than 110. An
                        // empty buffer sends one empty chunk.
                        balan = (data.Length - (i * 110) >= 110) ? 110 : (data.Length - (i * 110));
                        byte[] subdata = new byte[balan];
                        Array.Copy(data, 110 * i, subdata, 0, balan);
                        string sdata = enc.GetString(subdata);

                        // Frame layout: byte 0x02, the chunk length as three digits (30 becomes
                        // 030), then the data. GetDataWithCheckSum extends the frame and a 0x03
                        // byte closes it.
                        NewForm = string.Format("{0}{1}{2}", (char)0x02, balan.ToString("000"), sdata);

                        subdata = Genel.ZenreTec.CheckSum.GetDataWithCheckSum(enc.GetBytes(NewForm));
                        subdata = subdata.Concat(new byte[] { 0x03 });

                        SendDataByRetry(ccom, subdata, "OK\r\n");

                        if (ccom.HataKodu != (int)BrarotiaComInterface.HataKodlari.Hata_Yok)
                        {
                            throw new Exception(BrarotiaComInterface.ComObject.HataGoster(ccom.HataKodu));
                        }

                        i++;
                    }
                    while (balan == 110);

                    // Closing message, framed the same way and sent after the last chunk; it too
                    // must be answered by OK.
                    NewForm = string.Format("{0}{1}", (char)0x02, "012FORMSONCAVXX");
                    bformmesaj = Genel.ZenreTec.CheckSum.GetDataWithCheckSum(enc.GetBytes(NewForm));
                    bformmesaj = bformmesaj.Concat(new byte[] { 0x03 });

                    SendDataByRetry(ccom, bformmesaj, "OK\r\n");

                    if (ccom.HataKodu != (int)BrarotiaComInterface.HataKodlari.Hata_Yok)
                    {
                        throw new Exception(BrarotiaComInterface.ComObject.HataGoster(ccom.HataKodu));
                    }
                }



                // Disposed here and again in finally; ccom stays null for Windows printers.
                if (ccom != null)
                    ccom.Dispose();

                return true;
            }
            catch (Exception ex)
            {
                // Rethrows with the same message and keeps the original exception as the inner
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
        /// Barcode-text gap in printer units: 3.0 times YaziciDpmm, so 24 if YaziciDpmm were 8.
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
