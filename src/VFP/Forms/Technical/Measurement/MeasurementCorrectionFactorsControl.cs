/*
 * Lets the user read eight signed 16-bit correction coefficients (four Real, four Reac) from a
 * device for a chosen source and coefficient set, edit them, and write them back to a chosen
 * destination. Read fetches values through IMeasurementCorrectionFactors into the current* fields
 * and the numeric boxes, and Send writes the box values back and copies them into those fields.
 * The current* fields hold the last values exchanged with the device. Each change handler compares
 * its control with them and bolds what differs, and CheckFieldValues bolds Send or Read to show
 * pending work. The three combo indices are saved to workspace settings and restored from them. A
 * device status of 0 counts as success, and any other status leaves fields and fonts as they were.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VFP.Forms.Technical.Measurement
{
    public partial class MeasurementCorrectionFactorsControl : Forms.BaseControls.AECustomSettingsBaseUserControl, ITechnicalPageControl
    {
        /// <summary>
        /// Assigned only by the constructor that takes a device. Read and Send call it without a
        /// null check, so they reach it only when the control was built with a device.
        /// </summary>
        IMeasurementCorrectionFactors device;

        /// <summary>
        /// Combo indices of the store and coefficient set the current* values belong to. They start
        /// at 0, which matches the default selection of index 0.
        /// </summary>
        protected byte currentSource;
        protected byte currentDestination;
        protected byte currentMatrix;
        /// <summary>
        /// Last coefficient values read from or written to the device. They start at 0, which
        /// equals the designer's initial box values, so nothing shows bold before the first read.
        /// </summary>
        protected short currentRealK11;
        protected short currentRealK12;
        protected short currentRealK21;
        protected short currentRealK22;
        protected short currentReacK11;
        protected short currentReacK12;
        protected short currentReacK21;
        protected short currentReacK22;

        /// <summary>
        /// Builds the layout only. No combo index is selected (SelectedIndex stays -1), so Read and
        /// Send return at their guards before touching the device.
        /// </summary>
        public MeasurementCorrectionFactorsControl()
        {
            InitializeComponent();
        }

        public MeasurementCorrectionFactorsControl(IMeasurementCorrectionFactors _device)
        {
            InitializeComponent();

            device = _device;

            // Each assignment raises the matching SelectedIndexChanged handler, which stores the
            // index in Settings and recomputes the bold state.
            DestinationComboBox.SelectedIndex = 0;
            SourceComboBox.SelectedIndex = 0;
            MatrixComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Restores each combo index from its saved value and falls back to 0 when the key is
        /// missing or the assignment throws. Example: "abc" fails int.Parse, and "5" on the
        /// two-item Source list is out of range for SelectedIndex, so both give 0. "-1" is accepted
        /// and clears the selection, so Read and Send then return early.
        /// </summary>
        public override void ParseWorkspaceDynamicSettings(VFP.Workspace.WorkspaceDynamicSettings settings)
        {
            // Lets the base class process the settings before the combos are set from them.
            base.ParseWorkspaceDynamicSettings(settings);

            if (settings.ValueKeys.Contains("Source"))
            {
                try
                {
                    SourceComboBox.SelectedIndex = int.Parse(settings.Values["Source"]);
                }
                catch
                {
                    SourceComboBox.SelectedIndex = 0;
                }
            }
            else
            {
                SourceComboBox.SelectedIndex = 0;
            }

            if (settings.ValueKeys.Contains("Destination"))
            {
                try
                {
                    DestinationComboBox.SelectedIndex = int.Parse(settings.Values["Destination"]);
                }
                catch
                {
                    DestinationComboBox.SelectedIndex = 0;
                }
            }
            else
            {
                DestinationComboBox.SelectedIndex = 0;
            }

            if (settings.ValueKeys.Contains("Matrix"))
            {
                try
                {
                    MatrixComboBox.SelectedIndex = int.Parse(settings.Values["Matrix"]);
                }
                catch
                {
                    MatrixComboBox.SelectedIndex = 0;
                }
            }
            else
            {
                MatrixComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Loads the coefficients for the selected source and coefficient set, then realigns the
        /// fonts so that only still-pending differences are bold.
        /// </summary>
        public virtual void Read()
        {
            // With no source or coefficient set selected there is no index to pass to the device.
            if (SourceComboBox.SelectedIndex < 0 || MatrixComboBox.SelectedIndex < 0)
            {
                return;
            }

            // The current* fields are passed by ref, so the device writes straight into them. By
            // the time the boxes are assigned below, each ValueChanged handler finds box and field
            // equal and sets a regular font.
            if (device.GetMeasurementCorrectionFactors((byte)SourceComboBox.SelectedIndex, (byte)MatrixComboBox.SelectedIndex, ref currentRealK11, ref currentRealK12, ref currentRealK21, ref currentRealK22, ref currentReacK11, ref currentReacK12, ref currentReacK21, ref currentReacK22) == 0)
            {
                // The boxes accept -32767 to 32767 (designer Minimum and Maximum). Assigning a
                // value outside that range throws ArgumentOutOfRangeException.
                RealK11NumUpDown.Value = currentRealK11;
                RealK12NumUpDown.Value = currentRealK12;
                RealK21NumUpDown.Value = currentRealK21;
                RealK22NumUpDown.Value = currentRealK22;

                ReacK11NumUpDown.Value = currentReacK11;
                ReacK12NumUpDown.Value = currentReacK12;
                ReacK21NumUpDown.Value = currentReacK21;
                ReacK22NumUpDown.Value = currentReacK22;

                currentSource = (byte)SourceComboBox.SelectedIndex;
                currentMatrix = (byte)MatrixComboBox.SelectedIndex;
                // The values just read are what the source store holds, so a destination equal to
                // the source counts as already in sync.
                currentDestination = currentSource;

                ReadButton.Font = new Font(ReadButton.Font, FontStyle.Regular);
                SourceComboBox.Font = new Font(SourceComboBox.Font, FontStyle.Regular);
                MatrixComboBox.Font = new Font(MatrixComboBox.Font, FontStyle.Regular);

                // A differing destination means Send would copy the values into the other store.
                // Example: reading from RAM (0) with Destination set to EEPROM (1) bolds Send and
                // Destination.
                if (DestinationComboBox.SelectedIndex != currentSource)
                {
                    SendButton.Font = new Font(SendButton.Font, FontStyle.Bold);
                    DestinationComboBox.Font = new Font(DestinationComboBox.Font, FontStyle.Bold);
                }
                else
                {
                    SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
                    DestinationComboBox.Font = new Font(DestinationComboBox.Font, FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Writes the box values to the selected destination and coefficient set, but only when
        /// something differs from the last known device state.
        /// </summary>
        protected virtual void Send()
        {
            if ((DestinationComboBox.SelectedIndex < 0) || (MatrixComboBox.SelectedIndex < 0))
            {
                return;
            }

            // Compares the shorts with the decimal box values through implicit widening. When all
            // eight values, the destination and the coefficient set match, nothing is sent.
            if ((currentRealK11 != RealK11NumUpDown.Value) || (currentRealK12 != RealK12NumUpDown.Value) || (currentRealK21 != RealK21NumUpDown.Value) || (currentRealK22 != RealK22NumUpDown.Value) || (currentReacK11 != ReacK11NumUpDown.Value) || (currentReacK12 != ReacK12NumUpDown.Value) || (currentReacK21 != ReacK21NumUpDown.Value) || (currentReacK22 != ReacK22NumUpDown.Value) || (currentDestination != DestinationComboBox.SelectedIndex) || (currentMatrix != MatrixComboBox.SelectedIndex))
            {
                // The decimal values are narrowed to short. The box range of ±32767 keeps them
                // within short's range.
                if (device.SetMeasurementCorrectionFactors((byte)DestinationComboBox.SelectedIndex, (byte)MatrixComboBox.SelectedIndex, (short)RealK11NumUpDown.Value, (short)RealK12NumUpDown.Value, (short)RealK21NumUpDown.Value, (short)RealK22NumUpDown.Value, (short)ReacK11NumUpDown.Value, (short)ReacK12NumUpDown.Value, (short)ReacK21NumUpDown.Value, (short)ReacK22NumUpDown.Value) == 0)
                {
                    // On success the sent values become the new baseline, and each box returns to
                    // a regular font.
                    currentRealK11 = (short)RealK11NumUpDown.Value;
                    RealK11NumUpDown.Font = new Font(RealK11NumUpDown.Font, FontStyle.Regular);
                    
                    currentRealK12 = (short)RealK12NumUpDown.Value;
                    RealK12NumUpDown.Font = new Font(RealK12NumUpDown.Font, FontStyle.Regular);

                    currentRealK21 = (short)RealK21NumUpDown.Value;
                    RealK21NumUpDown.Font = new Font(RealK21NumUpDown.Font, FontStyle.Regular);

                    currentRealK22 = (short)RealK22NumUpDown.Value;
                    RealK22NumUpDown.Font = new Font(RealK22NumUpDown.Font, FontStyle.Regular);

                    currentReacK11 = (short)ReacK11NumUpDown.Value;
                    ReacK11NumUpDown.Font = new Font(ReacK11NumUpDown.Font, FontStyle.Regular);

                    currentReacK12 = (short)ReacK12NumUpDown.Value;
                    ReacK12NumUpDown.Font = new Font(ReacK12NumUpDown.Font, FontStyle.Regular);

                    currentReacK21 = (short)ReacK21NumUpDown.Value;
                    ReacK21NumUpDown.Font = new Font(ReacK21NumUpDown.Font, FontStyle.Regular);

                    currentReacK22 = (short)ReacK22NumUpDown.Value;
                    ReacK22NumUpDown.Font = new Font(ReacK22NumUpDown.Font, FontStyle.Regular);

                    currentDestination = (byte)DestinationComboBox.SelectedIndex;
                    DestinationComboBox.Font = new Font(DestinationComboBox.Font, FontStyle.Regular);

                    currentMatrix = (byte)MatrixComboBox.SelectedIndex;
                    MatrixComboBox.Font = new Font(MatrixComboBox.Font, FontStyle.Regular);

                    SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
                    DestinationComboBox.Font = new Font(DestinationComboBox.Font, FontStyle.Regular);
                    MatrixComboBox.Font = new Font(MatrixComboBox.Font, FontStyle.Regular);

                    // The boxes now mirror the destination store. If that differs from the source
                    // last read, reading the source could show other values, so Read and Source
                    // are bolded. Example: read from RAM, then send to EEPROM, and Read turns
                    // bold.
                    if (DestinationComboBox.SelectedIndex != currentSource)
                    {
                        ReadButton.Font = new Font(ReadButton.Font, FontStyle.Bold);
                        SourceComboBox.Font = new Font(SourceComboBox.Font, FontStyle.Bold);
                    }
                    else
                    {
                        ReadButton.Font = new Font(ReadButton.Font, FontStyle.Regular);
                        SourceComboBox.Font = new Font(SourceComboBox.Font, FontStyle.Regular);
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes the two button fonts from all fields. Send is bold when any box, the
        /// destination or the coefficient set differs from the baseline. Read is bold when the
        /// source or the coefficient set differs.
        /// </summary>
        protected virtual void CheckFieldValues()
        {
            if ((currentRealK11 != RealK11NumUpDown.Value) || (currentRealK12 != RealK12NumUpDown.Value) || (currentRealK21 != RealK21NumUpDown.Value) || (currentRealK22 != RealK22NumUpDown.Value) || (currentReacK11 != ReacK11NumUpDown.Value) || (currentReacK12 != ReacK12NumUpDown.Value) || (currentReacK21 != ReacK21NumUpDown.Value) || (currentReacK22 != ReacK22NumUpDown.Value) || (currentDestination != DestinationComboBox.SelectedIndex) || (currentMatrix != MatrixComboBox.SelectedIndex))
            {
                SendButton.Font = new Font(SendButton.Font, FontStyle.Bold);
            }
            else
            {
                SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
            }

            if ((currentSource != SourceComboBox.SelectedIndex) || (currentMatrix != MatrixComboBox.SelectedIndex))
            {
                ReadButton.Font = new Font(ReadButton.Font, FontStyle.Bold);
            }
            else
            {
                ReadButton.Font = new Font(ReadButton.Font, FontStyle.Regular);
            }
        }
        #region Control events

        /// <summary>
        /// Button handlers only delegate, so subclasses can override Read and Send without rewiring
        /// events.
        /// </summary>
        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            Read();
        }

        /// <summary>
        /// Each coefficient handler follows this pattern: bold its own box while the box differs
        /// from the last device value, then refresh the button fonts. The handlers also run when
        /// Read or Send assigns values, and then they find no difference.
        /// </summary>
        protected virtual void RealK11NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentRealK11 != RealK11NumUpDown.Value)
            {
                RealK11NumUpDown.Font = new Font(RealK11NumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                RealK11NumUpDown.Font = new Font(RealK11NumUpDown.Font, FontStyle.Regular);
            }

            CheckFieldValues();
        }

        protected virtual void RealK12NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentRealK12 != RealK12NumUpDown.Value)
            {
                RealK12NumUpDown.Font = new Font(RealK12NumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                RealK12NumUpDown.Font = new Font(RealK12NumUpDown.Font, FontStyle.Regular);
            }

            CheckFieldValues();
        }

        protected virtual void RealK21NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentRealK21 != RealK21NumUpDown.Value)
            {
                RealK21NumUpDown.Font = new Font(RealK21NumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                RealK21NumUpDown.Font = new Font(RealK21NumUpDown.Font, FontStyle.Regular);
            }

            CheckFieldValues();
        }

        protected virtual void RealK22NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentRealK22 != RealK22NumUpDown.Value)
            {
                RealK22NumUpDown.Font = new Font(RealK22NumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                RealK22NumUpDown.Font = new Font(RealK22NumUpDown.Font, FontStyle.Regular);
            }

            CheckFieldValues();
        }

        /// <summary>
        /// Same pattern as the Real handlers, applied to the Reac coefficients.
        /// </summary>
        protected virtual void ReacK11NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentReacK11 != ReacK11NumUpDown.Value)
            {
                ReacK11NumUpDown.Font = new Font(ReacK11NumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                ReacK11NumUpDown.Font = new Font(ReacK11NumUpDown.Font, FontStyle.Regular);
            }

            CheckFieldValues();
        }

        protected virtual void ReacK12NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentReacK12 != ReacK12NumUpDown.Value)
            {
                ReacK12NumUpDown.Font = new Font(ReacK12NumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                ReacK12NumUpDown.Font = new Font(ReacK12NumUpDown.Font, FontStyle.Regular);
            }

            CheckFieldValues();
        }

        protected virtual void ReacK21NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentReacK21 != ReacK21NumUpDown.Value)
            {
                ReacK21NumUpDown.Font = new Font(ReacK21NumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                ReacK21NumUpDown.Font = new Font(ReacK21NumUpDown.Font, FontStyle.Regular);
            }

            CheckFieldValues();
        }

        protected virtual void ReacK22NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentReacK22 != ReacK22NumUpDown.Value)
            {
                ReacK22NumUpDown.Font = new Font(ReacK22NumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                ReacK22NumUpDown.Font = new Font(ReacK22NumUpDown.Font, FontStyle.Regular);
            }

            CheckFieldValues();
        }

        /// <summary>
        /// Bolds the source combo when it differs from the store the values were last read from.
        /// </summary>
        protected virtual void SourceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (currentSource != SourceComboBox.SelectedIndex)
            {
                SourceComboBox.Font = new Font(SourceComboBox.Font, FontStyle.Bold);
            }
            else
            {
                SourceComboBox.Font = new Font(SourceComboBox.Font, FontStyle.Regular);
            }

            // The index is stored as a decimal string, which ParseWorkspaceDynamicSettings reads
            // back with int.Parse. A cleared selection is stored as "-1".
            Settings.SetValue("Source", SourceComboBox.SelectedIndex.ToString(), -1);

            CheckFieldValues();
        }

        /// <summary>
        /// Bolds the destination combo when it differs from the store the values were last read
        /// from or written to.
        /// </summary>
        protected virtual void DestinationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (currentDestination != DestinationComboBox.SelectedIndex)
            {
                DestinationComboBox.Font = new Font(DestinationComboBox.Font, FontStyle.Bold);
            }
            else
            {
                DestinationComboBox.Font = new Font(DestinationComboBox.Font, FontStyle.Regular);
            }

            Settings.SetValue("Destination", DestinationComboBox.SelectedIndex.ToString(), -1);

            CheckFieldValues();
        }

        /// <summary>
        /// Saves the coefficient-set index like the other combos. A change affects both buttons
        /// because Read and Send both send the coefficient set to the device.
        /// </summary>
        protected virtual void MatrixComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (currentMatrix != MatrixComboBox.SelectedIndex)
            {
                MatrixComboBox.Font = new Font(MatrixComboBox.Font, FontStyle.Bold);
            }
            else
            {
                MatrixComboBox.Font = new Font(MatrixComboBox.Font, FontStyle.Regular);
            }

            Settings.SetValue("Matrix", MatrixComboBox.SelectedIndex.ToString(), -1);

            CheckFieldValues();
        }

        /// <summary>
        /// Delegates to Send, which does nothing when no value, destination or coefficient set has
        /// changed.
        /// </summary>
        protected virtual void SendButton_Click(object sender, EventArgs e)
        {
            Send();
        }

        #endregion
    }
}
