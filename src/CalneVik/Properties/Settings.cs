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

        /// <summary>
        /// Mono does not lock Save of a synchronized settings object: saves from two threads at once
        /// (the snip window saves on a background thread) leave a truncated user.config.
        /// </summary>
        public override void Save()
        {
            lock (this)
            {
                base.Save();
            }
        }
    }
}
