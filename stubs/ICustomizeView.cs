// Stand-in for the configurator's common library, which cannot be had here: the host's calls on a device view.
using System;
using System.Windows.Controls;
using Contract.Common;

namespace Ixtelin.Synapse3.Common
{
    /// <summary>
    /// The calls the host makes on a device's customize view.
    /// </summary>
    public interface ICustomizeView
    {
        /// <summary>
        /// Sets whether the view is used from the macro editor.
        /// </summary>
        void SetIsFromMacro(bool isFromMacro, object datacontext);

        /// <summary>
        /// Sets the name of the macro being assigned.
        /// </summary>
        void SetMacroName(string macroName);

        /// <summary>
        /// Gets the view's control.
        /// </summary>
        UserControl GetUserContrl();

        /// <summary>
        /// Empties the device's profile list.
        /// </summary>
        void ClearProfileList();

        /// <summary>
        /// Makes the profile the device's selected one.
        /// </summary>
        void SetSelectedProfile(Profile objProfile, object datacontext);

        /// <summary>
        /// Sets the view model the view works on.
        /// </summary>
        void SetDataContext(object objDataContext);

        /// <summary>
        /// Gets the selected profile.
        /// </summary>
        Profile GetSelectedProfile();

        /// <summary>
        /// Gets the device's model.
        /// </summary>
        object GetDeviceObject();

        /// <summary>
        /// Adds the profile to the device's profile list.
        /// </summary>
        void AddProfileInProfileList(Profile objProfile, object datacontext);

        /// <summary>
        /// Gets whether the view is used from the macro editor.
        /// </summary>
        bool GetIsFromMacro(object datacontext);

        /// <summary>
        /// Gets the key of the button the user picked last.
        /// </summary>
        string GetButtonActionName(object datacontext);

        /// <summary>
        /// Gets the selected profile's button groups.
        /// </summary>
        object GetSetButtonGroup(object datacontext);

        /// <summary>
        /// Sets whether the selected profile is in dual mode.
        /// </summary>
        void SetIsDual(bool isDual, object datacontext);

        /// <summary>
        /// Maps the profile that a profile change switches to.
        /// </summary>
        void SetProfileOnProfileChangeMapping(Guid profileID, object datacontext);

        /// <summary>
        /// Shows each button's assignment.
        /// </summary>
        void AssignmentBinding();

        /// <summary>
        /// Locks the buttons that may not be remapped.
        /// </summary>
        void SetDisabledState();
    }
}
