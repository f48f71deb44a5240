/*
 * Builds the main device window as a three-column table: a left column with a power area docked
 * above a top-down flow panel, and center and right flow panels that split the remaining width
 * equally. Callers place their controls through the Set and Add methods. Each of these methods
 * also registers the control in the base form's timed-update list and, when it carries settings,
 * with the base form's custom settings handling. Device connection enables all four areas, and
 * disconnection disables them, queuing the changes onto the UI thread when needed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Devices;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Main
{
    public class StandardLayoutMinusInfoMainVFPForm : MainVFPForm
    {
        #region Private Variables
        /// <summary>
        /// Designer component container; it stays null here, so Dispose only disposes it if
        /// something has assigned it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Protected Variables
        /// <summary>
        /// Protected so derived forms can reach the four placement areas directly.
        /// </summary>
        protected System.Windows.Forms.Panel PowerPanel;
        protected AEFlowLayoutPanel RightFlowLayoutPanel;
        protected AEFlowLayoutPanel CenterFlowLayoutPanel;
        protected AEFlowLayoutPanel LeftFlowPanelLayout;
        #endregion

        #region Public - Constructors
        public StandardLayoutMinusInfoMainVFPForm(AEDevice _device) : base(_device)
        {
            // Runs after the base constructor, so the base form's own buttons and monitor control,
            // which InitializeComponent adjusts, already exist.
            InitializeComponent();
        }
        #endregion

        #region Public - Methods

        #region Form Authoring Methods
        /// <summary>
        /// This is meant to be the primary way a new project is created and controls are placed on this form
        /// </summary>
        /// <param name="control">
        /// The control being added
        /// </param>
        public virtual void SetPowerPanelControl(UserControl control)
        {
            // Registration for timed updates and settings happens before the control is placed and
            // filled into the power panel.
            if (control is ITimedUpdateControl)
            {
                updateControls.Add(control as ITimedUpdateControl);
            }

            if (control is IWorkspaceDynamicSettingsControl)
            {
                // The control is registered through the interface, as in the right column.
                AddCustomSettingsControl(control as IWorkspaceDynamicSettingsControl);
            }
            // Added straight to the panel's Controls rather than through a flow panel, then docked
            // to fill the power area, which the designer makes 92 pixels high.
            PowerPanel.Controls.Add(control);
            control.Dock = System.Windows.Forms.DockStyle.Fill;
        }
        
        /// <summary>
        /// This is meant to be the primary way a new project is created and controls are placed on this form
        /// </summary>
        /// <param name="control">
        /// The control being added
        /// </param>
        public virtual void AddLeftPanelControl(UserControl control)
        {
            if (control is ITimedUpdateControl)
            {
                updateControls.Add(control as ITimedUpdateControl);
            }

            // Only controls deriving from AECustomSettingsBaseUserControl are registered for
            // settings here. A control that only implements IWorkspaceDynamicSettingsControl is
            // placed but not registered, unlike in the power panel and right column.
            if (control is AECustomSettingsBaseUserControl)
            {
                AddCustomSettingsControl((AECustomSettingsBaseUserControl)control);
            }

            LeftFlowPanelLayout.AddControl(control, WidthAdjust.FullWidth);
        }

        /// <summary>
        /// This is meant to be the primary way a new project is created and controls are placed on this form
        /// </summary>
        /// <param name="control">
        /// The control being added
        /// </param>
        public virtual void AddCenterPanelControl(UserControl control, WidthAdjust widthAdjust = WidthAdjust.FullWidth)
        {
            if (control is ITimedUpdateControl)
            {
                updateControls.Add(control as ITimedUpdateControl);
            }

            // Uses the same class-based settings check as the left column.
            if (control is AECustomSettingsBaseUserControl)
            {
                AddCustomSettingsControl((AECustomSettingsBaseUserControl)control);
            }

            // Width handling is left to the caller and defaults to the full width of the scrolling
            // center column.
            CenterFlowLayoutPanel.AddControl(control, widthAdjust);
        }

        /// <summary>
        /// This is meant to be the primary way a new project is created and controls are placed on this form
        /// </summary>
        /// <param name="control">
        /// The control being added
        /// </param>
        public virtual void AddRightPanelControl(Control control, WidthAdjust widthAdjust = WidthAdjust.FullWidth)
        {
            // Accepts any Control, not only a UserControl, unlike the other placement methods.
            if(control is ITimedUpdateControl)
            {
                updateControls.Add(control as ITimedUpdateControl);
            }

            if(control is IWorkspaceDynamicSettingsControl)
            {
                AddCustomSettingsControl(control as IWorkspaceDynamicSettingsControl);
            }

            // A Fill dock is replaced with a fixed height taken from the right column at the time
            // of the call, less 3 pixels; with the designer height of 558 that gives 555. The
            // height is not updated if the column later resizes.
            if(control.Dock == DockStyle.Fill)
            {
                control.Dock = DockStyle.None;
                control.Height = RightFlowLayoutPanel.Height - 3;
            }
            RightFlowLayoutPanel.AddControl(control, widthAdjust);
        }
        #endregion

        #endregion

        #region Protected Methods
        /// <summary>
        /// Want to have all device controls reenabled (or defaulted enabled) here
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Device_Connected(object sender, EventArgs e)
        {
            // The base handler runs first, and then the four areas are enabled directly on the
            // calling thread.
            base.Device_Connected(sender, e);
            LeftFlowPanelLayout.Enabled = true;
            CenterFlowLayoutPanel.Enabled = true;
            RightFlowLayoutPanel.Enabled = true;
            PowerPanel.Enabled = true;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Want to have all device controls have their control disabled here
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Device_Disconnected(object sender, EventArgs e)
        {
            base.Device_Disconnected(sender, e);
            // When this is raised off the UI thread, each Enabled change is queued with
            // BeginInvoke, so the method can return before the areas are actually disabled.
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)(() => LeftFlowPanelLayout.Enabled = false));
                this.BeginInvoke((MethodInvoker)(() => CenterFlowLayoutPanel.Enabled = false));
                this.BeginInvoke((MethodInvoker)(() => RightFlowLayoutPanel.Enabled = false));
                this.BeginInvoke((MethodInvoker)(() => PowerPanel.Enabled = false));
            }
            else
            {
                LeftFlowPanelLayout.Enabled = false;
                CenterFlowLayoutPanel.Enabled = false;
                RightFlowLayoutPanel.Enabled = false;
                PowerPanel.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PowerPanel = new System.Windows.Forms.Panel();
            this.RightFlowLayoutPanel = new VFP.Forms.BaseControls.AEFlowLayoutPanel();
            this.CenterFlowLayoutPanel = new VFP.Forms.BaseControls.AEFlowLayoutPanel();
            this.LeftFlowPanelLayout = new VFP.Forms.BaseControls.AEFlowLayoutPanel();
            this.StandardTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.LeftContainerPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.AEModePictureBox)).BeginInit();
            this.StandardTableLayoutPanel.SuspendLayout();
            this.LeftContainerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ConnectDisconnectButton
            // 
            this.ConnectDisconnectButton.FlatAppearance.BorderSize = 0;
            // 
            // TimedReadButton
            // 
            this.TimedReadButton.FlatAppearance.BorderSize = 0;
            // 
            // CommunicationSettingsButton
            // 
            this.CommunicationSettingsButton.FlatAppearance.BorderSize = 0;
            // 
            // SimpleMonitorUserControl
            // 
            this.SimpleMonitorUserControl.CommDetailsVisible = true;
            this.SimpleMonitorUserControl.Location = new System.Drawing.Point(3, 643);
            this.SimpleMonitorUserControl.LockIconVisible = true;
            this.SimpleMonitorUserControl.LoggingIconVisible = true;
            this.SimpleMonitorUserControl.Margin = new System.Windows.Forms.Padding(5);
            this.SimpleMonitorUserControl.ReadTimerStatusVisible = true;
            this.SimpleMonitorUserControl.Size = new System.Drawing.Size(994, 24);
            // 
            // PowerPanel
            // 
            this.PowerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.PowerPanel.Location = new System.Drawing.Point(0, 0);
            this.PowerPanel.Name = "PowerPanel";
            this.PowerPanel.Padding = new System.Windows.Forms.Padding(2);
            this.PowerPanel.Size = new System.Drawing.Size(200, 92);
            this.PowerPanel.TabIndex = 8;
            // 
            // RightFlowLayoutPanel
            // 
            this.RightFlowLayoutPanel.Alignment = VFP.Forms.Common.PanelAlignment.None;
            this.RightFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.RightFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RightFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.RightFlowLayoutPanel.Location = new System.Drawing.Point(602, 2);
            this.RightFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.RightFlowLayoutPanel.Name = "RightFlowLayoutPanel";
            this.RightFlowLayoutPanel.Size = new System.Drawing.Size(390, 558);
            this.RightFlowLayoutPanel.TabIndex = 12;
            this.RightFlowLayoutPanel.WrapContents = true;
            // 
            // CenterFlowLayoutPanel
            // 
            this.CenterFlowLayoutPanel.Alignment = VFP.Forms.Common.PanelAlignment.None;
            this.CenterFlowLayoutPanel.AutoScroll = true;
            this.CenterFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CenterFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CenterFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.CenterFlowLayoutPanel.Location = new System.Drawing.Point(208, 2);
            this.CenterFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.CenterFlowLayoutPanel.Name = "CenterFlowLayoutPanel";
            this.CenterFlowLayoutPanel.Size = new System.Drawing.Size(390, 558);
            this.CenterFlowLayoutPanel.TabIndex = 11;
            this.CenterFlowLayoutPanel.WrapContents = true;
            // 
            // LeftFlowPanelLayout
            // 
            this.LeftFlowPanelLayout.Alignment = VFP.Forms.Common.PanelAlignment.None;
            this.LeftFlowPanelLayout.AutoScroll = true;
            this.LeftFlowPanelLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.LeftFlowPanelLayout.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.LeftFlowPanelLayout.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.LeftFlowPanelLayout.Location = new System.Drawing.Point(0, 128);
            this.LeftFlowPanelLayout.Margin = new System.Windows.Forms.Padding(3, 3, 3, 30);
            this.LeftFlowPanelLayout.Name = "LeftFlowPanelLayout";
            this.LeftFlowPanelLayout.Size = new System.Drawing.Size(200, 428);
            this.LeftFlowPanelLayout.TabIndex = 10;
            this.LeftFlowPanelLayout.WrapContents = false;
            // 
            // StandardTableLayoutPanel
            // 
            this.StandardTableLayoutPanel.ColumnCount = 3;
            this.StandardTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.StandardTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.StandardTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.StandardTableLayoutPanel.Controls.Add(this.LeftContainerPanel, 0, 0);
            this.StandardTableLayoutPanel.Controls.Add(this.RightFlowLayoutPanel, 2, 0);
            this.StandardTableLayoutPanel.Controls.Add(this.CenterFlowLayoutPanel, 1, 0);
            this.StandardTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StandardTableLayoutPanel.Location = new System.Drawing.Point(3, 81);
            this.StandardTableLayoutPanel.Name = "StandardTableLayoutPanel";
            this.StandardTableLayoutPanel.RowCount = 1;
            this.StandardTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.StandardTableLayoutPanel.Size = new System.Drawing.Size(994, 562);
            this.StandardTableLayoutPanel.TabIndex = 13;
            // 
            // LeftContainerPanel
            // 
            this.LeftContainerPanel.Controls.Add(this.PowerPanel);
            this.LeftContainerPanel.Controls.Add(this.LeftFlowPanelLayout);
            this.LeftContainerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LeftContainerPanel.Location = new System.Drawing.Point(3, 3);
            this.LeftContainerPanel.Name = "LeftContainerPanel";
            this.LeftContainerPanel.Size = new System.Drawing.Size(200, 556);
            this.LeftContainerPanel.TabIndex = 14;
            // 
            // StandardLayoutMinusInfoMainVFPForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1000, 670);
            this.CloseBox = true;
            this.Controls.Add(this.StandardTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(3);
            this.MinimumSize = new System.Drawing.Size(900, 650);
            this.Name = "StandardLayoutMinusInfoMainVFPForm";
            this.Padding = new System.Windows.Forms.Padding(3, 23, 3, 3);
            this.Text = "RFMainVFPForm";
            this.Controls.SetChildIndex(this.SimpleMonitorUserControl, 0);
            this.Controls.SetChildIndex(this.StandardTableLayoutPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.AEModePictureBox)).EndInit();
            this.StandardTableLayoutPanel.ResumeLayout(false);
            this.LeftContainerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// Three-column table whose first column uses the default column style while the center and
        /// right columns take 50 percent each.
        /// </summary>
        private TableLayoutPanel StandardTableLayoutPanel;
        /// <summary>
        /// Holds the power panel docked at the top and the left flow panel docked at the bottom of
        /// the first column.
        /// </summary>
        private Panel LeftContainerPanel;
    }
}
