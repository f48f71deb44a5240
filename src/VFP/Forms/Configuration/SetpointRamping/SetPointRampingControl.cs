/*
 * Edits a device's setpoint ramp mode and its up and down ramp values. Each is paired with a
 * VariableComplex that converts between the widget's type and the device's UInt16. Read fetches
 * all three in one call and stores them as converted device values, whose callbacks fill the
 * widgets. Widget events record user values, and Send writes all three together once any differs
 * and all are valid. Differing values show in bold, and each user change raises ValuesUpdated.
 */
using System;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Hal;

namespace VFP.Forms.Configuration.SetpointRamping
{
    public class SetPointRampingControl : UserControl, IConfigurationPageControl
    {
        /// <summary>
        /// Null after the parameterless constructor. Read and Send dereference it, so they need the
        /// device constructor.
        /// </summary>
        private ISetPointRamping device;

        private System.ComponentModel.IContainer components = null;
        protected AEGroupBox SetPointRampingGroupBox;
        protected AEComboBox RampModeComboBox;
        protected AELabel DownRampLabel;
        protected AELabel UpRampLabel;
        protected AELabel RampModeLabel;
        protected AENumericUpDown DownRampNumUpDown;
        protected AENumericUpDown UpRampNumUpDown;

        public event EventHandler ValuesUpdated;


        protected void OnValuesUpdated()
        {
            if (ValuesUpdated != null)
                ValuesUpdated(this, EventArgs.Empty);
        }

        /// <summary>
        /// True when any of the three values differs; Send applies the same test before writing.
        /// </summary>
        public virtual bool UserValuesDifferent
        {
            get
            {
                return (RampMode.Different ||
                        RampUp.Different ||
                        RampDown.Different);
            }
        }

        public virtual bool ReadOnly
        {
            get { return false; }
        }


        public VariableComplex<int, UInt16> RampMode { get; } = new VariableComplex<int, UInt16>();
        public VariableComplex<Decimal, UInt16> RampUp { get; } = new VariableComplex<Decimal, UInt16>();
        public VariableComplex<Decimal, UInt16> RampDown { get; } = new VariableComplex<Decimal, UInt16>();

        /// <summary>
        /// Designer path: selecting index 0 records a user ramp mode of 0, but no device or
        /// callbacks exist.
        /// </summary>
        public SetPointRampingControl()
        {
            InitializeComponent();

            RampModeComboBox.SelectedIndex = 0;
        }

        public SetPointRampingControl(ISetPointRamping _device)
        {
            InitializeComponent();
            device = _device;

            // Set before the callbacks below are attached, so the handler stores mode 0 as the
            // user value while no change or difference callback exists yet.
            RampModeComboBox.SelectedIndex = 0;

            RampMode.DeviceValueUpdatedAction = value =>
                RampModeComboBox.SelectedIndex = value;

            RampMode.UserValueChangedAction = value =>
                OnValuesUpdated();

            RampMode.DifferenceCheckedAction = different =>
                RampModeComboBox.Font = different ? new System.Drawing.Font(RampModeComboBox.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(RampModeComboBox.Font, System.Drawing.FontStyle.Regular);

            // Conversion turns the user value into the device's UInt16 for sending;
            // ReverseConversion widens the device's UInt16 back for display.
            RampMode.Conversion = value =>
                Convert.ToUInt16(value);

            RampMode.ReverseConversion = value =>
                value;

            RampUp.DeviceValueUpdatedAction = value =>
                UpRampNumUpDown.Value = value;

            RampUp.UserValueChangedAction = value =>
                OnValuesUpdated();

            RampUp.DifferenceCheckedAction = different =>
                UpRampNumUpDown.Font = different ? new System.Drawing.Font(UpRampNumUpDown.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(UpRampNumUpDown.Font, System.Drawing.FontStyle.Regular);

            // Convert.ToUInt16 rounds a half to the nearest even number, so 12.5 is sent as 12;
            // the widgets' maximum of 65535 keeps values within UInt16.
            RampUp.Conversion = value =>
                Convert.ToUInt16(value);

            RampUp.ReverseConversion = value =>
                value;

            RampDown.DeviceValueUpdatedAction = value =>
                DownRampNumUpDown.Value = value;

            RampDown.UserValueChangedAction = value =>
                OnValuesUpdated();

            RampDown.DifferenceCheckedAction = different =>
                DownRampNumUpDown.Font = different ? new System.Drawing.Font(DownRampNumUpDown.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(DownRampNumUpDown.Font, System.Drawing.FontStyle.Regular);

            RampDown.Conversion = value =>
                Convert.ToUInt16(value);

            RampDown.ReverseConversion = value =>
                value;
        }


        public virtual void Send()
        {
            // All three values are written in one call even if only one changed, and nothing is
            // written unless every user value is valid.
            if (RampMode.Different || RampUp.Different || RampDown.Different)
            {
                if (RampMode.UserValueValid && RampUp.UserValueValid && RampDown.UserValueValid)
                {
                    // UserValueSent follows only a successful call, so a failed write leaves the
                    // values for the next Send.
                    if (device.SetRampParameters(RampMode.UserValueConverted, RampUp.UserValueConverted, RampDown.UserValueConverted) == (int)VFPStatus.SUCCESS)
                    {
                        RampMode.UserValueSent();
                        RampUp.UserValueSent();
                        RampDown.UserValueSent();
                    }
                }
            }
        }

        /// <summary>
        /// The constructor does not call this, so the widgets show defaults until Read runs; on
        /// failure the previous device values stay.
        /// </summary>
        public virtual void Read()
        {
            UInt16 newRampMode;
            UInt16 newRampUp;
            UInt16 newRampDown;

            if (device.GetRampParameters(out newRampMode, out newRampUp, out newRampDown) == (int)VFPStatus.SUCCESS)
            {
                RampMode.DeviceValueConverted = newRampMode;
                RampUp.DeviceValueConverted = newRampUp;
                RampDown.DeviceValueConverted = newRampDown;
            }
        }

        public virtual bool ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }


        protected virtual void RampModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index itself is the mode; Conversion turns it into the UInt16 sent to the
            // device.
            RampMode.UserValue = RampModeComboBox.SelectedIndex;
        }

        protected virtual void UpRampNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            RampUp.UserValue = UpRampNumUpDown.Value;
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SetPointRampingGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.RampModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.DownRampLabel = new VFP.Forms.BaseControls.AELabel();
            this.UpRampLabel = new VFP.Forms.BaseControls.AELabel();
            this.RampModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.DownRampNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.UpRampNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.SetPointRampingGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DownRampNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpRampNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // SetPointRampingGroupBox
            // 
            this.SetPointRampingGroupBox.Controls.Add(this.RampModeComboBox);
            this.SetPointRampingGroupBox.Controls.Add(this.DownRampLabel);
            this.SetPointRampingGroupBox.Controls.Add(this.UpRampLabel);
            this.SetPointRampingGroupBox.Controls.Add(this.RampModeLabel);
            this.SetPointRampingGroupBox.Controls.Add(this.DownRampNumUpDown);
            this.SetPointRampingGroupBox.Controls.Add(this.UpRampNumUpDown);
            this.SetPointRampingGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetPointRampingGroupBox.Location = new System.Drawing.Point(0, 0);
            this.SetPointRampingGroupBox.Name = "SetPointRampingGroupBox";
            this.SetPointRampingGroupBox.Size = new System.Drawing.Size(352, 108);
            this.SetPointRampingGroupBox.TabIndex = 0;
            this.SetPointRampingGroupBox.TabStop = false;
            this.SetPointRampingGroupBox.Text = "Setpoint Ramping";
            // 
            // RampModeComboBox
            // 
            this.RampModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RampModeComboBox.FormattingEnabled = true;
            this.RampModeComboBox.Items.AddRange(new object[] {
            "Disabled",
            "W/Sec",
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
            this.DownRampLabel.Location = new System.Drawing.Point(6, 74);
            this.DownRampLabel.Name = "DownRampLabel";
            this.DownRampLabel.Size = new System.Drawing.Size(61, 13);
            this.DownRampLabel.TabIndex = 5;
            this.DownRampLabel.Text = "Down ramp";
            // 
            // UpRampLabel
            // 
            this.UpRampLabel.AutoSize = true;
            this.UpRampLabel.Location = new System.Drawing.Point(6, 48);
            this.UpRampLabel.Name = "UpRampLabel";
            this.UpRampLabel.Size = new System.Drawing.Size(47, 13);
            this.UpRampLabel.TabIndex = 4;
            this.UpRampLabel.Text = "Up ramp";
            // 
            // RampModeLabel
            // 
            this.RampModeLabel.AutoSize = true;
            this.RampModeLabel.Location = new System.Drawing.Point(6, 22);
            this.RampModeLabel.Name = "RampModeLabel";
            this.RampModeLabel.Size = new System.Drawing.Size(64, 13);
            this.RampModeLabel.TabIndex = 3;
            this.RampModeLabel.Text = "Ramp mode";
            // 
            // DownRampNumUpDown
            // 
            this.DownRampNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DownRampNumUpDown.Location = new System.Drawing.Point(210, 72);
            this.DownRampNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.DownRampNumUpDown.MonitorModeDependent = true;
            this.DownRampNumUpDown.Name = "DownRampNumUpDown";
            this.DownRampNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.DownRampNumUpDown.TabIndex = 2;
            this.DownRampNumUpDown.ValueChanged += new System.EventHandler(this.DownRampNumUpDown_ValueChanged);
            // 
            // UpRampNumUpDown
            // 
            this.UpRampNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UpRampNumUpDown.Location = new System.Drawing.Point(210, 46);
            this.UpRampNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.UpRampNumUpDown.MonitorModeDependent = true;
            this.UpRampNumUpDown.Name = "UpRampNumUpDown";
            this.UpRampNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.UpRampNumUpDown.TabIndex = 1;
            this.UpRampNumUpDown.ValueChanged += new System.EventHandler(this.UpRampNumUpDown_ValueChanged);
            // 
            // SetPointRampingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.SetPointRampingGroupBox);
            this.Name = "SetPointRampingControl";
            this.Size = new System.Drawing.Size(352, 108);
            this.SetPointRampingGroupBox.ResumeLayout(false);
            this.SetPointRampingGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DownRampNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpRampNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
