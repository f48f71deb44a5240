/*
 * A tab control that fills its parent, remembers which tab is selected in a settings tree, and can
 * restore that selection from saved settings. AddTab and selection changes write the current tab's
 * text under "SelectedTab", and each tab's settings-aware control is attached as a child keyed by
 * tab name. ParseWorkspaceDynamicSettings reselects the tab by text and passes each page's child
 * settings on to that page's first control.
 */
using System;
using System.Windows.Forms;


using VFP.Forms.BaseControls;
using VFP.Workspace;
using VFP.Forms.Common;

namespace VFP.Forms.Main
{
    public class MainFormSubTabControl : AETabControl, ITimedUpdateControl, IWorkspaceDynamicSettingsControl, IWorkspaceDynamicSettingsObject
    {

        /// <summary>
        /// Set to the first page by the first AddTab call; while it is null, UpdateControl does
        /// nothing.
        /// </summary>
        protected TabPage CurrentTabPage { get; set; }
        WorkspaceDynamicSettings settings = new WorkspaceDynamicSettings();
        public WorkspaceDynamicSettings Settings { get { return settings; } }
        string controlName = "SubTabControl";
        public string ControlName { get { return controlName; } set { controlName = value; } }

        public MainFormSubTabControl() : base()
        {
            Dock = DockStyle.Fill;
            SizeMode = TabSizeMode.Normal;
            Margin = new Padding(0, 0, 0, 0);

        }


        public virtual void UpdateControl()
        {
            if (CurrentTabPage == null)
                return;

            // Only the first control on the page receives timed updates.
            Control c = CurrentTabPage.Controls[0];


            if (c is ITimedUpdateControl)
            {
                (c as ITimedUpdateControl).UpdateControl();
            }

        }


        public override void AddTab(string tabName, Control control, bool center = false)
        {
            base.AddTab(tabName, control, center);
            if (CurrentTabPage == null)
            {
                // Later AddTab calls leave CurrentTabPage on the first page until the selection
                // changes.
                CurrentTabPage = this.TabPages[0];
            }


            settings.SetValue("SelectedTab", CurrentTabPage.Text);

            if (control is IWorkspaceDynamicSettingsObject)
            {
                IWorkspaceDynamicSettingsObject obj = (IWorkspaceDynamicSettingsObject)control;
                // Stored under tabName, but ParseWorkspaceDynamicSettings looks children up by the
                // page's Text.
                settings.SetChild(tabName, obj.Settings);
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            CurrentTabPage = this.SelectedTab;
            settings.SetValue("SelectedTab", CurrentTabPage.Text);
        }

        /// <summary>
        /// This parameter hides the settings field, so reads come from the passed tree.
        /// </summary>
        public virtual void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            if (settings.Values.ContainsKey("SelectedTab"))
            {
                foreach (TabPage tp in TabPages)
                {
                    // There is no break, so if several pages share this text, the last one wins.
                    if (settings.Values["SelectedTab"] == tp.Text)
                    {
                        int index = TabPages.IndexOf(tp);
                        SelectedIndex = index;
                        CurrentTabPage = tp;
                    }
                }
            }

            foreach (TabPage tp in TabPages)
            {
                // Children with no matching page are skipped, as are pages whose first control
                // holds no settings.
                if (settings.Children.ContainsKey(tp.Text) && tp.Controls[0] is IWorkspaceDynamicSettingsObject)
                {
                    (tp.Controls[0] as IWorkspaceDynamicSettingsObject).ParseWorkspaceDynamicSettings(settings.Children[tp.Text]);
                }
            }

        }
    }
}
