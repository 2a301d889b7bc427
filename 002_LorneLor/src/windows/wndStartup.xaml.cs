/*
 * Once loaded, the startup window registers itself globally, opens the database provider, loads
 * products and scales into shared observable collections and ties each collection to the provider.
 * Later adds and removes are then forwarded to the provider. Whether or not loading succeeds, the
 * window then hides itself and shows the main window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using LorneLor.Classes.UI;
using LorneLor.Classes.UI.UIObjects;
using LorneLor.Data;
using LorneLor.Data.DataObjects;
using LorneLor.Data.DataProvider;


namespace LorneLor.windows
{
    /// <summary>
    /// Interaction logic for wndStartup.xaml
    /// </summary>
    public partial class wndStartup : Window
    {
        public wndStartup()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(wndStartup_Loaded);

        }

        private void wndStartup_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                Globals.startupWindow = this;
                Globals.DBDataprovider = new DBDataProvider(Program.MySettings.DBConnectionString);
                Globals.Products = new ObservableCollectionEx<ProductUIObject>(Globals.DBDataprovider.GetData<ProductUIObject, ProductDataObject>());
                Globals.Scales = new ObservableCollectionEx<ScaleUIObject>(Globals.DBDataprovider.GetData<ScaleUIObject, ScaleDataObject>());

                // The helpers are kept in locals only; their subscriptions to the collections keep
                // them in use.
                DataCollectionHelper<ProductUIObject> productCollectionHelper = new DataCollectionHelper<ProductUIObject>(Globals.Products, Globals.DBDataprovider);
                DataCollectionHelper<ScaleUIObject> scaleCollectionHelper = new DataCollectionHelper<ScaleUIObject>(Globals.Scales, Globals.DBDataprovider);
               
            }
            catch (Exception ex)
            {
                // A failure part-way leaves the later globals unset, yet the finally block still
                // opens the main window.
                Genel.Messagebox.ShowErrorMessage(ex.Message, "Hata");
            }
            finally
            {
                // Hidden rather than closed, so the window stays alive and Globals.startupWindow
                // still refers to it.
                this.Visibility = Visibility.Hidden;
                wndAna ana = new wndAna();
                ana.Show();
            }
            
        }
    }
}
