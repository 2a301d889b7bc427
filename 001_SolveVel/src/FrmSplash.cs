/*
 * Borderless start-up window showing the program title, closed by a 1.5-second timer. Its
 * constructor also adds every installed font family name to CFont.WindowsFontNameCache, each time
 * the form is built.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolveVel
{
    /// <summary>
    /// Açılış penceresi; kısa bir süre sonra kendiliğinden kapanır.
    /// </summary>
    public class FrmSplash : Form
    {
        private System.ComponentModel.IContainer components;
        private Timer tmrKapat;
        private Label lblBaslik;

        public FrmSplash()
        {
            InitializeComponent();
            // Metin özelliklerinde seçilecek Windows fontları açılışta bir kez okunur.
            foreach (FontFamily ff in new System.Drawing.Text.InstalledFontCollection().Families)
                CFont.WindowsFontNameCache.Add(ff.Name);
        }

        private void tmrKapat_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so it cannot fire again while the form closes.
            tmrKapat.Stop();
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrKapat = new Timer(this.components);
            this.lblBaslik = new Label();
            this.SuspendLayout();
            // 
            // tmrKapat
            // 
            this.tmrKapat.Enabled = true;
            this.tmrKapat.Interval = 1500;
            this.tmrKapat.Tick += new EventHandler(this.tmrKapat_Tick);
            // 
            // lblBaslik
            // 
            this.lblBaslik.Dock = DockStyle.Fill;
            this.lblBaslik.Font = new Font("Verdana", 20F, FontStyle.Bold);
            this.lblBaslik.Text = "SolveVel\r\nEtiket Tasarım";
            this.lblBaslik.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FrmSplash
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(400, 220);
            this.Controls.Add(this.lblBaslik);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmSplash";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SolveVel";
            this.ResumeLayout(false);
        }
    }
}
