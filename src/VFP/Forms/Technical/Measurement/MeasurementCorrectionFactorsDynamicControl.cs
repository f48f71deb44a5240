/*
 * Shows the eight signed coefficients of one device correction matrix, with source, destination
 * and matrix selectors, and moves them to and from the device through Read and Send. A successful
 * device call updates a cache of selections and coefficients. Each change handler compares its own
 * control against that cache to set a bold or regular font, then calls CheckFieldValues to
 * recompute the Read and Send button emphasis. A bold Send marks state that a click would write,
 * and a bold Read marks a selection that differs from what was last read. Each combo change is
 * also stored in the workspace Settings, and ParseWorkspaceDynamicSettings restores those values
 * through the same handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VFP.Forms.Technical.Measurement
{
    /// <summary>
    /// Settings panel that reads and writes the eight real and reactive K coefficients of one
    /// correction matrix. Bold fonts mark selections or values that differ from what was last read
    /// or sent.
    /// </summary>
    public class MeasurementCorrectionFactorsDynamicControl : VFP.Forms.BaseControls.AECustomSettingsBaseUserControl, ITechnicalPageControl
    {
        #region Properties

        /// <summary>
        /// Filled once in the constructor from the device's matrix list. It pairs each matrix
        /// identifier with the combo item index that was returned when its name was added.
        /// </summary>
        protected Map<byte, int> MatrixToIndex { get; set; } = new Map<byte, int>();

        #endregion

        #region Variables

        /// <summary>
        /// Only the device constructor assigns this. Read and Send dereference it, so they need an
        /// instance built with a device.
        /// </summary>
        private IMeasurementCorrectionFactorsDynamic device;

        /// <summary>
        /// Source and matrix of the last successful Read. CheckFieldValues compares the current
        /// selections against these to bold the Read button.
        /// </summary>
        protected byte currentSource;
        /// <summary>
        /// Destination of the last successful Send, or the source of the last successful Read, whose
        /// values the fields then hold. Until then it keeps its default of zero, which matches combo
        /// index 0.
        /// </summary>
        protected byte currentDestination;
        /// <summary>
        /// Holds the matrix combo position, not the device identifier, so it compares directly with
        /// MatrixComboBox.SelectedIndex. Send also overwrites it after a successful write, which
        /// moves the Read baseline too.
        /// </summary>
        protected byte currentMatrix;

        /// <summary>
        /// Last values confirmed by the device, either read or successfully sent. Each
        /// NumericUpDown is bold while its value differs from its field here.
        /// </summary>
        protected short currentRealK11;
        /// <summary>
        /// These start at zero, as do the NumericUpDown values set in InitializeComponent, so no
        /// coefficient box is bold before the first read or send.
        /// </summary>
        protected short currentRealK12;
        protected short currentRealK21;
        protected short currentRealK22;
        protected short currentReacK11;
        protected short currentReacK12;
        protected short currentReacK21;
        protected short currentReacK22;

        #endregion

        /// <summary>
        /// Builds only the layout. No device or matrix list is attached and no combo has a
        /// selection, so every SelectedIndex is -1 and both Read and Send return at their first
        /// guard.
        /// </summary>
        public MeasurementCorrectionFactorsDynamicControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Combo indices are set before the matrix items exist. This is because setting an index
        /// raises SelectedIndexChanged, which runs CheckFieldValues. The matrix handler returns
        /// early while no matrix is selected.
        /// </summary>
        public MeasurementCorrectionFactorsDynamicControl(IMeasurementCorrectionFactorsDynamic _device)
        {
            InitializeComponent();
            device = _device;
            // Trace: here Source and Matrix are still -1, so CheckFieldValues bolds Read
            // (currentSource 0 against -1) and leaves Send regular. Read turns regular only once
            // Matrix is set to 0 below, when the selections match the default currentSource and
            // currentMatrix of zero.
            DestinationComboBox.SelectedIndex = 0;
            SourceComboBox.SelectedIndex = 0;
            // Items are added in device order, so combo index N is the Nth tuple.
            // MatrixComboBox.SelectedIndex = 0 below needs at least one entry; an empty list
            // leaves no item to select.
            foreach (Tuple<byte, string> m in device.CorrectionMatrices)
            {
                // Items.Add returns the new item's position, and that position is what the
                // handlers compare and what the workspace stores for the matrix.
                int idx = MatrixComboBox.Items.Add(m.Item2);
                // Keyed by the device's identifier. Read and Send later go from the selected
                // position back to that identifier.
                MatrixToIndex[m.Item1] = idx;
            }
            // Selecting fires the matrix handler, which stores "0" under the Matrix key. Its
            // CheckFieldValues call finds every selection equal to the cache and clears the Read
            // emphasis left by the earlier assignments.
            MatrixComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Stored indices come back as strings. Any parse failure, or a value out of range for the
        /// combo, falls back to index 0 through the catch. A missing key also resets to 0.
        /// </summary>
        public override void ParseWorkspaceDynamicSettings(VFP.Workspace.WorkspaceDynamicSettings settings)
        {
            base.ParseWorkspaceDynamicSettings(settings);
            // A stored "-1" parses without error and is a legal SelectedIndex, so it clears the
            // selection instead of falling back to 0. Read then returns at its guard until a
            // source is chosen.
            if (settings.ValueKeys.Contains("Source"))
            {
                // Assigning SelectedIndex fires the change handler, which writes the value
                // straight back into Settings and refreshes the bold state.
                try { SourceComboBox.SelectedIndex = int.Parse(settings.Values["Source"]); }
                catch { SourceComboBox.SelectedIndex = 0; }
            }
            else SourceComboBox.SelectedIndex = 0;
            if (settings.ValueKeys.Contains("Destination"))
            {
                // Example: a stored "1" selects EEPROM. A stored "7" lies outside the two-item
                // list, so the assignment throws and the catch selects RAM.
                try { DestinationComboBox.SelectedIndex = int.Parse(settings.Values["Destination"]); }
                catch { DestinationComboBox.SelectedIndex = 0; }
            }
            else DestinationComboBox.SelectedIndex = 0;
            if (settings.ValueKeys.Contains("Matrix"))
            {
                // The stored number is a position in the device's matrix list. It picks the same
                // matrix only if the device lists its matrices in the same order as when the value
                // was saved.
                try { MatrixComboBox.SelectedIndex = int.Parse(settings.Values["Matrix"]); }
                catch { MatrixComboBox.SelectedIndex = 0; }
            }
            else MatrixComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Loads the selected matrix from the chosen memory (index 0 RAM, 1 EEPROM in the designer
        /// list). Controls and the cached values are updated only when the device call returns 0.
        /// On any other result everything stays as it was.
        /// </summary>
        public virtual void Read()
        {
            // Destination is not checked here, since reading needs only a memory and a matrix.
            if (SourceComboBox.SelectedIndex < 0 || MatrixComboBox.SelectedIndex < 0)
                return;
            // The ref arguments are written directly into the cached fields. The NumericUpDown
            // assignments below then see equal values and leave their fonts regular.
            if (device.GetMeasurementCorrectionFactors((byte)SourceComboBox.SelectedIndex, MatrixToIndex[MatrixComboBox.SelectedIndex],
                    ref currentRealK11, ref currentRealK12, ref currentRealK21, ref currentRealK22,
                    ref currentReacK11, ref currentReacK12, ref currentReacK21, ref currentReacK22) == 0)
            {
                // Each assignment raises ValueChanged, so CheckFieldValues runs once per box while
                // currentSource, currentMatrix and currentDestination still hold the old
                // selection. Whatever Read or Send emphasis those calls set is overwritten by the
                // explicit font assignments further down.
                RealK11NumUpDown.Value = currentRealK11;
                RealK12NumUpDown.Value = currentRealK12;
                RealK21NumUpDown.Value = currentRealK21;
                RealK22NumUpDown.Value = currentRealK22;
                ReacK11NumUpDown.Value = currentReacK11;
                ReacK12NumUpDown.Value = currentReacK12;
                ReacK21NumUpDown.Value = currentReacK21;
                ReacK22NumUpDown.Value = currentReacK22;
                // Recorded only after a successful read. This way a failed read keeps the Read
                // button bold against the previous state.
                currentSource = (byte)SourceComboBox.SelectedIndex;
                currentMatrix = (byte)MatrixComboBox.SelectedIndex;
                // Assigning the field raises no combo event, so the Destination font is set
                // explicitly in the branch below.
                currentDestination = currentSource;
                // Source and matrix now match their cached values, so Read and both selectors lose
                // their emphasis.
                ReadButton.Font = new Font(ReadButton.Font, FontStyle.Regular);
                SourceComboBox.Font = new Font(SourceComboBox.Font, FontStyle.Regular);
                MatrixComboBox.Font = new Font(MatrixComboBox.Font, FontStyle.Regular);
                // Values read from one memory but targeting the other are not yet in that memory.
                // Send is bolded to show they still need writing there.
                if (DestinationComboBox.SelectedIndex != currentSource)
                {
                    // Example: reading RAM (0) while Destination shows EEPROM (1) gives 1 != 0, so
                    // Send and Destination turn bold.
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
        /// Writes only when some value, the destination or the matrix differs from the last
        /// confirmed state. Pressing Send again with nothing changed makes no device call.
        /// </summary>
        protected virtual void Send()
        {
            if (MatrixComboBox.SelectedIndex < 0)
                return;
            // The selected combo position is turned back into the device's matrix identifier
            // through the map filled in the constructor.
            byte matrixIndex = MatrixToIndex[MatrixComboBox.SelectedIndex];
            // With no destination selected the method ends here without a device call or any font
            // change.
            if (DestinationComboBox.SelectedIndex >= 0)
            {
                // Same condition as in CheckFieldValues, so a bold Send means this branch will
                // run. Example: after reading RAM matrix 0 and switching Destination to EEPROM,
                // currentDestination is 0 against index 1, so the unchanged values are written to
                // EEPROM. With Destination back on RAM and nothing edited, no call is made.
                if (currentRealK11 != RealK11NumUpDown.Value ||
                    currentRealK12 != RealK12NumUpDown.Value ||
                    currentRealK21 != RealK21NumUpDown.Value ||
                    currentRealK22 != RealK22NumUpDown.Value ||
                    currentReacK11 != ReacK11NumUpDown.Value ||
                    currentReacK12 != ReacK12NumUpDown.Value ||
                    currentReacK21 != ReacK21NumUpDown.Value ||
                    currentReacK22 != ReacK22NumUpDown.Value ||
                    currentDestination != DestinationComboBox.SelectedIndex ||
                    currentMatrix != MatrixComboBox.SelectedIndex)
                {
                    // The decimal-to-Int16 casts cannot overflow, because every NumericUpDown is
                    // limited to -32767..32767 in InitializeComponent.
                    if (device.SetMeasurementCorrectionFactors((byte)DestinationComboBox.SelectedIndex, matrixIndex,
                            (Int16)RealK11NumUpDown.Value, (Int16)RealK12NumUpDown.Value, (Int16)RealK21NumUpDown.Value, (Int16)RealK22NumUpDown.Value,
                            (Int16)ReacK11NumUpDown.Value, (Int16)ReacK12NumUpDown.Value, (Int16)ReacK21NumUpDown.Value, (Int16)ReacK22NumUpDown.Value) == 0)
                    {
                        // Each cached value is updated together with its font, so the bold markers
                        // clear only for a write the device accepted.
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
                        // From here on CheckFieldValues treats this memory as the baseline
                        // destination until the next Read or Send.
                        currentDestination = (byte)DestinationComboBox.SelectedIndex;
                        DestinationComboBox.Font = new Font(DestinationComboBox.Font, FontStyle.Regular);
                        currentMatrix = (byte)MatrixComboBox.SelectedIndex;
                        MatrixComboBox.Font = new Font(MatrixComboBox.Font, FontStyle.Regular);
                        // Every compared value now matches the cache, so Send's emphasis is
                        // cleared directly rather than through CheckFieldValues.
                        SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
                        // After writing to a memory other than the read source, the read source no
                        // longer reflects what was sent. Read and Source are bolded to prompt a
                        // re-read.
                        if (DestinationComboBox.SelectedIndex != currentSource)
                        {
                            ReadButton.Font = new Font(ReadButton.Font, FontStyle.Bold);
                            SourceComboBox.Font = new Font(SourceComboBox.Font, FontStyle.Bold);
                            DestinationComboBox.Font = new Font(DestinationComboBox.Font, FontStyle.Regular);
                            MatrixComboBox.Font = new Font(MatrixComboBox.Font, FontStyle.Regular);
                        }
                        else
                        {
                            // Destination equals the last read source, so that memory now holds
                            // the values shown and a re-read would return them unchanged.
                            ReadButton.Font = new Font(ReadButton.Font, FontStyle.Regular);
                            SourceComboBox.Font = new Font(SourceComboBox.Font, FontStyle.Regular);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes the Send and Read button emphasis from all fields. Each ValueChanged and
        /// SelectedIndexChanged handler calls it after setting its own control's font.
        /// </summary>
        protected virtual void CheckFieldValues()
        {
            // With no destination or matrix selected nothing can be sent, so Send stays regular.
            if (DestinationComboBox.SelectedIndex >= 0 && MatrixComboBox.SelectedIndex >= 0)
            {
                // Keep this list identical to the one in Send. If a comparison is added to one and
                // not the other, a bold Send no longer predicts whether a click writes.
                if (currentRealK11 != RealK11NumUpDown.Value ||
                    currentRealK12 != RealK12NumUpDown.Value ||
                    currentRealK21 != RealK21NumUpDown.Value ||
                    currentRealK22 != RealK22NumUpDown.Value ||
                    currentReacK11 != ReacK11NumUpDown.Value ||
                    currentReacK12 != ReacK12NumUpDown.Value ||
                    currentReacK21 != ReacK21NumUpDown.Value ||
                    currentReacK22 != ReacK22NumUpDown.Value ||
                    currentDestination != DestinationComboBox.SelectedIndex ||
                    currentMatrix != MatrixComboBox.SelectedIndex)
                {
                    SendButton.Font = new Font(SendButton.Font, FontStyle.Bold);
                }
                else SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
            }
            else SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
            // Read is bold whenever the source or matrix selection differs from what was last
            // read.
            if (currentSource != SourceComboBox.SelectedIndex || currentMatrix != MatrixComboBox.SelectedIndex)
            {
                // Example: after reading RAM (source 0), choosing EEPROM gives 0 != 1, so Read
                // turns bold. Choosing RAM again makes it regular.
                ReadButton.Font = new Font(ReadButton.Font, FontStyle.Bold);
            }
            else
            {
                ReadButton.Font = new Font(ReadButton.Font, FontStyle.Regular);
            }
        }

        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            // A failed read changes no fonts, so a bold Read stays bold.
            Read();
        }

        protected virtual void RealK11NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The short field is widened to decimal for the comparison. Example: with
            // currentRealK11 at 100, typing 101 bolds the box, and typing 100 again makes it
            // regular.
            if (currentRealK11 != RealK11NumUpDown.Value)
                RealK11NumUpDown.Font = new Font(RealK11NumUpDown.Font, FontStyle.Bold);
            else RealK11NumUpDown.Font = new Font(RealK11NumUpDown.Font, FontStyle.Regular);
            CheckFieldValues();
        }

        /// <summary>
        /// The remaining seven coefficient handlers repeat the RealK11 pattern, each against its
        /// own cached field and box.
        /// </summary>
        protected virtual void RealK12NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentRealK12 != RealK12NumUpDown.Value)
                RealK12NumUpDown.Font = new Font(RealK12NumUpDown.Font, FontStyle.Bold);
            else RealK12NumUpDown.Font = new Font(RealK12NumUpDown.Font, FontStyle.Regular);
            CheckFieldValues();
        }

        protected virtual void RealK21NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentRealK21 != RealK21NumUpDown.Value)
                RealK21NumUpDown.Font = new Font(RealK21NumUpDown.Font, FontStyle.Bold);
            else RealK21NumUpDown.Font = new Font(RealK21NumUpDown.Font, FontStyle.Regular);
            CheckFieldValues();
        }

        protected virtual void RealK22NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentRealK22 != RealK22NumUpDown.Value)
                RealK22NumUpDown.Font = new Font(RealK22NumUpDown.Font, FontStyle.Bold);
            else RealK22NumUpDown.Font = new Font(RealK22NumUpDown.Font, FontStyle.Regular);
            CheckFieldValues();
        }

        protected virtual void ReacK11NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentReacK11 != ReacK11NumUpDown.Value)
                ReacK11NumUpDown.Font = new Font(ReacK11NumUpDown.Font, FontStyle.Bold);
            else ReacK11NumUpDown.Font = new Font(ReacK11NumUpDown.Font, FontStyle.Regular);
            CheckFieldValues();
        }

        protected virtual void ReacK12NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentReacK12 != ReacK12NumUpDown.Value)
                ReacK12NumUpDown.Font = new Font(ReacK12NumUpDown.Font, FontStyle.Bold);
            else ReacK12NumUpDown.Font = new Font(ReacK12NumUpDown.Font, FontStyle.Regular);
            CheckFieldValues();
        }

        protected virtual void ReacK21NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentReacK21 != ReacK21NumUpDown.Value)
                ReacK21NumUpDown.Font = new Font(ReacK21NumUpDown.Font, FontStyle.Bold);
            else ReacK21NumUpDown.Font = new Font(ReacK21NumUpDown.Font, FontStyle.Regular);
            CheckFieldValues();
        }

        protected virtual void ReacK22NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentReacK22 != ReacK22NumUpDown.Value)
                ReacK22NumUpDown.Font = new Font(ReacK22NumUpDown.Font, FontStyle.Bold);
            else ReacK22NumUpDown.Font = new Font(ReacK22NumUpDown.Font, FontStyle.Regular);
            CheckFieldValues();
        }

        /// <summary>
        /// Saves the new index to the workspace on every change, including changes made while
        /// restoring settings. The -1 argument is passed as the other handlers pass it.
        /// </summary>
        protected virtual void SourceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Bold marks a source other than the one last read from.
            if (currentSource != SourceComboBox.SelectedIndex)
                SourceComboBox.Font = new Font(SourceComboBox.Font, FontStyle.Bold);
            else SourceComboBox.Font = new Font(SourceComboBox.Font, FontStyle.Regular);
            Settings.SetValue("Source", SourceComboBox.SelectedIndex.ToString(), -1);
            CheckFieldValues();
        }

        protected virtual void DestinationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Compared against currentDestination, which Read sets to its source and Send sets to
            // its target. The box is therefore regular while it names the memory whose contents
            // match the fields.
            if (currentDestination != DestinationComboBox.SelectedIndex)
                DestinationComboBox.Font = new Font(DestinationComboBox.Font, FontStyle.Bold);
            else DestinationComboBox.Font = new Font(DestinationComboBox.Font, FontStyle.Regular);
            // Stored even when the value equals the cached destination, so the workspace follows
            // the visible selection on every change.
            Settings.SetValue("Destination", DestinationComboBox.SelectedIndex.ToString(), -1);
            CheckFieldValues();
        }

        /// <summary>
        /// SelectedIndex is -1 while the matrix list is empty or cleared. The early return skips
        /// the lookup and avoids storing -1 in the workspace.
        /// </summary>
        protected virtual void MatrixComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MatrixComboBox.SelectedIndex < 0)
                return;
            if (currentMatrix != MatrixComboBox.SelectedIndex)
                MatrixComboBox.Font = new Font(MatrixComboBox.Font, FontStyle.Bold);
            else MatrixComboBox.Font = new Font(MatrixComboBox.Font, FontStyle.Regular);
            Settings.SetValue("Matrix", MatrixComboBox.SelectedIndex.ToString(), -1);
            CheckFieldValues();
        }

        /// <summary>
        /// Send itself decides whether a device call is needed, so repeated clicks with nothing
        /// changed are harmless.
        /// </summary>
        protected virtual void SendButton_Click(object sender, EventArgs e)
        {
            Send();
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal and only if it exists, then
        /// lets the base class release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Controls built by InitializeComponent. They are protected so that derived panels
        /// overriding Read, Send or the handlers can reach them.
        /// </summary>
        protected VFP.Forms.BaseControls.AEGroupBox MeasurementCorrectionFactorsGroupBox;
        protected VFP.Forms.BaseControls.AEButton ReadButton;
        protected VFP.Forms.BaseControls.AELabel RealK22Label;
        protected VFP.Forms.BaseControls.AELabel RealK21Label;
        protected VFP.Forms.BaseControls.AELabel RealK12Label;
        protected VFP.Forms.BaseControls.AELabel RealK11Label;
        protected VFP.Forms.BaseControls.AEComboBox SourceComboBox;
        protected VFP.Forms.BaseControls.AELabel SourceLabel;
        protected VFP.Forms.BaseControls.AEButton SendButton;
        protected VFP.Forms.BaseControls.AELabel ReacK22Label;
        protected VFP.Forms.BaseControls.AELabel ReacK21Label;
        protected VFP.Forms.BaseControls.AELabel ReacK12Label;
        protected VFP.Forms.BaseControls.AELabel ReacK11Label;
        protected VFP.Forms.BaseControls.AELabel MatrixLabel;
        protected VFP.Forms.BaseControls.AELabel DestinationLabel;
        protected VFP.Forms.BaseControls.AEComboBox MatrixComboBox;
        protected VFP.Forms.BaseControls.AEComboBox DestinationComboBox;
        protected VFP.Forms.BaseControls.AENumericUpDown ReacK22NumUpDown;
        protected VFP.Forms.BaseControls.AENumericUpDown ReacK21NumUpDown;
        protected VFP.Forms.BaseControls.AENumericUpDown ReacK12NumUpDown;
        protected VFP.Forms.BaseControls.AENumericUpDown ReacK11NumUpDown;
        protected VFP.Forms.BaseControls.AENumericUpDown RealK22NumUpDown;
        protected VFP.Forms.BaseControls.AENumericUpDown RealK21NumUpDown;
        protected VFP.Forms.BaseControls.AENumericUpDown RealK12NumUpDown;
        protected VFP.Forms.BaseControls.AENumericUpDown RealK11NumUpDown;

        /// <summary>
        /// All eight coefficient boxes are bounded to -32767..32767. The Minimum constructor sets
        /// the decimal sign bit on 32767. Both combos list RAM then EEPROM, so index 0 means RAM
        /// and 1 means EEPROM wherever an index is cast to byte for the device.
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
            this.MeasurementCorrectionFactorsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReacK22NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReacK21NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReacK12NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReacK11NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RealK22NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RealK21NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RealK12NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RealK11NumUpDown)).BeginInit();
            this.SuspendLayout();
            // MeasurementCorrectionFactorsGroupBox
            this.MeasurementCorrectionFactorsGroupBox.BorderWidth = 1F;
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
            this.MeasurementCorrectionFactorsGroupBox.Size = new System.Drawing.Size(275, 350);
            this.MeasurementCorrectionFactorsGroupBox.TabIndex = 0;
            this.MeasurementCorrectionFactorsGroupBox.TabStop = false;
            this.MeasurementCorrectionFactorsGroupBox.Text = "Measurement Correction Factors";
            // ReacK22NumUpDown
            this.ReacK22NumUpDown.Location = new System.Drawing.Point(119, 291);
            this.ReacK22NumUpDown.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.ReacK22NumUpDown.Minimum = new decimal(new int[] { 32767, 0, 0, -2147483648 });
            this.ReacK22NumUpDown.MonitorModeDependent = false;
            this.ReacK22NumUpDown.Name = "ReacK22NumUpDown";
            this.ReacK22NumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.ReacK22NumUpDown.Size = new System.Drawing.Size(98, 20);
            this.ReacK22NumUpDown.TabIndex = 33;
            this.ReacK22NumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.ReacK22NumUpDown.ValueChanged += new System.EventHandler(this.ReacK22NumUpDown_ValueChanged);
            // ReacK21NumUpDown
            this.ReacK21NumUpDown.Location = new System.Drawing.Point(119, 265);
            this.ReacK21NumUpDown.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.ReacK21NumUpDown.Minimum = new decimal(new int[] { 32767, 0, 0, -2147483648 });
            this.ReacK21NumUpDown.MonitorModeDependent = false;
            this.ReacK21NumUpDown.Name = "ReacK21NumUpDown";
            this.ReacK21NumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.ReacK21NumUpDown.Size = new System.Drawing.Size(98, 20);
            this.ReacK21NumUpDown.TabIndex = 32;
            this.ReacK21NumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.ReacK21NumUpDown.ValueChanged += new System.EventHandler(this.ReacK21NumUpDown_ValueChanged);
            // ReacK12NumUpDown
            this.ReacK12NumUpDown.Location = new System.Drawing.Point(119, 239);
            this.ReacK12NumUpDown.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.ReacK12NumUpDown.Minimum = new decimal(new int[] { 32767, 0, 0, -2147483648 });
            this.ReacK12NumUpDown.MonitorModeDependent = false;
            this.ReacK12NumUpDown.Name = "ReacK12NumUpDown";
            this.ReacK12NumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.ReacK12NumUpDown.Size = new System.Drawing.Size(98, 20);
            this.ReacK12NumUpDown.TabIndex = 31;
            this.ReacK12NumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.ReacK12NumUpDown.ValueChanged += new System.EventHandler(this.ReacK12NumUpDown_ValueChanged);
            // ReacK11NumUpDown
            this.ReacK11NumUpDown.Location = new System.Drawing.Point(119, 213);
            this.ReacK11NumUpDown.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.ReacK11NumUpDown.Minimum = new decimal(new int[] { 32767, 0, 0, -2147483648 });
            this.ReacK11NumUpDown.MonitorModeDependent = false;
            this.ReacK11NumUpDown.Name = "ReacK11NumUpDown";
            this.ReacK11NumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.ReacK11NumUpDown.Size = new System.Drawing.Size(98, 20);
            this.ReacK11NumUpDown.TabIndex = 30;
            this.ReacK11NumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.ReacK11NumUpDown.ValueChanged += new System.EventHandler(this.ReacK11NumUpDown_ValueChanged);
            // RealK22NumUpDown
            this.RealK22NumUpDown.Location = new System.Drawing.Point(119, 187);
            this.RealK22NumUpDown.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.RealK22NumUpDown.Minimum = new decimal(new int[] { 32767, 0, 0, -2147483648 });
            this.RealK22NumUpDown.MonitorModeDependent = false;
            this.RealK22NumUpDown.Name = "RealK22NumUpDown";
            this.RealK22NumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.RealK22NumUpDown.Size = new System.Drawing.Size(98, 20);
            this.RealK22NumUpDown.TabIndex = 29;
            this.RealK22NumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.RealK22NumUpDown.ValueChanged += new System.EventHandler(this.RealK22NumUpDown_ValueChanged);
            // RealK21NumUpDown
            this.RealK21NumUpDown.Location = new System.Drawing.Point(119, 161);
            this.RealK21NumUpDown.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.RealK21NumUpDown.Minimum = new decimal(new int[] { 32767, 0, 0, -2147483648 });
            this.RealK21NumUpDown.MonitorModeDependent = false;
            this.RealK21NumUpDown.Name = "RealK21NumUpDown";
            this.RealK21NumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.RealK21NumUpDown.Size = new System.Drawing.Size(98, 20);
            this.RealK21NumUpDown.TabIndex = 28;
            this.RealK21NumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.RealK21NumUpDown.ValueChanged += new System.EventHandler(this.RealK21NumUpDown_ValueChanged);
            // RealK12NumUpDown
            this.RealK12NumUpDown.Location = new System.Drawing.Point(119, 135);
            this.RealK12NumUpDown.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.RealK12NumUpDown.Minimum = new decimal(new int[] { 32767, 0, 0, -2147483648 });
            this.RealK12NumUpDown.MonitorModeDependent = false;
            this.RealK12NumUpDown.Name = "RealK12NumUpDown";
            this.RealK12NumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.RealK12NumUpDown.Size = new System.Drawing.Size(98, 20);
            this.RealK12NumUpDown.TabIndex = 27;
            this.RealK12NumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.RealK12NumUpDown.ValueChanged += new System.EventHandler(this.RealK12NumUpDown_ValueChanged);
            // RealK11NumUpDown
            this.RealK11NumUpDown.Location = new System.Drawing.Point(119, 109);
            this.RealK11NumUpDown.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.RealK11NumUpDown.Minimum = new decimal(new int[] { 32767, 0, 0, -2147483648 });
            this.RealK11NumUpDown.MonitorModeDependent = false;
            this.RealK11NumUpDown.Name = "RealK11NumUpDown";
            this.RealK11NumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.RealK11NumUpDown.Size = new System.Drawing.Size(98, 20);
            this.RealK11NumUpDown.TabIndex = 26;
            this.RealK11NumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.RealK11NumUpDown.ValueChanged += new System.EventHandler(this.RealK11NumUpDown_ValueChanged);
            // SendButton
            this.SendButton.Location = new System.Drawing.Point(194, 321);
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new System.Drawing.Size(75, 23);
            this.SendButton.TabIndex = 25;
            this.SendButton.Text = "Send";
            this.SendButton.UseVisualStyleBackColor = false;
            this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
            // ReacK22Label
            this.ReacK22Label.AutoSize = true;
            this.ReacK22Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ReacK22Label.Location = new System.Drawing.Point(16, 293);
            this.ReacK22Label.Name = "ReacK22Label";
            this.ReacK22Label.Size = new System.Drawing.Size(55, 13);
            this.ReacK22Label.TabIndex = 23;
            this.ReacK22Label.Text = "Reac K22";
            // ReacK21Label
            this.ReacK21Label.AutoSize = true;
            this.ReacK21Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ReacK21Label.Location = new System.Drawing.Point(16, 267);
            this.ReacK21Label.Name = "ReacK21Label";
            this.ReacK21Label.Size = new System.Drawing.Size(55, 13);
            this.ReacK21Label.TabIndex = 21;
            this.ReacK21Label.Text = "Reac K21";
            // ReacK12Label
            this.ReacK12Label.AutoSize = true;
            this.ReacK12Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ReacK12Label.Location = new System.Drawing.Point(16, 241);
            this.ReacK12Label.Name = "ReacK12Label";
            this.ReacK12Label.Size = new System.Drawing.Size(55, 13);
            this.ReacK12Label.TabIndex = 19;
            this.ReacK12Label.Text = "Reac K12";
            // ReacK11Label
            this.ReacK11Label.AutoSize = true;
            this.ReacK11Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ReacK11Label.Location = new System.Drawing.Point(16, 215);
            this.ReacK11Label.Name = "ReacK11Label";
            this.ReacK11Label.Size = new System.Drawing.Size(55, 13);
            this.ReacK11Label.TabIndex = 17;
            this.ReacK11Label.Text = "Reac K11";
            // MatrixLabel
            this.MatrixLabel.AutoSize = true;
            this.MatrixLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MatrixLabel.Location = new System.Drawing.Point(16, 84);
            this.MatrixLabel.Name = "MatrixLabel";
            this.MatrixLabel.Size = new System.Drawing.Size(35, 13);
            this.MatrixLabel.TabIndex = 16;
            this.MatrixLabel.Text = "Matrix";
            // DestinationLabel
            this.DestinationLabel.AutoSize = true;
            this.DestinationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DestinationLabel.Location = new System.Drawing.Point(16, 57);
            this.DestinationLabel.Name = "DestinationLabel";
            this.DestinationLabel.Size = new System.Drawing.Size(60, 13);
            this.DestinationLabel.TabIndex = 15;
            this.DestinationLabel.Text = "Destination";
            // MatrixComboBox
            this.MatrixComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MatrixComboBox.FormattingEnabled = true;
            this.MatrixComboBox.Location = new System.Drawing.Point(119, 81);
            this.MatrixComboBox.Name = "MatrixComboBox";
            this.MatrixComboBox.Size = new System.Drawing.Size(150, 21);
            this.MatrixComboBox.TabIndex = 14;
            this.MatrixComboBox.SelectedIndexChanged += new System.EventHandler(this.MatrixComboBox_SelectedIndexChanged);
            // DestinationComboBox
            this.DestinationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DestinationComboBox.FormattingEnabled = true;
            this.DestinationComboBox.Items.AddRange(new object[] {
            "RAM",
            "EEPROM"});
            this.DestinationComboBox.Location = new System.Drawing.Point(119, 54);
            this.DestinationComboBox.Name = "DestinationComboBox";
            this.DestinationComboBox.Size = new System.Drawing.Size(150, 21);
            this.DestinationComboBox.TabIndex = 13;
            this.DestinationComboBox.SelectedIndexChanged += new System.EventHandler(this.DestinationComboBox_SelectedIndexChanged);
            // SourceComboBox
            this.SourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SourceComboBox.FormattingEnabled = true;
            this.SourceComboBox.Items.AddRange(new object[] {
            "RAM",
            "EEPROM"});
            this.SourceComboBox.Location = new System.Drawing.Point(119, 27);
            this.SourceComboBox.Name = "SourceComboBox";
            this.SourceComboBox.Size = new System.Drawing.Size(150, 21);
            this.SourceComboBox.TabIndex = 12;
            this.SourceComboBox.SelectedIndexChanged += new System.EventHandler(this.SourceComboBox_SelectedIndexChanged);
            // SourceLabel
            this.SourceLabel.AutoSize = true;
            this.SourceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SourceLabel.Location = new System.Drawing.Point(16, 30);
            this.SourceLabel.Name = "SourceLabel";
            this.SourceLabel.Size = new System.Drawing.Size(41, 13);
            this.SourceLabel.TabIndex = 11;
            this.SourceLabel.Text = "Source";
            // ReadButton
            this.ReadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ReadButton.Location = new System.Drawing.Point(113, 321);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(75, 23);
            this.ReadButton.TabIndex = 1;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // RealK22Label
            this.RealK22Label.AutoSize = true;
            this.RealK22Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RealK22Label.Location = new System.Drawing.Point(16, 189);
            this.RealK22Label.Name = "RealK22Label";
            this.RealK22Label.Size = new System.Drawing.Size(51, 13);
            this.RealK22Label.TabIndex = 7;
            this.RealK22Label.Text = "Real K22";
            // RealK21Label
            this.RealK21Label.AutoSize = true;
            this.RealK21Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RealK21Label.Location = new System.Drawing.Point(16, 163);
            this.RealK21Label.Name = "RealK21Label";
            this.RealK21Label.Size = new System.Drawing.Size(51, 13);
            this.RealK21Label.TabIndex = 5;
            this.RealK21Label.Text = "Real K21";
            // RealK12Label
            this.RealK12Label.AutoSize = true;
            this.RealK12Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RealK12Label.Location = new System.Drawing.Point(16, 137);
            this.RealK12Label.Name = "RealK12Label";
            this.RealK12Label.Size = new System.Drawing.Size(51, 13);
            this.RealK12Label.TabIndex = 3;
            this.RealK12Label.Text = "Real K12";
            // RealK11Label
            this.RealK11Label.AutoSize = true;
            this.RealK11Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RealK11Label.Location = new System.Drawing.Point(16, 111);
            this.RealK11Label.Name = "RealK11Label";
            this.RealK11Label.Size = new System.Drawing.Size(51, 13);
            this.RealK11Label.TabIndex = 1;
            this.RealK11Label.Text = "Real K11";
            // MeasurementCorrectionFactorsDynamicControl
            this.ControlName = "MeasurementCorrectionFactors";
            this.Controls.Add(this.MeasurementCorrectionFactorsGroupBox);
            this.Name = "MeasurementCorrectionFactorsDynamicControl";
            this.Size = new System.Drawing.Size(275, 350);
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
            this.ResumeLayout(false);

        }
    }
}
