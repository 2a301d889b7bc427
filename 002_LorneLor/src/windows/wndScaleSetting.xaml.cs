/*
 * Window whose code-behind only builds its XAML-defined content through InitializeComponent; it
 * has no other members.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using LorneLor.Classes.UI.UIObjects;

namespace LorneLor.windows
{
    /// <summary>
    /// Interaction logic for wndScaleSetting.xaml
    /// </summary>
    public partial class wndScaleSetting : Window
    {
        public wndScaleSetting()
        {
            InitializeComponent();
        }

    }
}
