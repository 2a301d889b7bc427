/*
 * Holds static helpers for Windows Forms settings dialogs. They place a label and a control on
 * fixed rows, place the OK and Cancel buttons, and make the form a centred, fixed-size dialog.
 * SetFormOpacity changes a form's transparency through the Win32 layered-window extended style.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;

namespace SolveVel
{
    class UI
    {
        /// <summary>
        /// Ayar penceresinin onay ve İptal düğmelerini y yüksekliğine koyar ve pencereyi sabit
        /// boyutlu bir diyalog yapar.
        /// </summary>
        internal static void DiyalogDuzeni(Form form, Button onay, Button iptal, int y, string baslik)
        {
            // Cancel sits 81 px to the right of OK. The client area is 315 px wide and 35 px
            // taller than the button row.
            onay.Location = new System.Drawing.Point(144, y);
            iptal.Text = "İptal";
            iptal.DialogResult = DialogResult.Cancel;
            iptal.Location = new System.Drawing.Point(225, y);
            form.Controls.Add(onay);
            form.Controls.Add(iptal);
            // Enter triggers the OK button and Esc triggers Cancel. Only Cancel gets a
            // DialogResult here.
            form.AcceptButton = onay;
            form.CancelButton = iptal;
            form.ClientSize = new System.Drawing.Size(315, y + 35);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.StartPosition = FormStartPosition.CenterParent;
            form.Text = baslik;
        }

        /// <summary>
        /// Ayar pencerelerinde sira. satıra bir başlık ve yanına denetimi yerleştirir.
        /// </summary>
        internal static void SatirEkle(Control kap, string baslik, Control denetim, int sira)
        {
            Label lbl = new Label();
            lbl.Text = baslik;
            lbl.AutoSize = true;
            // Rows are 28 px apart, and the label sits 3 px lower than its control. For example,
            // row 2 puts the label at y 71 and the control at x 150, y 68.
            lbl.Location = new System.Drawing.Point(12, 15 + sira * 28);
            denetim.Location = new System.Drawing.Point(150, 12 + sira * 28);
            denetim.Width = 150;
            kap.Controls.Add(lbl);
            kap.Controls.Add(denetim);
        }

        public static void SetFormOpacity(Form form, double opacity)
        {
            // Values outside 0 to 1 would wrap when cast to a byte, so they are rejected.
            if (opacity < 0 || opacity > 1)
            {
                throw new ArgumentOutOfRangeException("opacity", "must be in the range [0, 1]");
            }

            // Reading Handle creates the native window if it does not exist yet.
            uint windowStyle = SafeNativeMethods.GetWindowLongW(form.Handle, SafeNativeConstants.GWL_EXSTYLE);
            byte bAlpha = 0xff;
            uint dwColorKey, dwFlags;

            if ((windowStyle & (uint)SafeNativeConstants.WS_EX_LAYERED) != 0)
            {
                // Get current state
                SafeNativeMethods.GetLayeredWindowAttributes(form.Handle, out dwColorKey, out bAlpha, out dwFlags);
            }

            // The cast truncates the value. For example, 0.5 gives 127.5, which becomes 127, and
            // 1.0 gives 255.
            byte newAlpha = (byte)(opacity * 0xff);
            uint newWindowStyle = windowStyle;

            // Fully opaque forms do not add the layered bit. A form that is already layered keeps
            // the bit and gets alpha 255.
            if (newAlpha != 0xff)
            {
                // Currently translucent
                newWindowStyle |= (uint)SafeNativeConstants.WS_EX_LAYERED;
            }

            if (newWindowStyle != windowStyle ||
                (newWindowStyle & (uint)SafeNativeConstants.WS_EX_LAYERED) != 0)
            {
                // Update attributes
                if (newWindowStyle != windowStyle)
                {
                    // The style is written only when the layered bit was newly added.
                    SafeNativeMethods.SetWindowLongW(form.Handle, SafeNativeConstants.GWL_EXSTYLE, newWindowStyle);
                }

                if ((newWindowStyle & (uint)SafeNativeConstants.WS_EX_LAYERED) != 0)
                {
                    SafeNativeMethods.SetLayeredWindowAttributes(form.Handle, (uint)0, newAlpha, (uint)SafeNativeConstants.LWA_ALPHA);
                }
            }

            // Keeps the form reachable until the native calls that used only its handle have
            // finished.
            GC.KeepAlive(form);
        }
    }
}
