/*
 * Builds label printer output as one raw byte buffer and sends it either to a named printer or
 * through a communication object. Derived classes supply label printing, the barcode text offset
 * and the variable limit, while this base holds resolution, density and margins, which the
 * constructor loads from saved settings. AddData appends to the buffer and SendData transmits it
 * and then empties it, so all AddData calls for a label must come before its SendData.
 */
using System;
using System.Drawing;

namespace SolveVel
{
    [Serializable]
    abstract class CYazici
    {
        /// <summary>
        /// Default resolution, which YaziciDpi returns whenever the stored value is zero.
        /// </summary>
        internal const int YAZICIDPI = 203;

        private float pYaziciDpi = YAZICIDPI;
        private int pYaziciYogunluk = 10;
        private int pSolMarjin;
        private int pUstMarjin;
        private Size[] pFontBuyuklukleri = { new Size(0, 0), new Size(10, 12), new Size(12, 16), new Size(14, 20), new Size(16, 24), new Size(34, 48) };
        [NonSerialized]
        private byte[] bYazicibuffer =  new byte[0];
               
        internal CYazici()
        {
            // Yeni yazıcı kaydedilmiş yazıcı ayarlarıyla başlar.
            YaziciDpi = Program.MySettings.YaziciDpi;
            YazdirmaYogunlugu = Program.MySettings.YaziciYazdirmaYogunlugu;
            SolMarjin = Program.MySettings.YaziciSolMarjin;
            UstMarjin = Program.MySettings.YaziciUstMarjin;
        }

        internal abstract bool EtiketYazdir(LabelWorkSpace WorkSpace, string Port);

        internal abstract float BarcodeTextOffset { get; }

        internal float YaziciDpi
        {
            get { 
                // A stored zero counts as unset, so callers never get a zero resolution.
                if (pYaziciDpi == 0) { return YAZICIDPI; }
                return pYaziciDpi; 
            }
            set { pYaziciDpi = value; }
        }

        internal float YaziciDpcm 
        { 
            get { return Genel.ZenreTec.Olcum.CmToInch(YaziciDpi); } 
            set { YaziciDpi = Genel.ZenreTec.Olcum.InchToCm(value); }
        }

        internal float YaziciDpmm 
        { 
            // The per-millimetre value is the per-centimetre value divided by ten, e.g. 80 gives
            // 8, and the setter multiplies back.
            get { return YaziciDpcm / 10; } 
            set { YaziciDpcm = value * 10; }
        }

        internal byte[] YaziciDataBuffer
        {
            get { return bYazicibuffer; }
            set { bYazicibuffer = value; }
        }

        internal int YazdirmaYogunlugu
        {
            get { return pYaziciYogunluk; }
            set
            {
                pYaziciYogunluk = value ;
                // Zero becomes the default density of 10, so the field never holds zero.
                if (pYaziciYogunluk == 0) pYaziciYogunluk = 10;
            }
        }

        internal int SolMarjin
        {
            get { return pSolMarjin; }
            set { pSolMarjin = value; }
        }

        internal int UstMarjin
        {
            get { return pUstMarjin; }
            set { pUstMarjin = value; }
        }

        internal Size[] FontBuyuklukleri { get { return pFontBuyuklukleri; } }

        public abstract int MaksDegiskenSayi { get; }

        internal virtual void AddData(string Data)
        {
            // Strings are turned into bytes by the IBM857 helper before they are appended.
            AddData(Genel.ZenreTec.Encodings.IBM857Decode(Data));
        }

        internal void AddData(byte[] Data)
        {

            // Each append allocates a new array and copies both parts, e.g. a 5-byte buffer plus 3
            // bytes gives 8 bytes, with the new data starting at index 5.
            byte[] newBuffer = new byte[bYazicibuffer.Length + Data.Length];

            Array.Copy(bYazicibuffer, newBuffer, bYazicibuffer.Length);
            Array.Copy(Data, 0, newBuffer, bYazicibuffer.Length, Data.Length);

            bYazicibuffer = newBuffer;
        }

        internal bool SendData(BrarotiaComInterface.ComObject Co, string PrinterName)
        {
            try
            {
                // A printer name takes priority, and Co is used only when the name is null or
                // empty.
                if (!string.IsNullOrEmpty(PrinterName))
                {
                    int ret = RawPrinterHelper.SendByteArrayToPrinter(PrinterName, bYazicibuffer);
                    if (ret != 0)
                    {
                        return false;
                    }
                    return true;
                }
                else if (Co != null)
                {
                    Co.SendData(bYazicibuffer);
                }
                else
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                // The buffer is cleared on every exit, including failures, so a failed send must
                // rebuild its data before trying again.
                bYazicibuffer = new byte[0];
            }
        }

        internal void SendDataByRetry( BrarotiaComInterface.ComObject co, byte[] bdata, string expected )
        {
            bool sent = false;
            // Up to three attempts are made, and a HataKodu of zero after a send ends the loop as
            // success.
            for (int i = 0; i < 3; i++)
            {
                co.SendData(bdata, 100, 100, expected);
                if (co.HataKodu == 0) {
                    sent = true;
                    break;
                }
            }
            if (!sent) throw new Exception(BrarotiaComInterface.ComObject.HataGoster(co.HataKodu));
        }
    }
}
