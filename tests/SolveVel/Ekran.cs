using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SolveVel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests.SolveVel
{
    /// <summary>
    /// Starts the program once through Program.Main on its own STA thread, as the user does, and
    /// runs each test step on that UI thread.
    /// </summary>
    internal static class Ekran
    {
        internal static readonly DateTime Baslangic = DateTime.Now;

        static Ekran()
        {
            // Mono sends a paint to a label window after it is closed and disposed, and without a
            // handler it ends the program on that exception (.NET would not paint it at all).
            Application.ThreadException += (s, e) =>
            {
                if (!(e.Exception is ObjectDisposedException))
                    Console.Error.WriteLine("UI HATA: " + e.Exception);
            };
            Thread t = new Thread(() =>
            {
                try { typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null); }
                catch (Exception e) { Console.Error.WriteLine("UI HATA: " + e); }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            Bekle(() => ProgramWindows.Feditor != null && ProgramWindows.Feditor.IsHandleCreated && ProgramWindows.Feditor.Visible);
        }

        internal static frmEditor Editor { get { return ProgramWindows.Feditor; } }

        internal static void Calistir(Action a) { Calistir<object>(() => { a(); return null; }); }

        /// <summary>Runs a step on the UI thread; a step left waiting on a window fails the test.</summary>
        internal static T Calistir<T>(Func<T> f)
        {
            IAsyncResult r = Editor.BeginInvoke(f);
            if (!r.AsyncWaitHandle.WaitOne(20000))
                throw new TimeoutException("Arayüz adımı bitmedi: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(x => x.Text)));
            return (T)Editor.EndInvoke(r);
        }

        /// <summary>Starts a step that opens a modal window and returns at once.</summary>
        internal static IAsyncResult Baslat(Action a) { return Editor.BeginInvoke(a); }

        internal static void Bekle(Func<bool> kosul, int ms = 10000)
        {
            DateTime sinir = DateTime.Now.AddMilliseconds(ms);
            while (!kosul())
            {
                if (DateTime.Now > sinir)
                    throw new TimeoutException("Beklenen durum gelmedi.");
                Thread.Sleep(50);
            }
        }

        /// <summary>Waits for the open window with this title.</summary>
        internal static Form Pencere(string baslik)
        {
            Form f = null;
            Bekle(() => (f = Calistir(() => Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.Text == baslik))) != null);
            return f;
        }

        /// <summary>Reads the text of a message box with this title, then closes it.</summary>
        internal static string MesajiKapat(string baslik)
        {
            Form f = Pencere(baslik);
            return Calistir(() =>
            {
                // Mono's message box draws its text itself and keeps it in msgbox_text.
                string metin = Alan<string>(f, "msgbox_text");
                f.Close();
                return metin;
            });
        }

        internal static System.Collections.Generic.IEnumerable<Control> Denetimler(Control c)
        {
            foreach (Control alt in c.Controls)
            {
                yield return alt;
                foreach (Control a in Denetimler(alt))
                    yield return a;
            }
        }

        internal static T Alan<T>(object nesne, string ad)
        {
            Type t = nesne.GetType();
            FieldInfo fi = null;
            while (fi == null && t != null)
            {
                fi = t.GetField(ad, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                t = t.BaseType;
            }
            return (T)fi.GetValue(nesne);
        }

        internal static void Tikla(object form, string dugme)
        {
            object d = Alan<object>(form, dugme);
            if (d is ToolStripItem)
                ((ToolStripItem)d).PerformClick();
            else
                ((Button)d).PerformClick();
        }

        /// <summary>Opens a new label window through the editor's "Yeni" button.</summary>
        internal static frmContainer YeniEtiket()
        {
            Calistir(() => Tikla(Editor, "btnYeni"));
            Bekle(() => ProgramWindows.FAktifDizayn != null && Calistir(() => ProgramWindows.FAktifDizayn.Visible));
            return ProgramWindows.FAktifDizayn;
        }

        internal static void TumEtiketleriKapat()
        {
            Calistir(() => { foreach (frmContainer f in frmContainer.ContainerFormList.ToArray()) f.Close(); });
        }

        internal static Bitmap Resim(Control c)
        {
            return Calistir(() =>
            {
                Bitmap b = new Bitmap(c.Width, c.Height);
                c.DrawToBitmap(b, new Rectangle(0, 0, c.Width, c.Height));
                return b;
            });
        }
    }
}
