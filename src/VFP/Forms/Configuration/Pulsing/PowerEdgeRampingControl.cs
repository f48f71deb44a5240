/*
 * Two WinForms panels edit power-edge ramp times and move them between the screen and a device
 * interface. Each value is kept in a Variable<decimal> whose callbacks the device constructor
 * wires: a device value goes into the spin box, a user edit raises ValuesUpdated, and a difference
 * check toggles bold. Send writes only values that differ and pass the ushort check, and Read
 * loads device values. The single-value panel addresses the pulse state held in State and also
 * shows an actual ramp time, while the dual panel writes both states in one call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing
{
    public partial class PowerEdgeRampingMLPControl : UserControl, IConfigurationPageControl, IPulseStateDependentControl
    {
        protected IPowerEdgeRampingMLP Device { get; set; }

        /// <summary>
        /// True only when the edit differs from the device value and ValidCheck accepts it;
        /// ValuesAreDifferent returns this.
        /// </summary>
        public bool UserValuesDifferent { get => RampTime.Different && RampTime.UserValueValid; }

        public event EventHandler ValuesUpdated;
        protected virtual void OnValuesUpdated() { ValuesUpdated?.Invoke(this, EventArgs.Empty); }

        public virtual bool ReadOnly => false;

        public Variable<decimal> RampTime { get; } = new Variable<decimal>()
            { ValidCheck = (value) => { try { _ = Convert.ToUInt16(value); return true; } catch { return false; } } };

        private int state;
        /// <summary>
        /// The stored index is passed to every device call, so set it before Read or Send; a value
        /// of 2 sets the caption to "Power Edge Ramping (State 2)".
        /// </summary>
        public int State
        {
            get => state;
            set
            {
                state = value;
                PowerEdgeRampingGroupBox.Text = $"Power Edge Ramping (State {state})";
            }
        }

        public PowerEdgeRampingMLPControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this constructor sets Device and the callbacks, so Read and Send need it.
        /// </summary>
        public PowerEdgeRampingMLPControl(IPowerEdgeRampingMLP _device)
        {
            InitializeComponent();
            Device = _device;

            RampTime.DeviceValueUpdatedAction = (value) =>
            {
                RampTimeNumUpDown.Value = value;
            };
            RampTime.UserValueChangedAction = (value) => OnValuesUpdated();
            // Each check builds a new Font from the current one, switching the spin box between
            // bold and regular.
            RampTime.DifferenceCheckedAction = (different) => RampTimeNumUpDown.Font = different ? new Font(RampTimeNumUpDown.Font, FontStyle.Bold) : new Font(RampTimeNumUpDown.Font, FontStyle.Regular);

        }

        public virtual void Send()
        {
            // Nothing is sent for an unchanged or out-of-range value.
            if (RampTime.Different && RampTime.UserValueValid)
            {
                ushort value = Convert.ToUInt16(RampTime.UserValue);
                // Zero counts as success; any other result leaves the user value pending, so it
                // still reads as different.
                if (Device.SetPowerEdgeRampTime(state, value) == 0)
                {
                    RampTime.UserValueSent();
                    // The actual time is re-read after a successful write because it is fetched
                    // separately from the requested time.
                    ReadActual();
                }
            }
        }

        public virtual void Read()
        {
            // A failed get leaves DeviceValue as it was, but the actual time is still read.
            if (Device.GetPowerEdgeRampTime(state, out ushort value) == 0)
            {
                RampTime.DeviceValue = value;
            }
            ReadActual();

        }

        protected virtual void ReadActual()
        {
            if (Device.GetActualPowerEdgeRampTime(state, out ushort value) == 0)
            {
                // On a failed read the text box keeps its last value.
                ActualRampTimeTextBox.Text = value.ToString();
            }
        }

        public virtual bool ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }

        /// <summary>
        /// The designer attaches RampTimeNumUpDown.ValueChanged to this handler.
        /// </summary>
        protected virtual void State1RampTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            RampTime.UserValue = RampTimeNumUpDown.Value;
        }

    }

    public partial class PowerEdgeRampingDualPulsingControl : UserControl, IConfigurationPageControl
    {
        protected IPowerEdgeRampingDualPulsing Device { get; set; }

        /// <summary>
        /// Both values must be valid even when only one differs, because Send writes them together.
        /// </summary>
        public bool UserValuesDifferent { get => (State1RampTime.Different || State0RampTime.Different) && State1RampTime.UserValueValid && State0RampTime.UserValueValid; }

        public event EventHandler ValuesUpdated;
        protected virtual void OnValuesUpdated() { ValuesUpdated?.Invoke(this, EventArgs.Empty); }

        public bool ReadOnly { get => false; }

        public Variable<decimal> State1RampTime { get; } = new Variable<decimal>()
            { ValidCheck = (value) => { try { _ = Convert.ToUInt16(value); return true; } catch { return false; } } };

        public Variable<decimal> State0RampTime { get; } = new Variable<decimal>()
            { ValidCheck = (value) => { try { _ = Convert.ToUInt16(value); return true; } catch { return false; } } };

        public PowerEdgeRampingDualPulsingControl()
        {
            InitializeComponent();
        }

        public PowerEdgeRampingDualPulsingControl(IPowerEdgeRampingDualPulsing _device)
        {
            InitializeComponent();
            Device = _device;

            State1RampTime.DeviceValueUpdatedAction = (value) => State1RampTimeNumUpDown.Value = value;
            State1RampTime.UserValueChangedAction = (value) => OnValuesUpdated();
            State1RampTime.DifferenceCheckedAction = (different) => State1RampTimeNumUpDown.Font = different ? new Font(State1RampTimeNumUpDown.Font, FontStyle.Bold) : new Font(State1RampTimeNumUpDown.Font, FontStyle.Regular);
            State0RampTime.DeviceValueUpdatedAction = (value) => State0RampTimeNumUpDown.Value = value;
            State0RampTime.UserValueChangedAction = (value) => OnValuesUpdated();
            State0RampTime.DifferenceCheckedAction = (different) => State0RampTimeNumUpDown.Font = different ? new Font(State0RampTimeNumUpDown.Font, FontStyle.Bold) : new Font(State0RampTimeNumUpDown.Font, FontStyle.Regular);
        }

        public virtual void Send()
        {
            if (State1RampTime.Different || State0RampTime.Different)
            {
                // One invalid value blocks the write of both.
                if (State1RampTime.UserValueValid && State0RampTime.UserValueValid)
                {
                    ushort value1 = Convert.ToUInt16(State1RampTime.UserValue);
                    ushort value0 = Convert.ToUInt16(State0RampTime.UserValue);
                    // A single call writes both times; on a nonzero result neither is marked sent.
                    if (Device.SetPowerEdgeRampTime(value1, value0) == 0)
                    {
                        State1RampTime.UserValueSent();
                        State0RampTime.UserValueSent();
                    }
                }
            }
        }

        public virtual void Read()
        {
            // Both device values come from one call and are stored only when it returns zero.
            if (Device.GetPowerEdgeRampTime(out ushort value1, out ushort value0) == 0)
            {
                State1RampTime.DeviceValue = value1;
                State0RampTime.DeviceValue = value0;
            }
        }

        public virtual bool ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }

        /// <summary>
        /// Each spin box change is copied into its Variable, which drives the bold check and
        /// ValuesUpdated.
        /// </summary>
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
