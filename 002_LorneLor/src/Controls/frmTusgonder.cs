/*
 * Small dialog for sending one keypad code through Protocol. The constructor fills a name-to-code
 * table and loads one comboItem per entry into the drop-down. Picking an entry shows its code in
 * label2. Send requires a selection and asks before leaving online mode. It then starts a
 * ManageableThread that runs Protocol.SendKey with the selected code string.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LorneLor.Communication.Protocol;
using LorneLor.Classes.Thread;

namespace LorneLor.Controls
{
    public partial class frmTusgonder : Form
    {
        /// <summary>
        /// Keys are the names shown in cmbTus; values are the code strings passed to
        /// Protocol.SendKey. Add throws ArgumentException on a duplicate name, so each name may
        /// appear only once.
        /// </summary>
        Dictionary<string, string> keys = new Dictionary<string, string>();

        public frmTusgonder()
        {
            InitializeComponent();
            keys.Add("M_Plus", "0x21");
            keys.Add("Key_MC_MR", "0x31");
            keys.Add("Key_BackLight", "0x22");
            keys.Add("Key_Tare", "0x11");
            keys.Add("Key_F", "0x10");

            keys.Add("Key_SetZero", "0x20");
            keys.Add("Key_0", "0x15");
            keys.Add("Key_1", "0x14");
            keys.Add("Key_2", "0x24");
            keys.Add("Key_3", "0x16");

            keys.Add("Key_4", "0x25");
            keys.Add("Key_5", "0x34");
            keys.Add("Key_6", "0x26");
            keys.Add("Key_7", "0x35");
            keys.Add("Key_8", "0x23");

            keys.Add("Key_9", "0x36");
            keys.Add("Key_000_Comma", "0x33");
            keys.Add("Key_Fixed", "0x12");
            keys.Add("Key_Hand", "0x27");
            keys.Add("Key_PYaz", "0x30");

            keys.Add("Key_C", "0x13");
            keys.Add("Key_Shift", "0x50");
            keys.Add("Key_PLU", "0x32");
            keys.Add("Key_P1", "0x47");
            keys.Add("Key_P2", "0x57");

            keys.Add("Key_P3", "0x46");
            keys.Add("Key_P4", "0x56");
            keys.Add("Key_P5", "0x45");
            keys.Add("Key_P6", "0x55");
            keys.Add("Key_P7", "0x44");
            keys.Add("Key_P8", "0x54");

            keys.Add("Key_P9", "0x43");
            keys.Add("Key_P10", "0x53");
            keys.Add("Key_P11", "0x42");
            keys.Add("Key_P12", "0x52");
            keys.Add("Key_P13", "0x41");

            keys.Add("Key_P14", "0x51");
            keys.Add("Key_P15", "0x40");

            // Each entry becomes a comboItem, so the list shows Key while Code stays attached to
            // the selected item.
            comboItem newitem;
            foreach (var item in keys)
            {
                newitem = new comboItem
                {
                    Key = item.Key,
                    Code = item.Value,

                };

                cmbTus.Items.Add(newitem);
            }
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmbTus_SelectedIndexChanged(object sender, EventArgs e)
        {
            label2.Text = ((comboItem)cmbTus.SelectedItem).Code;
        }

        private void btnGonder_Click(object sender, EventArgs e)
        {
            // Returns early because with no selection the cast below yields null and reading Code
            // would throw.
            if (cmbTus.SelectedItem == null)
            {
                System.Windows.Forms.MessageBox.Show("Tuş seçmelisiniz.");
                return;
            }

            var currentMode = Protocol.getSerialMode();

            // In online mode the user must answer Yes. Any other answer cancels the send; Yes sets
            // Program.OnLine to false before the key is sent.
            if (currentMode == Protocol.SerialMode.online)
            {
                if (Genel.Messagebox.ShowQuestionMessage("Şu anda çevrimiçi durumda çalışıyorsunuz. \r\nBu işlemi yapmaya devam edecekseniz program otomatik olarak çevrim dışı çalışma durumuna dönecek.\r\nGerçekleşen tartım bilgisinin kaybolmaması için programı tekrar çevrimiçi duruma alın.\r\nDevam etmek istiyor musunuz?","Bilgi") !=  System.Windows.MessageBoxResult.Yes)
                    return;
                Program.OnLine = false;
            }


            try
            {
                // Start receives an object array whose only element is the selected code string.
                // The catch covers exceptions thrown by the ManageableThread constructor or by
                // Start in this method.
                var th = new ManageableThread(Protocol.SendKey, "TuşGönderme", "");
                th.Start(new object[] { ((comboItem)cmbTus.SelectedItem).Code });
            }
            catch (Exception ee)
            {
                Genel.Messagebox.ShowErrorMessage(ee.Message, "Thread hatası");
            }
        }

        /// <summary>
        /// ToString returns Key, so the combo box, which displays each item's ToString text, lists
        /// names rather than codes.
        /// </summary>
        private class comboItem
        {
            internal string Key;
            internal string Code;

            public override string ToString()
            {
                return Key;
            }
        }
    }
}
