/*
 * About dialog showing the program name and the assembly's product version, with an OK button that
 * closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolveVel.Form_Classes
{
    public class frmHakkinda : Form
    {
        private Label lblBilgi;
        private Button btnTamam;

        public frmHakkinda()
        {
            InitializeComponent();
            lblBilgi.Text = "SolveVel\r\nEtiket tasarım programı\r\nSürüm " + Application.ProductVersion;
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblBilgi = new Label();
            this.btnTamam = new Button();
            this.SuspendLayout();
            // 
            // lblBilgi
            // 
            this.lblBilgi.Location = new Point(12, 12);
            this.lblBilgi.Name = "lblBilgi";
            this.lblBilgi.Size = new Size(276, 70);
            this.lblBilgi.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnTamam
            // 
            this.btnTamam.DialogResult = DialogResult.OK;
            this.btnTamam.Location = new Point(112, 90);
            this.btnTamam.Name = "btnTamam";
            this.btnTamam.Size = new Size(75, 23);
            this.btnTamam.Text = "Tamam";
            this.btnTamam.Click += new EventHandler(this.btnTamam_Click);
            // 
            // frmHakkinda
            // 
            this.AcceptButton = this.btnTamam;
            this.ClientSize = new Size(300, 125);
            this.Controls.Add(this.lblBilgi);
            this.Controls.Add(this.btnTamam);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHakkinda";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Hakkında";
            this.ResumeLayout(false);
        }
    }
}
