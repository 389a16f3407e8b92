using System;

namespace Common.Core.Serialization
{
    /// <summary>
    /// Loads and saves one settings object; a null file name leaves the file to the saver.
    /// </summary>
    public abstract class SettingsSaverBase
    {
        public abstract object LoadSettings(Type settingsType, string fileName);

        public abstract bool SaveSettings(object settings, string fileName);
    }
}
