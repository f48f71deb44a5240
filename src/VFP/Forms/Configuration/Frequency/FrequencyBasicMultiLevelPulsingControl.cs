using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Frequency
{
    /// <summary>
    /// UserControl for configuring frequency and a subset of state-dependent device features.
    /// </summary>
    public class FrequencyBasicMultiLevelPulsingControl : FrequencyBasicControl
    {
        #region 1 Internal Members

        /// <summary>
        /// Kept separately from the base class's device reference so the state-aware mode and
        /// frequency calls can be made without a cast.
        /// </summary>
        private IFrequencyBasicMultiLevelPulsing device;
        #endregion 1 Internal Members

        /// <summary>
        /// Gets/sets the device's state to configure in the widget. Specify a
        /// value less than 0 to configure a CW (non-state-dependent) frequency.
        /// </summary>
        public virtual int State
        {
            // Subclasses read the field state directly, so changing this getter does not change
            // what they send.
            get { return state; }
            set
            {
                // The group box title is updated on every set, but nothing is re-read. Callers
                // must call Read() after changing the state.
                state = value;
                // Negative means CW. For example, -1 gives "Frequency" and 2 gives "State 2
                // Frequency".
                if (state < 0)
                    FrequencyGroupBox.Text = "Frequency";
                else
                    FrequencyGroupBox.Text = string.Format("State {0} Frequency", state);
            }
        }

        /// <summary>
        /// Starts at -1, so a new control configures the CW frequency until State is set.
        /// </summary>
        protected int state = -1;

        #region 3 Constructors

        /// <summary>
        /// Initializes a new instance of the FrequencyBasicMultiLevelPulsingControl class that is
        /// not connected to a device. Call this constructor when using this control in the
        /// Visual Studio forms designer. Set the device at runtime using the Device property.
        /// </summary>
        public FrequencyBasicMultiLevelPulsingControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the FrequencyBasicMultiLevelPulsingControl class that is connected to a device.
        /// </summary>
        public FrequencyBasicMultiLevelPulsingControl(IFrequencyBasicMultiLevelPulsing _device)
            : base(_device)
        {
            InitializeComponent();
            device = _device;
        }
        #endregion 3 Constructors

        #region 4 Methods

        /// <summary>
        /// Reads the device's current frequency and memory mode settings and updates this control to reflect them.
        /// </summary>
        public override void Read()
        {
            // ReadFlag suppresses device writes from the slider handler while the slider is loaded
            // with values read from the device.
            ReadFlag = true;
            uint temp_fifo_time = 0;
            if (device.GetFrequencyMode(state, ref currentFrequencyMode) == 0)
                FrequencyModeComboBox.SelectedIndex = (int)currentFrequencyMode;
            // The value read here is applied through the slider; its handler mirrors it into the
            // number box but sends nothing while ReadFlag is set.
            if (device.GetFixedFrequency(state, ref temp_fifo_time) == 0)
                FixedFrequencySlider.Value = (int)temp_fifo_time;
            ReadFlag = false;
            OnValuesUpdated();
        }

        /// <summary>
        /// Sends the new frequency and memory mode settings from this control to the device's
        /// current profile/frequency.
        /// </summary>
        public override void Send()
        {
            // Only the frequency mode is sent here. The fixed frequency is written as soon as the
            // slider changes, so it is not part of Send.
            if (currentFrequencyMode != FrequencyModeComboBox.SelectedIndex &&
                FrequencyModeComboBox.SelectedIndex >= 0 &&
                device.SetFrequencyMode(state, (byte) FrequencyModeComboBox.SelectedIndex) == 0)
            {
                currentFrequencyMode = (byte) FrequencyModeComboBox.SelectedIndex;
                FrequencyModeComboBox.Font = new Font(FrequencyModeComboBox.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Handles change events for the frequency slider bar, synchronizing the numeric updown with the new value
        /// and seeting it on the device.
        /// </summary>
        protected override void FixedFrequencySlider_ValueChanged(object sender, EventArgs e)
        {
            // The equality check stops the slider and the number box from setting each other again
            // in a loop.
            if ((decimal)FixedFrequencySlider.Value != FixedFrequencyNumUpDown.Value)
                FixedFrequencyNumUpDown.Value = FixedFrequencySlider.Value;
            if (ReadFlag)
                return;
            // The return code is ignored, so a rejected frequency leaves the controls showing a
            // value the device did not take.
            device.SetFixedFrequency(state, (uint)FixedFrequencySlider.Value);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion 4 Methods

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
