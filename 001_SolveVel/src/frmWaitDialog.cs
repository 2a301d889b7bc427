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

        /// <summary>
        /// Runs in the thread's own message loop, so it blocks no window of the editor's thread
        /// (Mono's modal loop would disable them all, and keep them so when the thread is
        /// aborted). The caller ends it by aborting the thread; it is disposed on the way out, so
        /// its window does not outlive the thread.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            try
            {
                // An abort waits until a finally block ends, so it cannot cut the window's making
                // in half (Mono's X11 bookkeeping is then left broken for every window).
                try { }
                finally { Show(); }
                Application.Run(this);
                return DialogResult;
            }
            finally
            {
                Dispose();
            }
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
