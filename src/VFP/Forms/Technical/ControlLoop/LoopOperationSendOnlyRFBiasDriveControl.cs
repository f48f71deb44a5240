/*
 * Gives the user control over loop mode, RF drive output and the RF bias DAC minimum and maximum
 * limits, all through one ILoopOperationSendOnlyRFBiasDrive device. Each Read method copies device
 * values into the Current fields and then into the controls. Each Send method writes control
 * values to the device and copies them into the cache. A bold font marks a control whose value
 * differs from the cache. Changing the loop mode notifies every control added through AddControl
 * that implements ILoopModeDependentControl. Only the constructor that takes a device sets the
 * field these calls need.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Technical.ControlLoop
{
    /// <summary>
    /// Settings panel for loop mode, RF drive output and RF bias DAC calibration limits. Device
    /// calls return 0 on success, and the cached Current values change only then, so they mirror
    /// the last value read from or sent to the device.
    /// </summary>
    public class LoopOperationSendOnlyRFBiasDriveControl : UserControl, ITechnicalPageControl
    {
        #region Data Members

        /// <summary>
        /// Every read and write goes through this field; the parameterless constructor leaves it
        /// null.
        /// </summary>
        private ILoopOperationSendOnlyRFBiasDrive device;
        /// <summary>
        /// Holds 0 for open loop or 1 for closed loop, as last sent. Its default of 0 means the
        /// first check of Open Loop sends nothing.
        /// </summary>
        protected ushort currentMode;
        /// <summary>
        /// Also serves as the RFDriveComboBox index: 0 is Enable, 1 is Disable.
        /// </summary>
        protected ushort CurrentRFDriveStatus;
        protected ushort CurrentMinFrequency;
        protected ushort CurrentMaxFrequency;
        /// <summary>
        /// Starts at 0, matching the destination index the device constructor selects, so the
        /// destination does not show as pending at first.
        /// </summary>
        protected ushort CurrentDestination;
		private IContainer components;
		protected AEGroupBox LoopControlGroupBox;
		protected AERadioButton ClosedLoopRadioButton;
		protected AERadioButton OpenLoopRadioButton;
		protected AEGroupBox RFDriveGroupBox;
		protected AELabel RFDriveOutputLabel;
		protected AEButton RFDriveReadButton;
		protected AEButton RFDriveSendButton;
		protected AEComboBox RFDriveComboBox;
		protected AEGroupBox RFBiasDACCalibrationGroupBox;
		protected AEButton RFBiasReadButton;
		protected AEButton RFBiasSendButton;
		protected AEComboBox SourceComboBox;
		protected AEComboBox DestinationComboBox;
		protected AENumericUpDown MaxFrequencyNumUpDown;
		protected AENumericUpDown MinFrequencyNumUpDown;
		protected AELabel InverterOneLabel;
		protected AELabel SourceLabel;
		protected AELabel DestinationLabel;
		protected AELabel MaxFrequencyLabel;
		protected AELabel MinFrequnecyLabel;
		/// <summary>
		/// Hosts the controls passed to AddControl; the mode handlers walk its PanelControls.
		/// </summary>
		protected AEFlowLayoutPanel ControlLoopFlowLayoutPanel;
        #endregion

        #region Properties
        /// <summary>
        /// Set while ReadRFBias fills the numeric boxes, so the change handlers skip their own
        /// checks.
        /// </summary>
        protected bool readFlag { get; set; }

        #endregion


        #region Constructors
        /// <summary>
        /// Builds the child controls only, with no device and no initial selections.
        /// </summary>
        public LoopOperationSendOnlyRFBiasDriveControl()
        {
            InitializeComponent();
        }

        public LoopOperationSendOnlyRFBiasDriveControl(ILoopOperationSendOnlyRFBiasDrive _device)
        {
            InitializeComponent();
            device = _device;
            // The RF drive index 0 matches the initial cached status of 0, so the
            // SelectedIndexChanged raised here leaves the fonts regular.
            DestinationComboBox.SelectedIndex = 0;
            // SelectionChangeCommitted is raised only by user picks, so setting the source here
            // does not start a read.
            SourceComboBox.SelectedIndex = 0;
            RFDriveComboBox.SelectedIndex = 0;
        }
        #endregion


        #region Methods
        /// <summary>
        /// Controls added here take part in the loop mode notifications.
        /// </summary>
        public virtual void AddControl(Control control)
        {
            ControlLoopFlowLayoutPanel.AddControl(control, WidthAdjust.None);
        }

        /// <summary>
        /// On success, setting SelectedIndex raises SelectedIndexChanged, and with the cache
        /// already updated that handler sets the fonts to regular. On failure nothing changes. The
        /// device must report 0 or 1, because the list has only two items.
        /// </summary>
        public virtual void ReadRFDrive()
        {
            if (device.GetRFDriveStatus(ref CurrentRFDriveStatus) == 0)
            {
                // The status is used directly as the list index: 0 is "Enable" and 1 is "Disable",
                // matching the item order.
                RFDriveComboBox.SelectedIndex = CurrentRFDriveStatus;
                RFDriveSendButton.Font = new Font(RFDriveSendButton.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Example: the cache holds 0 and the user picks Disable (index 1). Then 1 is sent, the
        /// cache becomes 1, and both fonts go back to regular. On failure the bold marking stays.
        /// </summary>
        public virtual void SendRFDrive()
        {
            // Nothing is sent when the selection equals the cached status or no item is selected.
            if (RFDriveComboBox.SelectedIndex != CurrentRFDriveStatus && RFDriveComboBox.SelectedIndex >= 0)
            {
                // This combo box keeps the default editable style, so typed text can leave
                // SelectedIndex at -1; the check above covers that case.
                if (device.SetRFDriveStatus((ushort) RFDriveComboBox.SelectedIndex) == 0)
                {
                    CurrentRFDriveStatus = (ushort) RFDriveComboBox.SelectedIndex;
                    RFDriveComboBox.Font = new Font(RFDriveComboBox.Font, FontStyle.Regular);
                    RFDriveSendButton.Font = new Font(RFDriveSendButton.Font, FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// A successful read makes both boxes equal the cache, so afterwards only a pending
        /// destination can leave the Send button bold.
        /// </summary>
        public virtual void ReadRFBias()
        {
            // Setting the numeric boxes from code raises ValueChanged. This flag makes those
            // handlers return early, so the bold marking is recomputed once at the end instead of
            // once per box.
            readFlag = true;
            if (SourceComboBox.SelectedIndex < 0)
            {
                return;
            }
            // The source index is passed as is: 0 is "Ram" and 1 is "EEPROM".
            if (device.GetRFBiasDACCalValues((ushort) SourceComboBox.SelectedIndex, ref CurrentMinFrequency,
                ref CurrentMaxFrequency) == 0)
            {
                // The boxes allow 0 to 65535, the same range as ushort, so any value the device
                // returns can be assigned without going out of range.
                MinFrequencyNumUpDown.Value = CurrentMinFrequency;
                MaxFrequencyNumUpDown.Value = CurrentMaxFrequency;
            }
            readFlag = false;
            // Runs whether or not the read succeeded. After a failure the boxes keep their old
            // values and are compared with the unchanged cache.
            CheckRFBiasChangedValues();
        }

        /// <summary>
        /// Unlike SendRFDrive, this sends even when nothing differs from the cache. The decimal
        /// values are cast to ushort; the 0 to 65535 range of the boxes keeps that cast in range.
        /// </summary>
        public virtual void SendRFBias()
        {
            if (DestinationComboBox.SelectedIndex < 0)
            {
                return;
            }
            // The destination index is passed as is: 0 is "Ram" and 1 is "Ram & EEPROM".
            if (device.SetRFBiasDACCalValues((ushort) DestinationComboBox.SelectedIndex,
                (ushort) MinFrequencyNumUpDown.Value, (ushort) MaxFrequencyNumUpDown.Value) == 0)
            {
                // The destination is cached so a later change of destination shows as pending.
                CurrentDestination = (ushort) DestinationComboBox.SelectedIndex;
                CurrentMinFrequency = (ushort) MinFrequencyNumUpDown.Value;
                CurrentMaxFrequency = (ushort) MaxFrequencyNumUpDown.Value;
                RFBiasSendButton.Font = new Font(RFBiasSendButton.Font, FontStyle.Regular);
            }
            // Runs after success or failure. After a failure the cache still holds the old values,
            // so any field that differs turns bold again.
            CheckRFBiasChangedValues();
        }

        /// <summary>
        /// Calls the device whatever the loop mode is. Closed loop only disables the two Read
        /// buttons.
        /// </summary>
        public virtual void Read()
        {
            // Reads the calibration limits first, then the drive status.
            ReadRFBias();
            ReadRFDrive();
        }

        /// <summary>
        /// Example: the cache holds Min 200 and Max 1000, the boxes show Min 200 and Max 1200, and
        /// the destination is unchanged. The button and Max end bold and Min ends regular. If the
        /// destination then changes, Min turns bold as well.
        /// </summary>
        protected virtual void CheckRFBiasChangedValues()
        {
            // The button is reset first, and any differing field below sets it back to bold. The
            // button ends bold if at least one field is pending.
            RFBiasSendButton.Font = new Font(RFBiasSendButton.Font, FontStyle.Regular);
            // The ushort cache value is widened to decimal for the comparison, so the comparison
            // is exact.
            if (CurrentMaxFrequency != MaxFrequencyNumUpDown.Value)
            {
                RFBiasSendButton.Font = new Font(RFBiasSendButton.Font, FontStyle.Bold);
                MaxFrequencyNumUpDown.Font = new Font(MaxFrequencyNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                MaxFrequencyNumUpDown.Font = new Font(MaxFrequencyNumUpDown.Font, FontStyle.Regular);
            }
            if (CurrentMinFrequency != MinFrequencyNumUpDown.Value)
            {
                RFBiasSendButton.Font = new Font(RFBiasSendButton.Font, FontStyle.Bold);
                MinFrequencyNumUpDown.Font = new Font(MinFrequencyNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                MinFrequencyNumUpDown.Font = new Font(MinFrequencyNumUpDown.Font, FontStyle.Regular);
            }
            // A new destination means both limits would be written somewhere new. Both numeric
            // boxes are therefore bolded even when their values match the cache.
            if (CurrentDestination != DestinationComboBox.SelectedIndex && DestinationComboBox.SelectedIndex >= 0)
            {
                RFBiasSendButton.Font = new Font(RFBiasSendButton.Font, FontStyle.Bold);
                DestinationComboBox.Font = new Font(DestinationComboBox.Font, FontStyle.Bold);
                MinFrequencyNumUpDown.Font = new Font(MinFrequencyNumUpDown.Font, FontStyle.Bold);
                MaxFrequencyNumUpDown.Font = new Font(MaxFrequencyNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                DestinationComboBox.Font = new Font(DestinationComboBox.Font, FontStyle.Regular);
            }
        }
        #endregion


        #region Control Event Handlers

        /// <summary>
        /// Both radio buttons sit in the same group box, so checking one unchecks the other, and
        /// the handlers of both run.
        /// </summary>
        protected virtual void OpenLoopRadioButton_CheckChanged(object sender, EventArgs e)
        {
            // The currentMode check skips the device call when the mode is already set. Unchecking
            // this button also raises CheckedChanged, but Checked is then false, so nothing is
            // sent.
            if (OpenLoopRadioButton.Checked && currentMode != 0)
            {
                if (device.SetLoopControlMode(0) == 0)
                {
                    currentMode = 0;
                    // Each panel control that implements ILoopModeDependentControl is told the new
                    // mode (0 for open loop). Other controls are skipped.
                    foreach (var controlLoopControl in ControlLoopFlowLayoutPanel.PanelControls)
                    {
                        {
                            // The as cast gives null for controls without the interface, and the
                            // null-conditional call then skips them.
                            var control = controlLoopControl as ILoopModeDependentControl;
                            control?.AdjustLoopControlMode(0);
                        }

                    }

                    // Open loop allows reads again after closed loop disabled them.
                    RFBiasReadButton.Enabled = true;
                    RFDriveReadButton.Enabled = true;
                }
                else
                {
                    // currentMode stays unchanged on failure. Checking the button again retries
                    // the device call.
                    OpenLoopRadioButton.Checked = false;
                }
            }
        }

        /// <summary>
        /// Mirrors the open loop handler, with mode 1.
        /// </summary>
        protected virtual void ClosedLoopRadioButton_CheckChanged(object sender, EventArgs e)
        {
            if (ClosedLoopRadioButton.Checked && currentMode != 1)
            {
                if (device.SetLoopControlMode(1) == 0)
                {
                    currentMode = 1;
                    foreach (var controlLoopControl in ControlLoopFlowLayoutPanel.PanelControls)
                    {
                        {
                            var control = controlLoopControl as ILoopModeDependentControl;
                            control?.AdjustLoopControlMode(1);
                        }
                    }

                    // In closed loop the Read buttons are disabled. Switching back to open loop
                    // re-enables them.
                    RFBiasReadButton.Enabled = false;
                    RFDriveReadButton.Enabled = false;
                }
                else
                {
                    // The click has already unchecked Open Loop, so after this neither button
                    // shows checked, while currentMode keeps the previous mode.
                    ClosedLoopRadioButton.Checked = false;
                }
            }
        }

        protected virtual void MinFrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Ignores changes made by ReadRFBias while it fills the boxes.
            if (readFlag)
            {
                return;
            }
            CheckRFBiasChangedValues();
        }

        protected virtual void MaxFrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (readFlag)
            {
                return;
            }
            CheckRFBiasChangedValues();
        }

        /// <summary>
        /// Raised only by user picks. Setting the index from code does not reach this handler.
        /// </summary>
        protected virtual void DestinationComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (readFlag)
            {
                return;
            }
            CheckRFBiasChangedValues();
        }

        /// <summary>
        /// A failed read leaves the boxes holding values from the previously selected source.
        /// </summary>
        protected virtual void SourceComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Changing the source reads straight away, so the boxes always show values from the
            // chosen memory.
            ReadRFBias();
        }

        protected virtual void RFBiasSendButton_Click(object sender, EventArgs e)
        {
            SendRFBias();
        }

        protected virtual void RFBiasReadButton_Click(object sender, EventArgs e)
        {
            ReadRFBias();
        }

        /// <summary>
        /// Runs for changes from code as well, such as ReadRFDrive and the constructor. Typed text
        /// that matches no item gives -1, which never equals the cache, so it shows bold.
        /// </summary>
        protected virtual void RFDriveComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Bold marks a selection that differs from the last value read or sent.
            if (CurrentRFDriveStatus != RFDriveComboBox.SelectedIndex)
            {
                RFDriveComboBox.Font = new Font(RFDriveComboBox.Font, FontStyle.Bold);
                RFDriveSendButton.Font = new Font(RFDriveSendButton.Font, FontStyle.Bold);
            }
            else
            {
                RFDriveComboBox.Font = new Font(RFDriveComboBox.Font, FontStyle.Regular);
                RFDriveSendButton.Font = new Font(RFDriveSendButton.Font, FontStyle.Regular);
            }
        }

        protected virtual void RFDriveSendButton_Click(object sender, EventArgs e)
        {
            SendRFDrive();
        }

        protected virtual void RFDriveReadButton_Click(object sender, EventArgs e)
        {
            ReadRFDrive();
        }

        #endregion
        
        #region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only when it exists and disposal is explicit. The
			// child controls are disposed by the base class.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
			
		/// <summary>
		/// Both numeric boxes get a Maximum of 65535 here and keep the default Minimum of 0. The
		/// source and destination lists use DropDownList, so they accept only their two items.
		/// </summary>
		private void InitializeComponent()
		{
			this.ControlLoopFlowLayoutPanel = new VFP.Forms.BaseControls.AEFlowLayoutPanel();
			this.RFBiasDACCalibrationGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			this.RFBiasReadButton = new VFP.Forms.BaseControls.AEButton();
			this.RFBiasSendButton = new VFP.Forms.BaseControls.AEButton();
			this.SourceComboBox = new VFP.Forms.BaseControls.AEComboBox();
			this.DestinationComboBox = new VFP.Forms.BaseControls.AEComboBox();
			this.MaxFrequencyNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			this.MinFrequencyNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			this.InverterOneLabel = new VFP.Forms.BaseControls.AELabel();
			this.SourceLabel = new VFP.Forms.BaseControls.AELabel();
			this.DestinationLabel = new VFP.Forms.BaseControls.AELabel();
			this.MaxFrequencyLabel = new VFP.Forms.BaseControls.AELabel();
			this.MinFrequnecyLabel = new VFP.Forms.BaseControls.AELabel();
			this.RFDriveGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			this.RFDriveOutputLabel = new VFP.Forms.BaseControls.AELabel();
			this.RFDriveReadButton = new VFP.Forms.BaseControls.AEButton();
			this.RFDriveSendButton = new VFP.Forms.BaseControls.AEButton();
			this.RFDriveComboBox = new VFP.Forms.BaseControls.AEComboBox();
			this.LoopControlGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			this.ClosedLoopRadioButton = new VFP.Forms.BaseControls.AERadioButton();
			this.OpenLoopRadioButton = new VFP.Forms.BaseControls.AERadioButton();
			this.RFBiasDACCalibrationGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.MaxFrequencyNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MinFrequencyNumUpDown)).BeginInit();
			this.RFDriveGroupBox.SuspendLayout();
			this.LoopControlGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// ControlLoopFlowLayoutPanel
			// 
			this.ControlLoopFlowLayoutPanel.Alignment = VFP.Forms.Common.PanelAlignment.None;
			this.ControlLoopFlowLayoutPanel.AutoSize = true;
			this.ControlLoopFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ControlLoopFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			this.ControlLoopFlowLayoutPanel.Location = new System.Drawing.Point(3, 156);
			this.ControlLoopFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.ControlLoopFlowLayoutPanel.MaximumSize = new System.Drawing.Size(529, 341);
			this.ControlLoopFlowLayoutPanel.MinimumSize = new System.Drawing.Size(50, 50);
			this.ControlLoopFlowLayoutPanel.Name = "ControlLoopFlowLayoutPanel";
			this.ControlLoopFlowLayoutPanel.Size = new System.Drawing.Size(150, 150);
			this.ControlLoopFlowLayoutPanel.TabIndex = 4;
			this.ControlLoopFlowLayoutPanel.WrapContents = true;
			// 
			// RFBiasDACCalibrationGroupBox
			// 
			this.RFBiasDACCalibrationGroupBox.BackColor = System.Drawing.Color.Transparent;
			this.RFBiasDACCalibrationGroupBox.Controls.Add(this.RFBiasReadButton);
			this.RFBiasDACCalibrationGroupBox.Controls.Add(this.RFBiasSendButton);
			this.RFBiasDACCalibrationGroupBox.Controls.Add(this.SourceComboBox);
			this.RFBiasDACCalibrationGroupBox.Controls.Add(this.DestinationComboBox);
			this.RFBiasDACCalibrationGroupBox.Controls.Add(this.MaxFrequencyNumUpDown);
			this.RFBiasDACCalibrationGroupBox.Controls.Add(this.MinFrequencyNumUpDown);
			this.RFBiasDACCalibrationGroupBox.Controls.Add(this.InverterOneLabel);
			this.RFBiasDACCalibrationGroupBox.Controls.Add(this.SourceLabel);
			this.RFBiasDACCalibrationGroupBox.Controls.Add(this.DestinationLabel);
			this.RFBiasDACCalibrationGroupBox.Controls.Add(this.MaxFrequencyLabel);
			this.RFBiasDACCalibrationGroupBox.Controls.Add(this.MinFrequnecyLabel);
			this.RFBiasDACCalibrationGroupBox.Location = new System.Drawing.Point(211, 3);
			this.RFBiasDACCalibrationGroupBox.Name = "RFBiasDACCalibrationGroupBox";
			this.RFBiasDACCalibrationGroupBox.Size = new System.Drawing.Size(315, 147);
			this.RFBiasDACCalibrationGroupBox.TabIndex = 3;
			this.RFBiasDACCalibrationGroupBox.TabStop = false;
			this.RFBiasDACCalibrationGroupBox.Text = "RF Bias DAC Calibration";
			// 
			// RFBiasReadButton
			// 
			this.RFBiasReadButton.Location = new System.Drawing.Point(229, 118);
			this.RFBiasReadButton.Name = "RFBiasReadButton";
			this.RFBiasReadButton.Size = new System.Drawing.Size(75, 23);
			this.RFBiasReadButton.TabIndex = 10;
			this.RFBiasReadButton.Text = "Read";
			this.RFBiasReadButton.UseVisualStyleBackColor = false;
			this.RFBiasReadButton.Click += new System.EventHandler(this.RFBiasReadButton_Click);
			// 
			// RFBiasSendButton
			// 
			this.RFBiasSendButton.Location = new System.Drawing.Point(229, 89);
			this.RFBiasSendButton.Name = "RFBiasSendButton";
			this.RFBiasSendButton.Size = new System.Drawing.Size(75, 23);
			this.RFBiasSendButton.TabIndex = 9;
			this.RFBiasSendButton.Text = "Send";
			this.RFBiasSendButton.UseVisualStyleBackColor = false;
			this.RFBiasSendButton.Click += new System.EventHandler(this.RFBiasSendButton_Click);
			// 
			// SourceComboBox
			// 
			this.SourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SourceComboBox.FormattingEnabled = true;
			this.SourceComboBox.Items.AddRange(new object[] {
            "Ram",
            "EEPROM"});
			this.SourceComboBox.Location = new System.Drawing.Point(103, 118);
			this.SourceComboBox.Name = "SourceComboBox";
			this.SourceComboBox.Size = new System.Drawing.Size(120, 21);
			this.SourceComboBox.TabIndex = 8;
			this.SourceComboBox.SelectionChangeCommitted += new System.EventHandler(this.SourceComboBox_SelectionChangeCommitted);
			// 
			// DestinationComboBox
			// 
			this.DestinationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DestinationComboBox.FormattingEnabled = true;
			this.DestinationComboBox.Items.AddRange(new object[] {
            "Ram",
            "Ram & EEPROM"});
			this.DestinationComboBox.Location = new System.Drawing.Point(103, 94);
			this.DestinationComboBox.Name = "DestinationComboBox";
			this.DestinationComboBox.Size = new System.Drawing.Size(120, 21);
			this.DestinationComboBox.TabIndex = 7;
			this.DestinationComboBox.SelectionChangeCommitted += new System.EventHandler(this.DestinationComboBox_SelectionChangeCommitted);
			// 
			// MaxFrequencyNumUpDown
			// 
			this.MaxFrequencyNumUpDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.MaxFrequencyNumUpDown.Location = new System.Drawing.Point(103, 68);
			this.MaxFrequencyNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.MaxFrequencyNumUpDown.MonitorModeDependent = false;
			this.MaxFrequencyNumUpDown.Name = "MaxFrequencyNumUpDown";
			this.MaxFrequencyNumUpDown.Size = new System.Drawing.Size(120, 20);
			this.MaxFrequencyNumUpDown.TabIndex = 6;
			this.MaxFrequencyNumUpDown.ValueChanged += new System.EventHandler(this.MaxFrequencyNumUpDown_ValueChanged);
			// 
			// MinFrequencyNumUpDown
			// 
			this.MinFrequencyNumUpDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.MinFrequencyNumUpDown.Location = new System.Drawing.Point(103, 42);
			this.MinFrequencyNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.MinFrequencyNumUpDown.MonitorModeDependent = false;
			this.MinFrequencyNumUpDown.Name = "MinFrequencyNumUpDown";
			this.MinFrequencyNumUpDown.Size = new System.Drawing.Size(120, 20);
			this.MinFrequencyNumUpDown.TabIndex = 5;
			this.MinFrequencyNumUpDown.ValueChanged += new System.EventHandler(this.MinFrequencyNumUpDown_ValueChanged);
			// 
			// InverterOneLabel
			// 
			this.InverterOneLabel.AutoSize = true;
			this.InverterOneLabel.Location = new System.Drawing.Point(133, 22);
			this.InverterOneLabel.Name = "InverterOneLabel";
			this.InverterOneLabel.Size = new System.Drawing.Size(52, 13);
			this.InverterOneLabel.TabIndex = 4;
			this.InverterOneLabel.Text = "Inverter 1";
			// 
			// SourceLabel
			// 
			this.SourceLabel.AutoSize = true;
			this.SourceLabel.Location = new System.Drawing.Point(23, 121);
			this.SourceLabel.Name = "SourceLabel";
			this.SourceLabel.Size = new System.Drawing.Size(41, 13);
			this.SourceLabel.TabIndex = 3;
			this.SourceLabel.Text = "Source";
			// 
			// DestinationLabel
			// 
			this.DestinationLabel.AutoSize = true;
			this.DestinationLabel.Location = new System.Drawing.Point(23, 97);
			this.DestinationLabel.Name = "DestinationLabel";
			this.DestinationLabel.Size = new System.Drawing.Size(60, 13);
			this.DestinationLabel.TabIndex = 2;
			this.DestinationLabel.Text = "Destination";
			// 
			// MaxFrequencyLabel
			// 
			this.MaxFrequencyLabel.AutoSize = true;
			this.MaxFrequencyLabel.Location = new System.Drawing.Point(23, 70);
			this.MaxFrequencyLabel.Name = "MaxFrequencyLabel";
			this.MaxFrequencyLabel.Size = new System.Drawing.Size(77, 13);
			this.MaxFrequencyLabel.TabIndex = 1;
			this.MaxFrequencyLabel.Text = "Max frequency";
			// 
			// MinFrequnecyLabel
			// 
			this.MinFrequnecyLabel.AutoSize = true;
			this.MinFrequnecyLabel.Location = new System.Drawing.Point(23, 44);
			this.MinFrequnecyLabel.Name = "MinFrequnecyLabel";
			this.MinFrequnecyLabel.Size = new System.Drawing.Size(74, 13);
			this.MinFrequnecyLabel.TabIndex = 0;
			this.MinFrequnecyLabel.Text = "Min frequency";
			// 
			// RFDriveGroupBox
			// 
			this.RFDriveGroupBox.BackColor = System.Drawing.Color.Transparent;
			this.RFDriveGroupBox.Controls.Add(this.RFDriveOutputLabel);
			this.RFDriveGroupBox.Controls.Add(this.RFDriveReadButton);
			this.RFDriveGroupBox.Controls.Add(this.RFDriveSendButton);
			this.RFDriveGroupBox.Controls.Add(this.RFDriveComboBox);
			this.RFDriveGroupBox.Location = new System.Drawing.Point(15, 78);
			this.RFDriveGroupBox.Name = "RFDriveGroupBox";
			this.RFDriveGroupBox.Size = new System.Drawing.Size(190, 72);
			this.RFDriveGroupBox.TabIndex = 2;
			this.RFDriveGroupBox.TabStop = false;
			this.RFDriveGroupBox.Text = "RF Drive";
			// 
			// RFDriveOutputLabel
			// 
			this.RFDriveOutputLabel.AutoSize = true;
			this.RFDriveOutputLabel.Location = new System.Drawing.Point(17, 16);
			this.RFDriveOutputLabel.Name = "RFDriveOutputLabel";
			this.RFDriveOutputLabel.Size = new System.Drawing.Size(80, 13);
			this.RFDriveOutputLabel.TabIndex = 3;
			this.RFDriveOutputLabel.Text = "RF drive output";
			// 
			// RFDriveReadButton
			// 
			this.RFDriveReadButton.Location = new System.Drawing.Point(101, 40);
			this.RFDriveReadButton.Name = "RFDriveReadButton";
			this.RFDriveReadButton.Size = new System.Drawing.Size(75, 23);
			this.RFDriveReadButton.TabIndex = 2;
			this.RFDriveReadButton.Text = "Read";
			this.RFDriveReadButton.UseVisualStyleBackColor = false;
			this.RFDriveReadButton.Click += new System.EventHandler(this.RFDriveReadButton_Click);
			// 
			// RFDriveSendButton
			// 
			this.RFDriveSendButton.Location = new System.Drawing.Point(20, 40);
			this.RFDriveSendButton.Name = "RFDriveSendButton";
			this.RFDriveSendButton.Size = new System.Drawing.Size(75, 23);
			this.RFDriveSendButton.TabIndex = 1;
			this.RFDriveSendButton.Text = "Send";
			this.RFDriveSendButton.UseVisualStyleBackColor = false;
			this.RFDriveSendButton.Click += new System.EventHandler(this.RFDriveSendButton_Click);
			// 
			// RFDriveComboBox
			// 
			this.RFDriveComboBox.FormattingEnabled = true;
			this.RFDriveComboBox.Items.AddRange(new object[] {
            "Enable",
            "Disable"});
			this.RFDriveComboBox.Location = new System.Drawing.Point(101, 13);
			this.RFDriveComboBox.Name = "RFDriveComboBox";
			this.RFDriveComboBox.Size = new System.Drawing.Size(75, 21);
			this.RFDriveComboBox.TabIndex = 0;
			this.RFDriveComboBox.SelectedIndexChanged += new System.EventHandler(this.RFDriveComboBox_SelectedIndexChanged);
			// 
			// LoopControlGroupBox
			// 
			this.LoopControlGroupBox.Controls.Add(this.ClosedLoopRadioButton);
			this.LoopControlGroupBox.Controls.Add(this.OpenLoopRadioButton);
			this.LoopControlGroupBox.Location = new System.Drawing.Point(15, 0);
			this.LoopControlGroupBox.Name = "LoopControlGroupBox";
			this.LoopControlGroupBox.Size = new System.Drawing.Size(190, 72);
			this.LoopControlGroupBox.TabIndex = 1;
			this.LoopControlGroupBox.TabStop = false;
			this.LoopControlGroupBox.Text = "Loop Operation";
			// 
			// ClosedLoopRadioButton
			// 
			this.ClosedLoopRadioButton.AutoSize = true;
			this.ClosedLoopRadioButton.Location = new System.Drawing.Point(10, 43);
			this.ClosedLoopRadioButton.MonitorModeDependent = true;
			this.ClosedLoopRadioButton.Name = "ClosedLoopRadioButton";
			this.ClosedLoopRadioButton.Size = new System.Drawing.Size(83, 17);
			this.ClosedLoopRadioButton.TabIndex = 1;
			this.ClosedLoopRadioButton.TabStop = true;
			this.ClosedLoopRadioButton.Text = "Closed Loop";
			this.ClosedLoopRadioButton.UseVisualStyleBackColor = true;
			this.ClosedLoopRadioButton.CheckedChanged += new System.EventHandler(this.ClosedLoopRadioButton_CheckChanged);
			// 
			// OpenLoopRadioButton
			// 
			this.OpenLoopRadioButton.AutoSize = true;
			this.OpenLoopRadioButton.Location = new System.Drawing.Point(10, 20);
			this.OpenLoopRadioButton.MonitorModeDependent = true;
			this.OpenLoopRadioButton.Name = "OpenLoopRadioButton";
			this.OpenLoopRadioButton.Size = new System.Drawing.Size(77, 17);
			this.OpenLoopRadioButton.TabIndex = 0;
			this.OpenLoopRadioButton.TabStop = true;
			this.OpenLoopRadioButton.Text = "Open Loop";
			this.OpenLoopRadioButton.UseVisualStyleBackColor = true;
			this.OpenLoopRadioButton.CheckedChanged += new System.EventHandler(this.OpenLoopRadioButton_CheckChanged);
			// 
			// LoopOperationRFBiasDriveControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.ControlLoopFlowLayoutPanel);
			this.Controls.Add(this.RFBiasDACCalibrationGroupBox);
			this.Controls.Add(this.RFDriveGroupBox);
			this.Controls.Add(this.LoopControlGroupBox);
			this.Name = "LoopOperationRFBiasDriveControl";
			this.Size = new System.Drawing.Size(529, 341);
			this.RFBiasDACCalibrationGroupBox.ResumeLayout(false);
			this.RFBiasDACCalibrationGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.MaxFrequencyNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MinFrequencyNumUpDown)).EndInit();
			this.RFDriveGroupBox.ResumeLayout(false);
			this.RFDriveGroupBox.PerformLayout();
			this.LoopControlGroupBox.ResumeLayout(false);
			this.LoopControlGroupBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
