/*
 * Builds a small settings window in code. The port list comes from the ports the system reports
 * and is editable, so a name that is not listed can be typed. The speed list holds every
 * Genel.SeriHiz value converted to its number. Both lists start from the saved settings, and
 * saving writes only when both are filled, then closes.
 */
using System;
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;

namespace LorneLor.windows
{
    /// <summary>
    /// Seri port ayarı: port adı ve Genel.SeriHiz hızlarından biri, SeriPort ve SeriHiz
    /// ayarlarına kaydedilir.
    /// </summary>
    public class wndSerialPort : Window
    {
        internal ComboBox cmbPort = new ComboBox { IsEditable = true, Margin = new Thickness(3) };
        internal ComboBox cmbHiz = new ComboBox { Margin = new Thickness(3) };

        public wndSerialPort()
        {
            Title = "Seri Port";
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            foreach (string port in SerialPort.GetPortNames())
                cmbPort.Items.Add(port);
            foreach (Genel.SeriHiz hiz in Enum.GetValues(typeof(Genel.SeriHiz)))
                cmbHiz.Items.Add(Hiz(hiz));
            cmbPort.Text = Program.MySettings.SeriPort;
            cmbHiz.SelectedItem = Program.MySettings.SeriHiz;

            Button btnKaydet = new Button { Content = "Kaydet", Width = 75, Margin = new Thickness(3) };
            btnKaydet.Click += btnKaydet_Click;
            StackPanel panel = new StackPanel { Margin = new Thickness(10), Width = 220 };
            panel.Children.Add(new TextBlock { Text = "Port" });
            panel.Children.Add(cmbPort);
            panel.Children.Add(new TextBlock { Text = "Hız" });
            panel.Children.Add(cmbHiz);
            panel.Children.Add(btnKaydet);
            Content = panel;
        }

        /// <summary>
        /// S9600 → 9600
        /// </summary>
        internal static int Hiz(Genel.SeriHiz Hiz)
        {
            // Drops the first character of the enum name and parses the rest. Every SeriHiz name
            // must therefore be one letter followed by digits, or int.Parse throws.
            return int.Parse(Hiz.ToString().Substring(1));
        }

        private void btnKaydet_Click(object sender, RoutedEventArgs e)
        {
            // The port is checked after trimming, so blanks alone count as empty. The speed items
            // are ints from Hiz, which is why SelectedItem can be unboxed to int below.
            if (cmbPort.Text.Trim() == "" || cmbHiz.SelectedItem == null)
            {
                Genel.Messagebox.ShowErrorMessage("Port ve hız seçmelisiniz.", "Hata");
                return;
            }
            Program.MySettings.SeriPort = cmbPort.Text.Trim();
            Program.MySettings.SeriHiz = (int)cmbHiz.SelectedItem;
            Program.MySettings.Save();
            Close();
        }
    }
}
