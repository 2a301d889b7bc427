// Stand-in for the maker's serial library BrarotiaComInterface (not available here).
// Only the members the programs call, over System.IO.Ports.SerialPort.
using System;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace BrarotiaComInterface
{
    /// <summary>
    /// Wraps a SerialPort: the constructor opens the port and starts a background thread that reads
    /// bytes, decodes them with DefaultEncoding and appends them to the buffer behind sData,
    /// raising DataReceived after each read. Every SendData overload first clears that buffer and
    /// HataKodu. The overloads with timeouts then check sData every 5 ms until the answer is long
    /// enough and ends as expected, or a timeout sets Cevap_Gelmedi (nothing arrived) or
    /// Yanlis_Cevap. Dispose stops the reader before closing the port, and HataGoster turns a code
    /// into a message.
    /// </summary>
    public enum HataKodlari
    {
        Hata_Yok = 0,
        Cevap_Gelmedi = 2,
        Yanlis_Cevap = 3,
        Gonderme_Hatasi = 4
    }

    public class ComPortParams
    {
        public Handshake Handshake = Handshake.None;
        public Parity Parity = Parity.None;
        public StopBits StopBits = StopBits.One;
        public int Baudrate = 9600;
        public int DataBits = 8;

        public ComPortParams() { }

        public ComPortParams(Handshake handshake, Parity parity, StopBits stopBits, int baudrate, int dataBits)
        {
            Handshake = handshake;
            Parity = parity;
            StopBits = stopBits;
            Baudrate = baudrate;
            DataBits = dataBits;
        }
    }

    public class ComObject : IDisposable
    {
        public delegate void DataReceivedDelegate(object sender, EventArgs e);
        public event DataReceivedDelegate DataReceived;

        private readonly SerialPort port;
        private readonly StringBuilder alinan = new StringBuilder();
        private readonly Thread okuyucu;
        private volatile bool kapaniyor;

        public Encoding DefaultEncoding = Encoding.GetEncoding("iso-8859-9");
        public int HataKodu;

        /// <summary>What has arrived since the last send.</summary>
        public string sData
        {
            get { lock (alinan) return alinan.ToString(); }
            set { lock (alinan) { alinan.Length = 0; alinan.Append(value); } }
        }

        public ComObject(string portName, ComPortParams prm)
        {
            port = new SerialPort(portName, prm.Baudrate, prm.Parity, prm.DataBits, prm.StopBits);
            port.Handshake = prm.Handshake;
            port.ReadTimeout = 50;
            port.Open();
            // SerialPort.DataReceived is not raised everywhere (Mono), so a thread reads instead.
            okuyucu = new Thread(Oku) { IsBackground = true };
            okuyucu.Start();
        }

        private void Oku()
        {
            byte[] b = new byte[1024];
            while (!kapaniyor)
            {
                int n;
                try { n = port.Read(b, 0, b.Length); }
                catch (TimeoutException) { continue; }
                catch (Exception) { return; }
                lock (alinan) alinan.Append(DefaultEncoding.GetString(b, 0, n));
                DataReceived?.Invoke(this, EventArgs.Empty);
            }
        }

        public void SendData(byte[] data)
        {
            sData = "";
            HataKodu = (int)HataKodlari.Hata_Yok;
            try { port.Write(data, 0, data.Length); }
            catch { HataKodu = (int)HataKodlari.Gonderme_Hatasi; }
        }

        public void SendData(string data)
        {
            SendData(DefaultEncoding.GetBytes(data));
        }

        public void SendData(string data, int veriZamanAsimi, int baslangicZamanAsimi, string beklenenVeri)
        {
            SendData(DefaultEncoding.GetBytes(data), veriZamanAsimi, baslangicZamanAsimi, beklenenVeri);
        }

        public void SendData(byte[] data, int veriZamanAsimi, int baslangicZamanAsimi, string beklenenVeri)
        {
            SendData(data, veriZamanAsimi, baslangicZamanAsimi, beklenenVeri, 0);
        }

        /// <summary>
        /// Sends, then waits for the answer: the first byte within baslangicZamanAsimi ms, each
        /// next one within veriZamanAsimi ms. The answer must end with beklenenVeri (when given)
        /// and hold at least veriUzunlugu characters (when above 0).
        /// </summary>
        public void SendData(byte[] data, int veriZamanAsimi, int baslangicZamanAsimi, string beklenenVeri, int veriUzunlugu)
        {
            SendData(data);
            if (HataKodu != 0) return;
            int sonUzunluk = 0;
            DateTime sinir = DateTime.Now.AddMilliseconds(baslangicZamanAsimi);
            while (true)
            {
                string s = sData;
                bool yeterli = (string.IsNullOrEmpty(beklenenVeri) || s.EndsWith(beklenenVeri)) && s.Length >= veriUzunlugu;
                if (s.Length > 0 && yeterli) return;
                if (s.Length != sonUzunluk)
                {
                    sonUzunluk = s.Length;
                    sinir = DateTime.Now.AddMilliseconds(veriZamanAsimi);
                }
                if (DateTime.Now > sinir)
                {
                    HataKodu = (int)(s.Length == 0 ? HataKodlari.Cevap_Gelmedi : HataKodlari.Yanlis_Cevap);
                    return;
                }
                Thread.Sleep(5);
            }
        }

        public static string HataGoster(int hataKodu)
        {
            switch ((HataKodlari)hataKodu)
            {
                case HataKodlari.Hata_Yok: return "Hata yok.";
                case HataKodlari.Cevap_Gelmedi: return "Cihazdan cevap gelmedi.";
                case HataKodlari.Yanlis_Cevap: return "Cihazdan beklenmeyen cevap geldi.";
                case HataKodlari.Gonderme_Hatasi: return "Veri gönderilemedi.";
                default: return "Bilinmeyen hata: " + hataKodu;
            }
        }

        public void Dispose()
        {
            // The reader stops before the handle closes: a read on a closed handle would take the
            // bytes of whatever file the system hands that number to next.
            kapaniyor = true;
            if (Thread.CurrentThread != okuyucu) okuyucu.Join();
            if (port.IsOpen) port.Close();
            port.Dispose();
        }
    }
}
