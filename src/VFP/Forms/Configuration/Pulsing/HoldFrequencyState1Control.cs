/*
 * Binds one two-choice drop-down list to a single device setting through a VariableComplex<int,
 * ushort>, where the list index is the user value and a ushort is what the device sees. The
 * constructor wires the variable's callbacks to the combo box. Read pulls the device value in
 * through DeviceValueConverted, and a selection change feeds UserValue. Send writes the converted
 * user value back only when it differs and is valid, and marks it sent on success. ValuesUpdated
 * is raised from the user-change callback so a host page can react.
 */
using System;
using System.Windows.Forms;
using VFP.Forms.Common;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Pulsing
{
    public partial class HoldFrequencyState1Control : UserControl, IConfigurationPageControl
    {
        protected IHoldFrequencyState1 Device { get; set; }

        public VariableComplex<int, ushort> HoldFrequencyState1 { get; } = new VariableComplex<int, ushort>();

        public HoldFrequencyState1Control()
        {
            InitializeComponent();
        }

        public HoldFrequencyState1Control( IHoldFrequencyState1 _device )
        {
            InitializeComponent();
            Device = _device;
            // The SelectedIndexChanged handler is attached in InitializeComponent, so this line
            // already writes index 0 into UserValue, before any of the callbacks below exist.
            HoldFrequencyComboBox.SelectedIndex = 0;
            HoldFrequencyState1.DeviceValueUpdatedAction = (value) => HoldFrequencyComboBox.SelectedIndex = value;
            HoldFrequencyState1.UserValueChangedAction = (value) => OnValuesUpdated( );
            HoldFrequencyState1.DifferenceCheckedAction = (different) => HoldFrequencyComboBox.Font = different ? new System.Drawing.Font( HoldFrequencyComboBox.Font, System.Drawing.FontStyle.Bold ) : new System.Drawing.Font( HoldFrequencyComboBox.Font, System.Drawing.FontStyle.Regular );
            // Index to device value: "Enabled" is index 1 and goes out as 1, and ReverseConversion
            // widens it back unchanged. Convert.ToUInt16 throws OverflowException on -1, the index
            // with no selection.
            HoldFrequencyState1.Conversion = ( value ) => Convert.ToUInt16( value );
            HoldFrequencyState1.ReverseConversion = ( value ) => value;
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
                return HoldFrequencyState1.Different && HoldFrequencyState1.UserValueValid;
            }
        }
        protected virtual void OnValuesUpdated( )
        {
            ValuesUpdated?.Invoke( this, EventArgs.Empty );
        }

        public virtual void Read()
        {
            ushort val;
            // Zero is the success code; on any other result the assignment is skipped, so the
            // variable keeps whatever device value it held before.
            if(Device.GetHoldFrequencyState1(out val) == 0)
            {
                HoldFrequencyState1.DeviceValueConverted = val;
            }
        }

        public virtual void Send()
        {
            if (HoldFrequencyState1.Different && HoldFrequencyState1.UserValueValid)
            {
                if(Device.SetHoldFrequencyState1(HoldFrequencyState1.UserValueConverted) == 0)
                {
                    HoldFrequencyState1.UserValueSent();
                }
            }
        }

        public virtual bool ValuesAreDifferent()
        {
            return this.UserValuesDifferent;
        }

        protected virtual void PulseSyncOutputComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            HoldFrequencyState1.UserValue = HoldFrequencyComboBox.SelectedIndex;
        }
    }
}
