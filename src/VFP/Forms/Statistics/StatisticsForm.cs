/*
 * Hosts two caller-supplied controls stacked in a one-column table panel, and passes workspace
 * settings, timed updates, enabling and visibility-triggered reads on to whichever of them
 * implement the matching interface. The constructor registers each settings-capable control's
 * settings as a child of the form's settings, keyed by the control's Name.
 * ParseWorkspaceDynamicSettings later finds them by that same Name.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using VFP.Forms.Common;
using VFP.Workspace;

namespace VFP.Forms.Statistics
{
    public partial class StatisticsForm : DeviceBaseForm
    {
        protected Control TopControl { get; set; }
        protected Control BottomControl { get; set; }

        /// <summary>
        /// Both controls must be non-null, since Dock is set on them whatever their type. Controls
        /// that are not UserControls are never added to the panel.
        /// </summary>
        public StatisticsForm(Control topControl, Control bottomControl)
        {
            InitializeComponent();

            TopControl = topControl;
            BottomControl = bottomControl;

            SuspendLayout();

            if (topControl is System.Windows.Forms.UserControl)
            {
                // Scaling is set while layout is suspended and before the add, so the control uses
                // the same 6x13 font scaling as the form.
                topControl.SuspendLayout();
                (topControl as System.Windows.Forms.UserControl).AutoScaleMode = AutoScaleMode.Font;
                (topControl as System.Windows.Forms.UserControl).AutoScaleDimensions = new SizeF(6F, 13F);
                // The table fills its cells in the order controls are added, so the top control
                // takes the first row and the bottom control the second.
                StatisticsTableLayoutPanel.Controls.Add(topControl);
                topControl.ResumeLayout();
            }

            if (bottomControl is System.Windows.Forms.UserControl)
            {
                bottomControl.SuspendLayout();
                (bottomControl as System.Windows.Forms.UserControl).AutoScaleMode = AutoScaleMode.Font;
                (bottomControl as System.Windows.Forms.UserControl).AutoScaleDimensions = new SizeF(6F, 13F);
                StatisticsTableLayoutPanel.Controls.Add(bottomControl);
                bottomControl.ResumeLayout();
            }

            ResumeLayout();

            TopControl.Dock = DockStyle.Top;
            BottomControl.Dock = DockStyle.Top;

            if (topControl is IWorkspaceDynamicSettingsObject)
            {
                this.Settings.SetChild(topControl.Name, (topControl as IWorkspaceDynamicSettingsObject).Settings, -1);
            }

            if (bottomControl is IWorkspaceDynamicSettingsObject)
            {
                this.Settings.SetChild(bottomControl.Name, (bottomControl as IWorkspaceDynamicSettingsObject).Settings, -1);
            }
        }

        public override void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            base.ParseWorkspaceDynamicSettings(settings);

            // The child is parsed only if its key is present, so settings without that entry leave
            // the control's current state unchanged.
            if (TopControl is IWorkspaceDynamicSettingsObject &&
                settings.ChildrenKeys.Contains(TopControl.Name))
            {
                (TopControl as IWorkspaceDynamicSettingsObject)
                    .ParseWorkspaceDynamicSettings(settings.Children[TopControl.Name]);
            }

            if (BottomControl is IWorkspaceDynamicSettingsObject &&
                settings.ChildrenKeys.Contains(BottomControl.Name))
            {
                (BottomControl as IWorkspaceDynamicSettingsObject)
                    .ParseWorkspaceDynamicSettings(settings.Children[BottomControl.Name]);
            }
        }

        public override void UpdateForm()
        {
            // Controls that do not implement ITimedUpdateControl are not refreshed here.
            if (TopControl is ITimedUpdateControl)
            {
                (TopControl as ITimedUpdateControl).UpdateControl();
            }

            if (BottomControl is ITimedUpdateControl)
            {
                (BottomControl as ITimedUpdateControl).UpdateControl();
            }
        }

        public override void SetControlsEnabled(bool enabled)
        {
            base.SetControlsEnabled(enabled);
            // Disabling the panel also disables both hosted controls, since they are its children.
            StatisticsTableLayoutPanel.Enabled = enabled;
        }

        /// <summary>
        /// VisibleChanged fires on hiding as well as showing, so Read runs on every change of
        /// visibility.
        /// </summary>
        private void StatisticsForm_VisibleChanged(object sender, EventArgs e)
        {
            if (TopControl is IStatisticsControl)
            {
                (TopControl as IStatisticsControl).Read();
            }

            if (BottomControl is IStatisticsControl)
            {
                (BottomControl as IStatisticsControl).Read();
            }
        }
    }
}
