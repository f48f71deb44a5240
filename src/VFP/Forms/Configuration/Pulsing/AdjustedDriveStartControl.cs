/*
 * Binds one enabled/disabled device setting to a drop-down and holds it in a VariableComplex, with
 * the combo index as an int and the device value as a ushort. Read loads the device value, the
 * combo handler stores each choice as the user value, and Send writes that value back when it
 * differs and is valid. Only the constructor that takes the device sets Device and attaches the
 * callbacks; with the parameterless one, Device stays null and Read or Send would throw.
 */
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing
{
    public partial class AdjustedDriveStartControl : UserControl, IConfigurationPageControl
    {
        protected IAdjustedDriveStart Device { get; set; }

        /// <summary>
        /// Uses the same test as Send, so this is true exactly when Send would try a write.
        /// </summary>
        public virtual bool UserValuesDifferent
        {
            get => AdjustedDriveStart.Different && AdjustedDriveStart.UserValueValid;
        }
        public event System.EventHandler ValuesUpdated;

        public virtual bool ReadOnly => false;

        protected virtual void OnValuesUpdated() => ValuesUpdated?.Invoke(this, System.EventArgs.Empty);

        public VariableComplex<int, ushort> AdjustedDriveStart { get; } = new VariableComplex<int, ushort>();

        public AdjustedDriveStartControl()
        {
            InitializeComponent();
        }

        public AdjustedDriveStartControl(IAdjustedDriveStart _device) : this()
        {
            Device = _device;
            // Setting the index raises SelectedIndexChanged, so the handler stores 0 as the user
            // value before any callbacks are attached.
            AdjustedDriveStartComboBox.SelectedIndex = 0;

            // Assigning SelectedIndex runs the same handler, so a value read from the device also
            // becomes the user value.
            AdjustedDriveStart.DeviceValueUpdatedAction = (int value) => AdjustedDriveStartComboBox.SelectedIndex = value;
            AdjustedDriveStart.UserValueChangedAction = (int value) => OnValuesUpdated();
            AdjustedDriveStart.DifferenceCheckedAction = (bool different) => { AdjustedDriveStartComboBox.Font = different ? new System.Drawing.Font(AdjustedDriveStartComboBox.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(AdjustedDriveStartComboBox.Font, System.Drawing.FontStyle.Regular); };

            // Index 0 (Disabled) maps to 0 and index 1 (Enabled) maps to 1; Convert.ToUInt16
            // throws for anything outside 0..65535.
            AdjustedDriveStart.Conversion = value => System.Convert.ToUInt16(value);
            AdjustedDriveStart.ReverseConversion = value => value;
        }

        public virtual void Read()
        {
            // A return of 0 counts as success; any other result leaves the held device value as it
            // was.
            if (Device.GetAdjustedDriveStart(out ushort state) == 0)
            {
                AdjustedDriveStart.DeviceValueConverted = state;
            }
        }

        public virtual void Send()
        {
            if (AdjustedDriveStart.Different && AdjustedDriveStart.UserValueValid)
            {
                // UserValueSent runs only after a 0 result, so a failed write skips it.
                if (Device.SetAdjustedDriveStart(AdjustedDriveStart.UserValueConverted) == 0)
                {
                    AdjustedDriveStart.UserValueSent();
                }
            }
        }

        public virtual bool ValuesAreDifferent() => UserValuesDifferent;

        protected virtual void PulseSyncOutputComboBox_SelectedIndexChanged(object sender, System.EventArgs e) => AdjustedDriveStart.UserValue = AdjustedDriveStartComboBox.SelectedIndex;
    }
}
