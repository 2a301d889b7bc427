using System.Windows;

namespace LorneLor
{
    /// <summary>
    /// Programın başlangıcı: wndStartup veritabanını yükler, sonra ana pencereyi açar.
    /// </summary>
    public partial class App : Application
    {
    }
}
