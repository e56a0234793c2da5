// Stand-in for the configurator's model library, which cannot be had here.
namespace Ixtelin.Synapse3.Model
{
    /// <summary>
    /// One button of a profile and its assignment.
    /// </summary>
    public class ButtonModel
    {
        /// <summary>
        /// Gets or sets the button's key, such as "LeftClick".
        /// </summary>
        public string ButtonKey { get; set; }

        /// <summary>
        /// Gets or sets the text of the button's assignment.
        /// </summary>
        public string AssignmentValue { get; set; }

        /// <summary>
        /// Gets or sets whether the button holds an assignment other than its default.
        /// </summary>
        public bool IsMapped { get; set; }

        /// <summary>
        /// Gets or sets whether the button is the one being edited.
        /// </summary>
        public bool IsFocused { get; set; }

        /// <summary>
        /// Gets or sets whether the button is locked against remapping.
        /// </summary>
        public bool IsDisabled { get; set; }

        /// <summary>
        /// Gets or sets whether the assignment is a macro.
        /// </summary>
        public bool IsMacro { get; set; }

        /// <summary>
        /// Gets or sets whether the assignment cannot be stored on the device's on-board memory.
        /// </summary>
        public bool IsInvalidForOBM { get; set; }

        /// <summary>
        /// Gets or sets whether the device the button is assigned to is not connected.
        /// </summary>
        public bool IsInterDeviceNotConnected { get; set; }

        /// <summary>
        /// Gets or sets the assignment's details, such as an <see cref="InterdeviceModel"/>.
        /// </summary>
        public object ButtonAssignmentModel { get; set; }
    }
}
