namespace SolveVel
{
    partial class frmMetinOzellik
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMetinOzellik));
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbMetinYonu = new System.Windows.Forms.ComboBox();
            this.cmbFont = new System.Windows.Forms.ComboBox();
            this.cmbVeriKaynagi = new System.Windows.Forms.ComboBox();
            this.txtMetin = new System.Windows.Forms.TextBox();
            this.btnTamam = new System.Windows.Forms.Button();
            this.btnİptal = new System.Windows.Forms.Button();
            this.cmbXcarpani = new System.Windows.Forms.ComboBox();
            this.cmbYcarpani = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbFontBoyutu = new System.Windows.Forms.ComboBox();
            this.pnlSabitMetin = new System.Windows.Forms.Panel();
            this.pnlDegisken = new System.Windows.Forms.Panel();
            this.cmbDegiskenler = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.pnlSayac = new System.Windows.Forms.Panel();
            this.cmbSayac = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.pnlTarih = new System.Windows.Forms.Panel();
            this.cmbT3 = new System.Windows.Forms.ComboBox();
            this.cmbT2 = new System.Windows.Forms.ComboBox();
            this.cmbAyrac = new System.Windows.Forms.ComboBox();
            this.cmbT1 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtY = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtX = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.pnlSabitMetin.SuspendLayout();
            this.pnlDegisken.SuspendLayout();
            this.pnlSayac.SuspendLayout();
            this.pnlTarih.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 126);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Metin yönü";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Font";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "X çarpanı";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(258, 100);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Y çarpanı";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(258, 131);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Veri kaynağı";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(33, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Metin";
            // 
            // cmbMetinYonu
            // 
            this.cmbMetinYonu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMetinYonu.FormattingEnabled = true;
            this.cmbMetinYonu.Location = new System.Drawing.Point(85, 118);
            this.cmbMetinYonu.Name = "cmbMetinYonu";
            this.cmbMetinYonu.Size = new System.Drawing.Size(148, 21);
            this.cmbMetinYonu.TabIndex = 4;
            // 
            // cmbFont
            // 
            this.cmbFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFont.FormattingEnabled = true;
            this.cmbFont.Location = new System.Drawing.Point(85, 64);
            this.cmbFont.Name = "cmbFont";
            this.cmbFont.Size = new System.Drawing.Size(148, 21);
            this.cmbFont.TabIndex = 0;
            this.cmbFont.SelectedIndexChanged += new System.EventHandler(this.cmbFont_SelectedIndexChanged);
            // 
            // cmbVeriKaynagi
            // 
            this.cmbVeriKaynagi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVeriKaynagi.FormattingEnabled = true;
            this.cmbVeriKaynagi.Location = new System.Drawing.Point(331, 123);
            this.cmbVeriKaynagi.Name = "cmbVeriKaynagi";
            this.cmbVeriKaynagi.Size = new System.Drawing.Size(148, 21);
            this.cmbVeriKaynagi.TabIndex = 5;
            this.cmbVeriKaynagi.SelectedIndexChanged += new System.EventHandler(this.cmbVeriKaynagi_SelectedIndexChanged);
            // 
            // txtMetin
            // 
            this.txtMetin.Location = new System.Drawing.Point(70, 3);
            this.txtMetin.Multiline = true;
            this.txtMetin.Name = "txtMetin";
            this.txtMetin.Size = new System.Drawing.Size(391, 50);
            this.txtMetin.TabIndex = 0;
            // 
            // btnTamam
            // 
            this.btnTamam.Location = new System.Drawing.Point(320, 218);
            this.btnTamam.Name = "btnTamam";
            this.btnTamam.Size = new System.Drawing.Size(75, 23);
            this.btnTamam.TabIndex = 10;
            this.btnTamam.Text = "Tamam";
            this.btnTamam.UseVisualStyleBackColor = true;
            this.btnTamam.Click += new System.EventHandler(this.btnTamam_Click);
            // 
            // btnİptal
            // 
            this.btnİptal.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnİptal.Location = new System.Drawing.Point(401, 217);
            this.btnİptal.Name = "btnİptal";
            this.btnİptal.Size = new System.Drawing.Size(75, 23);
            this.btnİptal.TabIndex = 11;
            this.btnİptal.Text = "İptal";
            this.btnİptal.UseVisualStyleBackColor = true;
            this.btnİptal.Click += new System.EventHandler(this.btnİptal_Click);
            // 
            // cmbXcarpani
            // 
            this.cmbXcarpani.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXcarpani.FormattingEnabled = true;
            this.cmbXcarpani.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.cmbXcarpani.Location = new System.Drawing.Point(85, 91);
            this.cmbXcarpani.Name = "cmbXcarpani";
            this.cmbXcarpani.Size = new System.Drawing.Size(67, 21);
            this.cmbXcarpani.TabIndex = 2;
            // 
            // cmbYcarpani
            // 
            this.cmbYcarpani.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbYcarpani.FormattingEnabled = true;
            this.cmbYcarpani.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.cmbYcarpani.Location = new System.Drawing.Point(331, 91);
            this.cmbYcarpani.Name = "cmbYcarpani";
            this.cmbYcarpani.Size = new System.Drawing.Size(67, 21);
            this.cmbYcarpani.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(258, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Font Boyutu";
            // 
            // cmbFontBoyutu
            // 
            this.cmbFontBoyutu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFontBoyutu.FormattingEnabled = true;
            this.cmbFontBoyutu.Location = new System.Drawing.Point(331, 64);
            this.cmbFontBoyutu.Name = "cmbFontBoyutu";
            this.cmbFontBoyutu.Size = new System.Drawing.Size(67, 21);
            this.cmbFontBoyutu.TabIndex = 1;
            // 
            // pnlSabitMetin
            // 
            this.pnlSabitMetin.Controls.Add(this.txtMetin);
            this.pnlSabitMetin.Controls.Add(this.label7);
            this.pnlSabitMetin.Location = new System.Drawing.Point(15, 154);
            this.pnlSabitMetin.Name = "pnlSabitMetin";
            this.pnlSabitMetin.Size = new System.Drawing.Size(464, 57);
            this.pnlSabitMetin.TabIndex = 6;
            // 
            // pnlDegisken
            // 
            this.pnlDegisken.Controls.Add(this.cmbDegiskenler);
            this.pnlDegisken.Controls.Add(this.label8);
            this.pnlDegisken.Location = new System.Drawing.Point(15, 218);
            this.pnlDegisken.Name = "pnlDegisken";
            this.pnlDegisken.Size = new System.Drawing.Size(234, 45);
            this.pnlDegisken.TabIndex = 7;
            this.pnlDegisken.Visible = false;
            // 
            // cmbDegiskenler
            // 
            this.cmbDegiskenler.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDegiskenler.FormattingEnabled = true;
            this.cmbDegiskenler.Location = new System.Drawing.Point(70, 10);
            this.cmbDegiskenler.Name = "cmbDegiskenler";
            this.cmbDegiskenler.Size = new System.Drawing.Size(132, 21);
            this.cmbDegiskenler.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 13);
            this.label8.TabIndex = 1;
            this.label8.Text = "Değişken";
            // 
            // pnlSayac
            // 
            this.pnlSayac.Controls.Add(this.cmbSayac);
            this.pnlSayac.Controls.Add(this.label9);
            this.pnlSayac.Location = new System.Drawing.Point(15, 269);
            this.pnlSayac.Name = "pnlSayac";
            this.pnlSayac.Size = new System.Drawing.Size(234, 45);
            this.pnlSayac.TabIndex = 8;
            this.pnlSayac.Visible = false;
            // 
            // cmbSayac
            // 
            this.cmbSayac.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSayac.FormattingEnabled = true;
            this.cmbSayac.Location = new System.Drawing.Point(70, 10);
            this.cmbSayac.Name = "cmbSayac";
            this.cmbSayac.Size = new System.Drawing.Size(132, 21);
            this.cmbSayac.TabIndex = 2;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 10);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(36, 13);
            this.label9.TabIndex = 1;
            this.label9.Text = "Sayaç";
            // 
            // pnlTarih
            // 
            this.pnlTarih.Controls.Add(this.cmbT3);
            this.pnlTarih.Controls.Add(this.cmbT2);
            this.pnlTarih.Controls.Add(this.cmbAyrac);
            this.pnlTarih.Controls.Add(this.cmbT1);
            this.pnlTarih.Controls.Add(this.label11);
            this.pnlTarih.Controls.Add(this.label10);
            this.pnlTarih.Location = new System.Drawing.Point(15, 320);
            this.pnlTarih.Name = "pnlTarih";
            this.pnlTarih.Size = new System.Drawing.Size(461, 57);
            this.pnlTarih.TabIndex = 9;
            this.pnlTarih.Visible = false;
            // 
            // cmbT3
            // 
            this.cmbT3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbT3.FormattingEnabled = true;
            this.cmbT3.Items.AddRange(new object[] {
            "GG",
            "AA",
            "AAA",
            "YY",
            "YYYY"});
            this.cmbT3.Location = new System.Drawing.Point(178, 10);
            this.cmbT3.Name = "cmbT3";
            this.cmbT3.Size = new System.Drawing.Size(52, 21);
            this.cmbT3.TabIndex = 2;
            // 
            // cmbT2
            // 
            this.cmbT2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbT2.FormattingEnabled = true;
            this.cmbT2.Items.AddRange(new object[] {
            "GG",
            "AA",
            "AAA",
            "YY",
            "YYYY"});
            this.cmbT2.Location = new System.Drawing.Point(124, 10);
            this.cmbT2.Name = "cmbT2";
            this.cmbT2.Size = new System.Drawing.Size(52, 21);
            this.cmbT2.TabIndex = 1;
            // 
            // cmbAyrac
            // 
            this.cmbAyrac.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAyrac.FormattingEnabled = true;
            this.cmbAyrac.Items.AddRange(new object[] {
            "yok",
            "-",
            "/",
            ".",
            ","});
            this.cmbAyrac.Location = new System.Drawing.Point(316, 11);
            this.cmbAyrac.Name = "cmbAyrac";
            this.cmbAyrac.Size = new System.Drawing.Size(52, 21);
            this.cmbAyrac.TabIndex = 3;
            // 
            // cmbT1
            // 
            this.cmbT1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbT1.FormattingEnabled = true;
            this.cmbT1.Items.AddRange(new object[] {
            "GG",
            "AA",
            "AAA",
            "YY",
            "YYYY"});
            this.cmbT1.Location = new System.Drawing.Point(70, 10);
            this.cmbT1.Name = "cmbT1";
            this.cmbT1.Size = new System.Drawing.Size(52, 21);
            this.cmbT1.TabIndex = 0;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(273, 13);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 13);
            this.label11.TabIndex = 1;
            this.label11.Text = "Ayraç";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(30, 13);
            this.label10.TabIndex = 1;
            this.label10.Text = "Biçim";
            // 
            // txtY
            // 
            this.txtY.Location = new System.Drawing.Point(85, 34);
            this.txtY.Name = "txtY";
            this.txtY.Size = new System.Drawing.Size(90, 21);
            this.txtY.TabIndex = 22;
            this.txtY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(14, 37);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(13, 13);
            this.label12.TabIndex = 21;
            this.label12.Text = "Y";
            // 
            // txtX
            // 
            this.txtX.Location = new System.Drawing.Point(85, 9);
            this.txtX.Name = "txtX";
            this.txtX.Size = new System.Drawing.Size(90, 21);
            this.txtX.TabIndex = 20;
            this.txtX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(14, 12);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(13, 13);
            this.label13.TabIndex = 19;
            this.label13.Text = "X";
            // 
            // frmMetinOzellik
            // 
            this.AcceptButton = this.btnTamam;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnİptal;
            this.ClientSize = new System.Drawing.Size(488, 248);
            this.Controls.Add(this.txtY);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtX);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.pnlSabitMetin);
            this.Controls.Add(this.btnİptal);
            this.Controls.Add(this.btnTamam);
            this.Controls.Add(this.cmbVeriKaynagi);
            this.Controls.Add(this.cmbYcarpani);
            this.Controls.Add(this.cmbXcarpani);
            this.Controls.Add(this.cmbFont);
            this.Controls.Add(this.cmbFontBoyutu);
            this.Controls.Add(this.cmbMetinYonu);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pnlTarih);
            this.Controls.Add(this.pnlSayac);
            this.Controls.Add(this.pnlDegisken);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMetinOzellik";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Metin özellikleri";
            this.Load += new System.EventHandler(this.frmMetinOzellik_Load);
            this.pnlSabitMetin.ResumeLayout(false);
            this.pnlSabitMetin.PerformLayout();
            this.pnlDegisken.ResumeLayout(false);
            this.pnlDegisken.PerformLayout();
            this.pnlSayac.ResumeLayout(false);
            this.pnlSayac.PerformLayout();
            this.pnlTarih.ResumeLayout(false);
            this.pnlTarih.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbMetinYonu;
        private System.Windows.Forms.ComboBox cmbFont;
        private System.Windows.Forms.ComboBox cmbVeriKaynagi;
        private System.Windows.Forms.TextBox txtMetin;
        private System.Windows.Forms.Button btnTamam;
        private System.Windows.Forms.Button btnİptal;
        private System.Windows.Forms.ComboBox cmbXcarpani;
        private System.Windows.Forms.ComboBox cmbYcarpani;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbFontBoyutu;
        private System.Windows.Forms.Panel pnlSabitMetin;
        private System.Windows.Forms.Panel pnlDegisken;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbDegiskenler;
        private System.Windows.Forms.Panel pnlSayac;
        private System.Windows.Forms.ComboBox cmbSayac;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel pnlTarih;
        private System.Windows.Forms.ComboBox cmbT3;
        private System.Windows.Forms.ComboBox cmbT2;
        private System.Windows.Forms.ComboBox cmbT1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbAyrac;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtY;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtX;
        private System.Windows.Forms.Label label13;
    }
}
