/*
 * Tab control nested in a technical page that keeps only the active page in play. selectedControl
 * holds the first control of the selected tab, and Read and UpdateControl go to it alone, so
 * hidden tabs are neither read nor updated. A tab change reads the new page and records its text
 * as the SelectedTab value. ParseWorkspaceDynamicSettings restores that tab by matching the text
 * and hands each page the child settings stored under its tab text.
 */
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Forms.Technical;
using VFP.Workspace;

namespace VFP.Forms.Technical
{
    /// <summary>
    /// Tab control used inside technical pages to more easly group the functionality
    /// </summary>
    internal class TechnicalSubTabControl : AETabControl, ITechnicalPageControl, ITimedUpdateControl, IWorkspaceDynamicSettingsControl, IWorkspaceDynamicSettingsObject
    {
        public bool ReadFlag { get; protected set; }

        protected Control selectedControl { get; set; }

        protected WorkspaceDynamicSettings settings = new WorkspaceDynamicSettings();
        public WorkspaceDynamicSettings Settings
        {
            get
            {
                return settings;
            }
        }

        public string ControlName { get; set; } = "TechnicalSubTabControl";

        public TechnicalSubTabControl()
        {
            // Fills whatever container holds it.
            Dock = DockStyle.Fill;
        }

        public override void AddTab(string tabName, Control control, bool center = false)
        {
            base.AddTab(tabName, control, center);
            // The first tab added becomes the current control, so Read and UpdateControl have a
            // target before any selection change.
            if (selectedControl == null)
            {
                selectedControl = control;
            }
        }

        public virtual void Read()
        {
            if (selectedControl is ITechnicalPageControl)
            {
                (selectedControl as ITechnicalPageControl).Read();
            }
        }

        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // Each page must hold its content as Controls[0]; an empty page makes this throw.
            selectedControl = SelectedTab.Controls[0];
            // Disabled pages are not read here; TechnicalForm.SetControlsEnabled reads the
            // selected page once controls are enabled again.
            if (Enabled && selectedControl.Enabled && selectedControl is ITechnicalPageControl)
            {
                (selectedControl as ITechnicalPageControl).Read();
            }
            settings.SetValue("SelectedTab", SelectedTab.Text);
        }

        public virtual void UpdateControl()
        {
            if (selectedControl is ITimedUpdateControl)
            {
                (selectedControl as ITimedUpdateControl).UpdateControl();
            }
        }

        public virtual void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            if (settings.Values.ContainsKey("SelectedTab"))
            {
                foreach (TabPage tab in TabPages)
                {
                    // If two tabs share a text, the later one wins. Assigning SelectedTab runs the
                    // selection-change path above when the tab actually changes, which reads that
                    // page and stores SelectedTab again.
                    if (settings.Values["SelectedTab"] == tab.Text)
                    {
                        SelectedTab = tab;
                        selectedControl = tab.Controls[0];
                    }
                }
            }
            foreach (TabPage tab in TabPages)
            {
                if (settings.Children.ContainsKey(tab.Text) && tab.Controls[0] is IWorkspaceDynamicSettingsObject)
                {
                    (tab.Controls[0] as IWorkspaceDynamicSettingsObject).ParseWorkspaceDynamicSettings(settings.Children[tab.Text]);
                }
            }
        }

        /// <summary>
        /// Handler for the Resize event of the control.
        /// Centers the undocked and unanchored controls of the tab pages
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event parameters</param>
        protected virtual void ConfigurationSubTabUserControl_Resize(object sender, System.EventArgs e)
        {
            foreach (TabPage page in TabPages)
            {
                Control control = page.Controls[0];
                if (control.Dock == DockStyle.None && control.Anchor == AnchorStyles.None)
                {
                    // For a 400 by 300 client area and a 200 by 100 control the location is (100,
                    // 100); a control wider than the page gets a negative X.
                    control.Location = new System.Drawing.Point((page.ClientSize.Width - control.Width) / 2, (page.ClientSize.Height - control.Height) / 2);
                }
            }
        }
    }
}
