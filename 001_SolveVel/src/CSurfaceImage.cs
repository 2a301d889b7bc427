/*
 * Holds a bitmap inside a box-shaped design surface element and draws it on screen and on the
 * printer. The constructor loads a default resource picture and sets a 10x10 minimum size. Custom
 * serialization writes the base state first and then the picture under the "Resim" key, which the
 * deserializing constructor reads back.
 */
using System;
using System.Drawing;

using System.Runtime.Serialization;

namespace SolveVel
{
    [Serializable]
    internal class CSurfaceImage : CSurfaceBox, ISerializable
    {
        [NonSerialized()]
        private Bitmap pImage;

        public CSurfaceImage(ITasarimDuzenleyici control)
            : base(control)
        {
            pImage = (Bitmap)Genel.ZenreTec.Kaynaklar.ResimAl("varsayilan_resim");
            MinSize = new Size(10, 10);
        }

        #region SERILIZE FUNC

        public CSurfaceImage(SerializationInfo si, StreamingContext cx) : base(si, cx)
        {
            // Reads the entry as an Image and casts it to Bitmap, matching what GetObjectData
            // stores.
            pImage = (Bitmap)si.GetValue("Resim", typeof(Image));
        }

        public override void GetObjectData(SerializationInfo si, StreamingContext cx)
        {
            // Base data goes first so the base deserializing constructor finds its own entries.
            base.GetObjectData(si, cx);
            si.AddValue("Resim", pImage, typeof(Image));
        }

        #endregion

        #region Methods

        internal Bitmap Image { get { return pImage; } set { pImage = value; } }
        internal override ObjectPrintType YazdirmaTuru { get { return ObjectPrintType.GraphicsObject; } }

        internal override void Draw(ref Graphics g)
        {
            // The base box is painted first, so the picture lands on top of it.
            base.Draw(ref g);
            g.DrawImage(pImage, Dortgen);
        }

        internal override void DrawPrinter(ref Graphics g)
        {
            // Printing skips the base drawing and uses the real-size rectangle instead of the
            // on-screen one.
            g.DrawImage(pImage, rctGercekDortgen);
        }

        #endregion
    }
}
