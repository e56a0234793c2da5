using System.Collections.Generic;
using System.ComponentModel;

namespace Ixtelin.Synapse3.Model
{
    /// <summary>
    /// The Daria device: its profiles, the selected one and the button the user picked last.
    /// </summary>
    public class DariaModel : INotifyPropertyChanged
    {
        private string buttonActionName;

        /// <summary>
        /// Raised when <see cref="ButtonActionName"/> changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets or sets the selected profile.
        /// </summary>
        public DariaProfile SelectedProfile { get; set; }

        /// <summary>
        /// Gets the device's profiles.
        /// </summary>
        public List<DariaProfile> GetProfileList { get; } = new List<DariaProfile>();

        /// <summary>
        /// Gets or sets whether the view is used from the macro editor.
        /// </summary>
        public bool IsFromMacro { get; set; }

        /// <summary>
        /// Gets or sets whether the mouse is set up for the right hand.
        /// </summary>
        public bool IsRightHanded { get; set; } = true;

        /// <summary>
        /// Gets or sets the key of the button the user picked last.
        /// </summary>
        public string ButtonActionName
        {
            get
            {
                return this.buttonActionName;
            }

            set
            {
                if (this.buttonActionName != value)
                {
                    this.buttonActionName = value;
                    this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.ButtonActionName)));
                }
            }
        }
    }
}
