/*
 * Edits one barcode on a label. Setting SurfaceBarcode fills the controls from the barcode and
 * from its label's variable list, so it must be set before the form is shown. Tamam writes the
 * values back to the barcode. If the fixed data does not suit the chosen type, it undoes the
 * change and shows an error; otherwise it redraws the editor and closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolveVel.Classes;
using SolveVel.Genel;

namespace SolveVel
{
    /// <summary>
    /// Barkod özellikleri: sabit veri ya da değişken, barkod tipi, dar çubuk genişliği, yükseklik
    /// (yazıcı noktası) ve okunabilir metin.
    /// </summary>
    public class frmBarkodOzellik : Form
    {
        internal ComboBox cmbVeriKaynagi = new ComboBox();
        internal TextBox txtMetin = new TextBox();
        internal ComboBox cmbDegiskenler = new ComboBox();
        internal ComboBox cmbTip = new ComboBox();
        internal NumericUpDown nudDarCubuk = new NumericUpDown();
        internal NumericUpDown nudYukseklik = new NumericUpDown();
        internal CheckBox chkOkunabilir = new CheckBox();
        internal Button btnTamam = new Button();
        private Button btnIptal = new Button();
        private CSurfaceBarcode pSurfaceBarcode;

        public frmBarkodOzellik()
        {
            InitializeComponent();
            cmbVeriKaynagi.Items.AddRange(new object[] { KontrolVeriTipi.Sabit.ToString(), KontrolVeriTipi.Degisken.ToString() });
            // Each BarkodTipleri entry is an array whose first item is the name shown. The list
            // position is what Tip stores, so the order of the table and the order of this list
            // must stay the same.
            foreach (object[] tip in CSurfaceBarcode.BarkodTipleri)
                cmbTip.Items.Add(tip[0]);
        }

        internal CSurfaceBarcode SurfaceBarcode
        {
            get { return pSurfaceBarcode; }
            set
            {
                pSurfaceBarcode = value;
                cmbDegiskenler.Items.Clear();
                foreach (CDegisken D in value.Container.Etiket.Degiskenler)
                    cmbDegiskenler.Items.Add(D);
                // With no variable, the first one is selected. Otherwise the variable is matched
                // by ToString, and when nothing matches FindIndex gives -1, which leaves the
                // selection empty.
                cmbDegiskenler.SelectedIndex = value.Degisken == null ? 0 : value.Container.Etiket.Degiskenler.FindIndex(d => d.ToString() == value.Degisken.ToString());
                // Any source other than Degisken is shown as Sabit.
                cmbVeriKaynagi.Text = value.VeriKaynagi == KontrolVeriTipi.Degisken ? KontrolVeriTipi.Degisken.ToString() : KontrolVeriTipi.Sabit.ToString();
                txtMetin.Text = value.Metin;
                cmbTip.SelectedIndex = value.Tip;
                // Value throws when given a number outside the control's range, so DarCubuk must
                // be 1 to 10 and Yukseklik must be 10 to 999.
                nudDarCubuk.Value = value.DarCubuk;
                nudYukseklik.Value = value.Yukseklik;
                chkOkunabilir.Checked = value.Okunabilir;
            }
        }

        internal void btnTamam_Click(object sender, EventArgs e)
        {
            CSurfaceBarcode b = pSurfaceBarcode;
            bool degiskenli = cmbVeriKaynagi.Text == KontrolVeriTipi.Degisken.ToString();
            // The old source, data and type are kept so that a rejected entry leaves the barcode
            // exactly as it was.
            KontrolVeriTipi eskiKaynak = b.VeriKaynagi;
            string eskiMetin = b.Metin;
            int eskiTip = b.Tip;
            b.VeriKaynagi = degiskenli ? KontrolVeriTipi.Degisken : KontrolVeriTipi.Sabit;
            b.Metin = txtMetin.Text;
            b.Tip = cmbTip.SelectedIndex;
            // Moduller reads the new values, so it has to run after they are set. A null result
            // means the fixed text cannot be encoded with this type; variable data is not checked
            // here.
            if (!degiskenli && b.Moduller() == null)
            {
                b.VeriKaynagi = eskiKaynak;
                b.Metin = eskiMetin;
                b.Tip = eskiTip;
                ZenreTec.ShowErrorMessage("Girilen veri bu barkod tipi için uygun değil.", "HATA");
                return;
            }
            if (degiskenli)
            {
                // Seçilen değişken kullanılır olarak etikete yazılır, barkod da aynı nesneyi tutar.
                CDegisken D = new CDegisken((CDegisken)cmbDegiskenler.SelectedItem);
                D.Kullan = true;
                // The copy replaces the list entry at the combo's index. This works because the
                // combo was filled in the same order as the list.
                b.Container.Etiket.Degiskenler[cmbDegiskenler.SelectedIndex] = D;
                b.Degisken = D;
            }
            b.DarCubuk = (int)nudDarCubuk.Value;
            b.Yukseklik = (int)nudYukseklik.Value;
            b.Okunabilir = chkOkunabilir.Checked;
            b.Container.Editor.Invalidate();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.cmbVeriKaynagi.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDegiskenler.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTip.DropDownStyle = ComboBoxStyle.DropDownList;
            this.nudDarCubuk.Minimum = 1;
            this.nudDarCubuk.Maximum = 10;
            this.nudYukseklik.Minimum = 10;
            this.nudYukseklik.Maximum = 999;
            UI.SatirEkle(this, "Veri kaynağı", cmbVeriKaynagi, 0);
            UI.SatirEkle(this, "Sabit veri", txtMetin, 1);
            UI.SatirEkle(this, "Değişken", cmbDegiskenler, 2);
            UI.SatirEkle(this, "Barkod tipi", cmbTip, 3);
            UI.SatirEkle(this, "Dar çubuk (nokta)", nudDarCubuk, 4);
            UI.SatirEkle(this, "Yükseklik (nokta)", nudYukseklik, 5);
            UI.SatirEkle(this, "Okunabilir metin", chkOkunabilir, 6);
            this.btnTamam.Text = "Tamam";
            this.btnTamam.Click += new EventHandler(this.btnTamam_Click);
            UI.DiyalogDuzeni(this, btnTamam, btnIptal, 210, "Barkod Özellikleri");
            this.Name = "frmBarkodOzellik";
            this.ResumeLayout(false);
        }
    }
}
