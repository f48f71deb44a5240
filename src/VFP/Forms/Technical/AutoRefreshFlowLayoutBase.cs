/*
 * Hosts child controls in a centered flow-layout panel, with a Refresh button and an Auto Refresh
 * check box below it. Children added through AddControl get an optional width rule that is applied
 * again on every resize. Child settings controls are registered as named children of this
 * control's settings, so ParseWorkspaceDynamicSettings can hand each one its own node. Read asks
 * every ITechnicalPageControl child to read, while the timed UpdateControl path reads those
 * children only when Auto Refresh is checked. Resizes of either this control or the panel recenter
 * the panel and keep 25 pixels of height free for the buttons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Workspace;

namespace VFP.Forms.Technical
{
    public partial class AutoRefreshFlowLayoutBase : AECustomSettingsBaseUserControl, ITechnicalPageControl, ITimedUpdateControl
    {
        /// <summary>
        /// Backing delegate for ValuesUpdated; the add accessor skips a handler already in its
        /// invocation list, so subscribing the same delegate twice still registers it once.
        /// </summary>
        private EventHandler valuesUpdated;

        public FlowDirection Flow
        {
            get { return TechnicalControlsFlowLayoutPanel.FlowDirection; }
            set { TechnicalControlsFlowLayoutPanel.FlowDirection = value; }
        }

        public event EventHandler ValuesUpdated
        {
            add
            {
                if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
                    valuesUpdated += value;
            }
            remove
            {
                valuesUpdated -= value;
            }
        }

        /// <summary>
        /// Width rule per added control; the indexer overwrites, so adding a control again replaces
        /// its earlier rule.
        /// </summary>
        protected Dictionary<Control, WidthAdjust> widthAdjustments { get; set; } = new Dictionary<Control, WidthAdjust>();

        public AutoRefreshFlowLayoutBase()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }

        public virtual void AddFlowBreakDummy()
        {
            TechnicalControlsFlowLayoutPanel.AddFlowBreakDummy();
        }

        /// <summary>
        /// A child with any Dock style makes the panel fill this control. Widths come from this
        /// control, not the panel: at 585 wide, HalfWidth gives 585/2-3 = 289 and FullWidth gives
        /// 585-6 = 579. The panel is then told None so it does not size the control again.
        /// </summary>
        public virtual void AddControl(Control control, WidthAdjust widthAdjust = WidthAdjust.None)
        {
            if (control.Dock != DockStyle.None)
                TechnicalControlsFlowLayoutPanel.Dock = DockStyle.Fill;

            widthAdjustments[control] = widthAdjust;
            if (widthAdjust == WidthAdjust.HalfWidth)
                control.Width = this.Width / 2 - 3;
            else if (widthAdjust == WidthAdjust.FullWidth)
                control.Width = this.Width - 6;

            TechnicalControlsFlowLayoutPanel.AddControl(control, WidthAdjust.None);

            if (control is AECustomSettingsBaseUserControl)
            {
                AECustomSettingsBaseUserControl customControl = (AECustomSettingsBaseUserControl)control;
                this.Settings.SetChild(customControl.ControlName, customControl.Settings, -1);
            }
        }

        /// <summary>
        /// Base settings are parsed first; then each settings child whose ControlName has an entry
        /// gets that subtree, and children with no entry keep their current settings.
        /// </summary>
        public override void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            base.ParseWorkspaceDynamicSettings(settings);
            
            foreach (Control c in TechnicalControlsFlowLayoutPanel.Controls)
            {
                if (c is AECustomSettingsBaseUserControl)
                {
                    AECustomSettingsBaseUserControl customControl = (AECustomSettingsBaseUserControl)c;
                    if (settings.Children.Keys.Contains(customControl.ControlName))
                        customControl.ParseWorkspaceDynamicSettings(settings.Children[customControl.ControlName]);
                }
            }
        }

        public virtual void Read()
        {
            foreach (Control c in TechnicalControlsFlowLayoutPanel.PanelControls)
            {
                if (c is ITechnicalPageControl)
                    (c as ITechnicalPageControl).Read();
            }
        }

        /// <summary>
        /// The order of the checks matters: a child that implements both interfaces only gets
        /// UpdateControl, and it gets it whether or not Auto Refresh is checked.
        /// </summary>
        public virtual void UpdateControl()
        {
            foreach (Control c in TechnicalControlsFlowLayoutPanel.PanelControls)
            {
                if (c is ITimedUpdateControl)
                    (c as ITimedUpdateControl).UpdateControl();
                else if (c is ITechnicalPageControl && AutoRefreshCheckBox.Checked)
                    (c as ITechnicalPageControl).Read();
            }
        }

        /// <summary>
        /// Copies this control's Enabled state to every panel child.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            foreach (Control c in TechnicalControlsFlowLayoutPanel.PanelControls)
                c.Enabled = this.Enabled;
        }

        /// <summary>
        /// Example with the panel at 100 x 100 in a 585 x 530 control: x = (585-100)/2 = 242 and y
        /// = (530-100)/2-25 = 190. Math.Max pins the panel at 0 when it is larger than this
        /// control.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            
            TechnicalControlsFlowLayoutPanel.MaximumSize = new System.Drawing.Size(this.Width, this.Height - 25);
            int x = Math.Max(0, (this.Width - TechnicalControlsFlowLayoutPanel.Width) / 2);
            int y = Math.Max(0, (this.Height - TechnicalControlsFlowLayoutPanel.Height) / 2 - 25 );
            TechnicalControlsFlowLayoutPanel.Location = new System.Drawing.Point(x, y);

            foreach (Control c in TechnicalControlsFlowLayoutPanel.Controls)
            {
                if (widthAdjustments.Keys.Contains(c))
                {
                    if (widthAdjustments[c] == WidthAdjust.HalfWidth)
                        c.Width = this.Width / 2 - 3;
                    else if (widthAdjustments[c] == WidthAdjust.FullWidth)
                        c.Width = this.Width - 6;
                }
            }
        }

        /// <summary>
        /// The auto-sized panel grows or shrinks as children change, so the same centering formula
        /// is applied here as well.
        /// </summary>
        protected virtual void TechnicalControlsFlowLayoutPanel_Resize(object sender, EventArgs e)
        {
            int x = Math.Max(0, (this.Width - TechnicalControlsFlowLayoutPanel.Width) / 2);
            int y = Math.Max(0, (this.Height - TechnicalControlsFlowLayoutPanel.Height) / 2 - 25 );
            TechnicalControlsFlowLayoutPanel.Location = new System.Drawing.Point(x, y);
        }

        /// <summary>
        /// A manual refresh reads every page control, whatever the check box state.
        /// </summary>
        protected virtual void RefreshButton_Click(object sender, EventArgs e)
        {
            Read();
        }
    }
}
