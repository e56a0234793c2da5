using System.Collections.Generic;
using Contract.Common;

namespace Ixtelin.Synapse3.Model
{
    /// <summary>
    /// A Daria profile: the device service's profile and the Daria's buttons in it.
    /// </summary>
    public class DariaProfile
    {
        /// <summary>
        /// Creates the profile with its "TOP VIEW" group, each button unmapped and holding the
        /// text of its default function.
        /// </summary>
        public DariaProfile()
        {
            ButtonGroup topView = new ButtonGroup { GroupName = "TOP VIEW" };
            string[,] defaults =
            {
                { "LeftClick", "Left Click" },
                { "RightClick", "Right Click" },
                { "ScrollClick", "Scroll Click" },
                { "ScrollUp", "Scroll Up" },
                { "ScrollDown", "Scroll Down" },
                { "Button6", "Repeat Scroll Left" },
                { "Button7", "Repeat Scroll Right" },
                { "ScrollModeSwitch", "Scroll Mode Switch" },
                { "SensitivityStageUp", "Cycle Up Sensitivity Stages" },
                { "MouseButton4", "Mouse Button 4" },
                { "MouseButton5", "Mouse Button 5" },
                { "SensitivityClutch", "Sensitivity Clutch" },
                { "OBMButton", "Cycle Up Profile" },
            };

            for (int i = 0; i < defaults.GetLength(0); i++)
            {
                topView.ButtonList.Add(new ButtonModel { ButtonKey = defaults[i, 0], AssignmentValue = defaults[i, 1] });
            }

            this.GetSetButtonGroup = new List<ButtonGroup> { topView };
        }

        /// <summary>
        /// Gets or sets the device service's profile.
        /// </summary>
        public Profile DeviceProfile { get; set; }

        /// <summary>
        /// Gets or sets the profile's name as shown here.
        /// </summary>
        public string ProfileNameLocal { get; set; }

        /// <summary>
        /// Gets or sets whether the profile is in dual mode.
        /// </summary>
        public bool IsDualMode { get; set; }

        /// <summary>
        /// Gets or sets the profile's button groups.
        /// </summary>
        public List<ButtonGroup> GetSetButtonGroup { get; set; }
    }
}
