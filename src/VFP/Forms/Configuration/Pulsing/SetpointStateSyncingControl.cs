/*
 * Shows the device's setpoint-change syncing flag as a Disabled/Enabled drop-down and holds it in
 * a VariableComplex, with the combo index as an int on one side and the device value as a ushort
 * on the other. Read loads the flag, the combo handler stores each selection as the user value,
 * and Send writes it back when it differs and is valid. Device and the callbacks are set only by
 * the constructor that takes the device.
 */
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing
{
    public partial class SetpointStateSyncingControl : UserControl, IConfigurationPageControl
    {
        protected ISetpointStateSyncing Device { get; set; }

        public virtual bool UserValuesDifferent
        {
            get => StateSyncing.Different && StateSyncing.UserValueValid;
        }
        public event System.EventHandler ValuesUpdated;

        public virtual bool ReadOnly => false;

        protected virtual void OnValuesUpdated() => ValuesUpdated?.Invoke(this, System.EventArgs.Empty);

        public VariableComplex<int, ushort> StateSyncing { get; } = new VariableComplex<int, ushort>();

        public SetpointStateSyncingControl()
        {
            InitializeComponent();
        }

        public SetpointStateSyncingControl(ISetpointStateSyncing _device) : this()
        {
            Device = _device;
            // Raises SelectedIndexChanged, so the user value becomes 0 before the callbacks below
            // exist.
            SyncSetpointComboBox.SelectedIndex = 0;

            // Setting the index runs the handler too, so a flag read from the device is also
            // copied into the user value.
            StateSyncing.DeviceValueUpdatedAction = (int value) => SyncSetpointComboBox.SelectedIndex = value;
            StateSyncing.UserValueChangedAction = (int value) => OnValuesUpdated();
            StateSyncing.DifferenceCheckedAction = (bool different) => { SyncSetpointComboBox.Font = different ? new System.Drawing.Font(SyncSetpointComboBox.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(SyncSetpointComboBox.Font, System.Drawing.FontStyle.Regular); };

            // Disabled maps to 0 and Enabled to 1; Convert.ToUInt16 throws for anything below 0 or
            // above 65535.
            StateSyncing.Conversion = value => System.Convert.ToUInt16(value);
            // Widening ushort to int is lossless, so a device value of 1 selects index 1.
            StateSyncing.ReverseConversion = value => value;
        }

        public virtual void Read()
        {
            // Only a 0 return counts as success; otherwise the held device value is left alone.
            if (Device.GetSetpointStateSyncing(out ushort state) == 0)
            {
                StateSyncing.DeviceValueConverted = state;
            }
        }

        public virtual void Send()
        {
            if (StateSyncing.Different && StateSyncing.UserValueValid)
            {
                // The user value is marked as sent only when the write returns 0.
                if (Device.SetSetpointStateSyncing(StateSyncing.UserValueConverted) == 0)
                {
                    StateSyncing.UserValueSent();
                }
            }
        }

        public virtual bool ValuesAreDifferent() => UserValuesDifferent;

        /// <summary>
        /// Wired to SyncSetpointComboBox.SelectedIndexChanged in the designer; this is the only
        /// place here that sets the user value.
        /// </summary>
        protected virtual void PulseSyncOutputComboBox_SelectedIndexChanged(object sender, System.EventArgs e) => StateSyncing.UserValue = SyncSetpointComboBox.SelectedIndex;
    }
}
