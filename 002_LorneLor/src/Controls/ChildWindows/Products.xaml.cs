namespace LorneLor.Controls.ChildWindows
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using LorneLor;
    using LorneLor.Communication.Protocol;
    using LorneLor.Classes.Thread;
    using LorneLor.Classes.UI.UIObjects;

    [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    public class Products : ChildWindow, IComponentConnector
    {
        private ObservableCollection<ChildWindow> Windows;
        internal Button btnGuncelle;
        internal Button btnUrunSil;
        internal DataGrid dgArticles;

        private Products() : base(null)
        {
        }

        public Products(ObservableCollection<ChildWindow> windows) : base(windows)
        {
            this.InitializeComponent();
            base.Loaded += new RoutedEventHandler(this.Products_Loaded);
            base.caption = "Ürünler";
            this.Windows = windows;
        }

        private void btnGuncelle_Click(object sender, RoutedEventArgs e)
        {
            if (Protocol.getSerialMode() == Protocol.SerialMode.online)
            {
                if (Genel.Messagebox.ShowQuestionMessage("Şu anda çevrimiçi durumda çalışıyorsunuz. \r\nBu işlemi yapmaya devam edecekseniz program otomatik olarak çevrim dışı çalışma durumuna dönecek.\r\nGerçekleşen tartım bilgisinin kaybolmaması için programı tekrar çevrimiçi duruma alın.\r\nDevam etmek istiyor musunuz?", "Bilgi") != MessageBoxResult.Yes)
                {
                    return;
                }
                LorneLor.Program.OnLine = false;
            }
            try
            {
                List<ProductUIObject> list = new List<ProductUIObject>();
                foreach (object item in this.dgArticles.SelectedItems)
                {
                    if (item is ProductUIObject)
                    {
                        list.Add((ProductUIObject) item);
                    }
                }
                if (list.Count != 0)
                {
                    if (Genel.Messagebox.ShowQuestionMessage("Seçili ürünleri teraziye yüklemek istiyor musunuz?", "Onaylama") == MessageBoxResult.Yes)
                    {
                        object[] parameters = new object[] { list };
                        try
                        {
                            ManageableThread thread = new ManageableThread(new ManageableThread.ThreadFunction(Protocol.SendProducts), "ÜrünYükleme", "");
                            thread.Start(parameters);
                        }
                        catch (Exception exception)
                        {
                            Genel.Messagebox.ShowErrorMessage(exception.Message, "Thread hatası");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Genel.Messagebox.ShowErrorMessage(ex.Message, "hata");
            }
        }

        [DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (!this._contentLoaded)
            {
                this._contentLoaded = true;
                Application.LoadComponent(this, new Uri("/LorneLor;component/controls/childwindows/products.xaml", UriKind.Relative));
            }
        }

        [DebuggerNonUserCode]
        internal Delegate _CreateDelegate(Type delegateType, string handler)
        {
            return Delegate.CreateDelegate(delegateType, this, handler);
        }

        [EditorBrowsable(EditorBrowsableState.Never), DebuggerNonUserCode]
        void IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    this.btnGuncelle = (Button) target;
                    this.btnGuncelle.Click += new RoutedEventHandler(this.btnGuncelle_Click);
                    break;

                case 2:
                    this.btnUrunSil = (Button) target;
                    break;

                case 3:
                    this.dgArticles = (DataGrid) target;
                    break;

                default:
                    this._contentLoaded = true;
                    break;
            }
        }

        public override bool Close()
        {
            bool flag = base.UnRegister(this.Windows);
            base.Visibility = flag ? Visibility.Hidden : Visibility.Visible;
            return flag;
        }

        private void Products_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                this.dgArticles.ItemsSource = Globals.Products;
            }
            catch (Exception exception)
            {
                Genel.Messagebox.ShowErrorMessage(exception.Message, "Hata");
            }
        }

        private bool _contentLoaded;
    }
}
