using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace Tests.SolveVel
{
    /// <summary>
    /// A serial device at the far end of a socat pty pair: Port is the end the program opens; what
    /// arrives is kept in Alinan, split into the indicator's messages (a line ending in CR LF, or
    /// STX, three-digit length, data, checksum, ETX) in Mesajlar, and each message is answered with
    /// what Cevap returns (nothing when it returns null).
    /// </summary>
    internal class SeriCihaz : IDisposable
    {
        internal static readonly Encoding Kodlama = Encoding.GetEncoding("iso-8859-9");
        internal readonly string Port;
        internal readonly List<byte> Alinan = new List<byte>();
        internal readonly List<byte[]> Mesajlar = new List<byte[]>();
        /// <summary>Set for an indicator: its messages are split and answered.</summary>
        internal Func<byte[], string> Cevap;
        /// <summary>Runs when the first bytes arrive.</summary>
        internal Action IlkVeri;

        private readonly Process socat;
        private readonly FileStream uc;
        private readonly Thread okuyucu;
        private DateTime sonVeri = DateTime.Now;
        private int islenen;

        internal SeriCihaz()
        {
            string dizin = Path.Combine(Path.GetTempPath(), "seri" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dizin);
            Port = Path.Combine(dizin, "a");
            socat = Process.Start(new ProcessStartInfo("socat", string.Format("pty,raw,echo=0,link={0} pty,raw,echo=0,link={1}/b", Port, dizin)) { UseShellExecute = false });
            Ekran.Bekle(() => File.Exists(Port) && File.Exists(dizin + "/b"));
            uc = new FileStream(dizin + "/b", FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            okuyucu = new Thread(Oku) { IsBackground = true };
            okuyucu.Start();
        }

        private void Oku()
        {
            byte[] tampon = new byte[4096];
            try
            {
                int n;
                while ((n = uc.Read(tampon, 0, tampon.Length)) > 0)
                {
                    lock (Alinan)
                    {
                        if (Alinan.Count == 0 && IlkVeri != null)
                            IlkVeri();
                        Alinan.AddRange(tampon.Take(n));
                        sonVeri = DateTime.Now;
                        if (Cevap != null)
                            MesajlariAyir();
                    }
                }
            }
            catch (IOException)
            {
            }
        }

        private void MesajlariAyir()
        {
            while (islenen < Alinan.Count)
            {
                int boy;
                if (Alinan[islenen] == 0x02)
                {
                    if (Alinan.Count - islenen < 4)
                        return;
                    boy = int.Parse(Kodlama.GetString(Alinan.GetRange(islenen + 1, 3).ToArray())) + 6;
                    if (Alinan.Count - islenen < boy)
                        return;
                }
                else
                {
                    int son = Alinan.FindIndex(islenen, b => b == '\n');
                    if (son < 0)
                        return;
                    boy = son - islenen + 1;
                }
                byte[] mesaj = Alinan.GetRange(islenen, boy).ToArray();
                islenen += boy;
                Mesajlar.Add(mesaj);
                string cevap = Cevap(mesaj);
                if (cevap != null)
                {
                    byte[] b = Kodlama.GetBytes(cevap);
                    uc.Write(b, 0, b.Length);
                    uc.Flush();
                }
            }
        }

        /// <summary>Waits until nothing has arrived for ms milliseconds and returns what came.</summary>
        internal byte[] Sessizlik(int ms = 700)
        {
            Ekran.Bekle(() => { lock (Alinan) return (DateTime.Now - sonVeri).TotalMilliseconds > ms; });
            lock (Alinan)
                return Alinan.ToArray();
        }

        public void Dispose()
        {
            // The reader ends when socat is gone; only then is its handle closed, so it never
            // reads a file that gets the same handle number.
            try { socat.Kill(); } catch (InvalidOperationException) { }
            okuyucu.Join(5000);
            uc.Dispose();
        }
    }
}
