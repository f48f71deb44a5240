/*
 * Hosts configuration controls in a flow panel and lets the user switch all of them between three
 * pulse states (CW, State 1, State 0) from a context menu on a button. Children added through
 * AddControl have their ValuesUpdated events forwarded to this control's own subscribers, and
 * their settings are linked under this control's settings. Read, Send, UpdateControl and the
 * read-only and changed-value checks each loop over the panel's controls and pass the call to
 * those that implement the matching interface. Choosing a state pushes it to every
 * IPulseStateDependentControl child, stores it as the "State" setting and then calls Read.
 * Restoring workspace settings applies a stored state the same way but does not call Read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.Common;
using VFP.Lib;
using VFP.Workspace;

namespace VFP.Forms.Configuration
{
    #region Flow Layout
    public class ConfigurationDualPulseStateDependentFlowLayoutBase : BaseControls.AECustomSettingsBaseUserControl, IConfigurationPageControl, ITimedUpdateControl
    {
        /// <summary>
        /// Backing delegate for ValuesUpdated, raised from Controls_ValuesUpdated whenever a child
        /// reports a change.
        /// </summary>
        private EventHandler valuesUpdated;

        public event EventHandler ValuesUpdated
        {
            add
            {
                // A handler already in the invocation list is not added again, so a subscriber
                // registered twice is still called once per event; removing a handler that is not
                // present leaves the delegate unchanged.
                if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value)) valuesUpdated += value;
            }

            remove
            {
                valuesUpdated -= value;
            }
        }

        public bool ReadFlag { get; protected set; }

        public bool ReadOnly
        {
            get
            {
                // Starts at true and ANDs in each child page's flag, so a panel with no page
                // controls counts as read-only. Example: children reporting true and false give
                // true & false = false.
                bool temp = true;
                foreach (Control c in ConfigControlsFlowLayoutPanel.PanelControls)
                {
                    if(c is IConfigurationPageControl)
                        temp &= (c as IConfigurationPageControl).ReadOnly;
                }
                return temp;
            }
        }

        public System.Windows.Forms.FlowDirection Flow
        {
            get
            {
                return ConfigControlsFlowLayoutPanel.FlowDirection;
            }
            set
            {
                ConfigControlsFlowLayoutPanel.FlowDirection = value;
                // TopDown turns wrapping off so the controls stay in a single column; any other
                // direction lets them wrap onto new rows or columns.
                if (value == System.Windows.Forms.FlowDirection.TopDown)
                    ConfigControlsFlowLayoutPanel.WrapContents = false;
                else
                    ConfigControlsFlowLayoutPanel.WrapContents = true;
            }
        }

        public PanelAlignment Alignment
        {
            get
            {
                return ConfigControlsFlowLayoutPanel.Alignment;
            }
            set
            {
                ConfigControlsFlowLayoutPanel.Alignment = value;
            }
        }

        private IContainer components;
        private ContextMenuStrip StateContextMenuStrip;
        private ToolStripMenuItem cWToolStripMenuItem;
        private ToolStripMenuItem state1ToolStripMenuItem;
        private ToolStripMenuItem state0ToolStripMenuItem;
        protected BaseControls.AEButton StateButton;
        private BaseControls.AEFlowLayoutPanel ConfigControlsFlowLayoutPanel;

        public ConfigurationDualPulseStateDependentFlowLayoutBase()
        {
            InitializeComponent();

            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// With hideState0 the menu offers only CW and State 1, though a stored state of 0 can
        /// still be applied through ParseWorkspaceDynamicSettings.
        /// </summary>
        public ConfigurationDualPulseStateDependentFlowLayoutBase(bool hideState0)
        {
            InitializeComponent();

            this.Dock = DockStyle.Fill;

            if(hideState0)
                StateContextMenuStrip.Items.Remove(state0ToolStripMenuItem);
        }

        public void AddControl(UserControl control, WidthAdjust widthAdjust = WidthAdjust.None)
        {
            ConfigControlsFlowLayoutPanel.AddControl(control, widthAdjust);

            // Only controls added through this method have their changes forwarded to
            // ValuesUpdated subscribers.
            if (control is IConfigurationPageControl)
            {
                (control as IConfigurationPageControl).ValuesUpdated += Controls_ValuesUpdated;
            }

            if (control is BaseControls.AECustomSettingsBaseUserControl)
            {
                var workspaceControl = (BaseControls.AECustomSettingsBaseUserControl) control;
                // The child's settings are stored under its ControlName, the same key
                // ParseWorkspaceDynamicSettings uses to hand them back.
                Settings.SetChild(workspaceControl.ControlName, workspaceControl.Settings);
            }
        }

        public void AddFlowBreakDummy()
        {
            ConfigControlsFlowLayoutPanel.AddFlowBreakDummy();
        }

        public bool ValuesAreDifferent()
        {
            bool values = false;
            foreach (Control c in ConfigControlsFlowLayoutPanel.PanelControls)
            {
                try
                {
                    // A child that is not an IConfigurationPageControl gives null here, and the
                    // resulting exception is caught, so such children count as unchanged; any
                    // exception from a child's own check is swallowed the same way.
                    values |= (c as IConfigurationPageControl).ValuesAreDifferent();
                }
                catch { }
            }
            return values;
        }

        public void Read()
        {
            foreach (Control c in ConfigControlsFlowLayoutPanel.PanelControls)
            {
                if (c is IConfigurationPageControl)
                    (c as IConfigurationPageControl).Read();
            }
        }

        public void Send()
        {
            foreach (Control c in ConfigControlsFlowLayoutPanel.PanelControls)
            {
                if (c is IConfigurationPageControl)
                    (c as IConfigurationPageControl).Send();
            }
        }

        private void Controls_ValuesUpdated(object sender, EventArgs e)
        {
            // Passes on the original sender, so listeners see the child that changed rather than
            // this control.
            if (valuesUpdated != null)
                valuesUpdated(sender, e);
        }

        private void StateButton_Click(object sender, EventArgs e)
        {
            // StateButton.Location is in this control's coordinates, while Show(Point) expects
            // screen coordinates, so the menu opens at the button's top-left corner.
            Point point = this.PointToScreen(StateButton.Location);
            StateContextMenuStrip.Show(point);
        }

        /// <summary>
        /// CW is state -1. The children receive the new state before Read runs, so they read the
        /// values that belong to that state.
        /// </summary>
        private void CWToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StateButton.Text = "CW";

            foreach (Control c in ConfigControlsFlowLayoutPanel.PanelControls)
            {
                if (c is IPulseStateDependentControl)
                {
                    (c as IPulseStateDependentControl).State = -1;
                }
            }
            // Stored as a string and parsed back with Convert.ToInt32 in
            // ParseWorkspaceDynamicSettings.
            Settings.SetValue("State", "-1");
            Read();
        }

        private void State1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StateButton.Text = "State 1";

            foreach (Control c in ConfigControlsFlowLayoutPanel.PanelControls)
            {
                if (c is IPulseStateDependentControl)
                {
                    (c as IPulseStateDependentControl).State = 1;
                }
            }
            Settings.SetValue("State", "1");
            Read();
        }

        private void State0ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StateButton.Text = "State 0";

            foreach (Control c in ConfigControlsFlowLayoutPanel.PanelControls)
            {
                if (c is IPulseStateDependentControl)
                {
                    (c as IPulseStateDependentControl).State = 0;
                }
            }
            Settings.SetValue("State", "0");
            Read();
        }

        public void UpdateControl()
        {
            foreach (Control c in ConfigControlsFlowLayoutPanel.PanelControls)
            {
                if (c is ITimedUpdateControl)
                    (c as ITimedUpdateControl).UpdateControl();
            }
        }

        /// <summary>
        /// Children that have no entry under their ControlName keep their current settings; the
        /// state is applied after the children have parsed their own settings.
        /// </summary>
        public override void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            base.ParseWorkspaceDynamicSettings(settings);
            foreach (Control c in ConfigControlsFlowLayoutPanel.PanelControls)
            {
                if (c is BaseControls.AECustomSettingsBaseUserControl)
                {
                    var workspaceControl = (BaseControls.AECustomSettingsBaseUserControl) c;
                    if(settings.Children.Keys.Contains(workspaceControl.ControlName))
                        workspaceControl.ParseWorkspaceDynamicSettings(settings.Children[workspaceControl.ControlName]);
                }
            }
            if (settings.ValueKeys.Contains("State"))
            {
                // Convert.ToInt32 throws on a non-numeric string. A number other than -1, 0 or 1
                // leaves the button text unchanged but is still pushed to the children.
                int state = Convert.ToInt32(settings.Values["State"]);
                switch(state)
                {
                    case -1:
                        StateButton.Text = "CW";
                        break;
                    case 0:
                        StateButton.Text = "State 0";
                        break;
                    case 1:
                        StateButton.Text = "State 1";
                        break;
                }
                foreach (Control c in ConfigControlsFlowLayoutPanel.PanelControls)
                {
                    if (c is IPulseStateDependentControl)
                    {
                        (c as IPulseStateDependentControl).State = state;
                    }
                }
            }

        }

        protected virtual void ConfigurationDualPulseStateDependentFlowLayoutBase_Resize(object sender, EventArgs e)
        {
            // The panel auto-sizes to its contents, and this cap stops it from growing larger than
            // the control that holds it.
            ConfigControlsFlowLayoutPanel.MaximumSize = this.Size;
        }

        #region Designer Code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The button starts labelled CW, but the children are not set to -1 until a state is
        /// chosen or restored.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.StateButton = new VFP.Forms.BaseControls.AEButton();
            this.StateContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.state1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.state0ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ConfigControlsFlowLayoutPanel = new VFP.Forms.BaseControls.AEFlowLayoutPanel();
            this.StateContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // StateButton
            // 
            this.StateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.StateButton.Location = new System.Drawing.Point(217, 201);
            this.StateButton.Name = "StateButton";
            this.StateButton.Size = new System.Drawing.Size(75, 23);
            this.StateButton.TabIndex = 1;
            this.StateButton.Text = "CW";
            this.StateButton.UseVisualStyleBackColor = false;
            this.StateButton.Click += new System.EventHandler(this.StateButton_Click);
            // 
            // StateContextMenuStrip
            // 
            this.StateContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.StateContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cWToolStripMenuItem,
            this.state1ToolStripMenuItem,
            this.state0ToolStripMenuItem});
            this.StateContextMenuStrip.Name = "StateContextMenuStrip";
            this.StateContextMenuStrip.ShowImageMargin = false;
            this.StateContextMenuStrip.Size = new System.Drawing.Size(100, 76);
            // 
            // cWToolStripMenuItem
            // 
            this.cWToolStripMenuItem.Name = "cWToolStripMenuItem";
            this.cWToolStripMenuItem.Size = new System.Drawing.Size(99, 24);
            this.cWToolStripMenuItem.Text = "CW";
            this.cWToolStripMenuItem.Click += new System.EventHandler(this.CWToolStripMenuItem_Click);
            // 
            // state1ToolStripMenuItem
            // 
            this.state1ToolStripMenuItem.Name = "state1ToolStripMenuItem";
            this.state1ToolStripMenuItem.Size = new System.Drawing.Size(99, 24);
            this.state1ToolStripMenuItem.Text = "State 1";
            this.state1ToolStripMenuItem.Click += new System.EventHandler(this.State1ToolStripMenuItem_Click);
            // 
            // state0ToolStripMenuItem
            // 
            this.state0ToolStripMenuItem.Name = "state0ToolStripMenuItem";
            this.state0ToolStripMenuItem.Size = new System.Drawing.Size(99, 24);
            this.state0ToolStripMenuItem.Text = "State 0";
            this.state0ToolStripMenuItem.Click += new System.EventHandler(this.State0ToolStripMenuItem_Click);
            // 
            // ConfigControlsFlowLayoutPanel
            // 
            this.ConfigControlsFlowLayoutPanel.Alignment = VFP.Forms.Common.PanelAlignment.Center;
            this.ConfigControlsFlowLayoutPanel.AutoSize = true;
            this.ConfigControlsFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ConfigControlsFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.ConfigControlsFlowLayoutPanel.Location = new System.Drawing.Point(147, 114);
            this.ConfigControlsFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.ConfigControlsFlowLayoutPanel.Name = "ConfigControlsFlowLayoutPanel";
            this.ConfigControlsFlowLayoutPanel.Size = new System.Drawing.Size(0, 0);
            this.ConfigControlsFlowLayoutPanel.TabIndex = 2;
            this.ConfigControlsFlowLayoutPanel.WrapContents = false;
            // 
            // ConfigurationDualPulseStateDependentFlowLayoutBase
            // 
            this.Controls.Add(this.StateButton);
            this.Controls.Add(this.ConfigControlsFlowLayoutPanel);
            this.Name = "ConfigurationDualPulseStateDependentFlowLayoutBase";
            this.Size = new System.Drawing.Size(295, 229);
            this.Resize += new System.EventHandler(this.ConfigurationDualPulseStateDependentFlowLayoutBase_Resize);
            this.StateContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();    
        }
        #endregion
    }
    #endregion
}
