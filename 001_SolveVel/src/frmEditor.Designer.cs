using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using SolveVel.Form_Classes;
namespace SolveVel
{
    partial class frmEditor
    {
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tstatus1;
        private System.Windows.Forms.ToolStripStatusLabel tstatus2;


        private System.Windows.Forms.SaveFileDialog saveFile;
        private System.Windows.Forms.OpenFileDialog openFile;
        private System.Windows.Forms.ToolStrip MenuStrip;
        private System.Windows.Forms.ToolStripButton tbtnAc;
        private System.Windows.Forms.ToolStripButton tbtnKaydet;
        private System.Windows.Forms.ToolStripButton tbtnYaziciyaGonder;
        private System.Windows.Forms.ToolStripButton btnYeni;
        private System.Windows.Forms.ToolStripButton tbtnHakkinda;
        private System.Windows.Forms.ToolStripButton tbtnTamBoyut;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        internal System.Windows.Forms.ToolStripTextBox ttxtOran;
        private System.Windows.Forms.ToolStripButton tbtnYaziciOzellikleri;
        private System.Windows.Forms.ToolStripDropDownButton tbtnEtiket;
        private System.Windows.Forms.ToolStripMenuItem tsmnuEtiketYapisi;
        private System.Windows.Forms.ToolStripMenuItem tsmnuDegisken;
        private System.Windows.Forms.ToolStripMenuItem tsmnuSayac;
        private Panel pnlFree;
        private Label lblFree;
       
       
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof (frmEditor));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tstatus1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tstatus2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.saveFile = new System.Windows.Forms.SaveFileDialog();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.MenuStrip = new System.Windows.Forms.ToolStrip();
            this.btnYeni = new System.Windows.Forms.ToolStripButton();
            this.tbtnAc = new System.Windows.Forms.ToolStripButton();
            this.tbtnKaydet = new System.Windows.Forms.ToolStripButton();
            this.tbtnEtiket = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmnuEtiketYapisi = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuDegisken = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuSayac = new System.Windows.Forms.ToolStripMenuItem();
            this.tbtnYaziciyaGonder = new System.Windows.Forms.ToolStripButton();
            this.tbtnYaziciOzellikleri = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnTamBoyut = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ttxtOran = new System.Windows.Forms.ToolStripTextBox();
            this.tbtnHakkinda = new System.Windows.Forms.ToolStripButton();
            this.pnlFree = new System.Windows.Forms.Panel();
            this.lblFree = new System.Windows.Forms.Label();
            this.statusStrip1.SuspendLayout();
            this.MenuStrip.SuspendLayout();
            this.pnlFree.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstatus1,
            this.tstatus2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 447);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(639, 22);
            this.statusStrip1.TabIndex = 59;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tstatus1
            // 
            this.tstatus1.Name = "tstatus1";
            this.tstatus1.Size = new System.Drawing.Size(16, 17);
            this.tstatus1.Text = "...";
            // 
            // tstatus2
            // 
            this.tstatus2.Name = "tstatus2";
            this.tstatus2.Size = new System.Drawing.Size(19, 17);
            this.tstatus2.Text = "....";
            // 
            // openFile
            // 
            this.openFile.CheckFileExists = false;
            this.openFile.FileName = "openFileDialog1";
            // 
            // MenuStrip
            // 
            this.MenuStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.MenuStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.MenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnYeni,
            this.tbtnAc,
            this.tbtnKaydet,
            this.tbtnEtiket,
            this.tbtnYaziciyaGonder,
            this.tbtnYaziciOzellikleri,
            this.toolStripSeparator1,
            this.tbtnTamBoyut,
            this.toolStripSeparator2,
            this.ttxtOran,
            this.tbtnHakkinda});
            this.MenuStrip.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip.Name = "MenuStrip";
            this.MenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.MenuStrip.Size = new System.Drawing.Size(639, 25);
            this.MenuStrip.Stretch = true;
            this.MenuStrip.TabIndex = 0;
            this.MenuStrip.Text = "toolStrip1";
            // 
            // btnYeni
            // 
            this.btnYeni.Image = ((System.Drawing.Image)(resources.GetObject("btnYeni.Image")));
            this.btnYeni.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnYeni.Name = "btnYeni";
            this.btnYeni.Size = new System.Drawing.Size(50, 22);
            this.btnYeni.Text = "Yeni";
            this.btnYeni.Click += new System.EventHandler(this.btnYeni_Click);
            // 
            // tbtnAc
            // 
            this.tbtnAc.Image = ((System.Drawing.Image)(resources.GetObject("tbtnAc.Image")));
            this.tbtnAc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnAc.Name = "tbtnAc";
            this.tbtnAc.Size = new System.Drawing.Size(41, 22);
            this.tbtnAc.Text = "Aç";
            this.tbtnAc.Click += new System.EventHandler(this.tbtnAc_Click);
            // 
            // tbtnKaydet
            // 
            this.tbtnKaydet.Enabled = false;
            this.tbtnKaydet.Image = ((System.Drawing.Image)(resources.GetObject("tbtnKaydet.Image")));
            this.tbtnKaydet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnKaydet.Name = "tbtnKaydet";
            this.tbtnKaydet.Size = new System.Drawing.Size(63, 22);
            this.tbtnKaydet.Text = "Kaydet";
            this.tbtnKaydet.Click += new System.EventHandler(this.tbtnKaydet_Click);
            // 
            // tbtnEtiket
            // 
            this.tbtnEtiket.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmnuEtiketYapisi,
            this.tsmnuDegisken,
            this.tsmnuSayac});
            this.tbtnEtiket.Enabled = false;
            this.tbtnEtiket.Image = ((System.Drawing.Image)(resources.GetObject("tbtnEtiket.Image")));
            this.tbtnEtiket.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnEtiket.Name = "tbtnEtiket";
            this.tbtnEtiket.Size = new System.Drawing.Size(65, 22);
            this.tbtnEtiket.Text = "Etiket";
            // 
            // tsmnuEtiketYapisi
            // 
            this.tsmnuEtiketYapisi.Image = global::SolveVel.Properties.Resources.sayfa;
            this.tsmnuEtiketYapisi.Name = "tsmnuEtiketYapisi";
            this.tsmnuEtiketYapisi.Size = new System.Drawing.Size(151, 22);
            this.tsmnuEtiketYapisi.Text = "Etiket Yapısı";
            this.tsmnuEtiketYapisi.Click += new System.EventHandler(this.tbtnSayfa_Click);
            // 
            // tsmnuDegisken
            // 
            this.tsmnuDegisken.Image = global::SolveVel.Properties.Resources.degisken;
            this.tsmnuDegisken.Name = "tsmnuDegisken";
            this.tsmnuDegisken.Size = new System.Drawing.Size(151, 22);
            this.tsmnuDegisken.Text = "Değişkenler";
            this.tsmnuDegisken.Click += new System.EventHandler(this.tbtnDegiskenGoster_Click);
            // 
            // tsmnuSayac
            // 
            this.tsmnuSayac.Image = global::SolveVel.Properties.Resources.counter;
            this.tsmnuSayac.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmnuSayac.Name = "tsmnuSayac";
            this.tsmnuSayac.Size = new System.Drawing.Size(151, 22);
            this.tsmnuSayac.Text = "Sayaçlar";
            this.tsmnuSayac.Click += new System.EventHandler(this.tsmnuSayac_Click);
            // 
            // tbtnYaziciyaGonder
            // 
            this.tbtnYaziciyaGonder.Enabled = false;
            this.tbtnYaziciyaGonder.Image = ((System.Drawing.Image)(resources.GetObject("tbtnYaziciyaGonder.Image")));
            this.tbtnYaziciyaGonder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnYaziciyaGonder.Name = "tbtnYaziciyaGonder";
            this.tbtnYaziciyaGonder.Size = new System.Drawing.Size(111, 22);
            this.tbtnYaziciyaGonder.Text = "Yazıcıya Gönder";
            this.tbtnYaziciyaGonder.Click += new System.EventHandler(this.tbtnYazdir_Click);
            // 
            // tbtnYaziciOzellikleri
            // 
            this.tbtnYaziciOzellikleri.Enabled = false;
            this.tbtnYaziciOzellikleri.Image = ((System.Drawing.Image)(resources.GetObject("tbtnYaziciOzellikleri.Image")));
            this.tbtnYaziciOzellikleri.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnYaziciOzellikleri.Name = "tbtnYaziciOzellikleri";
            this.tbtnYaziciOzellikleri.Size = new System.Drawing.Size(111, 22);
            this.tbtnYaziciOzellikleri.Text = "Yazıcı Özellikleri";
            this.tbtnYaziciOzellikleri.Click += new System.EventHandler(this.tbtnYazici_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tbtnTamBoyut
            // 
            this.tbtnTamBoyut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtnTamBoyut.Enabled = false;
            this.tbtnTamBoyut.Image = ((System.Drawing.Image)(resources.GetObject("tbtnTamBoyut.Image")));
            this.tbtnTamBoyut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnTamBoyut.Name = "tbtnTamBoyut";
            this.tbtnTamBoyut.Size = new System.Drawing.Size(23, 22);
            this.tbtnTamBoyut.Text = "toolStripButton1";
            this.tbtnTamBoyut.ToolTipText = "Tam boyut göster";
            this.tbtnTamBoyut.Click += new System.EventHandler(this.tbtnTamBoyut_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // ttxtOran
            // 
            this.ttxtOran.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ttxtOran.Name = "ttxtOran";
            this.ttxtOran.Size = new System.Drawing.Size(60, 25);
            // 
            // tbtnHakkinda
            // 
            this.tbtnHakkinda.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbtnHakkinda.Image = ((System.Drawing.Image)(resources.GetObject("tbtnHakkinda.Image")));
            this.tbtnHakkinda.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnHakkinda.Name = "tbtnHakkinda";
            this.tbtnHakkinda.Size = new System.Drawing.Size(61, 22);
            this.tbtnHakkinda.Text = "Hakkında";
            this.tbtnHakkinda.Click += new System.EventHandler(this.tbtnHakkinda_Click);
            // 
            // pnlFree
            // 
            this.pnlFree.BackColor = System.Drawing.SystemColors.Info;
            this.pnlFree.Controls.Add(this.lblFree);
            this.pnlFree.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFree.Location = new System.Drawing.Point(0, 25);
            this.pnlFree.Name = "pnlFree";
            this.pnlFree.Size = new System.Drawing.Size(639, 17);
            this.pnlFree.TabIndex = 61;
            this.pnlFree.Visible = false;
            // 
            // lblFree
            // 
            this.lblFree.AutoSize = true;
            this.lblFree.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblFree.Location = new System.Drawing.Point(543, 0);
            this.lblFree.Name = "lblFree";
            this.lblFree.Size = new System.Drawing.Size(96, 13);
            this.lblFree.TabIndex = 0;
            this.lblFree.Text = "Ücretsiz sürüm.";
            this.lblFree.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmEditor
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(639, 469);
            this.Controls.Add(this.pnlFree);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.MenuStrip);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "frmEditor";
            this.Text = "SolveVel";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmEditor_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.MenuStrip.ResumeLayout(false);
            this.MenuStrip.PerformLayout();
            this.pnlFree.ResumeLayout(false);
            this.pnlFree.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
