/*
 * Shows a fixed-size About window built in code. Its text is the name and version read from the
 * running assembly's metadata. Its one button closes the window, and IsDefault lets Enter do the
 * same.
 */
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace LorneLor.windows
{
    public class frmHakkinda : Window
    {
        public frmHakkinda()
        {
            Title = "Hakkında";
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            AssemblyName ad = Assembly.GetExecutingAssembly().GetName();
            Button btnTamam = new Button { Content = "Tamam", Width = 75, Margin = new Thickness(3), IsDefault = true };
            btnTamam.Click += (s, e) => Close();
            StackPanel panel = new StackPanel { Margin = new Thickness(10) };
            panel.Children.Add(new TextBlock { Text = ad.Name + "\r\nTerazi yönetimi\r\nSürüm " + ad.Version, Margin = new Thickness(3) });
            panel.Children.Add(btnTamam);
            Content = panel;
        }
    }
}
