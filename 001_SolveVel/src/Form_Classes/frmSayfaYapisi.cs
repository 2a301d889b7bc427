/*
 * Dialog for editing the active label's name, size in millimetres, gap between labels and printer
 * model. The constructor fills the fields from the design editor's label. On OK the input is
 * checked and the printer object is replaced only if the model changed. The size is then converted
 * to printer dots and saved as the last label size, followed by a workspace relayout and a window
 * title refresh.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolveVel.Genel;

namespace SolveVel.Form_Classes
{
    /// <summary>
    /// Etiket yapısı: ad, mm cinsinden genişlik ve yükseklik (etikette yazıcı noktası olarak
    /// tutulur), etiketler arası boşluk ve yazıcı modeli.
    /// </summary>
    public class frmSayfaYapisi : Form
    {
        internal TextBox txtIsim = new TextBox();
        internal TextBox txtGenislik = new TextBox();
        internal TextBox txtYukseklik = new TextBox();
        internal TextBox txtBosluk = new TextBox();
        internal ComboBox cmbYazici = new ComboBox();
        internal Button btnTamam = new Button();
        private Button btnIptal = new Button();
        private ITasarimDuzenleyici tasarimDuzenleyici;

        internal frmSayfaYapisi(ITasarimDuzenleyici TasarimDuzenleyici)
        {
            tasarimDuzenleyici = TasarimDuzenleyici;
            InitializeComponent();
            Etiket etiket = tasarimDuzenleyici.Etiket;
            // The items are printer class names, so the selection is later compared with the
            // current printer's type name.
            cmbYazici.Items.AddRange(new object[] { typeof(LP50).Name, typeof(TLP2844).Name });
            cmbYazici.Text = etiket.Yazici.GetType().Name;
            txtIsim.Text = etiket.Isim;
            txtGenislik.Text = etiket.EtiketBoyutMM.Width.ToString();
            txtYukseklik.Text = etiket.EtiketBoyutMM.Height.ToString();
            txtBosluk.Text = etiket.EtiketArasiBosluk.ToString();
        }

        internal void btnTamam_Click(object sender, EventArgs e)
        {
            float genislik, yukseklik;
            int bosluk;
            // Width and height must parse and be above zero, while the gap only needs to parse, so
            // zero or a negative gap is accepted.
            if (!float.TryParse(txtGenislik.Text, out genislik) || !float.TryParse(txtYukseklik.Text, out yukseklik) ||
                genislik <= 0 || yukseklik <= 0 || !int.TryParse(txtBosluk.Text, out bosluk))
            {
                ZenreTec.ShowErrorMessage("Etiket boyutları ve boşluk sayı olmalıdır.", "HATA");
                return;
            }
            Etiket etiket = tasarimDuzenleyici.Etiket;
            // The printer is swapped before the size conversion so the new printer's dpi is used.
            // Any selection other than the TLP2844 name gives an LP50.
            if (cmbYazici.Text != etiket.Yazici.GetType().Name)
            {
                if (cmbYazici.Text == typeof(TLP2844).Name)
                    etiket.Yazici = new TLP2844();
                else
                    etiket.Yazici = new LP50();
            }
            etiket.Isim = txtIsim.Text;
            etiket.EtiketArasiBosluk = bosluk;
            // mm -> cm -> inch -> yazıcı noktası
            float dpi = etiket.Yazici.YaziciDpi;
            // Example: 50 mm becomes 5 before the centimetre-to-inch step, and the inch value
            // times dpi is rounded to whole dots.
            etiket.EtiketBoyut = new Size((int)Math.Round(ZenreTec.Olcum.CmToInch(genislik / 10) * dpi), (int)Math.Round(ZenreTec.Olcum.CmToInch(yukseklik / 10) * dpi));
            Program.MySettings.SonEtiketBoyutu = etiket.EtiketBoyut;
            Program.MySettings.Save();

            ((LabelWorkSpace)tasarimDuzenleyici).ApplyFormLayout();
            ProgramWindows.FAktifDizayn.UpdateFormText();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            UI.SatirEkle(this, "Etiket adı", txtIsim, 0);
            UI.SatirEkle(this, "Genişlik (mm)", txtGenislik, 1);
            UI.SatirEkle(this, "Yükseklik (mm)", txtYukseklik, 2);
            UI.SatirEkle(this, "Etiketler arası boşluk", txtBosluk, 3);
            UI.SatirEkle(this, "Yazıcı", cmbYazici, 4);
            this.cmbYazici.DropDownStyle = ComboBoxStyle.DropDownList;
            this.btnTamam.Text = "Tamam";
            this.btnTamam.Click += new EventHandler(this.btnTamam_Click);
            UI.DiyalogDuzeni(this, btnTamam, btnIptal, 155, "Etiket Yapısı");
            this.Name = "frmSayfaYapisi";
            this.ResumeLayout(false);
        }
    }
}
