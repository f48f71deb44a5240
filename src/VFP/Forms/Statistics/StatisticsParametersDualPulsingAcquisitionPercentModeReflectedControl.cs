/*
 * Edits a device's statistics acquisition settings: sample rate and counts, an acquisition mode, a
 * pulse mask mode, and requested versus actual pulse mask times for two states, plus separate
 * reflected-power mask times. Read pulls each value from the device interface, caches it in the
 * current* fields and shows it. Each ValueChanged handler bolds a field whose value differs from
 * its cache, and SendButton_Click writes only the differing values, then refreshes the caches and
 * the read-only actual boxes. The two mode combo boxes write to the device as soon as a selection
 * is made and then reload the affected group, with readFlag and sendFlag keeping programmatic
 * selection changes from doing either.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Statistics
{
    public partial class StatisticsParametersDualPulsingAcquisitionPercentModeReflectedControl : UserControl, IStatisticsControl
    {
        #region Declarations
        /// <summary>
        /// Every read and write goes through this interface; a call returning 0 counts as success,
        /// and any other result leaves the matching control and cache untouched.
        /// </summary>
        IStatisticsParametersDualPulsingAcquisitionPercentModeReflected device;

        /// <summary>
        /// Raised while a Read method fills the controls, so the combo box handlers only update
        /// labels and limits instead of writing the selection back to the device and reading again.
        /// </summary>
        protected bool readFlag { get; set; }
        /// <summary>
        /// Raised while a combo box handler sends a selection or reverts a rejected one, so the
        /// reverting SelectedIndex assignment is ignored by that same handler.
        /// </summary>
        protected bool sendFlag { get; set; }

        /// <summary>
        /// Last values read from or accepted by the device: the ValueChanged handlers compare
        /// against them to mark pending edits, and SendButton_Click compares against them to decide
        /// what to send. currentAcquisitionMode holds the device value, one more than the combo box
        /// index.
        /// </summary>
        protected ushort currentSampleRate, currentSampleCount, currentPulseFreqDutySampleCount, currentAcquisitionMode;
        /// <summary>
        /// Pulse mask requests are cached in device units: in time mode (currentPulseMaskMode 0)
        /// that is tenths of a microsecond, so a cache of 125 matches a shown 12.5; in percent mode
        /// the raw number is shown as is. currentPulseMaskMode equals the combo box index.
        /// </summary>
        protected ushort currentReqPulseMaskS1, currentReqPulseMaskS0, currentReqRflPulseMaskS1, currentReqRflPulseMaskS0, currentPulseMaskMode;
        #endregion

        /// <summary>
        /// Leaves device unassigned, while Read, SendButton_Click and both combo box handlers call
        /// into device; those need the other constructor.
        /// </summary>
        public StatisticsParametersDualPulsingAcquisitionPercentModeReflectedControl()
        {
            InitializeComponent();
        }

        public StatisticsParametersDualPulsingAcquisitionPercentModeReflectedControl(IStatisticsParametersDualPulsingAcquisitionPercentModeReflected _device)
        {
            device = _device;
            InitializeComponent();
        }

        #region IStatisticsControl
        /// <summary>
        /// Loads sample settings before pulse mask settings; each half raises readFlag for its own
        /// run and clears it at its end.
        /// </summary>
        public virtual void Read()
        {
            ReadSampleParams();
            ReadPulseMaskParams();
        }
        #endregion

        #region Methods
        protected virtual void ReadSampleParams()
        {
            int err = 0;
            // Raised before the combo box is set, so AcquisitionModeComboBox_SelectedIndexChanged,
            // fired when the index changes, only relabels the count field and toggles the rate
            // field, using the mode the ref call has already stored.
            readFlag = true;

            err = device.GetStatisticsAcquisitionMode(ref currentAcquisitionMode);
            // Device mode 1 maps to index 0 ("Sample") and mode 2 to index 1 ("Pulse").
            if (err == 0) AcquisitionModeComboBox.SelectedIndex = currentAcquisitionMode - 1;

            err = device.GetStatisticsSampleRate(ref currentSampleRate);
            // The cache is filled through ref before the control is set, so the ValueChanged
            // handler sees equal values and keeps the regular font.
            if (err == 0) SampleRateNumUpDown.Value = currentSampleRate;

            // One count field serves both modes: mode 1 reads the plain sample count, any other
            // mode the pulsing sample count. If the mode read failed, the mode cached from an
            // earlier read decides.
            if (currentAcquisitionMode == 1)
                err = device.GetStatisticsSampleCount(ref currentSampleCount);
            else
                err = device.GetStatisticsPulsingSampleCount(ref currentSampleCount);
            if (err == 0) SampleCountNumUpDown.Value = currentSampleCount;

            err = device.GetStatisticsPulseFreqDutySampleCount(ref currentPulseFreqDutySampleCount);
            if (err == 0) PulseFreqDutySampleCountNumUpDown.Value = currentPulseFreqDutySampleCount;

            readFlag = false;
        }

        protected virtual void ReadPulseMaskParams()
        {
            readFlag = true;

            // The mode is read and applied first because its SelectedIndexChanged handler sets
            // DecimalPlaces and Maximum for the unit, and the values below must fit them, since
            // NumericUpDown.Value throws outside Minimum to Maximum. In time mode the maximum
            // 6553.5 covers any ushort of tenths (65535 / 10).
            if (device.GetStatisticsPulseMaskMode(ref currentPulseMaskMode) == 0)
                PulseMaskModeComboBox.SelectedIndex = currentPulseMaskMode;

            // Both states are read in the unit of the mode just read: time mode divides by 10 (125
            // becomes 12.5 μs), percent mode shows the raw number.
            if (device.GetRequestedStatisticsPulseMaskTime(ref currentReqPulseMaskS0, 0, currentPulseMaskMode) == 0)
            {
                if (currentPulseMaskMode == 0) RequestedPulseMaskState0NumUpDown.Value = (decimal)currentReqPulseMaskS0 / 10;
                else RequestedPulseMaskState0NumUpDown.Value = currentReqPulseMaskS0;
            }

            if (device.GetRequestedStatisticsPulseMaskTime(ref currentReqPulseMaskS1, 1, currentPulseMaskMode) == 0)
            {
                if (currentPulseMaskMode == 0) RequestedPulseMaskState1NumUpDown.Value = (decimal)currentReqPulseMaskS1 / 10;
                else RequestedPulseMaskState1NumUpDown.Value = currentReqPulseMaskS1;
            }

            // One scratch variable receives all four actual readings, each written to text right
            // after its call; time mode keeps one decimal, so 125 shows as "12.5".
            ushort actualPulseMaskState = 0;
            if (device.GetActualStatisticsPulseMaskTime(ref actualPulseMaskState, 0, currentPulseMaskMode) == 0)
            {
                if (currentPulseMaskMode == 0) ActualPulseMaskState0TextBox.Text = ((decimal)actualPulseMaskState / 10).ToString("0.0");
                else ActualPulseMaskState0TextBox.Text = actualPulseMaskState.ToString();
            }

            if (device.GetActualStatisticsPulseMaskTime(ref actualPulseMaskState, 1, currentPulseMaskMode) == 0)
            {
                if (currentPulseMaskMode == 0) ActualPulseMaskState1TextBox.Text = ((decimal)actualPulseMaskState / 10).ToString("0.0");
                else ActualPulseMaskState1TextBox.Text = actualPulseMaskState.ToString();
            }

            // Reflected-power mask times take no mode argument and are shown unscaled whichever
            // pulse mask mode is active.
            if (device.GetRequestedStatisticsReflectedPowerPulseMaskTime(ref currentReqRflPulseMaskS0, 0) == 0)
                RequestedRflPulseMaskState0NumUpDown.Value = currentReqRflPulseMaskS0;
            if (device.GetRequestedStatisticsReflectedPowerPulseMaskTime(ref currentReqRflPulseMaskS1, 1) == 0)
                RequestedRflPulseMaskState1NumUpDown.Value = currentReqRflPulseMaskS1;

            if (device.GetActualStatisticsReflectedPowerPulseMaskTime(ref actualPulseMaskState, 0) == 0)
                ActualRflPulseMaskState0TextBox.Text = actualPulseMaskState.ToString();
            if (device.GetActualStatisticsReflectedPowerPulseMaskTime(ref actualPulseMaskState, 1) == 0)
                ActualRflPulseMaskState1TextBox.Text = actualPulseMaskState.ToString();

            readFlag = false;
        }
        #endregion

        #region Events - Private Methods
        /// <summary>
        /// Sends only fields whose value differs from its cache, each with its own device call; a
        /// failed call leaves that field's cache and bold font as they were, so the next Send tries
        /// it again, and the later fields are still tried.
        /// </summary>
        protected virtual void SendButton_Click(object sender, EventArgs e)
        {
            int err = 0;

            // The rate is skipped while its control is disabled, which
            // AcquisitionModeComboBox_SelectedIndexChanged does for every acquisition mode except
            // 1.
            if ((decimal)currentSampleRate != SampleRateNumUpDown.Value && SampleRateNumUpDown.Enabled)
            {
                err = device.SetStatisticsSampleRate((ushort)SampleRateNumUpDown.Value);
                if (err == 0)
                {
                    // The ushort cast truncates any fraction, so the cache matches exactly what
                    // was sent.
                    currentSampleRate = (ushort)SampleRateNumUpDown.Value;
                    SampleRateNumUpDown.Font = new System.Drawing.Font(SampleRateNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }

            if ((decimal)currentSampleCount != SampleCountNumUpDown.Value)
            {
                // Same split as in ReadSampleParams: mode 1 writes the plain sample count, other
                // modes the pulsing count.
                if (currentAcquisitionMode == 1)
                    err = device.SetStatisticsSampleCount((ushort)SampleCountNumUpDown.Value);
                else
                    err = device.SetStatisticsPulsingSampleCount((ushort)SampleCountNumUpDown.Value);
                if (err == 0)
                {
                    currentSampleCount = (ushort)SampleCountNumUpDown.Value;
                    SampleCountNumUpDown.Font = new System.Drawing.Font(SampleCountNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }

            if ((decimal)currentPulseFreqDutySampleCount != PulseFreqDutySampleCountNumUpDown.Value)
            {
                err = device.SetStatisticsPulseFreqDutySampleCount((ushort)PulseFreqDutySampleCountNumUpDown.Value);
                if (err == 0)
                {
                    currentPulseFreqDutySampleCount = (ushort)PulseFreqDutySampleCountNumUpDown.Value;
                    PulseFreqDutySampleCountNumUpDown.Font = new System.Drawing.Font(PulseFreqDutySampleCountNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }

            // The request is converted to device units before comparing with the cache: in time
            // mode 12.5 becomes 125, in percent mode the whole value is used.
            ushort requestTime = 0;
            if (currentPulseMaskMode == 0) requestTime = (ushort)(RequestedPulseMaskState0NumUpDown.Value * 10);
            else requestTime = (ushort)(RequestedPulseMaskState0NumUpDown.Value);
            if (currentReqPulseMaskS0 != requestTime)
            {
                err = device.SetStatisticsPulseMaskTime(requestTime, 0, currentPulseMaskMode);
                if (err == 0)
                {
                    currentReqPulseMaskS0 = requestTime;
                    RequestedPulseMaskState0NumUpDown.Font = new System.Drawing.Font(RequestedPulseMaskState0NumUpDown.Font, System.Drawing.FontStyle.Regular);
                    // After a successful write the actual value for that state is read back into
                    // its read-only box with the same unit conversion as ReadPulseMaskParams. This
                    // overwrites requestTime, which the state 1 block then recomputes from its own
                    // control.
                    err = device.GetActualStatisticsPulseMaskTime(ref requestTime, 0, currentPulseMaskMode);
                    if (err == 0)
                    {
                        if (currentPulseMaskMode == 0) ActualPulseMaskState0TextBox.Text = ((decimal)requestTime / 10).ToString("0.0");
                        else ActualPulseMaskState0TextBox.Text = requestTime.ToString();
                    }
                }
            }

            if (currentPulseMaskMode == 0) requestTime = (ushort)(RequestedPulseMaskState1NumUpDown.Value * 10);
            else requestTime = (ushort)(RequestedPulseMaskState1NumUpDown.Value);
            if (currentReqPulseMaskS1 != requestTime)
            {
                err = device.SetStatisticsPulseMaskTime(requestTime, 1, currentPulseMaskMode);
                if (err == 0)
                {
                    currentReqPulseMaskS1 = requestTime;
                    RequestedPulseMaskState1NumUpDown.Font = new System.Drawing.Font(RequestedPulseMaskState1NumUpDown.Font, System.Drawing.FontStyle.Regular);
                    err = device.GetActualStatisticsPulseMaskTime(ref requestTime, 1, currentPulseMaskMode);
                    if (err == 0)
                    {
                        if (currentPulseMaskMode == 0) ActualPulseMaskState1TextBox.Text = ((decimal)requestTime / 10).ToString("0.0");
                        else ActualPulseMaskState1TextBox.Text = requestTime.ToString();
                    }
                }
            }

            // Reflected-power requests are compared and sent as truncated whole numbers, so a
            // control value of 12.7 is compared and sent as 12; state 1 is sent before state 0.
            if (currentReqRflPulseMaskS1 != (ushort)RequestedRflPulseMaskState1NumUpDown.Value)
            {
                err = device.SetStatisticsReflectedPowerPulseMaskTime((ushort)RequestedRflPulseMaskState1NumUpDown.Value, 1);
                if (err == 0)
                {
                    currentReqRflPulseMaskS1 = (ushort)RequestedRflPulseMaskState1NumUpDown.Value;
                    RequestedRflPulseMaskState1NumUpDown.Font = new System.Drawing.Font(RequestedRflPulseMaskState1NumUpDown.Font, System.Drawing.FontStyle.Regular);
                    err = device.GetActualStatisticsReflectedPowerPulseMaskTime(ref requestTime, 1);
                    if (err == 0)
                        ActualRflPulseMaskState1TextBox.Text = requestTime.ToString();
                }
            }

            if (currentReqRflPulseMaskS0 != (ushort)RequestedRflPulseMaskState0NumUpDown.Value)
            {
                err = device.SetStatisticsReflectedPowerPulseMaskTime((ushort)RequestedRflPulseMaskState0NumUpDown.Value, 0);
                if (err == 0)
                {
                    currentReqRflPulseMaskS0 = (ushort)RequestedRflPulseMaskState0NumUpDown.Value;
                    RequestedRflPulseMaskState0NumUpDown.Font = new System.Drawing.Font(RequestedRflPulseMaskState0NumUpDown.Font, System.Drawing.FontStyle.Regular);
                    err = device.GetActualStatisticsReflectedPowerPulseMaskTime(ref requestTime, 0);
                    if (err == 0)
                        ActualRflPulseMaskState0TextBox.Text = requestTime.ToString();
                }
            }
        }

        /// <summary>
        /// Bold marks an edit not yet sent; returning to the cached value restores the regular
        /// font.
        /// </summary>
        protected virtual void SampleRateNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (SampleRateNumUpDown.Value != currentSampleRate)
                SampleRateNumUpDown.Font = new System.Drawing.Font(SampleRateNumUpDown.Font, System.Drawing.FontStyle.Bold);
            else
                SampleRateNumUpDown.Font = new System.Drawing.Font(SampleRateNumUpDown.Font, System.Drawing.FontStyle.Regular);
        }

        protected virtual void SampleCountNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (SampleCountNumUpDown.Value != currentSampleCount)
                SampleCountNumUpDown.Font = new System.Drawing.Font(SampleCountNumUpDown.Font, System.Drawing.FontStyle.Bold);
            else
                SampleCountNumUpDown.Font = new System.Drawing.Font(SampleCountNumUpDown.Font, System.Drawing.FontStyle.Regular);
        }

        protected virtual void PulseFreqDutySampleCountNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (PulseFreqDutySampleCountNumUpDown.Value != currentPulseFreqDutySampleCount)
                PulseFreqDutySampleCountNumUpDown.Font = new System.Drawing.Font(PulseFreqDutySampleCountNumUpDown.Font, System.Drawing.FontStyle.Bold);
            else
                PulseFreqDutySampleCountNumUpDown.Font = new System.Drawing.Font(PulseFreqDutySampleCountNumUpDown.Font, System.Drawing.FontStyle.Regular);
        }

        /// <summary>
        /// In time mode the shown value is multiplied by 10 before comparing with the cache in
        /// tenths; in percent mode it is compared directly. A mode other than 0 or 1 always falls
        /// through to the regular font.
        /// </summary>
        protected virtual void RequestedPulseMaskState0NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (RequestedPulseMaskState0NumUpDown.Value * 10 != currentReqPulseMaskS0 && currentPulseMaskMode == 0)
                RequestedPulseMaskState0NumUpDown.Font = new System.Drawing.Font(RequestedPulseMaskState0NumUpDown.Font, System.Drawing.FontStyle.Bold);
            else if (RequestedPulseMaskState0NumUpDown.Value != currentReqPulseMaskS0 && currentPulseMaskMode == 1)
                RequestedPulseMaskState0NumUpDown.Font = new System.Drawing.Font(RequestedPulseMaskState0NumUpDown.Font, System.Drawing.FontStyle.Bold);
            else
                RequestedPulseMaskState0NumUpDown.Font = new System.Drawing.Font(RequestedPulseMaskState0NumUpDown.Font, System.Drawing.FontStyle.Regular);
        }

        protected virtual void RequestedPulseMaskState1NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (RequestedPulseMaskState1NumUpDown.Value * 10 != currentReqPulseMaskS1 && currentPulseMaskMode == 0)
                RequestedPulseMaskState1NumUpDown.Font = new System.Drawing.Font(RequestedPulseMaskState1NumUpDown.Font, System.Drawing.FontStyle.Bold);
            else if (RequestedPulseMaskState1NumUpDown.Value != currentReqPulseMaskS1 && currentPulseMaskMode == 1)
                RequestedPulseMaskState1NumUpDown.Font = new System.Drawing.Font(RequestedPulseMaskState1NumUpDown.Font, System.Drawing.FontStyle.Bold);
            else
                RequestedPulseMaskState1NumUpDown.Font = new System.Drawing.Font(RequestedPulseMaskState1NumUpDown.Font, System.Drawing.FontStyle.Regular);
        }

        /// <summary>
        /// Runs for user selections and for programmatic changes from ReadSampleParams or from the
        /// revert below; an index of -1 means nothing is selected and is ignored.
        /// </summary>
        protected virtual void AcquisitionModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!sendFlag && AcquisitionModeComboBox.SelectedIndex >= 0)
            {
                if (!readFlag)
                {
                    sendFlag = true;
                    // The device value is the index plus one. On rejection the previous selection
                    // is restored while sendFlag is still set, so this handler ignores the change
                    // it causes, and the labels stay as they were.
                    if (device.SetStatisticsAcquisitionMode((ushort)(AcquisitionModeComboBox.SelectedIndex + 1)) != 0)
                    {
                        AcquisitionModeComboBox.SelectedIndex = currentAcquisitionMode - 1;
                        sendFlag = false;
                        return;
                    }
                    currentAcquisitionMode = (ushort)(AcquisitionModeComboBox.SelectedIndex + 1);
                }
                sendFlag = false;

                // The rate field is editable, and therefore sent, only in mode 1.
                if (currentAcquisitionMode == 1)
                {
                    SampleCountLabel.Text = "Sample Count";
                    SampleRateNumUpDown.Enabled = true;
                }
                else
                {
                    SampleCountLabel.Text = "Pulse Count";
                    SampleRateNumUpDown.Enabled = false;
                }

                // After a user change the sample settings are reloaded, which fetches the count
                // from the getter matching the new mode; during a read this is skipped because the
                // read is already under way.
                if (!readFlag)
                    ReadSampleParams();
            }
        }

        /// <summary>
        /// Same guard and revert pattern as the acquisition mode handler, but the device value
        /// equals the index: 0 for "Time Mode", 1 for "% Mode".
        /// </summary>
        protected virtual void PulseMaskModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!sendFlag && PulseMaskModeComboBox.SelectedIndex >= 0)
            {
                if (!readFlag)
                {
                    sendFlag = true;
                    if (device.SetStatisticsPulseMaskMode((ushort)(PulseMaskModeComboBox.SelectedIndex)) != 0)
                    {
                        PulseMaskModeComboBox.SelectedIndex = currentPulseMaskMode;
                        sendFlag = false;
                        return;
                    }
                    currentPulseMaskMode = (ushort)(PulseMaskModeComboBox.SelectedIndex);
                }
                sendFlag = false;

                // Time mode shows tenths of a microsecond with one decimal and a maximum of
                // 6553.5, the largest ushort divided by 10; percent mode shows whole numbers up to
                // 65535. These limits must be in place before ReadPulseMaskParams assigns the
                // converted values.
                if (currentPulseMaskMode == 0)
                {
                    RequestedPulseMaskState0Label.Text = "Requested Pulse Mask\nTime State 0 (μs)";
                    RequestedPulseMaskState1Label.Text = "Requested Pulse Mask\nTime State 1 (μs)";
                    ActualPulseMaskState0Label.Text = "Actual Pulse Mask\nTime State 0 (μs)";
                    ActualPulseMaskState1Label.Text = "Actual Pulse Mask\nTime State 1 (μs)";
                    RequestedPulseMaskState0NumUpDown.DecimalPlaces = 1;
                    RequestedPulseMaskState0NumUpDown.Maximum = 6553.5M;
                    RequestedPulseMaskState1NumUpDown.DecimalPlaces = 1;
                    RequestedPulseMaskState1NumUpDown.Maximum = 6553.5M;
                }
                else
                {
                    RequestedPulseMaskState0Label.Text = "Requested Pulse Mask\nTime State 0 (%)";
                    RequestedPulseMaskState1Label.Text = "Requested Pulse Mask\nTime State 1 (%)";
                    ActualPulseMaskState0Label.Text = "Actual Pulse Mask\nTime State 0 (%)";
                    ActualPulseMaskState1Label.Text = "Actual Pulse Mask\nTime State 1 (%)";
                    RequestedPulseMaskState0NumUpDown.DecimalPlaces = 0;
                    RequestedPulseMaskState0NumUpDown.Maximum = 65535;
                    RequestedPulseMaskState1NumUpDown.DecimalPlaces = 0;
                    RequestedPulseMaskState1NumUpDown.Maximum = 65535;
                }

                // A user change reloads requested and actual values so they appear, and are
                // cached, in the new unit.
                if (!readFlag)
                    ReadPulseMaskParams();
            }
        }

        /// <summary>
        /// Overwrites unsent edits with device values wherever the reads succeed.
        /// </summary>
        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            Read();
        }

        /// <summary>
        /// Compared with the cache unscaled; the reflected-power fields do not depend on the pulse
        /// mask mode.
        /// </summary>
        private void RequestedRflPulseMaskState0NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (RequestedRflPulseMaskState0NumUpDown.Value != currentReqRflPulseMaskS0)
                RequestedRflPulseMaskState0NumUpDown.Font = new System.Drawing.Font(RequestedRflPulseMaskState0NumUpDown.Font, System.Drawing.FontStyle.Bold);
            else
                RequestedRflPulseMaskState0NumUpDown.Font = new System.Drawing.Font(RequestedRflPulseMaskState0NumUpDown.Font, System.Drawing.FontStyle.Regular);
        }

        private void RequestedRflPulseMaskState1NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (RequestedRflPulseMaskState1NumUpDown.Value != currentReqRflPulseMaskS1)
                RequestedRflPulseMaskState1NumUpDown.Font = new System.Drawing.Font(RequestedRflPulseMaskState1NumUpDown.Font, System.Drawing.FontStyle.Bold);
            else
                RequestedRflPulseMaskState1NumUpDown.Font = new System.Drawing.Font(RequestedRflPulseMaskState1NumUpDown.Font, System.Drawing.FontStyle.Regular);
        }
        #endregion
    }
}
