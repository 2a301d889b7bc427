/*
 * Restricts a TextBox to digit and editing keys by filtering key presses in its KeyDown handler.
 */
using System.Windows.Forms;

namespace SolveVel
{
    public class NOTextBox : TextBox
    {
        public NOTextBox()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.KeyDown += new KeyEventHandler(NOTextBox_KeyDown);

            this.ResumeLayout(false);
        }

        void NOTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Allows top-row digits (48-57) without Shift, numpad digits (96-105), Delete (46),
            // the arrow keys (37-40) and Backspace (8).
            if ( ((e.KeyValue >= 48 && e.KeyValue <= 57 && !e.Shift) || (e.KeyValue >= 96 && e.KeyValue <= 105) || e.KeyValue == 46 || (e.KeyValue >= 37 && e.KeyValue <= 40) || e.KeyValue == 8))
            {
                return;
               
            }
            else
            {
                // Any other key, including a shifted top-row digit, is handled and its key press
                // suppressed, so it never reaches the text.
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            
        }

    }

}
