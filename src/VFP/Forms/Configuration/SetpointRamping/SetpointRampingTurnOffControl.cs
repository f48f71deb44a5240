/*
 * Shows a turn-off setpoint ramping page with a ramp mode choice and a down-ramp time, and
 * exchanges both with the device as one parameter pair. Control events feed user edits into two
 * VariableComplex fields. The callbacks attached to those fields update the controls, bold changed
 * entries and raise ValuesUpdated. Read fetches both values in one get call, and Send writes both
 * in one set call. Read and Send need the device-taking constructor, because the parameterless one
 * leaves the device unset.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VFP.Forms.Common;
using System.Drawing;
using VFP.Hal;

namespace VFP.Forms.Configuration.SetpointRamping
{
    /// <summary>
    /// Turn-off setpoint ramping page. Each value is tracked as a user value against a device
    /// value, and both are written together in a single call.
    /// </summary>
    public class SetpointRampingTurnOffControl : UserControl, IConfigurationPageControl
    {
        /// <summary>
        /// Assigned only by the device-taking constructor. Read and Send use it with no null check.
        /// </summary>
        private ISetPointRampingTurnOff device;
        private IContainer components = null;

        /// <summary>
        /// The user side is the combo index (int) and the device side is the ushort code. The
        /// Conversion lambdas in the constructor map between them.
        /// </summary>
        public VariableComplex<int, ushort> RampMode { get; } = new VariableComplex<int, ushort>();
        /// <summary>
        /// Holds the down-ramp time both as the numeric box's decimal and as the ushort sent to the
        /// device.
        /// </summary>
        public VariableComplex<decimal, ushort> RampDown { get; } = new VariableComplex<decimal, ushort>();

        /// <summary>
        /// True when either variable reports Different. ValuesAreDifferent returns this value.
        /// </summary>
        public virtual bool UserValuesDifferent
        {
            get
            {
                return (
                        RampMode.Different ||
                        RampDown.Different
                        );
            }
        }


        protected VFP.Forms.BaseControls.AEGroupBox SetPointRampingGroupBox;
        protected VFP.Forms.BaseControls.AEComboBox RampModeComboBox;
        protected VFP.Forms.BaseControls.AELabel DownRampLabel;
        protected VFP.Forms.BaseControls.AELabel RampModeLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown DownRampNumUpDown;

        /// <summary>
        /// Raised from the UserValueChangedAction callbacks of both variables whenever a control
        /// edit reaches them.
        /// </summary>
        public event EventHandler ValuesUpdated;

        protected void OnValuesUpdated()
        {
            if (ValuesUpdated != null)
            {
                ValuesUpdated(this, EventArgs.Empty);
            }
        }

        public virtual bool ReadOnly { get { return false; } }


        /// <summary>
        /// Setting index 0 here fires the combo handler before the device constructor has attached
        /// any RampMode callbacks.
        /// </summary>
        public SetpointRampingTurnOffControl()
        {
            InitializeComponent();
            RampModeComboBox.SelectedIndex = 0;
        }

        public SetpointRampingTurnOffControl(ISetPointRampingTurnOff _device)
            : this()
        {
            device = _device;

            RampModeComboBox.SelectedIndex = 0;

            // When a device read changes the index, the combo raises SelectedIndexChanged. The
            // handler then copies that index back into RampMode.UserValue.
            RampMode.DeviceValueUpdatedAction = (value) =>
            {
                RampModeComboBox.SelectedIndex = value;
            };

            RampMode.UserValueChangedAction = (value) =>
            {
                OnValuesUpdated();
            };

            RampMode.DifferenceCheckedAction = (different) =>
            {
                RampModeComboBox.Font = different ? new Font(RampModeComboBox.Font, FontStyle.Bold) : new Font(RampModeComboBox.Font, FontStyle.Regular);
            };


            // Maps combo index to device code: 0 (Disabled) to 0, 1 (Timed) to 2. An unknown index
            // falls back to Disabled.
            RampMode.Conversion = (value) =>
            {
                switch (value)
                {
                    case 0://Disabled
                        return 0;
                    case 1://Time
                        return 2;
                    default:
                        return 0;
                }
            };

            // Maps device code to combo index. Device code 1, or any code other than 0 and 2,
            // gives -1, which empties the combo selection.
            RampMode.ReverseConversion = (value) =>
            {
                switch (value)
                {
                    case 0://disabled
                        return 0;
                    case 2://Time
                        return 1;
                    default:
                        return -1;
                }
            };

            RampDown.DeviceValueUpdatedAction = (value) =>
            {
                // A changed value raises ValueChanged, which copies it back into
                // RampDown.UserValue in the same way as the combo.
                DownRampNumUpDown.Value = value;
            };

            RampDown.UserValueChangedAction = (value) =>
            {
                OnValuesUpdated();
            };

            RampDown.DifferenceCheckedAction = (different) =>
            {
                DownRampNumUpDown.Font = different ? new Font(DownRampNumUpDown.Font, FontStyle.Bold) : new Font(DownRampNumUpDown.Font, FontStyle.Regular);
            };

            RampDown.Conversion = (value) =>
            {
                // The numeric box maximum of 65535 keeps this inside the ushort range. A
                // fractional entry is rounded by Convert.
                return Convert.ToUInt16(value);
            };

            RampDown.ReverseConversion = (value) =>
            {
                return value;
            };
        }


        public virtual void Send()
        {
            // Mode and time are always sent as a pair, so editing only one of them still resends
            // the other.
            if (RampMode.Different || RampDown.Different)
            {
                // If either side is not UserValueValid, nothing is written and both stay flagged
                // as different.
                if (RampMode.UserValueValid && RampDown.UserValueValid)
                {
                    if (device.SetRampTurnOffParameters(RampMode.UserValueConverted, RampDown.UserValueConverted) == (int)VFPStatus.SUCCESS)
                    {
                        // Both values are marked as sent only if the device accepted the write.
                        // After a failure both stay flagged as different.
                        RampMode.UserValueSent();
                        RampDown.UserValueSent();
                    }
                }
            }

        }

        public virtual void Read()
        {
            ushort mode, time;

            // On a failed get the variables are left untouched, so the controls keep whatever they
            // showed before.
            if (device.GetRampTurnOffParameters(out mode, out time) == (int)VFPStatus.SUCCESS)
            {
                RampMode.DeviceValueConverted = mode;
                RampDown.DeviceValueConverted = time;

            }
        }

        public virtual bool ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }

        /// <summary>
        /// An empty selection gives -1 here. Conversion's default branch sends that as 0, the
        /// Disabled code.
        /// </summary>
        protected virtual void RampModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            RampMode.UserValue = RampModeComboBox.SelectedIndex;
        }

        protected virtual void DownRampNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            RampDown.UserValue = DownRampNumUpDown.Value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the group box holding the combo and the numeric box, limits the numeric box to 0
        /// to 65535, and wires both change events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.SetPointRampingGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.RampModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.DownRampLabel = new VFP.Forms.BaseControls.AELabel();
            this.RampModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.DownRampNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.SetPointRampingGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DownRampNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // SetPointRampingGroupBox
            // 
            this.SetPointRampingGroupBox.BorderWidth = 1F;
            this.SetPointRampingGroupBox.Controls.Add(this.RampModeComboBox);
            this.SetPointRampingGroupBox.Controls.Add(this.DownRampLabel);
            this.SetPointRampingGroupBox.Controls.Add(this.RampModeLabel);
            this.SetPointRampingGroupBox.Controls.Add(this.DownRampNumUpDown);
            this.SetPointRampingGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetPointRampingGroupBox.Location = new System.Drawing.Point(0, 0);
            this.SetPointRampingGroupBox.Name = "SetPointRampingGroupBox";
            this.SetPointRampingGroupBox.Size = new System.Drawing.Size(352, 76);
            this.SetPointRampingGroupBox.TabIndex = 0;
            this.SetPointRampingGroupBox.TabStop = false;
            this.SetPointRampingGroupBox.Text = "Setpoint Ramping Turn Off";
            // 
            // RampModeComboBox
            // 
            this.RampModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RampModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RampModeComboBox.FormattingEnabled = true;
            this.RampModeComboBox.Items.AddRange(new object[] {
            "Disabled",
            "Timed (ms)"});
            this.RampModeComboBox.Location = new System.Drawing.Point(210, 19);
            this.RampModeComboBox.MonitorModeDependent = true;
            this.RampModeComboBox.Name = "RampModeComboBox";
            this.RampModeComboBox.Size = new System.Drawing.Size(120, 21);
            this.RampModeComboBox.TabIndex = 6;
            this.RampModeComboBox.SelectedIndexChanged += new System.EventHandler(this.RampModeComboBox_SelectedIndexChanged);
            // 
            // DownRampLabel
            // 
            this.DownRampLabel.AutoSize = true;
            this.DownRampLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DownRampLabel.Location = new System.Drawing.Point(6, 48);
            this.DownRampLabel.Name = "DownRampLabel";
            this.DownRampLabel.Size = new System.Drawing.Size(61, 13);
            this.DownRampLabel.TabIndex = 5;
            this.DownRampLabel.Text = "Down ramp";
            // 
            // RampModeLabel
            // 
            this.RampModeLabel.AutoSize = true;
            this.RampModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RampModeLabel.Location = new System.Drawing.Point(6, 22);
            this.RampModeLabel.Name = "RampModeLabel";
            this.RampModeLabel.Size = new System.Drawing.Size(64, 13);
            this.RampModeLabel.TabIndex = 3;
            this.RampModeLabel.Text = "Ramp mode";
            // 
            // DownRampNumUpDown
            // 
            this.DownRampNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DownRampNumUpDown.Location = new System.Drawing.Point(210, 46);
            this.DownRampNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.DownRampNumUpDown.MonitorModeDependent = true;
            this.DownRampNumUpDown.Name = "DownRampNumUpDown";
            this.DownRampNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.DownRampNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.DownRampNumUpDown.TabIndex = 2;
            this.DownRampNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.DownRampNumUpDown.ValueChanged += new System.EventHandler(this.DownRampNumUpDown_ValueChanged);
            // 
            // SetpointRampingTurnOffControl
            // 
            this.Controls.Add(this.SetPointRampingGroupBox);
            this.Name = "SetpointRampingTurnOffControl";
            this.Size = new System.Drawing.Size(352, 76);
            this.SetPointRampingGroupBox.ResumeLayout(false);
            this.SetPointRampingGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DownRampNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
