// Stand-in for the device service's contract types, which cannot be had here.
namespace Contract.Common
{
    /// <summary>
    /// A device known to the device service.
    /// </summary>
    public class Device
    {
        /// <summary>
        /// Gets or sets the device's name.
        /// </summary>
        public string Name { get; set; }
    }
}
