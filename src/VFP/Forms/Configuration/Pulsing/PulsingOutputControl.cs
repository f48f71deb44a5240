/*
 * Binds two pulse sync settings of a device, the sync output and its mode, to two drop-down lists.
 * Each setting goes through a VariableComplex that holds the user's pick beside the value last
 * read from the device. Selection changes set UserValue, Read pulls device values, and Send writes
 * back only those that differ and are valid. The user-change callbacks are wired to raise
 * ValuesUpdated. The device's arc-mode and master/slave-mode events enable or relabel the lists
 * and trigger fresh reads, and the control unsubscribes from them when its handle is destroyed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing
{
    public class PulsingOutputControl : UserControl, IConfigurationPageControl
    {
        #region Components

        private System.ComponentModel.IContainer components;
        protected AEGroupBox OutputControlGroupBox;
        protected AELabel PulseSyncOutputModeLabel;
        protected AEComboBox PulseSyncOutputModeComboBox;
        protected AELabel PulseSyncOutputLabel;
        protected AEComboBox PulseSyncOutputComboBox;

        /// <summary>
        /// Null after the parameterless constructor; Read, Send and the mode handlers dereference
        /// it, so they need the device constructor.
        /// </summary>
        protected IPulsingOutput Device { get; set; }

        /// <summary>
        /// Holds the combo index (int) on the user side and the device's ushort on the other;
        /// Conversion and ReverseConversion set in the constructor map between them.
        /// </summary>
        public VariableComplex<int, ushort> SyncOutput { get; } = new VariableComplex<int, ushort>();
        public VariableComplex<int, ushort> OutputMode { get; } = new VariableComplex<int, ushort>();

        public virtual bool UserValuesDifferent
        {
            // Applies the same per-variable test as Send, so it is true exactly when Send would
            // attempt at least one write.
            get { return (SyncOutput.Different && SyncOutput.UserValueValid) || (OutputMode.Different && OutputMode.UserValueValid); }
        }

        public event EventHandler ValuesUpdated;
        protected virtual void OnValuesUpdated()
        {
            if (ValuesUpdated != null)
                ValuesUpdated(this, EventArgs.Empty);
        }

        public virtual bool ReadOnly
        {
            get { return false; }
        }

        #endregion

        /// <summary>
        /// Builds the layout only; Device stays null and no callbacks are wired.
        /// </summary>
        public PulsingOutputControl()
        {
            InitializeComponent();
        }

        public PulsingOutputControl(IPulsingOutput _device)
        {
            InitializeComponent();

            Device = _device;

            // register for device events
            Device.PulseArcModeChanged += Device_PulseArcModeChanged;
            Device.PulseMasterSlaveModeChanged += Device_PulseMasterSlaveModeChanged;

            // Setting the index fires the SelectedIndexChanged handler, which stores 0 as the user
            // value before any callback below is attached.
            PulseSyncOutputComboBox.SelectedIndex = 0;
            PulseSyncOutputModeComboBox.SelectedIndex = 0;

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


            // update visual elements from device
            OutputMode.DeviceValueUpdatedAction = (value) => PulseSyncOutputModeComboBox.SelectedIndex = value;
            // update device from user selections
            OutputMode.UserValueChangedAction = (value) => OnValuesUpdated();
            // to indicate difference between user and device values
            OutputMode.DifferenceCheckedAction = (different) => PulseSyncOutputModeComboBox.Font = different
                    ? new Font(PulseSyncOutputModeComboBox.Font, FontStyle.Bold)
                    : new Font(PulseSyncOutputModeComboBox.Font, FontStyle.Regular);
            // value conversions
            OutputMode.Conversion = value => Convert.ToUInt16(value);
            OutputMode.ReverseConversion = value => value;

            // Running both handlers once makes enabled state, item texts and device values match
            // the device now, instead of waiting for its first event.
            Device_PulseArcModeChanged(this, EventArgs.Empty);
            Device_PulseMasterSlaveModeChanged(this, EventArgs.Empty);
        }

        public virtual void Read()
        {
            // read device and update user values
            ushort syncOutput;
            // A status of 0 is the only one accepted; otherwise the previously held device value
            // stays.
            if (Device.GetPulseSyncOutput(out syncOutput) == 0)
                SyncOutput.DeviceValueConverted = syncOutput;

            ushort outputMode;
            if (Device.GetPulseSyncOutputMode(out outputMode) == 0)
                OutputMode.DeviceValueConverted = outputMode;
        }

        public virtual void Send()
        {
            // Only a changed, valid choice is written, and UserValueSent is called only after the
            // set returns 0.
            if (SyncOutput.Different && SyncOutput.UserValueValid)
                if (Device.SetPulseSyncOutput(SyncOutput.UserValueConverted) == 0)
                    SyncOutput.UserValueSent();

            if (OutputMode.Different && OutputMode.UserValueValid)
                if (Device.SetPulseSyncOutputMode(OutputMode.UserValueConverted) == 0)
                    OutputMode.UserValueSent();
        }

        public virtual bool ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }

        #region PulseMode

        protected virtual void Device_PulseArcModeChanged(object sender, EventArgs e)
        {
            // Arc modes 1 and 3 enable both lists and refresh from the device; any other mode
            // disables them without reading.
            if (Device.PulseArcMode == 1 || Device.PulseArcMode == 3)
            {
                PulseSyncOutputComboBox.Enabled = true;
                PulseSyncOutputModeComboBox.Enabled = true;
                Read();
            }
            else
            {
                PulseSyncOutputComboBox.Enabled = false;
                PulseSyncOutputModeComboBox.Enabled = false;
            }
        }

        protected virtual void Device_PulseMasterSlaveModeChanged(object sender, EventArgs e)
        {
            if (Device.PulseMasterSlaveMode == 1)
            {
                // Only the texts of items 0 and 1 change, so the index sent keeps its number:
                // index 1 is "Free Running" in mode 1 and "Pass-Thru On" otherwise.
                PulseSyncOutputModeComboBox.Items[0] = "Track RF";
                PulseSyncOutputModeComboBox.Items[1] = "Free Running";
            }
            else
            {
                PulseSyncOutputModeComboBox.Items[0] = "Pass-Thru Off";
                PulseSyncOutputModeComboBox.Items[1] = "Pass-Thru On";
            }

            // Reads even when the arc-mode handler has disabled the lists.
            Read();
        }

        protected virtual void PulseSyncOutputComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also fires when DeviceValueUpdatedAction sets the index, not only on user picks.
            SyncOutput.UserValue = PulseSyncOutputComboBox.SelectedIndex;
        }

        protected virtual void PulseSyncOutputModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            OutputMode.UserValue = PulseSyncOutputModeComboBox.SelectedIndex;
        }

        #endregion

        #region Destructors

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Guards against the parameterless constructor, which leaves Device null and
            // subscribes nothing.
            if (Device != null)
            {
                Device.PulseArcModeChanged -= Device_PulseArcModeChanged;
                Device.PulseMasterSlaveModeChanged -= Device_PulseMasterSlaveModeChanged;
            }

            base.OnHandleDestroyed(e);
        }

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
        /// Both lists are DropDownList, so only listed items can be picked, and item order fixes
        /// the index sent: "Off" is 0 and "On" is 1.
        /// </summary>
        private void InitializeComponent()
        {
            OutputControlGroupBox = new AEGroupBox();
            PulseSyncOutputLabel = new AELabel();
            PulseSyncOutputComboBox = new AEComboBox();
            PulseSyncOutputModeLabel = new AELabel();
            PulseSyncOutputModeComboBox = new AEComboBox();
            OutputControlGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // OutputControlGroupBox
            // 
            OutputControlGroupBox.BorderWidth = 1F;
            OutputControlGroupBox.Controls.Add(PulseSyncOutputLabel);
            OutputControlGroupBox.Controls.Add(PulseSyncOutputComboBox);
            OutputControlGroupBox.Controls.Add(PulseSyncOutputModeLabel);
            OutputControlGroupBox.Controls.Add(PulseSyncOutputModeComboBox);
            OutputControlGroupBox.Dock = DockStyle.Fill;
            OutputControlGroupBox.Location = new Point(0, 0);
            OutputControlGroupBox.Name = "OutputControlGroupBox";
            OutputControlGroupBox.Size = new Size(325, 70);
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
            // PulseSyncOutputModeLabel
            // 
            PulseSyncOutputModeLabel.AutoSize = true;
            PulseSyncOutputModeLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            PulseSyncOutputModeLabel.Location = new Point(15, 47);
            PulseSyncOutputModeLabel.Name = "PulseSyncOutputModeLabel";
            PulseSyncOutputModeLabel.Size = new Size(125, 13);
            PulseSyncOutputModeLabel.TabIndex = 6;
            PulseSyncOutputModeLabel.Text = "Pulse Sync Output Mode";
            // 
            // PulseSyncOutputModeComboBox
            // 
            PulseSyncOutputModeComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            PulseSyncOutputModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            PulseSyncOutputModeComboBox.FormattingEnabled = true;
            PulseSyncOutputModeComboBox.Items.AddRange(new object[] { "Track RF", "Free Running" });
            PulseSyncOutputModeComboBox.Location = new Point(198, 44);
            PulseSyncOutputModeComboBox.MonitorModeDependent = true;
            PulseSyncOutputModeComboBox.Name = "PulseSyncOutputModeComboBox";
            PulseSyncOutputModeComboBox.Size = new Size(121, 21);
            PulseSyncOutputModeComboBox.TabIndex = 5;
            PulseSyncOutputModeComboBox.SelectedIndexChanged += PulseSyncOutputModeComboBox_SelectedIndexChanged;
            // 
            // PulsingOutputControl
            // 
            Controls.Add(OutputControlGroupBox);
            Name = "PulsingOutputControl";
            Size = new Size(325, 70);
            OutputControlGroupBox.ResumeLayout(false);
            OutputControlGroupBox.PerformLayout();
            ResumeLayout(false);

        }

        #endregion
    }
}
