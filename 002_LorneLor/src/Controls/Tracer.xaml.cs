/*
 * Hosts two list views: a console list whose items source ConsoleSource reads and writes, and a
 * progress list of ManageableThread rows set through ProgressSource. Each row's button stops that
 * row's thread.
 */
using System.Collections.Generic;
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using LorneLor.Classes.Thread;

namespace LorneLor.Controls
{
    /// <summary>
    /// Interaction logic for Tracer.xaml
    /// </summary>
    public partial class Tracer : UserControl
    {

        public Tracer()
        {
            InitializeComponent();
        }
        public IEnumerable ConsoleSource
        {
            get { return lstConsoleView.ItemsSource; }
            set { lstConsoleView.ItemsSource = value; }
        }

        public ObservableCollection<ManageableThread> ProgressSource
        {
            set
            {
                lstProgressView.ItemsSource = value;
            }
        }

        private void btnIptal_Click(object sender, RoutedEventArgs e)
        {
            // Walks up from the clicked element to its ListViewItem; that row's Content is the
            // thread to stop.
            ListViewItem item = UIHelper.TryFindParent<ListViewItem>((DependencyObject)e.OriginalSource);
            ManageableThread Thread = (ManageableThread)item.Content;

            Thread.TryStop(1000);

            // If TryStop(1000) has not left the thread Aborted or Stopped, an error message is
            // shown and the thread is aborted.
            if (Thread.State != System.Threading.ThreadState.Aborted && Thread.State != System.Threading.ThreadState.Stopped)
            {
                Genel.Messagebox.ShowErrorMessage("Thread normal olarak sonlandırılamadığından iptal edilerek sonlandırılacak.","Uyarı");
                Thread.Abort();
            }

        }
    }

}
