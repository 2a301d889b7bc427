/*
 * Dialog that lets the user choose which backup parts to include and returns the choice in
 * Options. Confirming switches the program offline first if the serial mode is online and the user
 * agrees. It then builds Options from the checkboxes and closes. Cancel closes with Options set to
 * None. Checking chkEtiketler also checks chkGenelParametreler.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using LorneLor.Communication.Protocol;
using LorneLor.Classes.Thread;

namespace LorneLor.windows
{
    /// <summary>
    /// wndBackupParametersSelection.xaml etkileşim mantığı
    /// </summary>
    public partial class wndBackupParametersSelection : Window
    {
        internal BackupOptions Options
        {
            get;
            set;
        }
        internal string BackupFilePath { get; private set; }

        public wndBackupParametersSelection()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                #region Serial mode

                Protocol.SerialMode serialmode = Protocol.getSerialMode();
                // If the user does not answer Yes, the method returns with the window still open
                // and Options unchanged.
                if (serialmode == Protocol.SerialMode.online)
                {
                    if (Genel.Messagebox.ShowQuestionMessage("Şu anda çevrimiçi durumda çalışıyorsunuz. \r\n" +
                        "Bu işlemi yapmaya devam edecekseniz program otomatik olarak çevrim dışı çalışma durumuna dönecek.\r\n" +
                        "Gerçekleşen tartım bilgisinin kaybolmaması için programı tekrar çevrimiçi duruma alın.\r\n" +
                        "Devam etmek istiyor musunuz?", "Bilgi") != MessageBoxResult.Yes)
                    {
                        return;
                    }

                    Program.OnLine = false;
                }


                #endregion

                // Reset before OR-ing, so flags from an earlier click do not carry over; for
                // example Alibi and Urunler checked gives Alibi | Articles.
                Options = BackupOptions.None;

                // IsChecked.Value throws if a checkbox is in the null state; the catch below then
                // shows the message and the window stays open.
                if (chkAlibi.IsChecked.Value)
                {
                    Options |= BackupOptions.Alibi;
                }

                if (chkAyarlar.IsChecked.Value)
                {
                    Options |= BackupOptions.Settings;
                }

                if (chkEtiketler.IsChecked.Value)
                {
                    Options |= BackupOptions.Labels;
                }

                if (chkGenelParametreler.IsChecked.Value)
                {
                    Options |= BackupOptions.Globals;
                }

                if (chkUrunler.IsChecked.Value)
                {
                    Options |= BackupOptions.Articles;
                }

                // Close is reached only when Options has been fully built, so the caller reads a
                // complete set.
                Close();

            }
            catch (Exception ex)
            {
                Genel.Messagebox.ShowErrorMessage(ex.Message, "Hata");
            }
        }
        private void btnIptal_Click(object sender, RoutedEventArgs e)
        {
            // None tells the caller that nothing was selected.
            Options = BackupOptions.None;
            Close();
            
        }
        private void chkEtiketler_Checked(object sender, RoutedEventArgs e)
        {
            // Only adds chkGenelParametreler; unchecking chkEtiketler later leaves it checked.
            if (chkEtiketler.IsChecked.Value)
            {
                chkGenelParametreler.IsChecked = true;
            }
        }

    }
}
