/*
 * A WinForms user control that shows and edits a device's statistics acquisition settings through
 * an IStatisticsParametersDualPulsingAcquisitionPercentMode reference. Read pulls acquisition
 * mode, sample rate, sample counts and pulse mask settings into the inputs and caches each device
 * value in a current* field. The Send button writes only the inputs that differ from their cached
 * values. Each ValueChanged handler shows an input in bold while it differs from its cache. The
 * two mode combo boxes write to the device as soon as the selection changes; readFlag and sendFlag
 * stop the assignments made during a read or a rollback from being sent again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Statistics
{
    /// <summary>
    /// The current* fields hold raw device units, so every comparison between an input and its
    /// cache has to convert the input first. In pulse mask mode 0 that conversion multiplies by 10.
    /// </summary>
    public class StatisticsParametersDualPulsingAcquisitionPercentModeControl : UserControl, IStatisticsControl
    {
        #region variable declarations

        /// <summary>
        /// Device interface reference.
        /// </summary>
        private IStatisticsParametersDualPulsingAcquisitionPercentMode device;

        /// <summary>
        /// Used to store the current sample rate.
        /// </summary>
        protected ushort currentSampleRate;

        /// <summary>
        /// Used to store the current sample count.
        /// </summary>
        protected ushort currentSampleCount;

        /// <summary>
        /// Used to store the current pulse freq. / dutycycle sample count.
        /// </summary>
        protected ushort currentPulseFreqDutySampleCount;

        /// <summary>
        /// Used to store the current acquisition mode.
        /// </summary>
        protected ushort currentAcquisitionMode;

        /// <summary>
        /// Used to store the current requested pulse mask time for state 1.
        /// </summary>
        protected ushort currentReqPulseMaskS1;

        /// <summary>
        /// Used to store the current requested pulse mask time for state 0.
        /// </summary>
        protected ushort currentReqPulseMaskS0;

        /// <summary>
        /// Used to store the current pulse mask mode.
        /// </summary>
        protected ushort currentPulseMaskMode;

        /// <summary>
        /// Used to indicate whether the data is being read from the device.
        /// </summary>
        protected bool readFlag { get; set; }

        /// <summary>
        /// Used to indicate whether a value is being sent to the device.
        /// </summary>
        protected bool sendFlag { get; set; }

        #endregion

        #region designer variables

        private System.ComponentModel.IContainer components;
        protected AENumericUpDown SampleRateNumUpDown;
        protected AELabel AcquisitionModeLabel;
        protected AEComboBox AcquisitionModeComboBox;
        protected AELabel PulseSampleCountLabel;
        protected AENumericUpDown PulseFreqDutySampleCountNumUpDown;
        protected AELabel SampleCountLabel;
        protected AENumericUpDown SampleCountNumUpDown;
        protected AELabel SampleRateLabel;
        protected AELabel RequestedPulseMaskState0Label;
        protected AETextBox ActualPulseMaskState1TextBox;
        protected AELabel ActualPulseMaskState1Label;
        protected AELabel RequestedPulseMaskState1Label;
        protected AETextBox ActualPulseMaskState0TextBox;
        protected AELabel ActualPulseMaskState0Label;
        protected AENumericUpDown RequestedPulseMaskState1NumUpDown;
        protected AENumericUpDown RequestedPulseMaskState0NumUpDown;
        protected AEButton ReadButton;
        protected AEButton SendButton;
        protected AEComboBox PulseMaskModeComboBox;
        protected AEGroupBox StatisticsParamGroupBox;
        private AELabel PulseMaskModeLabel;

        #endregion

        #region constructors

        /// <summary>
        /// This constructor only builds the UI and leaves device unset, so Read, Send and both mode
        /// combo boxes need the other constructor.
        /// </summary>
        public StatisticsParametersDualPulsingAcquisitionPercentModeControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The device is stored before the child controls are created.
        /// </summary>
        public StatisticsParametersDualPulsingAcquisitionPercentModeControl(IStatisticsParametersDualPulsingAcquisitionPercentMode _device)
        {
            device = _device;
            InitializeComponent();
        }

        #endregion

        #region methods

        /// <summary>
        /// Gets the statistics sample and pulse mask parameters from the device
        /// and updates the corresponding control values.
        /// </summary>
        public virtual void Read()
        {
            // Sample parameters are read before pulse mask parameters. Within each read, the mode
            // is loaded before the values that depend on it.
            ReadSampleParams();
            ReadPulseMaskParams();
        }

        /// <summary>
        /// Updates the control values for sample and pulse parameters.
        /// </summary>
        protected virtual void ReadSampleParams()
        {
            int ret = 0;
            // While readFlag is set, the combo-box handlers only relabel and reconfigure inputs.
            // They make no device write and no nested read.
            readFlag = true;

            ret = device.GetStatisticsAcquisitionMode(ref currentAcquisitionMode);
            if (ret == 0)
            {
                // The device numbers acquisition modes from 1 and the combo box from 0, so mode 2
                // selects index 1 ("Pulse"). Setting the index fires
                // AcquisitionModeComboBox_SelectedIndexChanged, which relabels the count input and
                // enables or disables the sample-rate input.
                AcquisitionModeComboBox.SelectedIndex = currentAcquisitionMode - 1;
            }

            ret = device.GetStatisticsSampleRate(ref currentSampleRate);
            if (ret == 0)
            {
                // The cache is filled through the ref argument before Value is assigned. The
                // ValueChanged handler then finds them equal and resets the font to regular. Any
                // ushort fits the 0–65535 range set in the designer.
                SampleRateNumUpDown.Value = (decimal)currentSampleRate;
            }

            // Mode 1 reads the plain sample count and every other mode reads the pulsing count,
            // with both sharing one cache and one input. If the mode read failed, the previously
            // cached mode decides which one is read.
            if (currentAcquisitionMode == 1)
            {
                ret = device.GetStatisticsSampleCount(ref currentSampleCount);
            }
            else
            {
                ret = device.GetStatisticsPulsingSampleCount(ref currentSampleCount);
            }
            if (ret == 0)
            {
                SampleCountNumUpDown.Value = (decimal)currentSampleCount;
            }

            ret = device.GetStatisticsPulseFreqDutySampleCount(ref currentPulseFreqDutySampleCount);
            if (ret == 0)
            {
                PulseFreqDutySampleCountNumUpDown.Value = (decimal)currentPulseFreqDutySampleCount;
            }

            // Nothing is sent to the device during this method, because readFlag is cleared only
            // here at the end.
            readFlag = false;
        }

        /// <summary>
        /// Updates the control values for pulse mask parameters.
        /// </summary>
        protected virtual void ReadPulseMaskParams()
        {
            readFlag = true;

            // Unlike acquisition mode, the pulse mask mode value is used directly as the index (0
            // "Time Mode", 1 "% Mode"). Setting the index first lets the combo handler set
            // DecimalPlaces and Maximum before the requested times are assigned.
            if (device.GetStatisticsPulseMaskMode(ref currentPulseMaskMode) == 0)
            {
                PulseMaskModeComboBox.SelectedIndex = currentPulseMaskMode;
            }

            // Requested times are read for the mode just cached. In mode 0 the raw value is
            // divided by 10, so raw 125 shows as 12.5; in mode 1 the raw value is shown as is.
            if (device.GetRequestedStatisticsPulseMaskTime(ref currentReqPulseMaskS0, 0, currentPulseMaskMode) == 0)
            {
                if (currentPulseMaskMode == 0)
                {
                    // Dividing by 10 maps the largest ushort, 65535, to 6553.5, which is exactly
                    // the Maximum used in mode 0.
                    RequestedPulseMaskState0NumUpDown.Value = (decimal)currentReqPulseMaskS0 / (decimal)10.0;
                }
                else
                {
                    RequestedPulseMaskState0NumUpDown.Value = currentReqPulseMaskS0;
                }
            }

            if (device.GetRequestedStatisticsPulseMaskTime(ref currentReqPulseMaskS1, 1, currentPulseMaskMode) == 0)
            {
                if (currentPulseMaskMode == 0)
                {
                    RequestedPulseMaskState1NumUpDown.Value = (decimal)currentReqPulseMaskS1 / (decimal)10.0;
                }
                else
                {
                    RequestedPulseMaskState1NumUpDown.Value = currentReqPulseMaskS1;
                }
            }

            // Actual times are not cached. They are only shown in the read-only text boxes, and
            // tmp is reused for both states.
            ushort tmp = 0;
            if (device.GetActualStatisticsPulseMaskTime(ref tmp, 0, currentPulseMaskMode) == 0)
            {
                if (currentPulseMaskMode == 0)
                {
                    // The "0.0" format always shows one decimal place, so raw 37 becomes "3.7" and
                    // raw 40 becomes "4.0".
                    ActualPulseMaskState0TextBox.Text = ((decimal)tmp / (decimal)10.0).ToString("0.0");
                }
                else
                {
                    ActualPulseMaskState0TextBox.Text = tmp.ToString();
                }
            }

            if (device.GetActualStatisticsPulseMaskTime(ref tmp, 1, currentPulseMaskMode) == 0)
            {
                if (currentPulseMaskMode == 0)
                {
                    ActualPulseMaskState1TextBox.Text = ((decimal)tmp / (decimal)10.0).ToString("0.0");
                }
                else
                {
                    ActualPulseMaskState1TextBox.Text = tmp.ToString();
                }
            }

            readFlag = false;
        }

        #region event methods

        /// <summary>
        /// Sends the sample and pulse mask parameters to the device and, if the set is successful, updates
        /// the control to indicate that the control values have been updated.
        /// </summary>
        /// <param name="sender">The control that raised the event.</param>
        /// <param name="e">Not used.</param>
        protected virtual void SendButton_Click(object sender, EventArgs e)
        {
            // Each parameter is compared, set and confirmed on its own, so one failing set does
            // not stop the others. On failure the cache keeps its old value and the input stays
            // bold, so the next Send retries it.
            int ret = 0;

            // The sample rate is skipped while its input is disabled, which is whenever the
            // acquisition mode is not 1.
            if ((decimal)currentSampleRate != SampleRateNumUpDown.Value && SampleRateNumUpDown.Enabled)
            {
                ret = device.SetStatisticsSampleRate((ushort)SampleRateNumUpDown.Value);

                if (ret == 0)
                {
                    currentSampleRate = (ushort)SampleRateNumUpDown.Value;
                    // Assigning the cache does not raise ValueChanged, so the bold font is cleared
                    // here by hand.
                    SampleRateNumUpDown.Font = new Font(SampleRateNumUpDown.Font, FontStyle.Regular);
                }

            }

            if ((decimal)currentSampleCount != SampleCountNumUpDown.Value)
            {
                // The set call is chosen by the cached acquisition mode, mirroring the get call
                // chosen in ReadSampleParams.
                if (currentAcquisitionMode == 1)
                {
                    ret = device.SetStatisticsSampleCount((ushort)SampleCountNumUpDown.Value);
                }
                else
                {
                    ret = device.SetStatisticsPulsingSampleCount((ushort)SampleCountNumUpDown.Value);
                }
                if (ret == 0)
                {
                    currentSampleCount = (ushort)SampleCountNumUpDown.Value;
                    SampleCountNumUpDown.Font = new Font(SampleCountNumUpDown.Font, FontStyle.Regular);
                }
            }

            if ((decimal)currentPulseFreqDutySampleCount != PulseFreqDutySampleCountNumUpDown.Value)
            {
                ret = device.SetStatisticsPulseFreqDutySampleCount((ushort)PulseFreqDutySampleCountNumUpDown.Value);

                if (ret == 0)
                {
                    currentPulseFreqDutySampleCount = (ushort)PulseFreqDutySampleCountNumUpDown.Value;
                    PulseFreqDutySampleCountNumUpDown.Font = new Font(PulseFreqDutySampleCountNumUpDown.Font, FontStyle.Regular);
                }
            }

            ushort tmp = 0;
            if (currentPulseMaskMode == 0)
            {
                // In mode 0 the displayed value is scaled back to raw units, so 12.5 becomes 125;
                // the cast to ushort drops any remaining fraction.
                tmp = (ushort)(RequestedPulseMaskState0NumUpDown.Value * (decimal)10.0);
            }
            else
            {
                tmp = (ushort)RequestedPulseMaskState0NumUpDown.Value;
            }
            // The comparison is made in raw units, so an unchanged 12.5 against a cached 125 sends
            // nothing.
            if (currentReqPulseMaskS0 != tmp)
            {
                ret = device.SetStatisticsPulseMaskTime(tmp, 0, currentPulseMaskMode);

                if (ret == 0)
                {
                    currentReqPulseMaskS0 = tmp;
                    RequestedPulseMaskState0NumUpDown.Font = new Font(RequestedPulseMaskState0NumUpDown.Font, FontStyle.Regular);

                    // After a successful set, the actual time is read back into tmp and shown with
                    // the same mode-dependent scaling used in ReadPulseMaskParams.
                    ret = device.GetActualStatisticsPulseMaskTime(ref tmp, 0, currentPulseMaskMode);

                    if (ret == 0)
                    {
                        if (currentPulseMaskMode == 0)
                        {
                            ActualPulseMaskState0TextBox.Text = ((decimal)tmp / (decimal)10.0).ToString("0.0");
                        }
                        else
                        {
                            ActualPulseMaskState0TextBox.Text = tmp.ToString();
                        }
                    }
                }
            }

            // tmp was overwritten by the read-back above, so it is rebuilt from the state 1 input
            // here.
            if (currentPulseMaskMode == 0)
            {
                tmp = (ushort)(RequestedPulseMaskState1NumUpDown.Value * (decimal)10.0);
            }
            else
            {
                tmp = (ushort)RequestedPulseMaskState1NumUpDown.Value;
            }
            if (currentReqPulseMaskS1 != tmp)
            {
                ret = device.SetStatisticsPulseMaskTime(tmp, 1, currentPulseMaskMode);

                if (ret == 0)
                {
                    currentReqPulseMaskS1 = tmp;
                    RequestedPulseMaskState1NumUpDown.Font = new Font(RequestedPulseMaskState1NumUpDown.Font, FontStyle.Regular);

                    // Only state 1's actual text box is refreshed here. State 0's box was
                    // refreshed only if its own set succeeded.
                    ret = device.GetActualStatisticsPulseMaskTime(ref tmp, 1, currentPulseMaskMode);

                    if (ret == 0)
                    {
                        if (currentPulseMaskMode == 0)
                        {
                            ActualPulseMaskState1TextBox.Text = ((decimal)tmp / (decimal)10.0).ToString("0.0");
                        }
                        else
                        {
                            ActualPulseMaskState1TextBox.Text = tmp.ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Used to indicated visually whether the control values and the device values are different.
        /// </summary>
        /// <param name="sender">The control that raised the event.</param>
        /// <param name="e">Not used.</param>
        protected virtual void SampleRateNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // A bold input marks a value not yet sent or not accepted. SendButton_Click and the
            // read methods put it back to regular by making the cache and the input equal.
            if (SampleRateNumUpDown.Value != (decimal)currentSampleRate)
            {
                SampleRateNumUpDown.Font = new Font(SampleRateNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                SampleRateNumUpDown.Font = new Font(SampleRateNumUpDown.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Used to indicated visually whether the control values and the device values are different.
        /// </summary>
        /// <param name="sender">The control that raised the event.</param>
        /// <param name="e">Not used.</param>
        protected virtual void SampleCountNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (SampleCountNumUpDown.Value != (decimal)currentSampleCount)
            {
                SampleCountNumUpDown.Font = new Font(SampleCountNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                SampleCountNumUpDown.Font = new Font(SampleCountNumUpDown.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Used to indicated visually whether the control values and the device values are different.
        /// </summary>
        /// <param name="sender">The control that raised the event.</param>
        /// <param name="e">Not used.</param>
        protected virtual void PulseFreqDutySampleCountNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (PulseFreqDutySampleCountNumUpDown.Value != (decimal)currentPulseFreqDutySampleCount)
            {
                PulseFreqDutySampleCountNumUpDown.Font = new Font(PulseFreqDutySampleCountNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                PulseFreqDutySampleCountNumUpDown.Font = new Font(PulseFreqDutySampleCountNumUpDown.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Used to indicated visually whether the control values and the device values are different.
        /// </summary>
        /// <param name="sender">The control that raised the event.</param>
        /// <param name="e">Not used.</param>
        protected virtual void RequestedPulseMaskState0NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // In mode 0 the input is scaled by 10 before comparing, so 12.5 against a cached 125
            // stays regular. In mode 1 it is compared directly. Any other mode value falls through
            // to regular.
            if (RequestedPulseMaskState0NumUpDown.Value * (decimal)10.0 != (decimal)currentReqPulseMaskS0 && currentPulseMaskMode == 0)
            {
                RequestedPulseMaskState0NumUpDown.Font = new Font(RequestedPulseMaskState0NumUpDown.Font, FontStyle.Bold);
            }
            else if (RequestedPulseMaskState0NumUpDown.Value != (decimal)currentReqPulseMaskS0 && currentPulseMaskMode == 1)
            {
                RequestedPulseMaskState0NumUpDown.Font = new Font(RequestedPulseMaskState0NumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                RequestedPulseMaskState0NumUpDown.Font = new Font(RequestedPulseMaskState0NumUpDown.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Used to indicated visually whether the control values and the device values are different.
        /// </summary>
        /// <param name="sender">The control that raised the event.</param>
        /// <param name="e">Not used.</param>
        protected virtual void RequestedPulseMaskState1NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Same scaling rule as the state 0 handler, applied to the state 1 input and cache.
            if (RequestedPulseMaskState1NumUpDown.Value * (decimal)10.0 != (decimal)currentReqPulseMaskS1 && currentPulseMaskMode == 0)
            {
                RequestedPulseMaskState1NumUpDown.Font = new Font(RequestedPulseMaskState1NumUpDown.Font, FontStyle.Bold);
            }
            else if (RequestedPulseMaskState1NumUpDown.Value != (decimal)currentReqPulseMaskS1 && currentPulseMaskMode == 1)
            {
                RequestedPulseMaskState1NumUpDown.Font = new Font(RequestedPulseMaskState1NumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                RequestedPulseMaskState1NumUpDown.Font = new Font(RequestedPulseMaskState1NumUpDown.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// If read isn't being performed, the value is sent to the device.
        /// </summary>
        /// <param name="sender">The control that raised the event.</param>
        /// <param name="e">Not used.</param>
        protected virtual void AcquisitionModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // sendFlag blocks the re-entry caused when a failed set restores the selection below.
            // An index of -1 means no selection and is ignored.
            if (!sendFlag && AcquisitionModeComboBox.SelectedIndex >= 0)
            {
                if (!readFlag)
                {
                    // sendFlag is raised before the device call so that the rollback assignment at
                    // the next step fires this handler harmlessly.
                    sendFlag = true;
                    if (device.SetStatisticsAcquisitionMode((ushort)(AcquisitionModeComboBox.SelectedIndex + 1)) != 0)
                    {
                        // On failure the selection goes back to the cached mode and the handler
                        // returns, leaving the labels and the sample-rate input as they were.
                        AcquisitionModeComboBox.SelectedIndex = currentAcquisitionMode - 1;
                        sendFlag = false;
                        return;
                    }
                    else
                    {
                        currentAcquisitionMode = (ushort)(AcquisitionModeComboBox.SelectedIndex + 1);
                    }
                }

                // The relabelling below also runs during a read, so the UI follows the device's
                // mode whether the user or ReadSampleParams changed the selection.
                sendFlag = false;

                if (currentAcquisitionMode == 1)
                {
                    SampleCountLabel.Text = "Sample Count";
                    // Only mode 1 enables the sample-rate input, and SendButton_Click checks
                    // Enabled before sending the rate.
                    SampleRateNumUpDown.Enabled = true;
                }
                else
                {
                    SampleCountLabel.Text = "Pulse Count";
                    SampleRateNumUpDown.Enabled = false;
                }

                if (!readFlag)
                {
                    // After a user change, the sample parameters are re-read because the count
                    // shown depends on the new mode. ReadSampleParams sets the same index again,
                    // which raises no further event.
                    ReadSampleParams();
                }
            }
        }

        /// <summary>
        /// If read isn't being performed, the value is sent to the device.
        /// </summary>
        /// <param name="sender">The control that raised the event.</param>
        /// <param name="e">Not used.</param>
        protected virtual void PulseMaskModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Works like the acquisition mode handler, except that the combo index is the device
            // value itself with no offset.
            if (!sendFlag && PulseMaskModeComboBox.SelectedIndex >= 0)
            {
                if (!readFlag)
                {
                    sendFlag = true;
                    // SetStatisticsPulseMaskMode is called with the combo index unchanged, and on
                    // success the cache below takes the same value.
                    if (device.SetStatisticsPulseMaskMode((ushort)PulseMaskModeComboBox.SelectedIndex) != 0)
                    {
                        PulseMaskModeComboBox.SelectedIndex = currentPulseMaskMode;
                        sendFlag = false;
                        return;
                    }
                    else
                    {
                        currentPulseMaskMode = (ushort)PulseMaskModeComboBox.SelectedIndex;
                    }
                }

                sendFlag = false;

                // Mode 0 shows times with one decimal and a maximum of 6553.5, which is 65535 raw
                // tenths. Mode 1 shows whole numbers up to 65535.
                if (currentPulseMaskMode == 0)
                {
                    RequestedPulseMaskState0Label.Text = "Requested Pulse Mask\nTime State 0 (μs)";
                    RequestedPulseMaskState1Label.Text = "Requested Pulse Mask\nTime State 1 (μs)";
                    ActualPulseMaskState0Label.Text = "Actual Pulse Mask\nTime State 0 (μs)";
                    ActualPulseMaskState1Label.Text = "Actual Pulse Mask\nTime State 1 (μs)";
                    RequestedPulseMaskState0NumUpDown.DecimalPlaces = 1;
                    RequestedPulseMaskState0NumUpDown.Maximum = (decimal)6553.5;
                    RequestedPulseMaskState1NumUpDown.DecimalPlaces = 1;
                    RequestedPulseMaskState1NumUpDown.Maximum = (decimal)6553.5;
                }
                else
                {
                    RequestedPulseMaskState0Label.Text = "Requested Pulse Mask\nTime State 0 (%)";
                    RequestedPulseMaskState1Label.Text = "Requested Pulse Mask\nTime State 1 (%)";
                    ActualPulseMaskState0Label.Text = "Actual Pulse Mask\nTime State 0 (%)";
                    ActualPulseMaskState1Label.Text = "Actual Pulse Mask\nTime State 1 (%)";
                    RequestedPulseMaskState0NumUpDown.DecimalPlaces = 0;
                    RequestedPulseMaskState0NumUpDown.Maximum = (decimal)65535;
                    RequestedPulseMaskState1NumUpDown.DecimalPlaces = 0;
                    RequestedPulseMaskState1NumUpDown.Maximum = (decimal)65535;
                }

                if (!readFlag)
                {
                    // After a user change, every pulse mask value is re-read so that the inputs
                    // and text boxes show the device's values in the new unit.
                    ReadPulseMaskParams();
                }
            }
        }

        /// <summary>
        /// Calls the Read method.
        /// </summary>
        /// <param name="sender">The control that raised the event.</param>
        /// <param name="e">Not used.</param>
        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            // The Read button runs the same full refresh that callers of the public Read method
            // get.
            Read();
        }

        #endregion event methods

        #endregion methods

        #region designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The child controls in Controls are disposed by the base class. This override adds
            // only the components container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, wires every ValueChanged, SelectedIndexChanged and Click handler, and
        /// starts both requested-time inputs in mode 0 form. That mode 0 form is one decimal place,
        /// a Maximum of decimal(65535, scale 1) = 6553.5, and μs labels.
        /// </summary>
        private void InitializeComponent()
        {
            this.StatisticsParamGroupBox = new AEGroupBox();
            this.PulseMaskModeLabel = new AELabel();
            this.RequestedPulseMaskState1NumUpDown = new AENumericUpDown();
            this.RequestedPulseMaskState0NumUpDown = new AENumericUpDown();
            this.ReadButton = new AEButton();
            this.SendButton = new AEButton();
            this.PulseMaskModeComboBox = new AEComboBox();
            this.ActualPulseMaskState1TextBox = new AETextBox();
            this.ActualPulseMaskState1Label = new AELabel();
            this.RequestedPulseMaskState1Label = new AELabel();
            this.ActualPulseMaskState0TextBox = new AETextBox();
            this.ActualPulseMaskState0Label = new AELabel();
            this.RequestedPulseMaskState0Label = new AELabel();
            this.AcquisitionModeLabel = new AELabel();
            this.AcquisitionModeComboBox = new AEComboBox();
            this.PulseSampleCountLabel = new AELabel();
            this.PulseFreqDutySampleCountNumUpDown = new AENumericUpDown();
            this.SampleCountLabel = new AELabel();
            this.SampleCountNumUpDown = new AENumericUpDown();
            this.SampleRateLabel = new AELabel();
            this.SampleRateNumUpDown = new AENumericUpDown();
            this.StatisticsParamGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RequestedPulseMaskState1NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RequestedPulseMaskState0NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PulseFreqDutySampleCountNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleCountNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleRateNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // StatisticsParamGroupBox
            // 
            this.StatisticsParamGroupBox.Controls.Add(this.PulseMaskModeLabel);
            this.StatisticsParamGroupBox.Controls.Add(this.RequestedPulseMaskState1NumUpDown);
            this.StatisticsParamGroupBox.Controls.Add(this.RequestedPulseMaskState0NumUpDown);
            this.StatisticsParamGroupBox.Controls.Add(this.ReadButton);
            this.StatisticsParamGroupBox.Controls.Add(this.SendButton);
            this.StatisticsParamGroupBox.Controls.Add(this.PulseMaskModeComboBox);
            this.StatisticsParamGroupBox.Controls.Add(this.ActualPulseMaskState1TextBox);
            this.StatisticsParamGroupBox.Controls.Add(this.ActualPulseMaskState1Label);
            this.StatisticsParamGroupBox.Controls.Add(this.RequestedPulseMaskState1Label);
            this.StatisticsParamGroupBox.Controls.Add(this.ActualPulseMaskState0TextBox);
            this.StatisticsParamGroupBox.Controls.Add(this.ActualPulseMaskState0Label);
            this.StatisticsParamGroupBox.Controls.Add(this.RequestedPulseMaskState0Label);
            this.StatisticsParamGroupBox.Controls.Add(this.AcquisitionModeLabel);
            this.StatisticsParamGroupBox.Controls.Add(this.AcquisitionModeComboBox);
            this.StatisticsParamGroupBox.Controls.Add(this.PulseSampleCountLabel);
            this.StatisticsParamGroupBox.Controls.Add(this.PulseFreqDutySampleCountNumUpDown);
            this.StatisticsParamGroupBox.Controls.Add(this.SampleCountLabel);
            this.StatisticsParamGroupBox.Controls.Add(this.SampleCountNumUpDown);
            this.StatisticsParamGroupBox.Controls.Add(this.SampleRateLabel);
            this.StatisticsParamGroupBox.Controls.Add(this.SampleRateNumUpDown);
            this.StatisticsParamGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StatisticsParamGroupBox.Location = new System.Drawing.Point(0, 0);
            this.StatisticsParamGroupBox.Name = "StatisticsParamGroupBox";
            this.StatisticsParamGroupBox.Size = new System.Drawing.Size(676, 150);
            this.StatisticsParamGroupBox.TabIndex = 0;
            this.StatisticsParamGroupBox.TabStop = false;
            // 
            // PulseMaskModeLabel
            // 
            this.PulseMaskModeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PulseMaskModeLabel.AutoSize = true;
            this.PulseMaskModeLabel.Location = new System.Drawing.Point(457, 90);
            this.PulseMaskModeLabel.Name = "PulseMaskModeLabel";
            this.PulseMaskModeLabel.Size = new System.Drawing.Size(92, 13);
            this.PulseMaskModeLabel.TabIndex = 21;
            this.PulseMaskModeLabel.Text = "Pulse Mask Mode";
            // 
            // RequestedPulseMaskState1NumUpDown
            // 
            this.RequestedPulseMaskState1NumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RequestedPulseMaskState1NumUpDown.DecimalPlaces = 1;
            this.RequestedPulseMaskState1NumUpDown.Location = new System.Drawing.Point(580, 19);
            this.RequestedPulseMaskState1NumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            65536});
            this.RequestedPulseMaskState1NumUpDown.MonitorModeDependent = false;
            this.RequestedPulseMaskState1NumUpDown.Name = "RequestedPulseMaskState1NumUpDown";
            this.RequestedPulseMaskState1NumUpDown.Size = new System.Drawing.Size(86, 20);
            this.RequestedPulseMaskState1NumUpDown.TabIndex = 20;
            this.RequestedPulseMaskState1NumUpDown.ValueChanged += new System.EventHandler(this.RequestedPulseMaskState1NumUpDown_ValueChanged);
            // 
            // RequestedPulseMaskState0NumUpDown
            // 
            this.RequestedPulseMaskState0NumUpDown.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.RequestedPulseMaskState0NumUpDown.DecimalPlaces = 1;
            this.RequestedPulseMaskState0NumUpDown.Location = new System.Drawing.Point(359, 20);
            this.RequestedPulseMaskState0NumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            65536});
            this.RequestedPulseMaskState0NumUpDown.MonitorModeDependent = false;
            this.RequestedPulseMaskState0NumUpDown.Name = "RequestedPulseMaskState0NumUpDown";
            this.RequestedPulseMaskState0NumUpDown.Size = new System.Drawing.Size(86, 20);
            this.RequestedPulseMaskState0NumUpDown.TabIndex = 19;
            this.RequestedPulseMaskState0NumUpDown.ValueChanged += new System.EventHandler(this.RequestedPulseMaskState0NumUpDown_ValueChanged);
            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReadButton.Location = new System.Drawing.Point(514, 121);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(75, 23);
            this.ReadButton.TabIndex = 18;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // SendButton
            // 
            this.SendButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SendButton.Location = new System.Drawing.Point(595, 121);
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new System.Drawing.Size(75, 23);
            this.SendButton.TabIndex = 17;
            this.SendButton.Text = "Send";
            this.SendButton.UseVisualStyleBackColor = false;
            this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // PulseMaskModeComboBox
            // 
            this.PulseMaskModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PulseMaskModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PulseMaskModeComboBox.FormattingEnabled = true;
            this.PulseMaskModeComboBox.Items.AddRange(new object[] {
            "Time Mode",
            "% Mode"});
            this.PulseMaskModeComboBox.Location = new System.Drawing.Point(580, 87);
            this.PulseMaskModeComboBox.Name = "PulseMaskModeComboBox";
            this.PulseMaskModeComboBox.Size = new System.Drawing.Size(86, 21);
            this.PulseMaskModeComboBox.TabIndex = 16;
            this.PulseMaskModeComboBox.SelectedIndexChanged += new System.EventHandler(this.PulseMaskModeComboBox_SelectedIndexChanged);
            // 
            // ActualPulseMaskState1TextBox
            // 
            this.ActualPulseMaskState1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ActualPulseMaskState1TextBox.BackColor = System.Drawing.Color.Linen;
            this.ActualPulseMaskState1TextBox.Location = new System.Drawing.Point(580, 52);
            this.ActualPulseMaskState1TextBox.MonitorModeDependent = false;
            this.ActualPulseMaskState1TextBox.Name = "ActualPulseMaskState1TextBox";
            this.ActualPulseMaskState1TextBox.ReadOnly = true;
            this.ActualPulseMaskState1TextBox.Size = new System.Drawing.Size(86, 20);
            this.ActualPulseMaskState1TextBox.TabIndex = 15;
            // 
            // ActualPulseMaskState1Label
            // 
            this.ActualPulseMaskState1Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ActualPulseMaskState1Label.AutoSize = true;
            this.ActualPulseMaskState1Label.Location = new System.Drawing.Point(457, 49);
            this.ActualPulseMaskState1Label.Name = "ActualPulseMaskState1Label";
            this.ActualPulseMaskState1Label.Size = new System.Drawing.Size(95, 26);
            this.ActualPulseMaskState1Label.TabIndex = 14;
            this.ActualPulseMaskState1Label.Text = "Actual Pulse Mask\r\nTime State 1 (μs)";
            // 
            // RequestedPulseMaskState1Label
            // 
            this.RequestedPulseMaskState1Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RequestedPulseMaskState1Label.AutoSize = true;
            this.RequestedPulseMaskState1Label.Location = new System.Drawing.Point(457, 16);
            this.RequestedPulseMaskState1Label.Name = "RequestedPulseMaskState1Label";
            this.RequestedPulseMaskState1Label.Size = new System.Drawing.Size(117, 26);
            this.RequestedPulseMaskState1Label.TabIndex = 12;
            this.RequestedPulseMaskState1Label.Text = "Requested Pulse Mask\r\nTime State 1 (μs)";
            // 
            // ActualPulseMaskState0TextBox
            // 
            this.ActualPulseMaskState0TextBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ActualPulseMaskState0TextBox.BackColor = System.Drawing.Color.Linen;
            this.ActualPulseMaskState0TextBox.Location = new System.Drawing.Point(359, 52);
            this.ActualPulseMaskState0TextBox.MonitorModeDependent = false;
            this.ActualPulseMaskState0TextBox.Name = "ActualPulseMaskState0TextBox";
            this.ActualPulseMaskState0TextBox.ReadOnly = true;
            this.ActualPulseMaskState0TextBox.Size = new System.Drawing.Size(86, 20);
            this.ActualPulseMaskState0TextBox.TabIndex = 11;
            // 
            // ActualPulseMaskState0Label
            // 
            this.ActualPulseMaskState0Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ActualPulseMaskState0Label.AutoSize = true;
            this.ActualPulseMaskState0Label.Location = new System.Drawing.Point(236, 49);
            this.ActualPulseMaskState0Label.Name = "ActualPulseMaskState0Label";
            this.ActualPulseMaskState0Label.Size = new System.Drawing.Size(95, 26);
            this.ActualPulseMaskState0Label.TabIndex = 10;
            this.ActualPulseMaskState0Label.Text = "Actual Pulse Mask\r\nTime State 0 (μs)";
            // 
            // RequestedPulseMaskState0Label
            // 
            this.RequestedPulseMaskState0Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.RequestedPulseMaskState0Label.AutoSize = true;
            this.RequestedPulseMaskState0Label.Location = new System.Drawing.Point(236, 16);
            this.RequestedPulseMaskState0Label.Name = "RequestedPulseMaskState0Label";
            this.RequestedPulseMaskState0Label.Size = new System.Drawing.Size(117, 26);
            this.RequestedPulseMaskState0Label.TabIndex = 8;
            this.RequestedPulseMaskState0Label.Text = "Requested Pulse Mask\r\nTime State 0 (μs)";
            // 
            // AcquisitionModeLabel
            // 
            this.AcquisitionModeLabel.AutoSize = true;
            this.AcquisitionModeLabel.Location = new System.Drawing.Point(6, 121);
            this.AcquisitionModeLabel.Name = "AcquisitionModeLabel";
            this.AcquisitionModeLabel.Size = new System.Drawing.Size(88, 13);
            this.AcquisitionModeLabel.TabIndex = 7;
            this.AcquisitionModeLabel.Text = "Acquisition Mode";
            // 
            // AcquisitionModeComboBox
            // 
            this.AcquisitionModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AcquisitionModeComboBox.FormattingEnabled = true;
            this.AcquisitionModeComboBox.Items.AddRange(new object[] {
            "Sample",
            "Pulse"});
            this.AcquisitionModeComboBox.Location = new System.Drawing.Point(131, 118);
            this.AcquisitionModeComboBox.Name = "AcquisitionModeComboBox";
            this.AcquisitionModeComboBox.Size = new System.Drawing.Size(86, 21);
            this.AcquisitionModeComboBox.TabIndex = 6;
            this.AcquisitionModeComboBox.SelectedIndexChanged += new System.EventHandler(this.AcquisitionModeComboBox_SelectedIndexChanged);
            // 
            // PulseSampleCountLabel
            // 
            this.PulseSampleCountLabel.AutoSize = true;
            this.PulseSampleCountLabel.Location = new System.Drawing.Point(6, 82);
            this.PulseSampleCountLabel.Name = "PulseSampleCountLabel";
            this.PulseSampleCountLabel.Size = new System.Drawing.Size(119, 26);
            this.PulseSampleCountLabel.TabIndex = 5;
            this.PulseSampleCountLabel.Text = "Pulse Freq / Duty Cycle\r\nSample Count";
            // 
            // PulseFreqDutySampleCountNumUpDown
            // 
            this.PulseFreqDutySampleCountNumUpDown.Location = new System.Drawing.Point(131, 85);
            this.PulseFreqDutySampleCountNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.PulseFreqDutySampleCountNumUpDown.MonitorModeDependent = false;
            this.PulseFreqDutySampleCountNumUpDown.Name = "PulseFreqDutySampleCountNumUpDown";
            this.PulseFreqDutySampleCountNumUpDown.Size = new System.Drawing.Size(86, 20);
            this.PulseFreqDutySampleCountNumUpDown.TabIndex = 4;
            this.PulseFreqDutySampleCountNumUpDown.ValueChanged += new System.EventHandler(this.PulseFreqDutySampleCountNumUpDown_ValueChanged);
            // 
            // SampleCountLabel
            // 
            this.SampleCountLabel.AutoSize = true;
            this.SampleCountLabel.Location = new System.Drawing.Point(6, 54);
            this.SampleCountLabel.Name = "SampleCountLabel";
            this.SampleCountLabel.Size = new System.Drawing.Size(73, 13);
            this.SampleCountLabel.TabIndex = 3;
            this.SampleCountLabel.Text = "Sample Count";
            // 
            // SampleCountNumUpDown
            // 
            this.SampleCountNumUpDown.Location = new System.Drawing.Point(131, 52);
            this.SampleCountNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.SampleCountNumUpDown.MonitorModeDependent = false;
            this.SampleCountNumUpDown.Name = "SampleCountNumUpDown";
            this.SampleCountNumUpDown.Size = new System.Drawing.Size(86, 20);
            this.SampleCountNumUpDown.TabIndex = 2;
            this.SampleCountNumUpDown.ValueChanged += new System.EventHandler(this.SampleCountNumUpDown_ValueChanged);
            // 
            // SampleRateLabel
            // 
            this.SampleRateLabel.AutoSize = true;
            this.SampleRateLabel.Location = new System.Drawing.Point(6, 21);
            this.SampleRateLabel.Name = "SampleRateLabel";
            this.SampleRateLabel.Size = new System.Drawing.Size(88, 13);
            this.SampleRateLabel.TabIndex = 1;
            this.SampleRateLabel.Text = "Sample Rate (μs)";
            // 
            // SampleRateNumUpDown
            // 
            this.SampleRateNumUpDown.Location = new System.Drawing.Point(131, 19);
            this.SampleRateNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.SampleRateNumUpDown.MonitorModeDependent = false;
            this.SampleRateNumUpDown.Name = "SampleRateNumUpDown";
            this.SampleRateNumUpDown.Size = new System.Drawing.Size(86, 20);
            this.SampleRateNumUpDown.TabIndex = 0;
            this.SampleRateNumUpDown.ValueChanged += new System.EventHandler(this.SampleRateNumUpDown_ValueChanged);
            // 
            // StatisticsParametersDualPulsingAcquisitionPercentModeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.StatisticsParamGroupBox);
            this.Name = "StatisticsParametersDualPulsingAcquisitionPercentModeControl";
            this.Size = new System.Drawing.Size(676, 150);
            this.StatisticsParamGroupBox.ResumeLayout(false);
            this.StatisticsParamGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RequestedPulseMaskState1NumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RequestedPulseMaskState0NumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PulseFreqDutySampleCountNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleCountNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleRateNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
