namespace LorneLor
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using LorneLor.Communication.Protocol;
    using LorneLor.Classes.Thread;
    using LorneLor.Classes.UI;
    using LorneLor.Classes.UI.UIObjects;
    using LorneLor.Controls;
    using LorneLor.Controls.ChildWindows;
    using LorneLor.Data.DataProvider;
    using LorneLor.windows;

    [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    public class wndAna : Window, IComponentConnector
    {
        internal Grid mainMenu;
        internal MenuItem mnuNewLabel;
        internal MenuItem mnuExit;
        internal MenuItem mnuSeriPortAyar;
        internal MenuItem mnuOnline;
        internal MenuItem mnuNasilKullanirim;
        internal MenuItem mnuHakkinda;
        internal Grid LayoutRoot;
        internal StackPanel menuPanel;
        internal GraphicPanelButton btnTeraziler;
        internal GraphicPanelButton btnUrunler;
        internal Grid topWindowsList;
        internal RegistredWindowsList windowsList;
        internal Grid formContent;
        internal Tracer myTracer;

        private ObservableCollection<ChildWindow> windows = new ObservableCollection<ChildWindow>();

        public wndAna()
        {
            this.InitializeComponent();
            base.Loaded += new RoutedEventHandler(this.wndAna_Loaded);
        }

        private void Program_OnlineChanged(bool state)
        {
            if (!state)
            {
                Storyboard storyboard = (Storyboard) base.FindResource("OfflineAni");
                storyboard.Begin(this);
            }
            else
            {
                Storyboard storyboard2 = (Storyboard) base.FindResource("OnlineAni");
                storyboard2.Begin(this);
            }
            this.mnuOnline.IsChecked = state;
        }

        private void windowsList_CloseIt(object sender, RegistredWindowsList.CloseEventArgs e)
        {
            ListViewItem item = sender as ListViewItem;
            ChildWindow content = (ChildWindow) item.Content;
            if (content.Close())
            {
                this.formContent.Children.Remove(content);
                e.Close = true;
            }
            else
            {
                e.Close = false;
            }
        }

        private void windowsList_ShowIt(object sender, EventArgs e)
        {
            ChildWindow window = sender as ChildWindow;
            this.ShowOrAddWindow(window.GetType());
        }

        private void ShowOrAddWindow(Type ChildType)
        {
            IEnumerable<ChildWindow> source = this.windows.Where(cw => cw.GetType() == ChildType);
            if (source.Count() != 0)
            {
                foreach (ChildWindow window in this.windows)
                {
                    window.Visibility = Visibility.Collapsed;
                }
                source.First().Visibility = Visibility.Visible;
                this.windowsList.SelectItem(source.First());
            }
            else
            {
                ChildWindow element = (ChildWindow) Activator.CreateInstance(ChildType, new object[] { this.windows });
                this.formContent.Children.Add(element);
                this.ShowOrAddWindow(ChildType);
            }
        }

        private void cmbCevrimici_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void mnuExit_Click(object sender, RoutedEventArgs e)
        {
            base.Close();
        }

        private void mnuHakkinda_Click(object sender, RoutedEventArgs e)
        {
            new frmHakkinda().ShowDialog();
        }

        private void mnuNasilKullanirim_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Process.Start("Tet.chm");
            }
            catch (Exception exception)
            {
                Genel.Messagebox.ShowErrorMessage(exception.Message, "Hata", "mnuNasilKullanirim_Click");
            }
        }

        private void mnuNewLabel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                new Process { StartInfo = new ProcessStartInfo("SolveVel.exe") }.Start();
            }
            catch (Exception exception)
            {
                Genel.Messagebox.ShowErrorMessage(exception.Message, "Hata");
            }
        }

        private void mnuSeriPortAyar_Click(object sender, RoutedEventArgs e)
        {
            wndSerialPort port = new wndSerialPort();
            port.ShowDialog();
        }

        [DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (!this._contentLoaded)
            {
                this._contentLoaded = true;
                Application.LoadComponent(this, new Uri("/LorneLor;component/wndana.xaml", UriKind.Relative));
            }
        }

        [DebuggerNonUserCode]
        internal Delegate _CreateDelegate(Type delegateType, string handler)
        {
            return Delegate.CreateDelegate(delegateType, this, handler);
        }

        [DebuggerNonUserCode, EditorBrowsable(EditorBrowsableState.Never)]
        void IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    ((wndAna) target).Closing += new CancelEventHandler(this.Window_Closing);
                    ((wndAna) target).Closed += new EventHandler(this.Window_Closed);
                    break;

                case 2:
                    this.mainMenu = (Grid) target;
                    break;

                case 3:
                    this.mnuNewLabel = (MenuItem) target;
                    this.mnuNewLabel.Click += new RoutedEventHandler(this.mnuNewLabel_Click);
                    break;

                case 4:
                    this.mnuExit = (MenuItem) target;
                    this.mnuExit.Click += new RoutedEventHandler(this.mnuExit_Click);
                    break;

                case 5:
                    this.mnuSeriPortAyar = (MenuItem) target;
                    this.mnuSeriPortAyar.Click += new RoutedEventHandler(this.mnuSeriPortAyar_Click);
                    break;

                case 6:
                    this.mnuOnline = (MenuItem) target;
                    break;

                case 7:
                    this.mnuNasilKullanirim = (MenuItem) target;
                    this.mnuNasilKullanirim.Click += new RoutedEventHandler(this.mnuNasilKullanirim_Click);
                    break;

                case 8:
                    this.mnuHakkinda = (MenuItem) target;
                    this.mnuHakkinda.Click += new RoutedEventHandler(this.mnuHakkinda_Click);
                    break;

                case 9:
                    this.LayoutRoot = (Grid) target;
                    break;

                case 10:
                    this.menuPanel = (StackPanel) target;
                    break;

                case 11:
                    this.btnTeraziler = (GraphicPanelButton) target;
                    this.btnTeraziler.MouseDown += new MouseButtonEventHandler(this.btnTeraziler_MouseDown);
                    break;

                case 12:
                    this.btnUrunler = (GraphicPanelButton) target;
                    this.btnUrunler.MouseDown += new MouseButtonEventHandler(this.btnUrunler_MouseDown);
                    break;

                case 13:
                    this.topWindowsList = (Grid) target;
                    break;

                case 14:
                    this.windowsList = (RegistredWindowsList) target;
                    this.windowsList.CloseIt += new EventHandler<RegistredWindowsList.CloseEventArgs>(this.windowsList_CloseIt);
                    this.windowsList.ShowIt += new EventHandler(this.windowsList_ShowIt);
                    break;

                case 15:
                    this.formContent = (Grid) target;
                    break;

                case 16:
                    this.myTracer = (Tracer) target;
                    break;

                default:
                    this._contentLoaded = true;
                    break;
            }
        }

        private void wndAna_Loaded(object sender, RoutedEventArgs e)
        {
            this.Title = string.Format("{0}, {1}", Assembly.GetExecutingAssembly().GetName().Name, Assembly.GetExecutingAssembly().GetName().Version);
            this.windowsList.Source = this.windows;
            this.myTracer.ProgressSource = ManageableThread.RunningThreads;
            this.myTracer.ConsoleSource = ManageableThread.Konsol;
            try
            {
                ManageableThread thread = new ManageableThread(new ManageableThread.ThreadFunction(Protocol.InitializePort), "Seri port başlatma", "");
                thread.Start(null);
            }
            catch (Exception exception)
            {
                Genel.Messagebox.ShowErrorMessage(exception.Message, "Thread hatası");
            }
            LorneLor.Program.OnlineChanged += new LorneLor.Program.OnlinePropertyChangedEvent(this.Program_OnlineChanged);
            this.Program_OnlineChanged(false);
            LorneLor.Program.OnLine = LorneLor.Program.MySettings.CevrimIci;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            Globals.startupWindow.Close();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (ManageableThread.RunningThreads.Count > 0)
            {
                if (Genel.Messagebox.ShowQuestionMessage("Arkaplanda işlemler çalışıyor. Şimdi çıkarak bu işlemleri iptal etmek istiyor musunuz?", "Uyarı") == MessageBoxResult.Yes)
                {
                    while (ManageableThread.RunningThreads.Count > 0)
                    {
                        ManageableThread.RunningThreads[0].Abort();
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        private void btnTeraziler_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.ShowOrAddWindow(typeof(Scales));
        }

        private void btnUrunler_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.ShowOrAddWindow(typeof(Products));
        }

        private bool _contentLoaded;
    }
}
