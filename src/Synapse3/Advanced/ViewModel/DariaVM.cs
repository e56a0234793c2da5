using System.Collections.Generic;
using Ixtelin.Synapse3.Model;

namespace Ixtelin.Synapse3.Advanced.ViewModel
{
    /// <summary>
    /// The view model of the Daria's views.
    /// </summary>
    public class DariaVM
    {
        /// <summary>
        /// Gets the Daria device's model.
        /// </summary>
        public DariaModel GetDaria { get; } = new DariaModel();

        /// <summary>
        /// Gets or sets the selected profile.
        /// </summary>
        public DariaProfile SelectedProfile { get; set; }

        /// <summary>
        /// Gets the device's profiles.
        /// </summary>
        public List<DariaProfile> GetProfileList
        {
            get
            {
                return this.GetDaria.GetProfileList;
            }
        }
    }
}
