/*
 * Typed wrapper over ApplicationSettingsBase. Each property reads or writes the value stored under
 * its own name, and its attribute gives the default used until a user value is saved. User-scoped
 * values persist with Save; versionPO is application-scoped and has no setter.
 */
using System.Configuration;

namespace RALVANOR.Properties
{
    /// <summary>
    /// Настройки пользователя (порт, библиотека сенсоров, язык) и версия программы.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that concurrent access is serialised; all callers
        /// share this one Default.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// The indexer key must equal the property name, because the base class locates each
        /// setting by that name.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("None")]
        public string COM_NAME { get => (string)this["COM_NAME"]; set => this["COM_NAME"] = value; }

        /// <summary>
        /// The default text is converted to the property's type, so "19200" is read as a uint.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("19200")]
        public uint COM_SPEED { get => (uint)this["COM_SPEED"]; set => this["COM_SPEED"] = value; }

        [UserScopedSetting, DefaultSettingValue("None")]
        public string COM_PARITY { get => (string)this["COM_PARITY"]; set => this["COM_PARITY"] = value; }

        [UserScopedSetting, DefaultSettingValue("1")]
        public string COM_STOPBITS { get => (string)this["COM_STOPBITS"]; set => this["COM_STOPBITS"] = value; }

        [UserScopedSetting, DefaultSettingValue("8")]
        public byte COM_DATABITS { get => (byte)this["COM_DATABITS"]; set => this["COM_DATABITS"] = value; }

        [UserScopedSetting, DefaultSettingValue("1000")]
        public ushort COM_TIMEOUT { get => (ushort)this["COM_TIMEOUT"]; set => this["COM_TIMEOUT"] = value; }

        [UserScopedSetting, DefaultSettingValue("1")]
        public byte COM_ADDRESS { get => (byte)this["COM_ADDRESS"]; set => this["COM_ADDRESS"] = value; }

        [UserScopedSetting, DefaultSettingValue("SENS_LIB")]
        public string LIB_PATH { get => (string)this["LIB_PATH"]; set => this["LIB_PATH"] = value; }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int LAST_LANG { get => (int)this["LAST_LANG"]; set => this["LAST_LANG"] = value; }

        /// <summary>
        /// Save does not write application-scoped values, so this one only changes in the
        /// application's configuration file.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("3.0")]
        public string versionPO => (string)this["versionPO"];
    }
}
