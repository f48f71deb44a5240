/*
 * Configuration form for a pulse-state device that adds a State button whose context menu lists
 * one entry per device pulse state. Picking an entry or loading a saved workspace goes through
 * SetState, which pushes the state to each tab page whose first control implements
 * IPulseStateDependentControl, stores it in Settings and then calls Read. The menu is rebuilt
 * whenever the device reports a new state count, and the button shows only while the selected tab
 * depends on the state.
 */
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VFP.Forms.Configuration
{
    public class ConfigurationMLPForm : ConfigurationForm
    {
#region Fields

        /// <summary>
        /// Assigned only in the constructor that takes a device; the parameterless constructor
        /// leaves it unset and builds no state menu.
        /// </summary>
        private IMLPDevice device;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip StateContextMenuStrip;
        protected VFP.Forms.BaseControls.AEButton StateButton;

#endregion

#region Properties

        /// <summary>
        /// Index of the state last applied by SetState; starts at 0, matching the button's designer
        /// text.
        /// </summary>
        protected int currentState { get; set; }

#endregion

        public ConfigurationMLPForm()
        {
            InitializeComponent();
        }

        public ConfigurationMLPForm(IMLPDevice device)
        {
            InitializeComponent();

            this.device = device;

            SetupStateMenu();

            this.device.PulseStateCountChanged += Device_PulseStateCountChanged;
        }

        /// <summary>
        /// Clears the menu first so a changed count leaves no stale items; with a count of 3 it
        /// adds State 0 to State 2 tagged 0 to 2, and a currentState of 3 or more falls back to 0.
        /// A count of 0 adds nothing and still calls SetState(0).
        /// </summary>
        protected virtual void SetupStateMenu()
        {
            StateContextMenuStrip.Items.Clear();

            for (int i = 0; i < device.PulseStateCount; i++)
            {
                ToolStripMenuItem stateToolStripMenuItem = new ToolStripMenuItem(string.Format("State {0}", i));
                stateToolStripMenuItem.Tag = i;
                stateToolStripMenuItem.Click += StateItem_Click;
                StateContextMenuStrip.Items.Add(stateToolStripMenuItem);
            }

            if (currentState >= device.PulseStateCount)
            {
                SetState(0);
            }
        }

        protected override void UpdateButtons()
        {
            base.UpdateButtons();

            if (ConfigurationTabControl.SelectedTab == null) return;

            // Each tab is taken to hold its page as its first control; the button shows only for
            // pages that follow the pulse state.
            Control selectedTabControl = ConfigurationTabControl.SelectedTab.Controls[0];

            StateButton.Visible = selectedTabControl is IPulseStateDependentControl;
        }

        protected virtual void SetState(int state)
        {
            StateButton.Text = string.Format("State {0}", state);
            currentState     = state;

            foreach (TabPage page in ConfigurationTabControl.TabPages)
            {
                Control pageControl = page.Controls[0];

                if (pageControl is IPulseStateDependentControl)
                {
                    (pageControl as IPulseStateDependentControl).State = state;
                }
            }

            // Recording the state lets ParseWorkspaceDynamicSettings restore it when a workspace
            // is loaded.
            Settings.SetValue("State", state.ToString());

            // Called last so the read happens after every page already has the new state.
            Read();
        }

        /// <summary>
        /// A "State" value that parses as ushort, such as "2", is applied directly with no check
        /// against PulseStateCount; a missing key, or text such as "-1" or "abc", ends in state 0.
        /// </summary>
        public override void ParseWorkspaceDynamicSettings(VFP.Workspace.WorkspaceDynamicSettings settings)
        {
            base.ParseWorkspaceDynamicSettings(settings);

            if (settings.ValueKeys.Contains("State"))
            {
                if (ushort.TryParse(settings.Values["State"], out ushort state))
                {
                    SetState(state);

                    return;
                }
            }
            else
            {
                SetState(0);
            }

            SetState(0);
        }

#region Control Event Handling

        protected virtual void StateItem_Click(object sender, EventArgs e)
        {
            // The Tag holds the boxed int index set in SetupStateMenu.
            SetState((int)(sender as ToolStripMenuItem).Tag);
        }

        protected virtual void Device_PulseStateCountChanged(object sender, EventArgs e)
        {
            SetupStateMenu();
        }

#endregion

#region Events

        protected virtual void StateButton_Click(object sender, EventArgs e)
        {
            // Converts the button's position inside ButtonPanel to screen coordinates so the menu
            // opens at the button's top-left corner.
            Point StateButtonLoc = ButtonPanel.PointToScreen(StateButton.Location);

            StateContextMenuStrip.Show(StateButtonLoc);
        }

#endregion

#region Destructor

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            // Detaching from the device stops it from calling back into a form whose window is
            // gone.
            device.PulseStateCountChanged -= Device_PulseStateCountChanged;
        }

#endregion

#region Winforms Generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.StateContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.StateButton = new VFP.Forms.BaseControls.AEButton();
            this.ButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ConfigurationTabControl
            // 
            this.ConfigurationTabControl.Location = new System.Drawing.Point(9, 47);
            this.ConfigurationTabControl.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.ConfigurationTabControl.Size = new System.Drawing.Size(915, 630);
            // 
            // ReadButton
            // 
            this.ReadButton.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            // 
            // SendButton
            // 
            this.SendButton.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.StateButton);
            this.ButtonPanel.Location = new System.Drawing.Point(9, 677);
            this.ButtonPanel.Size = new System.Drawing.Size(915, 43);
            this.ButtonPanel.Controls.SetChildIndex(this.StateButton, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.ReadButton, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.SendButton, 0);
            // 
            // SimpleMonitorUserControl
            // 
            this.SimpleMonitorUserControl.Location = new System.Drawing.Point(9, 720);
            this.SimpleMonitorUserControl.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.SimpleMonitorUserControl.Size = new System.Drawing.Size(915, 30);
            // 
            // StateContextMenuStrip
            // 
            this.StateContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.StateContextMenuStrip.Name = "StateContextMenuStrip";
            this.StateContextMenuStrip.ShowImageMargin = false;
            this.StateContextMenuStrip.Size = new System.Drawing.Size(36, 4);
            // 
            // StateButton
            // 
            this.StateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.StateButton.Location = new System.Drawing.Point(25, 10);
            this.StateButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.StateButton.Name = "StateButton";
            this.StateButton.Size = new System.Drawing.Size(100, 28);
            this.StateButton.TabIndex = 4;
            this.StateButton.Text = "State 0";
            this.StateButton.UseVisualStyleBackColor = false;
            this.StateButton.Click += new System.EventHandler(this.StateButton_Click);
            // 
            // ConfigurationMLPForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(933, 757);
            this.CloseBox = true;
            this.Margin = new System.Windows.Forms.Padding(12, 9, 12, 9);
            this.Name = "ConfigurationMLPForm";
            this.Padding = new System.Windows.Forms.Padding(9, 47, 9, 7);
            this.Text = "ConfigurationMLPForm";
            this.Controls.SetChildIndex(this.SimpleMonitorUserControl, 0);
            this.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.Controls.SetChildIndex(this.ConfigurationTabControl, 0);
            this.ButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

#endregion
    }
}
