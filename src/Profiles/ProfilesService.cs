/*
 * Stores each profile as an XML file named after it, in a Profiles folder under AppInfo.DataDir
 * that is created on first access. Create writes the current values of the settings of each chosen
 * type, each one XML-serialized by the setting's property type. Apply reads them back into the
 * user settings, records the profile as current and saves. Update rewrites a profile from the
 * current settings with the types it already had, and Rename, Delete and Copy act on the files
 * directly.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using Mars.Common;
using Mars.Common.Profiles;
using Settings = Mars.inPhoto.Core.Properties.Settings;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Profiles
{
    /// <summary>A profile is a file in DataDir\Profiles that holds its settings types and the values of their settings.</summary>
    public class ProfilesService : IProfilesService
    {
        /// <summary>
        /// Maps each settings type to the names of the settings its profiles store; a type missing
        /// here makes Create throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<SettingsType, string[]> settingsOfType = new Dictionary<SettingsType, string[]>
        {
            { SettingsType.Capture, new[] { nameof(Settings.ResultImageSavingOption), nameof(Settings.SaveFolder) } },
            { SettingsType.ExternalTools, new[] { nameof(Settings.ExternalTools) } }
        };

        /// <summary>
        /// Names are sorted with the current culture's string order, so Work.xml and Home.xml give
        /// Home, Work.
        /// </summary>
        public string[] Profiles => Directory.GetFiles(Folder, "*.xml").Select(Path.GetFileNameWithoutExtension).OrderBy(name => name).ToArray();

        public string CurrentProfile => Settings.Default.Profile;

        private static string Folder => Directory.CreateDirectory(Path.Combine(AppInfo.DataDir, "Profiles")).FullName;

        public void Create(string name, SettingsType[] types)
        {
            // Writes a Profile element with Types such as "Capture ExternalTools" and one Setting
            // per setting name, whose text is the setting's value as XML; Save replaces an
            // existing file of that name.
            new XElement(
                    "Profile",
                    new XAttribute("Types", string.Join(" ", types)),
                    types.SelectMany(type => settingsOfType[type]).Select(setting => new XElement("Setting", new XAttribute("Name", setting), Serialize(setting))))
                .Save(FileOf(name));
        }

        public void Apply(string name)
        {
            // Only the settings stored in the file change; settings of other types keep their
            // values.
            foreach (var setting in XElement.Load(FileOf(name)).Elements("Setting"))
            {
                string settingName = (string)setting.Attribute("Name");
                // The serialized XML was stored as text, escaped in the file, and Value gives it
                // back unescaped for the serializer.
                Settings.Default[settingName] = SerializerOf(settingName).Deserialize(new StringReader(setting.Value));
            }
            Settings.Default.Profile = name;
            // Save writes to user.config so the applied values outlast the run.
            Settings.Default.Save();
        }

        /// <summary>
        /// ProfileInfo reads the types before Create overwrites the same file.
        /// </summary>
        public void Update(string name) => Create(name, ProfileInfo(name).Types);

        public void ResetCurrentProfile()
        {
            Settings.Default.Profile = "";
            Settings.Default.Save();
        }

        public IProfileInfo ProfileInfo(string name)
        {
            string types = (string)XElement.Load(FileOf(name)).Attribute("Types");
            // An empty Types attribute gives no types, a missing one leaves types null so Split
            // throws, and a name not in SettingsType makes Enum.Parse throw.
            return new ProfileInfo(name, types.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                                              .Select(type => (SettingsType)Enum.Parse(typeof(SettingsType), type))
                                              .ToArray());
        }

        /// <summary>
        /// File.Move throws if a profile named newName already exists, and Copy below likewise does
        /// not overwrite.
        /// </summary>
        public void Rename(string oldName, string newName) => File.Move(FileOf(oldName), FileOf(newName));

        public void Delete(string name) => File.Delete(FileOf(name));

        public void Copy(string src, string dst) => File.Copy(FileOf(src), FileOf(dst));

        private static string FileOf(string name) => Path.Combine(Folder, name + ".xml");

        private static XmlSerializer SerializerOf(string setting) => new XmlSerializer(Settings.Default.Properties[setting].PropertyType);

        private static string Serialize(string setting)
        {
            var writer = new StringWriter();
            SerializerOf(setting).Serialize(writer, Settings.Default[setting]);
            return writer.ToString();
        }
    }
}
