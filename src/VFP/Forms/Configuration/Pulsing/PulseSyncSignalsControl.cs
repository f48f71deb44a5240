/*
 * Maps five device signal-source settings onto five drop-down lists, one VariableComplex<int,
 * ushort> per setting, with the list index sent to the device as a ushort. Construction links each
 * variable's callbacks to its own combo box. Read fetches all five through one shared out value,
 * each combo's SelectedIndexChanged handler pushes the new index into UserValue, and Send writes
 * back just the variables that differ and are valid. Each setting succeeds or fails on its own, so
 * a failed get or set skips that one without stopping the rest. Hosts observe edits through
 * ValuesUpdated and ValuesAreDifferent.
 */
using System;
using System.Windows.Forms;
using VFP.Forms.Common;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Pulsing
{
    public partial class PulseSyncSignalsControl : UserControl, IConfigurationPageControl
    {
        /// <summary>
        /// Set only by the device constructor; Read and Send dereference it, so they need an
        /// instance built with a device.
        /// </summary>
        protected IPulseSyncSignals Device { get; set; }

        /// <summary>
        /// One variable per list: user values are combo indices, converted values are the ushorts
        /// exchanged with Device.
        /// </summary>
        public VariableComplex<int, ushort> PulseSync0OutSource { get; } = new VariableComplex<int, ushort>();
        public VariableComplex<int, ushort> PulseSync1OutSource { get; } = new VariableComplex<int, ushort>();
        public VariableComplex<int, ushort> PulseSync2OutSource { get; } = new VariableComplex<int, ushort>();
        public VariableComplex<int, ushort> PulseSyncOutIPC { get; } = new VariableComplex<int, ushort>();
        public VariableComplex<int, ushort> PulseSyncInSource { get; } = new VariableComplex<int, ushort>();

        /// <summary>
        /// Leaves Device null and the variables without callbacks, so only the layout from
        /// InitializeComponent is usable.
        /// </summary>
        public PulseSyncSignalsControl()
        {
            InitializeComponent();
        }

        public PulseSyncSignalsControl( IPulseSyncSignals _device )
        {
            InitializeComponent();
            Device = _device;
            // Each handler from InitializeComponent fires here and stores index 0 as that
            // variable's user value, before the callbacks below are set.
            PulseSync0OutSourceComboBox.SelectedIndex = 0;
            PulseSync1OutSourceComboBox.SelectedIndex = 0;
            PulseSync2OutSourceComboBox.SelectedIndex = 0;
            PulseSyncOutIPCComboBox.SelectedIndex = 0;
            PulseSyncInSourceComboBox.SelectedIndex = 0;
            // Setting SelectedIndex from a device value raises the same SelectedIndexChanged
            // handler, so the value also lands in UserValue. WinForms throws
            // ArgumentOutOfRangeException outside 0 to Items.Count - 1, which is 0–2 for the three
            // output lists and 0–3 for the IPC and input lists.
            PulseSync0OutSource.DeviceValueUpdatedAction = (value) => PulseSync0OutSourceComboBox.SelectedIndex = value;
            PulseSync0OutSource.UserValueChangedAction = (value) => OnValuesUpdated();
            // Bold marks a combo whose value differs from the device; each switch builds a new
            // Font from the current one with only the style changed.
            PulseSync0OutSource.DifferenceCheckedAction = (different) => PulseSync0OutSourceComboBox.Font = different ? new System.Drawing.Font(PulseSync0OutSourceComboBox.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(PulseSync0OutSourceComboBox.Font, System.Drawing.FontStyle.Regular);
            // Example: picking "In External" in the Pulse Sync 0 list gives index 2, sent as
            // (ushort)2, and ReverseConversion widens a ushort back to the same index.
            PulseSync0OutSource.Conversion = (value) => Convert.ToUInt16(value);
            PulseSync0OutSource.ReverseConversion = (value) => value;
            
            PulseSync1OutSource.DeviceValueUpdatedAction = (value) => PulseSync1OutSourceComboBox.SelectedIndex = value;
            PulseSync1OutSource.UserValueChangedAction = (value) => OnValuesUpdated();
            PulseSync1OutSource.DifferenceCheckedAction = (different) => PulseSync1OutSourceComboBox.Font = different ? new System.Drawing.Font(PulseSync1OutSourceComboBox.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(PulseSync1OutSourceComboBox.Font, System.Drawing.FontStyle.Regular);
            PulseSync1OutSource.Conversion = (value) => Convert.ToUInt16(value);
            PulseSync1OutSource.ReverseConversion = (value) => value;

            PulseSync2OutSource.DeviceValueUpdatedAction = (value) => PulseSync2OutSourceComboBox.SelectedIndex = value;
            PulseSync2OutSource.UserValueChangedAction = (value) => OnValuesUpdated();
            PulseSync2OutSource.DifferenceCheckedAction = (different) => PulseSync2OutSourceComboBox.Font = different ? new System.Drawing.Font(PulseSync2OutSourceComboBox.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(PulseSync2OutSourceComboBox.Font, System.Drawing.FontStyle.Regular);
            PulseSync2OutSource.Conversion = (value) => Convert.ToUInt16(value);
            PulseSync2OutSource.ReverseConversion = (value) => value;

            PulseSyncOutIPC.DeviceValueUpdatedAction = (value) => PulseSyncOutIPCComboBox.SelectedIndex = value;
            PulseSyncOutIPC.UserValueChangedAction = (value) => OnValuesUpdated();
            PulseSyncOutIPC.DifferenceCheckedAction = (different) => PulseSyncOutIPCComboBox.Font = different ? new System.Drawing.Font(PulseSyncOutIPCComboBox.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(PulseSyncOutIPCComboBox.Font, System.Drawing.FontStyle.Regular);
            PulseSyncOutIPC.Conversion = (value) => Convert.ToUInt16(value);
            PulseSyncOutIPC.ReverseConversion = (value) => value;

            PulseSyncInSource.DeviceValueUpdatedAction = (value) => PulseSyncInSourceComboBox.SelectedIndex = value;
            PulseSyncInSource.UserValueChangedAction = (value) => OnValuesUpdated();
            PulseSyncInSource.DifferenceCheckedAction = (different) => PulseSyncInSourceComboBox.Font = different ? new System.Drawing.Font(PulseSyncInSourceComboBox.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(PulseSyncInSourceComboBox.Font, System.Drawing.FontStyle.Regular);
            PulseSyncInSource.Conversion = (value) => Convert.ToUInt16(value);
            PulseSyncInSource.ReverseConversion = (value) => value;
        }

        public event EventHandler ValuesUpdated;
        public virtual bool ReadOnly
        {
            get
            {
                return false;
            }
        }

        public virtual bool UserValuesDifferent
        {
            get
            {
                // && binds tighter than ||, so each line tests one variable; the result is true if
                // any single setting is both changed and valid.
                if(PulseSync0OutSource.Different && PulseSync0OutSource.UserValueValid ||
                   PulseSync1OutSource.Different && PulseSync1OutSource.UserValueValid ||
                   PulseSync2OutSource.Different && PulseSync2OutSource.UserValueValid ||
                   PulseSyncOutIPC.Different && PulseSyncOutIPC.UserValueValid ||
                   PulseSyncInSource.Different && PulseSyncInSource.UserValueValid)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Called from every variable's UserValueChangedAction, so an edit in any of the five lists
        /// raises the one event.
        /// </summary>
        protected virtual void OnValuesUpdated( )
        {
            ValuesUpdated?.Invoke( this, EventArgs.Empty );
        }

        public virtual void Read()
        {
            ushort val;
            // A nonzero result skips only that assignment, and the next getter still runs; val is
            // overwritten by each call, so no value carries from one setting to the next.
            if(Device.GetPulseSync0OutSignalSource(out val) == 0)
            {
                PulseSync0OutSource.DeviceValueConverted = val;
            }
            if(Device.GetPulseSync1OutSignalSource(out val) == 0)
            {
                PulseSync1OutSource.DeviceValueConverted = val;
            }
            if(Device.GetPulseSync2OutSignalSource(out val) == 0)
            {
                PulseSync2OutSource.DeviceValueConverted = val;
            }
            if(Device.GetPulseSyncOutIPC(out val) == 0)
            {
                PulseSyncOutIPC.DeviceValueConverted = val;
            }
            if(Device.GetPulseSyncInSignalSource(out val) == 0)
            {
                PulseSyncInSource.DeviceValueConverted = val;
            }
        }

        public virtual void Send()
        {
            // Only changed, valid values are written. If a setter returns nonzero, UserValueSent
            // is not called and that setting is left unmarked, while the remaining ones are still
            // tried.
            if (PulseSync0OutSource.Different && PulseSync0OutSource.UserValueValid)
            {
                if(Device.SetPulseSync0OutSignalSource(PulseSync0OutSource.UserValueConverted) == 0)
                {
                    PulseSync0OutSource.UserValueSent();
                }
            }
            if (PulseSync1OutSource.Different && PulseSync1OutSource.UserValueValid)
            {
                if(Device.SetPulseSync1OutSignalSource(PulseSync1OutSource.UserValueConverted) == 0)
                {
                    PulseSync1OutSource.UserValueSent();
                }
            }
            if (PulseSync2OutSource.Different && PulseSync2OutSource.UserValueValid)
            {
                if(Device.SetPulseSync2OutSignalSource(PulseSync2OutSource.UserValueConverted) == 0)
                {
                    PulseSync2OutSource.UserValueSent();
                }
            }
            if (PulseSyncOutIPC.Different && PulseSyncOutIPC.UserValueValid)
            {
                if(Device.SetPulseSyncOutIPC(PulseSyncOutIPC.UserValueConverted) == 0)
                {
                    PulseSyncOutIPC.UserValueSent();
                }
            }
            if (PulseSyncInSource.Different && PulseSyncInSource.UserValueValid)
            {
                if(Device.SetPulseSyncInSignalSource(PulseSyncInSource.UserValueConverted) == 0)
                {
                    PulseSyncInSource.UserValueSent();
                }
            }
        }

        /// <summary>
        /// Delegates to the virtual UserValuesDifferent, so overriding that property also changes
        /// this result.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            return this.UserValuesDifferent;
        }

        /// <summary>
        /// Wired only to the Pulse Sync 0 list in InitializeComponent; the other four lists have
        /// their own handlers below.
        /// </summary>
        protected virtual void PulseSyncOutputComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            PulseSync0OutSource.UserValue = PulseSync0OutSourceComboBox.SelectedIndex;
        }

        private void PulseSync1OutSourceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            PulseSync1OutSource.UserValue = PulseSync1OutSourceComboBox.SelectedIndex;
        }

        private void PulseSync2OutSourceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            PulseSync2OutSource.UserValue = PulseSync2OutSourceComboBox.SelectedIndex;
        }

        private void PulseSyncOutIPCComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            PulseSyncOutIPC.UserValue = PulseSyncOutIPCComboBox.SelectedIndex;
        }

        private void PulseSyncInSourceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The input list orders its entries differently from the output lists: index 0 here is
            // "In External" and index 3 is "Inverted In IPC".
            PulseSyncInSource.UserValue = PulseSyncInSourceComboBox.SelectedIndex;
        }
    }
}
