/*
 * Shows and edits a dual-pulsing device's sync settings: the sync delays for state levels one and
 * zero, the sync input delay and the sync input fault timeout. The device constructor subscribes
 * to the arc-mode event and runs its handler once. In ArcMax or PulseArcLimit the handler enables
 * the inputs and calls Read; otherwise it disables them. Read copies device values into the
 * current* fields and then into the inputs. Each input's ValueChanged handler bolds the input
 * while it differs from its field. Send writes the values that differ and commits them to the
 * fields.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Hal;


namespace VFP.Forms.Configuration.Pulsing
{
    public partial class SyncDelayDualPulsingControl : UserControl, IConfigurationPageControl
    {
        #region Fields

        /// <summary>
        /// Null after the parameterless constructor. Read, Send and the arc-mode handler use it
        /// without a check; only OnHandleDestroyed checks for null.
        /// </summary>
        private ISyncDelayDualPulsing device;
        private EventHandler valuesUpdated;

        /// <summary>
        /// Last values known to be on the device, in raw units. Read fills them and Send overwrites
        /// them after each successful write, so they are the baseline for the bold fonts and for
        /// ValuesAreDifferent.
        /// </summary>
        protected uint currentState1SyncDelay;
        protected uint currentState0SyncDelay;
        /// <summary>
        /// Raw fault timeout in tenths of a second, shown divided by 10: a raw 25 is displayed as
        /// 2.5 s.
        /// </summary>
        protected ushort currentFaultTimeout;
        protected uint currentSyncInputDelay;

        #endregion Fields

        #region Events

        public event EventHandler ValuesUpdated
        {
            add
            {
                // Skips a delegate that is already subscribed, so the same handler is called only
                // once per raise.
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
        /// True while Read sets the inputs, which fires their ValueChanged handlers. The shown
        /// handlers don't check it, but other code can read it.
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

        public SyncDelayDualPulsingControl()
        {
            InitializeComponent();
        }

        public SyncDelayDualPulsingControl(ISyncDelayDualPulsing _device)
        {
            InitializeComponent();

            device = _device;

            // Stays attached until OnHandleDestroyed removes it.
            device.PulseArcModeChanged += Device_PulseArcModeChanged;

            // Sets the initial enabled state and, in ArcMax or PulseArcLimit, loads the values
            // from the device.
            Device_PulseArcModeChanged(this, EventArgs.Empty);
        }

        #endregion Constructors

        #region Public methods

        public virtual void Read()
        {
            ReadFlag = true;

            // The field is fetched by reference before the input is set. The ValueChanged handler
            // fired by that assignment therefore finds the two equal and leaves the input regular
            // rather than bold.
            if (device.GetPulseSyncDelay((int)EStateLevel.StateLevelOne, ref currentState1SyncDelay) == (uint)VFPStatus.SUCCESS)
            {
                State1SyncDelayNumUpDown.Value = currentState1SyncDelay;
            }

            if (device.GetPulseSyncDelay((int)EStateLevel.StateLevelZero, ref currentState0SyncDelay) == (uint)VFPStatus.SUCCESS)
            {
                State0SyncDelayNumUpDown.Value = currentState0SyncDelay;
            }

            if (device.GetPulseSyncInputDelay(ref currentSyncInputDelay) == (uint)VFPStatus.SUCCESS)
            {
                SyncInputDelayNumUpDown.Value = currentSyncInputDelay;
            }

            if (device.GetPulseSyncInputFaultTimeout(ref currentFaultTimeout) == (uint)VFPStatus.SUCCESS)
            {
                // Decimal division keeps the tenth: a raw 25 becomes 2.5.
                PulseSyncInputFaultTimeoutNumUpDown.Value = (decimal)currentFaultTimeout / 10;
            }

            ReadFlag = false;

            // Raised once after all four reads, whether or not they succeeded.
            OnValuesUpdated();
        }

        public virtual void Send()
        {
            // Each setting is compared, written and committed on its own. A failed write leaves
            // that input's field and font unchanged, and the later settings are still sent.
            if (currentState1SyncDelay != State1SyncDelayNumUpDown.Value)
            {
                if (device.SetPulseSyncDelay((int)EStateLevel.StateLevelOne, (uint)State1SyncDelayNumUpDown.Value) == (uint)VFPStatus.SUCCESS)
                {
                    // Committing the field after a successful write makes this setting count as
                    // unchanged until the input is edited again.
                    currentState1SyncDelay = (uint)State1SyncDelayNumUpDown.Value;
                    State1SyncDelayNumUpDown.Font = new Font(State1SyncDelayNumUpDown.Font, FontStyle.Regular);
                }
            }

            if (currentState0SyncDelay != State0SyncDelayNumUpDown.Value)
            {
                if (device.SetPulseSyncDelay((int)EStateLevel.StateLevelZero, (uint)State0SyncDelayNumUpDown.Value) == (uint)VFPStatus.SUCCESS)
                {
                    currentState0SyncDelay = (uint)State0SyncDelayNumUpDown.Value;
                    State0SyncDelayNumUpDown.Font = new Font(State0SyncDelayNumUpDown.Font, FontStyle.Regular);
                }
            }

            if (currentSyncInputDelay != SyncInputDelayNumUpDown.Value)
            {
                if (device.SetPulseSyncInputDelay((uint)SyncInputDelayNumUpDown.Value) == (uint)VFPStatus.SUCCESS)
                {
                    currentSyncInputDelay = (uint)SyncInputDelayNumUpDown.Value;
                    SyncInputDelayNumUpDown.Font = new Font(SyncInputDelayNumUpDown.Font, FontStyle.Regular);
                }
            }

            // Converts the input back to raw tenths, so 2.5 s becomes 25. The explicit
            // decimal-to-ushort conversion throws OverflowException for values above 65535.
            ushort unscaledFaultTimeout = (ushort)(PulseSyncInputFaultTimeoutNumUpDown.Value * 10);
            if (currentFaultTimeout != unscaledFaultTimeout)
            {
                if (device.SetPulseSyncInputFaultTimeout(unscaledFaultTimeout) == (uint)VFPStatus.SUCCESS)
                {
                    currentFaultTimeout = unscaledFaultTimeout;
                    PulseSyncInputFaultTimeoutNumUpDown.Font = new Font(PulseSyncInputFaultTimeoutNumUpDown.Font, FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Returns true as soon as one input differs from its last known raw value. It only reads
        /// fields and inputs and never calls the device.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            if (currentState1SyncDelay != State1SyncDelayNumUpDown.Value)
            {
                return true;
            }

            if (currentState0SyncDelay != State0SyncDelayNumUpDown.Value)
            {
                return true;
            }

            if (currentSyncInputDelay != SyncInputDelayNumUpDown.Value)
            {
                return true;
            }

            // Compared in raw tenths: an input of 2.5 times 10 matches a stored 25.
            if (currentFaultTimeout != PulseSyncInputFaultTimeoutNumUpDown.Value * 10)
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
        /// Bold marks an input whose value differs from the last known device value, and regular
        /// marks one that matches. A new Font is built from the current one with only the style
        /// changed.
        /// </summary>
        protected virtual void State1SyncDelayNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentState1SyncDelay != State1SyncDelayNumUpDown.Value)
            {
                State1SyncDelayNumUpDown.Font = new Font(State1SyncDelayNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                State1SyncDelayNumUpDown.Font = new Font(State1SyncDelayNumUpDown.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }

        protected virtual void State0SyncDelayNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentState0SyncDelay != State0SyncDelayNumUpDown.Value)
            {
                State0SyncDelayNumUpDown.Font = new Font(State0SyncDelayNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                State0SyncDelayNumUpDown.Font = new Font(State0SyncDelayNumUpDown.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }

        protected virtual void SyncInputDelayNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentSyncInputDelay != SyncInputDelayNumUpDown.Value)
            {
                SyncInputDelayNumUpDown.Font = new Font(SyncInputDelayNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                SyncInputDelayNumUpDown.Font = new Font(SyncInputDelayNumUpDown.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }

        protected virtual void PulseSyncInputFaultTimeoutNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Compared in raw tenths, so an input of 2.5 against a stored 25 stays regular.
            if (currentFaultTimeout != PulseSyncInputFaultTimeoutNumUpDown.Value * 10)
            {
                PulseSyncInputFaultTimeoutNumUpDown.Font = new Font(PulseSyncInputFaultTimeoutNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                PulseSyncInputFaultTimeoutNumUpDown.Font = new Font(PulseSyncInputFaultTimeoutNumUpDown.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }

        protected virtual void Device_PulseArcModeChanged(object sender, EventArgs e)
        {
            // All four inputs are enabled only in ArcMax or PulseArcLimit, and only then are
            // values read from the device.
            if (device.PulseArcMode == (int)PulseArcMode.ArcMax || device.PulseArcMode == (int)PulseArcMode.PulseArcLimit)
            {
                State1SyncDelayNumUpDown.Enabled = true;
                State0SyncDelayNumUpDown.Enabled = true;
                PulseSyncInputFaultTimeoutNumUpDown.Enabled = true;
                SyncInputDelayNumUpDown.Enabled = true;

                // Read values from the device
                Read();
            }
            else
            {
                State1SyncDelayNumUpDown.Enabled = false;
                State0SyncDelayNumUpDown.Enabled = false;
                PulseSyncInputFaultTimeoutNumUpDown.Enabled = false;
                SyncInputDelayNumUpDown.Enabled = false;
                // Raised here because this branch skips Read, which raises it in the other branch.
                OnValuesUpdated();
            }
        }

        /// <summary>
        /// Detaches from the device so its arc-mode event no longer references this control once
        /// the handle is gone. The null check covers the parameterless constructor.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (device != null)
            {
                device.PulseArcModeChanged -= Device_PulseArcModeChanged;
            }

            base.OnHandleDestroyed(e);
        }

        #endregion Private and protected methods

        #endregion Methods
    }
}
