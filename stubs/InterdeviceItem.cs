// Stand-in for the configurator's model library, which cannot be had here.
using Contract.Common;

namespace Ixtelin.Synapse3.Model
{
    /// <summary>
    /// A device that an interdevice assignment can target.
    /// </summary>
    public class InterdeviceItem
    {
        /// <summary>
        /// Gets or sets the target device.
        /// </summary>
        public Device Device { get; set; }
    }
}
