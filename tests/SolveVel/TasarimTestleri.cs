/*
 * Drives the label design editor end to end through the Ekran helpers. Each test opens a fresh
 * label, picks tools from the floating tool box by their tooltips, and then clicks, drags and
 * types on the editor surface. It then checks the editor's adding state, its cursor, its object
 * list, and the objects' positions, sizes and printer commands. Etiket and AracSec are the setup
 * steps most tests start with, and Cerceve builds frames on top of AracSec. Tests leave their
 * labels open, so Dispose closes them all after each test.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SolveVel;
using Xunit;

namespace Tests.SolveVel
{
    /// <summary>
    /// xUnit builds a new instance for each test and disposes it afterwards, so the cleanup in
    /// Dispose runs once per test.
    /// </summary>
    public class TasarimTestleri : IDisposable
    {
        public void Dispose()
        {
            Ekran.TumEtiketleriKapat();
        }

        /// <summary>A 400x240 dot label shown at full size.</summary>
        private static ITasarimDuzenleyici Etiket()
        {
            // The label size and the full-size toggle are set in one Calistir call, and DoEvents
            // lets queued layout messages run before the editor is returned.
            frmContainer f = Ekran.YeniEtiket();
            Ekran.Calistir(() =>
            {
                f.TasarimDuzenleyici.pEtiket.EtiketBoyut = new Size(400, 240);
                Ekran.Tikla(Ekran.Editor, "tbtnTamBoyut");
                Application.DoEvents();
            });
            return f.TasarimDuzenleyici;
        }

        private static void AracSec(string ad)
        {
            Ekran.Calistir(() =>
            {
                // First throws if no tool carries that tooltip. OnClick is protected on Control,
                // so reflection raises the same click a user's click would.
                IconBox ib = ProgramWindows.Ftool.Araclar.First(a => a.ToolTip == ad);
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ib, new object[] { EventArgs.Empty });
            });
        }

        [Fact]
        public void AracPenceresi_SecilenAracSurukleyerekEklenirEditorAddNoneaDoner()
        {
            ITasarimDuzenleyici t = Etiket();
            string[] araclar = { "Metin", "Barkod", "Çerçeve", "Elips", "Resim" };
            EDITOR_EKLEMEDURUMU[] durumlar = { EDITOR_EKLEMEDURUMU.AddText, EDITOR_EKLEMEDURUMU.AddBarCode, EDITOR_EKLEMEDURUMU.AddFrame, EDITOR_EKLEMEDURUMU.AddEllipse, EDITOR_EKLEMEDURUMU.AddPicture };
            string[] turler = { "CSurfaceText", "CSurfaceBarcode", "CSurfaceBox", "CSurfaceEllipse", "CSurfaceImage" };
            // The three arrays run in step: tool i must put the editor into adding state i and,
            // after one drag, add an object of type name i at list index i. This holds only
            // because the label starts empty.
            for (int i = 0; i < araclar.Length; i++)
            {
                AracSec(araclar[i]);
                Assert.Equal(durumlar[i], t.EditorStatus);
                Assert.NotEqual(Cursors.Default, Ekran.Calistir(() => t.Editor.Cursor));
                // Each drag is placed 40 pixels lower than the last. For the frame (i = 2) it runs
                // from (10, 90) to (90, 120), giving the 80x30 rectangle checked below.
                Ekran.Surukle(t, 10, 10 + i * 40, 90, 40 + i * 40);
                // Finishing a drag returns the editor to AddNone and the default cursor, so each
                // tool pick adds exactly one object.
                Assert.Equal(EDITOR_EKLEMEDURUMU.AddNone, t.EditorStatus);
                Assert.Equal(Cursors.Default, Ekran.Calistir(() => t.Editor.Cursor));
                Assert.Equal(turler[i], t.KontrolListesi[i].GetType().Name);
            }
            // The frame takes the dragged rectangle.
            Assert.Equal(new RectangleF(10, 90, 80, 30), t.KontrolListesi[2].Dortgen);
            // The tool icons are painted before any art is given to them.
            Ekran.Resim(ProgramWindows.Ftool.Araclar[0]);
        }

        [Fact]
        public void Cizgi_HerTiklamaBirNoktaSagTiklaVeyaEscapeBitirir()
        {
            ITasarimDuzenleyici t = Etiket();
            // Zoom is forced to 1 so that clicked editor pixels and the coordinates in the printer
            // command are the same numbers.
            Ekran.Calistir(() => { Application.DoEvents(); t.BuyutmeOrani = 1f; });
            // The cursor is parked at (10, 10) first, but the expected first segment ends at the
            // point read back from the cursor below, not at the clicked point.
            Ekran.Calistir(() => Cursor.Position = t.Editor.PointToScreen(new Point(10, 10)));
            AracSec("Çizgi");
            Ekran.Tikla(t, MouseButtons.Left, 10, 10);
            Ekran.Tikla(t, MouseButtons.Left, 100, 10);
            // Left clicks only collect points; nothing enters the list until the right click ends
            // the line.
            Assert.Empty(t.KontrolListesi);
            Ekran.Tikla(t, MouseButtons.Right, 100, 80);
            Assert.Single(t.KontrolListesi);
            Assert.Equal(EDITOR_EKLEMEDURUMU.AddNone, t.EditorStatus);
            Point ilk = Ekran.Calistir(() => t.Editor.PointToClient(Cursor.Position));
            // Each segment is one LS command. The second runs from the right-click point (100, 80)
            // back to (100, 10), so the right click adds a last point as well as ending the line.
            Assert.Equal(string.Format("LS100,10,2,{0},{1}\r\nLS100,80,2,100,10\r\n", ilk.X, ilk.Y), t.KontrolListesi[0].GetPrinterCommand());

            // Escape ends the line; the next click hands it to the label.
            AracSec("Çizgi");
            Ekran.Tikla(t, MouseButtons.Left, 20, 20);
            Ekran.Tikla(t, MouseButtons.Left, 50, 50);
            Ekran.Tus(t, Keys.Escape);
            Ekran.Tikla(t, MouseButtons.Left, 200, 200);
            Assert.Equal(2, t.KontrolListesi.Count);
            // After Escape, the click at (200, 200) must not extend the second line, so its
            // command may contain no 200.
            Assert.DoesNotContain("200", t.KontrolListesi[1].GetPrinterCommand());
        }

        [Fact]
        public void AracPenceresi_FareAyrilincaSaydamlasirGelinceGeriDoner()
        {
            FrmToolBox tb = Ekran.Calistir(() => ProgramWindows.Ftool);
            // Reads the window's layered alpha through GetLayeredWindowAttributes, where 255 is
            // fully opaque.
            Func<byte> alfa = () => Ekran.Calistir(() =>
            {
                uint anahtar, bayrak;
                byte a;
                SafeNativeMethods.GetLayeredWindowAttributes(tb.Handle, out anahtar, out a, out bayrak);
                return a;
            });
            // Delivers the message straight to frmFloatingForm.WndProc by reflection, so no real
            // pointer movement is needed.
            Action fareGeldi = () => Ekran.Calistir(() =>
            {
                Message m = Message.Create(tb.Handle, 0x0200, IntPtr.Zero, IntPtr.Zero);
                typeof(frmFloatingForm).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tb, new object[] { m });
            });
            fareGeldi();
            Assert.Equal(255, alfa());
            // Left idle, it fades step by step down to half.
            Ekran.Bekle(() => alfa() == 127);
            // A second message restores full opacity at once, which is checked without waiting.
            fareGeldi();
            Assert.Equal(255, alfa());
        }

        /// <summary>
        /// Drags a frame of width g and height h from (x, y) and returns the last list entry. The
        /// cast fails if the frame tool added anything else.
        /// </summary>
        private static CSurfaceBox Cerceve(ITasarimDuzenleyici t, int x, int y, int g, int h)
        {
            AracSec("Çerçeve");
            Ekran.Surukle(t, x, y, x + g, y + h);
            return (CSurfaceBox)t.KontrolListesi.Last();
        }

        /// <summary>
        /// Raises KeyDown or KeyUp on the editor's parent rather than on the editor itself. Calls
        /// come in pairs, so Shift is released before the next plain click.
        /// </summary>
        private static void Shift(ITasarimDuzenleyici t, bool basili)
        {
            Ekran.Calistir(() => typeof(Control).GetMethod(basili ? "OnKeyDown" : "OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(((Control)t).Parent, new object[] { new KeyEventArgs(Keys.ShiftKey | Keys.Shift) }));
        }

        [Fact]
        public void Secim_TiklaShiftIleEkleDisariTiklaBirakSurukleOklarTutamakDelete()
        {
            ITasarimDuzenleyici t = Etiket();
            CSurfaceBox a = Cerceve(t, 20, 20, 60, 40);
            CSurfaceBox b = Cerceve(t, 150, 20, 60, 40);

            // Frame a spans (20, 20)-(80, 60) and b spans (150, 20)-(210, 60), so (40, 40) hits
            // only a, (170, 40) only b, and (300, 200) neither.
            Ekran.Tikla(t, MouseButtons.Left, 40, 40);
            Assert.True(a.Secili);
            Assert.False(b.Secili);
            Shift(t, true);
            Ekran.Tikla(t, MouseButtons.Left, 170, 40);
            Shift(t, false);
            Assert.True(a.Secili && b.Secili);
            Ekran.Tikla(t, MouseButtons.Left, 300, 200);
            Assert.False(a.Secili || b.Secili);

            // A drag inside selects and moves by the mouse's way.
            Ekran.Surukle(t, 40, 40, 70, 60);
            // The drag from (40, 40) to (70, 60) moves a by (30, 20), from (20, 20) to (50, 40).
            Assert.Equal(new PointF(50, 40), a.Konum);
            // Each arrow key moves the selection by one dot, which gives (52, 42) after Right and
            // Down.
            Ekran.Tus(t, Keys.Right);
            Ekran.Tus(t, Keys.Down);
            Assert.Equal(new PointF(52, 42), a.Konum);

            // The lower right handle (drawn with the selection) grows the frame.
            Ekran.Resim(t.Editor);
            // The frame now ends at (112, 82), so (116, 86) lies on its lower right handle.
            // Dragging that handle by (20, 10) grows the frame from 60x40 to 80x50.
            Ekran.Surukle(t, 116, 86, 136, 96);
            Assert.Equal(new SizeF(80, 50), a.Boyut);

            Ekran.Tus(t, Keys.Delete);
            // Delete removes only the selected frame a, leaving b alone in the list.
            Assert.Equal(new[] { b }, t.KontrolListesi);
        }

        [Fact]
        public void SagTikMenusu_KopyalaYapistirSilOzellikler()
        {
            ITasarimDuzenleyici t = Etiket();
            CSurfaceBox a = Cerceve(t, 20, 20, 60, 40);
            Ekran.Tikla(t, MouseButtons.Left, 40, 40);
            string[] ogeler = null;
            // MenuSec gets the item index and a callback before the right click opens the menu.
            // The callback copies the item texts into ogeler.
            Ekran.MenuSec(t, 0, () => ogeler = t.ControlContextMenu.MenuItems.Cast<MenuItem>().Select(m => m.Text).ToArray());
            Ekran.Tikla(t, MouseButtons.Right, 40, 40);
            Assert.Equal(new[] { "Kopyala(ve Yapıştır)", "&Sil", "-", "&Özellikler" }, ogeler);
            Assert.Equal(2, t.KontrolListesi.Count);
            CSurfaceBox kopya = (CSurfaceBox)t.KontrolListesi[1];
            // The copy sits 10 dots right of and below a's (20, 20) and keeps a's size.
            Assert.Equal(new PointF(30, 30), kopya.Konum);
            Assert.Equal(a.Boyut, kopya.Boyut);

            // Clicking empty space first clears the selection, so only the object under (40, 40)
            // ends up selected.
            Ekran.Tikla(t, MouseButtons.Left, 300, 200);
            Ekran.Tikla(t, MouseButtons.Left, 40, 40);
            // The copy lies on top, so the click selects it, and Sil removes it.
            Ekran.MenuSec(t, 1);
            Ekran.Tikla(t, MouseButtons.Right, 40, 40);
            Assert.Equal(new CSurfaceObject[] { a }, t.KontrolListesi);

            Ekran.Tikla(t, MouseButtons.Left, 50, 50);
            // Index 3 is Özellikler, because index 2 is the separator. The title watch is set
            // before the right click opens the window.
            Ekran.MenuSec(t, 3);
            bool acildi = false;
            Ekran.PencereAcilinca("Çizim Özellikleri", f => { acildi = true; f.Close(); });
            Ekran.Tikla(t, MouseButtons.Right, 50, 50);
            Assert.True(acildi);
        }

        [Fact]
        public void Cetvel_CmGosterirYakinlastirmayaUyarNesneGercekBoyutunuKorur()
        {
            frmContainer f = Ekran.YeniEtiket();
            ITasarimDuzenleyici t = f.TasarimDuzenleyici;
            Ekran.Calistir(() =>
            {
                t.Etiket.EtiketBoyut = new Size(406, 203);
                f.Width = 700;
                Application.DoEvents();
            });
            // The rulers are read from fields by name. Their maximum is the label length rounded
            // up to whole centimetres: 5.08 becomes 6 and 2.54 becomes 3.
            Ruler yatay = Ekran.Alan<Ruler>(t, "HorizontalRuler"), dikey = Ekran.Alan<Ruler>(t, "VerticalRuler");
            // 406 x 203 dots at 203 dpi is 5.08 x 2.54 cm.
            Assert.Equal(6, yatay.MaksimumDeger);
            Assert.Equal(3, dikey.MaksimumDeger);
            CSurfaceBox kutu = Cerceve(t, 20, 20, 60, 40);
            string komut = kutu.GetPrinterCommand();
            float oran1 = t.BuyutmeOrani;
            // One ruler step times 5.08 cm must equal the editor's pixel width within one pixel,
            // so AralikDegeri is pixels per centimetre at the current zoom.
            Assert.InRange(Ekran.Calistir(() => yatay.AralikDegeri * 5.08f - t.Editor.Width), -1f, 1f);

            // Toggling full size changes the zoom. The ruler follows the new zoom, while the
            // printer command must stay the same.
            Ekran.Calistir(() => { Ekran.Tikla(Ekran.Editor, "tbtnTamBoyut"); Application.DoEvents(); });
            float oran2 = t.BuyutmeOrani;
            Assert.NotEqual(oran1, oran2, 2);
            Assert.InRange(Ekran.Calistir(() => yatay.AralikDegeri * 5.08f - t.Editor.Width), -1f, 1f);
            Assert.Equal(komut, kutu.GetPrinterCommand());
            // Only the on-screen width scales with zoom: 60 pixels at oran1 becomes 60 * oran2 /
            // oran1, compared to zero decimals.
            Assert.Equal(60 * oran2 / oran1, kutu.Boyut.Width, 0);
        }
    }
}
