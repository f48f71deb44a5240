/*
 * Builds the main device window: a strip of device labels, a three-column table (left column with
 * a power panel above a top-down flow panel, a center flow panel, and a right panel), and a bottom
 * panel for a compact basic view. The device constructor fills the labels from the device's
 * getters and adds a view-toggle button that stays hidden until AddBasicViewControl supplies a
 * control. The Add and Set methods register each control for timed updates and custom settings
 * before placing it. The BasicView property swaps between the two layouts and saves the choice to
 * Settings, and ParseWorkspaceDynamicSettings restores it. OnSizeChanged remembers the last size
 * for each layout, and the connect and disconnect handlers enable or disable the panels on the UI
 * thread.
 */
namespace VFP.Forms.Main
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using VFP.Devices;
    using VFP.Forms.BaseControls;
    using VFP.Forms.Common;
    using VFP.Workspace;

    /// <summary>
    /// Defines the <see cref="StandardLayoutMainVFPForm" />.
    /// </summary>
    public class StandardLayoutMainVFPForm : MainVFPForm
    {
        /// <summary>
        /// Defines the device.
        /// </summary>
        private IStandardLayoutMainVFP device;

        /// <summary>
        /// Defines the basic view control.
        /// </summary>
        protected Control BasicViewControl;

        /// <summary>
        /// Defines the basic view button.
        /// </summary>
        protected AEButton BasicViewButton = new AEButton();

        /// <summary>
        /// Gets a value indicating whether basic view.
        /// </summary>
        protected bool BasicView
        {
            get
            {
                // Returns false while the panel does not exist yet, so OnSizeChanged and
                // UpdateForm can ask for the mode before InitializeComponent has created it.
                if (this.BasicViewPanel == null)
                {
                    return false;
                }
                return this.BasicViewPanel.Visible;
            }

            set
            {
                // The choice is written to Settings before the layout changes, so both a button
                // click and a restore from workspace settings store the new mode.
                Settings.SetValue("BasicView", value.ToString(), -1);
                if (value)
                {
                    this.BasicViewPanel.Show();
                    this.StandardTableLayoutPanel.Hide();
                    this.DeviceInfoPanel.Hide();
                    this.BasicViewPanel.BringToFront();
                    // Minimum height is the menu strip, top buttons, basic panel and monitor
                    // heights plus the vertical padding (28 + 4 from InitializeComponent). The
                    // width floor is 900.
                    this.MinimumSize = new Size(900, this.MainVFPMenuStrip.Height + this.TopButtonsTableLayoutPanel.Height + this.BasicViewPanel.Height + this.SimpleMonitorUserControl.Height + this.Padding.Top + this.Padding.Bottom);
                    // Setting maximum height equal to minimum height locks the height, so in basic
                    // view the user can only resize the width.
                    this.MaximumSize = new Size(int.MaxValue, this.MinimumSize.Height);
                    // Restores only the width from the last basic-view session, because the height
                    // is fixed by the limits above. Before any basic-view session this width is 0,
                    // and the 900 minimum clamps it to 900.
                    this.Width = this.LastBasicViewSize.Width;
                    this.BasicViewButton.BackgroundImage = Properties.Resources.FullView;
                    this.StandardButtonToolTip.SetToolTip(this.BasicViewButton, "Full View");
                }
                else
                {
                    // Captured before anything is hidden or resized. Once BasicViewPanel is
                    // hidden, BasicView reads false, so resizes caused by the new limits would
                    // overwrite LastFullViewSize in OnSizeChanged.
                    Size fullViewSize = this.LastFullViewSize;
                    this.BasicViewPanel.Hide();
                    this.StandardTableLayoutPanel.Show();
                    this.DeviceInfoPanel.Show();
                    // A 0,0 maximum removes the height lock set for basic view.
                    this.MaximumSize = new Size(0, 0);
                    this.MinimumSize = new Size(900, 650);
                    this.Size = fullViewSize;
                    this.BasicViewButton.BackgroundImage = Properties.Resources.BasicView;
                    this.StandardButtonToolTip.SetToolTip(this.BasicViewButton, "Basic View");
                }
            }
        }

        /// <summary>
        /// Defines the last full view size.
        /// </summary>
        public Size LastFullViewSize;

        /// <summary>
        /// Defines the last basic view size.
        /// </summary>
        public Size LastBasicViewSize;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        private AELabel DNSNameLabel;

        private AELabel FirmwareNumberLabel;

        private AELabel PartNumberLabel;

        private AELabel SerialNumberLabel;

        private AELabel MaxPowerLabel;

        private AELabel DeviceNameLabel;

        protected Panel PowerPanel;

        protected Panel RightPanel;

        protected AEFlowLayoutPanel CenterFlowLayoutPanel;

        protected Panel DeviceInfoPanel;

        protected AEFlowLayoutPanel LeftFlowPanelLayout;

        private TableLayoutPanel StandardTableLayoutPanel;

        private Panel LeftContainerPanel;

        /// <summary>
        /// The Visible state of this panel is what BasicView reports, so this panel is the only
        /// record of the current mode.
        /// </summary>
        private Panel BasicViewPanel;

        /// <summary>
        /// Initializes a new instance of the <see cref="StandardLayoutMainVFPForm"/> class.
        /// </summary>
        public StandardLayoutMainVFPForm()
        {
            // The parameterless constructor leaves device null and does not call
            // SetupDeviceDetails.
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StandardLayoutMainVFPForm"/> class.
        /// </summary>
        /// <param name="_device">The device<see cref="AEDevice"/>.</param>
        public StandardLayoutMainVFPForm(AEDevice _device) : base(_device)
        {
            this.InitializeComponent();
            this.device = _device;
            this.BasicViewButton.BackgroundImage = Properties.Resources.BasicView;
            this.BasicViewButton.BackgroundImageLayout = ImageLayout.Center;
            this.BasicViewButton.Size = new Size(25, 25);
            this.BasicViewButton.Click += this.BasicViewButton_Click;
            this.StandardButtonToolTip.SetToolTip(this.BasicViewButton, "Basic View");
            // Using ColumnCount as the column index places the button after the existing top
            // buttons.
            this.TopButtonsTableLayoutPanel.Controls.Add(this.BasicViewButton, this.TopButtonsTableLayoutPanel.ColumnCount, 0);
            // Stays hidden until AddBasicViewControl supplies something to show, so the toggle
            // never opens an empty basic view.
            this.BasicViewButton.Visible = false;
            // Must run after device is assigned, because it reads every value from it.
            this.SetupDeviceDetails();
        }

        /// <summary>
        /// The SetupDeviceDetails.
        /// </summary>
        protected virtual void SetupDeviceDetails()
        {
            // One string buffer is reused through ref for every getter. Each label takes whatever
            // the buffer holds after its call.
            string StringResult = "";
            int IntResult = 0;
            this.device.GetPowerSupplyType(ref StringResult);
            this.DeviceNameLabel.Text = StringResult;
            this.device.GetPowerSupplySize(ref StringResult);
            // A supply size of "500" displays as "500W".
            this.MaxPowerLabel.Text = StringResult + "W";
            this.device.GetSerialNumber(ref IntResult);
            // A serial number of 1234 displays as "SN1234".
            this.SerialNumberLabel.Text = string.Format("SN{0}", IntResult);
            this.device.GetPartNumber(ref StringResult);
            this.PartNumberLabel.Text = StringResult;
            this.device.GetMainAppFirmwareNumber(ref StringResult);
            this.FirmwareNumberLabel.Text = StringResult;
            this.device.GetMainAppRevisionNumber(ref StringResult);
            // The revision is appended to the firmware number with no separator.
            this.FirmwareNumberLabel.Text += StringResult;
            this.device.GetPowerSupplyName(ref StringResult);
            this.DNSNameLabel.Text = StringResult;
        }

        /// <summary>
        /// The SetPowerPanelControl.
        /// </summary>
        /// <param name="control">The control<see cref="UserControl"/>.</param>
        public virtual void SetPowerPanelControl(UserControl control)
        {
            // Registration runs before the null check, so updateControls and the custom settings
            // receive the control before it is placed.
            if (control is ITimedUpdateControl)
            {
                this.updateControls.Add(control as ITimedUpdateControl);
            }

            if (control is IWorkspaceDynamicSettingsControl)
            {
                this.AddCustomSettingsControl((AECustomSettingsBaseUserControl)control);
            }

            if (control != null)
            {
                // Layout is suspended on both the form and the control while the 6 by 13 font
                // baseline is set, so WinForms scales the control against the form's font once,
                // when it is added.
                this.SuspendLayout();
                control.SuspendLayout();
                control.AutoScaleMode = AutoScaleMode.Font;
                control.AutoScaleDimensions = new SizeF(6F, 13F);
                this.PowerPanel.Controls.Add(control);
                control.ResumeLayout();
                this.ResumeLayout();
            }

            // Fills the power panel at the top of the left column.
            control.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// The AddLeftPanelControl.
        /// </summary>
        /// <param name="control">The control<see cref="Control"/>.</param>
        public virtual void AddLeftPanelControl(Control control)
        {
            if (control is ITimedUpdateControl)
            {
                this.updateControls.Add(control as ITimedUpdateControl);
            }

            if (control is AECustomSettingsBaseUserControl)
            {
                this.AddCustomSettingsControl((AECustomSettingsBaseUserControl)control);
            }

            // Left-column controls always take full width in the top-down flow.
            this.LeftFlowPanelLayout.AddControl(control, WidthAdjust.FullWidth);
        }

        /// <summary>
        /// The AddCenterPanelControl.
        /// </summary>
        /// <param name="control">The control<see cref="Control"/>.</param>
        /// <param name="widthAdjust">The widthAdjust<see cref="WidthAdjust"/>.</param>
        public virtual void AddCenterPanelControl(Control control, WidthAdjust widthAdjust = WidthAdjust.FullWidth)
        {
            if (control is ITimedUpdateControl)
            {
                this.updateControls.Add(control as ITimedUpdateControl);
            }

            if (control is AECustomSettingsBaseUserControl)
            {
                this.AddCustomSettingsControl((AECustomSettingsBaseUserControl)control);
            }

            // widthAdjust defaults to FullWidth and lets callers place narrower controls side by
            // side in the wrapping center flow.
            this.CenterFlowLayoutPanel.AddControl(control, widthAdjust);
        }

        /// <summary>
        /// The AddRightPanelControl.
        /// </summary>
        /// <param name="control">The control<see cref="Control"/>.</param>
        /// <param name="widthAdjust">The widthAdjust<see cref="WidthAdjust"/>.</param>
        public virtual void AddRightPanelControl(Control control, WidthAdjust widthAdjust = WidthAdjust.FullWidth)
        {
            if (control is ITimedUpdateControl)
            {
                this.updateControls.Add(control as ITimedUpdateControl);
            }

            if (control is IWorkspaceDynamicSettingsControl)
            {
                // Passes the control through the interface overload of AddCustomSettingsControl.
                this.AddCustomSettingsControl((IWorkspaceDynamicSettingsControl)control);
            }

            // Only UserControls get the font scaling baseline. Other controls are added as they
            // are.
            if (control is UserControl)
            {
                this.SuspendLayout();
                control.SuspendLayout();
                (control as UserControl).AutoScaleMode = AutoScaleMode.Font;
                (control as UserControl).AutoScaleDimensions = new SizeF(6F, 13F);
                control.ResumeLayout();
                this.ResumeLayout();
            }

            // Added without a Dock setting, so the control keeps its own position and size inside
            // the right panel.
            this.RightPanel.Controls.Add(control);
        }

        /// <summary>
        /// The AddBasicViewControl.
        /// </summary>
        /// <param name="control">The control<see cref="Control"/>.</param>
        public virtual void AddBasicViewControl(Control control)
        {
            // Only the most recently added control is kept here and refreshed by UpdateForm.
            // Controls added earlier stay in the panel but are no longer updated.
            this.BasicViewControl = control;
            this.BasicViewPanel.Controls.Add(control);
            // Top docking stacks the controls, and the auto-sized panel grows to fit them.
            // BasicView uses this panel height to compute the window height.
            control.Dock = DockStyle.Top;
            this.BasicViewButton.Show();
        }

        /// <summary>
        /// The ParseWorkspaceDynamicSettings.
        /// </summary>
        /// <param name="settings">The settings<see cref="WorkspaceDynamicSettings"/>.</param>
        public override void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            // Base settings are applied first, then the view mode.
            base.ParseWorkspaceDynamicSettings(settings);

            bool result;
            // A missing key or an unparsable value leaves the current view as it is. A parsed
            // value goes through the setter and is saved again.
            if (settings.ValueKeys.Contains("BasicView"))
            {
                if (bool.TryParse(settings.Values["BasicView"], out result))
                {
                    this.BasicView = result;
                }
            }
        }

        /// <summary>
        /// The BasicViewButton_Click.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        protected virtual void BasicViewButton_Click(object sender, EventArgs e)
        {
            // The view toggles around the panel's current visibility.
            this.BasicView = !this.BasicView;
        }

        /// <summary>
        /// The OnSizeChanged.
        /// </summary>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Records the new size in the slot for the current mode, so switching modes returns
            // each layout to its last size.
            if (this.BasicView)
            {
                this.LastBasicViewSize = this.Size;
            }
            else
            {
                this.LastFullViewSize = this.Size;
            }
        }

        /// <summary>
        /// The Device_Connected.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        protected override void Device_Connected(object sender, EventArgs e)
        {
            base.Device_Connected(sender, e);
            // Device events can arrive off the UI thread. BeginInvoke queues each step on the UI
            // thread in order and returns without waiting.
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)(() => { this.DeviceInfoPanel.Enabled = true; }));
                this.BeginInvoke((MethodInvoker)(() => { this.LeftFlowPanelLayout.Enabled = true; }));
                this.BeginInvoke((MethodInvoker)(() => { this.CenterFlowLayoutPanel.Enabled = true; }));
                this.BeginInvoke((MethodInvoker)(() => { this.RightPanel.Enabled = true; }));
                this.BeginInvoke((MethodInvoker)(() => { this.PowerPanel.Enabled = true; }));
                this.BeginInvoke((MethodInvoker)(() => { this.BasicViewPanel.Enabled = true; }));
                // Queued last, so the labels are refreshed after the panels are enabled, with the
                // details of the newly connected device.
                this.BeginInvoke((MethodInvoker)(() => { this.SetupDeviceDetails(); }));
            }
            else
            {
                this.DeviceInfoPanel.Enabled = true;
                this.LeftFlowPanelLayout.Enabled = true;
                this.CenterFlowLayoutPanel.Enabled = true;
                this.RightPanel.Enabled = true;
                this.PowerPanel.Enabled = true;
                this.BasicViewPanel.Enabled = true;
                this.SetupDeviceDetails();
            }
        }

        /// <summary>
        /// The Device_Disconnected.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        protected override void Device_Disconnected(object sender, EventArgs e)
        {
            // The labels are not cleared, so they keep showing the last connected device while the
            // panels are disabled.
            base.Device_Disconnected(sender, e);
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)(() => { this.DeviceInfoPanel.Enabled = false; }));
                this.BeginInvoke((MethodInvoker)(() => { this.LeftFlowPanelLayout.Enabled = false; }));
                this.BeginInvoke((MethodInvoker)(() => { this.CenterFlowLayoutPanel.Enabled = false; }));
                this.BeginInvoke((MethodInvoker)(() => { this.RightPanel.Enabled = false; }));
                this.BeginInvoke((MethodInvoker)(() => { this.PowerPanel.Enabled = false; }));
                this.BeginInvoke((MethodInvoker)(() => { this.BasicViewPanel.Enabled = false; }));
            }
            else
            {
                this.DeviceInfoPanel.Enabled = false;
                this.LeftFlowPanelLayout.Enabled = false;
                this.CenterFlowLayoutPanel.Enabled = false;
                this.RightPanel.Enabled = false;
                this.PowerPanel.Enabled = false;
                this.BasicViewPanel.Enabled = false;
            }
        }

        /// <summary>
        /// The UpdateForm.
        /// </summary>
        public override void UpdateForm()
        {
            // In basic view, only the basic view control is refreshed. The base update of every
            // registered control is skipped while its panels are hidden.
            if (this.BasicView)
            {
                // A basic view control that does not implement ITimedUpdateControl gets no timed
                // refresh.
                if (this.BasicViewControl is ITimedUpdateControl)
                {
                    (this.BasicViewControl as ITimedUpdateControl).UpdateControl();
                }
            }
            else
            {
                base.UpdateForm();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, then always lets the
            // base release its own resources.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.PowerPanel = new Panel();
            this.RightPanel = new Panel();
            this.CenterFlowLayoutPanel = new AEFlowLayoutPanel();
            this.DeviceInfoPanel = new Panel();
            this.DNSNameLabel = new AELabel();
            this.FirmwareNumberLabel = new AELabel();
            this.PartNumberLabel = new AELabel();
            this.SerialNumberLabel = new AELabel();
            this.MaxPowerLabel = new AELabel();
            this.DeviceNameLabel = new AELabel();
            this.LeftFlowPanelLayout = new AEFlowLayoutPanel();
            this.StandardTableLayoutPanel = new TableLayoutPanel();
            this.LeftContainerPanel = new Panel();
            this.BasicViewPanel = new Panel();
            this.DeviceInfoPanel.SuspendLayout();
            this.StandardTableLayoutPanel.SuspendLayout();
            this.LeftContainerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ConnectDisconnectButton
            // 
            this.ConnectDisconnectButton.FlatAppearance.BorderSize = 0;
            this.StandardButtonToolTip.SetToolTip(this.ConnectDisconnectButton, "Disconnect");
            // 
            // TimedReadButton
            // 
            this.TimedReadButton.FlatAppearance.BorderSize = 0;
            this.StandardButtonToolTip.SetToolTip(this.TimedReadButton, "Turn On Read Timer");
            // 
            // CommunicationSettingsButton
            // 
            this.CommunicationSettingsButton.FlatAppearance.BorderSize = 0;
            this.StandardButtonToolTip.SetToolTip(this.CommunicationSettingsButton, "CommunicationSettings");
            // 
            // SimpleMonitorUserControl
            // 
            this.SimpleMonitorUserControl.CommDetailsVisible = true;
            this.SimpleMonitorUserControl.Location = new Point(4, 941);
            this.SimpleMonitorUserControl.LockIconVisible = true;
            this.SimpleMonitorUserControl.LoggingIconVisible = true;
            this.SimpleMonitorUserControl.Margin = new Padding(7, 6, 7, 6);
            this.SimpleMonitorUserControl.ReadTimerStatusVisible = true;
            this.SimpleMonitorUserControl.Size = new Size(1592, 30);
            // 
            // PowerPanel
            // 
            this.PowerPanel.Dock = DockStyle.Top;
            this.PowerPanel.Location = new Point(0, 0);
            this.PowerPanel.Margin = new Padding(4, 4, 4, 4);
            this.PowerPanel.Name = "PowerPanel";
            this.PowerPanel.Padding = new Padding(3, 2, 3, 2);
            this.PowerPanel.Size = new Size(227, 113);
            this.PowerPanel.TabIndex = 8;
            // 
            // RightPanel
            // 
            this.RightPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.RightPanel.Dock = DockStyle.Fill;
            this.RightPanel.Location = new Point(848, 2);
            this.RightPanel.Margin = new Padding(3, 2, 3, 2);
            this.RightPanel.Name = "RightPanel";
            this.RightPanel.Size = new Size(741, 802);
            this.RightPanel.TabIndex = 12;
            // 
            // CenterFlowLayoutPanel
            // 
            this.CenterFlowLayoutPanel.Alignment = PanelAlignment.None;
            this.CenterFlowLayoutPanel.AutoScroll = true;
            this.CenterFlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.CenterFlowLayoutPanel.Dock = DockStyle.Fill;
            this.CenterFlowLayoutPanel.FlowDirection = FlowDirection.LeftToRight;
            this.CenterFlowLayoutPanel.Location = new Point(238, 2);
            this.CenterFlowLayoutPanel.Margin = new Padding(3, 2, 3, 2);
            this.CenterFlowLayoutPanel.Name = "CenterFlowLayoutPanel";
            this.CenterFlowLayoutPanel.Size = new Size(604, 802);
            this.CenterFlowLayoutPanel.TabIndex = 11;
            this.CenterFlowLayoutPanel.WrapContents = true;
            // 
            // DeviceInfoPanel
            // 
            this.DeviceInfoPanel.Controls.Add(this.DNSNameLabel);
            this.DeviceInfoPanel.Controls.Add(this.FirmwareNumberLabel);
            this.DeviceInfoPanel.Controls.Add(this.PartNumberLabel);
            this.DeviceInfoPanel.Controls.Add(this.SerialNumberLabel);
            this.DeviceInfoPanel.Controls.Add(this.MaxPowerLabel);
            this.DeviceInfoPanel.Controls.Add(this.DeviceNameLabel);
            this.DeviceInfoPanel.Dock = DockStyle.Top;
            this.DeviceInfoPanel.Location = new Point(4, 98);
            this.DeviceInfoPanel.Margin = new Padding(1, 0, 0, 0);
            this.DeviceInfoPanel.Name = "DeviceInfoPanel";
            this.DeviceInfoPanel.Size = new Size(1592, 37);
            this.DeviceInfoPanel.TabIndex = 9;
            // 
            // DNSNameLabel
            // 
            this.DNSNameLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.DNSNameLabel.AutoSize = true;
            this.DNSNameLabel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.DNSNameLabel.Location = new Point(1428, 7);
            this.DNSNameLabel.Margin = new Padding(4, 4, 4, 4);
            this.DNSNameLabel.Name = "DNSNameLabel";
            this.DNSNameLabel.Size = new Size(100, 20);
            this.DNSNameLabel.TabIndex = 5;
            this.DNSNameLabel.Text = "DNSNAME";
            // 
            // FirmwareNumberLabel
            // 
            this.FirmwareNumberLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.FirmwareNumberLabel.AutoSize = true;
            this.FirmwareNumberLabel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.FirmwareNumberLabel.Location = new Point(1153, 7);
            this.FirmwareNumberLabel.Margin = new Padding(4, 4, 4, 4);
            this.FirmwareNumberLabel.Name = "FirmwareNumberLabel";
            this.FirmwareNumberLabel.Size = new Size(107, 20);
            this.FirmwareNumberLabel.TabIndex = 4;
            this.FirmwareNumberLabel.Text = "FIRMWARE";
            // 
            // PartNumberLabel
            // 
            this.PartNumberLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.PartNumberLabel.AutoSize = true;
            this.PartNumberLabel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.PartNumberLabel.Location = new Point(961, 7);
            this.PartNumberLabel.Margin = new Padding(4, 4, 4, 4);
            this.PartNumberLabel.Name = "PartNumberLabel";
            this.PartNumberLabel.Size = new Size(136, 20);
            this.PartNumberLabel.TabIndex = 3;
            this.PartNumberLabel.Text = "PARTNUMBER";
            // 
            // SerialNumberLabel
            // 
            this.SerialNumberLabel.AutoSize = true;
            this.SerialNumberLabel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.SerialNumberLabel.Location = new Point(336, 7);
            this.SerialNumberLabel.Margin = new Padding(4, 4, 4, 4);
            this.SerialNumberLabel.Name = "SerialNumberLabel";
            this.SerialNumberLabel.Size = new Size(44, 20);
            this.SerialNumberLabel.TabIndex = 2;
            this.SerialNumberLabel.Text = "SN0";
            // 
            // MaxPowerLabel
            // 
            this.MaxPowerLabel.AutoSize = true;
            this.MaxPowerLabel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.MaxPowerLabel.Location = new Point(180, 7);
            this.MaxPowerLabel.Margin = new Padding(4, 4, 4, 4);
            this.MaxPowerLabel.Name = "MaxPowerLabel";
            this.MaxPowerLabel.Size = new Size(77, 20);
            this.MaxPowerLabel.TabIndex = 1;
            this.MaxPowerLabel.Text = "POWER";
            // 
            // DeviceNameLabel
            // 
            this.DeviceNameLabel.AutoSize = true;
            this.DeviceNameLabel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.DeviceNameLabel.Location = new Point(16, 7);
            this.DeviceNameLabel.Margin = new Padding(4, 4, 4, 4);
            this.DeviceNameLabel.Name = "DeviceNameLabel";
            this.DeviceNameLabel.Size = new Size(129, 20);
            this.DeviceNameLabel.TabIndex = 0;
            this.DeviceNameLabel.Text = "DEVICENAME";
            // 
            // LeftFlowPanelLayout
            // 
            this.LeftFlowPanelLayout.Alignment = PanelAlignment.None;
            this.LeftFlowPanelLayout.AutoScroll = true;
            this.LeftFlowPanelLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.LeftFlowPanelLayout.Dock = DockStyle.Fill;
            this.LeftFlowPanelLayout.FlowDirection = FlowDirection.TopDown;
            this.LeftFlowPanelLayout.Location = new Point(0, 113);
            this.LeftFlowPanelLayout.Margin = new Padding(4, 4, 4, 37);
            this.LeftFlowPanelLayout.Name = "LeftFlowPanelLayout";
            this.LeftFlowPanelLayout.Size = new Size(227, 685);
            this.LeftFlowPanelLayout.TabIndex = 10;
            this.LeftFlowPanelLayout.WrapContents = false;
            // 
            // StandardTableLayoutPanel
            // 
            this.StandardTableLayoutPanel.ColumnCount = 3;
            this.StandardTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.StandardTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            this.StandardTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55F));
            this.StandardTableLayoutPanel.Controls.Add(this.LeftContainerPanel, 0, 0);
            this.StandardTableLayoutPanel.Controls.Add(this.RightPanel, 2, 0);
            this.StandardTableLayoutPanel.Controls.Add(this.CenterFlowLayoutPanel, 1, 0);
            this.StandardTableLayoutPanel.Dock = DockStyle.Fill;
            this.StandardTableLayoutPanel.Location = new Point(4, 135);
            this.StandardTableLayoutPanel.Margin = new Padding(4, 4, 4, 4);
            this.StandardTableLayoutPanel.Name = "StandardTableLayoutPanel";
            this.StandardTableLayoutPanel.RowCount = 1;
            this.StandardTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.StandardTableLayoutPanel.Size = new Size(1592, 806);
            this.StandardTableLayoutPanel.TabIndex = 13;
            // 
            // LeftContainerPanel
            // 
            this.LeftContainerPanel.Controls.Add(this.LeftFlowPanelLayout);
            this.LeftContainerPanel.Controls.Add(this.PowerPanel);
            this.LeftContainerPanel.Dock = DockStyle.Left;
            this.LeftContainerPanel.Location = new Point(4, 4);
            this.LeftContainerPanel.Margin = new Padding(4, 4, 4, 4);
            this.LeftContainerPanel.Name = "LeftContainerPanel";
            this.LeftContainerPanel.Size = new Size(227, 798);
            this.LeftContainerPanel.TabIndex = 14;
            // 
            // BasicViewPanel
            // 
            this.BasicViewPanel.AutoSize = true;
            this.BasicViewPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BasicViewPanel.Dock = DockStyle.Bottom;
            this.BasicViewPanel.Location = new Point(4, 971);
            this.BasicViewPanel.Margin = new Padding(4, 4, 4, 4);
            this.BasicViewPanel.Name = "BasicViewPanel";
            this.BasicViewPanel.Size = new Size(1592, 0);
            this.BasicViewPanel.TabIndex = 16;
            this.BasicViewPanel.Visible = false;
            // 
            // StandardLayoutMainVFPForm
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.ClientSize = new Size(1600, 975);
            this.CloseBox = true;
            this.Controls.Add(this.StandardTableLayoutPanel);
            this.Controls.Add(this.DeviceInfoPanel);
            this.Controls.Add(this.BasicViewPanel);
            this.Margin = new Padding(4, 4, 4, 4);
            this.MaximizeBox = true;
            this.MinimumSize = new Size(1200, 800);
            this.Name = "StandardLayoutMainVFPForm";
            this.Padding = new Padding(4, 28, 4, 4);
            this.Resizable = true;
            this.Text = "RFMainVFPForm";
            this.Controls.SetChildIndex(this.BasicViewPanel, 0);
            this.Controls.SetChildIndex(this.SimpleMonitorUserControl, 0);
            this.Controls.SetChildIndex(this.DeviceInfoPanel, 0);
            this.Controls.SetChildIndex(this.StandardTableLayoutPanel, 0);
            this.DeviceInfoPanel.ResumeLayout(false);
            this.DeviceInfoPanel.PerformLayout();
            this.StandardTableLayoutPanel.ResumeLayout(false);
            this.LeftContainerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
