/*
 * A WinForms panel that shows and edits an amplifier's loop control mode, RF drive state and RF
 * bias DAC minimum and maximum calibration values through an ILoopOperationRFBiasDrive device,
 * treating a return of 0 from every device call as success. Read pulls the mode, then the bias
 * values, then the drive state, while the Send methods push edited values back to the device. The
 * Current* fields hold the values the device last confirmed, and an edited field and its Send
 * button turn bold while they differ from them. readFlag is raised while fields are filled from
 * the device so that change handlers skip their comparisons and the radio buttons skip their
 * rollback. A successful loop mode switch is passed on to each ILoopModeDependentControl added
 * through AddControl.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.ControlLoop
{
    /// <summary>
    /// This class implements an input form for LoopOperation and RF Bias/Drive,
    /// which is a technical page control.
    /// </summary>
    public class LoopOperationRFBiasDriveControl : UserControl, ITechnicalPageControl
    {
        /// <summary>
        /// Set only by the parameterized constructor, so use that one whenever the Read or Send
        /// methods will run.
        /// </summary>
        private ILoopOperationRFBiasDrive device;
        /// <summary>
        /// Last loop mode the device accepted, 0 for open and 1 for closed. It starts at 0, so
        /// checking Open Loop before any switch sends nothing to the device.
        /// </summary>
        protected ushort currentMode;
        /// <summary>
        /// Last RF drive status read or sent, used directly as the combo index (0 Enable, 1
        /// Disable); it decides both the bold marking and whether Send calls the device.
        /// </summary>
        protected ushort CurrentRFDriveStatus;
        /// <summary>
        /// These three hold the last confirmed bias DAC values and destination;
        /// CheckRFBiasChangedValues compares the editable fields against them, and only a
        /// successful send changes CurrentDestination.
        /// </summary>
        protected ushort CurrentMinFrequency;
        protected ushort CurrentMaxFrequency;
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
        protected AEFlowLayoutPanel ControlLoopFlowLayoutPanel;

        /// <summary>
        /// True while fields are being filled from device values; value and selection handlers
        /// return early, and the radio handlers skip their rollback.
        /// </summary>
        protected bool readFlag { get; set; }

        /// <summary>
        /// Constructor. To be used at design-time.
        /// </summary>
        public LoopOperationRFBiasDriveControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_device">ILoopOperationRFBiasDrive object to be controlled.</param>
        public LoopOperationRFBiasDriveControl(ILoopOperationRFBiasDrive _device)
        {
            InitializeComponent();
            device = _device;

            // Programmatic SelectedIndex changes don't raise SelectionChangeCommitted, so the
            // source and destination handlers stay quiet here; RFDriveComboBox's
            // SelectedIndexChanged does fire, finds index 0 equal to CurrentRFDriveStatus 0 and
            // leaves its fonts regular.
            DestinationComboBox.SelectedIndex = 0;
            SourceComboBox.SelectedIndex = 0;
            RFDriveComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Adds a control to the control loop flow layout panel.
        /// </summary>
        /// <param name="control">Object instance.</param>
        public virtual void AddControl(Control control)
        {
            // Controls added here are the ones the radio handlers notify when they implement
            // ILoopModeDependentControl.
            ControlLoopFlowLayoutPanel.AddControl(control, VFP.Forms.Common.WidthAdjust.None);
        }

        /// <summary>
        /// Read off the amplifier rf drive configuration.
        /// </summary>
        public virtual void ReadRFDrive()
        {
            // The status is stored through ref before the combo changes, so the
            // SelectedIndexChanged raised by the next line sees equal values and sets the combo
            // font regular. On a failed read the combo and the stored status keep their values.
            if (device.GetRFDriveStatus(ref CurrentRFDriveStatus) == 0)
            {
                RFDriveComboBox.SelectedIndex = CurrentRFDriveStatus;
                RFDriveSendButton.Font = new Font(RFDriveSendButton.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Send the amplifier rf drive configuration.
        /// </summary>
        public virtual void SendRFDrive()
        {
            // Sends only when something is selected and it differs from the stored status; e.g.
            // stored 0 with selection 1 calls SetRFDriveStatus(1), and only a 0 return makes the
            // stored status 1 and resets both fonts.
            if ((RFDriveComboBox.SelectedIndex != CurrentRFDriveStatus) &&
                (RFDriveComboBox.SelectedIndex >= 0) &&
                (device.SetRFDriveStatus((ushort)RFDriveComboBox.SelectedIndex) == 0))
            {
                CurrentRFDriveStatus = (ushort)RFDriveComboBox.SelectedIndex;
                RFDriveComboBox.Font = new Font(RFDriveComboBox.Font, FontStyle.Regular);
                RFDriveSendButton.Font = new Font(RFDriveSendButton.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Read off the amplifier bias dac configuration.
        /// </summary>
        public virtual void ReadRFBias()
        {
            // Keeps the ValueChanged handlers from comparing half-updated fields while both values
            // are assigned below.
            readFlag = true;
            if (SourceComboBox.SelectedIndex < 0)
            {
                return;
            }
            // The source index selects the store to read: 0 for Ram, 1 for EEPROM, as listed in
            // the combo. On failure the fields keep what the user typed, and the comparison below
            // bolds them if they differ.
            if (device.GetRFBiasDACCalValues((ushort)SourceComboBox.SelectedIndex,
                                             ref CurrentMinFrequency,
                                             ref CurrentMaxFrequency) == 0)
            {
                MinFrequencyNumUpDown.Value = CurrentMinFrequency;
                MaxFrequencyNumUpDown.Value = CurrentMaxFrequency;
            }
            readFlag = false;
            // One comparison after both fields are set replaces the per-field comparisons that
            // readFlag suppressed.
            CheckRFBiasChangedValues();
        }

        /// <summary>
        /// Send the amplifier bias dac configuration.
        /// </summary>
        public virtual void SendRFBias()
        {
            // With no destination selected nothing is sent and the fonts stay as they are.
            if (DestinationComboBox.SelectedIndex < 0)
            {
                return;
            }
            // Destination index 0 is Ram and 1 is Ram & EEPROM. The ushort casts hold because both
            // numeric fields cap at 65535.
            if (device.SetRFBiasDACCalValues((ushort)DestinationComboBox.SelectedIndex,
                                             (ushort)MinFrequencyNumUpDown.Value,
                                             (ushort)MaxFrequencyNumUpDown.Value) == 0)
            {
                // Only a 0 return updates the confirmed values, so after a failed send the
                // comparison below keeps the changed fields bold.
                CurrentDestination = (ushort)DestinationComboBox.SelectedIndex;
                CurrentMinFrequency = (ushort)MinFrequencyNumUpDown.Value;
                CurrentMaxFrequency = (ushort)MaxFrequencyNumUpDown.Value;
                RFBiasSendButton.Font = new Font(RFBiasSendButton.Font, FontStyle.Regular);
            }
            CheckRFBiasChangedValues();
        }

        /// <summary>
        /// Read off the amplifier loop control mode from the device and
        /// update the screen.
        /// </summary>
        public virtual void Read()
        {
            // Raised before a radio button is checked so that a refused mode change during Read
            // does not flip the other button back.
            readFlag = true;
            ushort mode = 0;

            // Any nonzero mode shows Closed Loop. Checking a button raises its CheckedChanged
            // handler, which sends that mode to the device when it differs from currentMode, so
            // Read can also write the mode.
            if (device.GetLoopControlMode(ref mode) == 0)
            {
                if (mode == (ushort)0)
                {
                    OpenLoopRadioButton.Checked = true;
                }
                else
                {
                    ClosedLoopRadioButton.Checked = true;
                }
            }
            readFlag = false;

            // Bias and drive are read after readFlag is cleared; ReadRFBias raises it again for
            // its own assignments.
            ReadRFBias();
            ReadRFDrive();
        }

        /// <summary>
        /// Compares the current RF Bias DAC values with those in the editable fields and
        /// change the font style of the fields and the Send button if they are different.
        /// </summary>
        protected virtual void CheckRFBiasChangedValues()
        {
            // Send starts regular on every call, and any of the three checks below turns it bold,
            // so it stays bold while at least one field differs.
            RFBiasSendButton.Font = new Font(RFBiasSendButton.Font, FontStyle.Regular);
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

            // A changed destination also bolds both frequency fields, because a send writes both
            // values there; e.g. CurrentDestination 0 with Ram & EEPROM (index 1) selected bolds
            // Send, Destination, Min and Max even when the values match. The >= 0 test keeps an
            // empty selection from counting as a change.
            if ((CurrentDestination != DestinationComboBox.SelectedIndex) && DestinationComboBox.SelectedIndex >= 0)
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

        /// <summary>
        /// Send the amplifier loop control mode to open loop when its radio button is checked.
        /// </summary>
        protected virtual void OpenLoopRadioButton_CheckChanged(object sender, EventArgs e)
        {
            // The handler also runs when this button is unchecked; the Checked test lets only a
            // check through, and the currentMode test skips a mode the device already has.
            if (OpenLoopRadioButton.Checked && currentMode != 0)
            {
                if (device.SetLoopControlMode(0) == 0)
                {
                    currentMode = 0;
                    // Each panel control implementing ILoopModeDependentControl is told that the
                    // mode is now 0.
                    foreach (Control control in ControlLoopFlowLayoutPanel.PanelControls)
                    {
                        if (control is ILoopModeDependentControl)
                        {
                            (control as ILoopModeDependentControl).AdjustLoopControlMode(0);
                        }
                    }
                    // Open loop enables the RF bias and RF drive Read buttons; the closed-loop
                    // handler disables them.
                    RFBiasReadButton.Enabled = true;
                    RFDriveReadButton.Enabled = true;
                }
                else if (!readFlag)
                {
                    // A refused change is rolled back to the mode the device is still in. During
                    // Read the button already shows the mode the device reported.
                    ClosedLoopRadioButton.Checked = true;
                }
            }
        }

        /// <summary>
        /// Send the amplifier loop control mode to closed loop when its radio button is checked.
        /// </summary>
        protected virtual void ClosedLoopRadioButton_CheckChanged(object sender, EventArgs e)
        {
            // Mirrors the open-loop handler for mode 1.
            if (ClosedLoopRadioButton.Checked && currentMode != 1)
            {
                if (device.SetLoopControlMode(1) == 0)
                {
                    currentMode = 1;
                    foreach (Control control in ControlLoopFlowLayoutPanel.PanelControls)
                    {
                        if (control is ILoopModeDependentControl)
                        {
                            (control as ILoopModeDependentControl).AdjustLoopControlMode(1);
                        }
                    }
                    RFBiasReadButton.Enabled = false;
                    RFDriveReadButton.Enabled = false;
                }
                else if (!readFlag)
                {
                    // Checking Open Loop reruns its handler, which finds currentMode still 0 and
                    // sends nothing, so the rollback ends there.
                    OpenLoopRadioButton.Checked = true;
                }
            }
        }

        /// <summary>
        /// Compares the current mininum RF Bias DAC frequency with the value
        /// in the editable field and change the font style of the field and
        /// the Send button if they are different.
        /// </summary>
        protected virtual void MinFrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Skipped while ReadRFBias assigns values, since it runs one comparison itself
            // afterwards.
            if (readFlag)
            {
                return;
            }
            CheckRFBiasChangedValues();
        }

        /// <summary>
        /// Compares the current maximum RF Bias DAC frequency with the value
        /// in the editable field and change the font style of the field and
        /// the Send button if they are different.
        /// </summary>
        protected virtual void MaxFrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (readFlag)
            {
                return;
            }
            CheckRFBiasChangedValues();
        }

        /// <summary>
        /// Compares the current storage destination of the RF Bias DAC calibration parameter
        /// to the editable field value and change the font style of the field and
        /// the Send button if they are different.
        /// </summary>
        protected virtual void DestinationComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted is raised only by user picks, so programmatic selection
            // changes never reach this comparison.
            if (readFlag)
            {
                return;
            }
            CheckRFBiasChangedValues();
        }

        /// <summary>
        /// Apply the combo box selected source for the RF Bias DAC calibration
        /// for query. 
        /// </summary>
        protected virtual void SourceComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Choosing a source reads that store's values at once, replacing whatever was typed
            // into Min and Max.
            ReadRFBias();
        }

        /// <summary>
        /// Send the combo box selected RF Bias DAC calibration parameter
        /// to the closed loop amplifier. 
        /// </summary>
        protected virtual void RFBiasSendButton_Click(object sender, EventArgs e)
        {
            SendRFBias();
        }

        /// <summary>
        /// Read the RF Bias DAC calibration from the closed loop amplifier. 
        /// </summary>
        protected virtual void RFBiasReadButton_Click(object sender, EventArgs e)
        {
            ReadRFBias();
        }

        /// <summary>
        /// Compares the current RF drive configuration with the value
        /// in the combo box field and change the font style of the field
        /// and the Send button if they are different.
        /// </summary>
        protected virtual void RFDriveComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also runs for programmatic changes from the constructor and ReadRFDrive. With no
            // selection, -1 never equals the stored ushort, so both fonts turn bold.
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

        /// <summary>
        /// Send the rf drive configuration. 
        /// </summary>
        protected virtual void RFDriveSendButton_Click(object sender, EventArgs e)
        {
            SendRFDrive();
        }

        /// <summary>
        /// Read the rf drive configuration. 
        /// </summary>
        protected virtual void RFDriveReadButton_Click(object sender, EventArgs e)
        {
            ReadRFDrive();
        }

        /// <summary>
        /// Dispose of this class object.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.ControlLoopFlowLayoutPanel.Size = new System.Drawing.Size(50, 50);
            this.ControlLoopFlowLayoutPanel.TabIndex = 4;
            this.ControlLoopFlowLayoutPanel.WrapContents = true;
            // 
            // RFBiasDACCalibrationGroupBox
            // 
            this.RFBiasDACCalibrationGroupBox.BorderWidth = 1F;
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
            this.SourceComboBox.Items.AddRange(new object[] { "Ram", "EEPROM" });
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
            this.DestinationComboBox.Items.AddRange(new object[] { "Ram", "Ram & EEPROM" });
            this.DestinationComboBox.Location = new System.Drawing.Point(103, 94);
            this.DestinationComboBox.Name = "DestinationComboBox";
            this.DestinationComboBox.Size = new System.Drawing.Size(120, 21);
            this.DestinationComboBox.TabIndex = 7;
            this.DestinationComboBox.SelectionChangeCommitted += new System.EventHandler(this.DestinationComboBox_SelectionChangeCommitted);
            // 
            // MaxFrequencyNumUpDown
            // 
            this.MaxFrequencyNumUpDown.Location = new System.Drawing.Point(103, 68);
            this.MaxFrequencyNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.MaxFrequencyNumUpDown.MonitorModeDependent = false;
            this.MaxFrequencyNumUpDown.Name = "MaxFrequencyNumUpDown";
            this.MaxFrequencyNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.MaxFrequencyNumUpDown.TabIndex = 6;
            this.MaxFrequencyNumUpDown.ValueChanged += new System.EventHandler(this.MaxFrequencyNumUpDown_ValueChanged);
            // 
            // MinFrequencyNumUpDown
            // 
            this.MinFrequencyNumUpDown.Location = new System.Drawing.Point(103, 42);
            this.MinFrequencyNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.MinFrequencyNumUpDown.MonitorModeDependent = false;
            this.MinFrequencyNumUpDown.Name = "MinFrequencyNumUpDown";
            this.MinFrequencyNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.MinFrequencyNumUpDown.TabIndex = 5;
            this.MinFrequencyNumUpDown.ValueChanged += new System.EventHandler(this.MinFrequencyNumUpDown_ValueChanged);
            // 
            // InverterOneLabel
            // 
            this.InverterOneLabel.AutoSize = true;
            this.InverterOneLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.InverterOneLabel.Location = new System.Drawing.Point(133, 22);
            this.InverterOneLabel.Name = "InverterOneLabel";
            this.InverterOneLabel.Size = new System.Drawing.Size(52, 13);
            this.InverterOneLabel.TabIndex = 4;
            this.InverterOneLabel.Text = "Inverter 1";
            // 
            // SourceLabel
            // 
            this.SourceLabel.AutoSize = true;
            this.SourceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SourceLabel.Location = new System.Drawing.Point(23, 121);
            this.SourceLabel.Name = "SourceLabel";
            this.SourceLabel.Size = new System.Drawing.Size(41, 13);
            this.SourceLabel.TabIndex = 3;
            this.SourceLabel.Text = "Source";
            // 
            // DestinationLabel
            // 
            this.DestinationLabel.AutoSize = true;
            this.DestinationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DestinationLabel.Location = new System.Drawing.Point(23, 97);
            this.DestinationLabel.Name = "DestinationLabel";
            this.DestinationLabel.Size = new System.Drawing.Size(60, 13);
            this.DestinationLabel.TabIndex = 2;
            this.DestinationLabel.Text = "Destination";
            // 
            // MaxFrequencyLabel
            // 
            this.MaxFrequencyLabel.AutoSize = true;
            this.MaxFrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MaxFrequencyLabel.Location = new System.Drawing.Point(23, 70);
            this.MaxFrequencyLabel.Name = "MaxFrequencyLabel";
            this.MaxFrequencyLabel.Size = new System.Drawing.Size(77, 13);
            this.MaxFrequencyLabel.TabIndex = 1;
            this.MaxFrequencyLabel.Text = "Max frequency";
            // 
            // MinFrequnecyLabel
            // 
            this.MinFrequnecyLabel.AutoSize = true;
            this.MinFrequnecyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MinFrequnecyLabel.Location = new System.Drawing.Point(23, 44);
            this.MinFrequnecyLabel.Name = "MinFrequnecyLabel";
            this.MinFrequnecyLabel.Size = new System.Drawing.Size(74, 13);
            this.MinFrequnecyLabel.TabIndex = 0;
            this.MinFrequnecyLabel.Text = "Min frequency";
            // 
            // RFDriveGroupBox
            // 
            this.RFDriveGroupBox.BorderWidth = 1F;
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
            this.RFDriveOutputLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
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
            this.RFDriveComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RFDriveComboBox.FormattingEnabled = true;
            this.RFDriveComboBox.Items.AddRange(new object[] { "Enable", "Disable" });
            this.RFDriveComboBox.Location = new System.Drawing.Point(101, 13);
            this.RFDriveComboBox.Name = "RFDriveComboBox";
            this.RFDriveComboBox.Size = new System.Drawing.Size(75, 21);
            this.RFDriveComboBox.TabIndex = 0;
            this.RFDriveComboBox.SelectedIndexChanged += new System.EventHandler(this.RFDriveComboBox_SelectedIndexChanged);
            // 
            // LoopControlGroupBox
            // 
            this.LoopControlGroupBox.BorderWidth = 1F;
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
            this.AutoSize = true;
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
