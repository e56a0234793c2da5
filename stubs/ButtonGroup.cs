// Stand-in for the configurator's model library, which cannot be had here.
using System.Collections.Generic;

namespace Ixtelin.Synapse3.Model
{
    /// <summary>
    /// A named group of a profile's buttons, such as "TOP VIEW".
    /// </summary>
    public class ButtonGroup
    {
        /// <summary>
        /// Gets or sets the group's name.
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// Gets or sets the group's buttons.
        /// </summary>
        public List<ButtonModel> ButtonList { get; set; } = new List<ButtonModel>();
    }
}
