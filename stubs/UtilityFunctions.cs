// Stand-in for the configurator's common library, which cannot be had here: the helpers the view calls.
using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Xml.Serialization;
using Contract.Common;

namespace Ixtelin.Synapse3.Common
{
    /// <summary>
    /// Helpers shared by the device views.
    /// </summary>
    public static class UtilityFunctions
    {
        /// <summary>
        /// Gets the text that an enum member's Description attribute holds.
        /// </summary>
        /// <param name="value">The enum member.</param>
        /// <returns>The member's text.</returns>
        public static string GetStringValue(Enum value)
        {
            return ((DescriptionAttribute)Attribute.GetCustomAttribute(value.GetType().GetField(value.ToString()), typeof(DescriptionAttribute))).Description;
        }

        /// <summary>
        /// Converts a six-digit hex string such as "e59400" to its colour.
        /// </summary>
        /// <param name="value">The hex digits, without '#'.</param>
        /// <returns>The colour.</returns>
        public static Color ConvertStringToColor(string value)
        {
            return (Color)ColorConverter.ConvertFromString("#" + value);
        }

        /// <summary>
        /// Gets the brush of a button label: the standard text brush for an empty assignment or a
        /// target device that is not connected, else the colour of the current mode.
        /// </summary>
        /// <param name="isDualMode">True in dual mode.</param>
        /// <param name="assignmentValue">The button's assignment text.</param>
        /// <param name="isInterDeviceNotConnected">True if the button's target device is not connected.</param>
        /// <returns>The label's brush.</returns>
        public static Brush SetMouseButtonAssignmentColor(bool isDualMode, string assignmentValue, bool isInterDeviceNotConnected)
        {
            if (string.IsNullOrEmpty(assignmentValue) || isInterDeviceNotConnected)
            {
                return Application.Current.TryFindResource("solidStandardText") as Brush;
            }

            return new SolidColorBrush(ConvertStringToColor(isDualMode ? "e59400" : "44D62C"));
        }

        /// <summary>
        /// Gets the tooltip of a button that is assigned to another device.
        /// </summary>
        /// <param name="device">The target device.</param>
        /// <param name="isNotConnected">True if the target device is not connected.</param>
        /// <returns>The tooltip text.</returns>
        public static string GetInterDeviceTooltip(Device device, bool isNotConnected)
        {
            return isNotConnected ? device.Name + " (not connected)" : device.Name;
        }

        /// <summary>
        /// Writes the application settings to their file.
        /// </summary>
        public static void UpdateSetting()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(ApplicationSetting.SettingPath));
            using (FileStream stream = File.Create(ApplicationSetting.SettingPath))
            {
                new XmlSerializer(typeof(ApplicationSetting)).Serialize(stream, ApplicationSetting.GetApplicationSettingInstance());
            }
        }
    }
}
