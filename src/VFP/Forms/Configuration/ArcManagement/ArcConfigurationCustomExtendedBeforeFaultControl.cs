/*
 * Adds one device setting to the inherited arc configuration control: the maximum number of arcs
 * allowed before a fault. The setting is held in a VariableComplex that pairs the numeric box's
 * decimal with the device's ushort. Read stores the device value only when the getter returns 0.
 * Send writes the setting only when the user value differs and is valid, then marks it sent when
 * the setter returns 0. The constructor wires the callbacks that fill the box, report user edits
 * and bold the box while it differs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.ArcManagement
{
    public class ArcConfigurationCustomExtendedBeforeFaultControl : ArcConfigurationCustomExtendedControl
    {
        #region Fields and properties
        /// <summary>
        /// Read, Send and SetEnabledControls use this without a null check, so Device must
        /// implement the before-fault interface.
        /// </summary>
        private IArcConfigurationCustomExtendedBeforeFault DeviceRef
        {
            get
            {
                return Device as IArcConfigurationCustomExtendedBeforeFault;
            }
        }

        public VariableComplex<decimal, ushort> MaxArcsBeforeFault { get; } = new VariableComplex<decimal, ushort>();

        /// <summary>
        /// Adds this setting's pending edit to the inherited check, so one valid unsent change here
        /// is enough to report a difference.
        /// </summary>
        public override bool UserValuesDifferent { get { return (MaxArcsBeforeFault.Different && MaxArcsBeforeFault.UserValueValid) || base.UserValuesDifferent; } }
        #endregion

        #region Constructors
        public ArcConfigurationCustomExtendedBeforeFaultControl() : base()
        {
            InitializeComponent();
        }

        public ArcConfigurationCustomExtendedBeforeFaultControl(IArcConfigurationCustomExtendedBeforeFault device) : base(device)
        {
            InitializeComponent();

            // Setting Value raises ValueChanged when the number changes, so a device value also
            // flows back in as the user value.
            MaxArcsBeforeFault.DeviceValueUpdatedAction = (decimal value) => { MaxAllowedArcsBeforeFaultingNumUpDown.Value = value; };
            MaxArcsBeforeFault.UserValueChangedAction = (decimal value) => { OnValuesUpdated(); };
            // Builds a new Font from the current one on every check: bold while the values differ,
            // regular once they match.
            MaxArcsBeforeFault.DifferenceCheckedAction = (bool different) => { MaxAllowedArcsBeforeFaultingNumUpDown.Font = different ? new System.Drawing.Font(MaxAllowedArcsBeforeFaultingNumUpDown.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(MaxAllowedArcsBeforeFaultingNumUpDown.Font, System.Drawing.FontStyle.Regular); };
            // Convert.ToUInt16 rounds half to even, so 2.5 becomes 2; the box's Maximum of 65535
            // keeps input within ushort range.
            MaxArcsBeforeFault.Conversion = (decimal value) => { return Convert.ToUInt16(value); };
            MaxArcsBeforeFault.ReverseConversion = (ushort value) => { return value; };
        }
        #endregion

        #region Reset, Read, and Send
        public override void Read()
        {
            base.Read();

            if(DeviceRef.GetMaxAllowedArcsBeforeFaulting(out ushort MaxArcsBeforeFaultResult) == 0)
            {
                MaxArcsBeforeFault.DeviceValueConverted = MaxArcsBeforeFaultResult;
            }
        }

        public override void Send()
        {
            // The inherited settings are sent first, then this one.
            base.Send();

            if (MaxArcsBeforeFault.Different && MaxArcsBeforeFault.UserValueValid)
            {
                if(DeviceRef.SetMaxAllowedArcsBeforeFaulting(MaxArcsBeforeFault.UserValueConverted) == 0)
                {
                    MaxArcsBeforeFault.UserValueSent();
                }
            }
        }
        #endregion

        #region Other Functions
        protected override void SetEnabledControls()
        {
            base.SetEnabledControls();

            // The box is editable only in PulseArcMode 2; in every other mode it stays disabled,
            // as the designer first sets it.
            if (DeviceRef.PulseArcMode == 2)
            {
                MaxAllowedArcsBeforeFaultingNumUpDown.Enabled = true;
            }
            else
            {
                MaxAllowedArcsBeforeFaultingNumUpDown.Enabled = false;

            }
        }

        protected virtual void MaxAllowedArcsBeforeFaultingNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            MaxArcsBeforeFault.UserValue = MaxAllowedArcsBeforeFaultingNumUpDown.Value;
        }
        #endregion

        #region Dispose and Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.MaxAllowedArcsBeforeFaultingLabel = new System.Windows.Forms.Label();
            this.MaxAllowedArcsBeforeFaultingNumUpDown = new BaseControls.AENumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.SetpointNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RampTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DwellTimeNumUpDown)).BeginInit();
            this.ConfigurationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SetpointDelayTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InitialDelayTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowReflectedThresholdDelayNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowReflectedPowerThresholdNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxAllowedArcsBeforeFaultingNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // SetpointNumUpDown
            // 
            this.SetpointNumUpDown.BackColor = System.Drawing.Color.White;
            // 
            // RampTimeNumUpDown
            // 
            this.RampTimeNumUpDown.BackColor = System.Drawing.Color.White;
            // 
            // DwellTimeNumUpDown
            // 
            this.DwellTimeNumUpDown.BackColor = System.Drawing.Color.White;
            // 
            // ConfigurationGroupBox
            // 
            this.ConfigurationGroupBox.Controls.Add(this.MaxAllowedArcsBeforeFaultingLabel);
            this.ConfigurationGroupBox.Controls.Add(this.MaxAllowedArcsBeforeFaultingNumUpDown);
            this.ConfigurationGroupBox.Size = new System.Drawing.Size(345, 320);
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
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.MaxAllowedArcsBeforeFaultingNumUpDown, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.MaxAllowedArcsBeforeFaultingLabel, 0);
            // 
            // MaxAllowedArcsBeforeFaultingLabel
            // 
            this.MaxAllowedArcsBeforeFaultingLabel.AutoSize = true;
            this.MaxAllowedArcsBeforeFaultingLabel.Location = new System.Drawing.Point(19, 293);
            this.MaxAllowedArcsBeforeFaultingLabel.Name = "MaxAllowedArcsBeforeFaultingLabel";
            this.MaxAllowedArcsBeforeFaultingLabel.Size = new System.Drawing.Size(165, 13);
            this.MaxAllowedArcsBeforeFaultingLabel.TabIndex = 45;
            this.MaxAllowedArcsBeforeFaultingLabel.Text = "Max Allowed Arcs Before Faulting";
            // 
            // MaxAllowedArcsBeforeFaultingNumUpDown
            // 
            this.MaxAllowedArcsBeforeFaultingNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MaxAllowedArcsBeforeFaultingNumUpDown.Enabled = false;
            this.MaxAllowedArcsBeforeFaultingNumUpDown.Location = new System.Drawing.Point(242, 291);
            this.MaxAllowedArcsBeforeFaultingNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.MaxAllowedArcsBeforeFaultingNumUpDown.MonitorModeDependent = true;
            this.MaxAllowedArcsBeforeFaultingNumUpDown.Name = "MaxAllowedArcsBeforeFaultingNumUpDown";
            this.MaxAllowedArcsBeforeFaultingNumUpDown.Size = new System.Drawing.Size(79, 20);
            this.MaxAllowedArcsBeforeFaultingNumUpDown.TabIndex = 44;
            this.MaxAllowedArcsBeforeFaultingNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.MaxAllowedArcsBeforeFaultingNumUpDown.ValueChanged += new System.EventHandler(this.MaxAllowedArcsBeforeFaultingNumUpDown_ValueChanged);
            // 
            // ArcConfigurationCustomExtendedBeforeFaultControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ArcConfigurationCustomExtendedBeforeFaultControl";
            this.Size = new System.Drawing.Size(345, 320);
            ((System.ComponentModel.ISupportInitialize)(this.SetpointNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RampTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DwellTimeNumUpDown)).EndInit();
            this.ConfigurationGroupBox.ResumeLayout(false);
            this.ConfigurationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SetpointDelayTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InitialDelayTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowReflectedThresholdDelayNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowReflectedPowerThresholdNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxAllowedArcsBeforeFaultingNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label MaxAllowedArcsBeforeFaultingLabel;
        private BaseControls.AENumericUpDown MaxAllowedArcsBeforeFaultingNumUpDown;
        #endregion
    }
}
