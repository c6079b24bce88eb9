using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace RenraTo.Revit.FramingExtensions4D.Classes.DataClasses.Opening
{
    /// <summary>
    /// Additional settings, each kept serialized under its key.
    /// </summary>
    public class AdditionalSerializableSettingsBase
    {
        public List<SerializedSetting> SerializedSettings { get; set; } = new List<SerializedSetting>();

        /// <summary>
        /// Stores the value as XML under the key, replacing what the key held.
        /// </summary>
        public void SetSerializedSetting<T>(string key, T value)
        {
            var writer = new StringWriter();
            new XmlSerializer(typeof(T)).Serialize(writer, value);

            var setting = SerializedSettings.Find(x => x.Key == key);
            if (setting == null)
                SerializedSettings.Add(setting = new SerializedSetting { Key = key });
            setting.Value = writer.ToString();
        }
    }

    public class SerializedSetting
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
