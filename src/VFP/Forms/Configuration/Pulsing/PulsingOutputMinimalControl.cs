/*
 * Binds one pulse sync output setting of a device to an Off/On drop-down list through a
 * VariableComplex that holds the user's pick beside the last value read from the device. Selection
 * changes set UserValue, Read fetches the device value with GetPulseSyncOutput, and Send writes it
 * back with SetPulseSyncOutput only when it differs and is valid. No device events are subscribed,
 * so nothing enables, disables or refreshes the list on its own; values change only through Read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing
{
    public class PulsingOutputMinimalControl : UserControl, IConfigurationPageControl
    {
        #region Components

        private System.ComponentModel.IContainer components;
        protected AEGroupBox OutputControlGroupBox;
        protected AELabel PulseSyncOutputLabel;
        protected AEComboBox PulseSyncOutputComboBox;

        /// <summary>
        /// Null after the parameterless constructor, which only builds the layout; Read and Send
        /// need the device constructor.
        /// </summary>
        protected IPulsingOutputMinimal Device { get; set; }

        public VariableComplex<int, ushort> SyncOutput { get; } = new VariableComplex<int, ushort>();

        public virtual bool UserValuesDifferent
        {
            get { return SyncOutput.Different && SyncOutput.UserValueValid; }
        }

        public event EventHandler ValuesUpdated;

        public virtual bool ReadOnly
        {
            get { return false; }
        }

        protected virtual void OnValuesUpdated()
        {
            if (ValuesUpdated != null)
                ValuesUpdated(this, EventArgs.Empty);
        }

        #endregion

        public PulsingOutputMinimalControl()
        {
            InitializeComponent();
        }

        public PulsingOutputMinimalControl(IPulsingOutputMinimal _device)
        {
            InitializeComponent();

            Device = _device;

            // Fires the SelectedIndexChanged handler, storing 0 as the user value before the
            // callbacks below are attached.
            PulseSyncOutputComboBox.SelectedIndex = 0;

            // update visual elements from device
            SyncOutput.DeviceValueUpdatedAction = (value) => PulseSyncOutputComboBox.SelectedIndex = value;

            // update device from user selections
            SyncOutput.UserValueChangedAction = (value) => OnValuesUpdated();

            // to indicate difference between user and device values
            SyncOutput.DifferenceCheckedAction = (different) => PulseSyncOutputComboBox.Font = different
                    ? new Font(PulseSyncOutputComboBox.Font, FontStyle.Bold)
                    : new Font(PulseSyncOutputComboBox.Font, FontStyle.Regular);

            // value conversions
            SyncOutput.Conversion = value => Convert.ToUInt16(value);
            SyncOutput.ReverseConversion = value => value;
        }

        public virtual void Read()
        {
            // read device and update user values
            ushort syncOutput;
            // Only a status of 0 updates the held device value.
            if (Device.GetPulseSyncOutput(out syncOutput) == 0)
                SyncOutput.DeviceValueConverted = syncOutput;
        }

        public virtual void Send()
        {
            // UserValueSent runs only after SetPulseSyncOutput returns 0.
            if (SyncOutput.Different && SyncOutput.UserValueValid)
                if (Device.SetPulseSyncOutput(SyncOutput.UserValueConverted) == 0)
                    SyncOutput.UserValueSent();
        }

        public virtual bool ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }

        protected virtual void PulseSyncOutputComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SyncOutput.UserValue = PulseSyncOutputComboBox.SelectedIndex;
        }

        #region Destructors

        /// <summary>
        /// No device events are subscribed here, so only the designer container needs disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component_BoilerPlate

        /// <summary>
        /// Item order fixes the value sent: "Off" is index 0 and "On" is 1.
        /// </summary>
        private void InitializeComponent()
        {
            OutputControlGroupBox = new AEGroupBox();
            PulseSyncOutputLabel = new AELabel();
            PulseSyncOutputComboBox = new AEComboBox();
            OutputControlGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // OutputControlGroupBox
            // 
            OutputControlGroupBox.BorderWidth = 1F;
            OutputControlGroupBox.Controls.Add(PulseSyncOutputLabel);
            OutputControlGroupBox.Controls.Add(PulseSyncOutputComboBox);
            OutputControlGroupBox.Dock = DockStyle.Fill;
            OutputControlGroupBox.Location = new Point(0, 0);
            OutputControlGroupBox.Name = "OutputControlGroupBox";
            OutputControlGroupBox.Size = new Size(325, 45);
            OutputControlGroupBox.TabIndex = 0;
            OutputControlGroupBox.TabStop = false;
            OutputControlGroupBox.Text = "Output Control";
            // 
            // PulseSyncOutputLabel
            // 
            PulseSyncOutputLabel.AutoSize = true;
            PulseSyncOutputLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            PulseSyncOutputLabel.Location = new Point(15, 20);
            PulseSyncOutputLabel.Name = "PulseSyncOutputLabel";
            PulseSyncOutputLabel.Size = new Size(95, 13);
            PulseSyncOutputLabel.TabIndex = 9;
            PulseSyncOutputLabel.Text = "Pulse Sync Output";
            // 
            // PulseSyncOutputComboBox
            // 
            PulseSyncOutputComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            PulseSyncOutputComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            PulseSyncOutputComboBox.FormattingEnabled = true;
            PulseSyncOutputComboBox.Items.AddRange(new object[] { "Off", "On" });
            PulseSyncOutputComboBox.Location = new Point(198, 17);
            PulseSyncOutputComboBox.MonitorModeDependent = true;
            PulseSyncOutputComboBox.Name = "PulseSyncOutputComboBox";
            PulseSyncOutputComboBox.Size = new Size(121, 21);
            PulseSyncOutputComboBox.TabIndex = 8;
            PulseSyncOutputComboBox.SelectedIndexChanged += PulseSyncOutputComboBox_SelectedIndexChanged;
            // 
            // PulsingOutputMinimalControl
            // 
            Controls.Add(OutputControlGroupBox);
            Name = "PulsingOutputMinimalControl";
            Size = new Size(325, 45);
            OutputControlGroupBox.ResumeLayout(false);
            OutputControlGroupBox.PerformLayout();
            ResumeLayout(false);

        }

        #endregion
    }
}
