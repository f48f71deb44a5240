/*
 * Shows and edits six gain/offset calibration pairs of a DC supply, reading them from a device
 * through IDCSupplyCalibration and writing changed pairs back. Read takes every pair from the
 * source chosen in SourceComboBox and puts it into the up-down boxes and into the protected
 * current* fields, which hold the last values known to be on the device. Each ValueChanged handler
 * bolds its box when the box differs from its field, then calls CheckUpdatedValues, which bolds or
 * clears the Send button. Send writes the pairs that differ, or all of them when the destination
 * changed, and each successful write updates the fields and clears the bold.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VFP.Forms.Technical.Calibration
{
    /// <summary>
    /// A WinForms user control laid out by InitializeComponent. All device access goes through the
    /// device field. Pending edits are marked only by bold fonts on the boxes, the destination
    /// combo and the Send button.
    /// </summary>
    public class DCSupplyCalibrationControl : UserControl, ITechnicalPageControl
    {
        /// <summary>
        /// Calibration interface that Read and Send call. It stays null with the parameterless
        /// constructor, so Read and Send need the constructor that takes a device.
        /// </summary>
        private IDCSupplyCalibration device;
        /// <summary>
        /// True only while Read is loading boxes. Setting a box's Value raises its ValueChanged
        /// handler, and this flag makes CheckUpdatedValues skip those calls until Read clears the
        /// flag and calls it once.
        /// </summary>
        private bool readFlag = false;

        /// <summary>
        /// Last gain and offset read from or written to the device for each of the six items; all
        /// highlighting compares the boxes against these. They start at zero, matching the designer
        /// value of zero in every box, so nothing shows as changed before the first Read.
        /// </summary>
        protected UInt16 currentVoltageSetpointGain = 0;
        protected UInt16 currentOverVoltageTripGain = 0;
        protected UInt16 currentCurrentSetpointGain = 0;
        protected UInt16 currentOverCurrentTripGain = 0;
        protected UInt16 currentMeasuredVoltageGain = 0;
        protected UInt16 currentMeasuredCurrentGain = 0;
        protected UInt16 currentVoltageSetpointOffset = 0;
        protected UInt16 currentOverVoltageTripOffset = 0;
        protected UInt16 currentCurrentSetpointOffset = 0;
        protected UInt16 currentOverCurrentTripOffset = 0;
        protected UInt16 currentMeasuredVoltageOffset = 0;
        protected UInt16 currentMeasuredCurrentOffset = 0;
        /// <summary>
        /// Destination index of the last Send in which every attempted write succeeded. Starting at
        /// 0 matches both constructors selecting index 0, so the destination combo starts in
        /// regular font.
        /// </summary>
        protected UInt16 currentDestination = 0;

        /// <summary>
        /// Designer container. InitializeComponent here does not assign it, so Dispose finds it
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected VFP.Forms.BaseControls.AEGroupBox DCSupplyCalibrationGroupBox;
        protected VFP.Forms.BaseControls.AEButton ReadButton;
        protected VFP.Forms.BaseControls.AEButton SendButton;
        protected VFP.Forms.BaseControls.AELabel SourceLabel;
        protected VFP.Forms.BaseControls.AELabel DestinationLabel;
        protected VFP.Forms.BaseControls.AEComboBox SourceComboBox;
        protected VFP.Forms.BaseControls.AEComboBox DestinationComboBox;
        protected VFP.Forms.BaseControls.AENumericUpDown VoltageSetpointGainNumUpDown;
        protected VFP.Forms.BaseControls.AELabel MeasuredCurrentLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown MeasuredCurrentGainNumUpDown;
        protected VFP.Forms.BaseControls.AELabel MeasuredVoltageLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown MeasuredVoltageGainNumUpDown;
        protected VFP.Forms.BaseControls.AELabel OverCurrentTripSetpointLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown OverCurrentTripSetpointGainNumUpDown;
        protected VFP.Forms.BaseControls.AELabel CurrentSeptointLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown CurrentSetpointGainNumUpDown;
        protected VFP.Forms.BaseControls.AELabel OverVoltageTripSetpointDelayLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown OverVoltageTripSetpointGainNumUpDown;
        protected VFP.Forms.BaseControls.AELabel VoltageSetpointLabel;
        protected VFP.Forms.BaseControls.AELabel OffsetLabel;
        protected VFP.Forms.BaseControls.AELabel GainLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown MeasuredCurrentOffsetNumUpDown;
        protected VFP.Forms.BaseControls.AENumericUpDown MeasuredVoltageOffsetNumUpDown;
        protected VFP.Forms.BaseControls.AENumericUpDown OverCurrentTripSetpointOffsetNumUpDown;
        protected VFP.Forms.BaseControls.AENumericUpDown CurrentSetpointOffsetNumUpDown;
        protected VFP.Forms.BaseControls.AENumericUpDown OverVoltageTripSetpointOffsetNumUpDown;
        protected VFP.Forms.BaseControls.AENumericUpDown VoltageSetpointOffsetNumUpDown;

        /// <summary>
        /// Builds the controls and selects index 0 in both combos, so Read and Send start with a
        /// valid index rather than -1. Selecting destination 0 raises SelectedIndexChanged, which
        /// finds it equal to currentDestination and keeps a regular font. No device is stored.
        /// </summary>
        public DCSupplyCalibrationControl()
        {
            InitializeComponent();
            SourceComboBox.SelectedIndex = 0;
            DestinationComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Same setup as the parameterless constructor, but it keeps the device that Read and Send
        /// call. Setting the combos calls no device method, so the order of these lines does not
        /// matter to the device.
        /// </summary>
        public DCSupplyCalibrationControl( IDCSupplyCalibration _device)
        {
            InitializeComponent();
            device = _device;
            SourceComboBox.SelectedIndex = 0;
            DestinationComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Loads all six pairs from the device at the source index (the designer list puts RAM at 0
        /// and EEPROM at 1) and copies each pair into its two boxes. A getter counts as successful
        /// only when it returns 0. On any other result that pair's boxes keep their values, but the
        /// out arguments have still overwritten the current* fields, because a C# method must
        /// assign its out parameters.
        /// </summary>
        public virtual void Read()
        {
            // With no selection the index is -1, which the UInt16 cast would turn into 65535, so
            // Read stops here instead.
            if (SourceComboBox.SelectedIndex < 0)
                return;

            readFlag = true;
            if (device.GetDCSupplyVoltageSetpointCalibration((UInt16)SourceComboBox.SelectedIndex, out currentVoltageSetpointGain, out currentVoltageSetpointOffset) == 0)
            {
                // The out argument has already updated the field, so the ValueChanged handler
                // raised by this assignment finds box and field equal and sets a regular font.
                VoltageSetpointGainNumUpDown.Value = currentVoltageSetpointGain;
                VoltageSetpointOffsetNumUpDown.Value = currentVoltageSetpointOffset;
            }

            if (device.GetDCSupplyOverVoltageTripSetpointCalibration((UInt16)SourceComboBox.SelectedIndex, out currentOverVoltageTripGain, out currentOverVoltageTripOffset) == 0)
            {
                OverVoltageTripSetpointGainNumUpDown.Value = currentOverVoltageTripGain;
                OverVoltageTripSetpointOffsetNumUpDown.Value = currentOverVoltageTripOffset;
            }

            if (device.GetDCSupplyCurrentSetpointCalibration((UInt16)SourceComboBox.SelectedIndex, out currentCurrentSetpointGain, out currentCurrentSetpointOffset) == 0)
            {
                CurrentSetpointGainNumUpDown.Value = currentCurrentSetpointGain;
                CurrentSetpointOffsetNumUpDown.Value = currentCurrentSetpointOffset;
            }

            if (device.GetDCSupplyOverCurrentTripSetpointCalibration((UInt16)SourceComboBox.SelectedIndex, out currentOverCurrentTripGain, out currentOverCurrentTripOffset) == 0)
            {
                OverCurrentTripSetpointGainNumUpDown.Value = currentOverCurrentTripGain;
                OverCurrentTripSetpointOffsetNumUpDown.Value = currentOverCurrentTripOffset;
            }

            if (device.GetDCSupplyMeasuredOutputVoltageCalibration((UInt16)SourceComboBox.SelectedIndex, out currentMeasuredVoltageGain, out currentMeasuredVoltageOffset) == 0)
            {
                MeasuredVoltageGainNumUpDown.Value = currentMeasuredVoltageGain;
                MeasuredVoltageOffsetNumUpDown.Value = currentMeasuredVoltageOffset;
            }

            if (device.GetDCSupplyMeasuredOutputCurrentCalibration((UInt16)SourceComboBox.SelectedIndex, out currentMeasuredCurrentGain, out currentMeasuredCurrentOffset) == 0)
            {
                MeasuredCurrentGainNumUpDown.Value = currentMeasuredCurrentGain;
                MeasuredCurrentOffsetNumUpDown.Value = currentMeasuredCurrentOffset;
            }
            // Cleared before the single CheckUpdatedValues call so that the call really recomputes
            // the Send button font.
            readFlag = false;

            CheckUpdatedValues();
        }

        /// <summary>
        /// Writes a pair to the destination index (the designer list puts RAM at 0 and RAM &amp;
        /// EEPROM at 1) when its boxes differ from the stored fields, or when the destination
        /// differs from the last fully successful one. Box values are decimals with one decimal
        /// place. The UInt16 cast drops the fraction, so 12.7 becomes 12, and the designer maximum
        /// of 65535 keeps the value in range.
        /// </summary>
        protected virtual void Send()
        {
            // The same -1 guard as in Read: without a selection the cast would send index 65535.
            if (DestinationComboBox.SelectedIndex < 0)
                return;

            // Stays true only if every attempted write returned 0. Pairs skipped because nothing
            // changed do not affect it.
            bool allSent = true;

            // Example: after Read sets fields to 100 and 5, boxes still at 100 and 5 with the
            // destination unchanged skip this write. Switching the destination from 0 to 1 makes
            // all six pairs be written even though no value changed.
            if (currentVoltageSetpointGain != (UInt16)VoltageSetpointGainNumUpDown.Value || currentVoltageSetpointOffset != (UInt16)VoltageSetpointOffsetNumUpDown.Value || currentDestination != DestinationComboBox.SelectedIndex)
            {
                // On a 0 result the boxes go back to regular font and the fields take the sent
                // values. On failure the fields keep their old values, so the pair is tried again
                // on the next Send.
                if (device.SetDCSupplyVoltageSetpointCalibration((UInt16)DestinationComboBox.SelectedIndex, (UInt16)VoltageSetpointGainNumUpDown.Value, (UInt16)VoltageSetpointOffsetNumUpDown.Value) == 0)
                {
                    VoltageSetpointGainNumUpDown.Font = new Font(VoltageSetpointGainNumUpDown.Font, FontStyle.Regular);
                    currentVoltageSetpointGain = (UInt16)VoltageSetpointGainNumUpDown.Value;
                    VoltageSetpointOffsetNumUpDown.Font = new Font(VoltageSetpointOffsetNumUpDown.Font, FontStyle.Regular);
                    currentVoltageSetpointOffset = (UInt16)VoltageSetpointOffsetNumUpDown.Value;
                }
                else
                    allSent = false;
            }
            
            // Same pattern for the over-voltage trip pair. Each block stands alone, so a failure
            // in one does not stop the writes after it.
            if (currentOverVoltageTripGain != (UInt16)OverVoltageTripSetpointGainNumUpDown.Value || currentOverVoltageTripOffset != (UInt16)OverVoltageTripSetpointOffsetNumUpDown.Value || currentDestination != DestinationComboBox.SelectedIndex)
            {
                if (device.SetDCSupplyOverVoltageTripSetpointCalibration((UInt16)DestinationComboBox.SelectedIndex, (UInt16)OverVoltageTripSetpointGainNumUpDown.Value, (UInt16)OverVoltageTripSetpointOffsetNumUpDown.Value) == 0)
                {
                    OverVoltageTripSetpointGainNumUpDown.Font = new Font(OverVoltageTripSetpointGainNumUpDown.Font, FontStyle.Regular);
                    currentOverVoltageTripGain = (UInt16)OverVoltageTripSetpointGainNumUpDown.Value;
                    OverVoltageTripSetpointOffsetNumUpDown.Font = new Font(OverVoltageTripSetpointOffsetNumUpDown.Font, FontStyle.Regular);
                    currentOverVoltageTripOffset = (UInt16)OverVoltageTripSetpointOffsetNumUpDown.Value;
                }
                else
                    allSent = false;
            }
                        
            // Current setpoint pair, written under the same rule and with the same failure
            // handling as the pairs above.
            if (currentCurrentSetpointGain != (UInt16)CurrentSetpointGainNumUpDown.Value || currentCurrentSetpointOffset != (UInt16)CurrentSetpointOffsetNumUpDown.Value || currentDestination != DestinationComboBox.SelectedIndex)
            {
                if (device.SetDCSupplyCurrentSetpointCalibration((UInt16)DestinationComboBox.SelectedIndex, (UInt16)CurrentSetpointGainNumUpDown.Value, (UInt16)CurrentSetpointOffsetNumUpDown.Value) == 0)
                {
                    CurrentSetpointGainNumUpDown.Font = new Font(CurrentSetpointGainNumUpDown.Font, FontStyle.Regular);
                    currentCurrentSetpointGain = (UInt16)CurrentSetpointGainNumUpDown.Value;
                    CurrentSetpointOffsetNumUpDown.Font = new Font(CurrentSetpointOffsetNumUpDown.Font, FontStyle.Regular);
                    currentCurrentSetpointOffset = (UInt16)CurrentSetpointOffsetNumUpDown.Value;
                }
                else
                    allSent = false;
            }
            
            if (currentOverCurrentTripGain != (UInt16)OverCurrentTripSetpointGainNumUpDown.Value || currentOverCurrentTripOffset != (UInt16)OverCurrentTripSetpointOffsetNumUpDown.Value || currentDestination != DestinationComboBox.SelectedIndex)
            {
                if (device.SetDCSupplyOverCurrentTripSetpointCalibration((UInt16)DestinationComboBox.SelectedIndex, (UInt16)OverCurrentTripSetpointGainNumUpDown.Value, (UInt16)OverCurrentTripSetpointOffsetNumUpDown.Value) == 0)
                {
                    OverCurrentTripSetpointGainNumUpDown.Font = new Font(OverCurrentTripSetpointGainNumUpDown.Font, FontStyle.Regular);
                    currentOverCurrentTripGain = (UInt16)OverCurrentTripSetpointGainNumUpDown.Value;
                    OverCurrentTripSetpointOffsetNumUpDown.Font = new Font(OverCurrentTripSetpointOffsetNumUpDown.Font, FontStyle.Regular);
                    currentOverCurrentTripOffset = (UInt16)OverCurrentTripSetpointOffsetNumUpDown.Value;
                }
                else
                    allSent = false;
            }
                        
            // Measured-voltage pair. Its gain and offset go out in one call, so both fields are
            // updated together or neither is.
            if (currentMeasuredVoltageGain != (UInt16)MeasuredVoltageGainNumUpDown.Value || currentMeasuredVoltageOffset != (UInt16)MeasuredVoltageOffsetNumUpDown.Value || currentDestination != DestinationComboBox.SelectedIndex)
            {
                if (device.SetDCSupplyMeasuredOutputVoltageCalibration((UInt16)DestinationComboBox.SelectedIndex, (UInt16)MeasuredVoltageGainNumUpDown.Value, (UInt16)MeasuredVoltageOffsetNumUpDown.Value) == 0)
                {
                    MeasuredVoltageGainNumUpDown.Font = new Font(MeasuredVoltageGainNumUpDown.Font, FontStyle.Regular);
                    currentMeasuredVoltageGain = (UInt16)MeasuredVoltageGainNumUpDown.Value;
                    MeasuredVoltageOffsetNumUpDown.Font = new Font(MeasuredVoltageOffsetNumUpDown.Font, FontStyle.Regular);
                    currentMeasuredVoltageOffset = (UInt16)MeasuredVoltageOffsetNumUpDown.Value;
                }
                else
                    allSent = false;
            }
                        
            if (currentMeasuredCurrentGain != (UInt16)MeasuredCurrentGainNumUpDown.Value || currentMeasuredCurrentOffset != (UInt16)MeasuredCurrentOffsetNumUpDown.Value || currentDestination != DestinationComboBox.SelectedIndex)
            {
                if (device.SetDCSupplyMeasuredOutputCurrentCalibration((UInt16)DestinationComboBox.SelectedIndex, (UInt16)MeasuredCurrentGainNumUpDown.Value, (UInt16)MeasuredCurrentOffsetNumUpDown.Value) == 0)
                {
                    MeasuredCurrentGainNumUpDown.Font = new Font(MeasuredCurrentGainNumUpDown.Font, FontStyle.Regular);
                    currentMeasuredCurrentGain = (UInt16)MeasuredCurrentGainNumUpDown.Value;
                    MeasuredCurrentOffsetNumUpDown.Font = new Font(MeasuredCurrentOffsetNumUpDown.Font, FontStyle.Regular);
                    currentMeasuredCurrentOffset = (UInt16)MeasuredCurrentOffsetNumUpDown.Value;
                }
                else
                    allSent = false;
            }

            // The destination is recorded only when every attempted write returned zero. A later
            // Send to the same destination then resends only the pairs that still differ.
            if (allSent)
            {
                currentDestination = (UInt16)DestinationComboBox.SelectedIndex;
                // Regular font here marks the combo as matching currentDestination, the same rule
                // DestinationComboBox_SelectedIndexChanged applies.
                DestinationComboBox.Font = new Font(DestinationComboBox.Font, FontStyle.Regular);
            }
            // Recomputes the Send button now that the fields may have changed above.
            CheckUpdatedValues();
        }

        /// <summary>
        /// Sets the Send button bold when any gain box or the destination differs from the recorded
        /// values, and regular otherwise.
        /// </summary>
        protected virtual void CheckUpdatedValues()
        {
            // Read sets readFlag while it loads boxes. Returning here avoids recomputing after
            // each of the twelve box assignments.
            if(readFlag)
                return;

            // With no destination selected, control falls through to the regular font.
            if (DestinationComboBox.SelectedIndex >= 0)
            {
                if(currentVoltageSetpointGain != VoltageSetpointGainNumUpDown.Value ||
                    currentOverVoltageTripGain != OverVoltageTripSetpointGainNumUpDown.Value ||
                    currentCurrentSetpointGain != CurrentSetpointGainNumUpDown.Value ||
                    currentOverCurrentTripGain != OverCurrentTripSetpointGainNumUpDown.Value ||
                    currentMeasuredVoltageGain != MeasuredVoltageGainNumUpDown.Value ||
                    currentMeasuredCurrentGain != MeasuredCurrentGainNumUpDown.Value ||
                    currentDestination != DestinationComboBox.SelectedIndex)
                {
                    // Returns early so that the regular font below is set only when nothing
                    // compared here differs.
                    SendButton.Font = new Font(SendButton.Font, FontStyle.Bold);
                    return;
                }
            }

            SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
        }

        /// <summary>
        /// Bolds this box when it differs from the stored gain and restores regular when the value
        /// returns to it. For example, stored 100 and typed 101 gives bold, and going back to 100
        /// gives regular. The other gain and offset handlers follow the same pattern for their own
        /// box and field.
        /// </summary>
        protected virtual void VoltageSetpointGainNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentVoltageSetpointGain != VoltageSetpointGainNumUpDown.Value)
                VoltageSetpointGainNumUpDown.Font = new Font(VoltageSetpointGainNumUpDown.Font, FontStyle.Bold);
            else
                VoltageSetpointGainNumUpDown.Font = new Font(VoltageSetpointGainNumUpDown.Font, FontStyle.Regular);
            CheckUpdatedValues();
        }

        protected virtual void OverVoltageTripSetpointGainNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentOverVoltageTripGain != OverVoltageTripSetpointGainNumUpDown.Value)
                OverVoltageTripSetpointGainNumUpDown.Font = new Font(OverVoltageTripSetpointGainNumUpDown.Font, FontStyle.Bold);
            else
                OverVoltageTripSetpointGainNumUpDown.Font = new Font(OverVoltageTripSetpointGainNumUpDown.Font, FontStyle.Regular);
            CheckUpdatedValues();
        }

        protected virtual void CurrentSetpointGainNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentCurrentSetpointGain != CurrentSetpointGainNumUpDown.Value)
                CurrentSetpointGainNumUpDown.Font = new Font(CurrentSetpointGainNumUpDown.Font, FontStyle.Bold);
            else
                CurrentSetpointGainNumUpDown.Font = new Font(CurrentSetpointGainNumUpDown.Font, FontStyle.Regular);
            CheckUpdatedValues();
        }

        protected virtual void OverCurrentTripSetpointGainNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentOverCurrentTripGain != OverCurrentTripSetpointGainNumUpDown.Value)
                OverCurrentTripSetpointGainNumUpDown.Font = new Font(OverCurrentTripSetpointGainNumUpDown.Font, FontStyle.Bold);
            else
                OverCurrentTripSetpointGainNumUpDown.Font = new Font(OverCurrentTripSetpointGainNumUpDown.Font, FontStyle.Regular);
            CheckUpdatedValues();
        }

        protected virtual void MeasuredVoltageGainNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentMeasuredVoltageGain != MeasuredVoltageGainNumUpDown.Value)
                MeasuredVoltageGainNumUpDown.Font = new Font(MeasuredVoltageGainNumUpDown.Font, FontStyle.Bold);
            else
                MeasuredVoltageGainNumUpDown.Font = new Font(MeasuredVoltageGainNumUpDown.Font, FontStyle.Regular);
            CheckUpdatedValues();
        }

        protected virtual void MeasuredCurrentGainNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentMeasuredCurrentGain != MeasuredCurrentGainNumUpDown.Value)
                MeasuredCurrentGainNumUpDown.Font = new Font(MeasuredCurrentGainNumUpDown.Font, FontStyle.Bold);
            else
                MeasuredCurrentGainNumUpDown.Font = new Font(MeasuredCurrentGainNumUpDown.Font, FontStyle.Regular);
            CheckUpdatedValues();
        }

        /// <summary>
        /// Offset handler with the same pattern, compared against the stored voltage setpoint
        /// offset.
        /// </summary>
        protected virtual void VoltageSetpointOffsetNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentVoltageSetpointOffset != VoltageSetpointOffsetNumUpDown.Value)
                VoltageSetpointOffsetNumUpDown.Font = new Font(VoltageSetpointOffsetNumUpDown.Font, FontStyle.Bold);
            else
                VoltageSetpointOffsetNumUpDown.Font = new Font(VoltageSetpointOffsetNumUpDown.Font, FontStyle.Regular);
            CheckUpdatedValues();
        }

        protected virtual void OverVoltageTripSetpointOffsetNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentOverVoltageTripOffset != OverVoltageTripSetpointOffsetNumUpDown.Value)
                OverVoltageTripSetpointOffsetNumUpDown.Font = new Font(OverVoltageTripSetpointOffsetNumUpDown.Font, FontStyle.Bold);
            else
                OverVoltageTripSetpointOffsetNumUpDown.Font = new Font(OverVoltageTripSetpointOffsetNumUpDown.Font, FontStyle.Regular);
            CheckUpdatedValues();
        }
        
        protected virtual void CurrentSetpointOffsetNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentCurrentSetpointOffset != CurrentSetpointOffsetNumUpDown.Value)
                CurrentSetpointOffsetNumUpDown.Font = new Font(CurrentSetpointOffsetNumUpDown.Font, FontStyle.Bold);
            else
                CurrentSetpointOffsetNumUpDown.Font = new Font(CurrentSetpointOffsetNumUpDown.Font, FontStyle.Regular);
            CheckUpdatedValues();
        }

        protected virtual void OverCurrentTripSetpointOffsetNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentOverCurrentTripOffset != OverCurrentTripSetpointOffsetNumUpDown.Value)
                OverCurrentTripSetpointOffsetNumUpDown.Font = new Font(OverCurrentTripSetpointOffsetNumUpDown.Font, FontStyle.Bold);
            else
                OverCurrentTripSetpointOffsetNumUpDown.Font = new Font(OverCurrentTripSetpointOffsetNumUpDown.Font, FontStyle.Regular);
            CheckUpdatedValues();
        }

        protected virtual void MeasuredVoltageOffsetNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentMeasuredVoltageOffset != MeasuredVoltageOffsetNumUpDown.Value)
                MeasuredVoltageOffsetNumUpDown.Font = new Font(MeasuredVoltageOffsetNumUpDown.Font, FontStyle.Bold);
            else
                MeasuredVoltageOffsetNumUpDown.Font = new Font(MeasuredVoltageOffsetNumUpDown.Font, FontStyle.Regular);
            CheckUpdatedValues();
        }

        protected virtual void MeasuredCurrentOffsetNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentMeasuredCurrentOffset != MeasuredCurrentOffsetNumUpDown.Value)
                MeasuredCurrentOffsetNumUpDown.Font = new Font(MeasuredCurrentOffsetNumUpDown.Font, FontStyle.Bold);
            else
                MeasuredCurrentOffsetNumUpDown.Font = new Font(MeasuredCurrentOffsetNumUpDown.Font, FontStyle.Regular);
            CheckUpdatedValues();
        }

        /// <summary>
        /// Bold marks a destination other than the last one that all writes reached. Send treats
        /// that difference as a reason to write every pair.
        /// </summary>
        protected virtual void DestinationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (currentDestination != DestinationComboBox.SelectedIndex)
                DestinationComboBox.Font = new Font(DestinationComboBox.Font, FontStyle.Bold);
            else
                DestinationComboBox.Font = new Font(DestinationComboBox.Font, FontStyle.Regular);
            CheckUpdatedValues();
        }

        /// <summary>
        /// Only calls Send, which does its own destination check before writing.
        /// </summary>
        protected virtual void SendButton_Click(object sender, EventArgs e)
        {
            Send();
        }

        /// <summary>
        /// Only calls Read, which callers outside the control can also call directly because it is
        /// public.
        /// </summary>
        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            Read();
        }

        /// <summary>
        /// Standard designer disposal: components is disposed only when it is set, then the base
        /// control disposes itself and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the group box fills the control and holds every child. Each up-down box
        /// has a maximum of 65535 and one decimal place, matching the UInt16 fields. The value
        /// handlers and button clicks are wired here. The source combo has no change handler, so
        /// picking a source does nothing until Read is called.
        /// </summary>
        private void InitializeComponent()
        {
            this.DCSupplyCalibrationGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.OffsetLabel = new VFP.Forms.BaseControls.AELabel();
            this.GainLabel = new VFP.Forms.BaseControls.AELabel();
            this.MeasuredCurrentOffsetNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.MeasuredVoltageOffsetNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.OverCurrentTripSetpointOffsetNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.CurrentSetpointOffsetNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.OverVoltageTripSetpointOffsetNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.VoltageSetpointOffsetNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.MeasuredCurrentLabel = new VFP.Forms.BaseControls.AELabel();
            this.MeasuredCurrentGainNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.MeasuredVoltageLabel = new VFP.Forms.BaseControls.AELabel();
            this.MeasuredVoltageGainNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.OverCurrentTripSetpointLabel = new VFP.Forms.BaseControls.AELabel();
            this.OverCurrentTripSetpointGainNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.CurrentSeptointLabel = new VFP.Forms.BaseControls.AELabel();
            this.CurrentSetpointGainNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.OverVoltageTripSetpointDelayLabel = new VFP.Forms.BaseControls.AELabel();
            this.OverVoltageTripSetpointGainNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.VoltageSetpointLabel = new VFP.Forms.BaseControls.AELabel();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.SendButton = new VFP.Forms.BaseControls.AEButton();
            this.SourceLabel = new VFP.Forms.BaseControls.AELabel();
            this.DestinationLabel = new VFP.Forms.BaseControls.AELabel();
            this.SourceComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.DestinationComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.VoltageSetpointGainNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.DCSupplyCalibrationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MeasuredCurrentOffsetNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeasuredVoltageOffsetNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OverCurrentTripSetpointOffsetNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentSetpointOffsetNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OverVoltageTripSetpointOffsetNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VoltageSetpointOffsetNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeasuredCurrentGainNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeasuredVoltageGainNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OverCurrentTripSetpointGainNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentSetpointGainNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OverVoltageTripSetpointGainNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VoltageSetpointGainNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // DCSupplyCalibrationGroupBox
            // 
            this.DCSupplyCalibrationGroupBox.BorderWidth = 1F;
            this.DCSupplyCalibrationGroupBox.Controls.Add(this.OffsetLabel);
            this.DCSupplyCalibrationGroupBox.Controls.Add(this.GainLabel);
            this.DCSupplyCalibrationGroupBox.Controls.Add(this.MeasuredCurrentOffsetNumUpDown);
            this.DCSupplyCalibrationGroupBox.Controls.Add(this.MeasuredVoltageOffsetNumUpDown);
            this.DCSupplyCalibrationGroupBox.Controls.Add(this.OverCurrentTripSetpointOffsetNumUpDown);
            this.DCSupplyCalibrationGroupBox.Controls.Add(this.CurrentSetpointOffsetNumUpDown);
            this.DCSupplyCalibrationGroupBox.Controls.Add(this.OverVoltageTripSetpointOffsetNumUpDown);
            this.DCSupplyCalibrationGroupBox.Controls.Add(this.VoltageSetpointOffsetNumUpDown);
            this.DCSupplyCalibrationGroupBox.Controls.Add(this.MeasuredCurrentLabel);
            this.DCSupplyCalibrationGroupBox.Controls.Add(this.MeasuredCurrentGainNumUpDown);
            this.DCSupplyCalibrationGroupBox.Controls.Add(this.MeasuredVoltageLabel);
            this.DCSupplyCalibrationGroupBox.Controls.Add(this.MeasuredVoltageGainNumUpDown);
            this.DCSupplyCalibrationGroupBox.Controls.Add(this.OverCurrentTripSetpointLabel);
            this.DCSupplyCalibrationGroupBox.Controls.Add(this.OverCurrentTripSetpointGainNumUpDown);
            this.DCSupplyCalibrationGroupBox.Controls.Add(this.CurrentSeptointLabel);
            this.DCSupplyCalibrationGroupBox.Controls.Add(this.CurrentSetpointGainNumUpDown);
            this.DCSupplyCalibrationGroupBox.Controls.Add(this.OverVoltageTripSetpointDelayLabel);
            this.DCSupplyCalibrationGroupBox.Controls.Add(this.OverVoltageTripSetpointGainNumUpDown);
            this.DCSupplyCalibrationGroupBox.Controls.Add(this.VoltageSetpointLabel);
            this.DCSupplyCalibrationGroupBox.Controls.Add(this.ReadButton);
            this.DCSupplyCalibrationGroupBox.Controls.Add(this.SendButton);
            this.DCSupplyCalibrationGroupBox.Controls.Add(this.SourceLabel);
            this.DCSupplyCalibrationGroupBox.Controls.Add(this.DestinationLabel);
            this.DCSupplyCalibrationGroupBox.Controls.Add(this.SourceComboBox);
            this.DCSupplyCalibrationGroupBox.Controls.Add(this.DestinationComboBox);
            this.DCSupplyCalibrationGroupBox.Controls.Add(this.VoltageSetpointGainNumUpDown);
            this.DCSupplyCalibrationGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DCSupplyCalibrationGroupBox.Location = new System.Drawing.Point(0, 0);
            this.DCSupplyCalibrationGroupBox.Name = "DCSupplyCalibrationGroupBox";
            this.DCSupplyCalibrationGroupBox.Size = new System.Drawing.Size(512, 202);
            this.DCSupplyCalibrationGroupBox.TabIndex = 0;
            this.DCSupplyCalibrationGroupBox.TabStop = false;
            this.DCSupplyCalibrationGroupBox.Text = "DC Supply Calibration";
            // 
            // OffsetLabel
            // 
            this.OffsetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.OffsetLabel.Location = new System.Drawing.Point(218, 12);
            this.OffsetLabel.Name = "OffsetLabel";
            this.OffsetLabel.Size = new System.Drawing.Size(62, 17);
            this.OffsetLabel.TabIndex = 25;
            this.OffsetLabel.Text = "Offset";
            this.OffsetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // GainLabel
            // 
            this.GainLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.GainLabel.Location = new System.Drawing.Point(150, 12);
            this.GainLabel.Name = "GainLabel";
            this.GainLabel.Size = new System.Drawing.Size(62, 17);
            this.GainLabel.TabIndex = 24;
            this.GainLabel.Text = "Gain";
            this.GainLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MeasuredCurrentOffsetNumUpDown
            // 
            this.MeasuredCurrentOffsetNumUpDown.DecimalPlaces = 1;
            this.MeasuredCurrentOffsetNumUpDown.Location = new System.Drawing.Point(218, 172);
            this.MeasuredCurrentOffsetNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.MeasuredCurrentOffsetNumUpDown.MonitorModeDependent = true;
            this.MeasuredCurrentOffsetNumUpDown.Name = "MeasuredCurrentOffsetNumUpDown";
            this.MeasuredCurrentOffsetNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.MeasuredCurrentOffsetNumUpDown.Size = new System.Drawing.Size(62, 20);
            this.MeasuredCurrentOffsetNumUpDown.TabIndex = 23;
            this.MeasuredCurrentOffsetNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.MeasuredCurrentOffsetNumUpDown.ValueChanged += new System.EventHandler(this.MeasuredCurrentOffsetNumUpDown_ValueChanged);
            // 
            // MeasuredVoltageOffsetNumUpDown
            // 
            this.MeasuredVoltageOffsetNumUpDown.DecimalPlaces = 1;
            this.MeasuredVoltageOffsetNumUpDown.Location = new System.Drawing.Point(218, 144);
            this.MeasuredVoltageOffsetNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.MeasuredVoltageOffsetNumUpDown.MonitorModeDependent = true;
            this.MeasuredVoltageOffsetNumUpDown.Name = "MeasuredVoltageOffsetNumUpDown";
            this.MeasuredVoltageOffsetNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.MeasuredVoltageOffsetNumUpDown.Size = new System.Drawing.Size(62, 20);
            this.MeasuredVoltageOffsetNumUpDown.TabIndex = 22;
            this.MeasuredVoltageOffsetNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.MeasuredVoltageOffsetNumUpDown.ValueChanged += new System.EventHandler(this.MeasuredVoltageOffsetNumUpDown_ValueChanged);
            // 
            // OverCurrentTripSetpointOffsetNumUpDown
            // 
            this.OverCurrentTripSetpointOffsetNumUpDown.DecimalPlaces = 1;
            this.OverCurrentTripSetpointOffsetNumUpDown.Location = new System.Drawing.Point(218, 116);
            this.OverCurrentTripSetpointOffsetNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.OverCurrentTripSetpointOffsetNumUpDown.MonitorModeDependent = true;
            this.OverCurrentTripSetpointOffsetNumUpDown.Name = "OverCurrentTripSetpointOffsetNumUpDown";
            this.OverCurrentTripSetpointOffsetNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.OverCurrentTripSetpointOffsetNumUpDown.Size = new System.Drawing.Size(62, 20);
            this.OverCurrentTripSetpointOffsetNumUpDown.TabIndex = 21;
            this.OverCurrentTripSetpointOffsetNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.OverCurrentTripSetpointOffsetNumUpDown.ValueChanged += new System.EventHandler(this.OverCurrentTripSetpointOffsetNumUpDown_ValueChanged);
            // 
            // CurrentSetpointOffsetNumUpDown
            // 
            this.CurrentSetpointOffsetNumUpDown.DecimalPlaces = 1;
            this.CurrentSetpointOffsetNumUpDown.Location = new System.Drawing.Point(218, 88);
            this.CurrentSetpointOffsetNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.CurrentSetpointOffsetNumUpDown.MonitorModeDependent = true;
            this.CurrentSetpointOffsetNumUpDown.Name = "CurrentSetpointOffsetNumUpDown";
            this.CurrentSetpointOffsetNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.CurrentSetpointOffsetNumUpDown.Size = new System.Drawing.Size(62, 20);
            this.CurrentSetpointOffsetNumUpDown.TabIndex = 20;
            this.CurrentSetpointOffsetNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.CurrentSetpointOffsetNumUpDown.ValueChanged += new System.EventHandler(this.CurrentSetpointOffsetNumUpDown_ValueChanged);
            // 
            // OverVoltageTripSetpointOffsetNumUpDown
            // 
            this.OverVoltageTripSetpointOffsetNumUpDown.DecimalPlaces = 1;
            this.OverVoltageTripSetpointOffsetNumUpDown.Location = new System.Drawing.Point(218, 60);
            this.OverVoltageTripSetpointOffsetNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.OverVoltageTripSetpointOffsetNumUpDown.MonitorModeDependent = true;
            this.OverVoltageTripSetpointOffsetNumUpDown.Name = "OverVoltageTripSetpointOffsetNumUpDown";
            this.OverVoltageTripSetpointOffsetNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.OverVoltageTripSetpointOffsetNumUpDown.Size = new System.Drawing.Size(62, 20);
            this.OverVoltageTripSetpointOffsetNumUpDown.TabIndex = 19;
            this.OverVoltageTripSetpointOffsetNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.OverVoltageTripSetpointOffsetNumUpDown.ValueChanged += new System.EventHandler(this.OverVoltageTripSetpointOffsetNumUpDown_ValueChanged);
            // 
            // VoltageSetpointOffsetNumUpDown
            // 
            this.VoltageSetpointOffsetNumUpDown.DecimalPlaces = 1;
            this.VoltageSetpointOffsetNumUpDown.Location = new System.Drawing.Point(218, 32);
            this.VoltageSetpointOffsetNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.VoltageSetpointOffsetNumUpDown.MonitorModeDependent = true;
            this.VoltageSetpointOffsetNumUpDown.Name = "VoltageSetpointOffsetNumUpDown";
            this.VoltageSetpointOffsetNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.VoltageSetpointOffsetNumUpDown.Size = new System.Drawing.Size(62, 20);
            this.VoltageSetpointOffsetNumUpDown.TabIndex = 18;
            this.VoltageSetpointOffsetNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.VoltageSetpointOffsetNumUpDown.ValueChanged += new System.EventHandler(this.VoltageSetpointOffsetNumUpDown_ValueChanged);
            // 
            // MeasuredCurrentLabel
            // 
            this.MeasuredCurrentLabel.AutoSize = true;
            this.MeasuredCurrentLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MeasuredCurrentLabel.Location = new System.Drawing.Point(16, 174);
            this.MeasuredCurrentLabel.Name = "MeasuredCurrentLabel";
            this.MeasuredCurrentLabel.Size = new System.Drawing.Size(91, 13);
            this.MeasuredCurrentLabel.TabIndex = 17;
            this.MeasuredCurrentLabel.Text = "Measured Current";
            // 
            // MeasuredCurrentGainNumUpDown
            // 
            this.MeasuredCurrentGainNumUpDown.DecimalPlaces = 1;
            this.MeasuredCurrentGainNumUpDown.Location = new System.Drawing.Point(150, 172);
            this.MeasuredCurrentGainNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.MeasuredCurrentGainNumUpDown.MonitorModeDependent = true;
            this.MeasuredCurrentGainNumUpDown.Name = "MeasuredCurrentGainNumUpDown";
            this.MeasuredCurrentGainNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.MeasuredCurrentGainNumUpDown.Size = new System.Drawing.Size(62, 20);
            this.MeasuredCurrentGainNumUpDown.TabIndex = 16;
            this.MeasuredCurrentGainNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.MeasuredCurrentGainNumUpDown.ValueChanged += new System.EventHandler(this.MeasuredCurrentGainNumUpDown_ValueChanged);
            // 
            // MeasuredVoltageLabel
            // 
            this.MeasuredVoltageLabel.AutoSize = true;
            this.MeasuredVoltageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MeasuredVoltageLabel.Location = new System.Drawing.Point(16, 146);
            this.MeasuredVoltageLabel.Name = "MeasuredVoltageLabel";
            this.MeasuredVoltageLabel.Size = new System.Drawing.Size(93, 13);
            this.MeasuredVoltageLabel.TabIndex = 15;
            this.MeasuredVoltageLabel.Text = "Measured Voltage";
            // 
            // MeasuredVoltageGainNumUpDown
            // 
            this.MeasuredVoltageGainNumUpDown.DecimalPlaces = 1;
            this.MeasuredVoltageGainNumUpDown.Location = new System.Drawing.Point(150, 144);
            this.MeasuredVoltageGainNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.MeasuredVoltageGainNumUpDown.MonitorModeDependent = true;
            this.MeasuredVoltageGainNumUpDown.Name = "MeasuredVoltageGainNumUpDown";
            this.MeasuredVoltageGainNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.MeasuredVoltageGainNumUpDown.Size = new System.Drawing.Size(62, 20);
            this.MeasuredVoltageGainNumUpDown.TabIndex = 14;
            this.MeasuredVoltageGainNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.MeasuredVoltageGainNumUpDown.ValueChanged += new System.EventHandler(this.MeasuredVoltageGainNumUpDown_ValueChanged);
            // 
            // OverCurrentTripSetpointLabel
            // 
            this.OverCurrentTripSetpointLabel.AutoSize = true;
            this.OverCurrentTripSetpointLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.OverCurrentTripSetpointLabel.Location = new System.Drawing.Point(16, 118);
            this.OverCurrentTripSetpointLabel.Name = "OverCurrentTripSetpointLabel";
            this.OverCurrentTripSetpointLabel.Size = new System.Drawing.Size(130, 13);
            this.OverCurrentTripSetpointLabel.TabIndex = 13;
            this.OverCurrentTripSetpointLabel.Text = "Over-Current Trip Setpoint";
            // 
            // OverCurrentTripSetpointGainNumUpDown
            // 
            this.OverCurrentTripSetpointGainNumUpDown.DecimalPlaces = 1;
            this.OverCurrentTripSetpointGainNumUpDown.Location = new System.Drawing.Point(150, 116);
            this.OverCurrentTripSetpointGainNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.OverCurrentTripSetpointGainNumUpDown.MonitorModeDependent = true;
            this.OverCurrentTripSetpointGainNumUpDown.Name = "OverCurrentTripSetpointGainNumUpDown";
            this.OverCurrentTripSetpointGainNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.OverCurrentTripSetpointGainNumUpDown.Size = new System.Drawing.Size(62, 20);
            this.OverCurrentTripSetpointGainNumUpDown.TabIndex = 12;
            this.OverCurrentTripSetpointGainNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.OverCurrentTripSetpointGainNumUpDown.ValueChanged += new System.EventHandler(this.OverCurrentTripSetpointGainNumUpDown_ValueChanged);
            // 
            // CurrentSeptointLabel
            // 
            this.CurrentSeptointLabel.AutoSize = true;
            this.CurrentSeptointLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.CurrentSeptointLabel.Location = new System.Drawing.Point(16, 90);
            this.CurrentSeptointLabel.Name = "CurrentSeptointLabel";
            this.CurrentSeptointLabel.Size = new System.Drawing.Size(83, 13);
            this.CurrentSeptointLabel.TabIndex = 11;
            this.CurrentSeptointLabel.Text = "Current Setpoint";
            // 
            // CurrentSetpointGainNumUpDown
            // 
            this.CurrentSetpointGainNumUpDown.DecimalPlaces = 1;
            this.CurrentSetpointGainNumUpDown.Location = new System.Drawing.Point(150, 88);
            this.CurrentSetpointGainNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.CurrentSetpointGainNumUpDown.MonitorModeDependent = true;
            this.CurrentSetpointGainNumUpDown.Name = "CurrentSetpointGainNumUpDown";
            this.CurrentSetpointGainNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.CurrentSetpointGainNumUpDown.Size = new System.Drawing.Size(62, 20);
            this.CurrentSetpointGainNumUpDown.TabIndex = 10;
            this.CurrentSetpointGainNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.CurrentSetpointGainNumUpDown.ValueChanged += new System.EventHandler(this.CurrentSetpointGainNumUpDown_ValueChanged);
            // 
            // OverVoltageTripSetpointDelayLabel
            // 
            this.OverVoltageTripSetpointDelayLabel.AutoSize = true;
            this.OverVoltageTripSetpointDelayLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.OverVoltageTripSetpointDelayLabel.Location = new System.Drawing.Point(16, 62);
            this.OverVoltageTripSetpointDelayLabel.Name = "OverVoltageTripSetpointDelayLabel";
            this.OverVoltageTripSetpointDelayLabel.Size = new System.Drawing.Size(132, 13);
            this.OverVoltageTripSetpointDelayLabel.TabIndex = 9;
            this.OverVoltageTripSetpointDelayLabel.Text = "Over-Voltage Trip Setpoint";
            // 
            // OverVoltageTripSetpointGainNumUpDown
            // 
            this.OverVoltageTripSetpointGainNumUpDown.DecimalPlaces = 1;
            this.OverVoltageTripSetpointGainNumUpDown.Location = new System.Drawing.Point(150, 60);
            this.OverVoltageTripSetpointGainNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.OverVoltageTripSetpointGainNumUpDown.MonitorModeDependent = true;
            this.OverVoltageTripSetpointGainNumUpDown.Name = "OverVoltageTripSetpointGainNumUpDown";
            this.OverVoltageTripSetpointGainNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.OverVoltageTripSetpointGainNumUpDown.Size = new System.Drawing.Size(62, 20);
            this.OverVoltageTripSetpointGainNumUpDown.TabIndex = 8;
            this.OverVoltageTripSetpointGainNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.OverVoltageTripSetpointGainNumUpDown.ValueChanged += new System.EventHandler(this.OverVoltageTripSetpointGainNumUpDown_ValueChanged);
            // 
            // VoltageSetpointLabel
            // 
            this.VoltageSetpointLabel.AutoSize = true;
            this.VoltageSetpointLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.VoltageSetpointLabel.Location = new System.Drawing.Point(16, 34);
            this.VoltageSetpointLabel.Name = "VoltageSetpointLabel";
            this.VoltageSetpointLabel.Size = new System.Drawing.Size(85, 13);
            this.VoltageSetpointLabel.TabIndex = 7;
            this.VoltageSetpointLabel.Text = "Voltage Setpoint";
            // 
            // ReadButton
            // 
            this.ReadButton.Location = new System.Drawing.Point(431, 162);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(75, 23);
            this.ReadButton.TabIndex = 6;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // SendButton
            // 
            this.SendButton.Location = new System.Drawing.Point(431, 135);
            this.SendButton.MonitorModeDependent = true;
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new System.Drawing.Size(75, 23);
            this.SendButton.TabIndex = 5;
            this.SendButton.Text = "Send";
            this.SendButton.UseVisualStyleBackColor = false;
            this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // SourceLabel
            // 
            this.SourceLabel.AutoSize = true;
            this.SourceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SourceLabel.Location = new System.Drawing.Point(309, 49);
            this.SourceLabel.Name = "SourceLabel";
            this.SourceLabel.Size = new System.Drawing.Size(41, 13);
            this.SourceLabel.TabIndex = 4;
            this.SourceLabel.Text = "Source";
            // 
            // DestinationLabel
            // 
            this.DestinationLabel.AutoSize = true;
            this.DestinationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DestinationLabel.Location = new System.Drawing.Point(309, 22);
            this.DestinationLabel.Name = "DestinationLabel";
            this.DestinationLabel.Size = new System.Drawing.Size(60, 13);
            this.DestinationLabel.TabIndex = 3;
            this.DestinationLabel.Text = "Destination";
            // 
            // SourceComboBox
            // 
            this.SourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SourceComboBox.FormattingEnabled = true;
            this.SourceComboBox.Items.AddRange(new object[] {
            "RAM",
            "EEPROM"});
            this.SourceComboBox.Location = new System.Drawing.Point(384, 46);
            this.SourceComboBox.MonitorModeDependent = true;
            this.SourceComboBox.Name = "SourceComboBox";
            this.SourceComboBox.Size = new System.Drawing.Size(121, 21);
            this.SourceComboBox.TabIndex = 2;
            // 
            // DestinationComboBox
            // 
            this.DestinationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DestinationComboBox.FormattingEnabled = true;
            this.DestinationComboBox.Items.AddRange(new object[] {
            "RAM",
            "RAM & EEPROM"});
            this.DestinationComboBox.Location = new System.Drawing.Point(384, 19);
            this.DestinationComboBox.MonitorModeDependent = true;
            this.DestinationComboBox.Name = "DestinationComboBox";
            this.DestinationComboBox.Size = new System.Drawing.Size(121, 21);
            this.DestinationComboBox.TabIndex = 1;
            this.DestinationComboBox.SelectedIndexChanged += new System.EventHandler(this.DestinationComboBox_SelectedIndexChanged);
            // 
            // VoltageSetpointGainNumUpDown
            // 
            this.VoltageSetpointGainNumUpDown.DecimalPlaces = 1;
            this.VoltageSetpointGainNumUpDown.Location = new System.Drawing.Point(150, 32);
            this.VoltageSetpointGainNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.VoltageSetpointGainNumUpDown.MonitorModeDependent = true;
            this.VoltageSetpointGainNumUpDown.Name = "VoltageSetpointGainNumUpDown";
            this.VoltageSetpointGainNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.VoltageSetpointGainNumUpDown.Size = new System.Drawing.Size(62, 20);
            this.VoltageSetpointGainNumUpDown.TabIndex = 0;
            this.VoltageSetpointGainNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.VoltageSetpointGainNumUpDown.ValueChanged += new System.EventHandler(this.VoltageSetpointGainNumUpDown_ValueChanged);
            // 
            // DCSupplyCalibrationControl
            // 
            this.Controls.Add(this.DCSupplyCalibrationGroupBox);
            this.Name = "DCSupplyCalibrationControl";
            this.Size = new System.Drawing.Size(512, 202);
            this.DCSupplyCalibrationGroupBox.ResumeLayout(false);
            this.DCSupplyCalibrationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MeasuredCurrentOffsetNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeasuredVoltageOffsetNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OverCurrentTripSetpointOffsetNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentSetpointOffsetNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OverVoltageTripSetpointOffsetNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VoltageSetpointOffsetNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeasuredCurrentGainNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeasuredVoltageGainNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OverCurrentTripSetpointGainNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentSetpointGainNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OverVoltageTripSetpointGainNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VoltageSetpointGainNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
