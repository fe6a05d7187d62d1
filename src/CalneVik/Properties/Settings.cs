using System.Configuration;

namespace CalneVik.Properties
{
    internal sealed partial class Settings
    {
        public Settings()
        {
            // Mono 6.8 saves a setting still at its default (or never read) as an empty value:
            // reading it marks it as default, setting it to itself makes Save write it.
            SettingsSaving += (s, e) =>
            {
                foreach (SettingsPropertyValue v in PropertyValues)
                {
                    object value = v.PropertyValue;
                    if (v.UsingDefaultValue) v.PropertyValue = value;
                }
            };
        }
    }
}
