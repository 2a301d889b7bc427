/*
 * Fades the window after the mouse leaves it alone. The timer first waits one second, then ticks
 * every 50 ms, lowering opacity by 0.1 until it is no longer above 0.5. Any mouse move over the
 * window, caption included, restores full opacity and restarts the wait.
 */
using System;
using System.Windows.Forms;

namespace SolveVel
{
    public partial class frmFloatingForm : Form
    {
        private const int WM_NCMOUSEMOVE = 0x00A0;

        private const int WM_NCLBUTTONDOWN = 0x00A1;
        private const int WM_NCLBUTTONUP = 0x00A2;
        private const int HTCAPTION = 0x02;
        private const int SC_MOVE = 0xF010;
        private const int WM_SYSCOMMAND = 0x0112;
        private const int WM_MOUSEMOVE = 0x0200;
        /// <summary>
        /// Opacity shared by the tick handler and StopFloat; 1 is fully opaque.
        /// </summary>
        double opacity = 1;

        public frmFloatingForm()
        {
            InitializeComponent();
        }
        
        internal void StopFloat()
        {
            tmr_saydamlik.Stop();
            opacity = 1;
            UI.SetFormOpacity(this, opacity);
        }

        internal void StartFloat()
        {
            tmr_saydamlik.Enabled = true;
        }

        private void tmr_saydamlik_Tick(object sender, EventArgs e)
        {
            if (opacity > 0.5)
            {
                // Only the first tick waits the full second; later fade steps come every 50 ms.
                tmr_saydamlik.Interval = 50; 
                opacity -= 0.1;
                UI.SetFormOpacity(this, opacity);
            }
            else
            {
                tmr_saydamlik.Enabled = false;
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (
                m.Msg == WM_NCMOUSEMOVE || //sürükleme dahil
                m.Msg == WM_MOUSEMOVE //forma normal giriş
                )
            {
            StopFloat();
            tmr_saydamlik.Enabled = true;
            // The interval must go back to 1000 because fading left it at 50.
            tmr_saydamlik.Interval = 1000;
            tmr_saydamlik.Start();
            }
        }
    }
}
