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
        static Ekran()
        {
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

        /// <summary>
        /// Runs adim on the UI thread by a timer, every 100 ms until it returns true. Timers also
        /// run inside the loops of context menus and modal dialogs, where Invoke waits.
        /// </summary>
        internal static void Sonra(Func<bool> adim)
        {
            Action kur = () =>
            {
                System.Windows.Forms.Timer zaman = new System.Windows.Forms.Timer { Interval = 100 };
                zaman.Tick += (s, e) =>
                {
                    zaman.Stop();
                    if (adim())
                        zaman.Dispose();
                    else
                        zaman.Start();
                };
                zaman.Start();
            };
            if (Editor.InvokeRequired)
                Calistir(kur);
            else
                kur();
        }

        /// <summary>Once the window with this title is open, runs islem on it.</summary>
        internal static void PencereAcilinca(string baslik, Action<Form> islem)
        {
            Sonra(() =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.Text == baslik);
                if (f == null)
                    return false;
                islem(f);
                return true;
            });
        }

        /// <summary>Once a file dialog with this title opens, types the path and presses Open.</summary>
        internal static void DosyaSec(string baslik, string yol)
        {
            PencereAcilinca(baslik, f =>
            {
                Denetimler(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = yol;
                Denetimler(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
            });
        }

        /// <summary>Once the context menu is open, chooses item sira of it.</summary>
        internal static void MenuSec(ITasarimDuzenleyici t, int sira, Action once = null)
        {
            Sonra(() =>
            {
                Menu m = t.ControlContextMenu;
                object izci = typeof(Menu).GetProperty("Tracker", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(m);
                if (izci == null || m.MenuItems.Count <= sira)
                    return false;
                if (once != null)
                    once();
                izci.GetType().GetMethod("ExecFocusedItem", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(izci, new object[] { m, m.MenuItems[sira] });
                return true;
            });
        }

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

        /// <summary>Raises a mouse event ("Down", "Move", "Up") on the label's drawing surface.</summary>
        internal static void Fare(ITasarimDuzenleyici t, string olay, MouseButtons tus, int x, int y)
        {
            Calistir(() => typeof(Control).GetMethod("OnMouse" + olay, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(t.Editor, new object[] { new MouseEventArgs(tus, 1, x, y, 0) }));
        }

        /// <summary>Drags with the left button from one point to another, as a user draws or moves.</summary>
        internal static void Surukle(ITasarimDuzenleyici t, int x1, int y1, int x2, int y2)
        {
            Fare(t, "Down", MouseButtons.Left, x1, y1);
            Fare(t, "Move", MouseButtons.Left, (x1 + x2) / 2, (y1 + y2) / 2);
            Fare(t, "Move", MouseButtons.Left, x2, y2);
            Fare(t, "Up", MouseButtons.Left, x2, y2);
        }

        internal static void Tikla(ITasarimDuzenleyici t, MouseButtons tus, int x, int y)
        {
            Fare(t, "Down", tus, x, y);
            Fare(t, "Up", tus, x, y);
        }

        /// <summary>A key pressed while the label has the focus.</summary>
        internal static void Tus(ITasarimDuzenleyici t, Keys tus)
        {
            Calistir(() => typeof(LabelWorkSpace).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(t, new object[] { new Message(), tus }));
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
