/*
 * Draws an ellipse element on the design surface, reusing the base box for sizing, serialization
 * and drawing. On screen it clears the frame flag, lets the base draw, then outlines a black
 * ellipse in the box rectangle; for printing it draws the ellipse in the real rectangle instead.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Drawing;

namespace SolveVel
{
    [Serializable]
    internal class CSurfaceEllipse : CSurfaceBox, ISerializable
    {
        public CSurfaceEllipse(ITasarimDuzenleyici control) : base(control)
        {
            MinSize = new Size(10, 10);
        }

        /// <summary>
        /// Adds no fields of its own, so the base restores all state.
        /// </summary>
        public CSurfaceEllipse(SerializationInfo si, StreamingContext cx) : base(si, cx)
        {
        }

        public override void GetObjectData(SerializationInfo si, StreamingContext cx)
        {
            base.GetObjectData(si, cx);
        }

        internal override ObjectPrintType YazdirmaTuru
        {
            get
            {
                return ObjectPrintType.GraphicsObject;
            }
        }

        internal override void Draw(ref Graphics g)
        {
            // Cleared on every draw, before base.Draw runs.
            bCerceve = false;

            base.Draw(ref g);
            using (Pen kalem = new Pen(Brushes.Black, pCizgiKalinligi))
                g.DrawEllipse(kalem, Dortgen);
        }

        internal override void DrawPrinter(ref Graphics g)
        {
            using (Pen kalem = new Pen(Brushes.Black, pCizgiKalinligi))
                g.DrawEllipse(kalem, Rectangle.Ceiling(rctGercekDortgen));
        }
    }
}
