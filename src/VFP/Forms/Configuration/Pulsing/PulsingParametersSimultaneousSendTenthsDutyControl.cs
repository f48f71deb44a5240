/*
 * Lets the user choose whether the duty cycle goes to the device in tenths of a percent or in
 * whole percent. The device constructor assigns duty-cycle conversions that read the check box
 * each time they run. Toggling the box does three things: it sets the duty up-down to one or zero
 * decimal places, saves the choice under the workspace key "Tenths", and re-reads the device so
 * the shown value uses the new scale. Loading a workspace restores the choice through the same
 * handler.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing
{
    public class PulsingParametersSimultaneousSendTenthsDutyControl : PulsingParametersSimultaneousSendControl
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Checked means tenths of a percent. The duty conversions read this state, and it is saved
        /// in the workspace settings.
        /// </summary>
        protected AECheckBox TenthsPercentCheckBox;

        #region Device

        /// <summary>
        /// Null when the device passed to the base does not implement the tenths interface.
        /// </summary>
        private IPulsingParametersSimultaneousSendTenthsDuty DeviceRef => Device as IPulsingParametersSimultaneousSendTenthsDuty;

        #endregion

        public PulsingParametersSimultaneousSendTenthsDutyControl()
        {
            InitializeComponent();
        }

        public PulsingParametersSimultaneousSendTenthsDutyControl(IPulsingParametersSimultaneousSendTenthsDuty device) : base(device)
        {
            InitializeComponent();
            
            // Conversions

            DutyCycle.Conversion = (value) => TenthsPercentCheckBox.Checked ? Convert.ToUInt16(value * 10) : Convert.ToUInt16(value); //Duty Cycle Conversion
            // Must mirror the conversion above so a device value read back shows the same percent
            // the user entered.
            DutyCycle.ReverseConversion = (value) => TenthsPercentCheckBox.Checked ? value / 10m : value; //Duty Cycle Reverse
        }

        #region Workspace Data Methods

        public override void ParseWorkspaceDynamicSettings(VFP.Workspace.WorkspaceDynamicSettings settings)
        {
            base.ParseWorkspaceDynamicSettings(settings);

            // A workspace without a "Tenths" key, or with an unparsable value, keeps the current
            // check state.
            if (settings.ValueKeys.Contains("Tenths") && bool.TryParse(settings.Values["Tenths"], out bool result))
            {
                // Setting Checked raises CheckedChanged only when the state actually changes, and
                // the handler then saves the setting and re-reads the device; an unchanged state
                // triggers nothing.
                TenthsPercentCheckBox.Checked = result;
            }
        }

        #endregion

        #region Control Events

        protected virtual void TenthsPercentCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // One decimal place only makes sense when tenths are sent; whole-percent mode hides
            // the fraction.
            MasterDutyCycleNumUpDown.DecimalPlaces = TenthsPercentCheckBox.Checked ? 1 : 0;
            // Stores the choice so it is restored by ParseWorkspaceDynamicSettings when the
            // workspace is loaded again.
            Settings.SetValue("Tenths", TenthsPercentCheckBox.Checked.ToString(), -1);
            // Re-reads the device so the shown duty cycle is reconverted with the newly selected
            // scale.
            Read();
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts the tenths box at (18, 70), moves the simultaneous-send box to (18, 93) and the
        /// enable rows down, and makes the group box and control 170 high.
        /// </summary>
        private void InitializeComponent()
        {
            this.TenthsPercentCheckBox = new AECheckBox();
            this.PulsingParametersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MasterDutyCycleNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // SimultaneousSendCheckBox
            // 
            this.SimultaneousSendCheckBox.Location = new Point(18, 93);
            // 
            // PulsingParametersGroupBox
            // 
            this.PulsingParametersGroupBox.Controls.Add(this.TenthsPercentCheckBox);
            this.PulsingParametersGroupBox.Size = new Size(325, 170);
            this.PulsingParametersGroupBox.Controls.SetChildIndex(this.FrequencyLabel, 0);
            this.PulsingParametersGroupBox.Controls.SetChildIndex(this.FrequencyNumUpDown, 0);
            this.PulsingParametersGroupBox.Controls.SetChildIndex(this.MasterDutyCycleLabel, 0);
            this.PulsingParametersGroupBox.Controls.SetChildIndex(this.MasterDutyCycleNumUpDown, 0);
            this.PulsingParametersGroupBox.Controls.SetChildIndex(this.ExplicitPulsingEnableComboBox, 0);
            this.PulsingParametersGroupBox.Controls.SetChildIndex(this.ExplicitPulsingEnableLabel, 0);
            this.PulsingParametersGroupBox.Controls.SetChildIndex(this.EnableModeComboBox, 0);
            this.PulsingParametersGroupBox.Controls.SetChildIndex(this.EnableLabel, 0);
            this.PulsingParametersGroupBox.Controls.SetChildIndex(this.SimultaneousSendCheckBox, 0);
            this.PulsingParametersGroupBox.Controls.SetChildIndex(this.TenthsPercentCheckBox, 0);
            // 
            // ExplicitPulsingEnableLabel
            // 
            this.ExplicitPulsingEnableLabel.Location = new Point(15, 146);
            // 
            // ExplicitPulsingEnableComboBox
            // 
            this.ExplicitPulsingEnableComboBox.Location = new Point(198, 143);
            // 
            // EnableLabel
            // 
            this.EnableLabel.Location = new Point(15, 119);
            // 
            // EnableModeComboBox
            // 
            this.EnableModeComboBox.Location = new Point(198, 116);
            // 
            // TenthsPercentCheckBox
            // 
            this.TenthsPercentCheckBox.AutoSize = true;
            this.TenthsPercentCheckBox.Location = new Point(18, 70);
            this.TenthsPercentCheckBox.Name = "TenthsPercentCheckBox";
            this.TenthsPercentCheckBox.Size = new Size(194, 17);
            this.TenthsPercentCheckBox.TabIndex = 11;
            this.TenthsPercentCheckBox.Text = "Send Duty Cycle in 10ths of Percent";
            this.TenthsPercentCheckBox.UseVisualStyleBackColor = false;
            this.TenthsPercentCheckBox.CheckedChanged += new EventHandler(this.TenthsPercentCheckBox_CheckedChanged);
            // 
            // PulsingParametersSimultaneousSendTenthsDutyControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Name = "PulsingParametersSimultaneousSendTenthsDutyControl";
            this.Size = new Size(325, 170);
            this.PulsingParametersGroupBox.ResumeLayout(false);
            this.PulsingParametersGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MasterDutyCycleNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
