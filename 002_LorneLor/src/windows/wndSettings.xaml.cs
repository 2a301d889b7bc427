/*
 * Window showing SettingUIObject items in a grid.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using LorneLor.Classes;
using LorneLor.Classes.UI.UIObjects;

namespace LorneLor.windows
{
    /// <summary>
    /// Interaction logic for wndSettings.xaml
    /// </summary>
    public partial class wndSettings : Window
    {

        /// <summary>
        /// Private; callers use the settings constructor.
        /// </summary>
        private wndSettings()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Calls the private constructor first so grdAyarlar exists before it is bound to the given
        /// settings.
        /// </summary>
        internal wndSettings(IEnumerable<SettingUIObject> Ayarlar)
            : this()
        {
            grdAyarlar.ItemsSource = Ayarlar;

        }


    }
}
