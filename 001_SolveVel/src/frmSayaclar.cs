/*
 * Edits the counter list of the active label in a check-box ListView. Each row shows one CSayac's
 * length, step, start, alignment and description, and its check box stands for the Kullan flag.
 * Selecting a row lays five editor controls over its cells. Pressing Enter, leaving an editor or
 * committing an alignment choice runs SayacDegistir, which replaces the selected CSayac with one
 * built from the editors, and then ListeGuncelle rebuilds every row from the model. Unchecking is
 * refused for any counter that a text object on the design surface uses as its data source.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using SolveVel.Classes;

namespace SolveVel
{
    public class frmSayaclar : Form
    {
        /// <summary>
        /// Used as the MaxLength of the description editor.
        /// </summary>
        const int MAX_ACIKLAMAUZUNLUK = 25;
        const int MAX_SAYACUZUNLUK = 24;

        private System.ComponentModel.IContainer components;
        private TextBox txtUzunluk;
        private ComboBox cmbHizalama;
        private TextBox txtAciklama;
        private Panel panel1;
        private ListView lstSayaclar;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Button btnKapat;
        private Label label5;
        private TextBox txtAdim;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private Label label6;
        private TextBox txtBaslangic;

        /// <summary>
        /// Row background for counters in use (checked) versus unused ones.
        /// </summary>
        Color clrSecili = Color.LightGray;
        Color clrNormal = Color.White;
        /// <summary>
        /// Index of the row being edited, or -1 when no row is selected; SayacDegistir writes
        /// nothing while it is -1.
        /// </summary>
        int iSecilenIndex = -1;
        private ITasarimDuzenleyici tasarimDuzenleyici;

        internal frmSayaclar(ITasarimDuzenleyici TasarimDuzenleyici)
        {
            tasarimDuzenleyici = TasarimDuzenleyici;
            InitializeComponent();
        }

        private void frmSayaclar_Load(object sender, EventArgs e)
        {
            // Moves the editors from panel1 into the list so their Left and Top are measured in
            // the list's own coordinates, matching the column widths and item bounds used to place
            // them.
            lstSayaclar.Controls.Add(txtUzunluk);
            lstSayaclar.Controls.Add(cmbHizalama);
            lstSayaclar.Controls.Add(txtAciklama);
            lstSayaclar.Controls.Add(txtAdim);
            lstSayaclar.Controls.Add(txtBaslangic);

            ListeGuncelle();
        }

        private void ListeGuncelle()
        {
            // Rebuilds every row from the model so the list shows the stored values after each
            // edit; row i shows counter i, with the number i+1 in its first cell.
            lstSayaclar.Items.Clear();
            for (int i = 0; i < tasarimDuzenleyici.Etiket.Sayaclar.Count; i++)
            {
                this.lstSayaclar.Items.Add((i + 1).ToString());
                this.lstSayaclar.Items[i].SubItems.AddRange(new ListViewItem.ListViewSubItem[] { 
                        new ListViewItem.ListViewSubItem(this.lstSayaclar.Items[i], tasarimDuzenleyici.Etiket.Sayaclar[i].Uzunluk.ToString()),
                        new ListViewItem.ListViewSubItem(this.lstSayaclar.Items[i], tasarimDuzenleyici.Etiket.Sayaclar[i].Adim.ToString()),
                        new ListViewItem.ListViewSubItem(this.lstSayaclar.Items[i], tasarimDuzenleyici.Etiket.Sayaclar[i].Baslangic.ToString()),
                        new ListViewItem.ListViewSubItem(this.lstSayaclar.Items[i], tasarimDuzenleyici.Etiket.Sayaclar[i].Hizalama.ToString()),
                        new ListViewItem.ListViewSubItem(this.lstSayaclar.Items[i], tasarimDuzenleyici.Etiket.Sayaclar[i].Aciklama)});
                // The check box mirrors Kullan, and the row colour follows it.
                this.lstSayaclar.Items[i].Checked = tasarimDuzenleyici.Etiket.Sayaclar[i].Kullan;
                if (lstSayaclar.Items[i].Checked)
                    this.lstSayaclar.Items[i].BackColor = clrSecili;
                else
                    this.lstSayaclar.Items[i].BackColor = clrNormal;
            }
        }

        private void lstSayaclar_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstSayaclar.SelectedItems.Count != 0)
            {
                iSecilenIndex = lstSayaclar.SelectedItems[0].Index;

                txtUzunluk.Text = "";
                txtAciklama.Text = "";
                cmbHizalama.Text = "";
                txtAdim.Text = "";

                // 1. kolon
                txtUzunluk.Visible = true;
                // Each editor starts where the previous column ends: with the first three columns
                // 40 pixels wide, txtUzunluk sits at 40, txtAdim at 80 and txtBaslangic at 120.
                txtUzunluk.Left = lstSayaclar.Columns[0].Width;
                txtUzunluk.Width = lstSayaclar.Columns[1].Width;
                // Top follows the selected row's bounds, and the list does not scroll, so the
                // overlay stays on that row.
                txtUzunluk.Top = lstSayaclar.SelectedItems[0].Bounds.Top;
                // Rows built by ListeGuncelle carry six cells (the number plus five values), so
                // sub-items 1 to 5 exist once the count is above 1.
                if (lstSayaclar.SelectedItems[0].SubItems.Count > 1)
                    txtUzunluk.Text = lstSayaclar.SelectedItems[0].SubItems[1].Text;
                // 2. kolon
                txtAdim.Visible = true;
                txtAdim.Left = txtUzunluk.Left + lstSayaclar.Columns[1].Width;
                txtAdim.Width = lstSayaclar.Columns[2].Width;
                txtAdim.Top = lstSayaclar.SelectedItems[0].Bounds.Top;
                if (lstSayaclar.SelectedItems[0].SubItems.Count > 1)
                    txtAdim.Text = lstSayaclar.SelectedItems[0].SubItems[2].Text;
                // 3. kolon
                txtBaslangic.Visible = true;
                txtBaslangic.Left = txtAdim.Left + lstSayaclar.Columns[2].Width;
                txtBaslangic.Width = lstSayaclar.Columns[3].Width;
                txtBaslangic.Top = lstSayaclar.SelectedItems[0].Bounds.Top;
                if (lstSayaclar.SelectedItems[0].SubItems.Count > 1)
                    txtBaslangic.Text = lstSayaclar.SelectedItems[0].SubItems[3].Text;
                // 4. kolon
                cmbHizalama.Visible = true;
                cmbHizalama.Left = txtBaslangic.Left + lstSayaclar.Columns[3].Width;
                cmbHizalama.Width = lstSayaclar.Columns[4].Width;
                cmbHizalama.Top = lstSayaclar.SelectedItems[0].Bounds.Top;
                // Setting Text on a drop-down-list combo selects the matching item among N, R, L
                // and C, which SayacDegistir later reads through SelectedItem.
                if (lstSayaclar.SelectedItems[0].SubItems.Count > 1)
                    cmbHizalama.Text = lstSayaclar.SelectedItems[0].SubItems[4].Text;
                // 5. kolon
                txtAciklama.Visible = true;
                txtAciklama.Left = cmbHizalama.Left + lstSayaclar.Columns[4].Width;
                txtAciklama.Width = lstSayaclar.Columns[5].Width;
                txtAciklama.Top = lstSayaclar.SelectedItems[0].Bounds.Top;
                if (lstSayaclar.SelectedItems[0].SubItems.Count > 1)
                    txtAciklama.Text = lstSayaclar.SelectedItems[0].SubItems[5].Text;
            }
            else
            {
                // With nothing selected, all editors hide and later commits are ignored.
                iSecilenIndex = -1;

                txtUzunluk.Visible = false;
                cmbHizalama.Visible = false;
                txtAciklama.Visible = false;
                txtAdim.Visible = false;
                txtBaslangic.Visible = false;
            }
        }

        private void SayacDegistir()
        {
            if (iSecilenIndex >= 0)
            {
                int adim; 
                // If step, start or length is not an integer, the method returns silently and the
                // stored counter keeps its old values, so the list keeps showing them.
                if(!int.TryParse(txtAdim.Text,out adim))
                    return;
                int bas;
                if (!int.TryParse(txtBaslangic.Text, out bas))
                    return;
                int u;
                if (!int.TryParse(txtUzunluk.Text, out u))
                    return;

                // bilgileri al
                tasarimDuzenleyici.Etiket.Sayaclar[iSecilenIndex] = new CSayac(iSecilenIndex + 1,
                    u,
                    (MetinHizalama)Enum.Parse(typeof(MetinHizalama), Convert.ToString(cmbHizalama.SelectedItem), true),
                    txtAciklama.Text,adim,bas,lstSayaclar.Items[iSecilenIndex].Checked);
            }
        }

        private void cmbHizalama_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SayacDegistir();
            ListeGuncelle();
        }

        /// <summary>
        /// Runs when focus leaves any of the four text editors; the edit is never cancelled.
        /// </summary>
        private void Sayac_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SayacDegistir();
            ListeGuncelle();
        }

        private void SayacKontrol_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits from the editors and from the list itself.
            if (e.KeyCode == Keys.Return)
            {
                SayacDegistir();
                ListeGuncelle();
            }
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lstSayaclar_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Matching is by string form: a text object whose data source is Sayac and whose
            // counter prints the same as this one keeps the counter in use.
            CSayac bultutulan = tasarimDuzenleyici.Etiket.Sayaclar[e.Index];
            foreach (CSurfaceObject item in tasarimDuzenleyici.KontrolListesi)
            {
                CSurfaceText s = item as CSurfaceText;
                if (s != null)
                {
                    // Sayac kullanılıyorsa, işaret kaldıramaz.
                    if (s.VeriKaynagi == KontrolVeriTipi.Sayac && bultutulan.ToString() == s.Sayac.ToString())
                    {
                        // Forcing the new state back to Checked blocks the uncheck and skips the
                        // model update, so Kullan stays true.
                        e.NewValue = CheckState.Checked;
                        return;
                    }
                }
            }
            // bilgileri al
            tasarimDuzenleyici.Etiket.Sayaclar[e.Index] = new CSayac(e.Index + 1,
                tasarimDuzenleyici.Etiket.Sayaclar[e.Index].Uzunluk,
                tasarimDuzenleyici.Etiket.Sayaclar[e.Index].Hizalama,
                tasarimDuzenleyici.Etiket.Sayaclar[e.Index].Aciklama,
                tasarimDuzenleyici.Etiket.Sayaclar[e.Index].Adim,
                tasarimDuzenleyici.Etiket.Sayaclar[e.Index].Baslangic,
                e.NewValue == CheckState.Checked);
            if (tasarimDuzenleyici.Etiket.Sayaclar[e.Index].Kullan)
                this.lstSayaclar.Items[e.Index].BackColor = clrSecili;
            else
                this.lstSayaclar.Items[e.Index].BackColor = clrNormal;
        }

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
            this.txtUzunluk = new NOTextBox();
            this.cmbHizalama = new ComboBox();
            this.txtAciklama = new TextBox();
            this.panel1 = new Panel();
            this.txtBaslangic = new NOTextBox();
            this.txtAdim = new NOTextBox();
            this.lstSayaclar = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.btnKapat = new Button();
            this.label5 = new Label();
            this.label6 = new Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtUzunluk
            // 
            this.txtUzunluk.BackColor = Color.LemonChiffon;
            this.txtUzunluk.BorderStyle = BorderStyle.FixedSingle;
            this.txtUzunluk.Location = new Point(73, 231);
            this.txtUzunluk.MaxLength = 2;
            this.txtUzunluk.Name = "txtUzunluk";
            this.txtUzunluk.Size = new Size(59, 22);
            this.txtUzunluk.TabIndex = 0;
            this.txtUzunluk.Visible = false;
            this.txtUzunluk.KeyDown += new KeyEventHandler(this.SayacKontrol_KeyDown);
            this.txtUzunluk.Validating += new System.ComponentModel.CancelEventHandler(this.Sayac_Validating);
            // 
            // cmbHizalama
            // 
            this.cmbHizalama.BackColor = Color.Khaki;
            this.cmbHizalama.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbHizalama.FormattingEnabled = true;
            this.cmbHizalama.Items.AddRange(new object[] { "N", "R", "L", "C" });
            this.cmbHizalama.Location = new Point(268, 231);
            this.cmbHizalama.Name = "cmbHizalama";
            this.cmbHizalama.Size = new Size(61, 22);
            this.cmbHizalama.TabIndex = 3;
            this.cmbHizalama.Visible = false;
            this.cmbHizalama.SelectionChangeCommitted += new EventHandler(this.cmbHizalama_SelectionChangeCommitted);
            // 
            // txtAciklama
            // 
            this.txtAciklama.BackColor = Color.Moccasin;
            this.txtAciklama.BorderStyle = BorderStyle.FixedSingle;
            this.txtAciklama.Location = new Point(335, 231);
            this.txtAciklama.MaxLength = MAX_ACIKLAMAUZUNLUK;
            this.txtAciklama.Name = "txtAciklama";
            this.txtAciklama.Size = new Size(59, 22);
            this.txtAciklama.TabIndex = 4;
            this.txtAciklama.Visible = false;
            this.txtAciklama.KeyDown += new KeyEventHandler(this.SayacKontrol_KeyDown);
            this.txtAciklama.Validating += new System.ComponentModel.CancelEventHandler(this.Sayac_Validating);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.cmbHizalama);
            this.panel1.Controls.Add(this.txtAciklama);
            this.panel1.Controls.Add(this.txtBaslangic);
            this.panel1.Controls.Add(this.txtAdim);
            this.panel1.Controls.Add(this.txtUzunluk);
            this.panel1.Controls.Add(this.lstSayaclar);
            this.panel1.Location = new Point(12, 21);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(420, 276);
            this.panel1.TabIndex = 3;
            // 
            // txtBaslangic
            // 
            this.txtBaslangic.BackColor = Color.LemonChiffon;
            this.txtBaslangic.BorderStyle = BorderStyle.FixedSingle;
            this.txtBaslangic.Location = new Point(203, 231);
            this.txtBaslangic.MaxLength = 2;
            this.txtBaslangic.Name = "txtBaslangic";
            this.txtBaslangic.Size = new Size(59, 22);
            this.txtBaslangic.TabIndex = 2;
            this.txtBaslangic.Visible = false;
            this.txtBaslangic.KeyDown += new KeyEventHandler(this.SayacKontrol_KeyDown);
            this.txtBaslangic.Validating += new System.ComponentModel.CancelEventHandler(this.Sayac_Validating);
            // 
            // txtAdim
            // 
            this.txtAdim.BackColor = Color.LemonChiffon;
            this.txtAdim.BorderStyle = BorderStyle.FixedSingle;
            this.txtAdim.Location = new Point(138, 231);
            this.txtAdim.MaxLength = 2;
            this.txtAdim.Name = "txtAdim";
            this.txtAdim.Size = new Size(59, 22);
            this.txtAdim.TabIndex = 1;
            this.txtAdim.Visible = false;
            this.txtAdim.KeyDown += new KeyEventHandler(this.SayacKontrol_KeyDown);
            this.txtAdim.Validating += new System.ComponentModel.CancelEventHandler(this.Sayac_Validating);
            // 
            // lstSayaclar
            // 
            this.lstSayaclar.BorderStyle = BorderStyle.None;
            this.lstSayaclar.CheckBoxes = true;
            this.lstSayaclar.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2,
                this.columnHeader3,
                this.columnHeader4,
                this.columnHeader5,
                this.columnHeader6});
            this.lstSayaclar.Font = new Font("Tahoma", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.lstSayaclar.FullRowSelect = true;
            this.lstSayaclar.HeaderStyle = ColumnHeaderStyle.None;
            this.lstSayaclar.HideSelection = false;
            this.lstSayaclar.Location = new Point(0, 0);
            this.lstSayaclar.MultiSelect = false;
            this.lstSayaclar.Name = "lstSayaclar";
            this.lstSayaclar.Scrollable = false;
            this.lstSayaclar.Size = new Size(417, 273);
            this.lstSayaclar.TabIndex = 1;
            this.lstSayaclar.UseCompatibleStateImageBehavior = false;
            this.lstSayaclar.View = View.Details;
            this.lstSayaclar.SelectedIndexChanged += new EventHandler(this.lstSayaclar_SelectedIndexChanged);
            this.lstSayaclar.ItemCheck += new ItemCheckEventHandler(this.lstSayaclar_ItemCheck);
            this.lstSayaclar.KeyDown += new KeyEventHandler(this.SayacKontrol_KeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 40;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Width = 40;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Width = 150;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.label1.Location = new Point(51, 4);
            this.label1.Name = "label1";
            this.label1.Size = new Size(44, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Uzunluk";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.label2.Location = new Point(202, 4);
            this.label2.Name = "label2";
            this.label2.Size = new Size(49, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Hizalama";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.label3.Location = new Point(267, 4);
            this.label3.Name = "label3";
            this.label3.Size = new Size(48, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Açıklama";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.label4.Location = new Point(14, 4);
            this.label4.Name = "label4";
            this.label4.Size = new Size(35, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Kullan";
            // 
            // btnKapat
            // 
            this.btnKapat.Location = new Point(348, 301);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new Size(75, 23);
            this.btnKapat.TabIndex = 0;
            this.btnKapat.Text = "&Kapat";
            this.btnKapat.UseVisualStyleBackColor = true;
            this.btnKapat.Click += new EventHandler(this.btnKapat_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.label5.Location = new Point(100, 4);
            this.label5.Name = "label5";
            this.label5.Size = new Size(30, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Adım";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.label6.Location = new Point(139, 4);
            this.label6.Name = "label6";
            this.label6.Size = new Size(51, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Başlangıç";
            // 
            // frmSayaclar
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnKapat;
            this.ClientSize = new Size(435, 326);
            this.Controls.Add(this.btnKapat);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "frmSayaclar";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Sayaçlar";
            this.Load += new EventHandler(this.frmSayaclar_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
