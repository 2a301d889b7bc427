/*
 * A WPF user control showing an image with a text label; Source and Text pass straight through to
 * those two child elements.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LorneLor.Controls
{
    public partial class GraphicPanelButton : UserControl
    {
        public GraphicPanelButton()
        {
            // Must run before Source or Text is used, since it creates myImage and lblEtiket.
            InitializeComponent();
        }

        public ImageSource Source
        {
            get { return myImage.Source; }
            set { myImage.Source = value; }
        }

        public string Text
        {
            get { return lblEtiket.Text; }
            set { lblEtiket.Text = value; }
        }
    }
}
