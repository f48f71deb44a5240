using System;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.General
{
    /// <summary>
    /// Dual pulsing setpoint configuration control
    /// </summary>
    public partial class SetpointConfigDualPulsingControl : UserControl, IConfigurationPageControl
    {
        private ISetpointConfigDualPulsingControl device;

        protected EventHandler valuesUpdated;

        /// <summary>
        /// The cached SetpointChangeMaskTime value
        /// </summary>
        protected ushort currentMaskTime;

        /// <summary>
        /// The cached State1Tolerance value
        /// </summary>
        protected ushort currentState1Tolerance;

        /// <summary>
        /// The cached State0Tolerance value
        /// </summary>
        protected ushort currentState0Tolerance;

        /// <summary>
        /// Event raised when a value is updated without the GUI side receiving a response from the device
        /// </summary>
        public event EventHandler ValuesUpdated
        {
            add
            {
                // A handler already in the invocation list is not added again, so subscribing
                // twice still raises it only once per update.
                if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
                {
                    valuesUpdated += value;
                }
            }
            remove { valuesUpdated -= value; }
        }

        /// <summary>
        /// Indicates that the Read method has been called and the values have not yet been updated locally
        /// </summary>
        public bool ReadFlag { get; set; }


        /// <summary>
        /// Indicates if the control/page is in read only mode
        /// </summary>
        public virtual bool ReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public SetpointConfigDualPulsingControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor for dual pulsing setpoint configuration
        /// </summary>
        /// <param name="_device">Dual pulsing setpoint device</param>
        public SetpointConfigDualPulsingControl(ISetpointConfigDualPulsingControl _device)
        {
            InitializeComponent();

            device = _device;
        }

        /// <summary>
        /// Requests the current values from the device
        /// </summary>
        public virtual void Read()
        {
            // ReadFlag stays true while the controls are filled from the device, so the
            // ValueChanged handlers fired by those assignments can tell a device read from a user
            // edit.
            ReadFlag = true;

            // Setpoint Change Mask Time
            if (device.GetSetpointChangeMaskTime(ref currentMaskTime) == 0)
            {
                // Setting Value raises ValueChanged, and because the cache already holds the new
                // number the handler resets the font to regular and raises ValuesUpdated.
                SetpointChangeMaskTimeNumUpDown.Value = currentMaskTime;
            }

            // State 1 SetpointTolerance
            if (device.GetSetpointTolerance(1, ref currentState1Tolerance) == 0)
            {
                State1SetpointToleranceNumUpDown.Value = currentState1Tolerance;
            }

            // State 0 SetpointTolerance
            if (device.GetSetpointTolerance(0, ref currentState0Tolerance) == 0)
            {
                State0SetpointToleranceNumUpDown.Value = currentState0Tolerance;
            }

            // Reset before raising the event, so subscribers see the read as finished.
            ReadFlag = false;

            // Raised even when every get failed, so listeners always learn that a read attempt has
            // ended.
            OnValuesUpdated();
        }

        /// <summary>
        /// Sends all changed values to the device
        /// </summary>
        public virtual void Send()
        {
            // Setpoint Change Mask Time
            if (SetpointChangeMaskTimeNumUpDown.Value != currentMaskTime)
            {
                // The cast to ushort fits because the designer caps each control at 65535 with a
                // minimum of zero.
                if (device.SetSetpointChangeMaskTime((ushort)SetpointChangeMaskTimeNumUpDown.Value) == 0)
                {
                    // The cache is updated only on a zero return, so a failed send leaves the
                    // value bold and still counted by ValuesAreDifferent.
                    currentMaskTime = (ushort)SetpointChangeMaskTimeNumUpDown.Value;
                    // Set explicitly because no ValueChanged fires here to clear the bold style
                    // once the cache matches.
                    SetpointChangeMaskTimeNumUpDown.Font = new System.Drawing.Font(SetpointChangeMaskTimeNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }

            // State 1 Setpoint Tolerance
            if (State1SetpointToleranceNumUpDown.Value != currentState1Tolerance)
            {
                // Index 1 selects pulsing state 1; index 0 is used below for state 0.
                if (device.SetSetpointTolerance(1, (ushort)State1SetpointToleranceNumUpDown.Value) == 0)
                {
                    currentState1Tolerance = (ushort)State1SetpointToleranceNumUpDown.Value;
                    State1SetpointToleranceNumUpDown.Font = new System.Drawing.Font(State1SetpointToleranceNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }

            // State 0 Setpoint Tolerance
            if (State0SetpointToleranceNumUpDown.Value != currentState0Tolerance)
            {
                if (device.SetSetpointTolerance(0, (ushort)State0SetpointToleranceNumUpDown.Value) == 0)
                {
                    currentState0Tolerance = (ushort)State0SetpointToleranceNumUpDown.Value;
                    State0SetpointToleranceNumUpDown.Font = new System.Drawing.Font(State0SetpointToleranceNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Indicates if any of the control values are different from the local cached copies
        /// </summary>
        /// <returns>True if a control has a value that is different from the cached copy</returns>
        public bool ValuesAreDifferent()
        {
            // Setpoint Change Mask Time
            if (SetpointChangeMaskTimeNumUpDown.Value != currentMaskTime)
            {
                // Any one differing field is enough; the rest are not checked.
                return true;
            }

            // State 1 Setpoint Tolerance
            if (State1SetpointToleranceNumUpDown.Value != currentState1Tolerance)
            {
                return true;
            }

            // State 0 Setpoint Tolerance
            if (State0SetpointToleranceNumUpDown.Value != currentState0Tolerance)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Raises the ValuesUpdated event if it is set
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            if (valuesUpdated != null)
            {
                valuesUpdated(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Changes the font style to indicate value has been changed locally but not written to the device
        /// </summary>
        protected virtual void SetpointChangeMaskTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Bold marks an unsent edit; editing back to the cached value restores the regular
            // font.
            if (currentMaskTime != SetpointChangeMaskTimeNumUpDown.Value)
            {
                SetpointChangeMaskTimeNumUpDown.Font = new System.Drawing.Font(SetpointChangeMaskTimeNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else // Cached value and value are the same, use normal formatting
            {
                SetpointChangeMaskTimeNumUpDown.Font = new System.Drawing.Font(SetpointChangeMaskTimeNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }

            // Raised on every change, including those caused by Read, so listeners can refresh
            // save or dirty indicators.
            OnValuesUpdated();
        }

        /// <summary>
        /// Changes the font style to indicate value has been changed locally but not written to the device
        /// </summary>
        protected virtual void State1SetpointToleranceNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentState1Tolerance != State1SetpointToleranceNumUpDown.Value)
            {
                State1SetpointToleranceNumUpDown.Font = new System.Drawing.Font(State1SetpointToleranceNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else // Cached value and value are the same, use normal formatting
            {
                State1SetpointToleranceNumUpDown.Font = new System.Drawing.Font(State1SetpointToleranceNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }

            OnValuesUpdated();
        }

        /// <summary>
        /// Changes the font style to indicate value has been changed locally but not written to the device
        /// </summary>
        protected virtual void State0SetpointToleranceNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentState0Tolerance != State0SetpointToleranceNumUpDown.Value)
            {
                State0SetpointToleranceNumUpDown.Font = new System.Drawing.Font(State0SetpointToleranceNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else // Cached value and value are the same, use normal formatting
            {
                State0SetpointToleranceNumUpDown.Font = new System.Drawing.Font(State0SetpointToleranceNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }

            OnValuesUpdated();
        }
    }
}
