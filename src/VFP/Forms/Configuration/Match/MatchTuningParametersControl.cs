/*
 * Edits six match tuning settings of a device: five numeric boxes and one Disabled/Enabled combo.
 * Read fills each current* field through an IMatchTuningParameters getter and then writes it into
 * its control. The change handlers compare each control with its field to pick a bold or regular
 * font and raise ValuesUpdated. Send writes back through the matching setters only the settings
 * that differ. The current* fields are the state that all of these share. Before any successful
 * Read they hold 0, so Send and ValuesAreDifferent compare edits against 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Match
{
    /// <summary>
    /// Configuration page for the match tuning settings. Each setting keeps the device value last
    /// read or sent in a current* field. A control is shown in bold while its value differs from
    /// that field.
    /// </summary>
    public class MatchTuningParametersControl : UserControl, IConfigurationPageControl
    {
        /// <summary>
        /// Only the IMatchTuningParameters constructor sets this. After the parameterless
        /// constructor it stays null, so Read and Send need the other constructor.
        /// </summary>
        private IMatchTuningParameters device;
        /// <summary>
        /// Backing delegate for ValuesUpdated. The add accessor below filters duplicates into it,
        /// and OnValuesUpdated invokes it.
        /// </summary>
        protected EventHandler valuesUpdated;
        protected ushort currentTuningWaitTime;
        protected ushort currentRetuningThreshold;
        protected ushort currentMaxTuningCount;
        protected ushort currentIgnitionDetectionThreshold;
        /// <summary>
        /// Holds the combo index itself as the mode value, so it is compared directly with
        /// SelectedIndex and never mapped.
        /// </summary>
        protected ushort currentOptimalFrequencyTuningMode;
        /// <summary>
        /// Kept as uint because GetTuneDelay fills it by ref and SetTuneDelay takes a UInt32.
        /// </summary>
        protected uint currentTuneStartDelay;
        /// <summary>
        /// A handler already in the invocation list is not added again, so subscribing twice still
        /// raises the event only once per update.
        /// </summary>
        public event EventHandler ValuesUpdated
        {
            // Delegate equality matches the same method on the same target, so that pair counts as
            // already present. Adding null changes nothing, because combining a delegate with null
            // leaves it as it was.
            add
            {
                if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
                {
                    valuesUpdated += value;
                }
            }
            // Plain delegate subtraction. Removing a handler that is not in the list leaves the
            // list unchanged.
            remove { valuesUpdated -= value; }
        }
        /// <summary>
        /// True only while Read is writing device values into the controls. Those writes fire the
        /// ValueChanged handlers.
        /// </summary>
        public Boolean ReadFlag { get; set; }
        /// <summary>
        /// Always false here. Derived pages can override it.
        /// </summary>
        public virtual Boolean ReadOnly
        {
            get
            {
                return false;
            }
        }

        private IContainer components;
        protected AEGroupBox MatchTuningParametersGroupBox;
        protected AENumericUpDown TuningWaitTimeNumUpDown;
        protected AELabel TuningWaitTimeLabel;
        protected AENumericUpDown MaxTuningCountNumUpDown;
        protected AELabel MaxTuningCountLabel;
        protected AENumericUpDown RetuningThresholdNumUpDown;
        protected AELabel RetuningThresholdLabel;
        protected AENumericUpDown IgnitionDetectionThresholdNumUpDown;
        protected AELabel IgnitionDetectionThresholdLabel;
        protected AELabel TuneForOptimalFrequencyLabel;
        protected AEComboBox TuneForOptimalFrequencyComboBox;
        protected AENumericUpDown TuneStartDelayNumUpDown;
        protected AELabel TuneStartDelayLabel;

        public MatchTuningParametersControl()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Does not call Read. Until Read runs, the boxes show the designer default of 0 and the
        /// combo has no selection.
        /// </summary>
        public MatchTuningParametersControl(IMatchTuningParameters _device)
        {
            this.InitializeComponent();

            device = _device;
        }

        /// <summary>
        /// Each getter returns 0 on success. Only then is its control updated, so a failed read
        /// leaves that control showing its previous value.
        /// </summary>
        public virtual void Read()
        {
            // Set before any control is written. Handlers raise ValuesUpdated synchronously during
            // those writes, so subscribers reading ReadFlag then see true.
            ReadFlag = true;

            // The cache field is filled before Value is set, so the ValueChanged handler finds
            // them equal and sets the font back to regular.
            if (device.GetMatchTuningWaitTime(out currentTuningWaitTime) == 0)
                TuningWaitTimeNumUpDown.Value = currentTuningWaitTime;

            if (device.GetMatchRetuningThreshold(out currentRetuningThreshold) == 0)
                RetuningThresholdNumUpDown.Value = currentRetuningThreshold;

            if (device.GetMatchMaxTuningCount(out currentMaxTuningCount) == 0)
                MaxTuningCountNumUpDown.Value = currentMaxTuningCount;

            if (device.GetMatchIgnitionDetectionThreshold(out currentIgnitionDetectionThreshold) == 0)
                IgnitionDetectionThresholdNumUpDown.Value = currentIgnitionDetectionThreshold;

            if (device.GetMatchOptimalFrequencyTuneMode(out currentOptimalFrequencyTuningMode) == 0)
                TuneForOptimalFrequencyComboBox.SelectedIndex = currentOptimalFrequencyTuningMode;

            // The tune start delay is a uint passed by ref, unlike the ushort out parameters
            // above.
            if (device.GetTuneDelay(ref currentTuneStartDelay) == 0)
                TuneStartDelayNumUpDown.Value = currentTuneStartDelay;

            // Cleared before the final OnValuesUpdated, so that last notification sees ReadFlag
            // false.
            ReadFlag = false;

            // Raised once after all six settings are read, not once per setting.
            OnValuesUpdated();
        }

        /// <summary>
        /// Only settings that differ from the cache are sent. The cache and font are updated only
        /// when the setter returns 0, so a failed send stays bold and ValuesAreDifferent keeps
        /// returning true.
        /// </summary>
        public virtual void Send()
        {
            // The casts fit the ranges set in the designer. The ushort boxes have a maximum of
            // 65535. The tune start delay maximum, built from {-1,0,0,0}, is 4294967295, which is
            // uint.MaxValue.
            if ((TuningWaitTimeNumUpDown.Value != currentTuningWaitTime) &&
                (device.SetMatchTuningWaitTime((ushort)TuningWaitTimeNumUpDown.Value) == 0))
            {
                // Stores the value that was just sent. Example: Value 1200 against a cached 1000
                // sends 1200, caches 1200 and resets the font.
                currentTuningWaitTime = (ushort)TuningWaitTimeNumUpDown.Value;
                // Set here directly because updating the cache raises no ValueChanged, so the
                // handler would not restore the regular font.
                TuningWaitTimeNumUpDown.Font = new Font(TuningWaitTimeNumUpDown.Font, FontStyle.Regular);
            }

            // Each setting is checked and sent on its own, so a failed setter above does not stop
            // this or later settings from being sent.
            if ((RetuningThresholdNumUpDown.Value != currentRetuningThreshold) &&
                (device.SetMatchRetuningThreshold((ushort)RetuningThresholdNumUpDown.Value) == 0))
            {
                currentRetuningThreshold = (ushort)RetuningThresholdNumUpDown.Value;
                RetuningThresholdNumUpDown.Font = new Font(RetuningThresholdNumUpDown.Font, FontStyle.Regular);
            }

            if ((MaxTuningCountNumUpDown.Value != currentMaxTuningCount) &&
                (device.SetMatchMaxTuningCount((ushort)MaxTuningCountNumUpDown.Value) == 0))
            {
                currentMaxTuningCount = (ushort)MaxTuningCountNumUpDown.Value;
                MaxTuningCountNumUpDown.Font = new Font(MaxTuningCountNumUpDown.Font, FontStyle.Regular);
            }

            if ((IgnitionDetectionThresholdNumUpDown.Value != currentIgnitionDetectionThreshold) &&
                (device.SetMatchIgnitionDetectionThreshold((ushort)IgnitionDetectionThresholdNumUpDown.Value) == 0))
            {
                currentIgnitionDetectionThreshold = (ushort)IgnitionDetectionThresholdNumUpDown.Value;
                IgnitionDetectionThresholdNumUpDown.Font = new Font(IgnitionDetectionThresholdNumUpDown.Font, FontStyle.Regular);
            }

            // SelectedIndex is -1 when nothing is selected. That state is never sent or cast to
            // ushort. The index itself is the mode value: 0 is Disabled and 1 is Enabled.
            if ((TuneForOptimalFrequencyComboBox.SelectedIndex != currentOptimalFrequencyTuningMode) && (TuneForOptimalFrequencyComboBox.SelectedIndex >= 0) &&
                (device.SetMatchOptimalFrequencyTuneMode((ushort)TuneForOptimalFrequencyComboBox.SelectedIndex) == 0))
            {
                // Example: cached 0 and the user picks Enabled, which is index 1. Mode 1 is sent
                // and cached, and the combo returns to regular.
                currentOptimalFrequencyTuningMode = (ushort)TuneForOptimalFrequencyComboBox.SelectedIndex;
                TuneForOptimalFrequencyComboBox.Font = new Font(TuneForOptimalFrequencyComboBox.Font, FontStyle.Regular);
            }

            // The uint field converts to decimal for the comparison, so delays above the ushort
            // range compare exactly.
            if ((TuneStartDelayNumUpDown.Value != currentTuneStartDelay) &&
                (device.SetTuneDelay((UInt32)TuneStartDelayNumUpDown.Value) == 0))
            {
                currentTuneStartDelay = (UInt32)TuneStartDelayNumUpDown.Value;
                TuneStartDelayNumUpDown.Font = new Font(TuneStartDelayNumUpDown.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Uses the same comparisons as Send, including ignoring an empty combo selection. A true
        /// result means Send has something to write.
        /// </summary>
        public Boolean ValuesAreDifferent()
        {
            // Reads only control values and cached fields. It makes no device call and changes no
            // font.
            if ((TuningWaitTimeNumUpDown.Value != currentTuningWaitTime) ||
                (RetuningThresholdNumUpDown.Value != currentRetuningThreshold) ||
                (MaxTuningCountNumUpDown.Value != currentMaxTuningCount) ||
                (IgnitionDetectionThresholdNumUpDown.Value != currentIgnitionDetectionThreshold) ||
                ((TuneForOptimalFrequencyComboBox.SelectedIndex != currentOptimalFrequencyTuningMode) && (TuneForOptimalFrequencyComboBox.SelectedIndex >= 0)) ||
                (TuneStartDelayNumUpDown.Value != currentTuneStartDelay))
            {
                return true;
            }

            return false;
        }
        #region Event Handling
        /// <summary>
        /// Called once at the end of Read and from every change handler below, with this page as
        /// sender.
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            if (valuesUpdated != null)
                valuesUpdated(this, EventArgs.Empty);
        }

        /// <summary>
        /// Wired to TuningWaitTimeNumUpDown in InitializeComponent.
        /// </summary>
        private void SetpointChangeMaskTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Tests against the cache, not the previous value. Example: cached 1000, the user
            // enters 1200, and the box turns bold. Going back to 1000 makes it regular again.
            Boolean valueChanged = (TuningWaitTimeNumUpDown.Value != currentTuningWaitTime);
            // The new Font copies the current one with only the style replaced, so family and size
            // carry over.
            TuningWaitTimeNumUpDown.Font = new Font(TuningWaitTimeNumUpDown.Font, ((valueChanged) ? FontStyle.Bold : FontStyle.Regular));
            OnValuesUpdated();
        }

        private void RetuningThresholdNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            Boolean valueChanged = (RetuningThresholdNumUpDown.Value != currentRetuningThreshold);
            RetuningThresholdNumUpDown.Font = new Font(RetuningThresholdNumUpDown.Font, ((valueChanged) ? FontStyle.Bold : FontStyle.Regular));
            OnValuesUpdated();
        }

        private void MaxTuningCountNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            Boolean valueChanged = (MaxTuningCountNumUpDown.Value != currentMaxTuningCount);
            MaxTuningCountNumUpDown.Font = new Font(MaxTuningCountNumUpDown.Font, ((valueChanged) ? FontStyle.Bold : FontStyle.Regular));
            OnValuesUpdated();
        }

        private void IgnitionDetectionThresholdNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            Boolean valueChanged = (IgnitionDetectionThresholdNumUpDown.Value != currentIgnitionDetectionThreshold);
            IgnitionDetectionThresholdNumUpDown.Font = new Font(IgnitionDetectionThresholdNumUpDown.Font, ((valueChanged) ? FontStyle.Bold : FontStyle.Regular));
            OnValuesUpdated();
        }

        /// <summary>
        /// An index of -1 differs from any cached mode, so clearing the selection makes the combo
        /// bold.
        /// </summary>
        private void TuneForOptimalFrequencyComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Example: cached 1 and the user picks Disabled, index 0, so the combo turns bold.
            // Picking Enabled again makes it regular.
            Boolean valueChanged = (currentOptimalFrequencyTuningMode != TuneForOptimalFrequencyComboBox.SelectedIndex);
            TuneForOptimalFrequencyComboBox.Font = new Font(TuneForOptimalFrequencyComboBox.Font, ((valueChanged) ? FontStyle.Bold : FontStyle.Regular));
            OnValuesUpdated();
        }

        private void TuneStartDelayNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            var valueChanged = (TuneStartDelayNumUpDown.Value != currentTuneStartDelay);
            TuneStartDelayNumUpDown.Font = new Font(TuneStartDelayNumUpDown.Font, ((valueChanged) ? FontStyle.Bold : FontStyle.Regular));
            OnValuesUpdated();
        }
        #endregion

        /// <summary>
        /// Disposes the container only on the disposing path, then always hands over to the base
        /// class, which releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Builds the group box and its twelve child controls. Each of the five numeric boxes gets
        /// its Value, and the combo gets Disabled and Enabled as items 0 and 1, before its change
        /// handler is attached.
        /// </summary>
        private void InitializeComponent()
        {
            this.MatchTuningParametersGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.TuneStartDelayNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.TuneStartDelayLabel = new VFP.Forms.BaseControls.AELabel();
            this.IgnitionDetectionThresholdNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.IgnitionDetectionThresholdLabel = new VFP.Forms.BaseControls.AELabel();
            this.TuneForOptimalFrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.TuneForOptimalFrequencyComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.MaxTuningCountNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.MaxTuningCountLabel = new VFP.Forms.BaseControls.AELabel();
            this.RetuningThresholdNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.RetuningThresholdLabel = new VFP.Forms.BaseControls.AELabel();
            this.TuningWaitTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.TuningWaitTimeLabel = new VFP.Forms.BaseControls.AELabel();
            this.MatchTuningParametersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TuneStartDelayNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionDetectionThresholdNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxTuningCountNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RetuningThresholdNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TuningWaitTimeNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // MatchTuningParametersGroupBox
            // 
            this.MatchTuningParametersGroupBox.BorderWidth = 1F;
            this.MatchTuningParametersGroupBox.Controls.Add(this.TuneStartDelayNumUpDown);
            this.MatchTuningParametersGroupBox.Controls.Add(this.TuneStartDelayLabel);
            this.MatchTuningParametersGroupBox.Controls.Add(this.IgnitionDetectionThresholdNumUpDown);
            this.MatchTuningParametersGroupBox.Controls.Add(this.IgnitionDetectionThresholdLabel);
            this.MatchTuningParametersGroupBox.Controls.Add(this.TuneForOptimalFrequencyLabel);
            this.MatchTuningParametersGroupBox.Controls.Add(this.TuneForOptimalFrequencyComboBox);
            this.MatchTuningParametersGroupBox.Controls.Add(this.MaxTuningCountNumUpDown);
            this.MatchTuningParametersGroupBox.Controls.Add(this.MaxTuningCountLabel);
            this.MatchTuningParametersGroupBox.Controls.Add(this.RetuningThresholdNumUpDown);
            this.MatchTuningParametersGroupBox.Controls.Add(this.RetuningThresholdLabel);
            this.MatchTuningParametersGroupBox.Controls.Add(this.TuningWaitTimeNumUpDown);
            this.MatchTuningParametersGroupBox.Controls.Add(this.TuningWaitTimeLabel);
            this.MatchTuningParametersGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MatchTuningParametersGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MatchTuningParametersGroupBox.Location = new System.Drawing.Point(0, 0);
            this.MatchTuningParametersGroupBox.Name = "MatchTuningParametersGroupBox";
            this.MatchTuningParametersGroupBox.Size = new System.Drawing.Size(366, 203);
            this.MatchTuningParametersGroupBox.TabIndex = 0;
            this.MatchTuningParametersGroupBox.TabStop = false;
            this.MatchTuningParametersGroupBox.Text = "Match Tuning Parameters";
            // 
            // TuneStartDelayNumUpDown
            // 
            this.TuneStartDelayNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TuneStartDelayNumUpDown.Location = new System.Drawing.Point(239, 167);
            this.TuneStartDelayNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.TuneStartDelayNumUpDown.MonitorModeDependent = false;
            this.TuneStartDelayNumUpDown.Name = "TuneStartDelayNumUpDown";
            this.TuneStartDelayNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.TuneStartDelayNumUpDown.Size = new System.Drawing.Size(120, 22);
            this.TuneStartDelayNumUpDown.TabIndex = 17;
            this.TuneStartDelayNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.TuneStartDelayNumUpDown.ValueChanged += new System.EventHandler(this.TuneStartDelayNumUpDown_ValueChanged);
            // 
            // TuneStartDelayLabel
            // 
            this.TuneStartDelayLabel.AutoSize = true;
            this.TuneStartDelayLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.TuneStartDelayLabel.Location = new System.Drawing.Point(11, 169);
            this.TuneStartDelayLabel.Name = "TuneStartDelayLabel";
            this.TuneStartDelayLabel.Size = new System.Drawing.Size(115, 17);
            this.TuneStartDelayLabel.TabIndex = 16;
            this.TuneStartDelayLabel.Text = "Tune Start Delay";
            // 
            // IgnitionDetectionThresholdNumUpDown
            // 
            this.IgnitionDetectionThresholdNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.IgnitionDetectionThresholdNumUpDown.Location = new System.Drawing.Point(239, 109);
            this.IgnitionDetectionThresholdNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.IgnitionDetectionThresholdNumUpDown.MonitorModeDependent = false;
            this.IgnitionDetectionThresholdNumUpDown.Name = "IgnitionDetectionThresholdNumUpDown";
            this.IgnitionDetectionThresholdNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.IgnitionDetectionThresholdNumUpDown.Size = new System.Drawing.Size(120, 22);
            this.IgnitionDetectionThresholdNumUpDown.TabIndex = 15;
            this.IgnitionDetectionThresholdNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.IgnitionDetectionThresholdNumUpDown.ValueChanged += new System.EventHandler(this.IgnitionDetectionThresholdNumUpDown_ValueChanged);
            // 
            // IgnitionDetectionThresholdLabel
            // 
            this.IgnitionDetectionThresholdLabel.AutoSize = true;
            this.IgnitionDetectionThresholdLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.IgnitionDetectionThresholdLabel.Location = new System.Drawing.Point(11, 111);
            this.IgnitionDetectionThresholdLabel.Name = "IgnitionDetectionThresholdLabel";
            this.IgnitionDetectionThresholdLabel.Size = new System.Drawing.Size(185, 17);
            this.IgnitionDetectionThresholdLabel.TabIndex = 14;
            this.IgnitionDetectionThresholdLabel.Text = "Ignition Detection Threshold";
            // 
            // TuneForOptimalFrequencyLabel
            // 
            this.TuneForOptimalFrequencyLabel.AutoSize = true;
            this.TuneForOptimalFrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.TuneForOptimalFrequencyLabel.Location = new System.Drawing.Point(11, 141);
            this.TuneForOptimalFrequencyLabel.Name = "TuneForOptimalFrequencyLabel";
            this.TuneForOptimalFrequencyLabel.Size = new System.Drawing.Size(189, 17);
            this.TuneForOptimalFrequencyLabel.TabIndex = 13;
            this.TuneForOptimalFrequencyLabel.Text = "Tune For Optimal Frequency";
            // 
            // TuneForOptimalFrequencyComboBox
            // 
            this.TuneForOptimalFrequencyComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TuneForOptimalFrequencyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TuneForOptimalFrequencyComboBox.FormattingEnabled = true;
            this.TuneForOptimalFrequencyComboBox.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.TuneForOptimalFrequencyComboBox.Location = new System.Drawing.Point(239, 138);
            this.TuneForOptimalFrequencyComboBox.MonitorModeDependent = true;
            this.TuneForOptimalFrequencyComboBox.Name = "TuneForOptimalFrequencyComboBox";
            this.TuneForOptimalFrequencyComboBox.Size = new System.Drawing.Size(121, 23);
            this.TuneForOptimalFrequencyComboBox.TabIndex = 12;
            this.TuneForOptimalFrequencyComboBox.SelectedIndexChanged += new System.EventHandler(this.TuneForOptimalFrequencyComboBox_SelectedIndexChanged);
            // 
            // MaxTuningCountNumUpDown
            // 
            this.MaxTuningCountNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MaxTuningCountNumUpDown.Location = new System.Drawing.Point(240, 81);
            this.MaxTuningCountNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.MaxTuningCountNumUpDown.MonitorModeDependent = false;
            this.MaxTuningCountNumUpDown.Name = "MaxTuningCountNumUpDown";
            this.MaxTuningCountNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.MaxTuningCountNumUpDown.Size = new System.Drawing.Size(120, 22);
            this.MaxTuningCountNumUpDown.TabIndex = 5;
            this.MaxTuningCountNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.MaxTuningCountNumUpDown.ValueChanged += new System.EventHandler(this.MaxTuningCountNumUpDown_ValueChanged);
            // 
            // MaxTuningCountLabel
            // 
            this.MaxTuningCountLabel.AutoSize = true;
            this.MaxTuningCountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MaxTuningCountLabel.Location = new System.Drawing.Point(12, 83);
            this.MaxTuningCountLabel.Name = "MaxTuningCountLabel";
            this.MaxTuningCountLabel.Size = new System.Drawing.Size(122, 17);
            this.MaxTuningCountLabel.TabIndex = 4;
            this.MaxTuningCountLabel.Text = "Max Tuning Count";
            // 
            // RetuningThresholdNumUpDown
            // 
            this.RetuningThresholdNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RetuningThresholdNumUpDown.Location = new System.Drawing.Point(240, 53);
            this.RetuningThresholdNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.RetuningThresholdNumUpDown.MonitorModeDependent = false;
            this.RetuningThresholdNumUpDown.Name = "RetuningThresholdNumUpDown";
            this.RetuningThresholdNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.RetuningThresholdNumUpDown.Size = new System.Drawing.Size(120, 22);
            this.RetuningThresholdNumUpDown.TabIndex = 3;
            this.RetuningThresholdNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.RetuningThresholdNumUpDown.ValueChanged += new System.EventHandler(this.RetuningThresholdNumUpDown_ValueChanged);
            // 
            // RetuningThresholdLabel
            // 
            this.RetuningThresholdLabel.AutoSize = true;
            this.RetuningThresholdLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RetuningThresholdLabel.Location = new System.Drawing.Point(12, 55);
            this.RetuningThresholdLabel.Name = "RetuningThresholdLabel";
            this.RetuningThresholdLabel.Size = new System.Drawing.Size(133, 17);
            this.RetuningThresholdLabel.TabIndex = 2;
            this.RetuningThresholdLabel.Text = "Retuning Threshold";
            // 
            // TuningWaitTimeNumUpDown
            // 
            this.TuningWaitTimeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TuningWaitTimeNumUpDown.Location = new System.Drawing.Point(240, 25);
            this.TuningWaitTimeNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.TuningWaitTimeNumUpDown.MonitorModeDependent = false;
            this.TuningWaitTimeNumUpDown.Name = "TuningWaitTimeNumUpDown";
            this.TuningWaitTimeNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.TuningWaitTimeNumUpDown.Size = new System.Drawing.Size(120, 22);
            this.TuningWaitTimeNumUpDown.TabIndex = 1;
            this.TuningWaitTimeNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.TuningWaitTimeNumUpDown.ValueChanged += new System.EventHandler(this.SetpointChangeMaskTimeNumUpDown_ValueChanged);
            // 
            // TuningWaitTimeLabel
            // 
            this.TuningWaitTimeLabel.AutoSize = true;
            this.TuningWaitTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.TuningWaitTimeLabel.Location = new System.Drawing.Point(12, 27);
            this.TuningWaitTimeLabel.Name = "TuningWaitTimeLabel";
            this.TuningWaitTimeLabel.Size = new System.Drawing.Size(119, 17);
            this.TuningWaitTimeLabel.TabIndex = 0;
            this.TuningWaitTimeLabel.Text = "Tuning Wait Time";
            // 
            // MatchTuningParametersControl
            // 
            this.Controls.Add(this.MatchTuningParametersGroupBox);
            this.Name = "MatchTuningParametersControl";
            this.Size = new System.Drawing.Size(366, 203);
            this.MatchTuningParametersGroupBox.ResumeLayout(false);
            this.MatchTuningParametersGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TuneStartDelayNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionDetectionThresholdNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxTuningCountNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RetuningThresholdNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TuningWaitTimeNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
