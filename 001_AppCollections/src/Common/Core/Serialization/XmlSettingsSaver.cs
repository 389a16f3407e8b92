using System;
using System.IO;
using System.Xml.Serialization;

namespace Common.Core.Serialization
{
    /// <summary>
    /// Keeps each settings object in one folder as XML, in a file named after its type unless a
    /// file name is given. Loading a file that isn't there gives null.
    /// </summary>
    public class XmlSettingsSaver : SettingsSaverBase
    {
        private readonly string folder;

        public XmlSettingsSaver(string folder) { this.folder = folder; }

        public override object LoadSettings(Type settingsType, string fileName)
        {
            string path = GetPath(settingsType, fileName);
            if (!File.Exists(path)) { return null; }
            using (var stream = File.OpenRead(path))
            {
                return new XmlSerializer(settingsType).Deserialize(stream);
            }
        }

        public override bool SaveSettings(object settings, string fileName)
        {
            try
            {
                Directory.CreateDirectory(folder);
                using (var stream = File.Create(GetPath(settings.GetType(), fileName)))
                {
                    new XmlSerializer(settings.GetType()).Serialize(stream, settings);
                }
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return false;
            }
        }

        private string GetPath(Type settingsType, string fileName)
        {
            return Path.Combine(folder, fileName ?? settingsType.Name + ".xml");
        }
    }
}
