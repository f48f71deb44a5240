/*
 * Lays out technical page controls in a centered, wrapping, auto-sized flow panel and passes the
 * page calls on to them. Read, UpdateControl and ParseWorkspaceDynamicSettings each walk
 * PanelControls and forward only to the controls that implement the matching interface, skipping
 * the rest. AddControl registers each settings-capable child's Settings under its ControlName, and
 * parsing looks the child up by that same name, so the two must agree.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Workspace;

namespace VFP.Forms.Technical
{
    internal class TechnicalPageFlowLayout : AEFlowLayoutPanel, ITechnicalPageControl, ITimedUpdateControl, IWorkspaceDynamicSettingsControl, IWorkspaceDynamicSettingsObject
    {
        private string controlName = "TechnicalFlowLayout";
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

        /// <summary>
        /// Children that are not IWorkspaceDynamicSettingsControl are still laid out but get no
        /// entry in Settings.
        /// </summary>
        public override void AddControl(Control control, WidthAdjust widthAdjust = WidthAdjust.None)
        {
            base.AddControl(control, widthAdjust);
            if (control is IWorkspaceDynamicSettingsControl)
            {
                IWorkspaceDynamicSettingsControl settingsControl = (IWorkspaceDynamicSettingsControl)control;
                Settings.SetChild(settingsControl.ControlName, settingsControl.Settings);
            }
        }

        /// <summary>
        /// Created with the object, so AddControl can register children from its first call on.
        /// </summary>
        public WorkspaceDynamicSettings Settings { get; } = new WorkspaceDynamicSettings();

        public TechnicalPageFlowLayout()
        {
            InitializeComponent();
            Alignment = PanelAlignment.Center;
            AutoSize = true;
            WrapContents = true;
        }

        public void Read()
        {
            foreach (Control control in PanelControls)
            {
                if (control is ITechnicalPageControl)
                {
                    (control as ITechnicalPageControl).Read();
                }
            }
        }

        public void UpdateControl()
        {
            foreach (Control control in PanelControls)
            {
                if (control is ITimedUpdateControl)
                {
                    (control as ITimedUpdateControl).UpdateControl();
                }
            }
        }

        public void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            foreach (Control control in PanelControls)
            {
                if (control is IWorkspaceDynamicSettingsControl)
                {
                    IWorkspaceDynamicSettingsControl settingsControl = (IWorkspaceDynamicSettingsControl)control;
                    // A control with no stored child entry keeps its current state rather than
                    // being reset.
                    if (settings.Children.Keys.Contains(settingsControl.ControlName))
                    {
                        settingsControl.ParseWorkspaceDynamicSettings(settings.Children[settingsControl.ControlName]);
                    }
                }
            }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // TechnicalPageFlowLayout
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            Name = "TechnicalPageFlowLayout";
            Layout += new LayoutEventHandler(TechnicalPageFlowLayout_Layout);
            ResumeLayout(false);
        }

        /// <summary>
        /// Capping MaximumSize at the parent's size stops AutoSize from growing the panel past its
        /// parent, so WrapContents breaks the children into rows; until the panel has a parent no
        /// cap is set.
        /// </summary>
        protected virtual void TechnicalPageFlowLayout_Layout(object sender, LayoutEventArgs e)
        {
            if (Parent != null)
            {
                MaximumSize = Parent.Size;
            }
        }
    }
}
