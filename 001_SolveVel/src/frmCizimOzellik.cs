/*
 * Edits the line thickness, position and size of a frame, ellipse or line. SurfaceBox must be set
 * before the form is shown. Tamam writes the values back only when all four number fields parse,
 * then redraws the editor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolveVel.Genel;

namespace SolveVel
{
    /// <summary>
    /// Çerçeve, elips ve çizgi özellikleri: çizgi kalınlığı, konum ve boyut (ekran pikseli; çizgide
    /// yalnız kalınlık).
    /// </summary>
    public class frmCizimOzellik : Form
    {
        internal NumericUpDown nudKalinlik = new NumericUpDown();
        internal TextBox txtX = new TextBox();
        internal TextBox txtY = new TextBox();
        internal TextBox txtGenislik = new TextBox();
        internal TextBox txtYukseklik = new TextBox();
        internal Button btnTamam = new Button();
        private Button btnIptal = new Button();
        private CSurfaceBox pSurfaceBox;

        public frmCizimOzellik()
        {
            InitializeComponent();
        }

        internal CSurfaceBox SurfaceBox
        {
            get { return pSurfaceBox; }
            set
            {
                pSurfaceBox = value;
                // The value is clamped because Value throws outside the range 1 to 50. A thickness
                // of 0 shows as 1, and 80 shows as 50.
                nudKalinlik.Value = Math.Max(nudKalinlik.Minimum, Math.Min(nudKalinlik.Maximum, value.CizgiKalinligi));
                txtX.Text = value.Konum.X.ToString();
                txtY.Text = value.Konum.Y.ToString();
                txtGenislik.Text = value.Boyut.Width.ToString();
                txtYukseklik.Text = value.Boyut.Height.ToString();
                // A line moves by its points and ignores position and size: only its thickness.
                txtX.Enabled = txtY.Enabled = txtGenislik.Enabled = txtYukseklik.Enabled = !(value is CSurfaceLine);
            }
        }

        internal void btnTamam_Click(object sender, EventArgs e)
        {
            float x, y, g, h;
            // All four fields are parsed before anything changes, so one bad entry leaves the
            // shape untouched. Parsing follows the current culture's decimal separator.
            if (!float.TryParse(txtX.Text, out x) || !float.TryParse(txtY.Text, out y) ||
                !float.TryParse(txtGenislik.Text, out g) || !float.TryParse(txtYukseklik.Text, out h))
            {
                ZenreTec.ShowErrorMessage("Konum ve boyut sayı olmalıdır.", "HATA");
                return;
            }
            // For a line, the disabled fields still hold the values loaded from it, so those
            // loaded values are what gets written back.
            pSurfaceBox.CizgiKalinligi = (int)nudKalinlik.Value;
            pSurfaceBox.Boyut = new SizeF(g, h);
            pSurfaceBox.Konum = new PointF(x, y);
            // Invalidate makes the editor repaint with the new geometry.
            pSurfaceBox.Container.Editor.Invalidate();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.nudKalinlik.Minimum = 1;
            this.nudKalinlik.Maximum = 50;
            UI.SatirEkle(this, "Çizgi kalınlığı", nudKalinlik, 0);
            UI.SatirEkle(this, "X", txtX, 1);
            UI.SatirEkle(this, "Y", txtY, 2);
            UI.SatirEkle(this, "Genişlik", txtGenislik, 3);
            UI.SatirEkle(this, "Yükseklik", txtYukseklik, 4);
            this.btnTamam.Text = "Tamam";
            this.btnTamam.Click += new EventHandler(this.btnTamam_Click);
            UI.DiyalogDuzeni(this, btnTamam, btnIptal, 155, "Çizim Özellikleri");
            this.Name = "frmCizimOzellik";
            this.ResumeLayout(false);
        }
    }
}
