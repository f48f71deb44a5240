/*
 * Hosts one docked tab control whose pages each hold a child control, and decides which child is
 * refreshing. On load, on becoming enabled and on a mouse down on the tab strip,
 * ManageTabPageUpdate cancels the page that lost the selection, records the selected page's text
 * under "SelectedTab" in Settings and tells the new page to begin updating. UpdateControl passes
 * periodic refresh calls on to the first control of the current page only. AddTab stores each
 * child's settings under the tab name, and ParseWorkspaceDynamicSettings restores the selected tab
 * and hands each stored block back to its page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using VFP.Forms.BaseControls;
using VFP.Forms.Common;

using Timer = System.Windows.Forms.Timer;
using VFP.Workspace;



namespace VFP.Forms.Main.Info
{
    /// <summary>
    /// This class is used for the Unit Information form
    /// </summary>
    public class DeviceInfoBaseControl : AECustomSettingsBaseUserControl, ITimedUpdateControl
    {
        /// <summary>
        /// The page that was last told to begin updating; ManageTabPageUpdate compares it with the
        /// selection to detect a tab change.
        /// </summary>
        protected TabPage currentTabPage { get; set; } = null;

        private IContainer components = null;

        protected AETabControl InfoTabControl;

        /// <summary>
        /// Creates the tab control that holds the device information tabs.
        /// </summary>
        public DeviceInfoBaseControl()
            : base()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }

        public virtual void UpdateControl()
        {
            // Only the first control of a page is refreshed, so a page with no controls, or no
            // current page, makes this call do nothing.
            if (currentTabPage == null || currentTabPage.Controls.Count == 0) { return; }
            var control = currentTabPage.Controls[0];
            if (control is Common.ITimedUpdateControl) { (control as Common.ITimedUpdateControl).UpdateControl(); }
        }

        protected virtual void ManageTabPageUpdate()
        {
            if (this.currentTabPage != null)
            {
                // Cancels only when the selection really moved; clicking the already selected tab
                // skips the cancel and just calls BeginUpdate again, which the shown tab controls
                // ignore while their reader thread is alive.
                if (this.currentTabPage != InfoTabControl.SelectedTab && currentTabPage.Controls.Count > 0)
                {
                    var tab_pg_control = currentTabPage.Controls[0];
                    if (tab_pg_control is IInfoTab) { (tab_pg_control as IInfoTab).CancelUpdate(); }
                }
            }

            if (InfoTabControl.SelectedTab != null)
            {
                currentTabPage = InfoTabControl.SelectedTab;
                // The page text is the key that ParseWorkspaceDynamicSettings matches when
                // restoring the selection.
                Settings.SetValue("SelectedTab", currentTabPage.Text, -1);
            }
            else
            {
                // With nothing selected, no update is started and currentTabPage keeps the earlier
                // page.
                return;
            }


            if (currentTabPage.Controls.Count > 0 )
            {
                var tab_pg_control = currentTabPage.Controls[0];
                if (tab_pg_control is IInfoTab) { (tab_pg_control as IInfoTab).BeginUpdate(); }
            }


        }

        public virtual void AddTab(string tabName, Control control, bool center = false)
        {

            InfoTabControl.AddTab(tabName, control, center);
            currentTabPage = InfoTabControl.SelectedTab;
            if (control is IWorkspaceDynamicSettingsObject)
            {
                var obj = (IWorkspaceDynamicSettingsObject)control;
                // Restore looks child blocks up by page text, so a child's settings only come back
                // when the page text equals tabName.
                Settings.SetChild(tabName, obj.Settings, -1);
            }
        }

        public override void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            base.ParseWorkspaceDynamicSettings(settings);

            if (settings.Values.ContainsKey("SelectedTab"))
            {
                foreach (TabPage tabPage in this.InfoTabControl.TabPages)
                {
                    // There is no break, so if several pages share the stored text the last of
                    // them ends up selected.
                    if (settings.Values["SelectedTab"] == tabPage.Text)
                    {
                        this.InfoTabControl.SelectedTab = tabPage;
                    }
                }
            }
            foreach (TabPage tabPage in this.InfoTabControl.TabPages)
            {
                // The key check runs first, so Controls[0] is only read for pages that have a
                // stored child block.
                if (settings.Children.ContainsKey(tabPage.Text) && tabPage.Controls[0] is IWorkspaceDynamicSettingsObject)
                {
                    (tabPage.Controls[0] as IWorkspaceDynamicSettingsObject).ParseWorkspaceDynamicSettings(settings.Children[tabPage.Text]);
                }

            }

        }


        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            // Only becoming enabled triggers the switch; being disabled does not cancel the
            // running update.
            if(this.Enabled)
            {
                // ManageTabPageUpdate reads the tab control's selection and pages, so a call from
                // another thread is queued onto the UI thread instead.
                if(this.InvokeRequired)
                { 
                    this.BeginInvoke((MethodInvoker)(() => this.ManageTabPageUpdate()));
                }
                else
                {
                    this.ManageTabPageUpdate();
                }
            }
        }

        protected virtual void InfoTabControl_MouseDown(object sender, MouseEventArgs e)
        {
            this.ManageTabPageUpdate();
        }

        protected virtual void DeviceInfoBaseControl_Load(object sender, EventArgs e)
        {
            this.ManageTabPageUpdate();
        }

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

            this.InfoTabControl = new VFP.Forms.BaseControls.AETabControl();
            this.SuspendLayout();
            // 
            // InfoTabControl
            // 
            this.InfoTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InfoTabControl.HotTrack = true;
            this.InfoTabControl.Location = new System.Drawing.Point(0, 0);
            this.InfoTabControl.Multiline = true;
            this.InfoTabControl.Name = "InfoTabControl";
            this.InfoTabControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.InfoTabControl.SelectedIndex = 0;
            this.InfoTabControl.Size = new System.Drawing.Size(363, 498);
            this.InfoTabControl.TabIndex = 0;
            this.InfoTabControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.InfoTabControl_MouseDown);
            // 
            // DeviceInfoBaseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlName = "DeviceInfo";
            this.Controls.Add(this.InfoTabControl);
            this.Name = "DeviceInfoBaseControl";
            this.Size = new System.Drawing.Size(363, 498);
            this.Load += new System.EventHandler(this.DeviceInfoBaseControl_Load);
            this.ResumeLayout(false);
        }

    }
}
