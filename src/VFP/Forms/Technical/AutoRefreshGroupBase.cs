using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Forms.Technical;

namespace VFP.Forms.Technical
{
    /// <summary>
    /// A custom control that represents an AEGroupBox with a Auto Refresh checkbox, a manual refresh button, and a flow layout panel
    /// </summary>
    public class AutoRefreshGroupBase : AECustomSettingsBaseUserControl, ITimedUpdateControl, ITechnicalPageControl
    {
        private IContainer components;
        protected Panel RefreshManagementPanel;
        protected AEButton RefreshButton;
        protected AECheckBox AutoRefreshCheckBox;
        private AEGroupBox AutoRefreshGroupBox;
        protected FlowLayoutPanel AutoRefreshFlowLayoutPanel;

        /// <summary>
        /// The width of the embedded flow layout panel
        /// </summary>
        public new int Width
        {
            get
            {
                return AutoRefreshFlowLayoutPanel.Width;
            }
            set
            {
                // Only the children are resized, each to the value minus 6; for example, 400 gives
                // 394. The flow panel's own width is left to its AutoSize.
                foreach (Control c in AutoRefreshFlowLayoutPanel.Controls)
                {
                    c.Width = value - 6;
                }
            }
        }

        /// <summary>
        /// Constructor.  Dummy initialization for the designer
        /// </summary>
        public AutoRefreshGroupBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Add a control to the embedded FlowLayoutPanel of the this custom control.
        /// Adding it with the correct alignment and (if, needed) the correct width
        /// </summary>
        /// <param name="control">The control to add</param>
        public virtual void AddControl(Control control)
        {
            AutoRefreshFlowLayoutPanel.Controls.Add(control);
            //Set the size of the added control so that it fits whithin the size of the flowlayout panel
            if (control.Width < AutoRefreshFlowLayoutPanel.Width - AutoRefreshFlowLayoutPanel.Padding.Left - AutoRefreshFlowLayoutPanel.Padding.Right - control.Margin.Left - control.Margin.Right)
            {
                // Controls are only widened, never narrowed. For example, a 391-wide panel with no
                // padding and child margins of 3 on each side widens a narrower child to 385.
                control.Width = AutoRefreshFlowLayoutPanel.Width - AutoRefreshFlowLayoutPanel.Padding.Left - AutoRefreshFlowLayoutPanel.Padding.Right - control.Margin.Left - control.Margin.Right;
            }
            // Children that carry settings are nested under their ControlName so they are saved
            // and restored with this group.
            if (control is AECustomSettingsBaseUserControl)
            {
                AECustomSettingsBaseUserControl customControl = (AECustomSettingsBaseUserControl)control;
                Settings.SetChild(customControl.ControlName, customControl.Settings);
            }
        }

        /// <summary>
        /// Read method from ITechnicalPageControl
        /// </summary>
        public virtual void Read()
        {
            // Each child is refreshed once. A child that is both kinds gets UpdateControl rather
            // than Read, so a nested group reads only when its own Auto Refresh box is checked.
            foreach (Control c in AutoRefreshFlowLayoutPanel.Controls)
            {
                if (c is ITimedUpdateControl)
                {
                    (c as ITimedUpdateControl).UpdateControl();
                }
                else if (c is ITechnicalPageControl)
                {
                    (c as ITechnicalPageControl).Read();
                }
            }
        }

        /// <summary>
        /// Update method from ITimedUpdateControl
        /// </summary>
        public virtual void UpdateControl()
        {
            // Timer updates are skipped while Auto Refresh is unchecked; Read and the Refresh
            // button still refresh regardless.
            if (AutoRefreshCheckBox.Checked)
            {
                Read();
            }
        }

        /// <summary>
        /// Event handler hooked up to the Click event of the manual refresh button.
        /// Updates only this control complex
        /// 
        /// Can be used as base when overriding
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event parameters</param>
        protected virtual void RefreshButton_Click(object sender, System.EventArgs e)
        {
            Read();
        }

        /// <summary>
        /// Keeps the refresh buttons 10 px below the flow panel as it grows. Anchored to the bottom
        /// of the auto-sized group box instead, they push it down again on every layout under Mono,
        /// and the box grows without end.
        /// </summary>
        protected virtual void AutoRefreshFlowLayoutPanel_SizeChanged(object sender, System.EventArgs e)
        {
            RefreshManagementPanel.Top = AutoRefreshFlowLayoutPanel.Bottom + 10;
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
            RefreshManagementPanel = new Panel();
            RefreshButton = new AEButton();
            AutoRefreshCheckBox = new AECheckBox();
            AutoRefreshGroupBox = new AEGroupBox();
            AutoRefreshFlowLayoutPanel = new FlowLayoutPanel();
            RefreshManagementPanel.SuspendLayout();
            AutoRefreshGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // RefreshManagementPanel
            // 
            RefreshManagementPanel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            RefreshManagementPanel.Controls.Add(RefreshButton);
            RefreshManagementPanel.Controls.Add(AutoRefreshCheckBox);
            RefreshManagementPanel.Location = new Point(222, 88);
            RefreshManagementPanel.Name = "RefreshManagementPanel";
            RefreshManagementPanel.Size = new Size(178, 30);
            RefreshManagementPanel.TabIndex = 1;
            // 
            // RefreshButton
            // 
            RefreshButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            RefreshButton.Location = new Point(100, 4);
            RefreshButton.Name = "RefreshButton";
            RefreshButton.Size = new Size(75, 23);
            RefreshButton.TabIndex = 1;
            RefreshButton.Text = "Refresh";
            RefreshButton.UseVisualStyleBackColor = false;
            RefreshButton.Click += new System.EventHandler(RefreshButton_Click);
            // 
            // AutoRefreshCheckBox
            // 
            AutoRefreshCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            AutoRefreshCheckBox.AutoSize = true;
            AutoRefreshCheckBox.Location = new Point(-1, 5);
            AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
            AutoRefreshCheckBox.Size = new Size(95, 19);
            AutoRefreshCheckBox.TabIndex = 0;
            AutoRefreshCheckBox.Text = "Auto Refresh";
            AutoRefreshCheckBox.UseVisualStyleBackColor = true;
            // 
            // AutoRefreshGroupBox
            // 
            AutoRefreshGroupBox.AutoSize = true;
            AutoRefreshGroupBox.BorderWidth = 1f;
            AutoRefreshGroupBox.Controls.Add(AutoRefreshFlowLayoutPanel);
            AutoRefreshGroupBox.Controls.Add(RefreshManagementPanel);
            AutoRefreshGroupBox.Location = new Point(0, 0);
            AutoRefreshGroupBox.MinimumSize = new Size(400, 0);
            AutoRefreshGroupBox.Name = "AutoRefreshGroupBox";
            AutoRefreshGroupBox.Padding = new Padding(3, 3, 3, 30);
            AutoRefreshGroupBox.Size = new Size(403, 121);
            AutoRefreshGroupBox.TabIndex = 2;
            AutoRefreshGroupBox.TabStop = false;
            // 
            // AutoRefreshFlowLayoutPanel
            // 
            AutoRefreshFlowLayoutPanel.AutoSize = true;
            AutoRefreshFlowLayoutPanel.FlowDirection = FlowDirection.TopDown;
            AutoRefreshFlowLayoutPanel.Location = new Point(6, 8);
            AutoRefreshFlowLayoutPanel.Margin = new Padding(3, 3, 3, 0);
            AutoRefreshFlowLayoutPanel.Name = "AutoRefreshFlowLayoutPanel";
            AutoRefreshFlowLayoutPanel.Size = new Size(391, 70);
            AutoRefreshFlowLayoutPanel.TabIndex = 2;
            AutoRefreshFlowLayoutPanel.SizeChanged += new System.EventHandler(AutoRefreshFlowLayoutPanel_SizeChanged);
            // 
            // AutoRefreshGroupBase
            // 
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ControlName = "AutoRefreshGroupBase";
            Controls.Add(AutoRefreshGroupBox);
            Name = "AutoRefreshGroupBase";
            Size = new Size(406, 124);
            RefreshManagementPanel.ResumeLayout(false);
            RefreshManagementPanel.PerformLayout();
            AutoRefreshGroupBox.ResumeLayout(false);
            AutoRefreshGroupBox.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
