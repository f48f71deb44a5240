using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Workspace;

namespace VFP.Forms.Technical
{
    /// <summary>
    /// Base for all manual alignment configuration forms using the TabControl to more easly group the functionality
    /// </summary>
    public class TechnicalForm : DeviceBaseForm
    {
        private IContainer components;
        protected AETabControl TechnicalTabControl;

        /// <summary>
        /// Return the control in the selected tab tha can be read and updated
        /// </summary>
        protected Control selectedControl { get; set; }

        /// <summary>
        /// Dummy initialization for the designer
        /// </summary>
        public TechnicalForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds a tab page to the tabcontrol.  If DockStyle of the control is Fill then 
        /// the align property is ignored
        /// </summary>
        /// <param name="tabName">The name of the tab page</param>
        /// <param name="control">The control to add.  It is resized to fill the tab page on Dock of preferred size on AutoSize</param>
        /// <param name="center">True to center the control in the main tabcontrol</param>
        public virtual void AddTab(string tabName, Control control, bool center = false)
        {
            TechnicalTabControl.AddTab(tabName, control, center);
            // The first tab added stays the timer target until another tab is selected or a saved
            // selection is restored.
            if (selectedControl == null)
            {
                selectedControl = control;
            }
            if (control is IWorkspaceDynamicSettingsObject)
            {
                IWorkspaceDynamicSettingsObject settingsObject = (IWorkspaceDynamicSettingsObject)control;
                // Child settings are keyed by tab name, which ParseWorkspaceDynamicSettings later
                // matches against the tab text.
                Settings.SetChild(tabName, settingsObject.Settings);
            }
        }

        /// <summary>
        /// Parses the specified workspace object
        /// </summary>
        /// <param name="settings">The settings to parse</param>
        public override void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            base.ParseWorkspaceDynamicSettings(settings);
            // The saved tab is found by its text. If no tab has that text, the current selection
            // stays.
            if (settings.Values.ContainsKey("SelectedTab"))
            {
                foreach (TabPage tab in TechnicalTabControl.TabPages)
                {
                    if (settings.Values["SelectedTab"] == tab.Text)
                    {
                        TechnicalTabControl.SelectedTab = tab;
                        // selectedControl is set here as well, so that UpdateForm targets the
                        // restored tab.
                        selectedControl = tab.Controls[0];
                    }
                }
            }
            foreach (TabPage tab in TechnicalTabControl.TabPages)
            {
                // Only the first control on each tab counts as the page. It must derive from
                // AECustomSettingsBaseUserControl to receive its saved settings.
                if (settings.Children.ContainsKey(tab.Text) && tab.Controls[0] is AECustomSettingsBaseUserControl)
                {
                    (tab.Controls[0] as AECustomSettingsBaseUserControl).ParseWorkspaceDynamicSettings(settings.Children[tab.Text]);
                }
            }
        }

        /// <summary>
        /// Sets the Enabled property of controls on the form
        /// </summary>
        /// <param name="enabled">Enabled</param>
        public override void SetControlsEnabled(bool enabled)
        {
            foreach (TabPage control in TechnicalTabControl.TabPages)
            {
                control.Controls[0].Enabled = enabled;
            }
            // When controls are enabled again, only the visible tab is read; the other tabs read
            // when they are selected.
            if (enabled)
            {
                Control selectedControl = TechnicalTabControl.SelectedTab.Controls[0];
                if (selectedControl is ITechnicalPageControl)
                {
                    (selectedControl as ITechnicalPageControl).Read();
                }
            }
        }

        /// <summary>
        /// Updates the form using the UpdateControl of te current selected tab
        /// </summary>
        public override void UpdateForm()
        {
            // Timer updates go only to the selected page, so hidden tabs are not refreshed.
            if (selectedControl is ITimedUpdateControl)
            {
                (selectedControl as ITimedUpdateControl).UpdateControl();
            }
        }

        /// <summary>
        /// Event handler hooked up to the VisibleChanged event of the form.
        /// Reads the data of the control on the selected tab when the form becomes visible
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event parameters</param>
        protected virtual void TechnicalForm_VisibleChanged(object sender, EventArgs e)
        {
            // The count check covers a selected tab that holds no control yet.
            if (Visible && TechnicalTabControl.SelectedTab.Controls.Count > 0)
            {
                Control selectedControl = TechnicalTabControl.SelectedTab.Controls[0];
                if (selectedControl is ITechnicalPageControl)
                {
                    (selectedControl as ITechnicalPageControl).Read();
                }
            }
        }

        /// <summary>
        /// Event handler hooked up to the SelectedIndexChanged of the main TabControl.
        /// Updates the data on the newly selected tab
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event parameters</param>
        protected virtual void TechnicalTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectedControl = TechnicalTabControl.SelectedTab.Controls[0];
            // A disabled form or page is not read on selection; SetControlsEnabled reads the
            // selected page once it is enabled again.
            if (Enabled && selectedControl.Enabled && selectedControl is ITechnicalPageControl)
            {
                (selectedControl as ITechnicalPageControl).Read();
            }
            // The selection is stored on every change, so the workspace reopens on the same tab.
            Settings.SetValue("SelectedTab", TechnicalTabControl.SelectedTab.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            TechnicalTabControl = new AETabControl();
            SuspendLayout();
            // 
            // SimpleMonitorUserControl
            // 
            SimpleMonitorUserControl.Location = new Point(3, 639);
            SimpleMonitorUserControl.Size = new Size(700, 24);
            // 
            // TechnicalTabControl
            // 
            TechnicalTabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            TechnicalTabControl.DrawMode = TabDrawMode.OwnerDrawFixed;
            TechnicalTabControl.HotTrack = true;
            TechnicalTabControl.Location = new Point(6, 26);
            TechnicalTabControl.Multiline = true;
            TechnicalTabControl.Name = "TechnicalTabControl";
            TechnicalTabControl.RightToLeft = RightToLeft.No;
            TechnicalTabControl.SelectedIndex = 0;
            TechnicalTabControl.Size = new Size(694, 607);
            TechnicalTabControl.SizeMode = TabSizeMode.FillToRight;
            TechnicalTabControl.TabIndex = 2;
            TechnicalTabControl.SelectedIndexChanged += new EventHandler(TechnicalTabControl_SelectedIndexChanged);
            // 
            // TechnicalForm
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            ClientSize = new Size(706, 666);
            CloseBox = true;
            Controls.Add(TechnicalTabControl);
            DisabledIconImage = VFP.Properties.Resources.Technical_Disabled;
            FormName = "Technical";
            IconImage = VFP.Properties.Resources.Technical;
            MaximizeBox = false;
            Name = "TechnicalForm";
            Text = "TechnicalForm";
            VisibleChanged += new EventHandler(TechnicalForm_VisibleChanged);
            Controls.SetChildIndex(SimpleMonitorUserControl, 0);
            Controls.SetChildIndex(TechnicalTabControl, 0);
            ResumeLayout(false);
        }
    }
}
