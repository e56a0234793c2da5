// Stand-in for the configurator's common library, which cannot be had here: its settings, kept in a file.
using System;
using System.IO;
using System.Xml.Serialization;

namespace Ixtelin.Synapse3.Common
{
    /// <summary>
    /// The application's settings, read from their file on first use and written by UtilityFunctions.UpdateSetting.
    /// </summary>
    public class ApplicationSetting
    {
        /// <summary>
        /// The settings file, under the user's local application data.
        /// </summary>
        internal static readonly string SettingPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Ixtelin", "ApplicationSetting.xml");

        private static ApplicationSetting instance;

        /// <summary>
        /// Gets or sets whether the scroll mode switch hint is still to be shown.
        /// </summary>
        public bool IsScrollModeSwitchFirstLoad { get; set; } = true;

        /// <summary>
        /// Gets the one instance, read from the settings file when it exists.
        /// </summary>
        /// <returns>The settings.</returns>
        public static ApplicationSetting GetApplicationSettingInstance()
        {
            if (instance == null)
            {
                if (File.Exists(SettingPath))
                {
                    using (FileStream stream = File.OpenRead(SettingPath))
                    {
                        instance = (ApplicationSetting)new XmlSerializer(typeof(ApplicationSetting)).Deserialize(stream);
                    }
                }
                else
                {
                    instance = new ApplicationSetting();
                }
            }

            return instance;
        }
    }
}
