/*
 * Builds a polyline on the design surface from mouse clicks. While it is unfinished, each press
 * appends a vertex and a red rubber-band segment follows the mouse. A right click, Escape, or the
 * editor leaving its Adding status finishes it. The inherited rectangle is sized to the editor and
 * its Konum and Boyut setters ignore writes, so a move shifts every vertex instead. Draw rebuilds
 * a segment path that HitTest and the selection outline use, and GetPrinterCommand emits one
 * command per segment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Windows.Forms;
namespace SolveVel
{
    [Serializable]
    class CSurfaceLine : CSurfaceBox, ISerializable
    {
        /// <summary>
        /// Set once drawing ends; deserialized lines start finished.
        /// </summary>
        [NonSerialized]
        private bool bFinished;
        /// <summary>
        /// Vertices in click order; this is the only member this class serializes.
        /// </summary>
        private List<CSurfacePoint> Points = new List<CSurfacePoint>();
        [NonSerialized]
        private PointF pntFloating = new PointF();
        [NonSerialized]
        private GraphicsPath pthGorunenAlan = new GraphicsPath();
        [NonSerialized]
        private Pen penSelect = new Pen(Brushes.Red, 5);
        public CSurfaceLine(ITasarimDuzenleyici container, PointF position):base(container)
        {
            // The first vertex and the floating point both start at the creation position, so the
            // first rubber-band segment has zero length.
            this.CerceveCiz = false;
            this.pntFloating = position;
            Points.Add(new CSurfacePoint(this,position.X ,position.Y ));
        }
        public CSurfaceLine(SerializationInfo si, StreamingContext cx)
            : base(si, cx)
        {
            this.bFinished = true;
            Points = (List<CSurfacePoint>)si.GetValue("Noktalar", typeof(List<CSurfacePoint>));
        }
        public override void GetObjectData(SerializationInfo si, StreamingContext cx)
        {
            base.GetObjectData(si, cx);
            si.AddValue("Noktalar", this.Points, typeof(List<CSurfacePoint>));
        }
        /// <summary>
        /// ContainerChanged virtual metodu overrride edilerek başka sınıfa özgü metod kayıtları yapılıyor.
        /// </summary>
        protected override void ContainerChanged()
        {
            if (this.Container != null)
            {
                
                // Base registrations come first, so the box's mouse, key and context-menu handlers
                // also run for a line.
                base.ContainerChanged();
                this.onMouseMove += new MouseMove(CSurfaceLine_onMouseMove);
                this.onKeyDown += new KeyDown(CSurfaceLine_onKeyDown);
                ((LabelWorkSpace)this.Container).ParentStatusChange += new LabelWorkSpace.onStatusChanged(CSurfaceLine_ParentStatusChange);
                // The inherited rectangle takes the editor's size through the Width and Height
                // setters, which also recompute the real rectangle.
                Width = Container.Editor.Width;
                Height = Container.Editor.Height;
            }
        }
        internal List<CSurfacePoint> GetPoints()
        {
           
            // Returns a new list, so adding or removing items leaves this line's vertices alone.
            // The point objects are shared, though, so changes to them do show here.
            return new List<CSurfacePoint>(this.Points);
        }

        private void CSurfaceLine_ParentStatusChange(object sender, EDITOR_EKLEMEDURUMU e)
        {
            // Any status other than Adding ends drawing without adding a vertex.
            if (((LabelWorkSpace)sender).EditorStatus != EDITOR_EKLEMEDURUMU.Adding)
                this.bFinished = true;
        }

        private void CSurfaceLine_onKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.bFinished = true;
        }
        
        /// <summary>
        /// Çizgi çizmese sırasında fare komutlarını yönetir.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CSurfaceLine_onMouseMove(object sender, MouseEventArgs e)
        {
            // The whole editor is repainted on every move, including while the rubber-band follows
            // the mouse.
            this.Container.Editor.Invalidate();
            // With the left button held on a selected line, every vertex shifts by the offset from
            // pntFloating to the current position.
            if (e.Button == MouseButtons.Left)
            {
                if (this.bSecili)
                {
                    foreach (CSurfacePoint cp in this.Points)
                    {
                        cp.X += e.X - this.pntFloating.X;
                        cp.Y += e.Y - this.pntFloating.Y;
                    }
                }
            }
            this.pntFloating = e.Location;
        }
        internal override void Draw(ref Graphics g)
        {
            this.pthGorunenAlan.Reset();
            foreach (CSurfacePoint c in this.Points)
            {
                // Each vertex gets a 3 x 3 dot whose top-left corner is at the vertex.
                g.FillEllipse(System.Drawing.Brushes.Black, new RectangleF(c.Location, new Size(3, 3)));
            }
            for (int i = 1; i < this.Points.Count; i++)
            {
                using (Pen kalem = new Pen(Brushes.Black, this.pCizgiKalinligi))
                    g.DrawLine(kalem, Points[i - 1].Location, Points[i].Location);
                // The same segments go into the hit-test path, so HitTest only sees what the last
                // Draw produced.
                pthGorunenAlan.AddLine(Points[i - 1].Location, Points[i].Location);
            }
            if (this.bSecili)
            {
                GraphicsPath gp = new GraphicsPath();
                this.DrawMouseGrabs(ref gp);
                g.DrawPath(Pens.Red, gp);
                gp.Dispose();
            }
            // While the line is unfinished, a red segment joins the last vertex to the mouse
            // position.
            if (this.bFinished == false)
            {
                g.DrawLine(Pens.Red, this.Points[this.Points.Count - 1].Location, pntFloating);
            }
        }
        /// <summary>
        /// Çizginin tutulabilir tarafları dizamanlanıyor.
        /// </summary>
        /// <param name="gp">Grafik yolu</param>
        protected override void DrawMouseGrabs(ref GraphicsPath gp)
        {
            // Widen replaces the path's contents with the outline of the 5-pixel band around the
            // segments. That result stays in pthGorunenAlan until the next Draw resets it.
            this.pthGorunenAlan.Widen(this.penSelect);
            if (this.pthGorunenAlan.PointCount > 0)
                gp.AddPath(this.pthGorunenAlan, true);
        }

        internal override string GetPrinterCommand()
        {
            int X = 0;
            int Y =0;
            int i = 0;
            string s = "";
            foreach (CSurfacePoint sp in Points)
            {
              i++ ;
              if (i != 1)
              {
                  // For each vertex after the first, writes LS<x>,<y>,<thickness>,<previous
                  // x>,<previous y> from GetOriginalPoint values truncated to int. For example,
                  // original points (10, 20), (30, 40), (50, 20) give LS30,40,2,10,20 and
                  // LS50,20,2,30,40; a single vertex yields an empty string.
                  s += string.Format("LS{0},{1},{2},{3},{4}\r\n", new Object[] { (int)sp.GetOriginalPoint().X, (int)sp.GetOriginalPoint().Y, this.CizgiKalinligi.ToString(), X, Y });
              }
              X = (int)sp.GetOriginalPoint().X;
              Y = (int)sp.GetOriginalPoint().Y;
            }
            return s;
        }
        /// <summary>
        /// Çizgiinin hangi tarafına tıklandığını bulur.
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        internal override HitPoint HitTest(Point p)
        {
            // Fewer than two path points means no segment has been drawn yet, so the box hit test
            // is used instead.
            if (this.pthGorunenAlan.PointCount > 1)
            {
                if (this.pthGorunenAlan.IsOutlineVisible(p, this.penSelect))
                {
                    return HitPoint.Ic;
                }
                return HitPoint.Dis;
            }
            else
            {
                return base.HitTest(p);
            }
        }

        internal override CONTROL_EDITMODE EditMode
        {
            get
            {
                // Editing state is derived from bFinished, so a value written through the base
                // setter is not read back here.
                if (this.bFinished)
                    return CONTROL_EDITMODE.EditComplete;
                return CONTROL_EDITMODE.Editing;
            }
        }
        /// <summary>
        /// Çizilen çizginin noktalarını belirleme işlemi farenin tıkladığı yerlere göre gerçekleştirilmektedir.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void cContainer_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicks after finishing are ignored.
            if (this.bFinished == true)
                return;
            if (e.Button == MouseButtons.Right)
            {
                this.bFinished = true;
            }
            else if (e.Button == MouseButtons.Left)
            {
                this.pntFloating = e.Location; 
            }
            // The click is appended for any button, including the right click that finishes the
            // line, so that click becomes the last vertex.
            this.Points.Add(new CSurfacePoint(this,e.Location.X ,e.Location.Y));
        }
        
        internal override PointF Konum
        {
            get
            {
                return base.Konum;
            }
            set
            {
                // Writes are ignored, so base code that moves through Konum, such as the arrow-key
                // handler, leaves the line in place.
                return;
            }
        }

        internal override SizeF Boyut
        {
            get
            {
                return base.Boyut;
            }
            set
            {
                // Writes are ignored, including the MinSize clamp the base mouse-move handler
                // applies after a resize drag.
                return;
            }
        }

    }
}
