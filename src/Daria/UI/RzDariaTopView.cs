using Ixtelin.Synapse3.Configurator.Plugins;
using Ixtelin.Synapse3.Common;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Ixtelin.Daria.UI
{
    public class RzDariaTopView : IRzConfiguratorPlugin
    {
        #region Private Variables

        private Synapse3.Daria.DariaTopViewControl _Panel;

        /// <summary>
        /// Get and Sets for the App Path for the current UI Plugin.
        /// </summary>
        public string AppPath { get; set; }

        /// <summary>
        /// IRzConfigurator Plugin Interface.  Overloaded Interface that Gets the customizeview.
        /// </summary>
        /// <returns>CustomizeView.</returns>
        public ICustomizeView GetCustomizeView()
        {
            return _Panel;
        }

        /// <summary>
        /// IRzConfigurator Plugin Interface.  Overloaded Interface that sets up plugin specific information for <see cref="RzDariaTopView"/> when it is loaded.
        /// </summary>
        public RzDariaTopView()
        {
            // The panel is built here, so it exists before any interface call; a WPF control must
            // be created on a thread with a dispatcher, and the panel is bound to the thread that
            // constructs this plug-in.
            _Panel = new Ixtelin.Synapse3.Daria.DariaTopViewControl();
        }

        /// <summary>
        /// IRzConfigurator Plugin Interface.  Overloaded Interface that gets the Dispatcher for authority.
        /// </summary>
        /// <returns>;Dispatcher .</returns>
        public Dispatcher GetDispatcher()
        {
            // Returns the dispatcher of the thread that created the panel, so the host can marshal
            // calls that touch the panel onto that thread.
            return _Panel.Dispatcher;
        }

        /// <summary>
        /// IRzConfigurator Plugin Interface.  Overloaded Interface at the start of the <see cref="RzDariaTopView"/> plugin.
        /// </summary>
        public void OnPluginStart()
        {

        }

        /// <summary>
        /// IRzConfigurator Plugin Interface.  Overloaded Interface that stops the <see cref="RzDariaTopView"/> plugin.
        /// </summary>
        public void OnPluginStop()
        {

        }

        /// <summary>
        /// IRzConfigurator Plugin Interface.  Overloaded Interface when the tab of the <see cref="RzDariaTopView"/> is changed.
        /// </summary>
        /// <param name="isMaximized">True if the Synapse Window is maximimzed.</param>
        public void OnPluginStateChanged(bool isMaximized, TabControl objtab)
        {

        }

        /// <summary>
        /// IRzConfigurator Plugin Interface.  Get the UserControl of the <see cref="RzDariaTopView"/> plugin.
        /// </summary>
        /// <returns></returns>
        public UserControl GetUiContent()
        {
            // Always returns the same instance made in the constructor, never a new one per call,
            // so the host can hold onto the panel.
            return _Panel;
        }

        #endregion

    }
}
