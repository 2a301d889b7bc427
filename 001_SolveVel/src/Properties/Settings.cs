using System.Configuration;

namespace SolveVel.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono kaydederken değeri atanmamış (varsayılan) ayarları boş yazar; bu yüzden her ayar
        /// kendi değeriyle atanıp öyle kaydedilir, bir pencerenin kaydı diğerinin ayarlarını silmez.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty p in Properties)
                this[p.Name] = this[p.Name];
            base.Save();
        }
    }
}
