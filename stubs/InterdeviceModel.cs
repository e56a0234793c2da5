// Stand-in for the configurator's model library, which cannot be had here.
namespace Ixtelin.Synapse3.Model
{
    /// <summary>
    /// An assignment that sends the button to another device.
    /// </summary>
    public class InterdeviceModel
    {
        /// <summary>
        /// Gets or sets the device the button is sent to.
        /// </summary>
        public InterdeviceItem SelectedDevice { get; set; }
    }
}
