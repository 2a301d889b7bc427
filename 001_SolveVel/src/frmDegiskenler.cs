/*
 * A dialog for editing the label's variable list, `tasarimDuzenleyici.Etiket.Degiskenler`, shown
 * as a checkbox ListView. Each row shows length, alignment, description and a fixed name taken
 * from `varInfo`. Selecting a row places three editors over its cells. Committing an edit through
 * Enter, validation or an alignment pick calls `DegiskenDegistir`, which replaces the `CDegisken`
 * at `iSecilenIndex` with a new instance; `ListeGuncelle` then rebuilds every row from the model.
 * Ticking a row toggles `Kullan`, except that a variable bound to any `CSurfaceText` whose data
 * source is `KontrolVeriTipi.Degisken` is held checked.
 */
namespace SolveVel {
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using SolveVel.Classes;

    public partial class frmDegiskenler : Form {

        #region Sabitler
        /// <summary>
        /// Açıklama için maksimum karakter uzunluğu.
        /// </summary>
        private const int MAX_ACIKLAMAUZUNLUK = 25;
        /// <summary>
        /// Değişken için maksimum karakter uzunluğu.
        /// </summary>
        private const int MAX_DEGISKENUZUNLUK = 63;
        #endregion

        #region Nesneler
        /// <summary>
        /// Tasarım düzenleyici nesnesi.
        /// </summary>
        private ITasarimDuzenleyici tasarimDuzenleyici;

        /// <summary>
        /// Değişkenler için uzunluk, hizalama ve açıklama bilgilerinin gösterildiği listede
        /// seçilmiş olan satırın numarası.
        /// </summary>
        private int iSecilenIndex = -1;
        /// <summary>
        /// Maps row index (0 to 40) to the name shown in the last column; filled on Load and read
        /// through `GetVariableInfo`.
        /// </summary>
        Hashtable varInfo = new Hashtable();
        #endregion 
        #region sinif icindeki degiskenler

        /// <summary>
        /// Back color for rows whose variable is in use (checked); `clrNormal` is used for the
        /// rest.
        /// </summary>
        Color clrSecili = Color.LightGray;
        Color clrNormal = Color.White;
        #endregion
        /// <summary>
        /// Only stores the editor here; its label data is first read on Load, when the list is
        /// built.
        /// </summary>
        internal frmDegiskenler(ITasarimDuzenleyici TasarimDuzenleyici) {
            tasarimDuzenleyici = TasarimDuzenleyici;
            InitializeComponent();
        }

        protected override void DefWndProc (ref Message m) {
            base.DefWndProc(ref m);
        }

        private void frmDegiskenler_Load(object sender, EventArgs e)
        {
            // Keys must stay contiguous from 0, because `GetVariableInfo` treats any index below
            // `varInfo.Count` as present.
            varInfo.Add(0, "Dara");
            varInfo.Add(1, "Brüt");
            varInfo.Add(2, "Net");
            varInfo.Add(3, "Birim Fiyat");
            varInfo.Add(4, "Tutar");
            varInfo.Add(5, "Ürün No");
            varInfo.Add(6, "Fiş No");
            varInfo.Add(7, "Kalem");
            varInfo.Add(8, "Birim");
            varInfo.Add(9, "Ürün Adı");
            varInfo.Add(10, "Barkod");
            varInfo.Add(11, "Operatör No");
            varInfo.Add(12, "Cihaz No");
            varInfo.Add(13, "Sıfırlanabilir Sayaç");
            varInfo.Add(14, "Tarih");
            varInfo.Add(15, "Saat");
            varInfo.Add(16, "Ürün Darası");
		    varInfo.Add(17, "Son Kullanma Tarihi");
		    varInfo.Add(18, "Ürün Kod");
		    varInfo.Add(19, "Parti No");
		    varInfo.Add(20, "Platform Tipi");
		    varInfo.Add(21, "Ürün Metin 1");
		    varInfo.Add(22, "Ürün Metin 2");
		    varInfo.Add(23, "Ürün Metin 3");
		    varInfo.Add(24, "Ürün Metin 4");
		    varInfo.Add(25, "Ürün Metin 5");
		    varInfo.Add(26, "Ürün Metin 6");
		    varInfo.Add(27, "Ürün Metin 7");
		    varInfo.Add(28, "Ürün Metin 8");
		    varInfo.Add(29, "Ürün Metin 9");
		    varInfo.Add(30, "Ürün Metin 10");
		    varInfo.Add(31, "Ürün Metin 11");
		    varInfo.Add(32, "Ürün Metin 12");
		    varInfo.Add(33, "Ürün Metin 13");
		    varInfo.Add(34, "Ürün Metin 14");
		    varInfo.Add(35, "Ürün Metin 15");
		    varInfo.Add(36, "Ürün Metin 16");
		    varInfo.Add(37, "Ürün Metin 17");
		    varInfo.Add(38, "Ürün Metin 18");
		    varInfo.Add(39, "Ürün Metin 19");
		    varInfo.Add(40, "Ürün Metin 20");

            // Adding the editors to the list's `Controls` moves them out of `panel1`, so their
            // `Left`/`Top` are in list coordinates, matching the item `Bounds` used when a row is
            // selected.
            lstDegiskenler.Controls.Add(this.txtUzunluk);
            lstDegiskenler.Controls.Add(this.cmbHizalama);
            lstDegiskenler.Controls.Add(this.txtAciklama);
            // Must run after `varInfo` is filled, since each row's last column is read from it.
            ListeGuncelle();	
            
        }
        /// <summary>
        /// Rows beyond the named entries get an empty name; e.g. `VarNo` 41 or -1 returns
        /// `String.Empty`.
        /// </summary>
        private string GetVariableInfo(int VarNo)
        {
            if (VarNo >= 0 && VarNo < varInfo.Count)
                return varInfo[VarNo].ToString();
		    else
			    return String.Empty;
        }
        /// <summary>
        /// Clears and rebuilds all rows. Row i shows "i+1", then sub-items 1 to 4: length,
        /// alignment, description and the `varInfo` name; the editors read sub-items 1 to 3 by
        /// these positions.
        /// </summary>
        private void ListeGuncelle() {
            lstDegiskenler.Items.Clear();
            for (int i = 0; i < tasarimDuzenleyici.Etiket.Degiskenler.Count; i++) {
                lstDegiskenler.Items.Add((i + 1).ToString());
                lstDegiskenler.Items[i].SubItems.AddRange(new ListViewItem.ListViewSubItem[] {
                     new ListViewItem.ListViewSubItem(lstDegiskenler.Items[i], tasarimDuzenleyici.Etiket.Degiskenler[i].Uzunluk.ToString()), 
                     new ListViewItem.ListViewSubItem(lstDegiskenler.Items[i], tasarimDuzenleyici.Etiket.Degiskenler[i].Hizalama.ToString()), 
                     new ListViewItem.ListViewSubItem(lstDegiskenler.Items[i], tasarimDuzenleyici.Etiket.Degiskenler[i].Aciklama),
                     new ListViewItem.ListViewSubItem(lstDegiskenler.Items[i], GetVariableInfo(i))
                    } 
                  );

                // The checkbox and row color both follow the model's `Kullan` flag.
                lstDegiskenler.Items[i].Checked = tasarimDuzenleyici.Etiket.Degiskenler[i].Kullan;

                if (lstDegiskenler.Items[i].Checked)
                {
                    lstDegiskenler.Items[i].BackColor = clrSecili;
                }
                else
                {
                    lstDegiskenler.Items[i].BackColor = clrNormal;
                }
            }
        }
        /// <summary>
        /// Editors are laid end to end from summed column widths. With the designer's first column
        /// at 51 and the default width of 60 for the next two, lengths start at 51, alignment at
        /// 111 and description at 171, all at the selected row's top.
        /// </summary>
        private void lstDegiskenler_SelectedIndexChanged(object sender, EventArgs e) {
            if (lstDegiskenler.SelectedItems.Count != 0) {
                //Önce seçili satırın ne olduğuna bir bakalım
                iSecilenIndex = lstDegiskenler.SelectedItems[0].Index;
                txtUzunluk.Text = "";
                txtAciklama.Text = "";
                cmbHizalama.Text = "";
                txtUzunluk.Visible = true;
                txtUzunluk.Left = lstDegiskenler.Columns[0].Width;
                txtUzunluk.Width = lstDegiskenler.Columns[1].Width;
                txtUzunluk.Top = lstDegiskenler.SelectedItems[0].Bounds.Top;
                if (lstDegiskenler.SelectedItems[0].SubItems.Count > 1) {
                    txtUzunluk.Text = lstDegiskenler.SelectedItems[0].SubItems[1].Text;
                }
                //Uzunluk kontrolünü yukarı taşı

                cmbHizalama.Visible = true;
                cmbHizalama.Left = txtUzunluk.Left + lstDegiskenler.Columns[1].Width;
                cmbHizalama.Width = lstDegiskenler.Columns[2].Width;
                cmbHizalama.Top = lstDegiskenler.SelectedItems[0].Bounds.Top;
                if (lstDegiskenler.SelectedItems[0].SubItems.Count > 2) {
                    cmbHizalama.Text = lstDegiskenler.SelectedItems[0].SubItems[2].Text;
                }
                //Hizalama kontrolünü yukarı taşı

                txtAciklama.Visible = true;
                txtAciklama.Left = cmbHizalama.Left + lstDegiskenler.Columns[2].Width;
                txtAciklama.Width = lstDegiskenler.Columns[3].Width;
                txtAciklama.Top = lstDegiskenler.SelectedItems[0].Bounds.Top;
                if (lstDegiskenler.SelectedItems[0].SubItems.Count > 3) {
                    txtAciklama.Text = lstDegiskenler.SelectedItems[0].SubItems[3].Text;
                }
                //Açıklama kontrolünü yukarı taşı
            }
            else {
                //Hiçbir şey seçili değilse tüm kontrolleri 
                //sakla
                iSecilenIndex = -1;
                txtUzunluk.Visible = false;
                cmbHizalama.Visible = false;
                txtAciklama.Visible = false;
            }
        }
        /// <summary>
        /// The list is 1500 pixels tall and not itself scrollable, so the surrounding auto-scroll
        /// panel does the scrolling.
        /// </summary>
        private void panel1_Scroll(object sender, ScrollEventArgs e) {
            //Eğer ListView kayarsa seçilen kontrolleri de takip etsinler
            ScrollControlIntoView(lstDegiskenler);
        }
        /// <summary>
        /// Commits all three editors at once. A length that is empty, non-numeric or 0 parses to 0
        /// and drops the whole edit, including alignment and description.
        /// </summary>
        private void DegiskenDegistir() {
            if (iSecilenIndex >= 0) {
                int iUzunluk;

                int.TryParse(txtUzunluk.Text , out iUzunluk);
                                
                if (iUzunluk == 0)
                    return;

                // The selected item names a MetinHizalama member; Text may still hold the previous
                // item during SelectionChangeCommitted. The on/off state is taken from the list row.
                tasarimDuzenleyici.Etiket.Degiskenler[iSecilenIndex] 
                    = new CDegisken(iSecilenIndex, iUzunluk, (MetinHizalama)Enum.Parse(typeof(MetinHizalama), Convert.ToString(cmbHizalama.SelectedItem), true), txtAciklama.Text, lstDegiskenler.Items[iSecilenIndex].Checked);
            }
        }
        /// <summary>
        /// Each commit path saves first and then rebuilds, so the row shows what was actually
        /// stored.
        /// </summary>
        private void cmbHizalama_SelectionChangeCommitted(object sender, EventArgs e) {
            DegiskenDegistir();
            ListeGuncelle();
        }
        /// <summary>
        /// Also wired to the description box, so leaving either text box commits the row.
        /// </summary>
        private void txtUzunluk_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            DegiskenDegistir();
            ListeGuncelle();
        }
        /// <summary>
        /// Shared by both text boxes; only Enter commits, other keys pass through.
        /// </summary>
        private void txtUzunluk_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                DegiskenDegistir();
                ListeGuncelle();
            }
        }

        private void btnKapat_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// `ItemCheck` fires before the state changes, so overriding `e.NewValue` decides the final
        /// state. A variable used by any design element is forced to stay checked, and the model is
        /// left unchanged.
        /// </summary>
        private void lstDegiskenler_ItemCheck(object sender, ItemCheckEventArgs e) {

            SolveVel.Classes.CDegisken Degisken = tasarimDuzenleyici.Etiket.Degiskenler[e.Index];
            SolveVel.CSurfaceText surfaceText;
            foreach (CSurfaceObject SurfaceObject in tasarimDuzenleyici.KontrolListesi)
            {
                surfaceText = SurfaceObject as CSurfaceText;
                if (surfaceText != null &&
                    surfaceText.VeriKaynagi == KontrolVeriTipi.Degisken)
                {
                    // Matching is by the text of `ToString()`, not by reference or index.
                    if (Degisken.ToString() == surfaceText.Degisken.ToString())
                    {
                        e.NewValue = CheckState.Checked;
                        return;
                    }
 
                }
            }
                


            // Rebuilds the entry with the same length, alignment and description and only the new
            // in-use state, then recolors the row to match.
            tasarimDuzenleyici.Etiket.Degiskenler[e.Index] = new SolveVel.Classes.CDegisken(e.Index, tasarimDuzenleyici.Etiket.Degiskenler[e.Index].Uzunluk, tasarimDuzenleyici.Etiket.Degiskenler[e.Index].Hizalama, tasarimDuzenleyici.Etiket.Degiskenler[e.Index].Aciklama, e.NewValue == CheckState.Checked);
            if (tasarimDuzenleyici.Etiket.Degiskenler[e.Index].Kullan)
            {
                lstDegiskenler.Items[e.Index].BackColor = clrSecili;
            }
            else
            {
                lstDegiskenler.Items[e.Index].BackColor = clrNormal;
            }
        }
    }
}
