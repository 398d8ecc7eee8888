/*
 * User-scoped application settings, with each property reading and writing the base class's value
 * store under its own name. Default is one synchronized instance for the program, so settings can
 * be read and set from several threads. Values reach user.config only when Save is called, as
 * ProfilesService does. ProfilesService also reaches settings by name through the indexer and
 * Properties, so renaming a property changes the key that profiles use.
 */
#pragma warning disable 1591

#region Using Directives

using System.Collections.Generic;
using System.Configuration;
using Mars.inPhoto.Core.Profiles;
using Mars.inPhoto.Core.Services;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Properties
{
    /// <summary>The user's settings, kept in the user.config of the program.</summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that access to the value store is serialized by a
        /// lock.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Language
        {
            get => (string)this[nameof(Language)];
            set => this[nameof(Language)] = value;
        }

        /// <summary>The last applied profile.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Profile
        {
            get => (string)this[nameof(Profile)];
            set => this[nameof(Profile)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("OriginalImageOnly")]
        public ResultImageSavingOption ResultImageSavingOption
        {
            get => (ResultImageSavingOption)this[nameof(ResultImageSavingOption)];
            set => this[nameof(ResultImageSavingOption)] = value;
        }

        /// <summary>Where captures are saved; empty: My Pictures\inPhoto.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SaveFolder
        {
            get => (string)this[nameof(SaveFolder)];
            set => this[nameof(SaveFolder)] = value;
        }

        /// <summary>
        /// Without a default value attribute this list is null until it is first set.
        /// </summary>
        [UserScopedSetting]
        public List<ExternalTool> ExternalTools
        {
            get => (List<ExternalTool>)this[nameof(ExternalTools)];
            set => this[nameof(ExternalTools)] = value;
        }

        /// <summary>The port on 127.0.0.1 on which the running instances talk to each other.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("51750")]
        public int MessengerPort
        {
            get => (int)this[nameof(MessengerPort)];
            set => this[nameof(MessengerPort)] = value;
        }

        /// <summary>The port on 127.0.0.1 of the TWAIN data source.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("51751")]
        public int TwainPort
        {
            get => (int)this[nameof(TwainPort)];
            set => this[nameof(TwainPort)] = value;
        }
    }
}
