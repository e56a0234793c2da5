// An example host in the configurator's place: it loads the plug-in and drives its view, and no more. It runs on Windows only.
using System;
using System.Windows;
using Contract.Common;
using Ixtelin.Daria.UI;
using Ixtelin.Synapse3.Advanced.ViewModel;
using Ixtelin.Synapse3.Common;
using Ixtelin.Synapse3.Daria;

namespace Ixtelin.Daria.Example
{
    /// <summary>
    /// Starts the example host.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Loads the plug-in as the configurator does, shows its panel in a window, and puts the
        /// key of the button the user picks into the window's title.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application application = new Application();
            application.Resources.MergedDictionaries.Add(new ResourceDictionary { Source = new Uri("pack://application:,,,/Daria;component/Synapse3/Daria/DariaTopViewResources.xaml") });

            RzDariaTopView plugin = new RzDariaTopView { AppPath = AppDomain.CurrentDomain.BaseDirectory };
            plugin.OnPluginStart();
            Window window = new Window { Content = plugin.GetUiContent() };
            window.Closed += (sender, e) => plugin.OnPluginStop();

            ICustomizeView view = plugin.GetCustomizeView();
            DariaVM dataContext = new DariaVM();
            Profile profile = new Profile { Name = "Profile 1" };
            view.SetDataContext(dataContext);
            view.SetSelectedProfile(profile, dataContext);
            view.AddProfileInProfileList(profile, dataContext);
            view.AssignmentBinding();
            view.SetDisabledState();

            ((DariaTopViewControl)view.GetUserContrl()).CheckDirtyChanges += () => false;
            dataContext.GetDaria.PropertyChanged += (sender, e) => window.Title = view.GetButtonActionName(dataContext);

            application.Run(window);
        }
    }
}
