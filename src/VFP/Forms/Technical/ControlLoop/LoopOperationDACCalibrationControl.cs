/*
 * Shows and edits loop operation mode and DAC calibration settings for a device reached through
 * ILoopOperationCalibration, whose calls return 0 on success. The current* fields cache the last
 * values read from or accepted by the device. Edits are compared against that cache to bold the
 * Send button and each changed field. Read fills the cache and the inputs, with readFlag holding
 * off change handling while it sets them, and SendCalibration writes only the values that differ
 * from the cache. Loop mode changes are written as soon as a radio button is checked, and each
 * panel control that implements ILoopModeDependentControl is told the new mode.
 */
using System;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Technical.ControlLoop
{
    public partial class LoopOperationDACCalibrationControl : UserControl, ITechnicalPageControl
    {
        ILoopOperationCalibration device;
        /// <summary>
        /// Starts at 1 to match the destination index the device constructor selects, so the
        /// destination does not show as changed before the first send.
        /// </summary>
        protected UInt16 CurrentDestination = 1;
        /// <summary>
        /// Starts at 0, so checking Open Loop before any mode change sends nothing, while a Read
        /// that reports mode 1 checks Closed Loop and its handler then calls SetLoopControlMode(1).
        /// </summary>
        protected UInt16 currentMode;
        /// <summary>
        /// Last values known to be on the device; each is compared with its input to decide what to
        /// send and what to bold.
        /// </summary>
        protected UInt16 currentDACMinimum;
        protected UInt16 currentCalThreshold;
        protected UInt16 currentCalOffset;

        public LoopOperationDACCalibrationControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Index 1 picks the second item in each list; setting SelectedIndex in code does not raise
        /// SelectionChangeCommitted, so no Read happens here.
        /// </summary>
        public LoopOperationDACCalibrationControl(ILoopOperationCalibration _device)
        {
            InitializeComponent();
            device = _device;
            DestinationComboBox.SelectedIndex = 1;
            SourceComboBox.SelectedIndex = 1;
        }

        public virtual void AddControl(Control control)
        {
            // Controls added here are the ones notified by the loop mode handlers.
            ControlLoopFlowLayoutPanel.AddControl(control, WidthAdjust.None);
        }

        /// <summary>
        /// Each setting is written only when it differs from its cache, and a cache is updated only
        /// when its write returns 0, so a failed write stays bold and is retried on the next send.
        /// </summary>
        public virtual void SendCalibration()
        {
            // With no destination selected (index -1), nothing is sent.
            if (DestinationComboBox.SelectedIndex >= 0)
            {
                // Destination and DAC minimum go in one call, so changing only the destination
                // resends the cached minimum; e.g. cached destination 1 and minimum 100, choosing
                // index 0 sends SetDACMinimumValue(0, 100).
                if ((DestinationComboBox.SelectedIndex != CurrentDestination) || ((decimal)currentDACMinimum != DACMinValueNumUpDown.Value))
                {
                    if (device.SetDACMinimumValue((UInt16)DestinationComboBox.SelectedIndex, (UInt16)DACMinValueNumUpDown.Value) == 0)
                    {
                        CurrentDestination = (UInt16)DestinationComboBox.SelectedIndex;
                        currentDACMinimum = (UInt16)DACMinValueNumUpDown.Value;
                    }
                }
                if ((decimal)currentCalThreshold != CalibrationThresholdNumUpDown.Value)
                {
                    if (device.SetDACCalibrationPowerThreshold((UInt16)CalibrationThresholdNumUpDown.Value) == 0)
                    {
                        currentCalThreshold = (UInt16)CalibrationThresholdNumUpDown.Value;
                    }
                }
                if ((decimal)currentCalOffset != CalibrationOffsetNumUpDown.Value)
                {
                    if (device.SetDACCalibrationOffset((UInt16)CalibrationOffsetNumUpDown.Value) == 0)
                    {
                        currentCalOffset = (UInt16)CalibrationOffsetNumUpDown.Value;
                    }
                }
                // Refreshes bolding so any value whose write failed still shows as changed.
                CheckCalibrationChangedValues();
            }
        }

        public virtual void Read()
        {
            // Assigning the inputs below raises their change events, and the flag makes those
            // handlers return early.
            readFlag = true;
            UInt16 mode = 0;
            if (device.GetLoopControlMode(ref mode) == 0)
            {
                if (mode == 0)
                {
                    OpenLoopRadioButton.Checked = true;
                }
                else
                {
                    ClosedLoopRadioButton.Checked = true;
                }
            }
            // The read uses SourceComboBox's index, so changing the source reads from that memory.
            if (device.GetDACMinimumValue((UInt16)SourceComboBox.SelectedIndex, out currentDACMinimum) == 0)
            {
                DACMinValueNumUpDown.Value = currentDACMinimum;
            }

            if (device.GetDACCalibrationParameters(out currentCalThreshold, out currentCalOffset) == 0)
            {
                CalibrationThresholdNumUpDown.Value = currentCalThreshold;
                CalibrationOffsetNumUpDown.Value = currentCalOffset;
            }

            ushort calibrationResult;
            UInt16 lastCalibrationResultStatus;
            // The result box is changed only for a Completed status, otherwise it keeps its
            // earlier text.
            if (device.GetDACCalibrationResult(out calibrationResult, out lastCalibrationResultStatus) == 0 && lastCalibrationResultStatus == (UInt16)DACCalibratorResultStatus.Completed)
            {
                CalibrationResultTextBox.Text = calibrationResult.ToString();

            }

            readFlag = false;
            // Run once after the flag is cleared, so the inputs now equal the cache and lose their
            // bolding.
            CheckCalibrationChangedValues();
        }


        protected bool readFlag { get; set; }

        /// <summary>
        /// Send is reset to regular first and made bold by any differing field, so it ends bold if
        /// at least one of the four checks finds a change.
        /// </summary>
        protected virtual void CheckCalibrationChangedValues()
        {
            SendButton.Font = new System.Drawing.Font(SendButton.Font, System.Drawing.FontStyle.Regular);
            if ((decimal)currentCalThreshold != CalibrationThresholdNumUpDown.Value)
            {
                SendButton.Font = new System.Drawing.Font(SendButton.Font, System.Drawing.FontStyle.Bold);
                CalibrationThresholdNumUpDown.Font = new System.Drawing.Font(CalibrationThresholdNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                CalibrationThresholdNumUpDown.Font = new System.Drawing.Font(CalibrationThresholdNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }
            if ((decimal)currentCalOffset != CalibrationOffsetNumUpDown.Value)
            {
                SendButton.Font = new System.Drawing.Font(SendButton.Font, System.Drawing.FontStyle.Bold);
                CalibrationOffsetNumUpDown.Font = new System.Drawing.Font(CalibrationOffsetNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                CalibrationOffsetNumUpDown.Font = new System.Drawing.Font(CalibrationOffsetNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }
            if ((decimal)currentDACMinimum != DACMinValueNumUpDown.Value)
            {
                SendButton.Font = new System.Drawing.Font(SendButton.Font, System.Drawing.FontStyle.Bold);
                DACMinValueNumUpDown.Font = new System.Drawing.Font(DACMinValueNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                DACMinValueNumUpDown.Font = new System.Drawing.Font(DACMinValueNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }
            // A changed destination also bolds the DAC minimum, because both are sent in the same
            // call.
            if ((CurrentDestination != DestinationComboBox.SelectedIndex) && (DestinationComboBox.SelectedIndex >= 0))
            {
                SendButton.Font = new System.Drawing.Font(SendButton.Font, System.Drawing.FontStyle.Bold);
                DestinationComboBox.Font = new System.Drawing.Font(DestinationComboBox.Font, System.Drawing.FontStyle.Bold);
                DACMinValueNumUpDown.Font = new System.Drawing.Font(DACMinValueNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                DestinationComboBox.Font = new System.Drawing.Font(DestinationComboBox.Font, System.Drawing.FontStyle.Regular);
            }
        }

        #region Event Handlers
        /// <summary>
        /// Only acts when this button becomes checked and the cached mode is not already 0, so
        /// unchecking it or rechecking the same mode sends nothing.
        /// </summary>
        protected virtual void OpenLoopRadioButton_CheckChanged(object sender, EventArgs e)
        {
            if (OpenLoopRadioButton.Checked && (currentMode != 0))
            {
                if (device.SetLoopControlMode(0) == 0)
                {
                    currentMode = 0;
                    foreach (Control control in ControlLoopFlowLayoutPanel.PanelControls)
                    {
                        // Only panel controls implementing ILoopModeDependentControl get the new
                        // mode; other controls are skipped.
                        if (control is (ILoopModeDependentControl))
                        {
                            (control as ILoopModeDependentControl).AdjustLoopControlMode(0);
                        }
                    }
                }
                else if (!readFlag)
                {
                    // On a failed write the closed-loop button is checked again to match the device.
                    // During Read the button already shows the mode the device reported.
                    ClosedLoopRadioButton.Checked = true;
                }
            }
        }

        /// <summary>
        /// Same steps as the open-loop handler, with mode 1.
        /// </summary>
        protected virtual void ClosedLoopRadioButton_CheckChanged(object sender, EventArgs e)
        {
            if (ClosedLoopRadioButton.Checked && (currentMode != 1))
            {
                if (device.SetLoopControlMode(1) == 0)
                {
                    currentMode = 1;
                    foreach (Control control in ControlLoopFlowLayoutPanel.PanelControls)
                    {
                        if (control is (ILoopModeDependentControl))
                        {
                            (control as ILoopModeDependentControl).AdjustLoopControlMode(1);
                        }
                    }
                }
                else if (!readFlag)
                {
                    // On a failed write the open-loop button is checked again to match the device.
                    OpenLoopRadioButton.Checked = true;
                }
            }
        }

        /// <summary>
        /// Shared by all three NumericUpDowns; any edit reruns the full comparison.
        /// </summary>
        protected virtual void CalibrationNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (readFlag)
            {
                return;
            }
            CheckCalibrationChangedValues();
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on user choice, so code that sets the index does not
        /// reach this handler.
        /// </summary>
        protected virtual void DestinationComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (readFlag)
            {
                return;
            }
            CheckCalibrationChangedValues();
        }

        /// <summary>
        /// Changing the source rereads every value, not just the DAC minimum.
        /// </summary>
        protected virtual void SourceComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Read();
        }

        protected virtual void SendButton_Click(object sender, EventArgs e)
        {
            SendCalibration();
        }

        protected virtual void RFBiasReadButton_Click(object sender, EventArgs e)
        {
            Read();
        }


        #endregion

        /// <summary>
        /// Only starts the process; its result appears in the result box on a later Read once the
        /// device reports Completed.
        /// </summary>
        private void CalibrateMinDacValueButton_Click(object sender, EventArgs e)
        {
            device.StartDACMinimumCalibrationProcess();
        }
    }
}
