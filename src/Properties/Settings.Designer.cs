using System.Configuration;

namespace DichiarazioniReddituali.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.0.0.0")]
    public sealed partial class Settings
    {
        public Settings()
        {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }

        private void SettingChangingEventHandler(object sender, System.Configuration.SettingChangingEventArgs e)
        {
        }

        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Mono saves a setting still at its default as an empty value, which then hides the
            // default: every setting is set to its own value before saving.
            foreach (SettingsProperty proprieta in this.Properties)
            {
                this[proprieta.Name] = this[proprieta.Name];
            }
        }
    }
}
