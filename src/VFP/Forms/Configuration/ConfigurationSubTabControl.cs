/*
 * Sub-tab control in which only the page on the selected tab takes part in Read, Send,
 * ValuesAreDifferent, ReadOnly and UpdateControl. selectedControl tracks that page: it is the
 * first added page until the selection changes, then the selected tab's first control. Leaving a
 * tab whose page holds unsent changes asks whether to save them, and entering a tab reads its
 * page. Workspace settings record the selected tab's text plus each page's settings under its tab
 * name, which ParseWorkspaceDynamicSettings uses to restore both.
 */
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Lib;
using VFP.Workspace;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VFP.Forms.Configuration
{
    public class ConfigurationSubTabControl : AETabControl, IConfigurationPageControl, ITimedUpdateControl, IWorkspaceDynamicSettingsControl, IWorkspaceDynamicSettingsObject
    {
        #region Properties

        public          Control         selectedControl { get; set; }
        public          bool            ReadFlag        { get; protected set; }

        #endregion

        #region Fields
        
        protected       EventHandler    valuesUpdated;

        protected       WorkspaceDynamicSettings     settings    = new WorkspaceDynamicSettings();
        protected       string                       controlName = "ConfigSubTabControl";

        #endregion

        #region Public Events

        /// <summary>
        /// Adds a handler only once; removal goes straight to the delegate.
        /// </summary>
        public event EventHandler ValuesUpdated
        {
            add
            {
                if ((valuesUpdated == null) || (valuesUpdated.GetInvocationList().Contains(value) == false))
                {
                    valuesUpdated     += value;
                }
            }
            remove
            {
                valuesUpdated         -= value;
            }
        }

        #endregion

        /// <summary>
        /// A selected control that is not a configuration page, including a missing one, counts as
        /// read-only.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return !(selectedControl is IConfigurationPageControl) || (selectedControl as IConfigurationPageControl).ReadOnly;
            }
        }

        public WorkspaceDynamicSettings Settings
        {
            get
            {
                return settings;
            }
        }

        public string ControlName
        {
            get
            {
                return controlName;
            }
            set
            {
                controlName = value;
            }
        }

        #region Constructor

        public ConfigurationSubTabControl() : base()
        {
            // Fills its parent by default.
            this.Dock = DockStyle.Fill;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The first tab added becomes the tracked page, since no selection change has happened
        /// yet.
        /// </summary>
        public override void AddTab(string tabName, Control control, bool center = false)
        {
            if (selectedControl == null)
            {
                selectedControl = control;
            }

            base.AddTab(tabName, control, center);
            
            if (control is IConfigurationPageControl)
            {
                (control as IConfigurationPageControl).ValuesUpdated += ConfigurationPageControl_ValuesUpdated;
            }

            if (control is IWorkspaceDynamicSettingsControl)
            {
                IWorkspaceDynamicSettingsControl workspaceControl = (IWorkspaceDynamicSettingsControl)control;
                // Keyed by tabName, while ParseWorkspaceDynamicSettings looks children up by
                // page.Text, so a page's settings come back only where its tab text equals
                // tabName.
                settings.SetChild(tabName, workspaceControl.Settings);
            }
        }

        public virtual void Read()
        {
            if (selectedControl is IConfigurationPageControl)
            {
                (selectedControl as IConfigurationPageControl).Read();
            }
        }

        public virtual void Send()
        {
            if (selectedControl is IConfigurationPageControl)
            {
                (selectedControl as IConfigurationPageControl).Send();
            }
        }

        /// <summary>
        /// False when the selected control is not a configuration page.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            return (selectedControl is IConfigurationPageControl) && (selectedControl as IConfigurationPageControl).ValuesAreDifferent();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Forwards the page's own sender unchanged so subscribers see which page changed.
        /// </summary>
        protected virtual void ConfigurationPageControl_ValuesUpdated(object sender, EventArgs e)
        {
            if (valuesUpdated != null)
            {
                valuesUpdated(sender, e);
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);            
            
            // Each tab page is expected to hold its configuration page as its first control.
            selectedControl = SelectedTab.Controls[0];

            // Reading only when both this control and the page are enabled keeps disabled pages
            // from being read.
            if (this.Enabled && selectedControl.Enabled && (selectedControl is IConfigurationPageControl))
            {
                (selectedControl as IConfigurationPageControl).Read();
            }

            // Stored by visible text, which the restore in ParseWorkspaceDynamicSettings matches
            // against page.Text.
            settings.SetValue("SelectedTab", SelectedTab.Text);
        }

        /// <summary>
        /// Runs before the switch, while selectedControl still holds the page being left: Yes sends
        /// its changes and lets the switch go on, No switches without sending, and Cancel keeps the
        /// current tab.
        /// </summary>
        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            if ((selectedControl is IConfigurationPageControl) && selectedControl.Enabled && (selectedControl as IConfigurationPageControl).ValuesAreDifferent())
            {
                DialogResult result = AEMessageBox.Show(MessageStrings.SAVE_CHANGES, MessageButtons.YesNoCancel);

                if (result == DialogResult.Yes)
                {
                    (selectedControl as IConfigurationPageControl).Send();
                }
                else if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
                   
            // Called after the prompt so Selecting subscribers see any cancel set above.
            base.OnSelecting(e);
        }

        public virtual void UpdateControl()
        {
            if (selectedControl is ITimedUpdateControl)
            {
                (selectedControl as ITimedUpdateControl).UpdateControl();
            }
        }

        /// <summary>
        /// Setting SelectedTab raises the usual selection events only when the tab actually
        /// changes, so selectedControl is also set directly for the case where the saved tab was
        /// already selected. If several tabs share the saved text, the last one wins. The parameter
        /// shadows the settings field, and children are then parsed by tab text for pages
        /// implementing IWorkspaceDynamicSettingsObject.
        /// </summary>
        public virtual void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            if (settings.Values.ContainsKey("SelectedTab"))
            {
                foreach (TabPage page in TabPages)
                {
                    if (settings.Values["SelectedTab"] == page.Text)
                    {
                        SelectedTab     = page;
                        selectedControl = page.Controls[0];
                    }
                }
            }

            foreach (TabPage page in TabPages)
            {
                if (settings.Children.ContainsKey(page.Text) && (page.Controls[0] is IWorkspaceDynamicSettingsObject))
                {
                    (page.Controls[0] as IWorkspaceDynamicSettingsObject).ParseWorkspaceDynamicSettings(settings.Children[page.Text]);
                }
            }
        }

        /// <summary>
        /// Centers each page control that uses neither Dock nor Anchor; a 300-pixel-wide control on
        /// a 400-pixel page gets x = 50, and a control wider than its page gets a negative offset.
        /// </summary>
        protected virtual void ConfigurationSubTabUserControl_Resize(object sender, EventArgs e)
        {
            foreach (TabPage page in TabPages)
            {
                Control tabPageControl = page.Controls[0];

                if ((tabPageControl.Dock   == DockStyle.None) &&
                    (tabPageControl.Anchor == AnchorStyles.None))
                {
                    tabPageControl.Location = new Point((page.ClientSize.Width  - tabPageControl.Width ) / 2,
                                                        (page.ClientSize.Height - tabPageControl.Height) / 2);
                }
            }
        }

        #endregion
    }
}
