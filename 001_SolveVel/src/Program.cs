/*
 * Starts the application. It runs the start-up registration, creates the editor, splash and
 * toolbox windows, and runs the splash window's message loop until it ends before running the
 * editor's. Static initialization creates a named 1024-byte read/write memory-mapped file and
 * registers a window message; the map is closed when the application exits. ShowWaitDialog runs a
 * modal wait dialog on a thread of its own and returns that thread.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace SolveVel
{
    static class Program
    {
        /// <summary>
        /// windows yazıcısının adı
        /// </summary>
        internal const string WINDOWSYAZICISI = "Windows yazıcısı";
        /// <summary>
        /// windows yazıcı bağlantısını belirten komut
        /// </summary>
        internal const string WINDOWSYAZICIBAGLANTISI = "W";

        /// <summary>
        /// tasarlanmakta olan etikete ait bilgileri içeren Dosya,bu dosyaya ulaşabilmek için 
        /// bu dosya memory-maped file deki anahtarı
        /// </summary>
        internal static readonly FileMap.MemoryMappedFile mmf = FileMap.MemoryMappedFile.Create(FileMap.MapProtection.PageReadWrite,1024,"EtiketTasarim/IPCFile");
        /// <summary>
        /// RegisterWindowMessage returns zero on failure, which Init turns into an exception before
        /// any window is created.
        /// </summary>
        internal static readonly uint ApMsg_EtiketYuklendi = SafeNativeMethods.RegisterWindowMessage("EtiketTasarim_EtiketYuklendi");

        internal static Properties.Settings MySettings = Properties.Settings.Default;
        [STAThread]
        static void Main()
        { 
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Init();//program başlamadan tüm kayıtlar yapılıyor
            ProgramWindows.Feditor = new frmEditor();
            ProgramWindows.Fsplash = new FrmSplash();
            ProgramWindows.Ftool = new FrmToolBox();
            

            // This call returns once the splash form closes; only then is the exit handler
            // attached and the editor's loop started.
            Application.Run(ProgramWindows.Fsplash);


            Application.ApplicationExit += new EventHandler(Application_ApplicationExit);
            Application.Run(ProgramWindows.Feditor);
        }
        /// <summary>
        /// tüm kayıtlar bu metod tarafından yapılıyor
        /// </summary>
        private static void Init()
        {
            Genel.ZenreTec.KayitDefteri.UYG_ANAHTAR = @"SOFTWARE\FenriZo\GarriTor";
            if(ApMsg_EtiketYuklendi==0)
                throw new InvalidOperationException("Uygulama mesajı kayıt edilemedi.");
        }
        private static void Application_ApplicationExit(object sender, EventArgs e)
        {
            mmf.Close();
        }

        /// <summary>
        /// The dialog runs its own modal loop on a new thread. This method never closes it, so the
        /// caller is left holding the returned thread.
        /// </summary>
        internal static Thread ShowWaitDialog()
        {
            ThreadStart ts = new ThreadStart(() =>{
                frmWaitDialog fwd = new frmWaitDialog();
                fwd.ShowDialog();
            });
            Thread t = new Thread(ts);
            t.Start();
            return t;
        }
    }
}
