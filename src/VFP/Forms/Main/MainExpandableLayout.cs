/*
 * Groups child controls under a clickable title that shows or hides them, and forwards timed
 * updates and workspace settings to those children. Controls enter through AddControl into the
 * AEFlowLayoutPanel. UpdateControl passes updates on only while the layout is expanded and
 * visible. ParseWorkspaceDynamicSettings first gives each settings-aware child the node stored
 * under its ControlName, then restores this layout's own Expanded flag.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Workspace;

namespace VFP.Forms.Main
{
    public partial class MainExpandableLayout : AECustomSettingsBaseUserControl, ITimedUpdateControl
    {
        #region Properties
        public override string Text
        {
            get
            {
                return TitleLabel.Text;
            }
            set
            {
                TitleLabel.Text = value;
                // Becomes the settings key, for example "Power Supply" gives
                // "ExpandablePowerSupply". It replaces the constructor's "ExpandableLayout". Null
                // is not accepted because Replace is called on the value.
                ControlName = "Expandable" + value.Replace(" ", "");
            }
        }

        public ControlCollection PanelControls
        {
            get
            {
                return FlowLayoutPanel.PanelControls;
            }
        }

        /// <summary>
        /// No height is set here; resizing is left to the AutoSize and GrowAndShrink settings from
        /// the designer. Settings only holds an "Expanded" entry once this setter has run, since
        /// the constructor does not call it.
        /// </summary>
        public bool Expanded
        {
            get
            {
                return expanded;
            }
            set
            {
                expanded = value;

                FlowLayoutPanel.Visible = value;

                if (value)
                {
                    ExpandCollapseButton.BackgroundImage = Properties.Resources.Collapse;
                }
                else
                {
                    ExpandCollapseButton.BackgroundImage = Properties.Resources.Expand;
                }

                Settings.SetValue("Expanded", expanded.ToString());
            }
        }
        /// <summary>
        /// Starts true, which matches the Collapse image the designer gives the button.
        /// </summary>
        private bool expanded = true;
        #endregion

        #region Constructors
        public MainExpandableLayout()
        {
            InitializeComponent();

            ControlName = "ExpandableLayout";
        }
        #endregion

        #region Methods

        public virtual void AddControl(Control control, WidthAdjust widthAdjust = WidthAdjust.None)
        {
            FlowLayoutPanel.AddControl(control, widthAdjust);
        }

        public virtual void UpdateControl()
        {
            // A collapsed or hidden layout skips its whole subtree, so nested children are not
            // refreshed until it is shown again.
            if (!Expanded || !Visible)
            {
                return;
            }

            foreach (Control control in FlowLayoutPanel.PanelControls)
            {
                if (control is ITimedUpdateControl)
                {
                    (control as ITimedUpdateControl).UpdateControl();
                }
            }
        }

        public override void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            // Children are matched by ControlName. A child without an entry in settings.Children
            // keeps its current state.
            foreach (Control control in FlowLayoutPanel.PanelControls)
            {
                if (control is IWorkspaceDynamicSettingsControl)
                {
                    IWorkspaceDynamicSettingsControl dynamicControl = (IWorkspaceDynamicSettingsControl)control;
                    if (settings.Children.Keys.Contains(dynamicControl.ControlName))
                    {
                        dynamicControl.ParseWorkspaceDynamicSettings(settings.Children[dynamicControl.ControlName]);
                    }
                }
            }

            // Applied after the children, and only when the key exists and parses as a boolean.
            if (settings.Values.ContainsKey("Expanded") && bool.TryParse(settings.Values["Expanded"], out bool expand))
            {
                Expanded = expand;
            }
        }

        #endregion

        #region Events

        private void ExpandCollapseButton_Click(object sender, EventArgs e)
        {
            Expanded = !Expanded;
        }

        private void TitleLabel_Click(object sender, EventArgs e)
        {
            Expanded = !expanded;
        }

        #endregion
    }
}
