namespace SA_A1_FileConverter.Properties {
    using System.Configuration;
    
    internal sealed partial class Settings {
        
        public Settings() {
            // Mono writes a setting that was not assigned in this run as an empty value, which
            // replaces its default at the next start; each setting is assigned before it is saved.
            this.SettingsSaving += (sender, e) => {
                foreach (SettingsProperty property in this.Properties) {
                    object value = this[property.Name];
                    if (value != null) {
                        this[property.Name] = value;
                    }
                }
            };
        }
    }
}
