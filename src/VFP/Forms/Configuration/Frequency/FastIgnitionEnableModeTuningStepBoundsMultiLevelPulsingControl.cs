/*
 * Adds a Disabled/Enabled fast ignition mode, for the state chosen by State, on top of the
 * inherited per-state fast ignition fields. Read and Send pass State to the device calls, so State
 * must be set before either is used. Setting State also relabels the sweep, ramp and mode
 * captions. The mode is read before handing over to base.Read and sent after base.Send.
 * ValuesAreDifferent checks the mode first and otherwise defers to the base.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    public partial class FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingControl : FastIgnitionTuningStepBoundsMultiLevelPulsingControl
    {
        public override int State
        {
            get { return state; }
            set
            {
                // The base setter runs first, and the captions below are formatted from the stored
                // state rather than from value.
                base.State = value;

                // A negative state labels the fields as CW, e.g. -1 gives "Sweep Time CW (ms)",
                // and the mode caption names State 1. A state of 2 gives "Sweep Time State 2
                // (ms)".
                if (value < 0)
                {
                    SweepTimeLabel.Text = "Sweep Time CW (ms)";
                    RampTimeLabel.Text = "Ramp Time CW (ms)";
                    StateFastIgnitionModeLabel.Text = "State 1 Fast Ignition Mode";
                }
                else
                {
                    SweepTimeLabel.Text = string.Format("Sweep Time State {0} (ms)", state);
                    RampTimeLabel.Text = string.Format("Ramp Time State {0} (ms)", state);
                    StateFastIgnitionModeLabel.Text = string.Format("State {0} Fast Ignition Mode", state);
                }
            }
        }

        private IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing device;

        /// <summary>
        /// Last mode read from or accepted by the device for the current State. Combo index 0 is
        /// Disabled and 1 is Enabled.
        /// </summary>
        protected ushort currentStateMode;

        public FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingControl()
        {
            InitializeComponent();
        }

        /// <param name="_device"></param>
        public FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingControl(IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing _device)
            : base(_device)
        {
            InitializeComponent();
            device = _device;
        }

        public override void Read()
        {
            ReadFlag = true;
            // Reading the mode into the cache before setting the combo makes the triggered change
            // handler see equal values and keep a regular font.
            if (device.GetStateFastIgnitionMode(State, ref currentStateMode) == 0)
            {
                StateFastIgnitionModeComboBox.SelectedIndex = currentStateMode;
            }
            ReadFlag = false;
            base.Read();
        }

        public override void Send()
        {
            base.Send();
            // Index -1 is never sent. On a non-zero device result, the cache and bold font stay
            // unchanged, so the change remains pending.
            if (StateFastIgnitionModeComboBox.SelectedIndex != currentStateMode
                && StateFastIgnitionModeComboBox.SelectedIndex >= 0
                && device.SetStateFastIgnitionMode(State, (ushort)StateFastIgnitionModeComboBox.SelectedIndex) == 0)
            {
                currentStateMode = (ushort)StateFastIgnitionModeComboBox.SelectedIndex;
                StateFastIgnitionModeComboBox.Font = new Font(StateFastIgnitionModeComboBox.Font, FontStyle.Regular);
            }
        }

        /// <returns></returns>
        public override bool ValuesAreDifferent()
        {

            // A pending mode change returns true before any inherited field is checked.
            if (StateFastIgnitionModeComboBox.SelectedIndex != currentStateMode
                && StateFastIgnitionModeComboBox.SelectedIndex >= 0)
            {
                return true;
            }
            return base.ValuesAreDifferent();
        }

        protected virtual void StateFastIgnitionModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (currentStateMode != StateFastIgnitionModeComboBox.SelectedIndex)
            {
                StateFastIgnitionModeComboBox.Font = new Font(StateFastIgnitionModeComboBox.Font, FontStyle.Bold);
            }
            else
            {
                StateFastIgnitionModeComboBox.Font = new Font(StateFastIgnitionModeComboBox.Font, FontStyle.Regular);
            }
            // Raises ValuesUpdated after every selection change, whether or not the font changed.
            OnValuesUpdated();
        }
    }
}
