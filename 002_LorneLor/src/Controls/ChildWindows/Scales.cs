/*
 * A child window that lists the scales from Globals.Scales above a row of buttons. The buttons
 * open the scale dialogs and start a backup of the selected scale. Each button's handler is
 * wrapped so that any exception it throws is shown as an error message.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using LorneLor.Classes.Thread;
using LorneLor.Classes.UI.UIObjects;
using LorneLor.Communication.Protocol;
using LorneLor.Data.DataObjects;
using LorneLor.windows;

namespace LorneLor.Controls.ChildWindows
{
    /// <summary>
    /// Teraziler: veritabanındaki teraziler ve seçili teraziyle yapılan işlerin pencereleri
    /// (tuş gönderme, alibi kayıtları, ayarlar, terazi ayarı, yedekleme).
    /// </summary>
    public class Scales : ChildWindow
    {
        internal DataGrid dgScales = new DataGrid();

        public Scales(ObservableCollection<ChildWindow> windows) : base(windows)
        {
            caption = "Teraziler";
            StackPanel dugmeler = new StackPanel { Orientation = Orientation.Horizontal };
            dugmeler.Children.Add(Dugme("Tuş gönder", (s, e) => new frmTusgonder().ShowDialog()));
            dugmeler.Children.Add(Dugme("Alibi kayıtları", (s, e) => new wndAlibi(Globals.DBDataprovider.GetData<AlibiUIObject, AlibiDataObject>()).ShowDialog()));
            dugmeler.Children.Add(Dugme("Ayarlar", (s, e) => new wndSettings(Globals.DBDataprovider.GetData<SettingUIObject, SettingDataObject>()).ShowDialog()));
            dugmeler.Children.Add(Dugme("Terazi ayarı", (s, e) => new wndScaleSetting().ShowDialog()));
            dugmeler.Children.Add(Dugme("Yedekle", Yedekle));
            // The buttons are docked on top. The grid is added last, so it fills the rest, because
            // a DockPanel's last child takes the remaining space by default.
            DockPanel.SetDock(dugmeler, Dock.Top);
            DockPanel panel = new DockPanel();
            panel.Children.Add(dugmeler);
            panel.Children.Add(dgScales);
            Content = panel;
            dgScales.ItemsSource = Globals.Scales;
        }

        /// <summary>
        /// Only exceptions thrown while the handler runs inside this click are caught here.
        /// </summary>
        private static Button Dugme(string Yazi, RoutedEventHandler Tiklama)
        {
            Button b = new Button { Content = Yazi, Margin = new Thickness(3) };
            b.Click += (s, e) =>
            {
                try
                {
                    Tiklama(s, e);
                }
                catch (Exception ex)
                {
                    Genel.Messagebox.ShowErrorMessage(ex.Message, "Hata");
                }
            };
            return b;
        }

        /// <summary>
        /// Seçilen bilgiler seçili teraziden bir işte okunur.
        /// </summary>
        private void Yedekle(object sender, RoutedEventArgs e)
        {
            // as gives null when no row is selected or when the selected row is not a
            // ScaleUIObject.
            ScaleUIObject terazi = dgScales.SelectedItem as ScaleUIObject;
            if (terazi == null)
            {
                Genel.Messagebox.ShowErrorMessage("Terazi seçmelisiniz.", "Hata");
                return;
            }
            wndBackupParametersSelection secim = new wndBackupParametersSelection();
            secim.ShowDialog();
            // Nothing is started when no option is set.
            if (secim.Options == BackupOptions.None)
                return;
            ManageableThread thread = new ManageableThread(new ManageableThread.ThreadFunction(Protocol.Backup), "Yedekleme", "");
            // The array order must match Backup: Parameters[0] is the options and Parameters[1] is
            // the scale number. Backup unboxes No as an int, so No must be an int.
            thread.Start(new object[] { secim.Options, terazi.No });
        }
    }
}
