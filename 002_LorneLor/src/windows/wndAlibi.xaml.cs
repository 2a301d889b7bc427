/*
 * Window listing AlibiUIObject items in a grid.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using LorneLor.Classes.UI.UIObjects;

namespace LorneLor.windows
{
    /// <summary>
    /// Interaction logic for wndAlibi.xaml
    /// </summary>
    public partial class wndAlibi : Window
    {
        public wndAlibi()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Chains to the public constructor so InitializeComponent creates grdlAlibi before its
        /// ItemsSource is set to the given sequence.
        /// </summary>
        internal wndAlibi(IEnumerable<AlibiUIObject> Alibiler)
            : this()
        {
            grdlAlibi.ItemsSource = Alibiler;

        }
    }

}
