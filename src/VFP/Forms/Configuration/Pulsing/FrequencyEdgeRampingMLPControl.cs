/*
 * Edits the frequency edge ramp time for one pulse state of an IFrequencyEdgeRampingMLP device,
 * and shows the device's actual ramp time beside it in a read-only box. The State property picks
 * which pulse state each device call targets and also titles the group box. A Variable<decimal>
 * tracks the user value against the device value, wired in the device constructor to the spin box
 * and to ValuesUpdated.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VFP.Forms.Common;


namespace VFP.Forms.Configuration.Pulsing
{
    public partial class FrequencyEdgeRampingMLPControl : UserControl, IConfigurationPageControl, IPulseStateDependentControl
    {
	    int state;
        protected IFrequencyEdgeRampingMLP Device { get; set; }


        public bool UserValuesDifferent => RampTime.Different && RampTime.UserValueValid;

	    public virtual bool ReadOnly => false;

	    /// <summary>
	    /// Defaults to 0 until set. Setting State to 2 titles the box "Frequency Edge Ramping
	    /// (State 2)" but does not reread the device.
	    /// </summary>
	    public int State
	    {
		    get => state;
		    set
		    {
			    state = value;
			    FrequencyEdgeRampingGroupBox.Text = $"Frequency Edge Ramping (State {state})";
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


        public Variable<decimal> RampTime { get; } = new Variable<decimal>()
	    {
		    ValidCheck = value =>
		    {
			    try
			    {
				    Convert.ToUInt16(value);
				    return true;
			    }
			    catch
			    {
				    return false;
			    }
		    }
	    };


        public FrequencyEdgeRampingMLPControl()
        {
	        InitializeComponent();
        }

        public FrequencyEdgeRampingMLPControl(IFrequencyEdgeRampingMLP _device)
        {
	        InitializeComponent();
	        Device = _device;

            RampTime.DeviceValueUpdatedAction = value =>
            {
	            RampTimeNumUpDown.Value = value;
            };

            RampTime.UserValueChangedAction = value =>
            {
				OnValuesUpdated();
            };

            RampTime.DifferenceCheckedAction = (bool different) =>
            {
	            RampTimeNumUpDown.Font = different ? new System.Drawing.Font(RampTimeNumUpDown.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(RampTimeNumUpDown.Font, System.Drawing.FontStyle.Regular);
            };
        }


        public virtual void Send()
        {
	        if(RampTime.Different && RampTime.UserValueValid)
	        {
		        UInt16 ramp = Convert.ToUInt16(RampTime.UserValue);

		        if (Device.SetFrequencyEdgeRampTime(state, ramp) == 0)
		        {
			        RampTime.UserValueSent();
					// The actual-time box is refreshed only after a zero return, so the displayed
					// actual value follows each accepted write.
					ReadActual();
				}
	        }
        }

        public virtual void Read()
        {
	        UInt16 ramp;

	        if(Device.GetFrequencyEdgeRampTime(state, out ramp) == 0)
	        {
		        RampTime.DeviceValue = ramp;
	        }

	        // The actual time is read even when the requested-time read fails.
	        ReadActual();
        }


	    protected virtual void ReadActual()
	    {
			UInt16 ramp;

			// On a nonzero return the text box keeps whatever it showed before.
			if (Device.GetActualFrequencyEdgeRampTime(state, out ramp) == 0)
			{
				ActualRampTimeTextBox.Text = ramp.ToString();
			}
		}

        public virtual bool ValuesAreDifferent() => UserValuesDifferent;

        /// <summary>
        /// Attached to RampTimeNumUpDown, the only spin box in this control.
        /// </summary>
        protected virtual void State1RampTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
	        RampTime.UserValue = RampTimeNumUpDown.Value;
        }
    }
}
