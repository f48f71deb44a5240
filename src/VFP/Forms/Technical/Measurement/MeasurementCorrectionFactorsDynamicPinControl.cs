/*
 * Edits a device's measurement correction factors: eight signed 16-bit values, in real and
 * reactive K11 to K22 sets, for one pin and one correction matrix. Read pulls the factors from the
 * chosen source through the device interface into the current* fields. Send writes the edited
 * values to the chosen destination and, on success, makes them the new current* values. The
 * current* fields hold the last values the device confirmed, and every change handler compares the
 * controls against them, bolding a control and the Send or Read button where they differ. Source,
 * destination and matrix selections are saved to workspace settings as indexes and restored by
 * ParseWorkspaceDynamicSettings.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using VFP.Forms.BaseControls;
using VFP.Workspace;


namespace VFP.Forms.Technical.Measurement
{
    /// <summary>
    /// Device calls report success by returning 0. On any other return no state is updated, so a
    /// failed Read or Send shows only as bold marks that stay in place.
    /// </summary>
    public class MeasurementCorrectionFactorsDynamicPinControl : AECustomSettingsBaseUserControl, ITechnicalPageControl
    {
        /// <summary>
        /// Device interface that supplies the matrix list and reads and writes the factors; only
        /// the second constructor sets it.
        /// </summary>
        private IMeasurementCorrectionFactorsDynamicPIN device;
        /// <summary>
        /// Source index the factors were last read from, 0 for RAM and 1 for EEPROM as listed in
        /// the combo; compared with SourceComboBox to decide whether Read is bold.
        /// </summary>
        protected byte currentSource;
        /// <summary>
        /// Destination last written to; after a Read it is set equal to the source.
        /// </summary>
        protected byte currentDestination;
        /// <summary>
        /// Combo position of the matrix last read or sent.
        /// </summary>
        protected byte currentMatrix;
        /// <summary>
        /// These eight fields hold the last factor values read from or accepted by the device; the
        /// NumUpDown handlers and CheckFieldValues compare the controls with them to mark unsent
        /// edits.
        /// </summary>
        protected short currentRealK11;
        protected short currentRealK12;
        protected short currentRealK21;
        protected short currentRealK22;
        protected short currentReacK11;
        protected short currentReacK12;
        protected short currentReacK21;
        protected short currentReacK22;
        private System.ComponentModel.IContainer components;
        protected AEGroupBox MeasurementCorrectionFactorsGroupBox;
        protected AEButton ReadButton;
        protected AELabel RealK22Label;
        protected AELabel RealK21Label;
        protected AELabel RealK12Label;
        protected AELabel RealK11Label;
        protected AEComboBox SourceComboBox;
        protected AELabel SourceLabel;
        protected AEButton SendButton;
        protected AELabel ReacK22Label;
        protected AELabel ReacK21Label;
        protected AELabel ReacK12Label;
        protected AELabel ReacK11Label;
        protected AELabel MatrixLabel;
        protected AELabel DestinationLabel;
        protected AEComboBox MatrixComboBox;
        protected AEComboBox DestinationComboBox;
        protected AENumericUpDown ReacK22NumUpDown;
        protected AENumericUpDown ReacK21NumUpDown;
        protected AENumericUpDown ReacK12NumUpDown;
        protected AENumericUpDown ReacK11NumUpDown;
        protected AENumericUpDown RealK22NumUpDown;
        protected AENumericUpDown RealK21NumUpDown;
        protected AENumericUpDown RealK12NumUpDown;
        protected AENumericUpDown RealK11NumUpDown;
        protected AENumericUpDown PinSelectNumUpDown;
        protected AELabel PinSelectLabel;

        /// <summary>
        /// Maps each matrix id from device.CorrectionMatrices (Item1) to the position its name took
        /// in MatrixComboBox; filled once in the constructor.
        /// </summary>
        protected System.Collections.Generic.Map<byte, int> MatrixToIndex { get; set; } = new System.Collections.Generic.Map<byte, int>();

        /// <summary>
        /// Builds only the controls, leaving device unset and the matrix list empty.
        /// </summary>
        public MeasurementCorrectionFactorsDynamicPinControl()
        {
            this.InitializeComponent();
        }

        public MeasurementCorrectionFactorsDynamicPinControl(IMeasurementCorrectionFactorsDynamicPIN _device)
        {
            this.InitializeComponent();
            this.device = _device;

            // Setting SelectedIndex raises the SelectedIndexChanged handlers, which also store the
            // choice in Settings and restyle the buttons; index 0 is RAM.
            DestinationComboBox.SelectedIndex = 0;

            SourceComboBox.SelectedIndex = 0;

            // Items.Add returns the position of the new entry, so the map records where each
            // matrix id landed; entries keep the order in which the device lists them.
            foreach (Tuple<byte, string> matrix in this.device.CorrectionMatrices)
            {
                var index = MatrixComboBox.Items.Add(matrix.Item2);
                MatrixToIndex[matrix.Item1] = index;
            }

            // Selecting the first matrix needs CorrectionMatrices to hold at least one entry; with
            // an empty list, ComboBox throws ArgumentOutOfRangeException for index 0.
            MatrixComboBox.SelectedIndex = 0;
        }

        #region Public Methods

        /// <summary>
        /// Restores the three selections from stored index strings after the base class has parsed
        /// the settings. A missing key, a non-numeric value or an index the combo cannot take all
        /// fall back to 0.
        /// </summary>
        public override void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            base.ParseWorkspaceDynamicSettings(settings);

            if (settings.ValueKeys.Contains("Source"))
            {
                try
                {
                    // Example: "1" selects EEPROM. "7" parses, but the setter throws for an
                    // out-of-range index, so the catch selects RAM. "-1" is accepted and clears
                    // the selection, and Read then returns early.
                    SourceComboBox.SelectedIndex = int.Parse(settings.Values["Source"]);
                }
                catch
                {
                    SourceComboBox.SelectedIndex = 0;
                }
            }
            else
                SourceComboBox.SelectedIndex = 0;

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
                DestinationComboBox.SelectedIndex = 0;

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
                MatrixComboBox.SelectedIndex = 0;
        }

        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// Loads the eight factors for the selected source, matrix and pin into the current* fields
        /// by ref. On a zero return it copies them into the controls and marks everything as
        /// matching the device.
        /// </summary>
        public virtual void Read()
        {
            // Without a source or a matrix there is nothing to ask the device for; the destination
            // selection is not needed to read.
            if (SourceComboBox.SelectedIndex < 0 || MatrixComboBox.SelectedIndex < 0)
                return;

            if (device.GetMeasurementCorrectionFactors((byte)SourceComboBox.SelectedIndex, MatrixToIndex[MatrixComboBox.SelectedIndex],
                     (ushort)PinSelectNumUpDown.Value, ref currentRealK11, ref currentRealK12, ref currentRealK21, ref currentRealK22,
                     ref currentReacK11, ref currentReacK12, ref currentReacK21, ref currentReacK22) == 0)
            {
                // The current* fields already hold the new values when each Value is set, so the
                // ValueChanged handlers fired here find a match and turn the field fonts regular.
                RealK11NumUpDown.Value = currentRealK11;
                RealK12NumUpDown.Value = currentRealK12;
                RealK21NumUpDown.Value = currentRealK21;
                RealK22NumUpDown.Value = currentRealK22;
                ReacK11NumUpDown.Value = currentReacK11;
                ReacK12NumUpDown.Value = currentReacK12;
                ReacK21NumUpDown.Value = currentReacK21;
                ReacK22NumUpDown.Value = currentReacK22;

                // These fields are updated only after the controls, so the CheckFieldValues calls
                // made by the handlers above may still bold Read; the explicit font resets below
                // settle that.
                currentSource = (byte)SourceComboBox.SelectedIndex;
                currentMatrix = (byte)MatrixComboBox.SelectedIndex;
                // Values just read are what the source holds, so writing them back to the same
                // store counts as no change. Example: reading RAM (0) while Destination shows
                // EEPROM (1) leaves Send bold, since sending would copy the values into EEPROM.
                currentDestination = currentSource;

                ReadButton.Font = new Font(ReadButton.Font, FontStyle.Regular);
                SourceComboBox.Font = new Font(SourceComboBox.Font, FontStyle.Regular);
                MatrixComboBox.Font = new Font(MatrixComboBox.Font, FontStyle.Regular);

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
        /// Writes the control values to the selected destination for the selected matrix and pin,
        /// but only when a factor, the destination or the matrix differs from the current* values.
        /// On a zero return those values become the new current* state and the edit marks are
        /// cleared.
        /// </summary>
        protected virtual void Send()
        {
            if (MatrixComboBox.SelectedIndex < 0)
                return;

            var matrixIndex = (byte)MatrixToIndex[MatrixComboBox.SelectedIndex];

            if (DestinationComboBox.SelectedIndex >= 0)
            {
                // Nothing is sent when nothing has changed. Example: after reading RAM with
                // Destination on RAM and no edits, every comparison is equal and the device is not
                // called.
                if (currentRealK11 != RealK11NumUpDown.Value || currentRealK12 != RealK12NumUpDown.Value || currentRealK21 != RealK21NumUpDown.Value ||
                     currentRealK22 != RealK22NumUpDown.Value || currentReacK11 != ReacK11NumUpDown.Value || currentReacK12 != ReacK12NumUpDown.Value ||
                     currentReacK21 != ReacK21NumUpDown.Value || currentReacK22 != ReacK22NumUpDown.Value || currentDestination != DestinationComboBox.SelectedIndex ||
                     currentMatrix != MatrixComboBox.SelectedIndex)
                {
                    // Each decimal is cast to short; the designer limits the fields to
                    // -32767..32767, so the values fit. A nonzero return skips the block, and the
                    // edited fields stay bold.
                    if (device.SetMeasurementCorrectionFactors((byte)DestinationComboBox.SelectedIndex, matrixIndex,                        
                        (ushort)PinSelectNumUpDown.Value, (short)RealK11NumUpDown.Value, (short)RealK12NumUpDown.Value, (short)RealK21NumUpDown.Value,
                        (short)RealK22NumUpDown.Value, (short)ReacK11NumUpDown.Value, (short)ReacK12NumUpDown.Value, (short)ReacK21NumUpDown.Value, (short)ReacK22NumUpDown.Value) == 0)
                    {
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

                        // After a write, the store named by Destination may now differ from the
                        // one last read. Example: values read from RAM and sent to EEPROM bold
                        // Read and Source.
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
        }

        /// <summary>
        /// Recomputes both button styles from the whole form. Send is bold when a destination and a
        /// matrix are selected and a factor, the destination or the matrix differs from the
        /// confirmed values. Read is bold when the source or the matrix differs from what was last
        /// read. The pin number is not part of either test.
        /// </summary>
        protected virtual void CheckFieldValues()
        {
            if (DestinationComboBox.SelectedIndex >= 0 && MatrixComboBox.SelectedIndex >= 0 && (currentRealK11 != RealK11NumUpDown.Value || currentRealK12 != RealK12NumUpDown.Value ||
                currentRealK21 != RealK21NumUpDown.Value || currentRealK22 != RealK22NumUpDown.Value || currentReacK11 != ReacK11NumUpDown.Value ||
                currentReacK12 != ReacK12NumUpDown.Value || currentReacK21 != ReacK21NumUpDown.Value || currentReacK22 != ReacK22NumUpDown.Value ||
                currentDestination != DestinationComboBox.SelectedIndex || currentMatrix != MatrixComboBox.SelectedIndex))
            {
                SendButton.Font = new Font(SendButton.Font, FontStyle.Bold);
            }
            else
            {
                SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
            }

            if (currentSource != SourceComboBox.SelectedIndex || currentMatrix != MatrixComboBox.SelectedIndex)
            {
                ReadButton.Font = new Font(ReadButton.Font, FontStyle.Bold);
            }
            else
            {
                ReadButton.Font = new Font(ReadButton.Font, FontStyle.Regular);
            }
        }

        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            Read();
        }

        /// <summary>
        /// Bolds this field while its value differs from the last confirmed one, then refreshes the
        /// buttons; the other seven factor handlers follow the same pattern.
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
        /// Bold marks a source other than the one last read from.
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

            // Stores the index as text so ParseWorkspaceDynamicSettings can restore it later.
            Settings.SetValue("Source", SourceComboBox.SelectedIndex.ToString(), -1);
            CheckFieldValues();
        }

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

        protected virtual void MatrixComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while the combo has no selection, so nothing is styled or saved
            // then.
            if (MatrixComboBox.SelectedIndex < 0)
                return;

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

        protected virtual void SendButton_Click(object sender, EventArgs e)
        {
            Send();
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// Changing the pin reloads the factors at once instead of bolding Read, so the pin is not
        /// tracked by the bold marks.
        /// </summary>
        private void PinSelectNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            Read();
        }

        #endregion Private Methods

        #region Component Designer generated code

        /// <summary>
        /// Releases the designer container, if any, then lets the base class dispose the control.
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
        /// Builds the group box and its child controls. Source and Destination each list RAM then
        /// EEPROM, so index 0 is RAM and 1 is EEPROM. The eight factor fields run from -32767 to
        /// 32767, because the last int of Minimum carries the decimal sign bit. The pin field tops
        /// out at 15. Each value and selection event is wired to its handler here.
        /// </summary>
        private void InitializeComponent()
        {
            this.MeasurementCorrectionFactorsGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.ReacK22NumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.ReacK21NumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.ReacK12NumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.ReacK11NumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.RealK22NumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.RealK21NumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.RealK12NumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.RealK11NumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.SendButton = new VFP.Forms.BaseControls.AEButton();
            this.ReacK22Label = new VFP.Forms.BaseControls.AELabel();
            this.ReacK21Label = new VFP.Forms.BaseControls.AELabel();
            this.ReacK12Label = new VFP.Forms.BaseControls.AELabel();
            this.ReacK11Label = new VFP.Forms.BaseControls.AELabel();
            this.MatrixLabel = new VFP.Forms.BaseControls.AELabel();
            this.DestinationLabel = new VFP.Forms.BaseControls.AELabel();
            this.MatrixComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.DestinationComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.SourceComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.SourceLabel = new VFP.Forms.BaseControls.AELabel();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.RealK22Label = new VFP.Forms.BaseControls.AELabel();
            this.RealK21Label = new VFP.Forms.BaseControls.AELabel();
            this.RealK12Label = new VFP.Forms.BaseControls.AELabel();
            this.RealK11Label = new VFP.Forms.BaseControls.AELabel();
            this.PinSelectNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.PinSelectLabel = new VFP.Forms.BaseControls.AELabel();
            this.MeasurementCorrectionFactorsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReacK22NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReacK21NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReacK12NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReacK11NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RealK22NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RealK21NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RealK12NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RealK11NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PinSelectNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // MeasurementCorrectionFactorsGroupBox
            // 
            this.MeasurementCorrectionFactorsGroupBox.BorderWidth = 1F;
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.PinSelectNumUpDown);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.PinSelectLabel);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.ReacK22NumUpDown);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.ReacK21NumUpDown);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.ReacK12NumUpDown);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.ReacK11NumUpDown);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.RealK22NumUpDown);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.RealK21NumUpDown);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.RealK12NumUpDown);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.RealK11NumUpDown);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.SendButton);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.ReacK22Label);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.ReacK21Label);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.ReacK12Label);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.ReacK11Label);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.MatrixLabel);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.DestinationLabel);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.MatrixComboBox);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.DestinationComboBox);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.SourceComboBox);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.SourceLabel);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.ReadButton);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.RealK22Label);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.RealK21Label);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.RealK12Label);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.RealK11Label);
            this.MeasurementCorrectionFactorsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MeasurementCorrectionFactorsGroupBox.Location = new System.Drawing.Point(0, 0);
            this.MeasurementCorrectionFactorsGroupBox.Name = "MeasurementCorrectionFactorsGroupBox";
            this.MeasurementCorrectionFactorsGroupBox.Size = new System.Drawing.Size(275, 382);
            this.MeasurementCorrectionFactorsGroupBox.TabIndex = 0;
            this.MeasurementCorrectionFactorsGroupBox.TabStop = false;
            this.MeasurementCorrectionFactorsGroupBox.Text = "Measurement Correction Factors";
            // 
            // ReacK22NumUpDown
            // 
            this.ReacK22NumUpDown.Location = new System.Drawing.Point(119, 324);
            this.ReacK22NumUpDown.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.ReacK22NumUpDown.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            this.ReacK22NumUpDown.MonitorModeDependent = false;
            this.ReacK22NumUpDown.Name = "ReacK22NumUpDown";
            this.ReacK22NumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.ReacK22NumUpDown.Size = new System.Drawing.Size(98, 22);
            this.ReacK22NumUpDown.TabIndex = 33;
            this.ReacK22NumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ReacK22NumUpDown.ValueChanged += new System.EventHandler(this.ReacK22NumUpDown_ValueChanged);
            // 
            // ReacK21NumUpDown
            // 
            this.ReacK21NumUpDown.Location = new System.Drawing.Point(119, 298);
            this.ReacK21NumUpDown.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.ReacK21NumUpDown.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            this.ReacK21NumUpDown.MonitorModeDependent = false;
            this.ReacK21NumUpDown.Name = "ReacK21NumUpDown";
            this.ReacK21NumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.ReacK21NumUpDown.Size = new System.Drawing.Size(98, 22);
            this.ReacK21NumUpDown.TabIndex = 32;
            this.ReacK21NumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ReacK21NumUpDown.ValueChanged += new System.EventHandler(this.ReacK21NumUpDown_ValueChanged);
            // 
            // ReacK12NumUpDown
            // 
            this.ReacK12NumUpDown.Location = new System.Drawing.Point(119, 272);
            this.ReacK12NumUpDown.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.ReacK12NumUpDown.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            this.ReacK12NumUpDown.MonitorModeDependent = false;
            this.ReacK12NumUpDown.Name = "ReacK12NumUpDown";
            this.ReacK12NumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.ReacK12NumUpDown.Size = new System.Drawing.Size(98, 22);
            this.ReacK12NumUpDown.TabIndex = 31;
            this.ReacK12NumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ReacK12NumUpDown.ValueChanged += new System.EventHandler(this.ReacK12NumUpDown_ValueChanged);
            // 
            // ReacK11NumUpDown
            // 
            this.ReacK11NumUpDown.Location = new System.Drawing.Point(119, 246);
            this.ReacK11NumUpDown.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.ReacK11NumUpDown.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            this.ReacK11NumUpDown.MonitorModeDependent = false;
            this.ReacK11NumUpDown.Name = "ReacK11NumUpDown";
            this.ReacK11NumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.ReacK11NumUpDown.Size = new System.Drawing.Size(98, 22);
            this.ReacK11NumUpDown.TabIndex = 30;
            this.ReacK11NumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ReacK11NumUpDown.ValueChanged += new System.EventHandler(this.ReacK11NumUpDown_ValueChanged);
            // 
            // RealK22NumUpDown
            // 
            this.RealK22NumUpDown.Location = new System.Drawing.Point(119, 220);
            this.RealK22NumUpDown.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.RealK22NumUpDown.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            this.RealK22NumUpDown.MonitorModeDependent = false;
            this.RealK22NumUpDown.Name = "RealK22NumUpDown";
            this.RealK22NumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.RealK22NumUpDown.Size = new System.Drawing.Size(98, 22);
            this.RealK22NumUpDown.TabIndex = 29;
            this.RealK22NumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.RealK22NumUpDown.ValueChanged += new System.EventHandler(this.RealK22NumUpDown_ValueChanged);
            // 
            // RealK21NumUpDown
            // 
            this.RealK21NumUpDown.Location = new System.Drawing.Point(119, 194);
            this.RealK21NumUpDown.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.RealK21NumUpDown.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            this.RealK21NumUpDown.MonitorModeDependent = false;
            this.RealK21NumUpDown.Name = "RealK21NumUpDown";
            this.RealK21NumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.RealK21NumUpDown.Size = new System.Drawing.Size(98, 22);
            this.RealK21NumUpDown.TabIndex = 28;
            this.RealK21NumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.RealK21NumUpDown.ValueChanged += new System.EventHandler(this.RealK21NumUpDown_ValueChanged);
            // 
            // RealK12NumUpDown
            // 
            this.RealK12NumUpDown.Location = new System.Drawing.Point(119, 168);
            this.RealK12NumUpDown.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.RealK12NumUpDown.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            this.RealK12NumUpDown.MonitorModeDependent = false;
            this.RealK12NumUpDown.Name = "RealK12NumUpDown";
            this.RealK12NumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.RealK12NumUpDown.Size = new System.Drawing.Size(98, 22);
            this.RealK12NumUpDown.TabIndex = 27;
            this.RealK12NumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.RealK12NumUpDown.ValueChanged += new System.EventHandler(this.RealK12NumUpDown_ValueChanged);
            // 
            // RealK11NumUpDown
            // 
            this.RealK11NumUpDown.Location = new System.Drawing.Point(119, 142);
            this.RealK11NumUpDown.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.RealK11NumUpDown.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            this.RealK11NumUpDown.MonitorModeDependent = false;
            this.RealK11NumUpDown.Name = "RealK11NumUpDown";
            this.RealK11NumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.RealK11NumUpDown.Size = new System.Drawing.Size(98, 22);
            this.RealK11NumUpDown.TabIndex = 26;
            this.RealK11NumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.RealK11NumUpDown.ValueChanged += new System.EventHandler(this.RealK11NumUpDown_ValueChanged);
            // 
            // SendButton
            // 
            this.SendButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SendButton.Location = new System.Drawing.Point(194, 353);
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new System.Drawing.Size(75, 23);
            this.SendButton.TabIndex = 25;
            this.SendButton.Text = "Send";
            this.SendButton.UseVisualStyleBackColor = false;
            this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // ReacK22Label
            // 
            this.ReacK22Label.AutoSize = true;
            this.ReacK22Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ReacK22Label.Location = new System.Drawing.Point(16, 326);
            this.ReacK22Label.Name = "ReacK22Label";
            this.ReacK22Label.Size = new System.Drawing.Size(70, 17);
            this.ReacK22Label.TabIndex = 23;
            this.ReacK22Label.Text = "Reac K22";
            // 
            // ReacK21Label
            // 
            this.ReacK21Label.AutoSize = true;
            this.ReacK21Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ReacK21Label.Location = new System.Drawing.Point(16, 300);
            this.ReacK21Label.Name = "ReacK21Label";
            this.ReacK21Label.Size = new System.Drawing.Size(70, 17);
            this.ReacK21Label.TabIndex = 21;
            this.ReacK21Label.Text = "Reac K21";
            // 
            // ReacK12Label
            // 
            this.ReacK12Label.AutoSize = true;
            this.ReacK12Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ReacK12Label.Location = new System.Drawing.Point(16, 274);
            this.ReacK12Label.Name = "ReacK12Label";
            this.ReacK12Label.Size = new System.Drawing.Size(70, 17);
            this.ReacK12Label.TabIndex = 19;
            this.ReacK12Label.Text = "Reac K12";
            // 
            // ReacK11Label
            // 
            this.ReacK11Label.AutoSize = true;
            this.ReacK11Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ReacK11Label.Location = new System.Drawing.Point(16, 248);
            this.ReacK11Label.Name = "ReacK11Label";
            this.ReacK11Label.Size = new System.Drawing.Size(70, 17);
            this.ReacK11Label.TabIndex = 17;
            this.ReacK11Label.Text = "Reac K11";
            // 
            // MatrixLabel
            // 
            this.MatrixLabel.AutoSize = true;
            this.MatrixLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MatrixLabel.Location = new System.Drawing.Point(16, 84);
            this.MatrixLabel.Name = "MatrixLabel";
            this.MatrixLabel.Size = new System.Drawing.Size(45, 17);
            this.MatrixLabel.TabIndex = 16;
            this.MatrixLabel.Text = "Matrix";
            // 
            // DestinationLabel
            // 
            this.DestinationLabel.AutoSize = true;
            this.DestinationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DestinationLabel.Location = new System.Drawing.Point(16, 57);
            this.DestinationLabel.Name = "DestinationLabel";
            this.DestinationLabel.Size = new System.Drawing.Size(79, 17);
            this.DestinationLabel.TabIndex = 15;
            this.DestinationLabel.Text = "Destination";
            // 
            // MatrixComboBox
            // 
            this.MatrixComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MatrixComboBox.FormattingEnabled = true;
            this.MatrixComboBox.Location = new System.Drawing.Point(119, 81);
            this.MatrixComboBox.Name = "MatrixComboBox";
            this.MatrixComboBox.Size = new System.Drawing.Size(150, 23);
            this.MatrixComboBox.TabIndex = 14;
            this.MatrixComboBox.SelectedIndexChanged += new System.EventHandler(this.MatrixComboBox_SelectedIndexChanged);
            // 
            // DestinationComboBox
            // 
            this.DestinationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DestinationComboBox.FormattingEnabled = true;
            this.DestinationComboBox.Items.AddRange(new object[] {
            "RAM",
            "EEPROM"});
            this.DestinationComboBox.Location = new System.Drawing.Point(119, 54);
            this.DestinationComboBox.Name = "DestinationComboBox";
            this.DestinationComboBox.Size = new System.Drawing.Size(150, 23);
            this.DestinationComboBox.TabIndex = 13;
            this.DestinationComboBox.SelectedIndexChanged += new System.EventHandler(this.DestinationComboBox_SelectedIndexChanged);
            // 
            // SourceComboBox
            // 
            this.SourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SourceComboBox.FormattingEnabled = true;
            this.SourceComboBox.Items.AddRange(new object[] {
            "RAM",
            "EEPROM"});
            this.SourceComboBox.Location = new System.Drawing.Point(119, 27);
            this.SourceComboBox.Name = "SourceComboBox";
            this.SourceComboBox.Size = new System.Drawing.Size(150, 23);
            this.SourceComboBox.TabIndex = 12;
            this.SourceComboBox.SelectedIndexChanged += new System.EventHandler(this.SourceComboBox_SelectedIndexChanged);
            // 
            // SourceLabel
            // 
            this.SourceLabel.AutoSize = true;
            this.SourceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SourceLabel.Location = new System.Drawing.Point(16, 30);
            this.SourceLabel.Name = "SourceLabel";
            this.SourceLabel.Size = new System.Drawing.Size(53, 17);
            this.SourceLabel.TabIndex = 11;
            this.SourceLabel.Text = "Source";
            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ReadButton.Location = new System.Drawing.Point(113, 353);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(75, 23);
            this.ReadButton.TabIndex = 1;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // RealK22Label
            // 
            this.RealK22Label.AutoSize = true;
            this.RealK22Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RealK22Label.Location = new System.Drawing.Point(16, 222);
            this.RealK22Label.Name = "RealK22Label";
            this.RealK22Label.Size = new System.Drawing.Size(66, 17);
            this.RealK22Label.TabIndex = 7;
            this.RealK22Label.Text = "Real K22";
            // 
            // RealK21Label
            // 
            this.RealK21Label.AutoSize = true;
            this.RealK21Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RealK21Label.Location = new System.Drawing.Point(16, 196);
            this.RealK21Label.Name = "RealK21Label";
            this.RealK21Label.Size = new System.Drawing.Size(66, 17);
            this.RealK21Label.TabIndex = 5;
            this.RealK21Label.Text = "Real K21";
            // 
            // RealK12Label
            // 
            this.RealK12Label.AutoSize = true;
            this.RealK12Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RealK12Label.Location = new System.Drawing.Point(16, 170);
            this.RealK12Label.Name = "RealK12Label";
            this.RealK12Label.Size = new System.Drawing.Size(66, 17);
            this.RealK12Label.TabIndex = 3;
            this.RealK12Label.Text = "Real K12";
            // 
            // RealK11Label
            // 
            this.RealK11Label.AutoSize = true;
            this.RealK11Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RealK11Label.Location = new System.Drawing.Point(16, 144);
            this.RealK11Label.Name = "RealK11Label";
            this.RealK11Label.Size = new System.Drawing.Size(66, 17);
            this.RealK11Label.TabIndex = 1;
            this.RealK11Label.Text = "Real K11";
            // 
            // PinSelectNumUpDown
            // 
            this.PinSelectNumUpDown.Location = new System.Drawing.Point(119, 110);
            this.PinSelectNumUpDown.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.PinSelectNumUpDown.MonitorModeDependent = false;
            this.PinSelectNumUpDown.Name = "PinSelectNumUpDown";
            this.PinSelectNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.PinSelectNumUpDown.Size = new System.Drawing.Size(50, 22);
            this.PinSelectNumUpDown.TabIndex = 35;
            this.PinSelectNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.PinSelectNumUpDown.ValueChanged += new System.EventHandler(this.PinSelectNumUpDown_ValueChanged);
            // 
            // PinSelectLabel
            // 
            this.PinSelectLabel.AutoSize = true;
            this.PinSelectLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PinSelectLabel.Location = new System.Drawing.Point(16, 112);
            this.PinSelectLabel.Name = "PinSelectLabel";
            this.PinSelectLabel.Size = new System.Drawing.Size(73, 17);
            this.PinSelectLabel.TabIndex = 34;
            this.PinSelectLabel.Text = "PIN Select";
            // 
            // MeasurementCorrectionFactorsDynamicPinControl
            // 
            this.ControlName = "MeasurementCorrectionFactors";
            this.Controls.Add(this.MeasurementCorrectionFactorsGroupBox);
            this.Name = "MeasurementCorrectionFactorsDynamicPinControl";
            this.Size = new System.Drawing.Size(275, 382);
            this.MeasurementCorrectionFactorsGroupBox.ResumeLayout(false);
            this.MeasurementCorrectionFactorsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReacK22NumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReacK21NumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReacK12NumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReacK11NumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RealK22NumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RealK21NumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RealK12NumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RealK11NumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PinSelectNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
