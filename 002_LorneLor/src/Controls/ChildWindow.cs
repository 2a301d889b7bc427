using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace LorneLor.Controls
{
    /// <summary>
    /// Ana pencerenin içinde açılan alt pencere. Oluşturulunca verilen pencere listesine kaydolur;
    /// listede başlığıyla (caption) gösterilir.
    /// </summary>
    public class ChildWindow : UserControl
    {
        protected string caption = "";
        private readonly ObservableCollection<ChildWindow> kayit;

        public ChildWindow(ObservableCollection<ChildWindow> windows)
        {
            kayit = windows;
            if (windows != null)
                windows.Add(this);
        }

        /// <summary>
        /// Pencereyi kaydolduğu listeden çıkarır; kapatılabildiyse true döner.
        /// </summary>
        public virtual bool Close()
        {
            return UnRegister(kayit);
        }

        /// <summary>
        /// Pencereyi listeden çıkarır; çıkarıldıysa true döner.
        /// </summary>
        protected bool UnRegister(ObservableCollection<ChildWindow> windows)
        {
            return windows != null && windows.Remove(this);
        }

        public override string ToString()
        {
            return caption;
        }
    }
}
