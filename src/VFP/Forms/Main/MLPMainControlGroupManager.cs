/*
 * Keeps one child control per pulse state reported by the device, stacked top to bottom, and keeps
 * that set in step with the device's state count. The constructor subscribes to the count-changed
 * event and builds the first set. Each later change reruns the same setup, which creates a group
 * the first time it is needed and otherwise only shows or hides groups. Each group's settings live
 * as a child of this control's Settings under the group's Text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Workspace;

namespace VFP.Forms.Main
{
    internal class MLPMainControlGroupManager : AEFlowLayoutPanel, ITimedUpdateControl, IWorkspaceDynamicSettingsControl
    {
        #region Private - Properties
        /// <summary>
        /// Source of the state count, the per-state controls and the count-changed event; stays
        /// null when the parameterless constructor is used.
        /// </summary>
        private IMLPMainControlGroup device;
        /// <summary>
        /// Groups keyed by state index. Entries are never removed, so a group hidden after the
        /// count drops is reused, with its settings, when the count rises again.
        /// </summary>
        protected Dictionary<ushort, Control> StateGroups { get; set; } = new Dictionary<ushort, Control>();
        #endregion

        #region Public - Properties
        public string ControlName { get; } = "MLPStateControls";
        /// <summary>
        /// Starts empty, so groups created in the constructor find no saved children and only
        /// register their own settings; saved values arrive later through
        /// ParseWorkspaceDynamicSettings.
        /// </summary>
        public WorkspaceDynamicSettings Settings { get; protected set; } = new WorkspaceDynamicSettings();
        #endregion

        #region Public and Internal - Methods
        public MLPMainControlGroupManager() { }

        public MLPMainControlGroupManager(IMLPMainControlGroup _device)
        {
            this.device = _device;
            // Groups are stacked one per row without wrapping, in a panel docked to the top that
            // sizes itself.
            this.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.WrapContents = false;
            this.Dock = System.Windows.Forms.DockStyle.Top;
            this.AutoSize = true;

            this.device.PulseStateCountChanged += Device_PulseStateCountChanged;
            SetupControlGroups();
        }

        public void UpdateControl()
        {
            // The periodic update reaches only children implementing ITimedUpdateControl; other
            // children are skipped.
            foreach (Control control in PanelControls)
            {
                if (control is ITimedUpdateControl)
                {
                    ((ITimedUpdateControl)control).UpdateControl();
                }
            }
        }

        public void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            // Replaces the settings object and passes the saved settings to groups that already
            // exist, registering each group's settings as a child of the new object.
            Settings = settings;
            foreach (Control stateControl in StateGroups.Values)
            {
                if (stateControl is IWorkspaceDynamicSettingsControl)
                {
                    // Matching is by the group's Text, so a group whose Text differs from the
                    // saved key gets no saved values.
                    if (this.Settings.ChildrenKeys.Contains(stateControl.Text))
                    {
                        (stateControl as IWorkspaceDynamicSettingsControl).ParseWorkspaceDynamicSettings(this.Settings.Children[stateControl.Text]);
                    }
                    this.Settings.SetChild(stateControl.Text, (stateControl as IWorkspaceDynamicSettingsControl).Settings);
                }
            }
        }
        #endregion

        #region Protected - Methods
        protected virtual void SetupControlGroups()
        {
            // Walks every index from 0 to 255 so groups beyond the new count are found and hidden.
            // For example, a count falling from 4 to 2 hides groups 2 and 3, and a rise to 3 shows
            // group 2 again without asking the device for a new control.
            for (ushort i = 0; i < 256; i++)
            {
                if (i < this.device.PulseStateCount)
                {
                    if (StateGroups.ContainsKey(i))
                    {
                        StateGroups[i].Show();
                    }
                    else
                    {
                        Control stateControl = this.device.GetStateMainControlGroup(i);
                        StateGroups[i] = stateControl;
                        this.AddControl(stateControl, WidthAdjust.FullWidth);
                        if (stateControl is IWorkspaceDynamicSettingsControl)
                        {
                            // Saved values under the group's Text are applied first, and then the
                            // group's own Settings object is stored as the child under that same
                            // key.
                            if (this.Settings.ChildrenKeys.Contains(stateControl.Text))
                            {
                                (stateControl as IWorkspaceDynamicSettingsControl).ParseWorkspaceDynamicSettings(this.Settings.Children[stateControl.Text]);
                            }
                            this.Settings.SetChild(stateControl.Text, (stateControl as IWorkspaceDynamicSettingsControl).Settings);
                        }
                    }
                }
                else if (StateGroups.ContainsKey(i))
                {
                    StateGroups[i].Hide();
                }
            }
        }
        #endregion

        #region Private - Methods
        protected virtual void Device_PulseStateCountChanged(object sender, EventArgs e)
        {
            SetupControlGroups();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            // Detaches from the device so the count-changed event no longer calls into this panel
            // once its window handle is gone.
            this.device.PulseStateCountChanged -= Device_PulseStateCountChanged;
        }
        #endregion
    }
}
