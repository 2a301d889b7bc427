/*
 * Tool window with one icon per insertable item type, laid out two per row with a name label under
 * each. Each icon's Tag holds its insertion state, and a click sets that state on the active
 * design window's editor. With no design window open, a click does nothing. On load the form
 * starts its base class's floating behaviour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolveVel
{
    /// <summary>
    /// Araç penceresi: seçilen araç etkin etiketin EditorStatus'unu o nesnenin ekleme durumuna alır.
    /// Fare üzerinde durmadığında frmFloatingForm gibi saydamlaşır.
    /// </summary>
    public class FrmToolBox : frmFloatingForm
    {
        private static readonly string[] AracAdlari = { "Metin", "Barkod", "Çizgi", "Çerçeve", "Elips", "Resim" };
        /// <summary>
        /// Kept index-aligned with AracAdlari: entry i is the state for tool name i, so both arrays
        /// must grow together.
        /// </summary>
        private static readonly EDITOR_EKLEMEDURUMU[] AracDurumlari = {
            EDITOR_EKLEMEDURUMU.AddText, EDITOR_EKLEMEDURUMU.AddBarCode, EDITOR_EKLEMEDURUMU.AddLine,
            EDITOR_EKLEMEDURUMU.AddFrame, EDITOR_EKLEMEDURUMU.AddEllipse, EDITOR_EKLEMEDURUMU.AddPicture };

        internal IconBox[] Araclar = new IconBox[AracAdlari.Length];

        public FrmToolBox()
        {
            this.SuspendLayout();
            for (int i = 0; i < AracAdlari.Length; i++)
            {
                IconBox ib = new IconBox();
                ib.Name = "ib" + AracDurumlari[i];
                ib.ToolTip = AracAdlari[i];
                ib.Tag = AracDurumlari[i];
                ib.Size = new Size(36, 36);
                // Columns are 60 pixels apart and rows 56 apart. For example, the fifth tool, i =
                // 4, goes to column 0, row 2, at 8,120.
                ib.Location = new Point(8 + (i % 2) * 60, 8 + (i / 2) * 56);
                ib.Click += new EventHandler(Arac_Click);
                Label lbl = new Label();
                lbl.Text = AracAdlari[i];
                lbl.AutoSize = true;
                lbl.Location = new Point(ib.Left, ib.Bottom + 2);
                Araclar[i] = ib;
                this.Controls.Add(ib);
                this.Controls.Add(lbl);
            }
            this.ClientSize = new Size(124, 176);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(20, 120);
            this.Text = "Araçlar";
            this.Load += new EventHandler(FrmToolBox_Load);
            this.ResumeLayout(false);
        }

        private void FrmToolBox_Load(object sender, EventArgs e)
        {
            StartFloat();
        }

        private void Arac_Click(object sender, EventArgs e)
        {
            if (ProgramWindows.FAktifDizayn == null)
                return;
            ProgramWindows.FAktifDizayn.TasarimDuzenleyici.EditorStatus = (EDITOR_EKLEMEDURUMU)((IconBox)sender).Tag;
        }
    }
}
