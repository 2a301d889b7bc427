/*
 * Edits one CSurfaceText in a dialog: its font, size, printer multipliers, text direction,
 * position and data source (fixed text, variable, counter, date or time). The caller must set
 * SurfaceText before the form is shown. Load copies that object's values into the controls, and
 * setting the font and data source combos there fires their SelectedIndexChanged handlers, which
 * rebuild the size list and swap the visible panel. Tamam checks the inputs, builds a new CFont
 * and writes everything back into the same object, and into the label's variable or counter list,
 * before closing; İptal closes without touching it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolveVel.Genel;
using SolveVel.Classes;

namespace SolveVel
{
    public partial class frmMetinOzellik : Form
    {
        /// <summary>
        /// Fills the lists that do not depend on the edited object; the label's variables and
        /// counters are loaded in Load, once SurfaceText is known.
        /// </summary>
        public frmMetinOzellik()
        {
            InitializeComponent();           
            Array MetinYonuListesi = Enum.GetValues(typeof(MetinYonu));
            foreach (object o in MetinYonuListesi)
                cmbMetinYonu.Items.Add(o);
            foreach (string s in CFont.WindowsFontNameCache)
                cmbFont.Items.Add(s);
            // The printer font group is added as one extra entry after the Windows font names, so
            // every later check tells the two groups apart by comparing cmbFont's text with this
            // name.
            cmbFont.Items.Add (CFont.MetinFontGrubu.Yazici.ToString());
      
            // The names are added as strings, so the data source is later matched and parsed by
            // text rather than by enum value.
            string[] girdiler  = Enum.GetNames(typeof(KontrolVeriTipi));
            cmbVeriKaynagi.Items.AddRange(girdiler);
        }
        private void btnİptal_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The object being edited; it is changed in place on Tamam, so the caller reads the result
        /// from the same instance.
        /// </summary>
        CSurfaceText pSurfaceText;
        internal CSurfaceText SurfaceText
        {
            get { return pSurfaceText; }
            set { pSurfaceText = value; }
        }

        /// <summary>
        /// Order matters here: the date combos get defaults before the stored format overrides
        /// them, and the font sizes and multipliers are set after cmbFont.Text, because changing
        /// the font fires cmbFont_SelectedIndexChanged, which resets them to their first items.
        /// </summary>
        private void frmMetinOzellik_Load(object sender, EventArgs e)
        {
            if (pSurfaceText==null)
            {
                throw new System.ArgumentException("SurfaceText nesnesi gösterilmeden önce ayarlanmalıdır.");
            }

            // Setting SelectedIndex to 0 throws ArgumentOutOfRangeException on an empty list, so
            // the label must hold at least one variable and one counter.
            cmbDegiskenler.Items.Clear();
            foreach (SolveVel.Classes.CDegisken D in  pSurfaceText.Container.Etiket.Degiskenler)
                cmbDegiskenler.Items.Add(D);
            cmbDegiskenler.SelectedIndex = 0;

            cmbSayac.Items.Clear();
            foreach (SolveVel.Classes.CSayac S in pSurfaceText.Container.Etiket.Sayaclar)
                cmbSayac.Items.Add(S);
            cmbSayac.SelectedIndex = 0;

            // Defaults shown when the text is not a date: GG, AA, YYYY and no separator.
            cmbT1.SelectedIndex = 0;
            cmbT2.SelectedIndex = 1;
            cmbT3.SelectedIndex = 4;
            cmbAyrac.SelectedIndex = 0;
            GorunumuDegistir(pSurfaceText.Font.FontTipi);

            cmbMetinYonu.Text=pSurfaceText.Font.MetinYon.ToString ();
            // On these DropDownList combos, setting Text selects the matching item, which fires
            // cmbVeriKaynagi_SelectedIndexChanged and shows the right panel.
            cmbVeriKaynagi.Text =pSurfaceText.VeriKaynagi.ToString();
            if (pSurfaceText.VeriKaynagi==KontrolVeriTipi.Sabit)
            {
                txtMetin.Text = pSurfaceText.Metin;
            }
            else if (pSurfaceText.VeriKaynagi==KontrolVeriTipi.Degisken)
            {
                cmbDegiskenler.Text = pSurfaceText.Degisken.ToString ();
            }
            else if (pSurfaceText.VeriKaynagi==KontrolVeriTipi.Sayac)
            {
                cmbSayac.Text = pSurfaceText.Sayac.ToString();
            }
            else if (pSurfaceText.VeriKaynagi==KontrolVeriTipi.Tarih)
            {
                // TarihBicimiAl's three two-letter parts, with the separator between them when
                // there is one; the parts' lists follow the order of TarihBicimleri.
                string bicim = pSurfaceText.Bicim;
                // Example: "dd/mn/y4" has length 8, so adim is (8-2)/2 = 3, the separator is the
                // character at index 2, and the parts start at 0, 3 and 6; "ddmny4" has length 6,
                // so adim is 2, the separator is "yok" and the parts start at 0, 2 and 4.
                int adim = (bicim.Length - 2) / 2;
                cmbAyrac.Text = adim == 3 ? bicim.Substring(2, 1) : "yok";
                cmbT1.SelectedIndex = (int)Enum.Parse(typeof(TarihBicimleri), bicim.Substring(0, 2));
                cmbT2.SelectedIndex = (int)Enum.Parse(typeof(TarihBicimleri), bicim.Substring(adim, 2));
                cmbT3.SelectedIndex = (int)Enum.Parse(typeof(TarihBicimleri), bicim.Substring(2 * adim, 2));
            }

            if (pSurfaceText.Font.FontTipi==CFont.MetinFontGrubu.Yazici)
            {
                cmbFont.Text = CFont.MetinFontGrubu.Yazici.ToString();
                // The printer size is an enum whose ToString is its name, which matches the enum
                // items that GorunumuDegistir put in the list.
                cmbFontBoyutu.Text =  pSurfaceText.Font.Pfont.Size.ToString();
                 cmbXcarpani.Text =  pSurfaceText.Font.Pfont.XCarpani.ToString();
                cmbYcarpani.Text =  pSurfaceText.Font.Pfont.YCarpani.ToString();
            }
            else
            {
                 cmbFont.Text =  pSurfaceText.Font.TrueTypeFont.FontFamily.Name;
                cmbFontBoyutu.Text =  pSurfaceText.Font.TrueTypeFont.Size.ToString();
            }
            // The position is shown as text and parsed back with float.TryParse on Tamam.
            txtX.Text = pSurfaceText.Konum.X.ToString();
            txtY.Text = pSurfaceText.Konum.Y.ToString();

            // Asks the label editor to repaint.
            pSurfaceText.Container.Editor.Invalidate();

        }

        /// <summary>
        /// Rebuilds the font size list for the given font group; the default case leaves the
        /// controls unchanged.
        /// </summary>
        private void GorunumuDegistir(CFont.MetinFontGrubu gorunum)
        {
            switch (gorunum)
            {
                case CFont.MetinFontGrubu.Windows:
                    cmbFontBoyutu.Items.Clear();
                    // Windows sizes are the integers 8 to 72 plus 144, which is why btnTamam_Click
                    // can read the size with int.Parse.
                    for (int x = 8; x < 73; x++)
                    {
                        cmbFontBoyutu.Items.Add(x);
                    }
                    cmbFontBoyutu.Items.Add(144);
                    cmbXcarpani.Enabled = false;
                    cmbYcarpani.Enabled = false;
                    break;
                case CFont.MetinFontGrubu.Yazici:
                    cmbFontBoyutu.Items.Clear();
                    // Printer sizes are the enum values themselves, so btnTamam_Click can cast
                    // SelectedItem straight back to YAZICI_FONTBUYUKLUK.
                    Array girdiler = Enum.GetValues(typeof(YAZICI_FONTBUYUKLUK));
                    foreach (object o in girdiler)
                        cmbFontBoyutu.Items.Add(o);
                    // A change of group always resets the size and both multipliers to their first
                    // items ("1" for the multipliers).
                    cmbFontBoyutu.SelectedItem = cmbFontBoyutu.Items[0];
                    cmbXcarpani.Enabled = true;
                    cmbXcarpani.SelectedItem = cmbXcarpani.Items[0];
                    cmbYcarpani.Enabled = true;
                    cmbYcarpani.SelectedItem = cmbYcarpani.Items[0];
                    break;               
                default:
                    break;
            }            
        }
        /// <summary>
        /// The only test is whether the chosen entry is the printer group name; every other entry
        /// is treated as a Windows font family.
        /// </summary>
        private void cmbFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbFont.SelectedItem.ToString() == CFont.MetinFontGrubu.Yazici.ToString())
            {
                this.GorunumuDegistir(CFont.MetinFontGrubu.Yazici);
            }
            else
            this.GorunumuDegistir(CFont.MetinFontGrubu.Windows);
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            // Nothing is written back if FontKontrol fails.
            if (!this.FontKontrol()) return;
            // The position is read before anything is changed, so a wrong X or Y changes nothing.
            float x, y;
            if (!float.TryParse(txtX.Text, out x) || !float.TryParse(txtY.Text, out y))
            {
                SolveVel.Genel.ZenreTec.ShowErrorMessage("Konum sayı olmalıdır.", "HATA");
                return;
            }

            // A fresh CFont is built each time and replaces the old one at the end.
            CFont yfont = new CFont();

            if (cmbFont.Text != CFont.MetinFontGrubu.Yazici.ToString())
            {
                yfont.FontTipi = CFont.MetinFontGrubu.Windows;
                yfont.TrueTypeFont = new System.Drawing.Font(cmbFont.Text, int.Parse(cmbFontBoyutu.Text));
            }
            else
            {
                yfont.FontTipi = CFont.MetinFontGrubu.Yazici;
                yfont.Pfont.Size = (YAZICI_FONTBUYUKLUK)cmbFontBoyutu.SelectedItem;
                // Enum.Parse accepts a numeric string and returns that number even if no member
                // has it, so "3" becomes 3; the multiplier ends up equal to the number chosen.
                yfont.Pfont.XCarpani = (int)Enum.Parse(typeof(YAZICI_FONTBUYUKLUK), cmbXcarpani.SelectedItem.ToString());
                yfont.Pfont.YCarpani = (int)Enum.Parse(typeof(YAZICI_FONTBUYUKLUK), cmbYcarpani.SelectedItem.ToString());
            }

            // Sets the source from the combo text; the branches below set it again and fill in the
            // data for that source.
            pSurfaceText.VeriKaynagi = (KontrolVeriTipi)Enum.Parse(typeof(KontrolVeriTipi), cmbVeriKaynagi.Text);

            if (cmbVeriKaynagi.Text==KontrolVeriTipi.Degisken.ToString())
            {
                pSurfaceText.VeriKaynagi = KontrolVeriTipi.Degisken;
                // A copy of the chosen variable is marked as in use and put back at the same index
                // in the label's list, so the list and this text hold the same new instance.
                SolveVel.Classes.CDegisken D = new SolveVel.Classes.CDegisken((SolveVel.Classes.CDegisken)cmbDegiskenler.SelectedItem);
                D.Kullan = true;
                pSurfaceText.Container.Etiket.Degiskenler[cmbDegiskenler.SelectedIndex] = D;
                pSurfaceText.Degisken = D;
            }
            else if (cmbVeriKaynagi.Text==KontrolVeriTipi.Sabit.ToString())
            {
                pSurfaceText.VeriKaynagi = KontrolVeriTipi.Sabit;
                pSurfaceText.Metin = txtMetin.Text;
            }
            else if (cmbVeriKaynagi.Text==KontrolVeriTipi.Sayac.ToString())
            {
                pSurfaceText.VeriKaynagi = KontrolVeriTipi.Sayac;
                // Same as for variables: the copied counter replaces the original in the label's
                // list and is shared with this text.
                SolveVel.Classes.CSayac S = new SolveVel.Classes.CSayac((SolveVel.Classes.CSayac)cmbSayac.SelectedItem);
                S.Kullan = true;
                pSurfaceText.Container.Etiket.Sayaclar[cmbSayac.SelectedIndex] = S;
                pSurfaceText.Sayac = S;
            }
            else if (cmbVeriKaynagi.Text==KontrolVeriTipi.Tarih.ToString())
            {
                pSurfaceText.VeriKaynagi = KontrolVeriTipi.Tarih;
               // Only the date source gets a format; the time source stores nothing beyond its
               // type.
               pSurfaceText.Bicim = TarihBicimiAl();
            }
            else if (cmbVeriKaynagi.Text==KontrolVeriTipi.Saat.ToString())
            {
                pSurfaceText.VeriKaynagi = KontrolVeriTipi.Saat;
            }

            // Direction, position and font are assigned last, after the data source is set.
            yfont.MetinYon = (MetinYonu)cmbMetinYonu.SelectedItem;
            pSurfaceText.Konum = new PointF(x, y);
            pSurfaceText.Font  = yfont   ;
            Close();
        }

        /// <summary>
        /// Returns false after showing a message; only a fixed text may use a Windows font, and
        /// every other source needs the printer font.
        /// </summary>
        private bool FontKontrol()
        {
            if (cmbFont.Text!= CFont.MetinFontGrubu.Yazici.ToString()   && cmbVeriKaynagi.Text!= KontrolVeriTipi.Sabit.ToString())
            {
                SolveVel.Genel.ZenreTec.ShowErrorMessage("Bu tipte bir metin için yazıcı fontu kullanmalısınız", "HATA");
                return false;
            }

            // Empty when nothing has been chosen in the size list.
            if (cmbFontBoyutu.Text=="")
            {
                SolveVel.Genel.ZenreTec.ShowErrorMessage("Font boyutu seçmelisiniz", "HATA");
                return false;
            }            

            return true;
        }

        /// <summary>
        /// Builds the stored date format from the three part combos and the separator; example: GG,
        /// AA, YYYY with "/" gives "dd/mn/y4", and with "yok" gives "ddmny4", the two shapes that
        /// Load splits apart.
        /// </summary>
        private string TarihBicimiAl()
        {
            string sonuc = "";
            string ayrac = cmbAyrac.Text;

            // "yok" stands for no separator, so the parts are joined directly.
            if (ayrac == "yok")
                ayrac = "";
            if (cmbT1.Text == "GG")
                sonuc = TarihBicimleri.dd.ToString();
            else if (cmbT1.Text == "AA")
                sonuc = TarihBicimleri.mn.ToString();
            else if (cmbT1.Text == "AAA")
                sonuc = TarihBicimleri.me.ToString();
            else if (cmbT1.Text == "YY")
                sonuc = TarihBicimleri.y2.ToString();
            else if (cmbT1.Text == "YYYY")
                sonuc = TarihBicimleri.y4.ToString();

            sonuc += ayrac;
     
            if (cmbT2.Text == "GG")
                sonuc += TarihBicimleri.dd.ToString();
            else if (cmbT2.Text == "AA")
                sonuc += TarihBicimleri.mn.ToString();
            else if (cmbT2.Text == "AAA")
                sonuc +=  TarihBicimleri.me .ToString ();
            else if (cmbT2.Text == "YY")
                sonuc += TarihBicimleri.y2.ToString();
            else if (cmbT2.Text == "YYYY")
                sonuc += TarihBicimleri.y4.ToString();
                 
            sonuc += ayrac;

            if (cmbT3.Text == "GG")
                sonuc += TarihBicimleri.dd.ToString();
            else if (cmbT3.Text == "AA")
                sonuc += TarihBicimleri.mn.ToString();
            else if (cmbT3.Text == "AAA")
                sonuc += TarihBicimleri.me.ToString();
            else if (cmbT3.Text == "YY")
                sonuc += TarihBicimleri.y2.ToString();
            else if (cmbT3.Text == "YYYY")
                sonuc += TarihBicimleri.y4.ToString();

            return sonuc;
        }

        /// <summary>
        /// Shows exactly one panel for the chosen source, or none for the time source.
        /// </summary>
        private void cmbVeriKaynagi_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbVeriKaynagi.Text==KontrolVeriTipi.Degisken.ToString())
            {
                // In the designer the variable, counter and date panels sit below the form's
                // client area and are hidden; they are moved onto the fixed-text panel's place and
                // size before being shown.
                pnlDegisken.Location = pnlSabitMetin.Location;
                pnlDegisken.Size = pnlSabitMetin.Size;
                pnlDegisken.Visible = true;
                pnlSayac.Visible = false;
                pnlSabitMetin.Visible = false;
                pnlTarih.Visible = false;
            }
            else if (cmbVeriKaynagi.Text==KontrolVeriTipi.Sabit.ToString())
            {
                // Reloads the stored text, so switching away from the fixed source and back drops
                // anything typed but not yet saved.
                txtMetin.Text = pSurfaceText.Metin;
                pnlDegisken.Visible = false;
                pnlSayac.Visible = false;
                pnlSabitMetin.Visible = true;
                pnlTarih.Visible = false;
            }
            else if (cmbVeriKaynagi.Text==KontrolVeriTipi.Sayac.ToString())
            {
                pnlSayac.Location = pnlSabitMetin.Location;
                pnlSayac.Size = pnlSabitMetin.Size;
                pnlDegisken.Visible = false;
                pnlSayac.Visible = true;
                pnlSabitMetin.Visible = false;
                pnlTarih.Visible = false;
            }
            else if (cmbVeriKaynagi.Text==KontrolVeriTipi.Tarih.ToString())
            {
                pnlTarih.Location = pnlSabitMetin.Location;
                pnlTarih.Size = pnlSabitMetin.Size;
                pnlDegisken.Visible = false;
                pnlSayac.Visible = false;
                pnlSabitMetin.Visible = false;
                pnlTarih.Visible = true;
            }
            else if (cmbVeriKaynagi.Text == KontrolVeriTipi.Saat.ToString())
            {
                pnlDegisken.Visible = false;
                pnlSayac.Visible = false;
                pnlSabitMetin.Visible = false;
                pnlTarih.Visible = false;
            }
        }
    }
}
