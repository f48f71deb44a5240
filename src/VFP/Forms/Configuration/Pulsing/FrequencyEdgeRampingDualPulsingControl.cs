/*
 * Edits two ramp times, one per pulse state, for an IFrequencyEdgeRampingDualPulsing device. Each
 * time is held in a Variable<decimal> that tracks a user value against the last device value. The
 * device constructor wires each Variable to its spin box: device values go into the box, user
 * edits raise ValuesUpdated, and difference checks switch the box between bold and regular. Read
 * fetches both times in one device call and Send writes both in one call. The parameterless
 * constructor only builds the controls and leaves Device and the hooks unset.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VFP.Forms.Common;


namespace VFP.Forms.Configuration.Pulsing
{
    public partial class FrequencyEdgeRampingDualPulsingControl : UserControl, IConfigurationPageControl
    {
        protected IFrequencyEdgeRampingDualPulsing Device { get; set; }


        public bool UserValuesDifferent
        {
	        get 
	        { 
		        // One invalid entry blocks the flag even when the other value differs, which
		        // matches the check Send makes before writing.
		        return (State1RampTime.Different || State0RampTime.Different) && State1RampTime.UserValueValid && State0RampTime.UserValueValid;;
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


        public bool ReadOnly                            { get { return false; } }



        /// <summary>
        /// Convert.ToUInt16 rounds to the nearest integer, with ties going to even, and throws
        /// outside 0..65535. So 65535.4 is valid, while 65535.5 rounds to 65536 and is rejected.
        /// </summary>
        public Variable<decimal> State1RampTime { get; } = new Variable<decimal>()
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

	    public Variable<decimal> State0RampTime { get; } = new Variable<decimal>()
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



        public FrequencyEdgeRampingDualPulsingControl()
        {
	        InitializeComponent();
        }

        public FrequencyEdgeRampingDualPulsingControl(IFrequencyEdgeRampingDualPulsing _device)
        {
	        InitializeComponent();
	        Device = _device;

            State1RampTime.DeviceValueUpdatedAction = value =>
            {
	            State1RampTimeNumUpDown.Value = value;
            };
            State1RampTime.UserValueChangedAction = value =>
            {
				OnValuesUpdated();
            };
            State1RampTime.DifferenceCheckedAction = (bool different) =>
            {
	            State1RampTimeNumUpDown.Font = different ? new System.Drawing.Font(State1RampTimeNumUpDown.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(State1RampTimeNumUpDown.Font, System.Drawing.FontStyle.Regular);
            };


	        State0RampTime.DeviceValueUpdatedAction = value =>
	        {
		        State0RampTimeNumUpDown.Value = value;
	        };
	        State0RampTime.UserValueChangedAction = value =>
	        {
		        OnValuesUpdated();
	        };
	        State0RampTime.DifferenceCheckedAction = (bool different) =>
	        {
		        State0RampTimeNumUpDown.Font = different ? new System.Drawing.Font(State0RampTimeNumUpDown.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(State0RampTimeNumUpDown.Font, System.Drawing.FontStyle.Regular); ;
			};
        }


        public virtual void Send()
        {
	        // Both values go in one call, so an edit to either one also resends the unchanged
	        // other.
	        if(State1RampTime.Different || State0RampTime.Different)
	        {
		        if( State1RampTime.UserValueValid && State0RampTime.UserValueValid)
		        {
			        UInt16 ramp1 = Convert.ToUInt16(State1RampTime.UserValue);
			        UInt16 ramp0 = Convert.ToUInt16(State0RampTime.UserValue);

			        // A zero return counts as success; on any other result neither value is marked
			        // sent and both stay different.
			        if (Device.SetFrequencyEdgeRampTime(ramp1, ramp0) == 0)
			        {
				        State1RampTime.UserValueSent();
				        State0RampTime.UserValueSent();
			        }
		        }
	        }
        }

        public virtual void Read()
        {
	        UInt16 ramp1, ramp0;

	        // Device values change only on a zero return, so the previous ones stay in place on
	        // failure.
	        if(Device.GetFrequencyEdgeRampTime(out ramp1, out ramp0) == 0)
	        {
		        State1RampTime.DeviceValue = ramp1;
		        State0RampTime.DeviceValue = ramp0;
	        }
        }

        public virtual bool ValuesAreDifferent() => UserValuesDifferent;

        protected virtual void State1RampTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
	        State1RampTime.UserValue = State1RampTimeNumUpDown.Value;
        }

        protected virtual void State0RampTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
	        State0RampTime.UserValue = State0RampTimeNumUpDown.Value;
        }
    }
}
