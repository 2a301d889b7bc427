/*
 * Holds the PropertyChanged event and a helper that subclasses call after they change a value.
 */
using System.ComponentModel;

namespace LorneLor.Classes.UI
{
    /// <summary>
    /// Özellik değişikliklerini bağlı ekranlara bildiren taban sınıf
    /// </summary>
    public abstract class ObservableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string PropertyName)
        {
            // With no subscriber the event is null, so nothing is raised.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
        }
    }
}
