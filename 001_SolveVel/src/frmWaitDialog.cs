using System.Drawing;
using System.Windows.Forms;

namespace SolveVel
{
    /// <summary>
    /// Yazdırma sürerken kendi iş parçacığında gösterilen bekleme penceresi
    /// </summary>
    public class frmWaitDialog : Form
    {
        private Label lblMesaj;

        public frmWaitDialog()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblMesaj = new Label();
            this.SuspendLayout();
            // 
            // lblMesaj
            // 
            this.lblMesaj.Dock = DockStyle.Fill;
            this.lblMesaj.Text = "Yazıcıya gönderiliyor, lütfen bekleyin...";
            this.lblMesaj.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // frmWaitDialog
            // 
            this.ClientSize = new Size(300, 80);
            this.Controls.Add(this.lblMesaj);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmWaitDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Bekleyin";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
