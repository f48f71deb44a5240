/*
 * Shows a device's internal and communication log controls as tabs, with a button that restores
 * the device's default logging configuration. Callers pass in the controls through
 * SetInternalLogControl and SetCommunicationLogControl. Any control that implements
 * IDataLoggingControl is remembered, so that form load, tab changes and a successful restore can
 * ask it to Read from the device. The selected tab's title is written to Settings on each change
 * and restored from workspace settings, which also hand child settings to the controls that accept
 * them. Timed updates and enabled state are passed on to the remembered controls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Tools;
using VFP.Workspace;

namespace VFP.Forms.DataLogging
{
    public class DataLoggingForm : DeviceBaseForm
    {
        
        #region External references

        /// <summary>
        /// Set only when the control given to SetInternalLogControl implements IDataLoggingControl,
        /// otherwise null; the null checks elsewhere rely on this.
        /// </summary>
        protected IDataLoggingControl InternalControl { get; set; }

        protected IDataLoggingControl CommunicationControl { get; set; }

        /// <summary>
        /// Supplied at construction and used only by the restore button handler.
        /// </summary>
        private IDataLogging device;
        private IContainer components;
        protected AETabControl InternalDataLoggingTabControl;
        protected AEButton RestoreDefaultConfigButton;

        #endregion

        #region Constructors

        public DataLoggingForm(IDataLogging _device)
        {
            // Builds the tab control first, so the Set…LogControl methods can be called as soon as
            // the constructor returns.
            this.InitializeComponent();
            this.device = _device;
        }

        #endregion

        #region Control Access

        /// <summary>
        /// Adds a tab page for a specific device's internal logging controls and sets a reference to it. 
        /// </summary>
        /// <param name="control">The device-specific data control to add to the internal logging tab.</param>
        public virtual void SetInternalLogControl(Control control)
        {
            // The tab title is what the tab-change handler and the saved "SelectedTab" value are
            // compared against, so the three must match exactly.
            this.InternalDataLoggingTabControl.AddTab("Internal Log", control);

            // A control that does not implement the interface is still shown, but this form never
            // reads, updates or enables it.
            if (control is IDataLoggingControl) this.InternalControl = (IDataLoggingControl)control;
        }

        /// <summary>
        /// Adds a tab page for a specific device's communication logging controls and sets a reference to it.
        /// </summary>
        /// <param name="control">The device-specific data control to add to the communication log tab.</param>
        public virtual void SetCommunicationLogControl(Control control)
        {
            this.InternalDataLoggingTabControl.AddTab("Communication Log", control);

            if (control is IDataLoggingControl) this.CommunicationControl = (IDataLoggingControl)control;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Attempts to restore the device's internal data logging to its
        /// default configuration. Upon success, any available controls
        /// will be instructed to update their data from the device to show the 
        /// changed configuration.
        /// </summary>
        protected virtual void RestoreDefaultConfigButton_Click(object sender, System.EventArgs e)
        {
            // A nonzero result counts as success and triggers a re-read; on zero the controls keep
            // showing what they had.
            if (this.device.RestoreInternalLoggingDefaultConfiguration() != 0)
            {
                if (this.InternalControl != null) this.InternalControl.Read();
                if (this.CommunicationControl != null) this.CommunicationControl.Read();
            }
        }


        /// <summary>
        /// Initializes the form by instructing any known controls to
        /// communicate with the device to obtain the latest available
        /// information.
        /// </summary>
        protected virtual void DataLoggingForm_Load(object sender, EventArgs e)
        {
            // Load fires once, when the form is first shown, so only controls registered before
            // then get this initial read.
            if (this.InternalControl != null) this.InternalControl.Read();
            if (this.CommunicationControl != null) this.CommunicationControl.Read();
        }

        #region Data Update Related Value Assignment

        protected virtual void InternalDataLoggingTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saved before the EnabledFlag check, so the choice is kept even while the form is
            // disabled.
            Settings.SetValue("SelectedTab", this.InternalDataLoggingTabControl.SelectedTab.Text);
            if (!this.EnabledFlag) return;

            // Chooses the control to refresh by tab title; a tab with any other title triggers no
            // read.
            if (this.InternalDataLoggingTabControl.SelectedTab.Text == "Internal Log")
            {
                this.InternalControl.Read();
            }
            else if (this.InternalDataLoggingTabControl.SelectedTab.Text == "Communication Log")
            {
                this.CommunicationControl.Read();
            }
        }

        #endregion
        #endregion
        

        #region Interface Implementations

        public override void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            base.ParseWorkspaceDynamicSettings(settings);

            if (settings.Values.ContainsKey("SelectedTab"))
            {
                foreach (TabPage t in this.InternalDataLoggingTabControl.TabPages)
                {
                    // If several tabs share the saved title, the last match wins. Assigning
                    // SelectedTab to a different tab raises SelectedIndexChanged, which saves the
                    // title again and may read.
                    if (settings.Values["SelectedTab"] == t.Text)
                    {
                        this.InternalDataLoggingTabControl.SelectedTab = t;
                    }
                }
            }

            // Child settings are keyed "InternalDataLog" and "CommDataLog" and are passed on only
            // to controls that can parse them.
            if (settings.Children.ContainsKey("InternalDataLog") && this.InternalControl is IWorkspaceDynamicSettingsControl)
            {
                (this.InternalControl as IWorkspaceDynamicSettingsControl).ParseWorkspaceDynamicSettings(settings.Children["InternalDataLog"]);
            }

            if (settings.Children.ContainsKey("CommDataLog") && this.CommunicationControl is IWorkspaceDynamicSettingsControl)
            {
                (this.CommunicationControl as IWorkspaceDynamicSettingsControl).ParseWorkspaceDynamicSettings(settings.Children["CommDataLog"]);
            }
        }

        #endregion

        #region IBaseFormUpdate Implementations

        /// <summary>
        /// Calls any timed update routines of contained controls.
        /// </summary>
        public override void UpdateForm()
        {
            // Base updates run before the contained controls' timed updates.
            base.UpdateForm();

            if (this.InternalControl != null && this.InternalControl is ITimedUpdateControl)
            {
                (this.InternalControl as ITimedUpdateControl).UpdateControl();
            }

            if (this.CommunicationControl != null && this.CommunicationControl is ITimedUpdateControl)
            {
                (this.CommunicationControl as ITimedUpdateControl).UpdateControl();
            }
        }

        /// <summary>
        /// Toggles only the two remembered log controls; the restore button is not touched here.
        /// </summary>
        public override void SetControlsEnabled(bool enabled)
        {
            if (this.InternalControl != null)
            {
                (this.InternalControl as Control).Enabled = enabled;
            }
            if (this.CommunicationControl != null)
            {
                (this.CommunicationControl as Control).Enabled = enabled;
            }
        }

        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The last two SetChildIndex calls leave the button at child index 0 and the tab control
        /// at index 1, which puts the button in front in z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.InternalDataLoggingTabControl = new VFP.Forms.BaseControls.AETabControl();
            this.RestoreDefaultConfigButton = new VFP.Forms.BaseControls.AEButton();
            this.SuspendLayout();
            // 
            // InternalDataLoggingTabControl
            // 
            this.InternalDataLoggingTabControl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.InternalDataLoggingTabControl.HotTrack = true;
            this.InternalDataLoggingTabControl.Location = new System.Drawing.Point(3, 23);
            this.InternalDataLoggingTabControl.Multiline = true;
            this.InternalDataLoggingTabControl.Name = "InternalDataLoggingTabControl";
            this.InternalDataLoggingTabControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.InternalDataLoggingTabControl.SelectedIndex = 0;
            this.InternalDataLoggingTabControl.Size = new System.Drawing.Size(571, 508);
            this.InternalDataLoggingTabControl.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.InternalDataLoggingTabControl.TabIndex = 2;
            this.InternalDataLoggingTabControl.SelectedIndexChanged += new System.EventHandler(this.InternalDataLoggingTabControl_SelectedIndexChanged);
            // 
            // RestoreDefaultConfigButton
            // 
            this.RestoreDefaultConfigButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.RestoreDefaultConfigButton.Location = new System.Drawing.Point(434, 536);
            this.RestoreDefaultConfigButton.MonitorModeDependent = false;
            this.RestoreDefaultConfigButton.Name = "RestoreDefaultConfigButton";
            this.RestoreDefaultConfigButton.Size = new System.Drawing.Size(133, 35);
            this.RestoreDefaultConfigButton.TabIndex = 0;
            this.RestoreDefaultConfigButton.Text = "Restore Default Config";
            this.RestoreDefaultConfigButton.UseVisualStyleBackColor = false;
            this.RestoreDefaultConfigButton.Click += new System.EventHandler(this.RestoreDefaultConfigButton_Click);
            // 
            // DataLoggingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(577, 604);
            this.Controls.Add(this.RestoreDefaultConfigButton);
            this.Controls.Add(this.InternalDataLoggingTabControl);
            this.DisabledIconImage = global::VFP.Properties.Resources.DataLogging_Disabled;
            this.FormName = "Data Logging";
            this.IconImage = global::VFP.Properties.Resources.DataLogging;
            this.Name = "DataLoggingForm";
            this.Text = "InternalDataLoggingForm";
            this.Load += new System.EventHandler(this.DataLoggingForm_Load);
            this.Controls.SetChildIndex(this.InternalDataLoggingTabControl, 0);
            this.Controls.SetChildIndex(this.RestoreDefaultConfigButton, 0);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
