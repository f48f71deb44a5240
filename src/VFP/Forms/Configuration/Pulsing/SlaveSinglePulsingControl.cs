/*
 * Shows and edits a device's slave pulsing settings, the pulse maximum on time and the slave duty
 * cycle, and writes changed values back. The device constructor subscribes to the device's
 * arc-mode and master-slave-mode events and runs the arc-mode handler once. That handler enables
 * or disables the inputs and, in ArcMax or PulseArcLimit, calls Read. Read fills the current*
 * fields and the inputs, then raises ValuesUpdated. Send and ValuesAreDifferent compare the inputs
 * against those fields. The event handlers are detached when the control's handle is destroyed.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Hal;


namespace VFP.Forms.Configuration.Pulsing
{
    public partial class SlaveSinglePulsingControl : UserControl, IConfigurationPageControl
    {
        #region Fields

        /// <summary>
        /// Null after the parameterless constructor. Read, Send and both mode handlers use it
        /// without a check, so they need the device constructor; only OnHandleDestroyed checks for
        /// null.
        /// </summary>
        private ISlaveSinglePulsing device;
        private EventHandler valuesUpdated;

        /// <summary>
        /// Last values fetched by reference from the device; Send and ValuesAreDifferent compare
        /// the inputs against them.
        /// </summary>
        protected uint currentPulseMaxOnTime;
        /// <summary>
        /// Raw duty cycle in tenths of a percent: a raw 255 is shown as 25.5 in the input.
        /// </summary>
        protected uint currentSlaveDutyCycle;

        #endregion Fields

        #region Events

        public event EventHandler ValuesUpdated
        {
            add
            {
                // Adds a handler only if an equal delegate is not already subscribed, so
                // subscribing the same method twice still gives one call per raise.
                if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
                {
                    valuesUpdated += value;
                }
            }

            remove
            {
                valuesUpdated -= value;
            }
        }

        #endregion Events

        #region Properties

        /// <summary>
        /// True only while Read is putting device values into the inputs; other code can read it to
        /// tell a device load from user edits.
        /// </summary>
        public bool ReadFlag { get; protected set; }

        public virtual bool ReadOnly
        {
            get
            {
                return false;
            }
        }

        #endregion Properties

        #region Methods

        #region Constructors

        public SlaveSinglePulsingControl()
        {
            InitializeComponent();
        }

        public SlaveSinglePulsingControl(ISlaveSinglePulsing _device)
        {
            InitializeComponent();

            device = _device;

            // Both handlers stay attached until OnHandleDestroyed removes them.
            device.PulseArcModeChanged += Device_PulseArcModeChanged;
            device.PulseMasterSlaveModeChanged += Device_PulseMasterSlaveModeChanged;

            // Runs the arc-mode logic once, so the inputs start with the right enabled state and,
            // in ArcMax or PulseArcLimit, with values read from the device.
            Device_PulseArcModeChanged(this, EventArgs.Empty);
        }

        #endregion Constructors

        #region Public methods

        public virtual void Read()
        {
            ReadFlag = true;

            // Each value reaches its input only when the device call returns SUCCESS; on failure
            // the input keeps what it showed.
            if (device.GetSlaveMaxOnTime(ref currentPulseMaxOnTime) == (uint)VFPStatus.SUCCESS)
            {
                PulseMaxOnTimeNumUpDown.Value = currentPulseMaxOnTime;
            }

            if (device.GetPulseSlaveDutyCycle(ref currentSlaveDutyCycle) == (uint)VFPStatus.SUCCESS)
            {
                // The cast to decimal before dividing keeps the tenth: 255 gives 25.5 rather than
                // the 25 that integer division would give.
                SlaveDutyCycleNumUpDown.Value = (decimal)currentSlaveDutyCycle / 10;
            }

            ReadFlag = false;

            // Raised once after both reads, whether or not they succeeded.
            OnValuesUpdated();
        }

        /// <summary>
        /// Writes only the values whose input differs from the stored value, and resets that
        /// input's font to regular when the write succeeds.
        /// </summary>
        public virtual void Send()
        {
            // Send values if they have changed
            if (currentPulseMaxOnTime != PulseMaxOnTimeNumUpDown.Value)
            {
                // Send the value and if successful make the value text plain
                if (device.SetSlaveMaxOnTime((uint)PulseMaxOnTimeNumUpDown.Value) == (int)VFPStatus.SUCCESS)
                {
                    PulseMaxOnTimeNumUpDown.Font = new Font(PulseMaxOnTimeNumUpDown.Font, FontStyle.Regular);
                }
            }

            // Scales the one-decimal input back to raw units before comparing, so 25.5 becomes
            // 255.
            uint tempSlaveDutyCycle = (uint)(SlaveDutyCycleNumUpDown.Value * 10);
            if (currentSlaveDutyCycle != tempSlaveDutyCycle)
            {
                // Send the value and if successful make the value text plain
                if (device.SetPulseSlaveDutyCycle(tempSlaveDutyCycle) == (int)VFPStatus.SUCCESS)
                {
                    SlaveDutyCycleNumUpDown.Font = new Font(SlaveDutyCycleNumUpDown.Font, FontStyle.Regular);
                }
            }
        }

        public virtual bool ValuesAreDifferent()
        {
            if (currentPulseMaxOnTime != PulseMaxOnTimeNumUpDown.Value)
            {
                return true;
            }

            // Scaled by 10 to compare in raw units: an input of 25.5 matches a stored 255.
            if (currentSlaveDutyCycle != SlaveDutyCycleNumUpDown.Value * 10)
            {
                return true;
            }

            return false;
        }

        #endregion Public methods

        #region Private and protected methods

        protected virtual void OnValuesUpdated()
        {
            if (valuesUpdated != null)
            {
                valuesUpdated(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The duty-cycle input is editable only in manual master-slave mode combined with arc mode
        /// ArcMax or PulseArcLimit, and it is refreshed from the device in that case. In every
        /// other case it shows the last read duty cycle and is disabled.
        /// </summary>
        protected virtual void Device_PulseMasterSlaveModeChanged(object sender, EventArgs e)
        {
            if (device.PulseMasterSlaveMode == (int)PulseMasterSlaveMode.PulseArcManualMasterSlave
                && (device.PulseArcMode == (int)PulseArcMode.ArcMax || device.PulseArcMode == (int)PulseArcMode.PulseArcLimit))
            {
                SlaveDutyCycleNumUpDown.Enabled = true;

                if (device.GetPulseSlaveDutyCycle(ref currentSlaveDutyCycle) == (uint)VFPStatus.SUCCESS)
                {
                    SlaveDutyCycleNumUpDown.Value = (decimal)currentSlaveDutyCycle / 10;
                }
            }
            else
            {
                // If we don't match the above if then make the control disabled and display the last read value
                SlaveDutyCycleNumUpDown.Value = (decimal)currentSlaveDutyCycle / 10;
                SlaveDutyCycleNumUpDown.Enabled = false;
            }

            OnValuesUpdated();
        }

        protected virtual void Device_PulseArcModeChanged(object sender, EventArgs e)
        {
            // ArcMax and PulseArcLimit are the only arc modes that enable these inputs. The duty
            // cycle also needs manual master-slave mode, matching the master-slave handler.
            if (device.PulseArcMode == (int)PulseArcMode.ArcMax || device.PulseArcMode == (int)PulseArcMode.PulseArcLimit)
            {
                PulseMaxOnTimeNumUpDown.Enabled = true;

                if (device.PulseMasterSlaveMode == (int)PulseMasterSlaveMode.PulseArcManualMasterSlave)
                {
                    SlaveDutyCycleNumUpDown.Enabled = true;
                }
                else
                {
                    SlaveDutyCycleNumUpDown.Enabled = false;
                }

                // Read values from the device
                Read();
            }
            else
            {
                // Outside those modes both inputs are disabled, and no values are read and no
                // event is raised.
                PulseMaxOnTimeNumUpDown.Enabled = false;
                SlaveDutyCycleNumUpDown.Enabled = false;
            }
        }

        /// <summary>
        /// Detaches from the device so its events no longer reference or call this control once the
        /// handle is gone. The null check covers the parameterless constructor.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (device != null)
            {
                device.PulseArcModeChanged -= Device_PulseArcModeChanged;
                device.PulseMasterSlaveModeChanged -= Device_PulseMasterSlaveModeChanged;
            }

            base.OnHandleDestroyed(e);
        }

        #endregion Private and protected methods

        #endregion Methods
    }
}
