/*
 * Hosts one label design as an MDI child window. Each instance wraps a LabelWorkSpace and adds
 * itself to the static ContainerFormList. On Load it binds a new Etiket for the configured
 * printer, becomes ProgramWindows.FAktifDizayn and attaches to the editor as its MDI parent. Save,
 * load and print act on whichever window is currently active. Printing passes the label's variable
 * flags and name to other processes through a memory-mapped view, then broadcasts a window
 * message. Closing the last window disables the editor's form menus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Windows.Forms.VisualStyles;
using System.Text;
using SolveVel.FileMap;
using SolveVel.Classes;

namespace SolveVel
{
    public class frmContainer : Form
    {
        /// <summary>
        /// The design surface; it is created only after InitializeComponent, so handlers that can
        /// run during form setup must check it for null.
        /// </summary>
        internal LabelWorkSpace TasarimDuzenleyici;
        private IContainer components;
        private StatusStrip tslblDurum;

        public frmContainer()
        {
            InitializeComponent();
            // Registered before Load runs; FormClosed removes it again, and the list's count
            // decides whether the editor's form menus stay enabled.
            ContainerFormList.Add(this);
            TasarimDuzenleyici = new LabelWorkSpace();
        }

        private void frmContainer_Load(object sender, EventArgs e)
        {
            ((ITasarimDuzenleyici)TasarimDuzenleyici).Etiket = new Etiket(Program.MySettings.Yazici);
            ProgramWindows.FAktifDizayn = this;
            Controls.Add(this.TasarimDuzenleyici);
            this.MdiParent = ProgramWindows.Feditor;
            ProgramWindows.Feditor.EnableFormMenus();
            UpdateFormText();
        }

        internal void Boyutlandir(float yuzde)
        {
            // Only values above 1 are rejected; zero and negative values reach
            // EtiketGenislikAyarla unchanged.
            if (yuzde > 1)
            {
                throw new ArgumentOutOfRangeException("yuzde");
            }
            TasarimDuzenleyici.EtiketGenislikAyarla(yuzde);
        }

        private void frmContainer_Resize(object sender, EventArgs e)
        {
            // Resize can be raised while InitializeComponent sets ClientSize, before the
            // constructor has created the workspace.
            if (TasarimDuzenleyici != null)
            {
                TasarimDuzenleyici.SetBounds(0, 0, this.Width, this.Height);
            }
        }

        internal void UpdateFormText()
        {
            this.Text = "Etiket {" + ((ITasarimDuzenleyici)TasarimDuzenleyici).Etiket.Isim + "}";
        }

        private void DurumYaz(string mesaj)
        {
            tslblDurum.Text = mesaj;
            // Pumps pending messages so the new status text paints before the caller's remaining
            // work continues.
            Application.DoEvents();
        }

        internal void Kaydet(string DosyaAdi)
        {
            // FileMode.Create overwrites an existing file; an exception from opening the stream is
            // thrown outside the try, so it reaches the caller rather than the error box.
            using (FileStream stream = new FileStream(DosyaAdi, FileMode.Create))
            {
                try
                {
                    // Saves the design of the window FAktifDizayn points to, which is not
                    // necessarily this instance.
                    ITasarimDuzenleyici tasarimDuzenleyici = ProgramWindows.FAktifDizayn.TasarimDuzenleyici;
                    tasarimDuzenleyici.Kaydet(stream);

                    stream.Dispose();
                    Genel.ZenreTec.ShowNotifyMessage("Etiket kaydedildi.", "Bilgi");
                }
                catch (Exception ex)
                {
                    Genel.ZenreTec.ShowErrorMessage(ex.Message, "Kaydetme sırasında hata");
                }
            }
        }

        internal void Yukle(string DosyaAdi)
        {
            // FileMode.Open needs the file to exist; a failure here also happens outside the try
            // and does not close the window.
            using (FileStream stream = new FileStream(DosyaAdi, FileMode.Open))
            {
                try
                {
                    ((ITasarimDuzenleyici)ProgramWindows.FAktifDizayn.TasarimDuzenleyici).Yukle(stream);

                    stream.Dispose();
                    UpdateFormText();

                    DurumYaz("Yüklendi: " + DosyaAdi);
                }
                catch (Exception ex)
                {
                    Genel.ZenreTec.ShowErrorMessage(ex.Message, "Yükleme sırasında hata");
                    // The window opened for this file holds no whole label, so it goes.
                    Close();
                }
            }
        }

        internal void Yazdir()
        {
            UIntPtr hWnd;
            IntPtr res;
            Etiket etiket = ((ITasarimDuzenleyici)ProgramWindows.FAktifDizayn.TasarimDuzenleyici).Etiket;
            // A false result from the printer stops here, before the shared view is written or any
            // listener is notified.
            if (!etiket.Yazici.EtiketYazdir(this.TasarimDuzenleyici, Program.MySettings.BaglantiNoktasi))
                return;

            // etiket verisini MMF'e yaz
            SaveToMMF(etiket);

            // Broadcasts the registered message to all top-level windows with a 2 ms timeout so
            // listeners reread the mapped view; only a return value of 1 counts as success,
            // anything else throws with the last Win32 error.
            res = SafeNativeMethods.SendMessageTimeout(Win32Support.HWND_BROADCAST, Program.ApMsg_EtiketYuklendi,
                UIntPtr.Zero, IntPtr.Zero, NativeConstants.SendMessageTimeoutFlags.SMTO_NORMAL, 2, out hWnd);
            if (res.ToInt64() != 1L)
                throw new InvalidOperationException(
                        string.Format("Uygulama mesajı gönderilemedi.\r\nGetLastWin32Error:{0}", Marshal.GetLastWin32Error()));
            DurumYaz("Gönderim bitti.");
        }

        /// <summary>
        /// Writes a length-prefixed record at offset 0 of a 1024-byte view: two bytes of big-endian
        /// body length, then the variable count as one byte, one byte per variable (1 when Kullan
        /// is set, else 0), then the name as ASCII. Example: three variables flagged on, off, on
        /// and the name "AB" give the body 03 01 00 01 41 42, preceded by 00 06. The count byte
        /// wraps above 255.
        /// </summary>
        static void SaveToMMF(Etiket etiket)
        {
            MemoryStream buffer = new MemoryStream();
            Stream writer = Program.mmf.MapView(MapAccess.FileMapAllAccess, 0, 1024);

            buffer.WriteByte((byte)etiket.Degiskenler.Count);
            foreach (CDegisken item in etiket.Degiskenler)
                if (item.Kullan)
                    buffer.WriteByte(0x01);
                else
                    buffer.WriteByte(0x00);
            buffer.Write(UTF8Encoding.ASCII.GetBytes(etiket.Isim), 0, etiket.Isim.Length);

            // ilk iki byte: uzunluk
            writer.Write(new byte[] { (byte)(buffer.Length / 256), (byte)(buffer.Length % 256) }, 0, 2);
            writer.Write(buffer.ToArray(), 0, (int)buffer.Length);

            buffer.Close();
            writer.Close();
        }

        private void frmContainer_FormClosed(object sender, FormClosedEventArgs e)
        {
            ContainerFormList.Remove(this);
            ProgramWindows.Feditor.ttxtOran.Text = "";
            // The editor's form menus are turned off only when the last design window closes.
            if (ContainerFormList.Count == 0)
                ProgramWindows.Feditor.DisableFormMenus();
        }

        private void frmContainer_Activated(object sender, EventArgs e)
        {
            ProgramWindows.FAktifDizayn = this;
            // BuyutmeOrani is a fraction, and the cast truncates the percentage, so 0.756 shows as
            // %75.
            ProgramWindows.Feditor.ttxtOran.Text = "%" + ((int)(TasarimDuzenleyici.BuyutmeOrani * 100)).ToString();
        }

        private void frmContainer_Shown(object sender, EventArgs e)
        {
            TasarimDuzenleyici.SetBounds(0, 0, this.Width, this.Height);
            ProgramWindows.Feditor.ttxtOran.Text = "%" + ((int)(TasarimDuzenleyici.BuyutmeOrani * 100)).ToString();
        }

        internal static List<frmContainer> ContainerFormList = new List<frmContainer>(); 

        private void frmContainer_KeyDown(object sender, KeyEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmContainer));
            this.tslblDurum = new StatusStrip();
            this.SuspendLayout();
            // 
            // tslblDurum
            // 
            this.tslblDurum.Location = new Point(0, 443);
            this.tslblDurum.Name = "tslblDurum";
            this.tslblDurum.Size = new Size(423, 22);
            this.tslblDurum.TabIndex = 0;
            this.tslblDurum.Text = "statusStrip1";
            // 
            // frmContainer
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.ClientSize = new Size(423, 465);
            this.Controls.Add(this.tslblDurum);
            this.DoubleBuffered = true;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmContainer";
            this.ShowInTaskbar = false;
            this.Text = "Etiket";
            this.Load += new EventHandler(this.frmContainer_Load);
            this.Shown += new EventHandler(this.frmContainer_Shown);
            this.Activated += new EventHandler(this.frmContainer_Activated);
            this.FormClosed += new FormClosedEventHandler(this.frmContainer_FormClosed);
            this.Resize += new EventHandler(this.frmContainer_Resize);
            this.KeyDown += new KeyEventHandler(this.frmContainer_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
