using System.Windows.Forms;
using VFP.Devices;

namespace VFP.Forms.Main.Input
{
    /// <summary>
    /// Implements a reusable setpoint control for <see cref="ISetpointDualLevelPulsingCurrentRegulation"/>
    /// </summary>
    public partial class SetpointDualLevelPulsingCurrentRegulationControl : SetpointDualLevelPulsingControl
    {
        /// <summary>
        /// Kept separately from the base reference so SetupBounds can reach the regulation mode and
        /// limit members of this interface.
        /// </summary>
        private ISetpointDualLevelPulsingCurrentRegulation device = null;

        #region Constructors

        /// <summary>
        /// Initializes the control for use in the designer only
        /// </summary>
        public SetpointDualLevelPulsingCurrentRegulationControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes the control for use with the specified device
        /// </summary>
        /// <param name="_device">The device is being controlled</param>
        public SetpointDualLevelPulsingCurrentRegulationControl(ISetpointDualLevelPulsingCurrentRegulation _device) : base(_device)
        {
            //This call is required for the designer
            InitializeComponent();

            //Remember the device
            device = _device;
            SetupBounds();

            //Unsubscribed from this event when this control is disposed, since this control will be gone.
            device.MaxCurrentLimitChanged += Device_MaxCurrentLimitChanged;
            Disposed += (sender, e) => device.MaxCurrentLimitChanged -= Device_MaxCurrentLimitChanged;
        }

        #endregion

        #region Methods

        #region Event methods

        #region Non-event methods

        #region Virtual Methods

        /// <inheritdoc/>
        protected override void SetupBounds()
        {
            // The designer-only constructor leaves the device null.
            if (device == null)
            {
                return;
            }

            //suspend events
            ReadFlag = true;
            byte regulationMode;
            //Current mode does not update right away, but during standby it affects what ControlModeControlByte future reads return.
            if (State == 0)
            {
                regulationMode = device.State0RegulationMode;
            }
            else
            {
                regulationMode = device.RegulationMode;
            }

            // Mode 10 sets up the setpoint in amps, mode 8 in volts, and any other value in watts.
            if (regulationMode == 10)
            {
                SetpointUnitLabel.Text = "Amps";
                // Current is held in hundredths of an amp, so a scrollbar value of 1250 shows as
                // 12.50 A.
                SetpointMultiplier = 100;
                SetpointNumUpDown.DecimalPlaces = 2;
                // Sets the up/down step to 0.1 A.
                SetpointNumUpDown.Increment = new decimal(1, 0, 0, false, 1);
                SetpointNumUpDown.Maximum = (decimal)device.MaxCurrentLimit / 100M;
                SetpointScrollbar.Maximum = (int)device.MaxCurrentLimit;
                SetpointScrollbar.SmallChange = 1;
                SetpointScrollbar.LargeChange = 100;
            }
            else if (regulationMode == 8)
            {
                SetpointUnitLabel.Text = "Volts";
                SetpointMultiplier = 1;
                SetpointNumUpDown.DecimalPlaces = 0;
                // In this mode one scrollbar step is one volt, so the box and the scrollbar share
                // the same maximum.
                SetpointNumUpDown.Maximum = device.MaxExternalLimit;
                SetpointScrollbar.Maximum = device.MaxExternalLimit;
                SetpointScrollbar.SmallChange = 1;
                SetpointScrollbar.LargeChange = 100;
            }
            else
            {
                SetpointUnitLabel.Text = "Watts";
                
                //set up value bounds
                //ex. 956.2 -> 9562
                if (device.Features.HALO)
                {
                    SetpointMultiplier = 10;
                    SetpointNumUpDown.DecimalPlaces = 1;

                    //change scrollbar steps to accommodate the decimals
                    SetpointScrollbar.SmallChange = 10;
                    SetpointScrollbar.LargeChange = 1000;
                }
                else
                {
                    SetpointMultiplier = 1;
                    SetpointNumUpDown.DecimalPlaces = 0;

                    //change scrollbar steps to accommodate the decimals
                    SetpointScrollbar.SmallChange = 1;
                    SetpointScrollbar.LargeChange = 100;
                }
                
                //use MaxPower instead of MaxOutputPowerWatts as MaxOutputPower is not necessarily enforced as an upper bound.
                //This needs to be checked before the user can turn the RF on.
                SetpointNumUpDown.Maximum = (decimal)device.MaxPower;
                // The scrollbar maximum is scaled by the multiplier, e.g. 1000 W with HALO gives
                // 10000.
                SetpointScrollbar.Maximum = device.MaxPower * SetpointMultiplier;
            }

            //resume events
            ReadFlag = false;
        }

        /// <summary>
        /// Reconfigures the bounds when the maximum current limit changes
        /// </summary>
        protected virtual void Device_MaxCurrentLimitChanged(object sender, System.EventArgs e)
        {
            SetupBounds();
        }

        #endregion

        #endregion

        #endregion

        #endregion
    }
}
