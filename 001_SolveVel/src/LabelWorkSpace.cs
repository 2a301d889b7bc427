/*
 * A WinForms user control that holds a label design surface between a horizontal and a vertical
 * ruler, lets the user draw new shapes with the mouse, selects existing ones, and saves or loads
 * the design. A press on the surface creates a pending object for the active tool, dragging
 * resizes it, and release adds it to the object list and sets the tool back to AddNone. Painting
 * draws the list in order and then the pending object. Layout sizes the rulers and surface from
 * the label size and the printer DPI, and derives the zoom ratio from them. Loading reads the two
 * serialized objects in the same order that saving writes them, through a binder that limits which
 * types may be created.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;


using SolveVel.Genel;

namespace SolveVel
{
    internal class LabelWorkSpace : UserControl, ITasarimDuzenleyici
    {
        #region "Designer"
        private IContainer components = null;
        private Ruler VerticalRuler;
        private Ruler HorizontalRuler;
        private Label lblBirim;
        private PictureBox LabelContainer;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LabelWorkSpace));
            this.lblBirim = new Label();
            this.LabelContainer = new PictureBox();
            this.VerticalRuler = new Ruler();
            this.HorizontalRuler = new Ruler();
            ((ISupportInitialize)(this.LabelContainer)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBirim
            // 
            this.lblBirim.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.lblBirim.Location = new Point(0, 0);
            this.lblBirim.Margin = new Padding(0);
            this.lblBirim.Name = "lblBirim";
            this.lblBirim.Size = new Size(23, 23);
            this.lblBirim.TabIndex = 62;
            this.lblBirim.Text = "cm";
            this.lblBirim.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // LabelContainer
            // 
            this.LabelContainer.BackColor = Color.White;
            this.LabelContainer.BorderStyle = BorderStyle.FixedSingle;
            this.LabelContainer.Location = new Point(34, 32);
            this.LabelContainer.Name = "LabelContainer";
            this.LabelContainer.Size = new Size(431, 254);
            this.LabelContainer.TabIndex = 63;
            this.LabelContainer.TabStop = false;
            this.LabelContainer.MouseMove += new MouseEventHandler(this.LabelContainer_MouseMove);
            this.LabelContainer.MouseDown += new MouseEventHandler(this.LabelContainer_MouseDown);
            this.LabelContainer.Paint += new PaintEventHandler(this.LabelContainer_Paint);
            this.LabelContainer.MouseUp += new MouseEventHandler(this.LabelContainer_MouseUp);
            // 
            // VerticalRuler
            // 
            this.VerticalRuler.BackColor = Color.Linen;
            this.VerticalRuler.BorderStyle = BorderStyle.FixedSingle;
            this.VerticalRuler.Location = new Point(0, 30);
            this.VerticalRuler.MaksimumDeger = 10;
            this.VerticalRuler.Name = "VerticalRuler";
            this.VerticalRuler.Size = new Size(23, 273);
            this.VerticalRuler.TabIndex = 60;
            this.VerticalRuler.Yonlendirme = Ruler.YonlendirmeSekli.Dikey;
            // 
            // HorizontalRuler
            // 
            this.HorizontalRuler.BackColor = Color.Linen;
            this.HorizontalRuler.BorderStyle = BorderStyle.FixedSingle;
            this.HorizontalRuler.Location = new Point(23, 3);
            this.HorizontalRuler.MaksimumDeger = 10;
            this.HorizontalRuler.Name = "HorizontalRuler";
            this.HorizontalRuler.Size = new Size(452, 21);
            this.HorizontalRuler.TabIndex = 61;
            this.HorizontalRuler.Yonlendirme = Ruler.YonlendirmeSekli.Yatay;
            // 
            // LabelWorkSpace
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.LabelContainer);
            this.Controls.Add(this.lblBirim);
            this.Controls.Add(this.VerticalRuler);
            this.Controls.Add(this.HorizontalRuler);
            this.Cursor = Cursors.Default;
            this.DoubleBuffered = true;
            this.Name = "LabelWorkSpace";
            this.Size = new Size(482, 306);
            this.Load += new EventHandler(this.LabelWorkSpace_Load);
            this.Resize += new EventHandler(this.EtiketForm_Resize);
            ((ISupportInitialize)(this.LabelContainer)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        internal LabelWorkSpace()
        {
            InitializeComponent();
        }

        //Formdan gelen klavey eylemlerini tasarım sayfasına taşıyor.
        public delegate void onKeyDown(object sender, KeyEventArgs e);
        /// <summary>
        /// Raised from ProcessCmdKey for every command key the control sees, before the base class
        /// handles it.
        /// </summary>
        public event onKeyDown ParentKeyDownEvent;



        private const int WM_KEYDOWN = 0x0100;
        /// <summary>
        /// Only forwards keyData to subscribers, so the key is still processed normally and the
        /// base result is returned unchanged.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (ParentKeyDownEvent != null)
                ParentKeyDownEvent(this, new KeyEventArgs(keyData));

            return base.ProcessCmdKey(ref msg, keyData);
        }


        //Editör durumunun değiştiğine dair olaylar
        public delegate void onStatusChanged(object sender, EDITOR_EKLEMEDURUMU e);
        /// <summary>
        /// Raised only by the EditorStatus setter; MouseDown writes pEditorStatus directly, so the
        /// switch to Adding is never reported here.
        /// </summary>
        public event onStatusChanged ParentStatusChange;

        #region "Data map"
        /// <summary>
        /// List order is the drawing order, so the last object is painted on top; MouseDown relies
        /// on this when it hit-tests in reverse.
        /// </summary>
        List<CSurfaceObject> lstSurfaceObject = new List<CSurfaceObject>();
        /// <summary>
        /// Location of the last mouse press on the surface, used as the fixed corner of the
        /// rectangle dragged in MouseMove.
        /// </summary>
        Point Baslangic = System.Drawing.Point.Empty;

        internal Etiket pEtiket = new Etiket();


        EDITOR_EKLEMEDURUMU pEditorStatus;
        /// <summary>
        /// Object being drawn with the current tool; it is null when no tool is active and is
        /// painted but not yet part of lstSurfaceObject.
        /// </summary>
        CSurfaceBox csAddingInProgress;

        /// <summary>
        /// Surface pixels per label unit; ApplyFormLayout recomputes it, so a value set through
        /// BuyutmeOrani lasts only until the next layout.
        /// </summary>
        float fBuyutmeOrani = 1.0F;
        /// <summary>
        /// Set by a key press with Shift held and cleared by any key release; while set, a click
        /// leaves earlier selections in place.
        /// </summary>
        bool bShift = false;
        #endregion

        #region "Kısayol tanımlamaları"
        /// <summary>
        ///myEtiketEditorContextMenu
        /// </summary>
        private static CContextMenu myContextMenu = new CContextMenu();


        #endregion

        #region "InterFace tanımlamaları - ITasarimDuzenleyici"

        Etiket ITasarimDuzenleyici.Etiket
        {
            get { return this.pEtiket; }
            set { pEtiket = value; }
        }
        /// <summary>
        /// The setter stores the status, notifies ParentStatusChange and then changes the surface
        /// cursor; AddNone also clears csAddingInProgress through FareImleciniDegistir.
        /// </summary>
        public EDITOR_EKLEMEDURUMU EditorStatus
        {
            get { return pEditorStatus; }
            set
            {
                pEditorStatus = value;
                if (ParentStatusChange != null)
                    ParentStatusChange(this, pEditorStatus);
                FareImleciniDegistir(pEditorStatus);
            }
        }
        public float BuyutmeOrani
        {
            get { return fBuyutmeOrani; }
            set { this.fBuyutmeOrani = value; }
        }
        CContextMenu ITasarimDuzenleyici.ControlContextMenu
        {
            get { return myContextMenu; }
        }
        PictureBox ITasarimDuzenleyici.Editor
        {
            get { return LabelContainer; }
        }
        /// <summary>
        /// Removes each object from the list, then disposes it and nulls its slot, so the caller's
        /// array holds only nulls afterwards.
        /// </summary>
        void ITasarimDuzenleyici.DeleteSurfaceObject(CSurfaceObject[] Objects)
        {
            foreach (CSurfaceObject s in Objects)
                lstSurfaceObject.Remove(s);

            for (int i = 0; i < Objects.Length; i++)
            {
                Objects[i].Dispose();
                Objects[i] = null;
            }
        }
        /// <summary>
        /// Reads the label and then the object list, matching the order Kaydet writes them; any
        /// other order would make the casts fail.
        /// </summary>
        void ITasarimDuzenleyici.Yukle(Stream s)
        {
            BinaryFormatter r = new BinaryFormatter();
            r.Binder = new EtiketBaglayici();
            this.pEtiket = (Etiket)r.Deserialize(s);
            this.lstSurfaceObject = (List<CSurfaceObject>)r.Deserialize(s);
            // Layout runs once the new label is in place, because it reads pEtiket.EtiketBoyut.
            ApplyFormLayout();
            foreach (CSurfaceObject k in lstSurfaceObject)
            {
                // Each loaded object is attached to this workspace and told that its size changed;
                // assigning Boyut to itself runs its setter again.
                k.Container = this;
                k.onSizeChanged();
                k.Boyut = k.Boyut;
            }
        }
        /// <summary>
        /// Writes without a binder; type checks happen only when Yukle reads the data back.
        /// </summary>
        void ITasarimDuzenleyici.Kaydet(Stream s)
        {
            BinaryFormatter r = new BinaryFormatter();
            r.Serialize(s, this.pEtiket);
            r.Serialize(s, lstSurfaceObject);
        }
        List<CSurfaceObject> ITasarimDuzenleyici.KontrolListesi
        {
            get
            {
                return lstSurfaceObject;
            }
        }

        /// <summary>
        /// Bir etiket dosyasında yalnız etiketin kendi türleri ile onların alanlarının türleri
        /// bulunur; dosyadaki başka bir tür açılmadan reddedilir.
        /// </summary>
        private sealed class EtiketBaglayici : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// Types allowed in addition to primitives and anything from the assembly that defines
            /// Etiket; List&lt;&gt; appears as an open generic definition.
            /// </summary>
            private static readonly Type[] Izinli = { typeof(string), typeof(List<>), typeof(Font), typeof(FontStyle), typeof(GraphicsUnit),
                typeof(Bitmap), typeof(Size), typeof(SizeF), typeof(PointF) };

            /// <summary>
            /// Resolves the recorded type by name and throws a SerializationException when it
            /// cannot be found or is not allowed, so Deserialize stops before building it.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type t = Type.GetType(typeName + ", " + assemblyName);
                if (t == null || !IzinliMi(t))
                    throw new System.Runtime.Serialization.SerializationException("Etiket dosyasında beklenmeyen tür: " + typeName);
                return t;
            }

            /// <summary>
            /// Arrays are checked by element type, and generics by their definition plus every type
            /// argument. For example, List&lt;Font&gt; passes because List&lt;&gt; and Font are
            /// both listed, but Dictionary&lt;string,int&gt; fails because its definition is not
            /// listed.
            /// </summary>
            private static bool IzinliMi(Type t)
            {
                if (t.IsArray)
                    return IzinliMi(t.GetElementType());
                if (t.IsGenericType)
                    return Array.IndexOf(Izinli, t.GetGenericTypeDefinition()) >= 0 && Array.TrueForAll(t.GetGenericArguments(), IzinliMi);
                return t.IsPrimitive || t.Assembly == typeof(Etiket).Assembly || Array.IndexOf(Izinli, t) >= 0;
            }
        }

        /// <summary>
        /// Scales the saved label width by oran and re-lays out the controls around that pixel
        /// width.
        /// </summary>
        internal void EtiketGenislikAyarla(float oran)
        {
            LayoutControls(this.pEtiket.EtiketBoyut.Width * oran);
        }
        #endregion

        /// <summary>
        /// Converts the label size into ruler ranges and a surface rectangle, then derives the zoom
        /// ratio from the resulting pixel width. The printer DPI comes from the active design's
        /// editor, not from this instance's pEtiket.
        /// </summary>
        public void ApplyFormLayout()
        {
            Rectangle myLabelrectArea;
            int sWidth;
            int sHeight;

            myLabelrectArea = new Rectangle();
            myLabelrectArea.X = VerticalRuler.Width;


            HorizontalRuler.Width = this.Width - LabelContainer.Left - 20;

            // Label width divided by the printer DPI, then passed through ZenreTec.Olcum.InchToCm;
            // the ruler range is rounded up to a whole unit.
            float PrintCm = pEtiket.EtiketBoyut.Width / ((ITasarimDuzenleyici)ProgramWindows.FAktifDizayn.TasarimDuzenleyici).Etiket.Yazici.YaziciDpi;//Verilen inch değerinin tanımlı yazıcının 1inc değerine oranlanıyor.
            PrintCm = ZenreTec.Olcum.InchToCm(PrintCm);
            HorizontalRuler.MaksimumDeger = (int)Math.Ceiling(PrintCm);
            // The surface width is the unrounded PrintCm times the ruler spacing, so the surface
            // may end before the last ruler mark.
            sWidth = (int)(PrintCm * HorizontalRuler.AralikDegeri);
            myLabelrectArea.Width = sWidth;


            myLabelrectArea.Y = HorizontalRuler.Top + HorizontalRuler.Height;
            VerticalRuler.Top = LabelContainer.Top;

            HorizontalRuler.Left = LabelContainer.Left;

            PrintCm = pEtiket.EtiketBoyut.Height / ((ITasarimDuzenleyici)ProgramWindows.FAktifDizayn.TasarimDuzenleyici).Etiket.Yazici.YaziciDpi;//Verilen inch değerinin tanımlı yazıcının 1inc değerine oranlanıyor.
            PrintCm = ZenreTec.Olcum.InchToCm(PrintCm);

            VerticalRuler.MaksimumDeger = (int)Math.Ceiling(PrintCm);
            // The vertical ruler uses the horizontal ruler's spacing and the rounded maximum, so
            // it covers whole units while the surface height uses the exact value.
            VerticalRuler.Height = (int)(HorizontalRuler.AralikDegeri * VerticalRuler.MaksimumDeger);

            sHeight = (int)(PrintCm * VerticalRuler.AralikDegeri);
            myLabelrectArea.Height = sHeight;

            lblBirim.Location = new Point(0, 0);
            lblBirim.Width = VerticalRuler.Width;
            lblBirim.Height = HorizontalRuler.Height;




            // For example, a 400-pixel surface for a label 800 units wide gives 0.5, which is
            // shown as "%50".
            fBuyutmeOrani = (float)myLabelrectArea.Width / pEtiket.EtiketBoyut.Width;

            LabelContainer.SetBounds(myLabelrectArea.X, myLabelrectArea.Y, myLabelrectArea.Width, myLabelrectArea.Height);

            // Rounding uses banker's rounding, so a ratio of 0.625 (62.5) is shown as "%62".
            ProgramWindows.Feditor.ttxtOran.Text = "%" + (int)Math.Round((fBuyutmeOrani * 100), MidpointRounding.ToEven);


            VerticalRuler.Invalidate();
            HorizontalRuler.Invalidate();
            Focus();
        }

        /// <summary>
        /// Sets the surface width directly and stretches the horizontal ruler to the next whole
        /// unit. For example, if PrintCm is 4.2, MaksimumDeger becomes 5 and the ruler is 5/4.2
        /// times EtiketGenislik wide.
        /// </summary>
        public void LayoutControls(float EtiketGenislik)
        {
            LabelContainer.Width = (int)EtiketGenislik;
            float PrintCm = EtiketGenislik / ((ITasarimDuzenleyici)ProgramWindows.FAktifDizayn.TasarimDuzenleyici).Etiket.Yazici.YaziciDpi;//Verilen inch değerinin tanımlı yazıcının 1inc değerine oranlanıyor.
            PrintCm = ZenreTec.Olcum.InchToCm(PrintCm);

            HorizontalRuler.MaksimumDeger = (int)Math.Ceiling(PrintCm);
            HorizontalRuler.Width = (int)((HorizontalRuler.MaksimumDeger / PrintCm) * EtiketGenislik);
            // Requires Parent to be non-null; the 20-pixel margin matches the one subtracted in
            // ApplyFormLayout.
            Parent.Width = HorizontalRuler.Width + VerticalRuler.Width + 20;

            // A change in Width raises Resize, which runs ApplyFormLayout and recomputes the whole
            // layout.
            this.Width = Parent.Width;

        }

        /// <summary>
        /// Loads the cursor for the given tool from embedded resources. Adding and unknown modes
        /// keep the current cursor, so it stays the same during a drag.
        /// </summary>
        public void FareImleciniDegistir(EDITOR_EKLEMEDURUMU mode)
        {
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            // The cursor made for the previous tool is released before another one is set.
            if (mode != EDITOR_EKLEMEDURUMU.Adding && this.LabelContainer.Cursor != System.Windows.Forms.Cursors.Default)
                this.LabelContainer.Cursor.Dispose();
            switch (mode)
            {
                case EDITOR_EKLEMEDURUMU.AddBarCode:
                    // Resource names are the assembly name that Kaydinaklar returns plus
                    // ".Resources." and the cursor file name; a missing resource gives a null
                    // stream.
                    using (Stream myStream = myAssembly.GetManifestResourceStream(ZenreTec.Kaynaklar.AsemblyAdiAl() + ".Resources.csr_barkod.cur"))
                        this.LabelContainer.Cursor = new Cursor(myStream);

                    break;
                case EDITOR_EKLEMEDURUMU.AddEllipse:
                    using (Stream myStream = myAssembly.GetManifestResourceStream(ZenreTec.Kaynaklar.AsemblyAdiAl() + ".Resources.csr_cember.cur"))
                        this.LabelContainer.Cursor = new Cursor(myStream);

                    break;
                case EDITOR_EKLEMEDURUMU.AddFrame:
                    using (Stream myStream = myAssembly.GetManifestResourceStream(ZenreTec.Kaynaklar.AsemblyAdiAl() + ".Resources.csr_dortgen.cur"))
                        this.LabelContainer.Cursor = new Cursor(myStream);

                    break;
                case EDITOR_EKLEMEDURUMU.AddLine:
                    using (Stream myStream = myAssembly.GetManifestResourceStream(ZenreTec.Kaynaklar.AsemblyAdiAl() + ".Resources.csr_cizgi.cur"))
                        this.LabelContainer.Cursor = new Cursor(myStream);

                    break;
                // Returns before the switch ends, so both the cursor reset and the clearing of the
                // pending object happen only for AddNone.
                case EDITOR_EKLEMEDURUMU.AddNone:
                    this.LabelContainer.Cursor = System.Windows.Forms.Cursors.Default;
                    this.csAddingInProgress = null;
                    return;
                case EDITOR_EKLEMEDURUMU.AddPicture:
                    using (Stream myStream = myAssembly.GetManifestResourceStream(ZenreTec.Kaynaklar.AsemblyAdiAl() + ".Resources.csr_resim.cur"))
                        this.LabelContainer.Cursor = new Cursor(myStream);

                    break;
                case EDITOR_EKLEMEDURUMU.AddText:
                    using (Stream myStream = myAssembly.GetManifestResourceStream(ZenreTec.Kaynaklar.AsemblyAdiAl() + ".Resources.csr_metin.cur"))
                        this.LabelContainer.Cursor = new Cursor(myStream);

                    break;
                case EDITOR_EKLEMEDURUMU.Adding:
                default:
                    return;
            }
        }

        /// <summary>
        /// Hooks the parent's key events to track Shift, which requires the control to already have
        /// a parent when it loads.
        /// </summary>
        private void LabelWorkSpace_Load(object sender, EventArgs e)
        {
            VerticalRuler.Left = 0;
            HorizontalRuler.Top = 0;

            Parent.KeyDown += new KeyEventHandler(Parent_KeyDown);
            Parent.KeyUp += new KeyEventHandler(Parent_KeyUp);

        }
        private void Parent_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Shift)
                bShift = true;
        }
        private void Parent_KeyUp(object sender, KeyEventArgs e)
        {
            bShift = false;
        }

        private void EtiketForm_Resize(object sender, EventArgs e)
        {
            ApplyFormLayout();
        }

        /// <summary>
        /// Creates the pending object for the active tool; for Adding it keeps the existing object.
        /// Only MouseDown calls it, before pEditorStatus is changed to Adding.
        /// </summary>
        private void EditorStatusChangeAction()
        {
            switch (pEditorStatus)
            {
                case EDITOR_EKLEMEDURUMU.AddBarCode:
                    csAddingInProgress = new CSurfaceBarcode(this);
                    break;
                case EDITOR_EKLEMEDURUMU.AddEllipse:
                    csAddingInProgress = new CSurfaceEllipse(this);
                    break;
                case EDITOR_EKLEMEDURUMU.AddFrame:
                    csAddingInProgress = new CSurfaceBox(this);
                    break;
                case EDITOR_EKLEMEDURUMU.AddLine:
                    // A line starts at the current cursor position converted into surface
                    // coordinates.
                    csAddingInProgress = new CSurfaceLine(this, LabelContainer.PointToClient(Cursor.Position));
                    break;
                case EDITOR_EKLEMEDURUMU.AddPicture:
                    csAddingInProgress = new CSurfaceImage(this);
                    break;
                case EDITOR_EKLEMEDURUMU.AddText:
                    csAddingInProgress = new CSurfaceText(this);
                    break;
                case EDITOR_EKLEMEDURUMU.Adding:
                    break;
                case EDITOR_EKLEMEDURUMU.AddNone:
                default:
                    break;
            }
        }
        /// <summary>
        /// Builds a rectangle from the press point and the current point whatever the drag
        /// direction. For example, a press at (50,40) and a move to (20,60) gives location (20,40)
        /// and size (30,20).
        /// </summary>
        private void LabelContainer_MouseMove(object sender, MouseEventArgs e)
        {
            if ((null != csAddingInProgress))
            {
                int other_x = Baslangic.X - e.X > 0 ? e.X : Baslangic.X;
                int other_y = Baslangic.Y - e.Y > 0 ? e.Y : Baslangic.Y;

                RectangleF urect = new RectangleF(other_x, other_y, Math.Abs(Baslangic.X - e.X), Math.Abs(Baslangic.Y - e.Y));
                csAddingInProgress.Konum = urect.Location;
                csAddingInProgress.Boyut = urect.Size;
                ((ITasarimDuzenleyici)this).Editor.Invalidate();
            }

        }

        /// <summary>
        /// Draws the saved objects in list order and the pending one last, so the pending object
        /// appears above everything.
        /// </summary>
        private void LabelContainer_Paint(object sender, PaintEventArgs e)
        {
            Graphics grfx = e.Graphics;
            foreach (CSurfaceBox item in lstSurfaceObject)
                item.Draw(ref grfx);


            if (null != csAddingInProgress)
                csAddingInProgress.Draw(ref grfx);
        }



        #region Event area

        /// <summary>
        /// Records the press point, starts a new object if a tool is active, then updates the
        /// selection.
        /// </summary>
        private void LabelContainer_MouseDown(object sender, MouseEventArgs e)
        {
            Baslangic = e.Location;

            // While the pending object is being edited, a press changes neither the pending object
            // nor the selection.
            if ((pEditorStatus == EDITOR_EKLEMEDURUMU.Adding) && (csAddingInProgress.EditMode == CONTROL_EDITMODE.Editing))
                return;

            if (pEditorStatus != EDITOR_EKLEMEDURUMU.AddNone)
            {
                // The field is set directly, not through EditorStatus, so the cursor and
                // ParentStatusChange stay as they are until MouseUp.
                EditorStatusChangeAction();
                pEditorStatus = EDITOR_EKLEMEDURUMU.Adding;
            }


            // If the press lands on any part of a selected object other than its inside or
            // outside, the method returns without changing the selection.
            HitPoint myHitTest;
            foreach (CSurfaceBox s in this.lstSurfaceObject)
            {
                if (s.Secili)
                {
                    myHitTest = s.HitTest(Baslangic);
                    if (myHitTest != HitPoint.Ic && myHitTest != HitPoint.Dis)
                        return;

                }
            }

            //Önce objeyi tutan sonra ic alanda olanları seçsin

            bool birKereSeciliVar = false;
            // Reversed so the topmost object is tested first; only the first object hit inside is
            // selected, and any lower objects under the point are deselected.
            lstSurfaceObject.Reverse();
            foreach (CSurfaceBox s in this.lstSurfaceObject)
            {
                if (s.HitTest(Baslangic) == HitPoint.Ic)
                {
                    if (birKereSeciliVar)
                        s.Secili = false;
                    else
                    {
                        birKereSeciliVar = true;
                        s.Secili = birKereSeciliVar;
                    }
                    continue;
                }
                else if (s.Secili && !bShift)
                    s.Secili = false;
            }
            // Restores the original order so the drawing order does not change.
            lstSurfaceObject.Reverse();
        }

        /// <summary>
        /// Commits the pending object unless it is still being edited; setting EditorStatus to
        /// AddNone resets the cursor and notifies listeners.
        /// </summary>
        private void LabelContainer_MouseUp(object sender, MouseEventArgs e)
        {
            if (EditorStatus == EDITOR_EKLEMEDURUMU.Adding)
            {
                if (csAddingInProgress.EditMode == CONTROL_EDITMODE.Editing)
                    return;


                // Added at the end of the list, so the new object is drawn on top of the others.
                this.lstSurfaceObject.Add(csAddingInProgress);
                this.EditorStatus = EDITOR_EKLEMEDURUMU.AddNone;
                this.csAddingInProgress = null;
            }
        }
        #endregion
    }
}
