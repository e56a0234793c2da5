// Stand-in for the configurator host's plug-in contract, which cannot be had here: the members RzDariaTopView implements.
using System.Windows.Controls;
using System.Windows.Threading;
using Ixtelin.Synapse3.Common;

namespace Ixtelin.Synapse3.Configurator.Plugins
{
    /// <summary>
    /// A plug-in that the configurator loads, starts, stops and shows.
    /// </summary>
    public interface IRzConfiguratorPlugin
    {
        /// <summary>
        /// Gets or sets the folder the plug-in was loaded from.
        /// </summary>
        string AppPath { get; set; }

        /// <summary>
        /// Gets the device view the host drives.
        /// </summary>
        /// <returns>The plug-in's customize view.</returns>
        ICustomizeView GetCustomizeView();

        /// <summary>
        /// Gets the dispatcher of the thread that owns the plug-in's controls.
        /// </summary>
        /// <returns>The plug-in's dispatcher.</returns>
        Dispatcher GetDispatcher();

        /// <summary>
        /// Called when the host starts the plug-in.
        /// </summary>
        void OnPluginStart();

        /// <summary>
        /// Called when the host stops the plug-in.
        /// </summary>
        void OnPluginStop();

        /// <summary>
        /// Called when the host's window or tab state changes.
        /// </summary>
        /// <param name="isMaximized">True if the host window is maximized.</param>
        /// <param name="objtab">The host's tab control.</param>
        void OnPluginStateChanged(bool isMaximized, TabControl objtab);

        /// <summary>
        /// Gets the control the host shows.
        /// </summary>
        /// <returns>The plug-in's panel.</returns>
        UserControl GetUiContent();
    }
}
