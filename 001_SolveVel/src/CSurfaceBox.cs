/*
 * Keeps a rectangular design-surface element in two coordinate spaces: a displayed rectangle
 * scaled by fBuyutmeOrani, and a real rectangle in unscaled units. The Width, Height, Boyut and
 * Konum setters update the real rectangle by dividing the displayed values by that factor, while
 * the resize event rebuilds the displayed one by multiplying. Mouse-down uses HitTest to choose
 * move or resize mode. Mouse-move then shifts or reshapes the displayed rectangle and invalidates
 * the editor around it, and Draw renders the frame and grab handles according to those flags.
 * Handle hits depend on the handle rectangles stored by the last DrawMouseGrabs call. Printer
 * drawing and printer commands use the real rectangle.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.ComponentModel;
namespace SolveVel
{
    [Serializable]
    public class CSurfaceBox : CSurfaceObject, IDisposable, IYazicili, ISerializable
    {
        /// <summary>
        /// Rectangle in display coordinates, after scaling by fBuyutmeOrani. On-screen mouse
        /// handling, drawing and hit testing all work on it, and rctGercekDortgen is derived from
        /// it.
        /// </summary>
        protected RectangleF rctGorunenDortgen;
        [NonSerialized]
        private RectangleF[] rctMouseGrabs = new RectangleF[8];
        [NonSerialized]
        private SizeF szMouseGrab = new SizeF(10, 10);
        [NonSerialized]
        protected int pCizgiKalinligi = 2;
        [NonSerialized]
        private GraphicsPath pthDrawing = new GraphicsPath();
        [NonSerialized]
        protected KontrolVeriTipi pVeriKaynagi;
        [NonSerialized]
        private const int HDelta = 2;
        [NonSerialized]
        private const int VDelta = 2;
        [NonSerialized]
        private CONTROL_EDITMODE pEditMode;
        [NonSerialized]
        private System.Drawing.Size minSize = new Size(10, 10);
       
        public CSurfaceBox(ITasarimDuzenleyici container):base(container)
        {
            this.MinSize = new Size(10,10);
        }
        /// <summary>
        /// Deserialization constructor. Field initializers still run because this constructor
        /// executes, so the handle array, path and minimum size are recreated. At this level only
        /// the line thickness is read back.
        /// </summary>
        public CSurfaceBox(SerializationInfo si, StreamingContext cx)
            : base(si, cx)
        {
            this.CizgiKalinligi = si.GetInt32("CizgiKalinligi");
        }
        /// <summary>
        /// Setting Width or Height changes only the displayed rectangle, then recomputes the real
        /// one so the two stay consistent.
        /// </summary>
        protected override float Width
        {
            get
            {
                return rctGorunenDortgen.Width;
            }
            set
            {
                rctGorunenDortgen.Width = value;
                this.GercekBoyutHesapla();
            }
        }
        protected override float Height
        {
            get
            {
                return rctGorunenDortgen.Height;
            }
            set
            {
                rctGorunenDortgen.Height = value;
                this.GercekBoyutHesapla();
            }
        }
        protected override Size Size
        {
            get
            {
                // Rounds each dimension up, e.g. a displayed size of 80.2 x 40 gives 81 x 40.
                return Size.Ceiling(rctGorunenDortgen.Size);
            }
        }
        protected override Size MinSize
        {
            get
            {
                return this.minSize;
            }
            set
            {
                this.minSize = value;
            }
        }
        protected override bool TumuIceride
        {
            get
            {
                // Offsetting the editor bounds by the editor's own location moves them to the
                // origin. This gives the editor's client area in the same coordinates as the
                // displayed rectangle, and the result is true only if the box lies wholly within
                // it.
                RectangleF r = this.cContainer.Editor.Bounds;
                Point p = this.cContainer.Editor.Location;
                r.Offset(-p.X, -this.cContainer.Editor.Location.Y);
                return r.Contains(this.rctGorunenDortgen);
            }
        }
        protected override bool TumuDisarida
        {
            get
            {
                RectangleF r = this.cContainer.Editor.Bounds;

                Point p = this.cContainer.Editor.Location;
                r.Offset(-p.X, -this.cContainer.Editor.Location.Y);
                // Intersect leaves RectangleF.Empty when there is no overlap, which marks the box
                // as entirely outside the editor area.
                r.Intersect(this.rctGorunenDortgen);
                return r == System.Drawing.RectangleF.Empty;
            }
        }

        internal override System.Drawing.SizeF Boyut
        {
            get
            {
                return this.rctGorunenDortgen.Size;
            }
            set
            {
                // Each dimension below MinSize is raised to it independently. For example, with
                // MinSize 10 x 10 a value of 4 x 30 becomes 10 x 30, and a negative width also
                // becomes 10.
                SizeF szTemp = new SizeF(value.Width, value.Height);
                if (value.Height < this.MinSize.Height)
                    szTemp.Height = minSize.Height;
                if (value.Width < this.MinSize.Width)
                    szTemp.Width = minSize.Width;
                this.rctGorunenDortgen.Size = szTemp;
                this.GercekBoyutHesapla();
            }
        }


        [Browsable(false)]
        internal override RectangleF Dortgen
        {
            get
            {
                return rctGorunenDortgen;
            }
        }
        public KontrolVeriTipi VeriKaynagi
        {
            get
            {
                return pVeriKaynagi;
            }
            set
            {
                pVeriKaynagi = value;
            }
        }

        /// <summary>
        /// Position and size come from the real rectangle, each rounded up separately. As a result
        /// the far edge in GetPrinterCommand is ceil(X) + ceil(Width), not ceil(X + Width).
        /// </summary>
        Point IYazicili.YaziciKonum
        {
            get
            {
                return Point.Ceiling(this.rctGercekDortgen.Location);
            }
        }

        Size IYazicili.YaziciBoyut
        {
            get
            {
                return Size.Ceiling(this.rctGercekDortgen.Size);
            }
        }

        internal override ObjectPrintType YazdirmaTuru
        {
            get
            {
                return ObjectPrintType.CommandObject;
            }
        }

        /// <summary>
        /// Event lara CSurfaceBox da tanımlanmış metodların kaydı işlemi yapılır.
        /// </summary>
        protected override void ContainerChanged()
        {
            // Handlers are attached only when a container is set. Each such call adds them again,
            // and none are removed here.
            if (this.Container != null)
            {
                onMouseDown += new MouseDown(CSurfaceBox_onMouseDown);
                onMouseMove += new MouseMove(CSurfaceBox_onMouseMove);
                onResize += new EventHandler(this_onResize);
                onKeyDown += new KeyDown(this_onKeyDown);
                onShowContextMenu += new ShowContextMenu(CsurfaceBox_onShowcontextMenu);
            }
        }

        protected virtual void this_onKeyDown(object sender, KeyEventArgs e)
        {
            // Keys are ignored unless the box is selected.
            if (this.bSecili == false)
                return ;
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.Delete:
                    // Delete hands the box to the container for removal. The editor is repainted
                    // here and again after the switch.
                    this.Container.DeleteSurfaceObject(new CSurfaceObject[] { this });
                    this.Container.Editor.Invalidate();
                    break;
                case System.Windows.Forms.Keys.Up:
                    // Arrow keys move the displayed rectangle by 2 units through Konum, which also
                    // updates the real rectangle. Konum is virtual, so an override can ignore the
                    // move.
                    this.Konum = new PointF(this.Konum.X, this.Konum.Y-2);
                    break;
                case System.Windows.Forms.Keys.Down:
                    this.Konum = new PointF(this.Konum.X, this.Konum.Y + 2);
                    break;
                case System.Windows.Forms.Keys.Left:
                    this.Konum = new PointF(this.Konum.X-2, this.Konum.Y);
                    break;
                case System.Windows.Forms.Keys.Right:
                    this.Konum = new PointF(this.Konum.X+2, this.Konum.Y);
                    break;

            }
            this.cContainer.Editor.Invalidate();
        }

        /// <summary>
        /// Serialize sırasında bu sınıfa özgü üyeleri ekler, base class ın aynı metodlarına çağrı yapar.
        /// </summary>
        public override void GetObjectData(SerializationInfo si, StreamingContext cx)
        {
            base.GetObjectData(si, cx);
            // Only the line thickness is added at this level, after the base class writes its own
            // members. The deserialization constructor reads the same key back.
            si.AddValue("CizgiKalinligi", this.CizgiKalinligi);
        }
        /// <summary>
        /// Büyütme oranı değiştiğinde tetiklenecek event. Burada Görünen dörtgenin yeni boytu hesaplanır.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void this_onResize(object sender, EventArgs e)
        {
            // Rebuilds the displayed rectangle by multiplying the real one by fBuyutmeOrani, the
            // inverse of GercekBoyutHesapla. For example, a real rectangle at (50, 20) sized 100 x
            // 40 with a factor of 1.5 is displayed at (75, 30) sized 150 x 60.
            this.rctGorunenDortgen.Location = new PointF(this.rctGercekDortgen.Location.X * this.fBuyutmeOrani, this.rctGercekDortgen.Location.Y * this.fBuyutmeOrani);
            this.rctGorunenDortgen.Size = new SizeF(this.rctGercekDortgen.Width * this.fBuyutmeOrani, this.rctGercekDortgen.Height * this.fBuyutmeOrani);
            this.cContainer.Editor.Invalidate();
        }

        private void CsurfaceBox_onShowcontextMenu(object sender, MouseEventArgs e)
        {
            // Counts every selected control in the container, not just this one. The property menu
            // is shown only when exactly one is selected.
            var ells = from c in this.cContainer.KontrolListesi where c.Secili == true select c;
            int secCount = ells.Count();
            if (secCount == 1)
            {
                cContainer.ControlContextMenu.ShowProperty(this, e.Location);
            }
        }

        private void CSurfaceBox_onMouseMove(object sender, MouseEventArgs e)
        {
            // Any mouse movement over the box marks editing as complete, whether or not a move or
            // resize is in progress.
            pEditMode = CONTROL_EDITMODE.EditComplete;
            if (this.bCanMove)
            {
                // The new location is the displayed location plus the mouse offset since the
                // previous event. Storing e.Location next makes each event apply only its own
                // increment.
                this.Konum = new PointF((this.rctGorunenDortgen.Location).X + e.Location.X - pOncekiFareKonumu.X, this.rctGorunenDortgen.Location.Y + e.Location.Y - pOncekiFareKonumu.Y);
                this.pOncekiFareKonumu = e.Location;
                if (this.TumuDisarida == false)
                {
                    // The bounds are read as if the path were drawn with a 5 px pen, so the
                    // outline and the handles fall inside the invalidated area; the path itself
                    // is left as it is.
                    using (Pen kalem = new Pen(Brushes.Black, 5))
                        this.cContainer.Editor.Invalidate(Rectangle.Ceiling(this.pthDrawing.GetBounds(null, kalem)));
                }
                // Konum's setter has already recomputed the real rectangle; this repeats it after
                // the repaint request.
                this.GercekBoyutHesapla();
            }
            else if (this.bCanBeResized)
            {
                // Half the mouse offset is used because Inflate moves both opposite edges by its
                // argument. The cases below then shift the location by another half, so the edge
                // opposite the dragged handle stays where it was.
                SizeF szDelta = new SizeF((e.Location.X - pOncekiFareKonumu.X) / 2f, (e.Location.Y - pOncekiFareKonumu.Y) / 2f);
                PointF p = PointF.Empty;
                // HitPoint.Dis, stored when a selected box is pressed away from both the box and
                // its handles, matches no case. In that case only the clamp and repaint below run.
                switch (this.hpntResizeMode)
                {
                    // Top-left example: a mouse offset of (10, 6) gives a szDelta of (5, 3).
                    // Inflate moves the corner by (5, 3) and shrinks the size by (10, 6), then
                    // Konum adds (5, 3) again. The corner moves the full (10, 6) and the
                    // bottom-right corner is unchanged.
                    case HitPoint.UstSolTutacak:
                        this.rctGorunenDortgen.Inflate(-szDelta.Width, -szDelta.Height);
                        p.X = this.rctGorunenDortgen.Location.X + szDelta.Width;
                        p.Y = this.rctGorunenDortgen.Location.Y + szDelta.Height;
                        this.Konum = p;
                        break;
                    case HitPoint.UstOrtaTutacak:
                        this.rctGorunenDortgen.Inflate(0, -szDelta.Height);
                        p.X = this.rctGorunenDortgen.Location.X;
                        p.Y = this.rctGorunenDortgen.Location.Y + szDelta.Height;
                        this.Konum = p;
                        break;
                    // Top-right: Inflate moves X left by half and widens by the full offset, then
                    // adding half back returns X to its start. The left and bottom edges stay
                    // fixed.
                    case HitPoint.UstSagTutacak:
                        this.rctGorunenDortgen.Inflate(szDelta.Width, -szDelta.Height);
                        p.X = this.rctGorunenDortgen.Location.X + szDelta.Width;
                        p.Y = this.rctGorunenDortgen.Location.Y + szDelta.Height;
                        this.Konum = p;
                        break;
                    case HitPoint.SagOrtaTutacak:
                        this.rctGorunenDortgen.Inflate(szDelta.Width, 0);
                        p.X = this.rctGorunenDortgen.Location.X + szDelta.Width;
                        p.Y = this.rctGorunenDortgen.Location.Y;
                        this.Konum = p;
                        break;
                    // Bottom-right: Inflate shifts the location back by half while growing by the
                    // full offset, and adding half returns it to its start. Only the width and
                    // height change.
                    case HitPoint.SagAltTutacak:
                        this.rctGorunenDortgen.Inflate(szDelta.Width, szDelta.Height);
                        p.X = this.rctGorunenDortgen.Location.X + szDelta.Width;
                        p.Y = this.rctGorunenDortgen.Location.Y + szDelta.Height;
                        this.Konum = p;
                        break;
                    case HitPoint.AltOrtaTutacak:
                        this.rctGorunenDortgen.Inflate(0, szDelta.Height);
                        p.X = this.rctGorunenDortgen.Location.X;
                        p.Y = this.rctGorunenDortgen.Location.Y + szDelta.Height;
                        this.Konum = p;
                        break;
                    // Bottom-left: X ends up moved by the full horizontal offset and Y returns to
                    // its original value, which keeps the right and top edges fixed.
                    case HitPoint.AltSolTutacak:
                        this.rctGorunenDortgen.Inflate(-szDelta.Width, szDelta.Height);
                        p.X = this.rctGorunenDortgen.Location.X + szDelta.Width;
                        p.Y = this.rctGorunenDortgen.Location.Y + szDelta.Height;
                        this.Konum = p;
                        break;
                    case HitPoint.SolOrtaTutacak:
                        this.rctGorunenDortgen.Inflate(-szDelta.Width, 0);
                        p.X = this.rctGorunenDortgen.Location.X + szDelta.Width;
                        p.Y = this.rctGorunenDortgen.Location.Y;
                        this.Konum = p;
                        break;
                }
                // A handle dragged past the opposite edge leaves the box at its MinSize.
                this.Boyut = this.rctGorunenDortgen.Size;
                // Updated only after the geometry change, so the next event measures its offset
                // from this position.
                this.pOncekiFareKonumu = e.Location;
                // The old outline and the new box are both repainted.
                using (Pen kalem = new Pen(Color.Black, 5))
                    this.cContainer.Editor.Invalidate(Rectangle.Ceiling(this.pthDrawing.GetBounds(null, kalem)), true);
                this.cContainer.Editor.Invalidate(Rectangle.Ceiling(RectangleF.Inflate(this.rctGorunenDortgen, 5, 5)), true);
                this.GercekBoyutHesapla();
            }
        }

        /// <summary>
        /// Yazıcıya gönderilecek komutu hazırlar.
        /// </summary>
        /// <returns>Yazıcıya gönderilecek komutları döndürür.</returns>
        internal override string GetPrinterCommand()
        {
            IYazicili yazicili = this;
            // Builds one line of the form X<left>,<top>,<thickness>,<right>,<bottom> from the
            // rounded real rectangle. For example, position (11, 20), size 31 x 40 and thickness 2
            // give X11,20,2,42,60 followed by CR LF.
            return string.Format("X{0},{1},{2},{3},{4}\r\n", new Object[] { yazicili.YaziciKonum.X, yazicili.YaziciKonum.Y, this.CizgiKalinligi.ToString(), yazicili.YaziciKonum.X + yazicili.YaziciBoyut.Width, yazicili.YaziciKonum.Y + yazicili.YaziciBoyut.Height });
        }
        /// <summary>
        /// Görünen dörtgene göre gerçek dörtgen hesaplanıyor.
        /// </summary>
        private void GercekBoyutHesapla()
        {
            // Divides the displayed position and size by fBuyutmeOrani. For example, displayed
            // (75, 30) sized 150 x 60 at a factor of 1.5 gives real (50, 20) sized 100 x 40.
            this.rctGercekDortgen.Location = new PointF(this.rctGorunenDortgen.Location.X / this.fBuyutmeOrani, this.rctGorunenDortgen.Location.Y / this.fBuyutmeOrani);
            this.rctGercekDortgen.Size = new SizeF(this.rctGorunenDortgen.Size.Width / this.fBuyutmeOrani, this.rctGorunenDortgen.Size.Height / this.fBuyutmeOrani);
        }
        
        /// <summary>
        /// Nesnenin gösterimini gerçekleştirir.
        /// </summary>
        /// <param name="g">Çizim yapılacak grafik nesnesi</param>
        internal virtual void Draw(ref Graphics g)
        {
            // Nothing is drawn when the box is wholly outside the editor's client area.
            if (this.TumuDisarida)
                return;

            // A box that is only partly inside is filled with an orange and white plaid hatch
            // before its outline is drawn.
            if (this.TumuIceride == false)
            {
                HatchBrush hb = new HatchBrush(HatchStyle.Plaid, Color.Orange, Color.White);
                g.FillRectangle(hb, this.rctGorunenDortgen);
                hb.Dispose();
            }
            // The path is rebuilt from scratch each time. It holds the frame only when bCerceve is
            // set, so with the frame off it stays empty unless handles are added below.
            pthDrawing.Reset();
            
            if (this.bCerceve)
            {
                pthDrawing.AddRectangle(this.rctGorunenDortgen);
            }
            // Fills only what the path holds so far, the frame rectangle, in black. Handles added
            // afterwards are not filled.
            if (this.bTers)
            {
                g.FillPath(Brushes.Black, pthDrawing);
            }

            // The branch order picks one style. A moving box shows handles in red; a selected box
            // with bCanBeResized set shows a 2-pixel CadetBlue path without handles; another
            // selected box shows handles in red; an unselected box uses the configured thickness
            // in black.
            if (this.bCanMove)
            {
                this.DrawMouseGrabs(ref pthDrawing);
                g.DrawPath(Pens.Red, pthDrawing);
            }
            else if (this.bSecili && this.bCanBeResized)
            {
                using (Pen kalem = new Pen(Brushes.CadetBlue, 2))
                    g.DrawPath(kalem, pthDrawing);
            }
            else if (this.bSecili && !this.bCanBeResized)
            {
                this.DrawMouseGrabs(ref pthDrawing);
                g.DrawPath(Pens.Red, pthDrawing);
            }
            else
            {
                using (Pen kalem = new Pen(Brushes.Black, this.pCizgiKalinligi))
                    g.DrawPath(kalem, pthDrawing);
            }

        }
        /// <summary>
        /// Yazıcı çıktısını alır.
        /// </summary>
        /// <param name="g">Çizim yapılacak grafik nesnesi.</param>
        internal override void DrawPrinter(ref Graphics g)
        {
                // Prints only when bCerceve is set, drawing the rounded-up real rectangle with the
                // configured thickness.
                if (this.bCerceve)
                    using (Pen kalem = new Pen(Brushes.Black, this.pCizgiKalinligi))
                        g.DrawRectangle(kalem, Rectangle.Ceiling(this.rctGercekDortgen));
        }

        /// <summary>
        /// Position of the displayed rectangle; writes also recompute the real one.
        /// </summary>
        [Browsable(false)]
        internal override PointF Konum
        {
            get
            {
                return this.rctGorunenDortgen.Location;
            }
            set
            {
                this.rctGorunenDortgen.Location = value;
                this.GercekBoyutHesapla();
            }
        }

        /// <summary>
        /// Thickness used by Draw for an unselected box, by DrawPrinter and by GetPrinterCommand.
        /// Changing it does not trigger a repaint.
        /// </summary>
        internal virtual int CizgiKalinligi
        {
            get
            {
               
                return this.pCizgiKalinligi;
            }
            set
            {
                this.pCizgiKalinligi = value;
            }
        }

        /// <summary>
        /// Nesnenin düzenleme durumu
        /// </summary>
        internal virtual CONTROL_EDITMODE EditMode
        {
            get
            {
                return this.pEditMode;
            }
            set
            {
                this.pEditMode = value;
            }
 
        }

        private void CSurfaceBox_onMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only the left button starts a move or resize. The press position becomes the
                // reference for offsets in the mouse-move handler.
                this.pOncekiFareKonumu = e.Location;
                HitPoint eHp = this.HitTest(e.Location);
                // An unselected box ignores the press. A selected box moves when pressed inside
                // and otherwise resizes using the handle that was hit.
                if (this.bSecili && eHp == HitPoint.Ic)
                {
                    this.bCanBeResized = false;
                    this.bCanMove = true;
                }
                else if (this.bSecili)
                {
                    this.bCanBeResized = true;
                    this.bCanMove = false;
                    this.hpntResizeMode = eHp;
                }
            }

        }

        /// <summary>
        /// Kontrolü tutabilecek dokunaçları gösterir.
        /// </summary>
        /// <param name="gp">Çizim yapılaca grafik yolu</param>
        protected override void DrawMouseGrabs(ref GraphicsPath gp)
        {
           
                PointF ustSol,
                ustOrta,
                ustSag,
                sagOrta,
                sagAlt,
                altOrta,
                altSol,
                solOrta;

                // Handles sit just outside the box, each szMouseGrab in size. For example, a box
                // at (100, 50) sized 80 x 40 with 10 x 10 handles gets its top-left handle at (90,
                // 40) and its top-middle at (135, 40), centred on x = 140. The top-right sits at
                // (180, 40) and the right-middle at (180, 65), centred on y = 70.
                ustSol = new System.Drawing.PointF(this.rctGorunenDortgen.Location.X - this.szMouseGrab.Width, this.rctGorunenDortgen.Location.Y - this.szMouseGrab.Height);
                ustOrta = new PointF(ustSol.X + (this.rctGorunenDortgen.Width + this.szMouseGrab.Width) / 2, ustSol.Y);
                ustSag = new PointF(this.rctGorunenDortgen.Location.X + this.rctGorunenDortgen.Width, ustOrta.Y);
                sagOrta = new PointF(ustSag.X, this.rctGorunenDortgen.Location.Y + (this.rctGorunenDortgen.Height - this.szMouseGrab.Height) / 2);
                sagAlt = new PointF(ustSag.X, this.rctGorunenDortgen.Location.Y + this.rctGorunenDortgen.Height);
                altOrta = new PointF(ustOrta.X, sagAlt.Y);
                altSol = new System.Drawing.PointF(ustSol.X, altOrta.Y);
                solOrta = new PointF(ustSol.X, sagOrta.Y);

                // The frame is added as well, so the path contains the rectangle even when
                // bCerceve is off.
                gp.AddRectangle(this.rctGorunenDortgen);

                // Corner handles are drawn as ellipses and middle handles as rectangles, but all
                // are stored as rectangles for hit testing.
                rctMouseGrabs[0] = new RectangleF(ustSol, this.szMouseGrab);
                gp.AddEllipse(rctMouseGrabs[0]);
                rctMouseGrabs[1] = new RectangleF(ustOrta, this.szMouseGrab);
                gp.AddRectangle(rctMouseGrabs[1]);
                rctMouseGrabs[2] = new RectangleF(ustSag, this.szMouseGrab);
                gp.AddEllipse(rctMouseGrabs[2]);
                rctMouseGrabs[3] = new RectangleF(sagOrta, this.szMouseGrab);
                gp.AddRectangle(rctMouseGrabs[3]);
                rctMouseGrabs[4] = new RectangleF(sagAlt, this.szMouseGrab);
                gp.AddEllipse(rctMouseGrabs[4]);
                rctMouseGrabs[5] = new RectangleF(altOrta, this.szMouseGrab);
                gp.AddRectangle(rctMouseGrabs[5]);
                rctMouseGrabs[6] = new RectangleF(altSol, this.szMouseGrab);
                gp.AddEllipse(rctMouseGrabs[6]);
                rctMouseGrabs[7] = new RectangleF(solOrta, this.szMouseGrab);
                gp.AddRectangle(rctMouseGrabs[7]);
            
        }
        /// <summary>
        /// Yönteme göre boyutları uygun halde döndürür.
        /// </summary>
        /// <param name="szBoyut">Boyut değeri</param>
        /// <returns></returns>
        protected SizeF Boyut_YoneGoreDuzelt(SizeF szBoyut, MetinYonu Yon)
        {
            // Swaps width and height for Dik and DikTers and returns the size unchanged for the
            // other values, e.g. 30 x 10 becomes 10 x 30 for Dik.
            switch (Yon)
            {
                case MetinYonu.Dik:
                    szBoyut = new SizeF(szBoyut.Height, szBoyut.Width);
                    break;
                case MetinYonu.DikTers:
                    szBoyut = new SizeF(szBoyut.Height, szBoyut.Width);
                    break;
                case MetinYonu.Normal:
                    break;
                case MetinYonu.Ters:
                    break;
                default:
                    szBoyut = new SizeF(szBoyut);
                    break;

            }
            return szBoyut;
        }

        /// <summary>
        /// Tutuna dokunaçlarında hangi matkaya tıklandığını bulmaya yarar
        /// </summary>
        /// <param name="p">Tıklanan nokta</param>
        /// <returns></returns>
        internal override HitPoint HitTest(Point p)
        {
            // The interior is tested first, and since the handles lie outside the box a point
            // never matches both. Before any handles are drawn the stored rectangles are empty and
            // never match.
            if (this.rctGorunenDortgen.Contains(p))
                return HitPoint.Ic;
            else if (this.rctMouseGrabs[0].Contains(p))
                return HitPoint.UstSolTutacak;
            else if (this.rctMouseGrabs[1].Contains(p))
                return HitPoint.UstOrtaTutacak;
            else if (this.rctMouseGrabs[2].Contains(p))
                return HitPoint.UstSagTutacak;
            else if (this.rctMouseGrabs[3].Contains(p))
                return HitPoint.SagOrtaTutacak;
            else if (this.rctMouseGrabs[4].Contains(p))
                return HitPoint.SagAltTutacak;
            else if (this.rctMouseGrabs[5].Contains(p))
                return HitPoint.AltOrtaTutacak;
            else if (this.rctMouseGrabs[6].Contains(p))
                return HitPoint.AltSolTutacak;
            else if (this.rctMouseGrabs[7].Contains(p))
                return HitPoint.SolOrtaTutacak;
            // Points outside the box and all of its handles give Dis.
            return HitPoint.Dis;
        }
    }
}
