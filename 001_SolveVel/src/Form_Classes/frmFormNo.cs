/*
 * Prompts for a form number from 1 to 5 and stores it in FormNo. The dialog hides its control box,
 * so it closes only when Tamam accepts a valid entry.
 */
using System;
using System.Windows.Forms;
using SolveVel.Genel;

namespace SolveVel.Form_Classes
{
    public partial class frmFormNo : Form
    {
        public frmFormNo()
        {
            InitializeComponent();
        }

        #region Özellikler

        /// <summary>
        /// Stays 0 unless a valid entry has been accepted.
        /// </summary>
        internal int FormNo { get;  set; }
        #endregion
        #region Metotlar

        private void btnTamam_Click(object sender, EventArgs e)
        {
            // MaxLength is 1, so the text is one character and must be a digit from 1 to 5.
            int no;
            if (!int.TryParse(noTextBox1.Text, out no) || ((no < 1 ) || (no > 5 ))) {
                ZenreTec.ShowErrorMessage("Girilen değer 1-5 arası sayı olmalıdır.", "Hata");
                return;
            }
            this.FormNo = int.Parse(noTextBox1.Text);
            this.Close();
        }
        #endregion
    }
}
