// Stand-in for the device service's contract types, which cannot be had here.
namespace Contract.Common
{
    /// <summary>
    /// A profile of the device service.
    /// </summary>
    public class Profile
    {
        /// <summary>
        /// Gets or sets the profile's name.
        /// </summary>
        public string Name { get; set; }
    }
}
