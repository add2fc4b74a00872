using System.Configuration;

namespace KtimaStatement.Properties {
    internal sealed partial class Settings {
        /// <summary>
        /// Mono's settings provider writes every setting on Save, one still at its default as an empty value that
        /// then reads back as "" (DefaultPerif_Enotita among them); such a setting is written with its default.
        /// </summary>
        public Settings() {
            SettingsSaving += (s, e) => {
                foreach (SettingsPropertyValue value in PropertyValues)
                    if (!value.IsDirty && string.IsNullOrEmpty(value.SerializedValue as string)) value.SerializedValue = value.Property.DefaultValue;
            };
        }
    }
}
