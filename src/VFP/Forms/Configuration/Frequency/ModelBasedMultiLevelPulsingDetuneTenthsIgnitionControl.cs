/*
 * Adds an ignition detune angle and an ignition duration, both per State, to the inherited
 * model-based multi-level pulsing page. The angle is cached in tenths of a degree as an int and
 * shown in degrees with one decimal; the duration is cached and shown as the same whole number.
 * Read loads both ignition values before delegating to the base, and Send sends the base values
 * first. Each ignition setting is written only when it differs from its cached value, and it is
 * cached only on a 0 result. Both ignition spinners follow the inherited tuning mode and are
 * disabled when it is 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Frequency
{
    public partial class ModelBasedMultiLevelPulsingDetuneTenthsIgnitionControl : ModelBasedMutliLevelPulsingDetuneTenthsControl
    {
        /// <summary>
        /// The same object handed to the base constructor, held with the ignition interface type so
        /// the ignition get and set calls are available.
        /// </summary>
        private IModelBasedMultiLevelPulsingDetuneTenthsIgnition device;

        public override int State
        {
            get
            {
                return base.State;
            }
            // A negative State switches the ignition labels to the CW wording; any other value
            // names the state, so State 2 gives "Ignition Detune Angle State 2 (°)".
            set
            {
                base.State = value;

                if (State < 0)
                {
                    IgnitionDetuneAngleLabel.Text = "Ignition Detune Angle CW(°)";
                    IgnitionDurationLabel.Text = "Ignition Duration CW";
                }
                else
                {
                    IgnitionDetuneAngleLabel.Text = string.Format("Ignition Detune Angle State {0} (°)", value);
                    IgnitionDurationLabel.Text = string.Format("Ignition Duration State {0}", value);
                }
            }
        }

        /// <summary>
        /// Device values last read or accepted: the angle in tenths of a degree, the duration
        /// unscaled.
        /// </summary>
        protected int currentIgnitionAngle;
        protected uint currentIgnitionDuration;

        public ModelBasedMultiLevelPulsingDetuneTenthsIgnitionControl()
        {
            InitializeComponent();
        }

        public ModelBasedMultiLevelPulsingDetuneTenthsIgnitionControl(IModelBasedMultiLevelPulsingDetuneTenthsIgnition _device)
            : base(_device)
        {
            InitializeComponent();

            device = _device;
        }

        /// <summary>
        /// Read values from VCO
        /// </summary>
        public override void Read()
        {
            ReadFlag = true;
            //read settings from VCO
            if (device.GetModelBasedIgnitionDetuneAngle(State, ref currentIgnitionAngle) == 0)
            {
                // Tenths become degrees, so a device value of 125 shows as 12.5. The cache is set
                // first, so the ValueChanged handler sees no difference.
                IgnitionDetuneAngleNumUpDown.Value = (decimal)currentIgnitionAngle / 10;

            }
            ReadFlag = false;

            if (device.GetModelBasedIgnitionDuration(State, ref currentIgnitionDuration) == 0)
            {
                IgnitionDurationNumUpDown.Value = currentIgnitionDuration;
            }
            ReadFlag = false;

            base.Read();
        }

        /// <summary>
        /// Controls are sent to VCO
        /// </summary>
        public override void Send()
        {
            base.Send();

            // Degrees go back to tenths, so 12.5 becomes 125; the cast to int drops any fraction
            // left after scaling.
            int tempAngle = (int)(IgnitionDetuneAngleNumUpDown.Value * 10);
            if (currentIgnitionAngle != tempAngle)
            {
                if (device.SetModelBasedIgnitionDetuneAngle(State, tempAngle) == 0)
                {
                    currentIgnitionAngle = tempAngle;
                    IgnitionDetuneAngleNumUpDown.Font = new Font(IgnitionDetuneAngleNumUpDown.Font, FontStyle.Regular);
                }
            }

            if (IgnitionDurationNumUpDown.Value != currentIgnitionDuration)
            {
                if (device.SetModelBasedIgnitionDuration(State, (uint)IgnitionDurationNumUpDown.Value) == 0)
                {
                    currentIgnitionDuration = (uint)IgnitionDurationNumUpDown.Value;
                    IgnitionDurationNumUpDown.Font = new Font(IgnitionDurationNumUpDown.Font, FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Is data on control equal to current object state
        /// </summary>
        /// <returns></returns>
        public override bool ValuesAreDifferent()
        {
            // The angle is compared in tenths, so 12.5 shown against 125 cached counts as equal.
            // The base fields are checked only if both ignition values match.
            if (IgnitionDetuneAngleNumUpDown.Value * 10 != currentIgnitionAngle)
                return true;

            if (IgnitionDurationNumUpDown.Value != currentIgnitionDuration)
                return true;

            return base.ValuesAreDifferent();
        }

        protected virtual void IgnitionDetuneAngleNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (IgnitionDetuneAngleNumUpDown.Value * 10 != currentIgnitionAngle)
            {
                IgnitionDetuneAngleNumUpDown.Font = new Font(IgnitionDetuneAngleNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                IgnitionDetuneAngleNumUpDown.Font = new Font(IgnitionDetuneAngleNumUpDown.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }

        protected virtual void IgnitionDurationNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (IgnitionDurationNumUpDown.Value != currentIgnitionDuration)
            {
                IgnitionDurationNumUpDown.Font = new Font(IgnitionDurationNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                IgnitionDurationNumUpDown.Font = new Font(IgnitionDurationNumUpDown.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }

        protected override void SetEnabledControls()
        {
            base.SetEnabledControls();

            // Runs after the base has set its own controls; tuning mode 0 disables both ignition
            // spinners and any other mode enables them.
            if (currentTuningMode == 0)
            {
                IgnitionDetuneAngleNumUpDown.Enabled = false;
                IgnitionDurationNumUpDown.Enabled = false;
            }
            else
            {
                IgnitionDetuneAngleNumUpDown.Enabled = true;
                IgnitionDurationNumUpDown.Enabled = true;
            }
        }
    }
}
