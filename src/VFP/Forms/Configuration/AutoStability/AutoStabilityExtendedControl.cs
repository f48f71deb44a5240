/*
 * Adds the RF bias DAC mode and offset to the inherited auto stability page, and runs the base
 * Read, Send and difference check before its own two values. Read fetches both values from the
 * device into the current fields and then sets the controls. Send writes only a value that
 * differs; on a zero return it adopts that value as current and clears its bold font. The change
 * handlers compare each control with its current field to set the bold font, then raise the
 * values-updated notification.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.AutoStability
{
    /// <summary>
    /// The extended auto stability panel plus the RF bias DAC mode and offset. currentRFBiasDACMode
    /// and currentRFBiasDACOffset mirror the values last read from or accepted by the device; a
    /// control differing from them is shown bold and counts as unsent.
    /// </summary>
    public class AutoStabilityExtendedControl : AutoStabilityExtendedMinusDACControl
    {
        private IAutoStabilityExtended device;
        protected ushort currentRFBiasDACMode;
        protected ushort currentRFBiasDACOffset;

        public AutoStabilityExtendedControl()
        {
            InitializeComponent();
        }

        public AutoStabilityExtendedControl(IAutoStabilityExtended _device) : base(_device)
        {
            InitializeComponent();
            device = _device;
        }

        public override void Read()
        {
            base.Read();
            ReadFlag = true;
            // The getter fills currentRFBiasDACMode before the combo is set, so the change handler
            // that fires next sees equal values and shows the combo regular, not bold.
            if (device.GetRFBiasDACManualMode(ref currentRFBiasDACMode) == 0)
                RFBiasDACModeComboBox.SelectedIndex = currentRFBiasDACMode;
            if (device.GetRFBiasDACOffset(ref currentRFBiasDACOffset) == 0)
                RFBiasDACOffsetNumUpDown.Value = currentRFBiasDACOffset;
            ReadFlag = false;
            OnValuesUpdated();
        }

        public override void Send()
        {
            base.Send();
            // A SelectedIndex of -1 means no selection and is not sent. Index 0 is Lookup Table
            // and 1 is Manual, so the index is itself the mode code.
            if (currentRFBiasDACMode != RFBiasDACModeComboBox.SelectedIndex && RFBiasDACModeComboBox.SelectedIndex >= 0)
            {
                if (device.SetRFBiasDACManualMode((ushort)RFBiasDACModeComboBox.SelectedIndex) == 0)
                {
                    currentRFBiasDACMode = (ushort)RFBiasDACModeComboBox.SelectedIndex;
                    RFBiasDACModeComboBox.Font = new Font(RFBiasDACModeComboBox.Font, FontStyle.Regular);
                }
            }
            // The up-down's Maximum is 65535, so the ushort cast below fits. On a non-zero return
            // the value stays bold and unsent until the next Send.
            if (currentRFBiasDACOffset != RFBiasDACOffsetNumUpDown.Value)
            {
                if (device.SetRFBiasDACOffset((ushort)RFBiasDACOffsetNumUpDown.Value) == 0)
                {
                    currentRFBiasDACOffset = (ushort)RFBiasDACOffsetNumUpDown.Value;
                    RFBiasDACOffsetNumUpDown.Font = new Font(RFBiasDACOffsetNumUpDown.Font, FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Returns true as soon as either local value differs, so the base check runs only when
        /// both match.
        /// </summary>
        public override bool ValuesAreDifferent()
        {
            if (currentRFBiasDACMode != RFBiasDACModeComboBox.SelectedIndex && RFBiasDACModeComboBox.SelectedIndex >= 0)
                return true;
            if (currentRFBiasDACOffset != RFBiasDACOffsetNumUpDown.Value)
                return true;
            return base.ValuesAreDifferent();
        }

        protected virtual void RFBiasDACModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            RFBiasDACModeComboBox.Font = new Font(RFBiasDACModeComboBox.Font, currentRFBiasDACMode != RFBiasDACModeComboBox.SelectedIndex ? FontStyle.Bold : FontStyle.Regular);
            OnValuesUpdated();
        }

        protected virtual void RFBiasDACOffsetNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            RFBiasDACOffsetNumUpDown.Font = new Font(RFBiasDACOffsetNumUpDown.Font, currentRFBiasDACOffset != RFBiasDACOffsetNumUpDown.Value ? FontStyle.Bold : FontStyle.Regular);
            OnValuesUpdated();
        }

        private void InitializeComponent()
        {
            this.RFBiasDACModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.RFBiasDACModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.RFBiasDACOffsetLabel = new VFP.Forms.BaseControls.AELabel();
            this.RFBiasDACOffsetNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.AutoStabilityGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RFBiasDACOffsetNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // RFBiasDACModeLabel
            // 
            this.RFBiasDACModeLabel.AutoSize = true;
            this.RFBiasDACModeLabel.Location = new System.Drawing.Point(290, 108);
            this.RFBiasDACModeLabel.Name = "RFBiasDACModeLabel";
            this.RFBiasDACModeLabel.Text = "RF Bias DAC Mode";
            // 
            // RFBiasDACModeComboBox
            // 
            this.RFBiasDACModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RFBiasDACModeComboBox.Items.AddRange(new object[] {
            "Lookup Table",
            "Manual"});
            this.RFBiasDACModeComboBox.Location = new System.Drawing.Point(428, 105);
            this.RFBiasDACModeComboBox.MonitorModeDependent = true;
            this.RFBiasDACModeComboBox.Name = "RFBiasDACModeComboBox";
            this.RFBiasDACModeComboBox.Size = new System.Drawing.Size(121, 21);
            this.RFBiasDACModeComboBox.SelectedIndexChanged += new System.EventHandler(this.RFBiasDACModeComboBox_SelectedIndexChanged);
            // 
            // RFBiasDACOffsetLabel
            // 
            this.RFBiasDACOffsetLabel.AutoSize = true;
            this.RFBiasDACOffsetLabel.Location = new System.Drawing.Point(290, 135);
            this.RFBiasDACOffsetLabel.Name = "RFBiasDACOffsetLabel";
            this.RFBiasDACOffsetLabel.Text = "RF Bias DAC Offset";
            // 
            // RFBiasDACOffsetNumUpDown
            // 
            this.RFBiasDACOffsetNumUpDown.Location = new System.Drawing.Point(428, 132);
            this.RFBiasDACOffsetNumUpDown.Maximum = 65535;
            this.RFBiasDACOffsetNumUpDown.MonitorModeDependent = true;
            this.RFBiasDACOffsetNumUpDown.Name = "RFBiasDACOffsetNumUpDown";
            this.RFBiasDACOffsetNumUpDown.Size = new System.Drawing.Size(121, 20);
            this.RFBiasDACOffsetNumUpDown.ValueChanged += new System.EventHandler(this.RFBiasDACOffsetNumUpDown_ValueChanged);
            // 
            // AutoStabilityGroupBox
            // 
            this.AutoStabilityGroupBox.Controls.Add(this.RFBiasDACModeLabel);
            this.AutoStabilityGroupBox.Controls.Add(this.RFBiasDACModeComboBox);
            this.AutoStabilityGroupBox.Controls.Add(this.RFBiasDACOffsetLabel);
            this.AutoStabilityGroupBox.Controls.Add(this.RFBiasDACOffsetNumUpDown);
            this.Name = "AutoStabilityExtendedControl";
            this.AutoStabilityGroupBox.ResumeLayout(false);
            this.AutoStabilityGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RFBiasDACOffsetNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        protected VFP.Forms.BaseControls.AELabel RFBiasDACModeLabel;
        protected VFP.Forms.BaseControls.AEComboBox RFBiasDACModeComboBox;
        protected VFP.Forms.BaseControls.AELabel RFBiasDACOffsetLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown RFBiasDACOffsetNumUpDown;
    }
}
