/*
 * Shows and edits the button assignments of a device's top view: thirteen Border tiles, each
 * holding a TextBlock label, with an "Invalid" marker and a callout made of a line, pointers and a
 * circle. The tiles are matched by ButtonKey strings to the ButtonModels of the profile's "TOP
 * VIEW" ButtonGroup, read from the DariaVM in DataContext. AssignmentBinding writes each model's
 * label, colour, tooltip and enabled state into the tiles. Clicking a tile publishes its key
 * through GetDaria.ButtonActionName, and mouse enter and leave adjust the hover background, the
 * callout circle and the z-order. Three pieces of state share the job of showing the selection:
 * the tile whose Background is the solidTileBackground brush, the callout strokes set by
 * UpdateSelectionStyle, and the selectedCircle field that hover handling leaves alone. Nearly
 * every member casts DataContext to DariaVM, so a DariaVM must be assigned before the tiles are
 * bound or clicked.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using Contract.Common;
using Ixtelin.Synapse3.Advanced.ViewModel;
using Ixtelin.Synapse3.Common;
using Ixtelin.Synapse3.Model;

namespace Ixtelin.Synapse3.Daria
{
	public partial class DariaTopViewControl : UserControl, ICustomizeView
    {
		
		private BrushConverter converter;
        /// <summary>
        /// Name of the callout circle shape that UpdateSelectionStyle last highlighted, or null
        /// once an unmapped button has been reset. UpdateCircleColors compares each circle's Name
        /// with this value and skips clearing the stroke of the matching one, so the selected
        /// callout keeps its colour while other tiles are hovered.
        /// </summary>
        private string selectedCircle;
        /// <summary>
        /// Signature for the dirty-changes check that the host attaches. Returning false lets a
        /// tile click go on and apply the selection styles.
        /// </summary>
        public delegate bool CheckDirtyChangesEvent();
        /// <summary>
        /// Raised from the tile click handler. With no subscriber, the null-conditional call yields
        /// null, which is not equal to false, so the click publishes the key but does not restyle
        /// the tile. With several subscribers, only the last handler's return value counts.
        /// </summary>
        public event CheckDirtyChangesEvent CheckDirtyChanges;

        /// <summary>
        /// True while the view is being used to assign a macro. It changes the click handler so
        /// that a tile already holding MacroName, or an unmapped tile, is also given the focus. It
        /// is always restyled on click, whatever CheckDirtyChanges returns.
        /// </summary>
        public bool IsFromMacro;
        /// <summary>
        /// Assignment value of the macro being placed in macro mode. The click handler compares it
        /// with a button's AssignmentValue to decide whether that button already holds this macro.
        /// </summary>
        public string MacroName;
        private MacroClient objMacroClient;

        /// <summary>
        /// Sets macro mode off and MacroName to empty, so the click handler takes its normal path
        /// until SetIsFromMacro and SetMacroName are called.
        /// </summary>
        public DariaTopViewControl()
        {
            this.InitializeComponent();
            converter = new BrushConverter();
            // Loaded decides whether the scroll mode switch popup and its animation appear.
            // Unloaded is hooked up but its handler has an empty body.
            this.Loaded += DariaTopViewControl_Loaded;
            this.Unloaded += DariaTopViewControl_Unloaded;
            this.IsFromMacro = false;
            this.MacroName = string.Empty;
        }
        /// <summary>
        /// Disables the tile holding the only Left Click assignment and, in dual mode, the tile
        /// holding Hyper Shift. When zero, two or more buttons hold Left Click, every tile is
        /// enabled first. It is also called from SetEnableState whenever the profile is not in dual
        /// mode, so during AssignmentBinding it can run once for each button.
        /// </summary>
        public void SetDisabledState()
        {
            List<string> buttonKeys = new List<string>();

            // Left Click assignments are counted across every ButtonGroup of the profile, not only
            // "TOP VIEW". With a null DataContext the list stays empty and the else branch below
            // enables every tile.
            if (this.DataContext != null)
            {
                foreach (ButtonGroup objField in ((DariaVM)this.DataContext).GetDaria.SelectedProfile.GetSetButtonGroup)
                {
                    foreach (ButtonModel rowItem in objField.ButtonList)
                    {
                        // Spaces are removed and both sides upper-cased before comparing. For
                        // example, "Left Click" and "LEFT CLICK" both become "LEFTCLICK" and
                        // match. The "LeftClick" resource must exist, because ToString is called
                        // on the lookup result.
                        if (rowItem.AssignmentValue.Replace(" ", "").ToUpper() == Application.Current.TryFindResource("LeftClick").ToString().Replace(" ", "").ToUpper())
                        {
                            buttonKeys.Add(rowItem.ButtonKey);
                        }
                    }
                }
            }

            // The tile is disabled only when the count is exactly one. With two Left Click buttons
            // the count is 2, the else branch runs, and both tiles stay enabled.
            if (buttonKeys.Count == 1)
            {
                // This finds the first group that contains any Left Click assignment, then the
                // button in that group whose key was collected. If that group has no button with
                // that key, the result is null and the check below skips setting IsDisabled.
                var leftClickButton = ((DariaVM)this.DataContext).GetDaria.SelectedProfile.GetSetButtonGroup.Where(p => p.ButtonList.Any(q => q.AssignmentValue.Replace(" ", "").ToUpper() == Application.Current.TryFindResource("LeftClick").ToString().Replace(" ", "").ToUpper())).FirstOrDefault().ButtonList.Where(p => p.ButtonKey == buttonKeys[0]).FirstOrDefault();
                if (leftClickButton != null)
                {
                    // The flag is set on the model. Nothing in this method clears it when the
                    // count changes later.
                    leftClickButton.IsDisabled = true;
                }

                // ButtonKey to tile mapping, shared by every key switch in this class:
                // "ScrollModeSwitch" uses the SensitivityStageUp tile, "SensitivityStageUp" uses
                // the SensitivityStageDown tile, and "Button6" and "Button7" use the ScrollLeft
                // and ScrollRight tiles. Every other key uses the tile with the same name.
                switch (buttonKeys[0])
                {
                    case "LeftClick":
                        // removeStyles runs before the tile is disabled so that a hover background
                        // is not left on it. A tile that is currently selected keeps its
                        // solidTileBackground, because removeStyles leaves that one alone.
                        this.removeStyles(LeftClickBorder);
                        LeftClickBorder.IsEnabled = false;
                        break;
                    case "ScrollClick":
                        this.removeStyles(ScrollClickBorder);
                        ScrollClickBorder.IsEnabled = false;
                        break;
                    case "ScrollModeSwitch":
                        this.removeStyles(SensitivityStageUpBorder);
                        SensitivityStageUpBorder.IsEnabled = false;
                        break;
                    case "MouseButton5":
                        this.removeStyles(MouseButton5Border);
                        MouseButton5Border.IsEnabled = false;
                        break;
                    case "MouseButton4":
                        this.removeStyles(MouseButton4Border);
                        MouseButton4Border.IsEnabled = false;
                        break;
                    case "SensitivityStageUp":
                        this.removeStyles(SensitivityStageDownBorder);
                        SensitivityStageDownBorder.IsEnabled = false;
                        break;
                    case "RightClick":
                        this.removeStyles(RightClickBorder);
                        RightClickBorder.IsEnabled = false;
                        break;
                    case "ScrollUp":
                        this.removeStyles(ScrollUpBorder);
                        ScrollUpBorder.IsEnabled = false;
                        break;
                    case "ScrollDown":
                        this.removeStyles(ScrollDownBorder);
                        ScrollDownBorder.IsEnabled = false;
                        break;
                    case "SensitivityClutch":
                        this.removeStyles(SensitivityClutchBorder);
                        SensitivityClutchBorder.IsEnabled = false;
                        break;
                    case "Button6":
                        this.removeStyles(ScrollLeftBorder);
                        ScrollLeftBorder.IsEnabled = false;
                        break;
                    case "Button7":
                        this.removeStyles(ScrollRightBorder);
                        ScrollRightBorder.IsEnabled = false;
                        break;
                    case "OBMButton":
                        this.removeStyles(OBMButtonBorder);
                        OBMButtonBorder.IsEnabled = false;
                        break;
                    // A key not in the list leaves every tile as it is.
                    default :
                        break;
                }
            }
            else
            {
                // This re-enables all thirteen tiles, including one disabled earlier for Hyper
                // Shift. The Hyper Shift step below runs after it, so in dual mode that tile is
                // disabled again in the same call.
                LeftClickBorder.IsEnabled = true;
                ScrollClickBorder.IsEnabled = true;
                SensitivityStageUpBorder.IsEnabled = true;
                MouseButton5Border.IsEnabled = true;
                MouseButton4Border.IsEnabled = true;
                SensitivityStageDownBorder.IsEnabled = true;
                RightClickBorder.IsEnabled = true;
                ScrollUpBorder.IsEnabled = true;
                ScrollDownBorder.IsEnabled = true;
                SensitivityClutchBorder.IsEnabled = true;
                ScrollLeftBorder.IsEnabled = true;
                ScrollRightBorder.IsEnabled = true;
                OBMButtonBorder.IsEnabled = true;
            }

            // This step runs even when DataContext is null, so it needs a DariaVM with a "TOP
            // VIEW" group. The match ignores case but, unlike the Left Click test, keeps spaces.
            // Only the first Hyper Shift button in the group is found.
            ButtonModel hyperShiftButton = ((DariaVM)this.DataContext).GetDaria.SelectedProfile.GetSetButtonGroup.Where(a => a.GroupName.Equals("TOP VIEW")).FirstOrDefault().ButtonList.Where(x => x.AssignmentValue.ToUpper() == UtilityFunctions.GetStringValue(HyperShiftAssignmentType.Hyper_Shift).ToUpper()).FirstOrDefault();
            // Hyper Shift disables its tile only in dual mode. Outside dual mode that tile stays
            // as the branch above left it.
            if (hyperShiftButton != null && ((DariaVM)this.DataContext).SelectedProfile.IsDualMode)
            {
                // Uses the same key to tile mapping as the switch above. The Hyper Shift tile has
                // its hover style removed, then is disabled.
                switch (hyperShiftButton.ButtonKey)
                {
                    case "LeftClick":
                        this.removeStyles(LeftClickBorder);
                        LeftClickBorder.IsEnabled = false;
                        break;
                    case "ScrollClick":
                        this.removeStyles(ScrollClickBorder);
                        ScrollClickBorder.IsEnabled = false;
                        break;
                    case "ScrollModeSwitch":
                        this.removeStyles(SensitivityStageUpBorder);
                        SensitivityStageUpBorder.IsEnabled = false;
                        break;
                    case "MouseButton5":
                        this.removeStyles(MouseButton5Border);
                        MouseButton5Border.IsEnabled = false;
                        break;
                    case "MouseButton4":
                        this.removeStyles(MouseButton4Border);
                        MouseButton4Border.IsEnabled = false;
                        break;
                    case "SensitivityStageUp":
                        this.removeStyles(SensitivityStageDownBorder);
                        SensitivityStageDownBorder.IsEnabled = false;
                        break;
                    case "RightClick":
                        this.removeStyles(RightClickBorder);
                        RightClickBorder.IsEnabled = false;
                        break;
                    case "ScrollUp":
                        this.removeStyles(ScrollUpBorder);
                        ScrollUpBorder.IsEnabled = false;
                        break;
                    case "ScrollDown":
                        this.removeStyles(ScrollDownBorder);
                        ScrollDownBorder.IsEnabled = false;
                        break;
                    case "SensitivityClutch":
                        this.removeStyles(SensitivityClutchBorder);
                        SensitivityClutchBorder.IsEnabled = false;
                        break;
                    case "Button6":
                        this.removeStyles(ScrollLeftBorder);
                        ScrollLeftBorder.IsEnabled = false;
                        break;
                    case "Button7":
                        this.removeStyles(ScrollRightBorder);
                        ScrollRightBorder.IsEnabled = false;
                        break;
                    case "OBMButton":
                        this.removeStyles(OBMButtonBorder);
                        OBMButtonBorder.IsEnabled = false;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Shows the popup and the animation element only while the application setting marks the
        /// first load. Making the animation visible fires its IsVisibleChanged handler, which
        /// starts the storyboard.
        /// </summary>
        private void DariaTopViewControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (ApplicationSetting.GetApplicationSettingInstance().IsScrollModeSwitchFirstLoad)
            {
                this.popUpScrollModeSwitch.Visibility = System.Windows.Visibility.Visible;
                this.animationScrollModeSwitch.Visibility = System.Windows.Visibility.Visible;
            }
        }

        private void DariaTopViewControl_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the whole top view from the "TOP VIEW" group. It first clears the tooltips,
        /// then for each button it either writes the mapped assignment or restores the default
        /// label, and finally re-applies the selection for the focused button, or clears all tile
        /// backgrounds if no button has focus. A missing DataContext or a missing "TOP VIEW" group
        /// leaves the view unchanged.
        /// </summary>
        public void AssignmentBinding()
        {
            if (this.DataContext != null)
            {
                ButtonGroup topViewGroup = ((DariaVM)this.DataContext).GetDaria.SelectedProfile.GetSetButtonGroup.Where(a => a.GroupName.Equals("TOP VIEW")).FirstOrDefault();

                if (topViewGroup != null)
                {
                    // The focused button is read before the loop, because the loop's reset of
                    // unmapped buttons calls updateSelectedStyle and UpdateSelectionStyle, which
                    // move the visible selection. The focus is applied again after the loop.
                    ButtonModel TopButtonFocused = topViewGroup.ButtonList.Where(obj => obj.IsFocused).FirstOrDefault();

                    DariaModel objModel = ((DariaVM)this.DataContext).GetDaria;

                    // Interdevice tooltips are only set for buttons that have such an assignment.
                    // Clearing them all first stops a tooltip from a previous binding staying on a
                    // tile whose assignment has changed.
                    this.ResetTooltips();

                    foreach (ButtonModel rowItem in topViewGroup.ButtonList)
                    {
                        // Mapped buttons show their AssignmentValue. Unmapped ones go to the else
                        // branch and get their default label back.
                        if (rowItem.IsMapped)
                        {
                            switch (rowItem.ButtonKey)
                            {
                                case "LeftClick":
                                    // The Invalid marker is shown or collapsed on every pass, so a
                                    // button that stops being invalid for OBM loses its marker on
                                    // the next binding.
                                    if (rowItem.IsInvalidForOBM)
                                    {
                                        LeftClickInvalid.Visibility = Visibility.Visible;
                                        // Both branches of the conditional look up the
                                        // "MacroInvalidMessage" resource, so the marker text is
                                        // the same whether or not the assignment is a macro.
                                        LeftClickInvalid.ToolTip = rowItem.IsMacro ? Application.Current.TryFindResource("MacroInvalidMessage") as string : Application.Current.TryFindResource("MacroInvalidMessage") as string;
                                    }
                                    else
                                    {
                                        LeftClickInvalid.Visibility = Visibility.Collapsed;
                                    }

                                    // Only an InterdeviceModel assignment writes a tile tooltip.
                                    // For any other assignment the tooltip stays empty after
                                    // ResetTooltips.
                                    if (rowItem.ButtonAssignmentModel != null && rowItem.ButtonAssignmentModel is InterdeviceModel)
                                    {
                                        // The tooltip text is built from the target device and
                                        // from whether it is not connected. SelectedDevice must
                                        // not be null at this point.
                                        LeftClickBorder.ToolTip = UtilityFunctions.GetInterDeviceTooltip(((InterdeviceModel)rowItem.ButtonAssignmentModel).SelectedDevice.Device, rowItem.IsInterDeviceNotConnected);
                                    }
                                    // The label shows the raw AssignmentValue. The colour comes
                                    // from UtilityFunctions, based on dual mode, the value itself
                                    // and the interdevice connection flag.
                                    this.LeftClicktxt.Text = rowItem.AssignmentValue;
                                    this.LeftClicktxt.Foreground = UtilityFunctions.SetMouseButtonAssignmentColor(objModel.SelectedProfile.IsDualMode, rowItem.AssignmentValue, rowItem.IsInterDeviceNotConnected);
                                    break;
                                // Same steps as the Left Click case, applied to the Scroll Click
                                // tile and its marker and label.
                                case "ScrollClick":
                                    if (rowItem.IsInvalidForOBM)
                                    {
                                        ScrollClickInvalid.Visibility = System.Windows.Visibility.Visible;
                                        ScrollClickInvalid.ToolTip = rowItem.IsMacro ? Application.Current.TryFindResource("MacroInvalidMessage") as string : Application.Current.TryFindResource("MacroInvalidMessage") as string;
                                    }
                                    else
                                    {
                                        ScrollClickInvalid.Visibility = System.Windows.Visibility.Collapsed;
                                    }

                                    if (rowItem.ButtonAssignmentModel != null && rowItem.ButtonAssignmentModel is InterdeviceModel)
                                    {
                                        ScrollClickBorder.ToolTip = UtilityFunctions.GetInterDeviceTooltip(((InterdeviceModel)rowItem.ButtonAssignmentModel).SelectedDevice.Device, rowItem.IsInterDeviceNotConnected);
                                    }
                                    this.ScrollClicktxt.Text = rowItem.AssignmentValue;
                                    this.ScrollClicktxt.Foreground = UtilityFunctions.SetMouseButtonAssignmentColor(objModel.SelectedProfile.IsDualMode, rowItem.AssignmentValue, rowItem.IsInterDeviceNotConnected);
                                    break;
                                // The "ScrollModeSwitch" key writes to the controls named
                                // SensitivityStageUp, following the key to tile mapping used
                                // throughout this class.
                                case "ScrollModeSwitch":
                                    if (rowItem.IsInvalidForOBM)
                                    {
                                        SensitivityStageUpInvalid.Visibility = System.Windows.Visibility.Visible;
                                        SensitivityStageUpInvalid.ToolTip = rowItem.IsMacro ? Application.Current.TryFindResource("MacroInvalidMessage") as string : Application.Current.TryFindResource("MacroInvalidMessage") as string;
                                    }
                                    else
                                    {
                                        SensitivityStageUpInvalid.Visibility = System.Windows.Visibility.Collapsed;
                                    }

                                    if (rowItem.ButtonAssignmentModel != null && rowItem.ButtonAssignmentModel is InterdeviceModel)
                                    {
                                        SensitivityStageUpBorder.ToolTip = UtilityFunctions.GetInterDeviceTooltip(((InterdeviceModel)rowItem.ButtonAssignmentModel).SelectedDevice.Device, rowItem.IsInterDeviceNotConnected);
                                    }
                                    this.SensitivityStageUptxt.Text = rowItem.AssignmentValue;
                                    this.SensitivityStageUptxt.Foreground = UtilityFunctions.SetMouseButtonAssignmentColor(objModel.SelectedProfile.IsDualMode, rowItem.AssignmentValue, rowItem.IsInterDeviceNotConnected);
                                    break;
                                case "MouseButton5":
                                    if (rowItem.IsInvalidForOBM)
                                    {
                                        MouseButton5Invalid.Visibility = System.Windows.Visibility.Visible;
                                        MouseButton5Invalid.ToolTip = rowItem.IsMacro ? Application.Current.TryFindResource("MacroInvalidMessage") as string : Application.Current.TryFindResource("MacroInvalidMessage") as string;
                                    }
                                    else
                                    {
                                        MouseButton5Invalid.Visibility = System.Windows.Visibility.Collapsed;
                                    }

                                    if (rowItem.ButtonAssignmentModel != null && rowItem.ButtonAssignmentModel is InterdeviceModel)
                                    {
                                        MouseButton5Border.ToolTip = UtilityFunctions.GetInterDeviceTooltip(((InterdeviceModel)rowItem.ButtonAssignmentModel).SelectedDevice.Device, rowItem.IsInterDeviceNotConnected);
                                    }
                                    this.MouseButton5txt.Text = rowItem.AssignmentValue;
                                    this.MouseButton5txt.Foreground = UtilityFunctions.SetMouseButtonAssignmentColor(objModel.SelectedProfile.IsDualMode, rowItem.AssignmentValue, rowItem.IsInterDeviceNotConnected);
                                    break;
                                case "MouseButton4":
                                    if (rowItem.IsInvalidForOBM)
                                    {
                                        MouseButton4Invalid.Visibility = System.Windows.Visibility.Visible;
                                        MouseButton4Invalid.ToolTip = rowItem.IsMacro ? Application.Current.TryFindResource("MacroInvalidMessage") as string : Application.Current.TryFindResource("MacroInvalidMessage") as string;
                                    }
                                    else
                                    {
                                        MouseButton4Invalid.Visibility = System.Windows.Visibility.Collapsed;
                                    }

                                    if (rowItem.ButtonAssignmentModel != null && rowItem.ButtonAssignmentModel is InterdeviceModel)
                                    {
                                        MouseButton4Border.ToolTip = UtilityFunctions.GetInterDeviceTooltip(((InterdeviceModel)rowItem.ButtonAssignmentModel).SelectedDevice.Device, rowItem.IsInterDeviceNotConnected);
                                    }
                                    this.MouseButton4txt.Text = rowItem.AssignmentValue;
                                    this.MouseButton4txt.Foreground = UtilityFunctions.SetMouseButtonAssignmentColor(objModel.SelectedProfile.IsDualMode, rowItem.AssignmentValue, rowItem.IsInterDeviceNotConnected);
                                    break;
                                // The "SensitivityStageUp" key writes to the controls named
                                // SensitivityStageDown, not to the ones named SensitivityStageUp.
                                case "SensitivityStageUp":
                                    if (rowItem.IsInvalidForOBM)
                                    {
                                        SensitivityStageDownInvalid.Visibility = System.Windows.Visibility.Visible;
                                        SensitivityStageDownInvalid.ToolTip = rowItem.IsMacro ? Application.Current.TryFindResource("MacroInvalidMessage") as string : Application.Current.TryFindResource("MacroInvalidMessage") as string;
                                    }
                                    else
                                    {
                                        SensitivityStageDownInvalid.Visibility = System.Windows.Visibility.Collapsed;
                                    }

                                    if (rowItem.ButtonAssignmentModel != null && rowItem.ButtonAssignmentModel is InterdeviceModel)
                                    {
                                        SensitivityStageDownBorder.ToolTip = UtilityFunctions.GetInterDeviceTooltip(((InterdeviceModel)rowItem.ButtonAssignmentModel).SelectedDevice.Device, rowItem.IsInterDeviceNotConnected);
                                    }
                                    this.SensitivityStageDowntxt.Text = rowItem.AssignmentValue;
                                    this.SensitivityStageDowntxt.Foreground = UtilityFunctions.SetMouseButtonAssignmentColor(objModel.SelectedProfile.IsDualMode, rowItem.AssignmentValue, rowItem.IsInterDeviceNotConnected);
                                    break;
                                case "RightClick":
                                    if (rowItem.IsInvalidForOBM)
                                    {
                                        RightClickInvalid.Visibility = System.Windows.Visibility.Visible;
                                        RightClickInvalid.ToolTip = rowItem.IsMacro ? Application.Current.TryFindResource("MacroInvalidMessage") as string : Application.Current.TryFindResource("MacroInvalidMessage") as string;
                                    }
                                    else
                                    {
                                        RightClickInvalid.Visibility = System.Windows.Visibility.Collapsed;
                                    }

                                    if (rowItem.ButtonAssignmentModel != null && rowItem.ButtonAssignmentModel is InterdeviceModel)
                                    {
                                        RightClickBorder.ToolTip = UtilityFunctions.GetInterDeviceTooltip(((InterdeviceModel)rowItem.ButtonAssignmentModel).SelectedDevice.Device, rowItem.IsInterDeviceNotConnected);
                                    }
                                    this.RightClicktxt.Text = rowItem.AssignmentValue;
                                    this.RightClicktxt.Foreground = UtilityFunctions.SetMouseButtonAssignmentColor(objModel.SelectedProfile.IsDualMode, rowItem.AssignmentValue, rowItem.IsInterDeviceNotConnected);
                                    break;
                                case "ScrollUp":
                                    if (rowItem.IsInvalidForOBM)
                                    {
                                        ScrollUpInvalid.Visibility = System.Windows.Visibility.Visible;
                                        ScrollUpInvalid.ToolTip = rowItem.IsMacro ? Application.Current.TryFindResource("MacroInvalidMessage") as string : Application.Current.TryFindResource("MacroInvalidMessage") as string;
                                    }
                                    else
                                    {
                                        ScrollUpInvalid.Visibility = System.Windows.Visibility.Collapsed;
                                    }

                                    if (rowItem.ButtonAssignmentModel != null && rowItem.ButtonAssignmentModel is InterdeviceModel)
                                    {
                                        ScrollUpBorder.ToolTip = UtilityFunctions.GetInterDeviceTooltip(((InterdeviceModel)rowItem.ButtonAssignmentModel).SelectedDevice.Device, rowItem.IsInterDeviceNotConnected);
                                    }

                                    this.ScrollUptxt.Text = rowItem.AssignmentValue;
                                    this.ScrollUptxt.Foreground = UtilityFunctions.SetMouseButtonAssignmentColor(objModel.SelectedProfile.IsDualMode, rowItem.AssignmentValue, rowItem.IsInterDeviceNotConnected);
                                    break;
                                case "ScrollDown":
                                    if (rowItem.IsInvalidForOBM)
                                    {
                                        ScrollDownInvalid.Visibility = System.Windows.Visibility.Visible;
                                        ScrollDownInvalid.ToolTip = rowItem.IsMacro ? Application.Current.TryFindResource("MacroInvalidMessage") as string : Application.Current.TryFindResource("MacroInvalidMessage") as string;
                                    }
                                    else
                                    {
                                        ScrollDownInvalid.Visibility = System.Windows.Visibility.Collapsed;
                                    }

                                    if (rowItem.ButtonAssignmentModel != null && rowItem.ButtonAssignmentModel is InterdeviceModel)
                                    {
                                        ScrollDownBorder.ToolTip = UtilityFunctions.GetInterDeviceTooltip(((InterdeviceModel)rowItem.ButtonAssignmentModel).SelectedDevice.Device, rowItem.IsInterDeviceNotConnected);
                                    }
                                    this.ScrollDowntxt.Text = rowItem.AssignmentValue;
                                    this.ScrollDowntxt.Foreground = UtilityFunctions.SetMouseButtonAssignmentColor(objModel.SelectedProfile.IsDualMode, rowItem.AssignmentValue, rowItem.IsInterDeviceNotConnected);
                                    break;
                                case "SensitivityClutch":
                                    if (rowItem.IsInvalidForOBM)
                                    {
                                        SensitivityClutchInvalid.Visibility = System.Windows.Visibility.Visible;
                                        SensitivityClutchInvalid.ToolTip = rowItem.IsMacro ? Application.Current.TryFindResource("MacroInvalidMessage") as string : Application.Current.TryFindResource("MacroInvalidMessage") as string;
                                    }
                                    else
                                    {
                                        SensitivityClutchInvalid.Visibility = System.Windows.Visibility.Collapsed;
                                    }

                                    if (rowItem.ButtonAssignmentModel != null && rowItem.ButtonAssignmentModel is InterdeviceModel)
                                    {
                                        SensitivityClutchBorder.ToolTip = UtilityFunctions.GetInterDeviceTooltip(((InterdeviceModel)rowItem.ButtonAssignmentModel).SelectedDevice.Device, rowItem.IsInterDeviceNotConnected);
                                    }
                                    this.SensitivityClutchtxt.Text = rowItem.AssignmentValue;
                                    this.SensitivityClutchtxt.Foreground = UtilityFunctions.SetMouseButtonAssignmentColor(objModel.SelectedProfile.IsDualMode, rowItem.AssignmentValue, rowItem.IsInterDeviceNotConnected);
                                    break;
                                // "Button6" drives the ScrollLeft controls and "Button7", below,
                                // drives the ScrollRight controls.
                                case "Button6":
                                    if (rowItem.IsInvalidForOBM)
                                    {
                                        ScrollLeftInvalid.Visibility = System.Windows.Visibility.Visible;
                                        ScrollLeftInvalid.ToolTip = rowItem.IsMacro ? Application.Current.TryFindResource("MacroInvalidMessage") as string : Application.Current.TryFindResource("MacroInvalidMessage") as string;
                                    }
                                    else
                                    {
                                        ScrollLeftInvalid.Visibility = System.Windows.Visibility.Collapsed;
                                    }

                                    if (rowItem.ButtonAssignmentModel != null && rowItem.ButtonAssignmentModel is InterdeviceModel)
                                    {
                                        ScrollLeftBorder.ToolTip = UtilityFunctions.GetInterDeviceTooltip(((InterdeviceModel)rowItem.ButtonAssignmentModel).SelectedDevice.Device, rowItem.IsInterDeviceNotConnected);
                                    }
                                    this.ScrollLefttxt.Text = rowItem.AssignmentValue;
                                    this.ScrollLefttxt.Foreground = UtilityFunctions.SetMouseButtonAssignmentColor(objModel.SelectedProfile.IsDualMode, rowItem.AssignmentValue, rowItem.IsInterDeviceNotConnected);
                                    break;
                                case "Button7":
                                    if (rowItem.IsInvalidForOBM)
                                    {
                                        ScrollRightInvalid.Visibility = System.Windows.Visibility.Visible;
                                        ScrollRightInvalid.ToolTip = rowItem.IsMacro ? Application.Current.TryFindResource("MacroInvalidMessage") as string : Application.Current.TryFindResource("MacroInvalidMessage") as string;
                                    }
                                    else
                                    {
                                        ScrollRightInvalid.Visibility = System.Windows.Visibility.Collapsed;
                                    }

                                    if (rowItem.ButtonAssignmentModel != null && rowItem.ButtonAssignmentModel is InterdeviceModel)
                                    {
                                        ScrollRightBorder.ToolTip = UtilityFunctions.GetInterDeviceTooltip(((InterdeviceModel)rowItem.ButtonAssignmentModel).SelectedDevice.Device, rowItem.IsInterDeviceNotConnected);
                                    }
                                    this.ScrollRighttxt.Text = rowItem.AssignmentValue;
                                    this.ScrollRighttxt.Foreground = UtilityFunctions.SetMouseButtonAssignmentColor(objModel.SelectedProfile.IsDualMode, rowItem.AssignmentValue, rowItem.IsInterDeviceNotConnected);
                                    break;
                                // The OBM button follows the same pattern. Its Invalid marker is
                                // named after the OBM check that every case here tests.
                                case "OBMButton":
                                    if (rowItem.IsInvalidForOBM)
                                    {
                                        OBMButtonInvalid.Visibility = System.Windows.Visibility.Visible;
                                        OBMButtonInvalid.ToolTip = rowItem.IsMacro ? Application.Current.TryFindResource("MacroInvalidMessage") as string : Application.Current.TryFindResource("MacroInvalidMessage") as string;
                                    }
                                    else
                                    {
                                        OBMButtonInvalid.Visibility = System.Windows.Visibility.Collapsed;
                                    }

                                    if (rowItem.ButtonAssignmentModel != null && rowItem.ButtonAssignmentModel is InterdeviceModel)
                                    {
                                        OBMButtonBorder.ToolTip = UtilityFunctions.GetInterDeviceTooltip(((InterdeviceModel)rowItem.ButtonAssignmentModel).SelectedDevice.Device, rowItem.IsInterDeviceNotConnected);
                                    }
                                    this.OBMButtontxt.Text = rowItem.AssignmentValue;
                                    this.OBMButtontxt.Foreground = UtilityFunctions.SetMouseButtonAssignmentColor(objModel.SelectedProfile.IsDualMode, rowItem.AssignmentValue, rowItem.IsInterDeviceNotConnected);
                                    break;
                                default:
                                    break;
                            }
                            // Runs for every mapped button. It disables the tile when it holds
                            // Hyper Shift in dual mode and otherwise re-enables it through
                            // SetEnableState, which in single mode also re-runs SetDisabledState.
                            DisableHyperShiftButton(rowItem, rowItem.ButtonKey);
                        }
                        else
                        {
                            // Order matters here. The default label is restored and the tile
                            // styled first, then UpdateSelectionStyle(null) clears every callout,
                            // SetEnableState re-enables the tile, and selectedCircle is dropped so
                            // hover handling no longer protects any circle.
                            updateStyleOnProfileChange(rowItem);
                            UpdateSelectionStyle(null);
                            SetEnableState(rowItem.ButtonKey);
                            this.selectedCircle = null;
                        }
                    }

                    // Restores the focused tile in four steps: clear the hover, apply the hover,
                    // make it the only selected tile, then stroke its callout.
                    // UpdateSelectionStyle also sets selectedCircle again after the loop cleared
                    // it.
                    if (TopButtonFocused != null)
                    {
                        switch (TopButtonFocused.ButtonKey)
                        {
                            case "LeftClick":
                                // removeStyles before UpdateHoverStyle has no effect on a tile
                                // that already carries the selected background.
                                // updateSelectedStyle then sets that background and clears it from
                                // every other tile.
                                this.removeStyles(LeftClickBorder);
                                this.UpdateHoverStyle(LeftClickBorder);
                                updateSelectedStyle(LeftClickBorder);
                                UpdateSelectionStyle(LeftClickBorder.Name);
                                break;
                            case "ScrollClick":
                                this.removeStyles(ScrollClickBorder);
                                this.UpdateHoverStyle(ScrollClickBorder);
                                updateSelectedStyle(ScrollClickBorder);
                                UpdateSelectionStyle(ScrollClickBorder.Name);
                                break;
                            case "ScrollModeSwitch":
                                this.removeStyles(SensitivityStageUpBorder);
                                this.UpdateHoverStyle(SensitivityStageUpBorder);
                                updateSelectedStyle(SensitivityStageUpBorder);
                                UpdateSelectionStyle(SensitivityStageUpBorder.Name);
                                break;
                            case "MouseButton5":
                                this.removeStyles(MouseButton5Border);
                                this.UpdateHoverStyle(MouseButton5Border);
                                updateSelectedStyle(MouseButton5Border);
                                UpdateSelectionStyle(MouseButton5Border.Name);
                                break;
                            case "MouseButton4":
                                this.removeStyles(MouseButton4Border);
                                this.UpdateHoverStyle(MouseButton4Border);
                                updateSelectedStyle(MouseButton4Border);
                                UpdateSelectionStyle(MouseButton4Border.Name);
                                break;
                            case "SensitivityStageUp":
                                this.removeStyles(SensitivityStageDownBorder);
                                this.UpdateHoverStyle(SensitivityStageDownBorder);
                                updateSelectedStyle(SensitivityStageDownBorder);
                                UpdateSelectionStyle(SensitivityStageDownBorder.Name);
                                break;
                            case "RightClick":
                                this.removeStyles(RightClickBorder);
                                this.UpdateHoverStyle(RightClickBorder);
                                updateSelectedStyle(RightClickBorder);
                                UpdateSelectionStyle(RightClickBorder.Name);
                                break;
                            case "ScrollUp":
                                this.removeStyles(ScrollUpBorder);
                                this.UpdateHoverStyle(ScrollUpBorder);
                                updateSelectedStyle(ScrollUpBorder);
                                UpdateSelectionStyle(ScrollUpBorder.Name);
                                break;
                            case "ScrollDown":
                                this.removeStyles(ScrollDownBorder);
                                this.UpdateHoverStyle(ScrollDownBorder);
                                updateSelectedStyle(ScrollDownBorder);
                                UpdateSelectionStyle(ScrollDownBorder.Name);
                                break;
                            case "SensitivityClutch":
                                this.removeStyles(SensitivityClutchBorder);
                                this.UpdateHoverStyle(SensitivityClutchBorder);
                                updateSelectedStyle(SensitivityClutchBorder);
                                UpdateSelectionStyle(SensitivityClutchBorder.Name);
                                break;
                            case "Button6":
                                this.removeStyles(ScrollLeftBorder);
                                this.UpdateHoverStyle(ScrollLeftBorder);
                                updateSelectedStyle(ScrollLeftBorder);
                                UpdateSelectionStyle(ScrollLeftBorder.Name);
                                break;
                            case "Button7":
                                this.removeStyles(ScrollRightBorder);
                                this.UpdateHoverStyle(ScrollRightBorder);
                                updateSelectedStyle(ScrollRightBorder);
                                UpdateSelectionStyle(ScrollRightBorder.Name);
                                break;
                            case "OBMButton":
                                this.removeStyles(OBMButtonBorder);
                                this.UpdateHoverStyle(OBMButtonBorder);
                                updateSelectedStyle(OBMButtonBorder);
                                UpdateSelectionStyle(OBMButtonBorder.Name);
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // With no focused button, every tile background and effect is cleared.
                        // This also removes the selected look that the unmapped-button resets in
                        // the loop left on the last tile they touched.
                        updateStylesOnLoad();
                    }
                }
            }
        }

        /// <summary>
        /// Empties the tooltip of all thirteen tiles. An empty-string tooltip is later treated by
        /// the ToolTipOpening handler as nothing to show.
        /// </summary>
        private void ResetTooltips()
        {
            LeftClickBorder.ToolTip = string.Empty;
            ScrollClickBorder.ToolTip = string.Empty;
            SensitivityStageUpBorder.ToolTip = string.Empty;
            MouseButton5Border.ToolTip = string.Empty;
            MouseButton4Border.ToolTip = string.Empty;
            SensitivityStageDownBorder.ToolTip = string.Empty;
            RightClickBorder.ToolTip = string.Empty;
            ScrollUpBorder.ToolTip = string.Empty;
            ScrollDownBorder.ToolTip = string.Empty;
            SensitivityClutchBorder.ToolTip = string.Empty;
            ScrollLeftBorder.ToolTip = string.Empty;
            ScrollRightBorder.ToolTip = string.Empty;
            OBMButtonBorder.ToolTip = string.Empty;
        }

        /// <summary>
        /// Decides whether one mapped tile is disabled or enabled. The tile is disabled only in
        /// dual mode, and only when the assignment, compared without regard to case, equals the
        /// Hyper Shift string. Every other case goes through SetEnableState.
        /// </summary>
        private void DisableHyperShiftButton(ButtonModel objButtonModel, string btnKey)
        {
            if (((DariaVM)this.DataContext).SelectedProfile.IsDualMode)
            {
                // Unlike SetDisabledState, this looks at the button it was given, so every Hyper
                // Shift button in "TOP VIEW" is handled, not only the first.
                if (objButtonModel.AssignmentValue.ToUpper() == UtilityFunctions.GetStringValue(HyperShiftAssignmentType.Hyper_Shift).ToUpper())
                {
                    // Same key to tile mapping as in SetDisabledState. The hover style is removed,
                    // then the tile is disabled.
                    switch (btnKey)
                    {
                        case "LeftClick":
                            this.removeStyles(LeftClickBorder);
                            LeftClickBorder.IsEnabled = false;
                            break;
                        case "ScrollClick":
                            this.removeStyles(ScrollClickBorder);
                            ScrollClickBorder.IsEnabled = false;
                            break;
                        case "ScrollModeSwitch":
                            this.removeStyles(SensitivityStageUpBorder);
                            SensitivityStageUpBorder.IsEnabled = false;
                            break;
                        case "MouseButton5":
                            this.removeStyles(MouseButton5Border);
                            MouseButton5Border.IsEnabled = false;
                            break;
                        case "MouseButton4":
                            this.removeStyles(MouseButton4Border);
                            MouseButton4Border.IsEnabled = false;
                            break;
                        case "SensitivityStageUp":
                            this.removeStyles(SensitivityStageDownBorder);
                            SensitivityStageDownBorder.IsEnabled = false;
                            break;
                        case "RightClick":
                            this.removeStyles(RightClickBorder);
                            RightClickBorder.IsEnabled = false;
                            break;
                        case "ScrollUp":
                            this.removeStyles(ScrollUpBorder);
                            ScrollUpBorder.IsEnabled = false;
                            break;
                        case "ScrollDown":
                            this.removeStyles(ScrollDownBorder);
                            ScrollDownBorder.IsEnabled = false;
                            break;
                        case "SensitivityClutch":
                            this.removeStyles(SensitivityClutchBorder);
                            SensitivityClutchBorder.IsEnabled = false;
                            break;
                        case "Button6":
                            this.removeStyles(ScrollLeftBorder);
                            ScrollLeftBorder.IsEnabled = false;
                            break;
                        case "Button7":
                            this.removeStyles(ScrollRightBorder);
                            ScrollRightBorder.IsEnabled = false;
                            break;
                        case "OBMButton":
                            this.removeStyles(OBMButtonBorder);
                            OBMButtonBorder.IsEnabled = false;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // In dual mode a non Hyper Shift assignment re-enables its tile.
                    // SetEnableState does not call SetDisabledState in dual mode, so the Left
                    // Click rule is not applied on this path.
                    SetEnableState(btnKey);
                }
            }
            else
            {
                // Outside dual mode the tile is enabled, and SetEnableState then re-applies the
                // single Left Click rule through SetDisabledState.
                SetEnableState(btnKey);
            }
        }

        /// <summary>
        /// Enables the tile for one key, using the shared key to tile mapping. An unknown key
        /// enables nothing.
        /// </summary>
        private void SetEnableState(string key)
        {
            switch (key)
            {
                case "LeftClick":
                    LeftClickBorder.IsEnabled = true;
                    break;
                case "ScrollClick":
                    ScrollClickBorder.IsEnabled = true;
                    break;
                case "ScrollModeSwitch":
                    SensitivityStageUpBorder.IsEnabled = true;
                    break;
                case "MouseButton5":
                    MouseButton5Border.IsEnabled = true;
                    break;
                case "MouseButton4":
                    MouseButton4Border.IsEnabled = true;
                    break;
                case "SensitivityStageUp":
                    SensitivityStageDownBorder.IsEnabled = true;
                    break;
                case "RightClick":
                    RightClickBorder.IsEnabled = true;
                    break;
                case "ScrollUp":
                    ScrollUpBorder.IsEnabled = true;
                    break;
                case "ScrollDown":
                    ScrollDownBorder.IsEnabled = true;
                    break;
                case "SensitivityClutch":
                    SensitivityClutchBorder.IsEnabled = true;
                    break;
                case "Button6":
                    ScrollLeftBorder.IsEnabled = true;
                    break;
                case "Button7":
                    ScrollRightBorder.IsEnabled = true;
                    break;
                case "OBMButton":
                    OBMButtonBorder.IsEnabled = true;
                    break;
                default:
                    break;
            }
            // Outside dual mode SetDisabledState runs right after the enable, so a tile that is
            // the only Left Click holder is disabled again in the same call.
            if (!((DariaVM)this.DataContext).SelectedProfile.IsDualMode)
            {
                SetDisabledState();
            }
        }

        /// <summary>
        /// Restores the default label, standard colour, hidden Invalid marker and hover style of
        /// one unmapped button, then marks its tile as the selected one. Handedness decides which
        /// resource names the two click tiles.
        /// </summary>
        private void updateStyleOnProfileChange(ButtonModel objFocusedButton)
        {
            // When the device is not right-handed, the "LeftClick" key shows the "Right_Click"
            // text and the "RightClick" key shows the "Left_Click" text. Every other key uses the
            // same resource in both branches.
            if (!((DariaVM)this.DataContext).GetDaria.IsRightHanded)
            {
                switch (objFocusedButton.ButtonKey)
                {
                    case "LeftClick":
                        // The resource text is lower-cased before ToTitleCase because the current
                        // culture's TextInfo leaves words that are entirely upper case unchanged.
                        // For example, "SCROLL CLICK" becomes "scroll click" and then "Scroll
                        // Click". The cast to string fails if the resource is not a string, and
                        // ToLower throws if the resource is missing.
                        LeftClicktxt.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)Application.Current.TryFindResource("Right_Click")).ToLower());
                        // The foreground goes back to the "solidStandardText" brush, replacing the
                        // assignment colour set in AssignmentBinding.
                        LeftClicktxt.Foreground = Application.Current.TryFindResource("solidStandardText") as Brush;
                        LeftClickInvalid.Visibility = Visibility.Collapsed;
                        // These three calls end with updateSelectedStyle, which makes this tile
                        // the only one with the selected background. When several buttons are
                        // unmapped, the last one processed keeps it until AssignmentBinding
                        // re-applies the focus or calls updateStylesOnLoad.
                        this.removeStyles(LeftClickBorder);
                        this.UpdateHoverStyle(LeftClickBorder);
                        updateSelectedStyle(LeftClickBorder);
                        break;
                    case "ScrollClick":
                        ScrollClicktxt.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)Application.Current.TryFindResource("Scroll_Click")).ToLower());
                        ScrollClicktxt.Foreground = Application.Current.TryFindResource("solidStandardText") as Brush;
                        ScrollClickInvalid.Visibility = Visibility.Collapsed;
                        this.removeStyles(ScrollClickBorder);
                        this.UpdateHoverStyle(ScrollClickBorder);
                        updateSelectedStyle(ScrollClickBorder);
                        break;
                    case "ScrollModeSwitch":
                        // The ScrollModeSwitch key writes its default label into the
                        // SensitivityStageUp TextBlock, following the shared mapping.
                        SensitivityStageUptxt.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)Application.Current.TryFindResource("ScrollModeSwitch")).ToLower());
                        SensitivityStageUptxt.Foreground = Application.Current.TryFindResource("solidStandardText") as Brush;
                        SensitivityStageUpInvalid.Visibility = Visibility.Collapsed;
                        this.removeStyles(SensitivityStageUpBorder);
                        this.UpdateHoverStyle(SensitivityStageUpBorder);
                        updateSelectedStyle(SensitivityStageUpBorder);
                        break;
                    case "MouseButton5":
                        MouseButton5txt.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)Application.Current.TryFindResource("Mouse_Button_5")).ToLower());
                        MouseButton5txt.Foreground = Application.Current.TryFindResource("solidStandardText") as Brush;
                        MouseButton5Invalid.Visibility = Visibility.Collapsed;
                        this.removeStyles(MouseButton5Border);
                        this.UpdateHoverStyle(MouseButton5Border);
                        updateSelectedStyle(MouseButton5Border);
                        break;
                    case "MouseButton4":
                        MouseButton4txt.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)Application.Current.TryFindResource("Mouse_Button_4")).ToLower());
                        MouseButton4txt.Foreground = Application.Current.TryFindResource("solidStandardText") as Brush;
                        MouseButton4Invalid.Visibility = Visibility.Collapsed;
                        this.removeStyles(MouseButton4Border);
                        this.UpdateHoverStyle(MouseButton4Border);
                        updateSelectedStyle(MouseButton4Border);
                        break;
                    case "SensitivityStageUp":
                        // The SensitivityStageUp key takes the "Cycle_Up_Sensitivity_Stages" text
                        // and writes it into the SensitivityStageDown TextBlock.
                        SensitivityStageDowntxt.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)Application.Current.TryFindResource("Cycle_Up_Sensitivity_Stages")).ToLower());
                        SensitivityStageDowntxt.Foreground = Application.Current.TryFindResource("solidStandardText") as Brush;
                        SensitivityStageDownInvalid.Visibility = Visibility.Collapsed;
                        this.removeStyles(SensitivityStageDownBorder);
                        this.UpdateHoverStyle(SensitivityStageDownBorder);
                        updateSelectedStyle(SensitivityStageDownBorder);
                        break;
                    case "RightClick":
                        // This is the swapped case for a device that is not right-handed: the
                        // RightClick tile is labelled from the "Left_Click" resource.
                        RightClicktxt.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)Application.Current.TryFindResource("Left_Click")).ToLower());
                        RightClicktxt.Foreground = Application.Current.TryFindResource("solidStandardText") as Brush;
                        RightClickInvalid.Visibility = Visibility.Collapsed;
                        this.removeStyles(RightClickBorder);
                        this.UpdateHoverStyle(RightClickBorder);
                        updateSelectedStyle(RightClickBorder);
                        break;
                    case "ScrollUp":
                        ScrollUptxt.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)Application.Current.TryFindResource("Scroll_Up")).ToLower());
                        ScrollUptxt.Foreground = Application.Current.TryFindResource("solidStandardText") as Brush;
                        ScrollUpInvalid.Visibility = Visibility.Collapsed;
                        this.removeStyles(ScrollUpBorder);
                        this.UpdateHoverStyle(ScrollUpBorder);
                        updateSelectedStyle(ScrollUpBorder);
                        break;
                    case "ScrollDown":
                        ScrollDowntxt.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)Application.Current.TryFindResource("Scroll_Down")).ToLower());
                        ScrollDowntxt.Foreground = Application.Current.TryFindResource("solidStandardText") as Brush;
                        ScrollDownInvalid.Visibility = Visibility.Collapsed;
                        this.removeStyles(ScrollDownBorder);
                        this.UpdateHoverStyle(ScrollDownBorder);
                        updateSelectedStyle(ScrollDownBorder);
                        break;
                    case "SensitivityClutch":
                        SensitivityClutchtxt.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)Application.Current.TryFindResource("Sensitivity_Clutch")).ToLower());
                        SensitivityClutchtxt.Foreground = Application.Current.TryFindResource("solidStandardText") as Brush;
                        SensitivityClutchInvalid.Visibility = Visibility.Collapsed;
                        this.removeStyles(SensitivityClutchBorder);
                        this.UpdateHoverStyle(SensitivityClutchBorder);
                        updateSelectedStyle(SensitivityClutchBorder);
                        break;
                    case "Button6":
                        // Button6 and Button7 take the "RepeatScrollLeft" and "RepeatScrollRight"
                        // texts for the ScrollLeft and ScrollRight tiles.
                        ScrollLefttxt.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)Application.Current.TryFindResource("RepeatScrollLeft")).ToLower());
                        ScrollLefttxt.Foreground = Application.Current.TryFindResource("solidStandardText") as Brush;
                        ScrollLeftInvalid.Visibility = Visibility.Collapsed;
                        this.removeStyles(ScrollLeftBorder);
                        this.UpdateHoverStyle(ScrollLeftBorder);
                        updateSelectedStyle(ScrollLeftBorder);
                        break;
                    case "Button7":
                        ScrollRighttxt.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)Application.Current.TryFindResource("RepeatScrollRight")).ToLower());
                        ScrollRighttxt.Foreground = Application.Current.TryFindResource("solidStandardText") as Brush;
                        ScrollRightInvalid.Visibility = Visibility.Collapsed;
                        this.removeStyles(ScrollRightBorder);
                        this.UpdateHoverStyle(ScrollRightBorder);
                        updateSelectedStyle(ScrollRightBorder);
                        break;
                    case "OBMButton":
                        // The OBM tile's default text comes from the "CYCLEUP_PROFILE" resource,
                        // in both handedness branches.
                        OBMButtontxt.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)Application.Current.TryFindResource("CYCLEUP_PROFILE")).ToLower());
                        OBMButtontxt.Foreground = Application.Current.TryFindResource("solidStandardText") as Brush;
                        OBMButtonInvalid.Visibility = Visibility.Collapsed;
                        this.removeStyles(OBMButtonBorder);
                        this.UpdateHoverStyle(OBMButtonBorder);
                        updateSelectedStyle(OBMButtonBorder);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Right-handed branch: every tile takes the resource that matches its own key,
                // including the two click tiles.
                switch (objFocusedButton.ButtonKey)
                {
                    case "LeftClick":
                        // Same title-casing as above. For example, a "LEFT CLICK" resource would
                        // be shown as "Left Click".
                        LeftClicktxt.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)Application.Current.TryFindResource("Left_Click")).ToLower());
                        LeftClicktxt.Foreground = Application.Current.TryFindResource("solidStandardText") as Brush;
                        LeftClickInvalid.Visibility = Visibility.Collapsed;
                        this.removeStyles(LeftClickBorder);
                        this.UpdateHoverStyle(LeftClickBorder);
                        updateSelectedStyle(LeftClickBorder);
                        break;
                    case "ScrollClick":
                        ScrollClicktxt.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)Application.Current.TryFindResource("Scroll_Click")).ToLower());
                        ScrollClicktxt.Foreground = Application.Current.TryFindResource("solidStandardText") as Brush;
                        ScrollClickInvalid.Visibility = Visibility.Collapsed;
                        this.removeStyles(ScrollClickBorder);
                        this.UpdateHoverStyle(ScrollClickBorder);
                        updateSelectedStyle(ScrollClickBorder);
                        break;
                    case "ScrollModeSwitch":
                        SensitivityStageUptxt.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)Application.Current.TryFindResource("ScrollModeSwitch")).ToLower());
                        SensitivityStageUptxt.Foreground = Application.Current.TryFindResource("solidStandardText") as Brush;
                        SensitivityStageUpInvalid.Visibility = Visibility.Collapsed;
                        this.removeStyles(SensitivityStageUpBorder);
                        this.UpdateHoverStyle(SensitivityStageUpBorder);
                        updateSelectedStyle(SensitivityStageUpBorder);
                        break;
                    case "MouseButton5":
                        MouseButton5txt.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)Application.Current.TryFindResource("Mouse_Button_5")).ToLower());
                        MouseButton5txt.Foreground = Application.Current.TryFindResource("solidStandardText") as Brush;
                        MouseButton5Invalid.Visibility = Visibility.Collapsed;
                        this.removeStyles(MouseButton5Border);
                        this.UpdateHoverStyle(MouseButton5Border);
                        updateSelectedStyle(MouseButton5Border);
                        break;
                    case "MouseButton4":
                        MouseButton4txt.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)Application.Current.TryFindResource("Mouse_Button_4")).ToLower());
                        MouseButton4txt.Foreground = Application.Current.TryFindResource("solidStandardText") as Brush;
                        MouseButton4Invalid.Visibility = Visibility.Collapsed;
                        this.removeStyles(MouseButton4Border);
                        this.UpdateHoverStyle(MouseButton4Border);
                        updateSelectedStyle(MouseButton4Border);
                        break;
                    case "SensitivityStageUp":
                        SensitivityStageDowntxt.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)Application.Current.TryFindResource("Cycle_Up_Sensitivity_Stages")).ToLower());
                        SensitivityStageDowntxt.Foreground = Application.Current.TryFindResource("solidStandardText") as Brush;
                        SensitivityStageDownInvalid.Visibility = Visibility.Collapsed;
                        this.removeStyles(SensitivityStageDownBorder);
                        this.UpdateHoverStyle(SensitivityStageDownBorder);
                        updateSelectedStyle(SensitivityStageDownBorder);
                        break;
                    case "RightClick":
                        // Here RightClick takes "Right_Click", the mirror of the swapped case
                        // above.
                        RightClicktxt.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)Application.Current.TryFindResource("Right_Click")).ToLower());
                        RightClicktxt.Foreground = Application.Current.TryFindResource("solidStandardText") as Brush;
                        RightClickInvalid.Visibility = Visibility.Collapsed;
                        this.removeStyles(RightClickBorder);
                        this.UpdateHoverStyle(RightClickBorder);
                        updateSelectedStyle(RightClickBorder);
                        break;
                    case "ScrollUp":
                        ScrollUptxt.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)Application.Current.TryFindResource("Scroll_Up")).ToLower());
                        ScrollUptxt.Foreground = Application.Current.TryFindResource("solidStandardText") as Brush;
                        ScrollUpInvalid.Visibility = Visibility.Collapsed;
                        this.removeStyles(ScrollUpBorder);
                        this.UpdateHoverStyle(ScrollUpBorder);
                        updateSelectedStyle(ScrollUpBorder);
                        break;
                    case "ScrollDown":
                        ScrollDowntxt.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)Application.Current.TryFindResource("Scroll_Down")).ToLower());
                        ScrollDowntxt.Foreground = Application.Current.TryFindResource("solidStandardText") as Brush;
                        ScrollDownInvalid.Visibility = Visibility.Collapsed;
                        this.removeStyles(ScrollDownBorder);
                        this.UpdateHoverStyle(ScrollDownBorder);
                        updateSelectedStyle(ScrollDownBorder);
                        break;
                    case "SensitivityClutch":
                        SensitivityClutchtxt.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)Application.Current.TryFindResource("Sensitivity_Clutch")).ToLower());
                        SensitivityClutchtxt.Foreground = Application.Current.TryFindResource("solidStandardText") as Brush;
                        SensitivityClutchInvalid.Visibility = Visibility.Collapsed;
                        this.removeStyles(SensitivityClutchBorder);
                        this.UpdateHoverStyle(SensitivityClutchBorder);
                        updateSelectedStyle(SensitivityClutchBorder);
                        break;
                    case "Button6":
                        ScrollLefttxt.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)Application.Current.TryFindResource("RepeatScrollLeft")).ToLower());
                        ScrollLefttxt.Foreground = Application.Current.TryFindResource("solidStandardText") as Brush;
                        ScrollLeftInvalid.Visibility = Visibility.Collapsed;
                        this.removeStyles(ScrollLeftBorder);
                        this.UpdateHoverStyle(ScrollLeftBorder);
                        updateSelectedStyle(ScrollLeftBorder);
                        break;
                    case "Button7":
                        ScrollRighttxt.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)Application.Current.TryFindResource("RepeatScrollRight")).ToLower());
                        ScrollRighttxt.Foreground = Application.Current.TryFindResource("solidStandardText") as Brush;
                        ScrollRightInvalid.Visibility = Visibility.Collapsed;
                        this.removeStyles(ScrollRightBorder);
                        this.UpdateHoverStyle(ScrollRightBorder);
                        updateSelectedStyle(ScrollRightBorder);
                        break;
                    case "OBMButton":
                        OBMButtontxt.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(((string)Application.Current.TryFindResource("CYCLEUP_PROFILE")).ToLower());
                        OBMButtontxt.Foreground = Application.Current.TryFindResource("solidStandardText") as Brush;
                        OBMButtonInvalid.Visibility = Visibility.Collapsed;
                        this.removeStyles(OBMButtonBorder);
                        this.UpdateHoverStyle(OBMButtonBorder);
                        updateSelectedStyle(OBMButtonBorder);
                        break;
                    default:
                        break;
                }
            }
        }

        private void BtnAssignmentTxt_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }

        /// <summary>
        /// Clears the stroke and opacity of every callout, then strokes the callout of the tile
        /// whose Border name is given, and records its circle in selectedCircle. Passing null, or a
        /// name that no case lists, leaves all callouts cleared and selectedCircle unchanged.
        /// </summary>
        private void UpdateSelectionStyle(string text)
        {
            bool isDual = false;

            // ClearValue removes any local value, so each shape goes back to the stroke and
            // opacity set by its XAML or style rather than to a fixed colour. Without this step
            // the previously selected callout would stay highlighted.
            LeftClickLine.ClearValue(Shape.StrokeProperty);
            LeftClickLine.ClearValue(OpacityProperty);

            LeftClickLinePointer2.ClearValue(Shape.StrokeProperty);
            LeftClickLinePointer1.ClearValue(Shape.StrokeProperty);
            LeftClickLinePointerCircle.ClearValue(Shape.StrokeProperty);

            ScrollClickLine.ClearValue(Shape.StrokeProperty);
            ScrollClickLine.ClearValue(OpacityProperty);
            ScrollClickLinePointer2.ClearValue(Shape.StrokeProperty);
            ScrollClickLinePointer1.ClearValue(Shape.StrokeProperty);
            ScrollClickLineCircle.ClearValue(Shape.StrokeProperty);

            SensitivityStageUpLine.ClearValue(Shape.StrokeProperty);
            SensitivityStageUpLine.ClearValue(OpacityProperty);
            SensitivityStageUpPointer2.ClearValue(Shape.StrokeProperty);
            SensitivityStageUpLinePointer1.ClearValue(Shape.StrokeProperty);
            SensitivityStageUpCircle.ClearValue(Shape.StrokeProperty);

            MouseButton5Line.ClearValue(Shape.StrokeProperty);
            MouseButton5Line.ClearValue(OpacityProperty);
            MouseButton5Pointer2.ClearValue(Shape.StrokeProperty);
            MouseButton5LinePointer1.ClearValue(Shape.StrokeProperty);
            MouseButton5Circle.ClearValue(Shape.StrokeProperty);

            MouseButton4Line.ClearValue(Shape.StrokeProperty);
            MouseButton4Line.ClearValue(OpacityProperty);
            MouseButton4Pointer2.ClearValue(Shape.StrokeProperty);
            MouseButton4LinePointer1.ClearValue(Shape.StrokeProperty);
            MouseButton4Circle.ClearValue(Shape.StrokeProperty);

            SensitivityStageDownLine.ClearValue(Shape.StrokeProperty);
            SensitivityStageDownLine.ClearValue(OpacityProperty);
            SensitivityStageDownLinePointer1.ClearValue(Shape.StrokeProperty);
            SensitivityStageDownPointer2.ClearValue(Shape.StrokeProperty);
            SensitivityStageDownLineCircle.ClearValue(Shape.StrokeProperty);

            RightClickLine.ClearValue(Shape.StrokeProperty);
            RightClickLine.ClearValue(OpacityProperty);
            RightClickLinePointer1.ClearValue(Shape.StrokeProperty);
            RightClickLinePointer2.ClearValue(Shape.StrokeProperty);
            RightClickLinePointerCircle.ClearValue(Shape.StrokeProperty);

            ScrollUpLine.ClearValue(Shape.StrokeProperty);
            ScrollUpLine.ClearValue(OpacityProperty);
            ScrollUpLinePointer1.ClearValue(Shape.StrokeProperty);
            ScrollUpPointer2.ClearValue(Shape.StrokeProperty);
            ScrollUpLinePointerCircle.ClearValue(Shape.StrokeProperty);

            ScrollDownLine.ClearValue(Shape.StrokeProperty);
            ScrollDownLine.ClearValue(OpacityProperty);
            ScrollDownLinePointer1.ClearValue(Shape.StrokeProperty);
            ScrollDownPointer2.ClearValue(Shape.StrokeProperty);
            ScrollDownLinePointerCircle.ClearValue(Shape.StrokeProperty);

            SensitivityClutchLine.ClearValue(Shape.StrokeProperty);
            SensitivityClutchLine.ClearValue(OpacityProperty);
            SensitivityClutchPointer2.ClearValue(Shape.StrokeProperty);
            SensitivityClutchLinePointer1.ClearValue(Shape.StrokeProperty);
            SensitivityClutchCircle.ClearValue(Shape.StrokeProperty);

            ScrollLeftLine.ClearValue(Shape.StrokeProperty);
            ScrollLeftLine.ClearValue(OpacityProperty);
            ScrollLeftLinePointer1.ClearValue(Shape.StrokeProperty);
            ScrollLeftPointer2.ClearValue(Shape.StrokeProperty);
            ScrollLeftLinePointerCircle.ClearValue(Shape.StrokeProperty);

            ScrollRightLine.ClearValue(Shape.StrokeProperty);
            ScrollRightLine.ClearValue(OpacityProperty);
            ScrollRightLinePointer1.ClearValue(Shape.StrokeProperty);
            ScrollRightLinePointer2.ClearValue(Shape.StrokeProperty);
            ScrollRightLinePointerCircle.ClearValue(Shape.StrokeProperty);

            OBMButtonLine.ClearValue(Shape.StrokeProperty);
            OBMButtonLine.ClearValue(OpacityProperty);
            OBMButtonLinePointer1.ClearValue(Shape.StrokeProperty);
            OBMButtonPointer2.ClearValue(Shape.StrokeProperty);
            OBMButtonCircle.ClearValue(Shape.StrokeProperty);

            // The highlight colour depends on dual mode. In dual mode the highlight also leaves
            // out one pointer segment of the callout.
            if (((DariaVM)this.DataContext).SelectedProfile.IsDualMode)
            {
                isDual = true;
            }

            // A new brush is created on every call from one of two fixed colour strings, chosen by
            // isDual.
            var highlightBrush = isDual ? new SolidColorBrush(UtilityFunctions.ConvertStringToColor("e59400")) : new SolidColorBrush(UtilityFunctions.ConvertStringToColor("44D62C"));

            // A null name is the "no selection" call made for unmapped buttons in
            // AssignmentBinding. Only the clearing above takes effect.
            if (text != null)
            {
                switch (text)
                {
                    // For the Left Click callout the line, Pointer2 and the circle are always
                    // stroked and the line made fully opaque. Pointer1 joins them only in single
                    // mode.
                    case "LeftClickBorder":
                        LeftClickLine.Stroke = highlightBrush;
                        LeftClickLine.Opacity = 1;
                        LeftClickLinePointer2.Stroke = highlightBrush;
                        LeftClickLinePointerCircle.Stroke = highlightBrush;
                        // The circle's Name is stored so that UpdateCircleColors keeps this stroke
                        // when the pointer moves over other tiles.
                        selectedCircle = LeftClickLinePointerCircle.Name;
                        if (!isDual)
                        {
                            LeftClickLinePointer1.Stroke = highlightBrush;
                        }
                        break;
                    case "ScrollClickBorder":
                        ScrollClickLine.Stroke = highlightBrush;
                        ScrollClickLine.Opacity = 1;
                        ScrollClickLinePointer2.Stroke = highlightBrush;
                        ScrollClickLineCircle.Stroke = highlightBrush;
                        selectedCircle = ScrollClickLineCircle.Name;
                        if (!isDual)
                        {
                            ScrollClickLinePointer1.Stroke = highlightBrush;
                        }
                        break;
                    case "SensitivityStageUpBorder":
                        SensitivityStageUpLine.Stroke = highlightBrush;
                        SensitivityStageUpLine.Opacity = 1;
                        SensitivityStageUpPointer2.Stroke = highlightBrush;
                        SensitivityStageUpCircle.Stroke = highlightBrush;
                        selectedCircle = SensitivityStageUpCircle.Name;
                        if (!isDual)
                        {
                            SensitivityStageUpLinePointer1.Stroke = highlightBrush;
                        }
                        break;
                    case "MouseButton5Border":
                        MouseButton5Line.Stroke = highlightBrush;
                        MouseButton5Line.Opacity = 1;
                        MouseButton5Pointer2.Stroke = highlightBrush;
                        MouseButton5Circle.Stroke = highlightBrush;
                        selectedCircle = MouseButton5Circle.Name;
                        if (!isDual)
                        {
                            MouseButton5LinePointer1.Stroke = highlightBrush;
                        }
                        break;
                    case "MouseButton4Border":
                        MouseButton4Line.Stroke = highlightBrush;
                        MouseButton4Line.Opacity = 1;
                        MouseButton4Pointer2.Stroke = highlightBrush;
                        MouseButton4Circle.Stroke = highlightBrush;
                        selectedCircle = MouseButton4Circle.Name;
                        if (!isDual)
                        {
                            MouseButton4LinePointer1.Stroke = highlightBrush;
                        }
                        break;
                    // In this case, and in the RightClick, ScrollUp, ScrollDown, ScrollLeft and
                    // ScrollRight cases, Pointer1 is always stroked and Pointer2 only in single
                    // mode, the reverse of the other tiles.
                    case "SensitivityStageDownBorder":
                        SensitivityStageDownLine.Stroke = highlightBrush;
                        SensitivityStageDownLine.Opacity = 1;
                        SensitivityStageDownLinePointer1.Stroke = highlightBrush;
                        SensitivityStageDownLineCircle.Stroke = highlightBrush;
                        selectedCircle = SensitivityStageDownLineCircle.Name;
                        if (!isDual)
                        {
                            SensitivityStageDownPointer2.Stroke = highlightBrush;
                        }
                        break;
                    case "RightClickBorder":
                        RightClickLine.Stroke = highlightBrush;
                        RightClickLine.Opacity = 1;
                        RightClickLinePointer1.Stroke = highlightBrush;
                        RightClickLinePointerCircle.Stroke = highlightBrush;
                        selectedCircle = RightClickLinePointerCircle.Name;
                        if (!isDual)
                        {
                            RightClickLinePointer2.Stroke = highlightBrush;
                        }
                        break;
                    case "ScrollUpBorder":
                        ScrollUpLine.Stroke = highlightBrush;
                        ScrollUpLine.Opacity = 1;
                        ScrollUpLinePointer1.Stroke = highlightBrush;
                        ScrollUpLinePointerCircle.Stroke = highlightBrush;
                        selectedCircle = ScrollUpLinePointerCircle.Name;
                        if (!isDual)
                        {
                            ScrollUpPointer2.Stroke = highlightBrush;
                        }
                        break;
                    case "ScrollDownBorder":
                        ScrollDownLine.Stroke = highlightBrush;
                        ScrollDownLine.Opacity = 1;
                        ScrollDownLinePointer1.Stroke = highlightBrush;
                        ScrollDownLinePointerCircle.Stroke = highlightBrush;
                        selectedCircle = ScrollDownLinePointerCircle.Name;
                        if (!isDual)
                        {
                            ScrollDownPointer2.Stroke = highlightBrush;
                        }
                        break;
                    case "SensitivityClutchBorder":
                        SensitivityClutchLine.Stroke = highlightBrush;
                        SensitivityClutchLine.Opacity = 1;
                        SensitivityClutchPointer2.Stroke = highlightBrush;
                        SensitivityClutchCircle.Stroke = highlightBrush;
                        selectedCircle = SensitivityClutchCircle.Name;
                        if (!isDual)
                        {
                            SensitivityClutchLinePointer1.Stroke = highlightBrush;
                        }
                        break;
                    case "ScrollLeftBorder":
                        ScrollLeftLine.Stroke = highlightBrush;
                        ScrollLeftLine.Opacity = 1;
                        ScrollLeftLinePointer1.Stroke = highlightBrush;
                        ScrollLeftLinePointerCircle.Stroke = highlightBrush;
                        selectedCircle = ScrollLeftLinePointerCircle.Name;
                        if (!isDual)
                        {
                            ScrollLeftPointer2.Stroke = highlightBrush;
                        }
                        break;
                    case "ScrollRightBorder":
                        ScrollRightLine.Stroke = highlightBrush;
                        ScrollRightLine.Opacity = 1;
                        ScrollRightLinePointer1.Stroke = highlightBrush;
                        ScrollRightLinePointerCircle.Stroke = highlightBrush;
                        selectedCircle = ScrollRightLinePointerCircle.Name;
                        if (!isDual)
                        {
                            ScrollRightLinePointer2.Stroke = highlightBrush;
                        }
                        break;
                    case "OBMButtonBorder":
                        OBMButtonLine.Stroke = highlightBrush;
                        OBMButtonLine.Opacity = 1;
                        OBMButtonPointer2.Stroke = highlightBrush;
                        OBMButtonCircle.Stroke = highlightBrush;
                        selectedCircle = OBMButtonCircle.Name;
                        if (!isDual)
                        {
                            OBMButtonLinePointer1.Stroke = highlightBrush;
                        }
                        break;
                    default:
                        break;
                }
            }

        }

        /// <summary>
        /// Turns the Name of a tile's TextBlock into the ButtonKey used by the model, following the
        /// shared key to tile mapping. For example, "SensitivityStageDowntxt" gives
        /// "SensitivityStageUp". An unlisted name gives an empty string.
        /// </summary>
        public string GetButtonActionName(string ButtonName)
        {
            string buttonActionValue = "";

            switch (ButtonName)
            {
                case "LeftClicktxt":
                    buttonActionValue = "LeftClick";
                    break;
                case "ScrollClicktxt":
                    buttonActionValue = "ScrollClick";
                    break;
                case "SensitivityStageUptxt":
                    buttonActionValue = "ScrollModeSwitch";
                    break;
                case "MouseButton5txt":
                    buttonActionValue = "MouseButton5";
                    break;
                case "MouseButton4txt":
                    buttonActionValue = "MouseButton4";
                    break;
                case "SensitivityStageDowntxt":
                    buttonActionValue = "SensitivityStageUp";
                    break;
                case "RightClicktxt":
                    buttonActionValue = "RightClick";
                    break;
                case "ScrollUptxt":
                    buttonActionValue = "ScrollUp";
                    break;
                case "ScrollDowntxt":
                    buttonActionValue = "ScrollDown";
                    break;
                // "Nexttxt" and "Previoustxt" map to "Button5" and "Button4". None of the key
                // switches elsewhere in this class has a case for these keys.
                case "Nexttxt":
                    buttonActionValue = "Button5";
                    break;
                case "Previoustxt":
                    buttonActionValue = "Button4";
                    break;
                case "SensitivityClutchtxt":
                    buttonActionValue = "SensitivityClutch";
                    break;
                case "ScrollLefttxt":
                    buttonActionValue = "Button6";
                    break;
                case "ScrollRighttxt":
                    buttonActionValue = "Button7";
                    break;
                case "OBMButtontxt":
                    buttonActionValue = "OBMButton";
                    break;
                default:
                    break;
            }
            return buttonActionValue;
        }

        /// <summary>
        /// Click handler shared by the tiles. It maps the clicked tile to its ButtonKey, publishes
        /// the key through GetDaria.ButtonActionName (and in macro mode may move the focus to this
        /// button), raises the OBM callout if needed, then applies the hover, selected and callout
        /// styles when the dirty check allows it or macro mode is on.
        /// </summary>
        private void LeftClickborder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Clicks are ignored until the view model has a selected profile.
            if (((DariaVM)this.DataContext).SelectedProfile != null)
            {
                // The sender must be a Border whose direct Child is a TextBlock. The TextBlock's
                // Name, not the Border's, is what GetButtonActionName maps.
                var sen = sender as Border;
                var label = sen.Child as TextBlock;

                string buttonActionValue = GetButtonActionName(label.Name);

                // The key match ignores case. An empty key from an unlisted TextBlock name matches
                // no button unless a ButtonKey is empty, so nothing is published, but the styling
                // below still runs. A "TOP VIEW" group must exist.
                ButtonModel objbtnmodel = ((DariaVM)this.DataContext).GetDaria.SelectedProfile.GetSetButtonGroup.Where(a => a.GroupName.Equals("TOP VIEW")).FirstOrDefault().ButtonList.Where(u => u.ButtonKey.ToLower() == buttonActionValue.ToLower()).FirstOrDefault();
                if (objbtnmodel != null)
                {
                    // Outside macro mode the name is first set to "dummy", so the real key is
                    // always a different value from the current one. A setter that reacts only to
                    // changes therefore still fires when the same tile is clicked twice.
                    if (!this.IsFromMacro)
                    {
                        ((DariaVM)this.DataContext).GetDaria.ButtonActionName = "dummy";
                        ((DariaVM)this.DataContext).GetDaria.ButtonActionName = buttonActionValue;
                    }
                    else
                    {
                        // In macro mode, a mapped button that holds some other assignment is
                        // handled as in normal mode. An unmapped button, or one that already holds
                        // MacroName, also takes the focus.
                        if (objbtnmodel.IsMapped && objbtnmodel.AssignmentValue != MacroName)
                        {
                            ((DariaVM)this.DataContext).GetDaria.ButtonActionName = "dummy";
                            ((DariaVM)this.DataContext).GetDaria.ButtonActionName = buttonActionValue;
                        }
                        else
                        {

                            // Focus is cleared in every group, not only "TOP VIEW", so at most one
                            // button is focused once this step is done. ToList gives a List, so
                            // its ForEach method can be used on ButtonList.
                            foreach (ButtonGroup item in ((DariaVM)this.DataContext).SelectedProfile.GetSetButtonGroup)
                            {
                                item.ButtonList.ToList().ForEach((c) => { c.IsFocused = false; });
                            }

                            // Focus is set before ButtonActionName changes, so code reacting to
                            // the name change already sees which button is focused.
                            objbtnmodel.IsFocused = true;

                            ((DariaVM)this.DataContext).GetDaria.ButtonActionName = "dummy";
                            ((DariaVM)this.DataContext).GetDaria.ButtonActionName = buttonActionValue;

                        }
                    }
                }

                // Runs whether or not a button was found, so the OBM callout's z-order follows the
                // clicked tile.
                UpdateZIndex(sen.Name);

                // The selection styles are applied only when a handler exists and returns false.
                // With no handler, or a handler that returns true, the tile keeps its earlier
                // look.
                if (this.CheckDirtyChanges?.Invoke() == false)
                {
                    UpdateHoverStyle(sen);
                    updateSelectedStyle(sen);
                    UpdateSelectionStyle(sen.Name);
                }

                // In macro mode the styles are applied even when the dirty check would have
                // blocked them. If both conditions hold, the same three calls simply run twice.
                if (this.IsFromMacro == true)
                {
                    UpdateHoverStyle(sen);
                    updateSelectedStyle(sen);
                    UpdateSelectionStyle(sen.Name);
                }
            }
        }

        /// <summary>
        /// Hover: applies the hover background unless the tile is the selected one, colours this
        /// tile's callout circle, and raises the OBM callout when the pointer is over the OBM tile.
        /// </summary>
        private void LeftClickBorder_MouseEnter(object sender, MouseEventArgs e)
        {
            if (((DariaVM)this.DataContext).SelectedProfile != null)
            {
                var sen = sender as Border;
                UpdateHoverStyle(sen);
                UpdateCircleColors(sen.Name);
                UpdateZIndex(sen.Name);
            }
        }

        /// <summary>
        /// Raises the OBM callout and the bottom button image when the OBM tile is the one named,
        /// or when the focused button in any group is "OBMButton". Otherwise all four are reset to
        /// z-index 0. For example, hovering ScrollUpBorder while OBMButton has focus keeps the OBM
        /// callout raised at 4 with the image at 2.
        /// </summary>
        public void UpdateZIndex(string text)
        {
            // Searches every group for the first focused button. With none, focused is null and
            // the null-conditional tests below are false.
            ButtonModel focused = ((DariaVM)this.DataContext).GetDaria.SelectedProfile.GetSetButtonGroup.SelectMany(x => x.ButtonList).FirstOrDefault(x => x.IsFocused);

            if (text == OBMButtonBorder.Name || (focused?.ButtonKey == "OBMButton" && focused?.IsFocused == true))
            {
                OBMButtonLine.SetValue(Panel.ZIndexProperty, 4);
                OBMButtonPointer2.SetValue(Panel.ZIndexProperty, 4);
                OBMButtonCircle.SetValue(Panel.ZIndexProperty, 4);
                BottomButtonImage.SetValue(Panel.ZIndexProperty, 2);
            }
            else
            {
                // Z-index 0 is set explicitly rather than cleared, so any z-index given to these
                // elements in XAML is replaced after the first hover or click.
                OBMButtonLine.SetValue(Panel.ZIndexProperty, 0);
                OBMButtonPointer2.SetValue(Panel.ZIndexProperty, 0);
                OBMButtonCircle.SetValue(Panel.ZIndexProperty, 0);
                BottomButtonImage.SetValue(Panel.ZIndexProperty, 0);
            }
        }

        /// <summary>
        /// Colours only the callout circle of the hovered tile. Every circle except the one named
        /// in selectedCircle is cleared first, so moving between tiles never leaves more than the
        /// hovered circle and the selected circle coloured. Null clears the hover colour only.
        /// </summary>
        private void UpdateCircleColors(string text)
        {
            bool isDual = false;
            // Circles are compared with selectedCircle by Name. With selectedCircle null, all
            // thirteen circles are cleared.
            if (selectedCircle != LeftClickLinePointerCircle.Name)
            {
                LeftClickLinePointerCircle.ClearValue(Shape.StrokeProperty);
            }
            if (selectedCircle != ScrollClickLineCircle.Name)
            {
                ScrollClickLineCircle.ClearValue(Shape.StrokeProperty);
            }
            if (selectedCircle != SensitivityStageUpCircle.Name)
            {
                SensitivityStageUpCircle.ClearValue(Shape.StrokeProperty);
            }
            if (selectedCircle != MouseButton5Circle.Name)
            {
                MouseButton5Circle.ClearValue(Shape.StrokeProperty);
            }
            if (selectedCircle != MouseButton4Circle.Name)
            {
                MouseButton4Circle.ClearValue(Shape.StrokeProperty);
            }
            if (selectedCircle != SensitivityStageDownLineCircle.Name)
            {
                SensitivityStageDownLineCircle.ClearValue(Shape.StrokeProperty);
            }
            if (selectedCircle != RightClickLinePointerCircle.Name)
            {
                RightClickLinePointerCircle.ClearValue(Shape.StrokeProperty);
            }
            if (selectedCircle != ScrollUpLinePointerCircle.Name)
            {
                ScrollUpLinePointerCircle.ClearValue(Shape.StrokeProperty);
            }
            if (selectedCircle != ScrollDownLinePointerCircle.Name)
            {
                ScrollDownLinePointerCircle.ClearValue(Shape.StrokeProperty);
            }
            if (selectedCircle != SensitivityClutchCircle.Name)
            {
                SensitivityClutchCircle.ClearValue(Shape.StrokeProperty);
            }
            if (selectedCircle != ScrollLeftLinePointerCircle.Name)
            {
                ScrollLeftLinePointerCircle.ClearValue(Shape.StrokeProperty);
            }
            if (selectedCircle != ScrollRightLinePointerCircle.Name)
            {
                ScrollRightLinePointerCircle.ClearValue(Shape.StrokeProperty);
            }
            if (selectedCircle != OBMButtonCircle.Name)
            {
                OBMButtonCircle.ClearValue(Shape.StrokeProperty);
            }

            // Hover uses the same dual or single colour choice as UpdateSelectionStyle, so the
            // hovered circle matches the selected callout's colour.
            if (((DariaVM)this.DataContext).SelectedProfile.IsDualMode)
            {
                isDual = true;
            }

            var highlightBrush = isDual ? new SolidColorBrush(UtilityFunctions.ConvertStringToColor("e59400")) : new SolidColorBrush(UtilityFunctions.ConvertStringToColor("44D62C"));
            // A null name, as passed on mouse leave, only does the clearing above.
            if (text != null)
            {
                switch (text)
                {
                    case "LeftClickBorder":
                        LeftClickLinePointerCircle.Stroke = highlightBrush;
                        break;
                    case "ScrollClickBorder":
                        ScrollClickLineCircle.Stroke = highlightBrush;
                        break;
                    case "SensitivityStageUpBorder":
                        SensitivityStageUpCircle.Stroke = highlightBrush;
                        break;
                    case "MouseButton5Border":
                        MouseButton5Circle.Stroke = highlightBrush;
                        break;
                    case "MouseButton4Border":
                        MouseButton4Circle.Stroke = highlightBrush;
                        break;
                    case "SensitivityStageDownBorder":
                        SensitivityStageDownLineCircle.Stroke = highlightBrush;
                        break;
                    case "RightClickBorder":
                        RightClickLinePointerCircle.Stroke = highlightBrush;
                        break;
                    case "ScrollUpBorder":
                        ScrollUpLinePointerCircle.Stroke = highlightBrush;
                        break;
                    case "ScrollDownBorder":
                        ScrollDownLinePointerCircle.Stroke = highlightBrush;
                        break;
                    case "SensitivityClutchBorder":
                        SensitivityClutchCircle.Stroke = highlightBrush;
                        break;
                    case "ScrollLeftBorder":
                        ScrollLeftLinePointerCircle.Stroke = highlightBrush;
                        break;
                    case "ScrollRightBorder":
                        ScrollRightLinePointerCircle.Stroke = highlightBrush;
                        break;
                    case "OBMButtonBorder":
                        OBMButtonCircle.Stroke = highlightBrush;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Makes the given tile the only selected one: every other tile gets a transparent
        /// background and no effect, and this tile gets the "solidTileBackground" brush. That brush
        /// instance is what removeStyles and UpdateHoverStyle look for to recognise the selected
        /// tile.
        /// </summary>
        private void updateSelectedStyle(Border currentElement)
        {
            if (currentElement.Name != LeftClickBorder.Name)
            {
                LeftClickBorder.Background = Brushes.Transparent;
                LeftClickBorder.Effect = null;
            }

            if (currentElement.Name != ScrollClickBorder.Name)
            {
                ScrollClickBorder.Background = Brushes.Transparent;
                ScrollClickBorder.Effect = null;
            }

            if (currentElement.Name != SensitivityStageUpBorder.Name)
            {
                SensitivityStageUpBorder.Background = Brushes.Transparent;
                SensitivityStageUpBorder.Effect = null;
            }

            if (currentElement.Name != MouseButton5Border.Name)
            {
                MouseButton5Border.Background = Brushes.Transparent;
                MouseButton5Border.Effect = null;
            }

            if (currentElement.Name != MouseButton4Border.Name)
            {
                MouseButton4Border.Background = Brushes.Transparent;
                MouseButton4Border.Effect = null;
            }

            if (currentElement.Name != SensitivityStageDownBorder.Name)
            {
                SensitivityStageDownBorder.Background = Brushes.Transparent;
                SensitivityStageDownBorder.Effect = null;
            }

            if (currentElement.Name != RightClickBorder.Name)
            {
                RightClickBorder.Background = Brushes.Transparent;
                RightClickBorder.Effect = null;
            }

            if (currentElement.Name != ScrollUpBorder.Name)
            {
                ScrollUpBorder.Background = Brushes.Transparent;
                ScrollUpBorder.Effect = null;
            }

            if (currentElement.Name != ScrollDownBorder.Name)
            {
                ScrollDownBorder.Background = Brushes.Transparent;
                ScrollDownBorder.Effect = null;
            }

            if (currentElement.Name != SensitivityClutchBorder.Name)
            {
                SensitivityClutchBorder.Background = Brushes.Transparent;
                SensitivityClutchBorder.Effect = null;
            }

            if (currentElement.Name != ScrollLeftBorder.Name)
            {
                ScrollLeftBorder.Background = Brushes.Transparent;
                ScrollLeftBorder.Effect = null;
            }

            if (currentElement.Name != ScrollRightBorder.Name)
            {
                ScrollRightBorder.Background = Brushes.Transparent;
                ScrollRightBorder.Effect = null;
            }

            if (currentElement.Name != OBMButtonBorder.Name)
            {
                OBMButtonBorder.Background = Brushes.Transparent;
                OBMButtonBorder.Effect = null;
            }

            // The brush is looked up again on each call. The reference checks elsewhere work
            // because the lookup returns the same resource instance each time.
            currentElement.Background = Application.Current.TryFindResource("solidTileBackground") as Brush;
        }

        /// <summary>
        /// Applies the hover look unless the tile is already selected. removeStyles runs first so a
        /// non-selected tile starts from transparent, then it gets the
        /// "solidCustomizedControlBackground" brush and rounded corners.
        /// </summary>
        private void UpdateHoverStyle(Border currentElement)
        {
            this.removeStyles(currentElement);
            // Brush does not overload the equality operators, so this compares references: only
            // the exact resource instance counts as selected.
            if (currentElement.Background != (Application.Current.TryFindResource("solidTileBackground") as Brush))
            {
                currentElement.Background = Application.Current.TryFindResource("solidCustomizedControlBackground") as Brush;
                // The corner radius is set here and never reset in this class, so a tile keeps
                // rounded corners after it has been hovered once.
                currentElement.CornerRadius = new CornerRadius(5);
            }
        }

        /// <summary>
        /// Leaving a tile removes its hover background (a selected tile keeps its background),
        /// clears every circle except the selected one, and lowers the OBM callout unless OBMButton
        /// has focus.
        /// </summary>
        private void LeftClickBorder_MouseLeave(object sender, MouseEventArgs e)
        {
            if (((DariaVM)this.DataContext).SelectedProfile != null)
            {
                var sen = sender as Border;
                removeStyles(sen);
                UpdateCircleColors(null);
                UpdateZIndex(null);
            }
        }

        /// <summary>
        /// Resets only the tile whose Name matches, and only when it is not the selected tile. The
        /// other tiles are never touched, which is why hover and disable code can call it freely.
        /// </summary>
        private void removeStyles(Border currentElement)
        {

            // Example: for a hovered, unselected LeftClickBorder, the name matches and the
            // background is the hover brush, so it goes to Transparent. For the selected
            // LeftClickBorder the reference check fails and it keeps solidTileBackground.
            if (currentElement.Name == LeftClickBorder.Name && LeftClickBorder.Background != (Application.Current.TryFindResource("solidTileBackground") as Brush))
            {
                LeftClickBorder.Background = Brushes.Transparent;
                LeftClickBorder.Effect = null;
            }

            if (currentElement.Name == ScrollClickBorder.Name && ScrollClickBorder.Background != (Application.Current.TryFindResource("solidTileBackground") as Brush))
            {
                ScrollClickBorder.Background = Brushes.Transparent;
                ScrollClickBorder.Effect = null;
            }

            if (currentElement.Name == SensitivityStageUpBorder.Name && SensitivityStageUpBorder.Background != (Application.Current.TryFindResource("solidTileBackground") as Brush))
            {
                SensitivityStageUpBorder.Background = Brushes.Transparent;
                SensitivityStageUpBorder.Effect = null;
            }

            if (currentElement.Name == MouseButton5Border.Name && MouseButton5Border.Background != (Application.Current.TryFindResource("solidTileBackground") as Brush))
            {
                MouseButton5Border.Background = Brushes.Transparent;
                MouseButton5Border.Effect = null;
            }

            if (currentElement.Name == MouseButton4Border.Name && MouseButton4Border.Background != (Application.Current.TryFindResource("solidTileBackground") as Brush))
            {
                MouseButton4Border.Background = Brushes.Transparent;
                MouseButton4Border.Effect = null;
            }

            if (currentElement.Name == SensitivityStageDownBorder.Name && SensitivityStageDownBorder.Background != (Application.Current.TryFindResource("solidTileBackground") as Brush))
            {
                SensitivityStageDownBorder.Background = Brushes.Transparent;
                SensitivityStageDownBorder.Effect = null;
            }

            if (currentElement.Name == RightClickBorder.Name && RightClickBorder.Background != (Application.Current.TryFindResource("solidTileBackground") as Brush))
            {
                RightClickBorder.Background = Brushes.Transparent;
                RightClickBorder.Effect = null;
            }

            if (currentElement.Name == ScrollUpBorder.Name && ScrollUpBorder.Background != (Application.Current.TryFindResource("solidTileBackground") as Brush))
            {
                ScrollUpBorder.Background = Brushes.Transparent;
                ScrollUpBorder.Effect = null;
            }

            if (currentElement.Name == ScrollDownBorder.Name && ScrollDownBorder.Background != (Application.Current.TryFindResource("solidTileBackground") as Brush))
            {
                ScrollDownBorder.Background = Brushes.Transparent;
                ScrollDownBorder.Effect = null;
            }

            if (currentElement.Name == SensitivityClutchBorder.Name && SensitivityClutchBorder.Background != (Application.Current.TryFindResource("solidTileBackground") as Brush))
            {
                SensitivityClutchBorder.Background = Brushes.Transparent;
                SensitivityClutchBorder.Effect = null;
            }

            if (currentElement.Name == ScrollLeftBorder.Name && ScrollLeftBorder.Background != (Application.Current.TryFindResource("solidTileBackground") as Brush))
            {
                ScrollLeftBorder.Background = Brushes.Transparent;
                ScrollLeftBorder.Effect = null;
            }

            if (currentElement.Name == ScrollRightBorder.Name && ScrollRightBorder.Background != (Application.Current.TryFindResource("solidTileBackground") as Brush))
            {
                ScrollRightBorder.Background = Brushes.Transparent;
                ScrollRightBorder.Effect = null;
            }

            if (currentElement.Name == OBMButtonBorder.Name && OBMButtonBorder.Background != (Application.Current.TryFindResource("solidTileBackground") as Brush))
            {
                OBMButtonBorder.Background = Brushes.Transparent;
                OBMButtonBorder.Effect = null;
            }
        }

        /// <summary>
        /// Unlike removeStyles, this clears every tile, the selected one included.
        /// AssignmentBinding uses it when no button has focus.
        /// </summary>
        private void updateStylesOnLoad()
        {
            LeftClickBorder.Background = Brushes.Transparent;
            LeftClickBorder.Effect = null;
            ScrollClickBorder.Background = Brushes.Transparent;
            ScrollClickBorder.Effect = null;
            SensitivityStageUpBorder.Background = Brushes.Transparent;
            SensitivityStageUpBorder.Effect = null;
            MouseButton5Border.Background = Brushes.Transparent;
            MouseButton5Border.Effect = null;
            MouseButton4Border.Background = Brushes.Transparent;
            MouseButton4Border.Effect = null;
            SensitivityStageDownBorder.Background = Brushes.Transparent;
            SensitivityStageDownBorder.Effect = null;
            RightClickBorder.Background = Brushes.Transparent;
            RightClickBorder.Effect = null;
            ScrollUpBorder.Background = Brushes.Transparent;
            ScrollUpBorder.Effect = null;
            ScrollDownBorder.Background = Brushes.Transparent;
            ScrollDownBorder.Effect = null;
            SensitivityClutchBorder.Background = Brushes.Transparent;
            SensitivityClutchBorder.Effect = null;
            ScrollLeftBorder.Background = Brushes.Transparent;
            ScrollLeftBorder.Effect = null;
            ScrollRightBorder.Background = Brushes.Transparent;
            ScrollRightBorder.Effect = null;
            OBMButtonBorder.Background = Brushes.Transparent;
            OBMButtonBorder.Effect = null;
        }

        private void btnCancelConfirmation_Click(object sender, RoutedEventArgs e)
        {
        }

        private void btnSaveConfirmation_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Decides which tooltip a tile shows. A disabled tile whose label reads Left Click gets
        /// the "LeftClickToolTip" text. On any other tile, a tooltip that is missing, empty, or
        /// equal to that Left Click text is cancelled.
        /// </summary>
        private void ScrollClickBorder_ToolTipOpening(object sender, ToolTipEventArgs e)
        {
            // The label is compared with the "LeftClick" resource ignoring case. This is the tile
            // that SetDisabledState disables because it holds the only Left Click assignment.
            if (!(sender as Border).IsEnabled && (((TextBlock)((sender as Border).Child)).Text.ToLower() == (Application.Current.TryFindResource("LeftClick") as string).ToLower()))
            {
                (sender as Border).ToolTip = (string)Application.Current.TryFindResource("LeftClickToolTip");
            }
            else if (((sender as Border).ToolTip == null) || string.IsNullOrEmpty((sender as Border).ToolTip.ToString()) || ((!((sender as Border).ToolTip is TextBlock) || string.IsNullOrEmpty(((TextBlock)(sender as Border).ToolTip).Text)) && (!((sender as Border).ToolTip is string) || (((sender as Border).ToolTip as string).ToLower() == (Application.Current.TryFindResource("LeftClickToolTip") as string).ToLower()))))
            {
                // Example: an enabled tile whose string tooltip equals LeftClickToolTip is
                // cancelled here, while a string tooltip with any other non-empty text fails both
                // halves of the test and is shown. A TextBlock tooltip with text is also shown.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Stores the flag on the control and copies it to the device model of the given data
        /// context, which may differ from this.DataContext. GetIsFromMacro reads the copy on the
        /// model.
        /// </summary>
        public void SetIsFromMacro(bool isFromMacro, object datacontext)
        {
            this.IsFromMacro = isFromMacro;
            ((DariaVM)datacontext).GetDaria.IsFromMacro = this.IsFromMacro;
        }

        /// <summary>
        /// Sets the macro whose assignment the click handler compares with each button's
        /// AssignmentValue.
        /// </summary>
        public void SetMacroName(string macroName)
        {
            this.MacroName = macroName;
        }

        public UserControl GetUserContrl()
        {
            return this;
        }

        /// <summary>
        /// Clears the profile list on the view model in this.DataContext. AddProfileInProfileList
        /// adds to GetDaria.GetProfileList on the model instead.
        /// </summary>
        public void ClearProfileList()
        {
            ((DariaVM)this.DataContext).GetProfileList.Clear();
        }

        /// <summary>
        /// Wraps the Profile in a new DariaProfile named after it and assigns that same instance to
        /// both the model's and the view model's SelectedProfile. The model's IsDualMode and the
        /// VM's IsDualMode are then read from one object.
        /// </summary>
        public void SetSelectedProfile(Profile objProfile, object datacontext)
        {
            var tempProfile = new DariaProfile { DeviceProfile = objProfile, ProfileNameLocal = objProfile.Name };
            ((DariaVM)datacontext).GetDaria.SelectedProfile = tempProfile;
            ((DariaVM)datacontext).SelectedProfile = tempProfile;
        }

        public void SetDataContext(object objDataContext)
        {
            this.DataContext = objDataContext;
        }

        /// <summary>
        /// Returns the Profile that SetSelectedProfile wrapped, read through this.DataContext.
        /// </summary>
        public Profile GetSelectedProfile()
        {
            return ((DariaVM)this.DataContext).GetDaria.SelectedProfile.DeviceProfile;
        }

        public object GetDeviceObject()
        {
            return ((DariaVM)this.DataContext).GetDaria;
        }

        /// <summary>
        /// Each call adds a new wrapper, so adding the same Profile twice gives two list entries.
        /// </summary>
        public void AddProfileInProfileList(Profile objProfile, object datacontext)
        {
            ((DariaVM)datacontext).GetDaria.GetProfileList.Add(new DariaProfile { DeviceProfile = objProfile, ProfileNameLocal = objProfile.Name });
        }

        public bool GetIsFromMacro(object datacontext)
        {
            return ((DariaVM)datacontext).GetDaria.IsFromMacro;
        }

        /// <summary>
        /// Adopts the given data context only when none is set. The value is read from the
        /// argument, not from this.DataContext.
        /// </summary>
        public string GetButtonActionName(object datacontext)
        {
            if (this.DataContext == null)
            {
                this.DataContext = datacontext;
            }

            return ((DariaVM)datacontext).GetDaria.ButtonActionName;
        }

        /// <summary>
        /// The argument is not used. The groups come from this.DataContext.
        /// </summary>
        public object GetSetButtonGroup(object datacontext)
        {
            return ((DariaVM)this.DataContext).GetDaria.SelectedProfile.GetSetButtonGroup;
        }

        /// <summary>
        /// Sets dual mode on the view model's selected profile. Tiles and callouts change only when
        /// AssignmentBinding, SetDisabledState or a style method runs afterwards.
        /// </summary>
        public void SetIsDual(bool isDual, object datacontext)
        {
            ((DariaVM)datacontext).SelectedProfile.IsDualMode = isDual;
        }

        public void SetProfileOnProfileChangeMapping(Guid profileID, object datacontext)
        {
           
        }

        private void animationScrollModeSwitch_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // If the resource is not a BeginStoryboard, visibility changes have no effect on the
            // animation.
            var storyboard = this.TryFindResource("animationScrollModeSwitchStoryboard") as System.Windows.Media.Animation.BeginStoryboard;

            if (storyboard == null)
            {
                return;
            }

            if ((bool)e.NewValue)
            {
                // Started with isControllable set to true, which Storyboard.Stop needs to be able
                // to stop it later on the same element.
                storyboard.Storyboard.Begin(sender as FrameworkElement, true);

            }
            else
            {
                // Hiding the element stops the storyboard on it.
                storyboard.Storyboard.Stop(sender as FrameworkElement);
            }
        }

        /// <summary>
        /// Dismisses the first-load hint: hides the popup and the animation (which stops the
        /// storyboard), clears IsScrollModeSwitchFirstLoad so the Loaded handler no longer shows
        /// them, and then calls UtilityFunctions.UpdateSetting after the flag has changed.
        /// </summary>
        private void popUpScrollModeSwitch_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            popUpScrollModeSwitch.Visibility = Visibility.Hidden;
            this.animationScrollModeSwitch.Visibility = Visibility.Hidden;
            ApplicationSetting.GetApplicationSettingInstance().IsScrollModeSwitchFirstLoad = false;
            UtilityFunctions.UpdateSetting();
        }
    }
}
