// Stand-in for the configurator's common library, which cannot be had here.
using System.ComponentModel;

namespace Ixtelin.Synapse3.Common
{
    /// <summary>
    /// The Hyper Shift assignment; its description is the text an assignment value holds for it.
    /// </summary>
    public enum HyperShiftAssignmentType
    {
        /// <summary>
        /// Holds the Hyper Shift layer while the button is down.
        /// </summary>
        [Description("Hyper Shift")]
        Hyper_Shift
    }
}
