/*
 * Configuration window that shows one page per tab and reads or sends the selected page's values
 * through IConfigurationPageControl. selectedControl tracks the page being shown and is updated
 * when the tab changes or when workspace settings restore a tab; Read, Send and the button state
 * all act on it. Leaving a page that has unsent changes asks whether to send them or to cancel the
 * tab switch. Page ValuesUpdated events refresh the Send button and are marshalled onto the UI
 * thread when raised from another thread. The selected tab's text and each page's settings are
 * kept in the workspace settings, keyed by tab name.
 */
using System;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.BaseControls;
using VFP.Lib;
using VFP.Workspace;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration
{
    public partial class ConfigurationForm : DeviceBaseForm
    {
        /// <summary>
        /// The page that Read, Send, UpdateButtons and UpdateForm act on. It stays null until the
        /// first AddTab call.
        /// </summary>
        public Control selectedControl { get; set; }

        public System.Drawing.Point TabPadding
        {
            get
            {
                return ConfigurationTabControl.Padding;
            }
            set
            {
                ConfigurationTabControl.Padding = value;
            }
        }

        public ConfigurationForm()
        {
            InitializeComponent();
        }

        public virtual void AddTab(string tabName, Control control, bool center = false)
        {
            // The first tab added becomes the selected page, which matches the SelectedIndex of 0
            // set in the designer.
            if (selectedControl == null)
            {
                selectedControl = control;
            }

            ConfigurationTabControl.AddTab(tabName, control, center);

            if (control is IConfigurationPageControl)
            {
                (control as IConfigurationPageControl).ValuesUpdated += ConfigurationPageControl_ValuesUpdated;
            }
            if (control is IWorkspaceDynamicSettingsObject)
            {
                var workspaceControl = (IWorkspaceDynamicSettingsObject) control;
                // The tab name is the child key, and ParseWorkspaceDynamicSettings looks pages up
                // by tp.Text, so the two match only when the tab displays tabName.
                Settings.SetChild(tabName, workspaceControl.Settings);
            }
        }

        public override void SetControlsEnabled(bool enabled)
        {
            base.SetControlsEnabled(enabled);
            foreach (TabPage tp in ConfigurationTabControl.TabPages)
            {
                // Assumes that each tab page holds its page control as its first control.
                tp.Controls[0].Enabled = enabled;
            }
            ReadButton.Enabled = enabled;
            SendButton.Enabled = enabled;

            // Read the selected page
            if (enabled)
            {
                // When the form is re-enabled, only the page currently shown is refreshed from the
                // device.
                Control control = ConfigurationTabControl.SelectedTab.Controls[0];
                if (control is IConfigurationPageControl)
                    (control as IConfigurationPageControl).Read();
            }
        }
        
        protected virtual void Read()
        {
            // Returns before UpdateButtons, so the buttons are left untouched while no page
            // exists.
            if (selectedControl == null) { return; }
            // A disabled page is not read, but the buttons are still updated below.
            if(selectedControl.Enabled && selectedControl is IConfigurationPageControl)
                (selectedControl as IConfigurationPageControl).Read();

            UpdateButtons();
        }

        protected virtual void UpdateButtons()
        {
            if (selectedControl is IConfigurationPageControl)
            {
                // Send is hidden on read-only pages; for a flow layout page, that means every one
                // of its child pages is read-only.
                SendButton.Visible = !(selectedControl as IConfigurationPageControl).ReadOnly;
                
                ReadButton.Visible = true;
                // A bold Send button marks unsent changes. The font is updated only while the page
                // is enabled, so a disabled page keeps its previous font.
                if (selectedControl.Enabled)
                {
                    IConfigurationPageControl cfgControl = selectedControl as IConfigurationPageControl;
                    if (cfgControl.ValuesAreDifferent())
                    {
                            SendButton.Font = new System.Drawing.Font(SendButton.Font, System.Drawing.FontStyle.Bold);
                    }
                    else
                    {
                        SendButton.Font = new System.Drawing.Font(SendButton.Font, System.Drawing.FontStyle.Regular);
                    }
                }
            }
            else
            {
                SendButton.Visible = false;
                ReadButton.Visible = false;
            }
        }

        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            Read();
        }
        
        protected virtual void SendButton_Click(object sender, EventArgs e)
        {
            if (selectedControl is IConfigurationPageControl)
            {
                (selectedControl as IConfigurationPageControl).Send();
                // Refreshes after sending so the bold marking clears once the page no longer
                // differs.
                UpdateButtons();
            }
        }
        
        protected virtual void ConfigurationForm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // The selected page is read again each time the form becomes visible.
                Read();
            }
        }

        protected virtual void ConfigurationTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectedControl = ConfigurationTabControl.SelectedTab.Controls[0];
            Read();
            UpdateButtons();
            // Saved by tab text so ParseWorkspaceDynamicSettings can reselect the same tab.
            Settings.SetValue("SelectedTab", ConfigurationTabControl.SelectedTab.Text);
        }

        protected virtual void ConfigurationPageControl_ValuesUpdated(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the update on the UI thread without waiting, because page
                // events may be raised from other threads.
                this.BeginInvoke((MethodInvoker) delegate()
                {
                    UpdateButtons();
                });
            }
            else
                UpdateButtons();
        }

        protected virtual void ConfigurationTabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Selecting fires before the switch happens: Yes sends the changes and then switches,
            // No switches and drops the changes, and Cancel keeps the current tab.
            if (selectedControl.Enabled && (selectedControl is IConfigurationPageControl) && (selectedControl as IConfigurationPageControl).ValuesAreDifferent())
            {
                var dialogResult = AEMessageBox.Show(MessageStrings.SAVE_CHANGES, MessageButtons.YesNoCancel);
                if (dialogResult == DialogResult.Yes)
                {
                    (selectedControl as IConfigurationPageControl).Send();
                }
                else if (dialogResult == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// The timed refresh reaches only the selected page, not hidden tabs.
        /// </summary>
        public override void UpdateForm()
        {
            if (selectedControl is ITimedUpdateControl)
                (selectedControl as ITimedUpdateControl).UpdateControl();
        }
        
        public override void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            base.ParseWorkspaceDynamicSettings(settings);
            // Tabs are matched by their displayed text, and the matching page also becomes
            // selectedControl.
            if (settings.Values.ContainsKey("SelectedTab"))
            {
                foreach (TabPage tp in ConfigurationTabControl.TabPages)
                {
                    if (settings.Values["SelectedTab"] == tp.Text)
                    {
                        ConfigurationTabControl.SelectedTab = tp;
                        selectedControl = tp.Controls[0];
                    }
                }
            }

            foreach (TabPage tp in ConfigurationTabControl.TabPages)
            {
                // Each page receives the child settings stored under its tab text, but only if it
                // can parse workspace settings.
                if (settings.Children.ContainsKey(tp.Text) && tp.Controls[0] is IWorkspaceDynamicSettingsObject)
                {
                    (tp.Controls[0] as IWorkspaceDynamicSettingsObject).ParseWorkspaceDynamicSettings(settings.Children[tp.Text]);
                }
            }

        }
    }
}
