/*
 * Main MDI window of the editor: its toolbar creates, opens, saves and prints design windows
 * (frmContainer) that run as MDI children. The active design is shared through
 * ProgramWindows.FAktifDizayn, which the open handler sets and the save, print, resize and
 * label-menu handlers read. Toolbar items that need a design start disabled in the designer and
 * are switched together by EnableFormMenus and DisableFormMenus. Each handler catches its own
 * exceptions and shows them in a message box; save and print also write them to the status bar.
 */
using System;
using System.Windows.Forms;


using SolveVel.Genel;

using System.Threading;

namespace SolveVel
{
    partial class frmEditor:Form
    {
        public frmEditor()
        {
            this.InitializeComponent();
            // Mono lays the tool strip's text box out 1 px wide; its box keeps the designer's width.
            ttxtOran.Control.MinimumSize = new System.Drawing.Size(60, 0);
        }
        /// <summary>
        /// The tool window gets this form as its owner, so it stays above the editor and is closed
        /// with it.
        /// </summary>
        private void frmEditor_Load(object sender, EventArgs e)
        {
            ProgramWindows.Ftool.Show(this);
        }
        

        /// <summary>
        /// Turns off the five toolbar items that need an active design; EnableFormMenus switches
        /// the same five, so an item added to one must be added to the other.
        /// </summary>
        internal void DisableFormMenus()
        {
            tbtnKaydet.Enabled = false;
            tbtnYaziciyaGonder.Enabled = false;
            
            tbtnTamBoyut.Enabled = false;
            tbtnYaziciOzellikleri.Enabled = false;
            tbtnEtiket.Enabled = false;
        }
        internal void EnableFormMenus()
        {
            tbtnKaydet.Enabled = true;
            tbtnYaziciyaGonder.Enabled = true;
            
            tbtnTamBoyut.Enabled = true;
            tbtnYaziciOzellikleri.Enabled = true;
            tbtnEtiket.Enabled = true;
        }
        
        /// <summary>
        /// Saves the active design and does nothing when none is active. The path comes from the
        /// open-file dialog, whose CheckFileExists is false, so a new file name can be typed.
        /// </summary>
        private void tbtnKaydet_Click(object sender, EventArgs e)
        {
            try
            {
                if (ProgramWindows.FAktifDizayn == null)
                {
                    return;
                }
                // dosya yolu sorulacak
                openFile.FileName = "";
                openFile.Title = "Kaydetmek için dosya seçin";
                openFile.Filter = "*.Tlbl|*.Tlbl";
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    ProgramWindows.FAktifDizayn.Kaydet(openFile.FileName);
                }
            }
            catch (Exception ex)
            {
                this.DurumCubugunaYaz("Hata", ex.Message);
                ZenreTec.ShowErrorMessage(ex.Message, "HATA");
            }
        }

        /// <summary>
        /// Opens a file into a new design window. The dialog's filter is not reset here, so it
        /// keeps whatever a previous save set.
        /// </summary>
        private void tbtnAc_Click(object sender, EventArgs e)
        {
            try
            {
                                
                // Clearing the name keeps the previous path, or the designer's default name, out
                // of the dialog.
                openFile.FileName = "";
                openFile.Title = "Etiket dosyasını seçin";

                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    
                    // The window becomes the active design and is shown before loading; if the
                    // file cannot be read as a label, Yukle closes it again.
                    ProgramWindows.FAktifDizayn =  new SolveVel.frmContainer();
                    ProgramWindows.FAktifDizayn.MdiParent = this;
                    ProgramWindows.FAktifDizayn.Show();
                    ProgramWindows.FAktifDizayn.Yukle(openFile.FileName);
                    
                }
            }
            catch (Exception ex)
            {
                ZenreTec.ShowErrorMessage(ex.Message, "HATA");
            }
        }

        /// <summary>
        /// Prints the active design while a wait dialog runs on its own thread. The button is
        /// disabled for the duration and re-enabled in finally, including the early return when no
        /// design is active.
        /// </summary>
        private void tbtnYazdir_Click(object sender, EventArgs e)
        {
            System.Threading.Thread t = null;
            try
            {
                this.tbtnYaziciyaGonder.Enabled = false;
               
                if (ProgramWindows.FAktifDizayn == null)
                {
                    return;
                }
                // The thread returned here is aborted in finally once printing ends.
                t = Program.ShowWaitDialog();
                ProgramWindows.FAktifDizayn.Yazdir();
                
            }
            catch (Exception ex)
            {
                t.Abort(); 
                t = null;
                this.DurumCubugunaYaz("Hata", ex.Message);
                ZenreTec.ShowErrorMessage(ex.Message, "HATA");
            }
            finally { 
                this.tbtnYaziciyaGonder.Enabled = true;
                if (t != null)
                    t.Abort();
            }
        }

        /// <summary>
        /// For example ("Hata", "x") shows "Hata :" and "x"; DoEvents repaints the strip before a
        /// following modal message box blocks the UI thread.
        /// </summary>
        private void DurumCubugunaYaz(string s1, string s2)
        {
            tstatus1.Text = s1 + " :";
            tstatus2.Text = s2;
            Application.DoEvents();
        }

        private void mnuCikis_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Creates an empty design window; it is not assigned to FAktifDizayn here.
        /// </summary>
        private void btnYeni_Click(object sender, EventArgs e)
        {


            SolveVel.frmContainer fr = new SolveVel.frmContainer();
            fr.MdiParent = this;
            fr.Show();
            
        }

        private void tbtnHakkinda_Click(object sender, EventArgs e)
        {
            SolveVel.Form_Classes.frmHakkinda fr = new SolveVel.Form_Classes.frmHakkinda();
            fr.ShowDialog(this);
           
        }

        

        /// <summary>
        /// Scale 1.0 shows the active design at full size.
        /// </summary>
        private void tbtnTamBoyut_Click(object sender, EventArgs e)
        {
            if (ProgramWindows.FAktifDizayn != null)
            {
                ProgramWindows.FAktifDizayn.Boyutlandir(1.0f);
            }
        }
      
        private void tbtnYazici_Click(object sender, EventArgs e)
        {
            SolveVel.Form_Classes.frmYazicilar fr = new SolveVel.Form_Classes.frmYazicilar();
            fr.ShowDialog();
            
        }

        private void tbtnEtiket_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Edits the page layout of the active design's editor object in a modal dialog owned by
        /// this window.
        /// </summary>
        private void tbtnSayfa_Click(object sender, EventArgs e)
        {
            SolveVel.Form_Classes.frmSayfaYapisi fr = new SolveVel.Form_Classes.frmSayfaYapisi(ProgramWindows.FAktifDizayn.TasarimDuzenleyici);
            fr.ShowDialog(this);
        }

        /// <summary>
        /// Disposed right after ShowDialog returns, because a form shown modally is not disposed
        /// when it closes.
        /// </summary>
        private void tbtnDegiskenGoster_Click(object sender, EventArgs e)
        {
            SolveVel.frmDegiskenler fr = new SolveVel.frmDegiskenler(ProgramWindows.FAktifDizayn.TasarimDuzenleyici);
            fr.ShowDialog();
            fr.Dispose();
        }

       

        /// <summary>
        /// Follows the same pattern as the variables dialog, working on the active design's editor
        /// object.
        /// </summary>
        private void tsmnuSayac_Click(object sender, EventArgs e)
        {
            SolveVel.frmSayaclar fr = new SolveVel.frmSayaclar(ProgramWindows.FAktifDizayn.TasarimDuzenleyici);
            fr.ShowDialog();
            fr.Dispose();
        }
    }
}
