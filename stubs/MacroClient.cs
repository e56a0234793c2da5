// Stand-in for the device service's contract types, which cannot be had here: the view only declares a field of it.
namespace Contract.Common
{
    /// <summary>
    /// The client of the device service's macros.
    /// </summary>
    public class MacroClient
    {
    }
}
