/*
 * Printer settings dialog. The port list holds the serial ports found on the machine plus the
 * Windows-printer entry, the speed list holds fixed baud rates, and every field starts from the
 * saved settings. Kaydet validates the input, writes all values back to the settings and saves
 * them. If a design window is open, it then copies dpi, density and margins to that label's
 * printer.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using SolveVel.Genel;

namespace SolveVel.Form_Classes
{
    /// <summary>
    /// Yazıcı ayarları: bağlantı noktası (seri port ya da W: Windows yazıcısı), hız, dpi, yoğunluk,
    /// sol ve üst marjin, yazıcının indikatöre bağlı olup olmadığı. Kaydedilen değerler etkin
    /// etiketin yazıcısına da verilir.
    /// </summary>
    public class frmYazicilar : Form
    {
        internal ComboBox cmbPort = new ComboBox();
        internal ComboBox cmbHiz = new ComboBox();
        internal NOTextBox txtDpi = new NOTextBox();
        internal NOTextBox txtYogunluk = new NOTextBox();
        internal NOTextBox txtSolMarjin = new NOTextBox();
        internal NOTextBox txtUstMarjin = new NOTextBox();
        internal CheckBox chkIndikator = new CheckBox();
        internal Button btnKaydet = new Button();
        private Button btnIptal = new Button();

        public frmYazicilar()
        {
            InitializeComponent();
            // Port names are read once when the dialog is built, so a port that appears later is
            // listed only after the dialog is reopened.
            cmbPort.Items.AddRange(SerialPort.GetPortNames());
            cmbPort.Items.Add(Program.WINDOWSYAZICIBAGLANTISI);
            foreach (int hiz in new int[] { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 })
                cmbHiz.Items.Add(hiz.ToString());

            Properties.Settings s = Program.MySettings;
            cmbPort.Text = s.BaglantiNoktasi;
            cmbHiz.Text = s.SeriBaglantiHizi.ToString();
            txtDpi.Text = s.YaziciDpi.ToString();
            txtYogunluk.Text = s.YaziciYazdirmaYogunlugu.ToString();
            txtSolMarjin.Text = s.YaziciSolMarjin.ToString();
            txtUstMarjin.Text = s.YaziciUstMarjin.ToString();
            chkIndikator.Checked = s.YaziciIndikatoreBagli;
        }

        internal void btnKaydet_Click(object sender, EventArgs e)
        {
            int hiz, dpi, yogunluk, sol, ust;
            // The port must be non-blank after trimming, and speed, dpi, density and both margins
            // must parse as integers. There is no range check, so zero or negative values pass.
            if (cmbPort.Text.Trim() == "" || !int.TryParse(cmbHiz.Text, out hiz) || !int.TryParse(txtDpi.Text, out dpi) ||
                !int.TryParse(txtYogunluk.Text, out yogunluk) || !int.TryParse(txtSolMarjin.Text, out sol) || !int.TryParse(txtUstMarjin.Text, out ust))
            {
                ZenreTec.ShowErrorMessage("Bağlantı noktası boş olamaz, diğer değerler sayı olmalıdır.", "HATA");
                return;
            }
            Properties.Settings s = Program.MySettings;
            s.BaglantiNoktasi = cmbPort.Text.Trim();
            s.SeriBaglantiHizi = hiz;
            s.YaziciDpi = dpi;
            s.YaziciYazdirmaYogunlugu = yogunluk;
            s.YaziciSolMarjin = sol;
            s.YaziciUstMarjin = ust;
            s.YaziciIndikatoreBagli = chkIndikator.Checked;
            s.Save();

            // Port, speed and the indicator flag go only to the settings; the open label's printer
            // receives just dpi, density and the margins.
            if (ProgramWindows.FAktifDizayn != null)
            {
                CYazici y = ((ITasarimDuzenleyici)ProgramWindows.FAktifDizayn.TasarimDuzenleyici).Etiket.Yazici;
                y.YaziciDpi = dpi;
                y.YazdirmaYogunlugu = yogunluk;
                y.SolMarjin = sol;
                y.UstMarjin = ust;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            UI.SatirEkle(this, "Bağlantı noktası", cmbPort, 0);
            UI.SatirEkle(this, "Seri port hızı", cmbHiz, 1);
            UI.SatirEkle(this, "Çözünürlük (dpi)", txtDpi, 2);
            UI.SatirEkle(this, "Yazdırma yoğunluğu", txtYogunluk, 3);
            UI.SatirEkle(this, "Sol marjin (mm)", txtSolMarjin, 4);
            UI.SatirEkle(this, "Üst marjin (mm)", txtUstMarjin, 5);
            UI.SatirEkle(this, "İndikatöre bağlı", chkIndikator, 6);
            this.btnKaydet.Text = "Kaydet";
            this.btnKaydet.Click += new EventHandler(this.btnKaydet_Click);
            UI.DiyalogDuzeni(this, btnKaydet, btnIptal, 210, "Yazıcı Özellikleri");
            this.Name = "frmYazicilar";
            this.ResumeLayout(false);
        }
    }
}
