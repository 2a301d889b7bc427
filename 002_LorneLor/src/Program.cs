namespace LorneLor
{
    /// <summary>
    /// Programın ayarları ve çevrimiçi durumu
    /// </summary>
    internal static class Program
    {
        internal static Properties.Settings MySettings = Properties.Settings.Default;

        internal delegate void OnlinePropertyChangedEvent(bool state);
        internal static event OnlinePropertyChangedEvent OnlineChanged;

        private static bool onLine;

        /// <summary>
        /// Her atamada OnlineChanged yeni durumla çağrılır.
        /// </summary>
        internal static bool OnLine
        {
            get { return onLine; }
            set
            {
                onLine = value;
                if (OnlineChanged != null)
                    OnlineChanged(value);
            }
        }
    }
}
