/*
 * Draws a centimetre ruler along one edge of the label view. One centimetre in pixels is the
 * control's length along its orientation divided by MaksimumDeger. Painting steps through every
 * half centimetre from 0 to the maximum, with numbered long ticks on whole centimetres and short
 * ticks between.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolveVel
{
    /// <summary>
    /// Etiketin kenarındaki cm cetveli. 0'dan MaksimumDeger'e kadar her cm bir çizgi ve sayı ile,
    /// her yarım cm kısa bir çizgi ile gösterilir.
    /// </summary>
    internal class Ruler : UserControl
    {
        internal enum YonlendirmeSekli { Yatay, Dikey }

        private int pMaksimumDeger = 10;
        private YonlendirmeSekli pYonlendirme = YonlendirmeSekli.Yatay;

        public Ruler()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }

        internal int MaksimumDeger
        {
            get { return pMaksimumDeger; }
            // Changing the maximum or the orientation invalidates the control so the ticks repaint
            // at the new spacing.
            set { pMaksimumDeger = value; Invalidate(); }
        }

        internal YonlendirmeSekli Yonlendirme
        {
            get { return pYonlendirme; }
            set { pYonlendirme = value; Invalidate(); }
        }

        /// <summary>
        /// Bir cm'nin piksel karşılığı: cetvelin uzunluğu bölü MaksimumDeger.
        /// </summary>
        internal float AralikDegeri
        {
            get
            {
                int uzunluk = pYonlendirme == YonlendirmeSekli.Yatay ? this.Width : this.Height;
                // A zero or negative maximum returns the full length instead of dividing by zero.
                if (pMaksimumDeger <= 0)
                    return uzunluk;
                return (float)uzunluk / pMaksimumDeger;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int kalinlik = pYonlendirme == YonlendirmeSekli.Yatay ? this.Height : this.Width;
            using (Font f = new Font("Arial", 6.5f))
            {
                for (int i = 0; i <= pMaksimumDeger * 2; i++)
                {
                    // Example: a 300-pixel horizontal ruler with maximum 10 has 30 pixels per cm,
                    // so i = 3 lands at 45 as a short tick.
                    float konum = i * AralikDegeri / 2;
                    // Long ticks are half the ruler's thickness and short ones a quarter, both
                    // drawn from the bottom or right edge.
                    int boy = (i % 2 == 0) ? kalinlik / 2 : kalinlik / 4;
                    if (pYonlendirme == YonlendirmeSekli.Yatay)
                        g.DrawLine(Pens.Black, konum, kalinlik - boy, konum, kalinlik);
                    else
                        g.DrawLine(Pens.Black, kalinlik - boy, konum, kalinlik, konum);
                    // Zero gets no number; every other number sits just left of or above its tick.
                    if (i % 2 == 0 && i > 0)
                    {
                        string s = (i / 2).ToString();
                        if (pYonlendirme == YonlendirmeSekli.Yatay)
                            g.DrawString(s, f, Brushes.Black, konum - g.MeasureString(s, f).Width, 0);
                        else
                            g.DrawString(s, f, Brushes.Black, 0, konum - f.Height);
                    }
                }
            }
        }
    }
}
