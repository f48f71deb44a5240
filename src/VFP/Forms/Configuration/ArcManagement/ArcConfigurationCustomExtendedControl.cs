/*
 * Shows three ushort device values (dwell setpoint, dwell time, ramp time) as spinners on top of
 * the custom arc panel. Each value sits in a VariableComplex that holds a device-side ushort and a
 * user-side decimal. Read fills the device side, and the spinner's ValueChanged handler feeds
 * edits back as the user value. Send writes only fields whose edit differs from the device value
 * and is valid. Read and Send call the base panel first, and SetEnabledControls does too once a
 * device is present. The panel then unlocks its own spinners only in pulse arc mode 2.
 */
using System;
using System.ComponentModel;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.ArcManagement
{
    /// <summary>
    /// Adds the dwell setpoint, dwell time and ramp time to the custom arc panel. All three are
    /// ushort on the device and are edited as decimals in spinners whose range is 0 to 65535.
    /// </summary>
    public class ArcConfigurationCustomExtendedControl : ArcConfigurationCustomControl
    {
        /// <summary>
        /// The as cast yields null when Device is missing or is not an
        /// IArcConfigurationCustomExtended. Read and Send dereference it directly, so they need a
        /// device that implements this interface.
        /// </summary>
        private IArcConfigurationCustomExtended DeviceRef
        {
            get
            {
                return Device as IArcConfigurationCustomExtended;
            }
        }

        /// <summary>
        /// The decimal side is what the spinner shows and edits, and the ushort side is what goes
        /// to and from the device. The constructor's Conversion and ReverseConversion hooks
        /// translate between the two.
        /// </summary>
        public VariableComplex<decimal, ushort> Setpoint { get; } = new VariableComplex<decimal, ushort>();

        public VariableComplex<decimal, ushort> DwellTime { get; } = new VariableComplex<decimal, ushort>();

        public VariableComplex<decimal, ushort> RampTime { get; } = new VariableComplex<decimal, ushort>();

        /// <summary>
        /// Any one valid pending edit, in this panel or in the base panel, makes the whole panel
        /// report that it has changes.
        /// </summary>
        public override bool UserValuesDifferent { get { return (Setpoint.Different && Setpoint.UserValueValid) || (DwellTime.Different && DwellTime.UserValueValid) || (RampTime.Different && RampTime.UserValueValid) || base.UserValuesDifferent; } }

        #region Constructors
        /// <summary>
        /// Wires no hooks on the three variables, so with this constructor the spinners and the
        /// variables are not linked.
        /// </summary>
        public ArcConfigurationCustomExtendedControl() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each field wires four hooks. One copies the device value into the spinner, one raises
        /// OnValuesUpdated on an edit, one bolds the spinner while the user value differs from the
        /// device value, and the last pair converts between decimal and ushort.
        /// </summary>
        public ArcConfigurationCustomExtendedControl(IArcConfigurationCustomExtended _device) : base(_device)
        {
            InitializeComponent();

            // Setting Value raises the spinner's ValueChanged event, so a device update also lands
            // as the user value. The spinner range is 0 to 65535, so any ushort fits without Value
            // throwing.
            Setpoint.DeviceValueUpdatedAction = (decimal value) => { SetpointNumUpDown.Value = value; };
            Setpoint.UserValueChangedAction = (decimal value) => { OnValuesUpdated(); };
            // Each call builds a new Font from the current one. Only the style changes, so family
            // and size are kept.
            Setpoint.DifferenceCheckedAction = (bool different) => { SetpointNumUpDown.Font = different ? new System.Drawing.Font(SetpointNumUpDown.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(SetpointNumUpDown.Font, System.Drawing.FontStyle.Regular); };
            // Rounding happens here. For example, 12.5 becomes 12 and 13.5 becomes 14, so the
            // value sent can differ from what the spinner shows if the spinner allows decimals.
            Setpoint.Conversion = (decimal value) => { return Convert.ToUInt16(value); };
            // A ushort widens implicitly to decimal, so this direction cannot lose data or throw.
            Setpoint.ReverseConversion = (ushort value) => { return value; };

            DwellTime.DeviceValueUpdatedAction = (decimal value) => { DwellTimeNumUpDown.Value = value; };
            DwellTime.UserValueChangedAction = (decimal value) => { OnValuesUpdated(); };
            DwellTime.DifferenceCheckedAction = (bool different) => { DwellTimeNumUpDown.Font = different ? new System.Drawing.Font(DwellTimeNumUpDown.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(DwellTimeNumUpDown.Font, System.Drawing.FontStyle.Regular); };
            DwellTime.Conversion = (decimal value) => { return Convert.ToUInt16(value); };
            DwellTime.ReverseConversion = (ushort value) => { return value; };

            RampTime.DeviceValueUpdatedAction = (decimal value) => { RampTimeNumUpDown.Value = value; };
            RampTime.UserValueChangedAction = (decimal value) => { OnValuesUpdated(); };
            RampTime.DifferenceCheckedAction = (bool different) => { RampTimeNumUpDown.Font = different ? new System.Drawing.Font(RampTimeNumUpDown.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(RampTimeNumUpDown.Font, System.Drawing.FontStyle.Regular); };
            RampTime.Conversion = (decimal value) => { return Convert.ToUInt16(value); };
            RampTime.ReverseConversion = (ushort value) => { return value; };
        }
        #endregion

        #region Reset, Read, and Send
        /// <summary>
        /// Reads the base panel's values first, then this panel's three values in a fixed order.
        /// </summary>
        public override void Read()
        {
            base.Read();

            // Each register is read on its own. If one read fails, the others still update, and
            // the failed field keeps its previous device value.
            if (DeviceRef.GetArcSuppressionSetpoint(out ushort SetpointResult) == 0)
            {
                // Only a return code of 0 stores the result; on any other code the out value is
                // discarded.
                Setpoint.DeviceValueConverted = SetpointResult;
            }
            if (DeviceRef.GetArcSuppressionDwellTime(out ushort DwellTimeResult) == 0)
            {
                DwellTime.DeviceValueConverted = DwellTimeResult;
            }
            if (DeviceRef.GetArcSuppressionRampTime(out ushort RampTimeResult) == 0)
            {
                RampTime.DeviceValueConverted = RampTimeResult;
            }
        }

        /// <summary>
        /// Each field is written on its own and only when it has a valid pending change. A failure
        /// on one field does not stop the later writes.
        /// </summary>
        public override void Send()
        {
            base.Send();

            // Checking UserValueValid keeps an edit that failed validation from being converted
            // and written.
            if (Setpoint.Different && Setpoint.UserValueValid)
            {
                if(DeviceRef.SetArcSuppressionSetpoint(Setpoint.UserValueConverted) == 0)
                {
                    // This is skipped on a nonzero code, so the field stays different and the next
                    // Send writes it again.
                    Setpoint.UserValueSent();
                }
            }
            if (DwellTime.Different && DwellTime.UserValueValid)
            {
                if(DeviceRef.SetArcSuppressionDwellTime(DwellTime.UserValueConverted) == 0)
                {
                    DwellTime.UserValueSent();
                }
            }
            if (RampTime.Different && RampTime.UserValueValid)
            {
                if(DeviceRef.SetArcSuppressionRampTime(RampTime.UserValueConverted) == 0)
                {
                    RampTime.UserValueSent();
                }
            }
        }
        #endregion

        #region Other functions
        /// <summary>
        /// Runs the base enabling step and then overrides the enabled state of this panel's three
        /// spinners. The base step must come first so this panel's setting is the one that stays.
        /// </summary>
        protected override void SetEnabledControls()
        {
            // Returns early when the device is missing or does not implement the extended
            // interface. This happens with the parameterless designer constructor, and without it
            // PulseArcMode would throw. In that case the base enabling step is skipped too.
            if (DeviceRef == null) { return; }

            base.SetEnabledControls();

            // All three fields are editable only in pulse arc mode 2.
            if (DeviceRef.PulseArcMode == 2)
            {
                // The designer code leaves these spinners enabled, so this branch and the else
                // branch alone decide their state once a device is present.
                SetpointNumUpDown.Enabled = true;
                DwellTimeNumUpDown.Enabled = true;
                RampTimeNumUpDown.Enabled = true;
            }
            else
            {
                SetpointNumUpDown.Enabled = false;
                DwellTimeNumUpDown.Enabled = false;
                RampTimeNumUpDown.Enabled = false;

            }
        }

        /// <summary>
        /// The handlers are virtual, so a derived panel can intercept a spinner edit before it
        /// reaches the variable.
        /// </summary>
        protected virtual void SetpointNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Also runs when DeviceValueUpdatedAction sets the spinner's Value, not only on user
            // edits.
            Setpoint.UserValue = SetpointNumUpDown.Value;
        }

        /// <summary>
        /// Same pattern as the setpoint handler, for dwell time.
        /// </summary>
        protected virtual void DwellTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            DwellTime.UserValue = DwellTimeNumUpDown.Value;
        }

        /// <summary>
        /// Same pattern as the setpoint handler, for ramp time.
        /// </summary>
        protected virtual void RampTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            RampTime.UserValue = RampTimeNumUpDown.Value;
        }
        #endregion

        #region Dispose and Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// These are protected so that a derived panel's designer code can restyle them and change
        /// their child order in the group box. The derived before-fault panel does both, setting
        /// their BackColor and reordering them.
        /// </summary>
        protected BaseControls.AENumericUpDown SetpointNumUpDown;
        protected BaseControls.AENumericUpDown RampTimeNumUpDown;
        protected BaseControls.AENumericUpDown DwellTimeNumUpDown;
        protected System.Windows.Forms.Label RampTimeLabel;
        protected System.Windows.Forms.Label DwellTimeLabel;
        protected System.Windows.Forms.Label SetpointLabel;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SetpointNumUpDown = new BaseControls.AENumericUpDown();
            this.DwellTimeNumUpDown = new BaseControls.AENumericUpDown();
            this.RampTimeNumUpDown = new BaseControls.AENumericUpDown();
            this.SetpointLabel = new System.Windows.Forms.Label();
            this.DwellTimeLabel = new System.Windows.Forms.Label();
            this.RampTimeLabel = new System.Windows.Forms.Label();
            this.ConfigurationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SetpointDelayTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InitialDelayTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowReflectedThresholdDelayNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowReflectedPowerThresholdNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SetpointNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DwellTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RampTimeNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // ConfigurationGroupBox
            // 
            this.ConfigurationGroupBox.Controls.Add(this.RampTimeLabel);
            this.ConfigurationGroupBox.Controls.Add(this.DwellTimeLabel);
            this.ConfigurationGroupBox.Controls.Add(this.SetpointLabel);
            this.ConfigurationGroupBox.Controls.Add(this.RampTimeNumUpDown);
            this.ConfigurationGroupBox.Controls.Add(this.DwellTimeNumUpDown);
            this.ConfigurationGroupBox.Controls.Add(this.SetpointNumUpDown);
            this.ConfigurationGroupBox.Size = new System.Drawing.Size(345, 295);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.InitialDelayTimeLabel, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.InitialDelayTimeNumUpDown, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.SetpointDelayTimeLabel, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.SetpointDelayTimeNumUpDown, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.ArcProtectionComboBox, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.ArcProtectionLabel, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.LowReflectedPowerThresholdNumUpDown, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.LowReflectedThresholdDelayNumUpDown, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.LowReflectedPowerThresholdLabel, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.LowReflectedThresholdDelayLabel, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.SetpointNumUpDown, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.DwellTimeNumUpDown, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.RampTimeNumUpDown, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.SetpointLabel, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.DwellTimeLabel, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.RampTimeLabel, 0);
            // 
            // SetpointDelayTimeNumUpDown
            // 
            this.SetpointDelayTimeNumUpDown.BackColor = System.Drawing.Color.White;
            // 
            // InitialDelayTimeNumUpDown
            // 
            this.InitialDelayTimeNumUpDown.BackColor = System.Drawing.Color.White;
            // 
            // SetpointNumUpDown
            // 
            this.SetpointNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SetpointNumUpDown.Location = new System.Drawing.Point(242, 213);
            this.SetpointNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.SetpointNumUpDown.MonitorModeDependent = true;
            this.SetpointNumUpDown.Name = "SetpointNumUpDown";
            this.SetpointNumUpDown.Size = new System.Drawing.Size(79, 20);
            this.SetpointNumUpDown.TabIndex = 38;
            this.SetpointNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SetpointNumUpDown.ValueChanged += new System.EventHandler(this.SetpointNumUpDown_ValueChanged);
            // 
            // DwellTimeNumUpDown
            // 
            this.DwellTimeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DwellTimeNumUpDown.Location = new System.Drawing.Point(242, 239);
            this.DwellTimeNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.DwellTimeNumUpDown.MonitorModeDependent = true;
            this.DwellTimeNumUpDown.Name = "DwellTimeNumUpDown";
            this.DwellTimeNumUpDown.Size = new System.Drawing.Size(79, 20);
            this.DwellTimeNumUpDown.TabIndex = 39;
            this.DwellTimeNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.DwellTimeNumUpDown.ValueChanged += new System.EventHandler(this.DwellTimeNumUpDown_ValueChanged);
            // 
            // RampTimeNumUpDown
            // 
            this.RampTimeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RampTimeNumUpDown.Location = new System.Drawing.Point(242, 265);
            this.RampTimeNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.RampTimeNumUpDown.MonitorModeDependent = true;
            this.RampTimeNumUpDown.Name = "RampTimeNumUpDown";
            this.RampTimeNumUpDown.Size = new System.Drawing.Size(79, 20);
            this.RampTimeNumUpDown.TabIndex = 40;
            this.RampTimeNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.RampTimeNumUpDown.ValueChanged += new System.EventHandler(this.RampTimeNumUpDown_ValueChanged);
            // 
            // SetpointLabel
            // 
            this.SetpointLabel.AutoSize = true;
            this.SetpointLabel.Location = new System.Drawing.Point(19, 215);
            this.SetpointLabel.Name = "SetpointLabel";
            this.SetpointLabel.Size = new System.Drawing.Size(95, 13);
            this.SetpointLabel.TabIndex = 41;
            this.SetpointLabel.Text = "Dwell Setpoint (W)";
            // 
            // DwellTimeLabel
            // 
            this.DwellTimeLabel.AutoSize = true;
            this.DwellTimeLabel.Location = new System.Drawing.Point(19, 241);
            this.DwellTimeLabel.Name = "DwellTimeLabel";
            this.DwellTimeLabel.Size = new System.Drawing.Size(81, 13);
            this.DwellTimeLabel.TabIndex = 42;
            this.DwellTimeLabel.Text = "Dwell Time (ms)";
            // 
            // RampTimeLabel
            // 
            this.RampTimeLabel.AutoSize = true;
            this.RampTimeLabel.Location = new System.Drawing.Point(19, 267);
            this.RampTimeLabel.Name = "RampTimeLabel";
            this.RampTimeLabel.Size = new System.Drawing.Size(83, 13);
            this.RampTimeLabel.TabIndex = 43;
            this.RampTimeLabel.Text = "Ramp Time (ms)";
            // 
            // ArcConfigurationCustomExtendedControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ArcConfigurationCustomExtendedControl";
            this.Size = new System.Drawing.Size(345, 295);
            this.ConfigurationGroupBox.ResumeLayout(false);
            this.ConfigurationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SetpointDelayTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InitialDelayTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowReflectedThresholdDelayNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowReflectedPowerThresholdNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SetpointNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DwellTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RampTimeNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
