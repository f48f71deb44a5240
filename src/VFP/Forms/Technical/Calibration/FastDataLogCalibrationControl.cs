/*
 * Shows six calibration values (time delay, offset and scale factor for voltage and for current)
 * and moves them between the controls and an IFastDataLogCalibration device. Read gets each value
 * from the memory picked in the source list, stores it in a matching field and shows it. Send
 * writes changed values to the memory picked in the destination list and updates those fields.
 * Those fields are the reference point: each ValueChanged handler bolds its control while it
 * differs from its field, and CheckUpdatedValues bolds the Send button while any control or the
 * destination differs. Device calls count as successful only when they return zero.
 */
using System;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Tools;

namespace VFP.Forms.Technical.Calibration
{
    public partial class FastDataLogCalibrationControl : UserControl, ITechnicalPageControl
    {
        /// <summary>
        /// Assigned only by the constructor that takes a device; Read and Send call it without a
        /// null check.
        /// </summary>
        private IFastDataLogCalibration device;

        /// <summary>
        /// Indicates that read is running
        /// </summary>
        private bool readFlag;

        /// <summary>
        /// The last known voltage delay that was read/set
        /// </summary>
        protected uint currentVoltageDelay;

        /// <summary>
        /// The last known current delay that was read/set
        /// </summary>
        protected uint currentCurrentDelay;

        /// <summary>
        /// The last known voltage offset that was read/set
        /// </summary>
        protected uint currentVoltageOffset;

        /// <summary>
        /// The last known voltage scale factor that was read/set
        /// </summary>
        protected int currentVoltageScaleFactor;

        /// <summary>
        /// The last known current offset that was read/set
        /// </summary>
        protected uint currentCurrentOffset;

        /// <summary>
        /// The last known current scale factor that was read/set
        /// </summary>
        protected int currentCurrentScaleFactor;

        /// <summary>
        /// The last known current destination that was read/set
        /// </summary>
        protected ushort currentDestination;

        #region Default constructors

        /// <summary>
        /// Constructs a new instance of the FastDatalogCalibrationControl class using default values.
        /// </summary>
        public FastDataLogCalibrationControl()
        {
            // Must run first, because the combo boxes used below are created inside
            // InitializeComponent.
            InitializeComponent();

            // Selecting index 0 fires SelectedIndexChanged on the destination list. Its handler
            // compares 0 with currentDestination, which is also 0 by default, so no control starts
            // out bold.
            SourceComboBox.SelectedIndex = 0;
            DestinationComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Contructs a new instance of the FastDataLogCalibrationControl class using the specified device.
        /// </summary>
        /// <param name="_device">The device changed using the control.</param>
        public FastDataLogCalibrationControl(IFastDataLogCalibration _device)
        {
            InitializeComponent();

            // The device is stored before the list selections below are made, unlike in the
            // parameterless constructor, which never sets it.
            device = _device;

            SourceComboBox.SelectedIndex = 0;
            DestinationComboBox.SelectedIndex = 0;
        }

        #endregion

        #region Members

        /// <summary>
        /// Read the appropriate data for each of the items in the FastDataLogCalibration GroupBox.
        /// </summary>
        public virtual void Read()
        {
            // With no source selected there is no index to pass to the getters, so nothing is read
            // and the fields stay as they were.
            if (SourceComboBox.SelectedIndex < 0)
            {
                return;
            }

            // Setting each Value below raises that control's ValueChanged handler, which calls
            // CheckUpdatedValues. This flag makes those calls return at once, so the Send button
            // is reevaluated only once, at the end.
            readFlag = true;

            // The source index is passed as the memory selector: 0 is the first item in the source
            // list and 1 the second. The out field is assigned before Value is set, so the
            // ValueChanged handler sees matching values and shows the control in regular style.
            if (device.GetFastDataLogCalVoltageTimeDelay((ushort)SourceComboBox.SelectedIndex, out currentVoltageDelay) == 0)
            {
                VoltageTimeDelayNumUpDown.Value = currentVoltageDelay;
            }

            // On a nonzero return the control keeps its old value, but the out field still holds
            // whatever the getter wrote, so the control may then differ from its field.
            if (device.GetFastDataLogCalCurrentTimeDelay((ushort)SourceComboBox.SelectedIndex, out currentCurrentDelay) == 0)
            {
                CurrentTimeDelayNumUpDown.Value = currentCurrentDelay;
            }

            if (device.GetFastDataLogCalVoltageOffset((ushort)SourceComboBox.SelectedIndex, out currentVoltageOffset) == 0)
            {
                VoltageOffsetNumUpDown.Value = currentVoltageOffset;
            }

            // The scale factors are signed ints, while the delays and offsets are uints. Each is
            // converted implicitly to decimal when assigned to Value.
            if (device.GetFastDataLogCalVoltageScaleFactor((ushort)SourceComboBox.SelectedIndex, out currentVoltageScaleFactor) == 0)
            {
                VoltageScaleFactorNumUpDown.Value = currentVoltageScaleFactor;
            }

            if (device.GetFastDataLogCalCurrentOffset((ushort)SourceComboBox.SelectedIndex, out currentCurrentOffset) == 0)
            {
                CurrentOffsetNumUpDown.Value = currentCurrentOffset;
            }

            if (device.GetFastDataLogCalCurrentScaleFactor((ushort)SourceComboBox.SelectedIndex, out currentCurrentScaleFactor) == 0)
            {
                CurrentScaleFactorNumUpDown.Value = currentCurrentScaleFactor;
            }

            // Cleared before CheckUpdatedValues is called, or that method would return without
            // restyling the Send button.
            readFlag = false;

            // Read never changes currentDestination, so after a read the Send button is bold only
            // if the destination list differs from the last destination sent to.
            CheckUpdatedValues();
        }

        /// <summary>
        /// Sends all of the FastDataLogCalibration GroupBox's values to the attached device.
        /// </summary>
        protected virtual void Send()
        {
            // Without a destination no setter can be called, so Send does nothing and the fields
            // and styles stay as they were.
            if (DestinationComboBox.SelectedIndex < 0)
            {
                return;
            }

            // Stays true only if every setter attempted below returns zero. A setter that is
            // skipped because nothing changed does not count against it.
            bool allSent = true;

            // A value is sent when it differs from the last value read or sent, or when the
            // destination differs from the last one sent to. For example, after sending to index
            // 0, picking index 1 makes all six conditions true, so every value is written even if
            // none was edited.
            if (currentVoltageDelay != (uint)VoltageTimeDelayNumUpDown.Value || currentDestination != DestinationComboBox.SelectedIndex)
            {
                // The explicit decimal-to-uint cast truncates toward zero, so a control showing
                // 12.7 sends 12.
                if (device.SetFastDataLogCalVoltageTimeDelay((ushort)DestinationComboBox.SelectedIndex, (uint)VoltageTimeDelayNumUpDown.Value) == 0)
                {
                    // The control is set back to regular style only after a zero return, so a
                    // control whose write fails stays bold.
                    VoltageTimeDelayNumUpDown.Font = new System.Drawing.Font(VoltageTimeDelayNumUpDown.Font, System.Drawing.FontStyle.Regular);
                    // The field is updated only after a zero return, so a failed value still
                    // differs from its field and is tried again on the next Send.
                    currentVoltageDelay = (uint)VoltageTimeDelayNumUpDown.Value;
                }
                else
                {
                    // Send does not stop here. The remaining values are still attempted, and only
                    // the recording of the destination is held back.
                    allSent = false;
                }
            }

            if (currentCurrentDelay != (uint)CurrentTimeDelayNumUpDown.Value || currentDestination != DestinationComboBox.SelectedIndex)
            {
                if (device.SetFastDataLogCalCurrentTimeDelay((ushort)DestinationComboBox.SelectedIndex, (uint)CurrentTimeDelayNumUpDown.Value) == 0)
                {
                    CurrentTimeDelayNumUpDown.Font = new System.Drawing.Font(CurrentTimeDelayNumUpDown.Font, System.Drawing.FontStyle.Regular);
                    currentCurrentDelay = (uint)CurrentTimeDelayNumUpDown.Value;
                }
                else
                {
                    allSent = false;
                }
            }

            if (currentVoltageOffset != (uint)VoltageOffsetNumUpDown.Value || currentDestination != DestinationComboBox.SelectedIndex)
            {
                if (device.SetFastDataLogCalVoltageOffset((ushort)DestinationComboBox.SelectedIndex, (uint)VoltageOffsetNumUpDown.Value) == 0)
                {
                    VoltageOffsetNumUpDown.Font = new System.Drawing.Font(VoltageOffsetNumUpDown.Font, System.Drawing.FontStyle.Regular);
                    currentVoltageOffset = (uint)VoltageOffsetNumUpDown.Value;
                }
                else
                {
                    allSent = false;
                }
            }

            // The scale factors are compared and sent as signed int, the same type as their fields
            // and setters.
            if (currentVoltageScaleFactor != (int)VoltageScaleFactorNumUpDown.Value || currentDestination != DestinationComboBox.SelectedIndex)
            {
                if (device.SetFastDataLogCalVoltageScaleFactor((ushort)DestinationComboBox.SelectedIndex, (int)VoltageScaleFactorNumUpDown.Value) == 0)
                {
                    VoltageScaleFactorNumUpDown.Font = new System.Drawing.Font(VoltageScaleFactorNumUpDown.Font, System.Drawing.FontStyle.Regular);
                    currentVoltageScaleFactor = (int)VoltageScaleFactorNumUpDown.Value;
                }
                else
                {
                    allSent = false;
                }
            }

            if (currentCurrentOffset != (uint)CurrentOffsetNumUpDown.Value || currentDestination != DestinationComboBox.SelectedIndex)
            {
                if (device.SetFastDataLogCalCurrentOffset((ushort)DestinationComboBox.SelectedIndex, (uint)CurrentOffsetNumUpDown.Value) == 0)
                {
                    CurrentOffsetNumUpDown.Font = new System.Drawing.Font(CurrentOffsetNumUpDown.Font, System.Drawing.FontStyle.Regular);
                    currentCurrentOffset = (uint)CurrentOffsetNumUpDown.Value;
                }
                else
                {
                    allSent = false;
                }
            }

            if (currentCurrentScaleFactor != (int)CurrentScaleFactorNumUpDown.Value || currentDestination != DestinationComboBox.SelectedIndex)
            {
                if (device.SetFastDataLogCalCurrentScaleFactor((ushort)DestinationComboBox.SelectedIndex, (int)CurrentScaleFactorNumUpDown.Value) == 0)
                {
                    CurrentScaleFactorNumUpDown.Font = new System.Drawing.Font(CurrentScaleFactorNumUpDown.Font, System.Drawing.FontStyle.Regular);
                    currentCurrentScaleFactor = (int)CurrentScaleFactorNumUpDown.Value;
                }
                else
                {
                    allSent = false;
                }
            }

            // The destination is recorded only when every attempted setter returned zero. A later
            // Send with the same destination then retries only the values that still differ.
            if (allSent)
            {
                currentDestination = (ushort)DestinationComboBox.SelectedIndex;
                // The destination list goes back to regular style together with the recorded
                // destination, which matches what DestinationComboBox_SelectedIndexChanged would
                // now show.
                DestinationComboBox.Font = new System.Drawing.Font(DestinationComboBox.Font, System.Drawing.FontStyle.Regular);
            }
            // Bolds the Send button again if any value or the destination still differs, for
            // example after a failed write.
            CheckUpdatedValues();
        }

        /// <summary>
        /// Check all of the FastDataLogCalibration GroupBox items to see if any have been updated.
        /// </summary>
        protected virtual void CheckUpdatedValues()
        {
            // Called from every ValueChanged handler. During Read it returns early so the six
            // assignments don't restyle the button six times.
            if (readFlag)
            {
                return;
            }

            // With no destination selected, the comparisons are skipped and the button falls
            // through to regular style.
            if (DestinationComboBox.SelectedIndex >= 0)
            {
                // Each uint or int field is converted to decimal for the comparison, so the check
                // is exact. A field of 12 against a control showing 12.5 counts as a change.
                if (currentVoltageDelay != VoltageTimeDelayNumUpDown.Value ||
                currentCurrentDelay != CurrentTimeDelayNumUpDown.Value ||
                currentVoltageOffset != VoltageOffsetNumUpDown.Value ||
                currentVoltageScaleFactor != VoltageScaleFactorNumUpDown.Value ||
                currentCurrentOffset != CurrentOffsetNumUpDown.Value ||
                currentCurrentScaleFactor != CurrentScaleFactorNumUpDown.Value ||
                currentDestination != DestinationComboBox.SelectedIndex)
                {
                    // Returns as soon as one difference is found, so the regular style below is
                    // applied only when nothing differs.
                    SendButton.Font = new System.Drawing.Font(SendButton.Font, System.Drawing.FontStyle.Bold);
                    return;
                }
            }
            SendButton.Font = new System.Drawing.Font(SendButton.Font, System.Drawing.FontStyle.Regular);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handler for VoltageTimeDelayNumUpDown ValueChanged event.
        /// </summary>
        protected virtual void VoltageTimeDelayNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Sets this control's own style from its field, independently of readFlag. Then
            // CheckUpdatedValues sets the Send button style.
            if (currentVoltageDelay != VoltageTimeDelayNumUpDown.Value)
            {
                VoltageTimeDelayNumUpDown.Font = new System.Drawing.Font(VoltageTimeDelayNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                VoltageTimeDelayNumUpDown.Font = new System.Drawing.Font(VoltageTimeDelayNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }
            CheckUpdatedValues();
        }

        /// <summary>
        /// Handler for CurrentTimeDelayNumUpDown ValueChanged event.
        /// </summary>
        protected virtual void CurrentTimeDelayNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Follows the same pattern as the voltage delay handler, comparing against the current
            // delay field.
            if (currentCurrentDelay != CurrentTimeDelayNumUpDown.Value)
            {
                CurrentTimeDelayNumUpDown.Font = new System.Drawing.Font(CurrentTimeDelayNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                CurrentTimeDelayNumUpDown.Font = new System.Drawing.Font(CurrentTimeDelayNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }

            CheckUpdatedValues();
        }

        /// <summary>
        /// Handler for VoltageOffsetNumUpDown ValueChanged event.
        /// </summary>
        protected virtual void VoltageOffsetNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Follows the same pattern, comparing against the voltage offset field.
            if (currentVoltageOffset != VoltageOffsetNumUpDown.Value)
            {
                VoltageOffsetNumUpDown.Font = new System.Drawing.Font(VoltageOffsetNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                VoltageOffsetNumUpDown.Font = new System.Drawing.Font(VoltageOffsetNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }

            CheckUpdatedValues();
        }

        /// <summary>
        /// Handler for VoltageScaleFactorNumUpDown ValueChanged event.
        /// </summary>
        protected virtual void VoltageScaleFactorNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Follows the same pattern, comparing the signed voltage scale factor field with the
            // control.
            if (currentVoltageScaleFactor != VoltageScaleFactorNumUpDown.Value)
            {
                VoltageScaleFactorNumUpDown.Font = new System.Drawing.Font(VoltageScaleFactorNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                VoltageScaleFactorNumUpDown.Font = new System.Drawing.Font(VoltageScaleFactorNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }

            CheckUpdatedValues();
        }

        /// <summary>
        /// Handler for CurrentOffsetNumUpDown ValueChanged event.
        /// </summary>
        protected virtual void CurrentOffsetNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Follows the same pattern, comparing against the current offset field.
            if (currentCurrentOffset != CurrentOffsetNumUpDown.Value)
            {
                CurrentOffsetNumUpDown.Font = new System.Drawing.Font(CurrentOffsetNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                CurrentOffsetNumUpDown.Font = new System.Drawing.Font(CurrentOffsetNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }

            CheckUpdatedValues();
        }

        /// <summary>
        /// Handler for CurrentScaleFactorNumUpDown ValueChanged event.
        /// </summary>
        protected virtual void CurrentScaleFactorNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Follows the same pattern, comparing the signed current scale factor field with the
            // control.
            if (currentCurrentScaleFactor != CurrentScaleFactorNumUpDown.Value)
            {
                CurrentScaleFactorNumUpDown.Font = new System.Drawing.Font(CurrentScaleFactorNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                CurrentScaleFactorNumUpDown.Font = new System.Drawing.Font(CurrentScaleFactorNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }

            CheckUpdatedValues();
        }

        /// <summary>
        /// Handler for DestinationComboBox SelectedIndexChanged event.
        /// </summary>
        protected virtual void DestinationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Compares the ushort field with the int index. A selection of -1 always differs, so
            // it shows bold, while CheckUpdatedValues then sets the Send button to regular style.
            if (currentDestination != DestinationComboBox.SelectedIndex)
            {
                DestinationComboBox.Font = new System.Drawing.Font(DestinationComboBox.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                DestinationComboBox.Font = new System.Drawing.Font(DestinationComboBox.Font, System.Drawing.FontStyle.Regular);
            }

            CheckUpdatedValues();
        }

        /// <summary>
        /// Handler for SendButton Click event.
        /// </summary>
        protected virtual void SendButton_Click(object sender, EventArgs e)
        {
            // Send is virtual, so a derived control's override runs here as well.
            Send();
        }

        /// <summary>
        /// Handler for ReadButton Click event.
        /// </summary>
        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            // Read is virtual and public, so it can also be called from outside the control as
            // well as by this button.
            Read();
        }

        #endregion
    }
}
