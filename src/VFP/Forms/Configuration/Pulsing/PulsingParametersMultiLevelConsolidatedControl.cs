/*
 * Binds four pulsing settings of a device to combo boxes and writes back only the ones the user
 * changed. Each VariableComplex pairs a combo index with a device value through Conversion and
 * ReverseConversion. Read stores device values, and their display actions set the combo indexes.
 * The SelectedIndexChanged handlers store the user's indexes, and Send then writes every value
 * that differs and is valid. When the device's pulse arc mode is 4, the memory, explicit enable
 * and sync output boxes are enabled and all values are re-read; in any other mode those three are
 * disabled.
 */
using System;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing
{
    public partial class PulsingParametersMultiLevelConsolidatedControl : UserControl, IConfigurationPageControl
    {
        /// <summary>
        /// Holds the pulsing mode as a combo index on the user side and a raw ushort on the device
        /// side; its conversions show that the mapping between the two is not one-to-one.
        /// </summary>
        public VariableComplex<int, ushort> PulseMode { get; } = new VariableComplex<int, ushort>();
        public VariableComplex<int, ushort> MemoryMode { get; } = new VariableComplex<int, ushort>();
        public VariableComplex<int, bool> ExplicitEnable { get; } = new VariableComplex<int, bool>();
        public VariableComplex<int, ushort> PulseSyncOutput { get; } = new VariableComplex<int, ushort>();

        protected IPulsingParametersMultiLevelConsolidated Device;
        protected int currentPulsingModeIndex;
        protected ushort currentMemoryMode;
        protected bool currentExplicitEnable;
        protected ushort currentPulseSyncOutput;

        /// <summary>
        /// True when at least one of the four values has a user choice that differs from the device
        /// value and is valid; Send writes exactly this set, so the two must stay in step.
        /// </summary>
        public virtual bool UserValuesDifferent =>
            (PulseMode.Different && PulseMode.UserValueValid) ||
            (MemoryMode.Different && MemoryMode.UserValueValid) ||
            (ExplicitEnable.Different && ExplicitEnable.UserValueValid) ||
            (PulseSyncOutput.Different && PulseSyncOutput.UserValueValid);

        public event EventHandler ValuesUpdated;
        /// <summary>
        /// Each UserValueChangedAction raises this, so a user change in any of the four combo boxes
        /// notifies subscribers; when there are no subscribers, nothing happens.
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            if (ValuesUpdated != null)
                ValuesUpdated(this, EventArgs.Empty);
        }

        public virtual bool ReadOnly => false;

        /// <summary>
        /// Leaves Device unset, so this builds only the layout and subscribes to no device event.
        /// </summary>
        public PulsingParametersMultiLevelConsolidatedControl()
        {
            InitializeComponent();
        }

        public PulsingParametersMultiLevelConsolidatedControl(IPulsingParametersMultiLevelConsolidated _device)
        {
            InitializeComponent();

            Device = _device;
            // OnHandleDestroyed removes this subscription, so the handler is detached once the
            // control's handle is gone.
            Device.PulseArcModeChanged += Device_PulseArcModeChanged;

            // This becomes index 2 when present.
            if (Device.Features.DualPulsing)
                PulsingModeComboBox.Items.Add(@"Dual Pulsing");

            // Setting SelectedIndex here raises SelectedIndexChanged when the index changes, so a
            // device read also flows back into UserValue through the handler.
            PulseMode.DeviceValueUpdatedAction = (value) => PulsingModeComboBox.SelectedIndex = value;
            PulseMode.UserValueChangedAction = (value) => OnValuesUpdated();
            // Each difference check recreates the font, bold when the user and device values
            // differ and regular otherwise, which marks edits that have not been sent.
            PulseMode.DifferenceCheckedAction = (different) => PulsingModeComboBox.Font = different ? new System.Drawing.Font(PulsingModeComboBox.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(PulsingModeComboBox.Font, System.Drawing.FontStyle.Regular);
            // Index 0 maps to device value 0, index 1 to 4 and index 2 (Dual Pulsing) to 3. Any
            // other index throws.
            PulseMode.Conversion = (value) => 
            {
                switch (value)
                {
                    case 0: return (ushort)0;
                    // Example: choosing Multi-Level gives index 1, which is sent as 4; a device
                    // that later reports 4 reads back as index 1, and 4 is also the mode that
                    // Device_PulseArcModeChanged treats as enabling the dependent boxes.
                    case 1: return (ushort)4;
                    case 2: return (ushort)3;
                    default: throw new Exception();
                }
            };
            // Device value 4 shows as index 1, 3 as index 2, and every other device value as
            // index 0.
            PulseMode.ReverseConversion = (value) => value == 4 ? 1 : value == 3 ? 2 : 0;

            MemoryMode.DeviceValueUpdatedAction = (value) => MemoryModeComboBox.SelectedIndex = value;
            MemoryMode.UserValueChangedAction = (value) => OnValuesUpdated();
            MemoryMode.DifferenceCheckedAction = (different) => MemoryModeComboBox.Font = different ? new System.Drawing.Font(MemoryModeComboBox.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(MemoryModeComboBox.Font, System.Drawing.FontStyle.Regular);
            // Index and device value are equal here; Convert.ToUInt16 throws OverflowException for
            // -1, the index of an empty selection.
            MemoryMode.Conversion = (value) => Convert.ToUInt16(value);
            MemoryMode.ReverseConversion = (value) => value;

            ExplicitEnable.DeviceValueUpdatedAction = (value) => ExplicitPulsingEnableComboBox.SelectedIndex = value;
            ExplicitEnable.UserValueChangedAction = (value) => OnValuesUpdated();
            ExplicitEnable.DifferenceCheckedAction = (different) => ExplicitPulsingEnableComboBox.Font = different ? new System.Drawing.Font(ExplicitPulsingEnableComboBox.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(ExplicitPulsingEnableComboBox.Font, System.Drawing.FontStyle.Regular);
            // Only index 1 maps to true, so index 0 and an empty selection (-1) both map to false.
            ExplicitEnable.Conversion = (value) => value == 1 ? true : false;
            ExplicitEnable.ReverseConversion = (value) => value ? 1 : 0;

            PulseSyncOutput.DeviceValueUpdatedAction = (value) => PulseSyncOutputComboBox.SelectedIndex = value;
            PulseSyncOutput.UserValueChangedAction = (value) => OnValuesUpdated();
            PulseSyncOutput.DifferenceCheckedAction = (different) => PulseSyncOutputComboBox.Font = different ? new System.Drawing.Font(PulseSyncOutputComboBox.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(PulseSyncOutputComboBox.Font, System.Drawing.FontStyle.Regular);
            PulseSyncOutput.Conversion = (value) => Convert.ToUInt16(value);
            PulseSyncOutput.ReverseConversion = (value) => value;

            // This runs once so the dependent combo boxes start with the right enabled state. If
            // the mode is already 4, it also reads the device.
            Device_PulseArcModeChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Each getter returns 0 on success, and only then is the device value stored; a failed
        /// read keeps the previous device value and display.
        /// </summary>
        public virtual void Read()
        {
            ushort pulseArcManagementMode;
            if (Device.GetPulseArcManagementMode(out pulseArcManagementMode) == 0)
                PulseMode.DeviceValueConverted = pulseArcManagementMode;

            ushort pulseMemoryMode;
            if (Device.GetPulseMemoryMode(out pulseMemoryMode) == 0)
                MemoryMode.DeviceValueConverted = pulseMemoryMode;

            bool pulseExplicitEnable;
            if (Device.GetPulseEnabled(out pulseExplicitEnable) == 0)
                ExplicitEnable.DeviceValueConverted = pulseExplicitEnable;

            ushort pulseSyncOutput;
            if (Device.GetPulseSyncOutput(out pulseSyncOutput) == 0)
                PulseSyncOutput.DeviceValueConverted = pulseSyncOutput;
        }

        /// <summary>
        /// Values go out in this order, each only if it differs and is valid. UserValueSent is
        /// called only when the setter returns 0, so a failed write stays marked different and the
        /// next Send sends it again.
        /// </summary>
        public virtual void Send()
        {
            if (PulseMode.Different && PulseMode.UserValueValid)
                if (Device.SetPulseArcManagementMode(PulseMode.UserValueConverted) == 0)
                    PulseMode.UserValueSent();

            if (MemoryMode.Different && MemoryMode.UserValueValid)
                if (Device.SetPulseMemoryMode(MemoryMode.UserValueConverted) == 0)
                    MemoryMode.UserValueSent();

            if (ExplicitEnable.Different && ExplicitEnable.UserValueValid)
                if (Device.SetPulseEnabled(ExplicitEnable.UserValueConverted) == 0)
                    ExplicitEnable.UserValueSent();

            if (PulseSyncOutput.Different && PulseSyncOutput.UserValueValid)
                if (Device.SetPulseSyncOutput(PulseSyncOutput.UserValueConverted) == 0)
                    PulseSyncOutput.UserValueSent();
        }

        public virtual bool ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }

        /// <summary>
        /// Each handler copies the raw SelectedIndex into UserValue; Send converts it to the device
        /// value when it reads UserValueConverted.
        /// </summary>
        protected virtual void PulsingModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            PulseMode.UserValue = PulsingModeComboBox.SelectedIndex;
        }

        protected virtual void MemoryModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            MemoryMode.UserValue = MemoryModeComboBox.SelectedIndex;
        }

        protected virtual void ExplicitPulsingEnableComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExplicitEnable.UserValue = ExplicitPulsingEnableComboBox.SelectedIndex;
        }

        protected virtual void PulseSyncOutputComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            PulseSyncOutput.UserValue = PulseSyncOutputComboBox.SelectedIndex;
        }

        protected virtual void Device_PulseArcModeChanged(object sender, EventArgs e)
        {
            // Mode 4 is the device value that the Multi-Level entry converts to. The pulsing mode
            // box itself stays enabled in every mode.
            if (Device.PulseArcMode == 4)
            {
                MemoryModeComboBox.Enabled = true;
                ExplicitPulsingEnableComboBox.Enabled = true;
                PulseSyncOutputComboBox.Enabled = true;
                // Re-reading here makes the newly enabled boxes show the device's current values.
                this.Read();
            }
            else
            {
                MemoryModeComboBox.Enabled = false;
                ExplicitPulsingEnableComboBox.Enabled = false;
                PulseSyncOutputComboBox.Enabled = false;
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Device is null when the parameterless constructor was used, and then there is no
            // subscription to remove.
            if (Device != null)
                Device.PulseArcModeChanged -= Device_PulseArcModeChanged;

            base.OnHandleDestroyed(e);
        }
    }
}
