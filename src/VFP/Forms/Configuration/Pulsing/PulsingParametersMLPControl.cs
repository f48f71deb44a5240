/*
 * Binds four pulsing settings of an IPulsingParametersMLP device to the group box's combo boxes
 * and numeric field, each through a VariableComplex that holds a user value and a device value.
 * Read pulls device values in, and the DeviceValueUpdatedAction callbacks move them onto the
 * controls. The change handlers push edits back as user values, which raises ValuesUpdated and
 * bolds any control whose value differs from the device. Send writes only the settings that differ
 * and are valid. The device constructor must run first, since it fills the output-mode list and
 * wires every callback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing
{
    public partial class PulsingParametersMLPControl : UserControl, IConfigurationPageControl
    {
        protected IPulsingParametersMLP Device { get; set; }

        public VariableComplex<int, ushort> MasterSlaveMode { get; } = new VariableComplex<int, ushort>();
        public VariableComplex<int, ushort> SyncOutput { get; } = new VariableComplex<int, ushort>();
        public VariableComplex<int, ushort> OutputMode { get; } = new VariableComplex<int, ushort>();
        public VariableComplex<decimal, uint> SyncInputDelay { get; } = new VariableComplex<decimal, uint>();

        /// <summary>
        /// True as soon as any one setting is both changed and valid. An invalid edit alone never
        /// counts, so callers will not offer to send it.
        /// </summary>
        public virtual bool UserValuesDifferent
        {
            get
            {
                if (MasterSlaveMode.Different && MasterSlaveMode.UserValueValid) return true;
                if (SyncOutput.Different && SyncOutput.UserValueValid) return true;
                if (OutputMode.Different && OutputMode.UserValueValid) return true;
                if (SyncInputDelay.Different && SyncInputDelay.UserValueValid) return true;

                return false;
            }
        }

        public event EventHandler ValuesUpdated;
        protected virtual void OnValuesUpdated()
        {
            ValuesUpdated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Always false here; the property is virtual so subclasses can mark the page read-only.
        /// </summary>
        public virtual bool ReadOnly => false;

        /// <summary>
        /// Links a device mode key to its row in PulseSyncOutputModeComboBox. The code looks it up
        /// both by key and by row index.
        /// </summary>
        public Map<ushort, int> ModeIndexMap { get; } = new Map<ushort, int>();

        public PulsingParametersMLPControl()
        {
            InitializeComponent();
        }

        public PulsingParametersMLPControl(IPulsingParametersMLP device) : this()
        {
            Device = device;

            // The rows follow the enumeration order of PulseSyncOutputModes, so the row index of a
            // mode is only known from the value returned by Add.
            foreach (var mode in Device.PulseSyncOutputModes)
            {
                int index = PulseSyncOutputModeComboBox.Items.Add(mode.Value);
                ModeIndexMap[mode.Key] = index;
            }

            MasterSlaveMode.DeviceValueUpdatedAction = value => MasterSlaveModeComboBox.SelectedIndex = value;
            MasterSlaveMode.UserValueChangedAction = value => OnValuesUpdated();
            MasterSlaveMode.DifferenceCheckedAction = different => MasterSlaveModeComboBox.Font = different ? new Font(MasterSlaveModeComboBox.Font, FontStyle.Bold) : new Font(MasterSlaveModeComboBox.Font, FontStyle.Regular);
            // The combo row is offset by one to get the device value: Master (row 0) becomes 1,
            // Slave (row 1) becomes 2, and ReverseConversion undoes this.
            MasterSlaveMode.Conversion = value => (ushort)((ushort)value + 1);
            MasterSlaveMode.ReverseConversion = value => value - 1;

            SyncOutput.DeviceValueUpdatedAction = value => PulseSyncOutputComboBox.SelectedIndex = value;
            SyncOutput.UserValueChangedAction = value => OnValuesUpdated();
            SyncOutput.DifferenceCheckedAction = different => PulseSyncOutputComboBox.Font = different ? new Font(PulseSyncOutputComboBox.Font, FontStyle.Bold) : new Font(PulseSyncOutputComboBox.Font, FontStyle.Regular);
            // Off and On rows map straight to device values 0 and 1.
            SyncOutput.Conversion = value => Convert.ToUInt16(value);
            SyncOutput.ReverseConversion = value => value;

            OutputMode.DeviceValueUpdatedAction = value => PulseSyncOutputModeComboBox.SelectedIndex = value;
            OutputMode.UserValueChangedAction = value => OnValuesUpdated();
            OutputMode.DifferenceCheckedAction = different => PulseSyncOutputModeComboBox.Font = different ? new Font(PulseSyncOutputModeComboBox.Font, FontStyle.Bold) : new Font(PulseSyncOutputModeComboBox.Font, FontStyle.Regular);
            // Row index to device key. If the lookup throws, 0 is sent.
            OutputMode.Conversion = value =>
            {
                try
                {
                    return (ushort)ModeIndexMap[value];
                }
                catch
                {
                    return 0;
                }
            };
            // Device key to row index. An unknown key gives -1, which leaves the combo box with no
            // selection.
            OutputMode.ReverseConversion = value =>
            {
                try
                {
                    return ModeIndexMap[value];
                }
                catch
                {
                    return -1;
                }
            };

            SyncInputDelay.DeviceValueUpdatedAction = value => SyncInputDelayNumUpDown.Value = value;
            SyncInputDelay.UserValueChangedAction = value => OnValuesUpdated();
            SyncInputDelay.DifferenceCheckedAction = different => SyncInputDelayNumUpDown.Font = different ? new Font(SyncInputDelayNumUpDown.Font, FontStyle.Bold) : new Font(SyncInputDelayNumUpDown.Font, FontStyle.Regular);
            // Convert.ToUInt32 rounds a decimal to the nearest integer, with ties going to the
            // even value, so 2.5 μs becomes 2.
            SyncInputDelay.Conversion = value => Convert.ToUInt32(value);
            SyncInputDelay.ReverseConversion = value => value;
        }

        /// <summary>
        /// A getter updates its setting only when it returns 0. On any other result the last known
        /// device value is kept, and each read is independent of the others.
        /// </summary>
        public virtual void Read()
        {
            if (Device.GetPulseMasterSlaveMode(out ushort masterSlaveMode) == 0)
            {
                MasterSlaveMode.DeviceValueConverted = masterSlaveMode;
            }

            if (Device.GetPulseSyncOutput(out ushort pulseSyncOutput) == 0)
            {
                SyncOutput.DeviceValueConverted = pulseSyncOutput;
            }

            if (Device.GetPulseSyncOutputMode(out ushort pulseSyncOutputMode) == 0)
            {
                OutputMode.DeviceValueConverted = pulseSyncOutputMode;
            }

            if (Device.GetPulseSyncInputDelay(out uint syncInputDelay) == 0)
            {
                SyncInputDelay.DeviceValueConverted = syncInputDelay;
            }
        }

        /// <summary>
        /// A setter returning 0 marks its value as sent through UserValueSent. A failed write
        /// leaves the value still different, so a later Send retries it, and the other settings are
        /// still attempted.
        /// </summary>
        public virtual void Send()
        {
            if (MasterSlaveMode.Different && MasterSlaveMode.UserValueValid)
            {
                if (Device.SetPulseMasterSlaveMode(MasterSlaveMode.UserValueConverted) == 0)
                {
                    MasterSlaveMode.UserValueSent();
                }
            }

            if (SyncOutput.Different && SyncOutput.UserValueValid)
            {
                if (Device.SetPulseSyncOutput(SyncOutput.UserValueConverted) == 0)
                {
                    SyncOutput.UserValueSent();
                }
            }

            if (OutputMode.Different && OutputMode.UserValueValid)
            {
                if (Device.SetPulseSyncOutputMode(OutputMode.UserValueConverted) == 0)
                {
                    OutputMode.UserValueSent();
                }
            }

            if (SyncInputDelay.Different && SyncInputDelay.UserValueValid)
            {
                if (Device.SetPulseSyncInputDelay(SyncInputDelay.UserValueConverted) == 0)
                {
                    SyncInputDelay.UserValueSent();
                }
            }
        }

        public virtual bool ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }

        /// <summary>
        /// Edits reach the device only through Send; this handler just records the new row index as
        /// the user value.
        /// </summary>
        protected virtual void MasterSlaveComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            MasterSlaveMode.UserValue = MasterSlaveModeComboBox.SelectedIndex;
        }

        protected virtual void PulseSyncOutputComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SyncOutput.UserValue = PulseSyncOutputComboBox.SelectedIndex;
        }

        /// <summary>
        /// The spin box value is kept as a decimal here and converted to whole microseconds only
        /// when sent.
        /// </summary>
        protected virtual void SyncInputDelayNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            SyncInputDelay.UserValue = SyncInputDelayNumUpDown.Value;
        }

        /// <summary>
        /// Stores the row index; OutputMode.Conversion turns it into a device key through
        /// ModeIndexMap.
        /// </summary>
        private void PulseSyncOutputModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            OutputMode.UserValue = PulseSyncOutputModeComboBox.SelectedIndex;
        }
    }
}
