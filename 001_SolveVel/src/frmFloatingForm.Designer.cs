namespace SolveVel
{
    partial class frmFloatingForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmr_saydamlik = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // tmr_saydamlik
            // 
            this.tmr_saydamlik.Interval = 1000;
            this.tmr_saydamlik.Tick += new System.EventHandler(this.tmr_saydamlik_Tick);
            // 
            // frmFloatingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(252, 315);
            this.DoubleBuffered = true;
            this.Name = "frmFloatingForm";
            this.Text = "FloatingForm";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer tmr_saydamlik;
    }
}
