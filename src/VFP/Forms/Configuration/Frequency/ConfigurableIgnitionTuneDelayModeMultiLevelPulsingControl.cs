/*
 * Extends the ignition parameter control with a tuning delay mode choice, Post-Ignition at index 0
 * and Pre-Ignition at index 1, which is read and written through its own device calls. Each
 * override handles the delay mode and defers to the base class for the four ignition parameters.
 * Because the base Read raises ValuesUpdated last, one notification covers both parts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    public partial class ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl : ConfigurableIgnitionMultiLevelPulsingControl
    {
        #region Fields

        /// <summary>
        /// Holds the same object passed to the base constructor, typed to reach the delay mode
        /// calls.
        /// </summary>
        private IConfigurableIgnitionTuneDelayModeMultiLevelPulsing device;

        protected ushort currentDelayMode;

        #endregion Fields

        #region Constructors

        public ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl()
        {
            InitializeComponent();
        }

        /// <param name="_device"></param>
        public ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(IConfigurableIgnitionTuneDelayModeMultiLevelPulsing _device)
            : base(_device)
        {
            // The base constructor has already run the base InitializeComponent; this call adds
            // the delay mode controls and enlarges the group box to 154 pixels high.
            InitializeComponent();

            device = _device;
        }

        #endregion Constructors

        #region IConfigurationPageControl Interface Implementation      

        public override void Read()
        {
            ReadFlag = true;

            // The delay mode is read first so that base.Read's closing ValuesUpdated already
            // reflects it.
            var retVal = device.GetTuningDelayMode(ref currentDelayMode);
            if (retVal == 0)
            {
                // Setting the index fires the handler, which sees matching values and keeps the
                // regular font.
                TuningDelayModeComboBox.SelectedIndex = currentDelayMode;
            }
            ReadFlag = false;

            base.Read();
        }

        public override void Send()
        {
            // The base write and the delay mode write are independent, so a failure in one does
            // not stop the other.
            base.Send();

            if (TuningDelayModeComboBox.SelectedIndex != currentDelayMode && TuningDelayModeComboBox.SelectedIndex >= 0)
            {
                var retVal = device.SetTuningDelayMode((ushort)TuningDelayModeComboBox.SelectedIndex);
                if (retVal == 0)
                {
                    currentDelayMode = (ushort)TuningDelayModeComboBox.SelectedIndex;
                    TuningDelayModeComboBox.Font = new Font(TuningDelayModeComboBox.Font, FontStyle.Regular);
                }
            }

            return;
        }

        /// <returns></returns>
        public override bool ValuesAreDifferent()
        {
            // An empty selection (-1) never counts as a change.
            if (TuningDelayModeComboBox.SelectedIndex != currentDelayMode && TuningDelayModeComboBox.SelectedIndex >= 0)
            {
                return true; 
            }

            return base.ValuesAreDifferent();
        }
        #endregion IConfigurationPageControl Interface Implementation

        #region Event Handlers

        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void TuningDelayModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (currentDelayMode != TuningDelayModeComboBox.SelectedIndex)
            {
                TuningDelayModeComboBox.Font = new Font(TuningDelayModeComboBox.Font, FontStyle.Bold);
            }
            else
            {
                TuningDelayModeComboBox.Font = new Font(TuningDelayModeComboBox.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }

        #endregion Event Handlers
    }
}
