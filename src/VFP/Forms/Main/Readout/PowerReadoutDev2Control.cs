/*
 * Shows three power readings from a device snapshot (forward, reflected, delivered), each as a bar
 * and as text. The constructor that takes a device subscribes to its limit-change events and sizes
 * every bar from the device's MaxPower. A timer-driven caller then invokes UpdateControl to
 * refresh the values. The event subscriptions are removed when the window handle is destroyed. The
 * parameterless constructor leaves the device null, so SetupBounds and UpdateControl need the
 * device constructor.
 */
using System;
using System.Windows.Forms;
using VFP.Devices;
using VFP.Forms.Common;

namespace VFP.Forms.Main.Readout
{
    public partial class PowerReadoutDev2Control : UserControl, ITimedUpdateControl
    {

        #region Constructors

        public int State { get; set; } = -1;
        protected decimal HALOMultiplier { get; set; } = 1;
        protected decimal SetpointMultiplier { get; set; } = 1;

        protected byte currentRegulationMode { get; set; }

        public PowerReadoutDev2Control()
        {
            this.InitializeComponent();
        }

        public PowerReadoutDev2Control(IPowerReadoutDev2 _device)
        {
            this.InitializeComponent();

            device = _device;
            device.MaxPowerLimitChanged += Device_MaxPowerLimitChanged;
            device.ReflectedPowerLimitChanged += Device_ReflectedPowerLimitChanged;
            // This must run after the device is assigned, because SetupBounds reads the device's
            // MaxPower.
            SetupBounds();
        }

        #endregion

        #region Properties

        private IPowerReadoutDev2 device;

        #endregion

        #region Methods

        /// <summary>
        /// All three bars share one scale: MaxPower cast to Int32.
        /// </summary>
        protected virtual void SetupBounds()
        {
            ForwardPowerProgressBar.Maximum = (Int32)(device.MaxPower);
            ReflectedPowerProgressBar.Maximum = (Int32)(device.MaxPower);
            DeliveredPowerProgressBar.Maximum = (Int32)(device.MaxPower);
        }

        /// <summary>
        /// Unlike the handlers below, this one calls SetupBounds on whichever thread raised the
        /// event.
        /// </summary>
        protected virtual void Device_MaxPowerLimitChanged(object sender, EventArgs e)
        {
            SetupBounds();
        }

        /// <summary>
        /// Off the UI thread, BeginInvoke queues SetupBounds onto the UI thread. The return keeps
        /// it from also running here.
        /// </summary>
        protected virtual void Device_ReflectedPowerLimitChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    SetupBounds();
                }));
                return;
            }

            SetupBounds();
        }

        /// <summary>
        /// Same marshaling pattern as the reflected-limit handler.
        /// </summary>
        protected virtual void Device_RegulationModeChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    SetupBounds();
                }));
                return;
            }

            SetupBounds();
        }

        protected virtual void Device_MaxExternalLimitChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    SetupBounds();
                }));
                return;
            }

            SetupBounds();
        }

        #endregion

        #region ITimedUpdateControl Methods


        public virtual void UpdateControl()
        {
            byte[] returnVal;

            // These stay 0 when a snapshot value is unavailable, so that reading shows 0.
            Decimal forwardPower = 0;
            Decimal reflectedPower = 0;
            Decimal deliveredPower = 0;

            if (device.GetSnapshotValue(SnapshotVars.ForwardPowerDev2, out returnVal))
            {
                // The first four bytes are read as an unsigned 32-bit integer in the machine's
                // byte order.
                forwardPower = (Decimal)BitConverter.ToUInt32(returnVal, 0);
            }

            if (device.GetSnapshotValue(SnapshotVars.ReflectedPowerDev2, out returnVal))
            {
                reflectedPower = (Decimal)BitConverter.ToUInt32(returnVal, 0);
            }

            if (device.GetSnapshotValue(SnapshotVars.DeliveredPowerDev2, out returnVal))
            {
                deliveredPower = (Decimal)BitConverter.ToUInt32(returnVal, 0);
            }

            // Math.Min clamps the bar but not the text. With Maximum 1000 and a reading of 1200,
            // the bar shows 1000 and the text shows "1200". A reading above Int32.MaxValue makes
            // the cast throw OverflowException.
            ForwardPowerProgressBar.Value = Math.Min((Int32)forwardPower, (Int32)ForwardPowerProgressBar.Maximum);
            ForwardPowerTextBox.Text = forwardPower.ToString();
            ReflectedPowerProgressBar.Value = Math.Min((Int32)reflectedPower, (Int32)ReflectedPowerProgressBar.Maximum);
            ReflectedPowerTextBox.Text = reflectedPower.ToString();
            DeliveredPowerProgressBar.Value = Math.Min((Int32)deliveredPower, (Int32)DeliveredPowerProgressBar.Maximum);
            DeliveredPowerTextBox.Text = deliveredPower.ToString();
        }

        #endregion

        /// <summary>
        /// The null check covers the parameterless constructor, which never subscribes.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (device != null)
            {

                device.MaxPowerLimitChanged -= Device_MaxPowerLimitChanged;
                device.ReflectedPowerLimitChanged -= Device_ReflectedPowerLimitChanged;
            }

            base.OnHandleDestroyed(e);
        }
    }
}
