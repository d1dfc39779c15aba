using System.Configuration;

namespace MC608.Properties
{
    internal sealed partial class Settings
    {
        public Settings()
        {
            SettingsSaving += new SettingsSavingEventHandler(Settings_SettingsSaving);
        }

        /// <summary>
        /// Sotto Mono le impostazioni mai modificate verrebbero salvate vuote (e rilette vuote):
        /// prima del salvataggio ognuna riprende il proprio valore.
        /// </summary>
        private void Settings_SettingsSaving(object sender, System.ComponentModel.CancelEventArgs e)
        {
            foreach (SettingsPropertyValue v in PropertyValues) v.PropertyValue = v.PropertyValue;
        }
    }
}
