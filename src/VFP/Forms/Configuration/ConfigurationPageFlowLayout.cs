/*
 * Flow-layout configuration page that fans Read, Send, ValuesAreDifferent and UpdateControl out to
 * each child in PanelControls implementing the matching interface. Children are registered through
 * AddControl, which relays their ValuesUpdated events through this panel's own event and hangs
 * each child's settings under its ControlName in this panel's settings tree.
 * ParseWorkspaceDynamicSettings walks the same names back down, and the panel caps its size at its
 * parent's so content beyond it scrolls.
 */
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using System;
using System.Windows.Forms;
using System.Linq;
using VFP.Workspace;

namespace VFP.Forms.Configuration
{
    public class ConfigurationPageFlowLayout : AEFlowLayoutPanel, IConfigurationPageControl, ITimedUpdateControl, IWorkspaceDynamicSettingsControl, IWorkspaceDynamicSettingsObject
    {
        #region Properties

        public          bool         ReadFlag    { get; protected set; }

        #endregion

        #region Fields

        protected       EventHandler valuesUpdated;

        protected       WorkspaceDynamicSettings     settings    = new WorkspaceDynamicSettings();
        protected       string                       controlName = "ConfigFlowLayout";

        #endregion

        #region Public events

        /// <summary>
        /// Skips a handler already in the invocation list, so subscribing the same handler twice
        /// still runs it once per event.
        /// </summary>
        public event EventHandler ValuesUpdated
        {
            add
            {
                if ((valuesUpdated == null) || (valuesUpdated.GetInvocationList().Contains(value) == false))
                {
                    valuesUpdated += value;
                }
            }
            remove
            {
                valuesUpdated -= value;
            }
        }

        #endregion

        /// <summary>
        /// Hides rather than overrides the base property, so the wrap rule applies only when set
        /// through this type: TopDown keeps a single column by turning wrapping off, and every
        /// other direction wraps.
        /// </summary>
        public new FlowDirection FlowDirection
        {
            set
            {
                base.FlowDirection = value;

                if (value == FlowDirection.TopDown)
                {
                    WrapContents = false;
                }
                else
                {
                    WrapContents = true;
                }
            }
        }

        /// <summary>
        /// True only if every child page control is read-only; one writable child makes the panel
        /// writable, and a panel with no such children counts as read-only.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                bool panelReadonly = true;

                foreach (Control control in PanelControls)
                {
                    if (control is IConfigurationPageControl)
                    {
                        panelReadonly     &= (control as IConfigurationPageControl).ReadOnly;
                    }
                }

                return panelReadonly;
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

        public ConfigurationPageFlowLayout()
        {
            InitializeComponent();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Only children added here get their ValuesUpdated relayed and their settings attached to
        /// this panel's tree.
        /// </summary>
        public override void AddControl(Control control, WidthAdjust widthAdjust = WidthAdjust.None)
        {
            base.AddControl(control, widthAdjust);

            if (control is IConfigurationPageControl)
            {
                (control as IConfigurationPageControl).ValuesUpdated += Controls_ValuesUpdated;
            }

            if (control is IWorkspaceDynamicSettingsControl)
            {
                IWorkspaceDynamicSettingsControl workspaceControl = (IWorkspaceDynamicSettingsControl)control;
                // Keyed by the child's ControlName, the same key ParseWorkspaceDynamicSettings
                // later looks up to hand the child its saved settings.
                settings.SetChild(workspaceControl.ControlName, workspaceControl.Settings);
            }
        }

        /// <summary>
        /// Stops at the first child reporting a difference; with no configuration children it
        /// returns false.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            foreach (Control control in PanelControls)
            {
                if (control is IConfigurationPageControl)
                {
                    if ((control as IConfigurationPageControl).ValuesAreDifferent())
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public virtual void Read()
        {
            foreach (Control control in PanelControls)
            {
                if (control is IConfigurationPageControl)
                {
                    (control as IConfigurationPageControl).Read();
                }
            }
        }

        public virtual void Send()
        {
            foreach (Control control in PanelControls)
            {
                if (control is IConfigurationPageControl)
                {
                    (control as IConfigurationPageControl).Send();
                }
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Passes on the child's own sender, so subscribers see which control changed rather than
        /// this panel.
        /// </summary>
        protected virtual void Controls_ValuesUpdated(object sender, EventArgs e)
        {
            if (valuesUpdated != null)
            {
                valuesUpdated(sender, e);
            }
        }

        public virtual void UpdateControl()
        {
            foreach (Control control in PanelControls)
            {
                if (control is ITimedUpdateControl)
                {
                    (control as ITimedUpdateControl).UpdateControl();
                }
            }
        }

        /// <summary>
        /// The parameter shadows the settings field; children with no entry under their ControlName
        /// are left as they are.
        /// </summary>
        public virtual void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            foreach (Control panelControl in PanelControls)
            {
                if (panelControl is IWorkspaceDynamicSettingsControl)
                {
                    IWorkspaceDynamicSettingsControl workspaceDynamicSettingsControl = (IWorkspaceDynamicSettingsControl)panelControl;

                    if (settings.Children.Keys.Contains(workspaceDynamicSettingsControl.ControlName))
                    {
                        workspaceDynamicSettingsControl.ParseWorkspaceDynamicSettings(settings.Children[workspaceDynamicSettingsControl.ControlName]);
                    }
                }
            }
        }

        #endregion

        #region Winforms Generated Code

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            // Capping MaximumSize at the parent's size stops the auto-sized panel growing past it,
            // and AutoScroll then handles the overflow.
            if (this.Parent != null)
            {
                this.MaximumSize = this.Parent.Size;
            }
        }

        /// <summary>
        /// Refreshes the cap on every parent layout, before the base handler runs, so it follows
        /// parent resizes.
        /// </summary>
        protected override void Parent_Layout(object sender, LayoutEventArgs e)
        {
            this.MaximumSize = this.Parent.Size;

            base.Parent_Layout(sender, e);
        }

        /// <summary>
        /// Wrapping starts off, and AutoSize with AutoScroll lets the panel size itself up to the
        /// cap.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ConfigurationPageFlowLayout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScroll = true;
            this.AutoSize = true;
            this.Name = "ConfigurationPageFlowLayout";
            this.Size = new System.Drawing.Size(0, 0);
            this.WrapContents = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }

        #endregion
    }
}
