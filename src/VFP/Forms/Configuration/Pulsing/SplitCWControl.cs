/*
 * Edits a split CW enable flag for an ISplitCW device through a two-item combo box. A
 * VariableComplex<int, UInt16> keeps the combo index as the user value and the device's UInt16 as
 * the converted form. Read and Send translate through the Conversion pair set in the device
 * constructor.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VFP.Forms.Common;


namespace VFP.Forms.Configuration.Pulsing
{
    public partial class SplitCWControl : UserControl, IConfigurationPageControl
    {
        protected ISplitCW Device { get; set; }

        public virtual bool UserValuesDifferent
        {
	        get 
	        { 
		        return SplitCW.Different && SplitCW.UserValueValid;;
	        }
        }

        public event EventHandler ValuesUpdated;
        protected virtual void OnValuesUpdated()
        {
	        if (ValuesUpdated != null)
			{
		        ValuesUpdated.Invoke(this, EventArgs.Empty);
	        }
        }


        public virtual bool ReadOnly    { get { return false; } }

        public VariableComplex<int, UInt16> SplitCW { get; } = new VariableComplex<int, UInt16>();



        public SplitCWControl()
        {
	        InitializeComponent();
        }

        public SplitCWControl(ISplitCW _device)
        {
	        InitializeComponent();
	        Device = _device;
	        // Selecting index 0 here fires the SelectedIndexChanged handler, so SplitCW starts
	        // with a user value of 0 before any hook below is attached.
	        SplitCWComboBox.SelectedIndex = 0;
	        SplitCW.DeviceValueUpdatedAction = value =>
	        {
		        SplitCWComboBox.SelectedIndex = value;
	        };

	        SplitCW.UserValueChangedAction = value =>
	        { 
		        OnValuesUpdated();
	        };

	        SplitCW.DifferenceCheckedAction = (bool different) =>
	        {
		        SplitCWComboBox.Font = different ? new System.Drawing.Font(SplitCWComboBox.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(SplitCWComboBox.Font, System.Drawing.FontStyle.Regular); ;
	        };


	        // Index 0 (Disabled) maps to 0 and index 1 (Enabled) maps to 1; the reverse direction
	        // widens UInt16 to int unchanged.
	        SplitCW.Conversion = value => Convert.ToUInt16(value);
	        SplitCW.ReverseConversion = value => value;
        }

        public virtual void Read()
        {
	        UInt16 tmp;

	        if(Device.GetSplitCWEnabled(out tmp) == 0)
	        {
		        SplitCW.DeviceValueConverted = tmp;
	        }
        }


        public virtual void Send()
        {
	        if(SplitCW.Different && SplitCW.UserValueValid)
	        {
		        // Only a zero return marks the value sent; otherwise it stays different for the
		        // next Send.
		        if (Device.SetSplitCWEnabled(SplitCW.UserValueConverted) == 0)
		        {
			        SplitCW.UserValueSent();
		        }
	        }
        }

        public virtual bool ValuesAreDifferent() => UserValuesDifferent;

        protected virtual void PulseSyncOutputComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
	        SplitCW.UserValue = SplitCWComboBox.SelectedIndex;
        }
    }
}
