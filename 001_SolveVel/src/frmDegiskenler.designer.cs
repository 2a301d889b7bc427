namespace SolveVel
{
    partial class frmDegiskenler
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cmbHizalama;
        private System.Windows.Forms.TextBox txtAciklama;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListView lstDegiskenler;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnKapat;
        private SolveVel.NOTextBox txtUzunluk;
        private System.Windows.Forms.ColumnHeader columnHeader6;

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

        private void InitializeComponent()
        {
            this.cmbHizalama = new System.Windows.Forms.ComboBox();
            this.txtAciklama = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lstDegiskenler = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnKapat = new System.Windows.Forms.Button();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.txtUzunluk = new SolveVel.NOTextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbHizalama
            // 
            this.cmbHizalama.BackColor = System.Drawing.Color.Khaki;
            this.cmbHizalama.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHizalama.FormattingEnabled = true;
            this.cmbHizalama.Items.AddRange(new object[] {
            "N",
            "R",
            "L",
            "C"});
            this.cmbHizalama.Location = new System.Drawing.Point(203, 231);
            this.cmbHizalama.Name = "cmbHizalama";
            this.cmbHizalama.Size = new System.Drawing.Size(61, 22);
            this.cmbHizalama.TabIndex = 1;
            this.cmbHizalama.Visible = false;
            this.cmbHizalama.SelectionChangeCommitted += new System.EventHandler(this.cmbHizalama_SelectionChangeCommitted);
            // 
            // txtAciklama
            // 
            this.txtAciklama.BackColor = System.Drawing.Color.Moccasin;
            this.txtAciklama.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAciklama.Location = new System.Drawing.Point(270, 232);
            this.txtAciklama.MaxLength = MAX_ACIKLAMAUZUNLUK;
            this.txtAciklama.Name = "txtAciklama";
            this.txtAciklama.Size = new System.Drawing.Size(59, 22);
            this.txtAciklama.TabIndex = 2;
            this.txtAciklama.Visible = false;
            this.txtAciklama.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUzunluk_KeyDown);
            this.txtAciklama.Validating += new System.ComponentModel.CancelEventHandler(this.txtUzunluk_Validating);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.cmbHizalama);
            this.panel1.Controls.Add(this.txtAciklama);
            this.panel1.Controls.Add(this.txtUzunluk);
            this.panel1.Controls.Add(this.lstDegiskenler);
            this.panel1.Location = new System.Drawing.Point(12, 21);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(420, 276);
            this.panel1.TabIndex = 3;
            this.panel1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.panel1_Scroll);
            // 
            // lstDegiskenler
            // 
            this.lstDegiskenler.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstDegiskenler.CheckBoxes = true;
            this.lstDegiskenler.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.lstDegiskenler.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lstDegiskenler.FullRowSelect = true;
            this.lstDegiskenler.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstDegiskenler.HideSelection = false;
            this.lstDegiskenler.Location = new System.Drawing.Point(0, 0);
            this.lstDegiskenler.MultiSelect = false;
            this.lstDegiskenler.Name = "lstDegiskenler";
            this.lstDegiskenler.Scrollable = false;
            this.lstDegiskenler.Size = new System.Drawing.Size(400, 1500);
            this.lstDegiskenler.TabIndex = 1;
            this.lstDegiskenler.UseCompatibleStateImageBehavior = false;
            this.lstDegiskenler.View = System.Windows.Forms.View.Details;
            this.lstDegiskenler.SelectedIndexChanged += new System.EventHandler(this.lstDegiskenler_SelectedIndexChanged);
            this.lstDegiskenler.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstDegiskenler_ItemCheck);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 51;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Uzunluk";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Hizalama";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Açıklama";
            this.columnHeader5.Width = 100;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.Location = new System.Drawing.Point(64, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Uzunluk";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label2.Location = new System.Drawing.Point(124, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Hizalama";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label3.Location = new System.Drawing.Point(187, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Açıklama";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label4.Location = new System.Drawing.Point(14, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Kullan";
            // 
            // btnKapat
            // 
            this.btnKapat.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnKapat.Location = new System.Drawing.Point(348, 301);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(75, 23);
            this.btnKapat.TabIndex = 0;
            this.btnKapat.Text = "&Kapat";
            this.btnKapat.UseVisualStyleBackColor = true;
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // columnHeader6
            // 
            this.columnHeader6.Width = 150;
            // 
            // txtUzunluk
            // 
            this.txtUzunluk.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtUzunluk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUzunluk.Location = new System.Drawing.Point(138, 231);
            this.txtUzunluk.MaxLength = 2;
            this.txtUzunluk.Name = "txtUzunluk";
            this.txtUzunluk.Size = new System.Drawing.Size(59, 22);
            this.txtUzunluk.TabIndex = 0;
            this.txtUzunluk.Visible = false;
            this.txtUzunluk.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUzunluk_KeyDown);
            this.txtUzunluk.Validating += new System.ComponentModel.CancelEventHandler(this.txtUzunluk_Validating);
            // 
            // frmDegiskenler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnKapat;
            this.ClientSize = new System.Drawing.Size(435, 326);
            this.Controls.Add(this.btnKapat);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmDegiskenler";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Değişkenler";
            this.Load += new System.EventHandler(this.frmDegiskenler_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
