/*
 * A WinForms panel adds RF bias DAC mode and offset editors to the inherited auto-stability group
 * box and keeps them in step with a device through IAutoStabilityRFBias. Read fetches both values
 * into cached fields and the controls, Send writes back only what differs from that cache, and
 * ValuesAreDifferent reports the same differences so callers can tell whether anything is unsent.
 * The two change handlers mark a differing control bold and raise OnValuesUpdated. Read and Send
 * run the base logic first; ValuesAreDifferent consults the base last.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.AutoStability
{
    /// <summary>
    /// Panel for the RF bias DAC mode and offset. currentRFBiasDACMode and currentRFBiasDACOffset
    /// mirror the values last read from or accepted by the device; a control differing from them is
    /// shown bold and counts as unsent.
    /// </summary>
    public class AutoStabilityRFBiasControl : AutoStabilityControl
    {
        #region members

        #region IAutoStabilityRFBiasDevice members

        /// <summary>
        /// Assigned only by the constructor that takes a device, yet Read and Send call it
        /// directly, so both need that constructor.
        /// </summary>
        private IAutoStabilityRFBias device;
        /// <summary>
        /// Holds the combo box index itself: 0 is "Lookup Table" and 1 is "Manual".
        /// </summary>
        protected ushort currentRFBiasDACMode;
        protected ushort currentRFBiasDACOffset;
        #endregion

        #region components
        private System.ComponentModel.IContainer components;
        private Label RFBiasDACModeLabel;
        private VFP.Forms.BaseControls.AEComboBox RFBiasDACModeComboBox;
        private Label RFBiasDACOffsetLabel;
        private AENumericUpDown RFBiasDACOffsetNumUpDown;
        #endregion

        #endregion

        #region constructors

        /// <summary>
        /// Builds the layout only and leaves device unset.
        /// </summary>
        public AutoStabilityRFBiasControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The same device object goes to the base for the shared auto-stability settings.
        /// </summary>
        public AutoStabilityRFBiasControl(IAutoStabilityRFBias _device) : base(_device)
        {
            InitializeComponent();
            device = _device;
        }
        #endregion

        #region methods

        public override void Read()
        {
            base.Read();
            // ReadFlag is raised while the controls are filled from the device, so the change
            // handlers run during the read. A control is updated only when its getter returns 0;
            // otherwise it keeps its old value.
            ReadFlag = true;
            if (device.GetRFBiasDACManualMode(ref currentRFBiasDACMode) == 0)
                RFBiasDACModeComboBox.SelectedIndex = currentRFBiasDACMode;
            if (device.GetRFBiasDACOffset(ref currentRFBiasDACOffset) == 0)
                RFBiasDACOffsetNumUpDown.Value = currentRFBiasDACOffset;
            ReadFlag = false;
            // Raised after ReadFlag is cleared, so listeners re-check once the whole read is
            // finished.
            OnValuesUpdated();
        }

        public override void Send()
        {
            base.Send();
            // SelectedIndex is -1 when nothing is selected; that is never sent and never counts as
            // a difference.
            if (currentRFBiasDACMode != RFBiasDACModeComboBox.SelectedIndex && RFBiasDACModeComboBox.SelectedIndex >= 0)
            {
                // The combo box holds two items, so a non-negative index is 0 or 1 and fits the
                // ushort cast.
                if (device.SetRFBiasDACManualMode((ushort)RFBiasDACModeComboBox.SelectedIndex) == 0)
                {
                    // The cached value changes only after the device accepts the write with 0, so
                    // a failed send leaves the control bold and still different.
                    currentRFBiasDACMode = (ushort)RFBiasDACModeComboBox.SelectedIndex;
                    RFBiasDACModeComboBox.Font = new Font(RFBiasDACModeComboBox.Font, FontStyle.Regular);
                }
            }
            // The ushort cache is promoted to decimal for this comparison. For example, a cache of
            // 100 and a shown 120 differ, so 120 is sent, and on a 0 result the cache becomes 120.
            if (currentRFBiasDACOffset != RFBiasDACOffsetNumUpDown.Value)
            {
                // The up-down's Maximum of 65535 keeps the decimal within ushort range for this
                // cast.
                if (device.SetRFBiasDACOffset((ushort)RFBiasDACOffsetNumUpDown.Value) == 0)
                {
                    currentRFBiasDACOffset = (ushort)RFBiasDACOffsetNumUpDown.Value;
                    RFBiasDACOffsetNumUpDown.Font = new Font(RFBiasDACOffsetNumUpDown.Font, FontStyle.Regular);
                }
            }
        }

        public override bool ValuesAreDifferent()
        {
            // Uses the same tests as Send, so a true result here matches what Send would try to
            // write.
            if (currentRFBiasDACMode != RFBiasDACModeComboBox.SelectedIndex && RFBiasDACModeComboBox.SelectedIndex >= 0)
                return true;
            if (currentRFBiasDACOffset != RFBiasDACOffsetNumUpDown.Value)
                return true;
            return base.ValuesAreDifferent();
        }
        #endregion

        #region IAutoStabilityDevice events
        /// <summary>
        /// Regular font here means the value matches the cache; OnValuesUpdated lets listeners
        /// re-check ValuesAreDifferent.
        /// </summary>
        protected virtual void RFBiasDACModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When Read sets the index to a freshly cached value, this comparison is equal and the
            // font returns to regular.
            if (currentRFBiasDACMode != RFBiasDACModeComboBox.SelectedIndex)
                RFBiasDACModeComboBox.Font = new Font(RFBiasDACModeComboBox.Font, FontStyle.Bold);
            else
                RFBiasDACModeComboBox.Font = new Font(RFBiasDACModeComboBox.Font, FontStyle.Regular);
            OnValuesUpdated();
        }

        /// <summary>
        /// A shown 250 against a cache of 200 turns the font bold; stepping back to 200 restores
        /// regular.
        /// </summary>
        protected virtual void RFBiasDACOffsetNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentRFBiasDACOffset != RFBiasDACOffsetNumUpDown.Value)
                RFBiasDACOffsetNumUpDown.Font = new Font(RFBiasDACOffsetNumUpDown.Font, FontStyle.Bold);
            else
                RFBiasDACOffsetNumUpDown.Font = new Font(RFBiasDACOffsetNumUpDown.Font, FontStyle.Regular);
            OnValuesUpdated();
        }
        #endregion

        #region Windows Designer stuff
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when it exists; the control's own children
            // go through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the four RF bias controls, adds them to the inherited group box and moves them
        /// to the front with SetChildIndex. The offset Maximum of 65535 is the bound Send relies
        /// on.
        /// </summary>
        private void InitializeComponent()
        {
            this.RFBiasDACOffsetLabel = new System.Windows.Forms.Label();
            this.RFBiasDACOffsetNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.RFBiasDACModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.RFBiasDACModeLabel = new System.Windows.Forms.Label();
            this.AutoStabilityGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExitThresholdNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EnterThresholdNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDelayNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RFBiasDACOffsetNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // AutoStabilityGroupBox
            // 
            this.AutoStabilityGroupBox.Controls.Add(this.RFBiasDACModeLabel);
            this.AutoStabilityGroupBox.Controls.Add(this.RFBiasDACModeComboBox);
            this.AutoStabilityGroupBox.Controls.Add(this.RFBiasDACOffsetLabel);
            this.AutoStabilityGroupBox.Controls.Add(this.RFBiasDACOffsetNumUpDown);
            this.AutoStabilityGroupBox.Size = new System.Drawing.Size(279, 185);
            this.AutoStabilityGroupBox.Controls.SetChildIndex(this.StartDelayNumUpDown, 0);
            this.AutoStabilityGroupBox.Controls.SetChildIndex(this.EnterThresholdNumUpDown, 0);
            this.AutoStabilityGroupBox.Controls.SetChildIndex(this.ExitThresholdNumUpDown, 0);
            this.AutoStabilityGroupBox.Controls.SetChildIndex(this.SearchModeComboBox, 0);
            this.AutoStabilityGroupBox.Controls.SetChildIndex(this.SearchModeLabel, 0);
            this.AutoStabilityGroupBox.Controls.SetChildIndex(this.StartDelayLabel, 0);
            this.AutoStabilityGroupBox.Controls.SetChildIndex(this.EnterThresholdLabel, 0);
            this.AutoStabilityGroupBox.Controls.SetChildIndex(this.ExitThresholdLabel, 0);
            this.AutoStabilityGroupBox.Controls.SetChildIndex(this.RFBiasDACOffsetNumUpDown, 0);
            this.AutoStabilityGroupBox.Controls.SetChildIndex(this.RFBiasDACOffsetLabel, 0);
            this.AutoStabilityGroupBox.Controls.SetChildIndex(this.RFBiasDACModeComboBox, 0);
            this.AutoStabilityGroupBox.Controls.SetChildIndex(this.RFBiasDACModeLabel, 0);
            // 
            // RFBiasDACOffsetLabel
            // 
            this.RFBiasDACOffsetLabel.AutoSize = true;
            this.RFBiasDACOffsetLabel.Location = new System.Drawing.Point(8, 158);
            this.RFBiasDACOffsetLabel.Name = "RFBiasDACOffsetLabel";
            this.RFBiasDACOffsetLabel.Size = new System.Drawing.Size(100, 13);
            this.RFBiasDACOffsetLabel.TabIndex = 15;
            this.RFBiasDACOffsetLabel.Text = "RF Bias DAC Offset";
            // 
            // RFBiasDACOffsetNumUpDown
            // 
            this.RFBiasDACOffsetNumUpDown.Location = new System.Drawing.Point(145, 156);
            this.RFBiasDACOffsetNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.RFBiasDACOffsetNumUpDown.MonitorModeDependent = true;
            this.RFBiasDACOffsetNumUpDown.Name = "RFBiasDACOffsetNumUpDown";
            this.RFBiasDACOffsetNumUpDown.Size = new System.Drawing.Size(121, 20);
            this.RFBiasDACOffsetNumUpDown.TabIndex = 14;
            this.RFBiasDACOffsetNumUpDown.ValueChanged += new System.EventHandler(this.RFBiasDACOffsetNumUpDown_ValueChanged);
            // 
            // RFBiasDACModeComboBox
            // 
            this.RFBiasDACModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RFBiasDACModeComboBox.FormattingEnabled = true;
            this.RFBiasDACModeComboBox.Items.AddRange(new object[] {
            "Lookup Table",
            "Manual"});
            this.RFBiasDACModeComboBox.Location = new System.Drawing.Point(145, 129);
            this.RFBiasDACModeComboBox.MonitorModeDependent = true;
            this.RFBiasDACModeComboBox.Name = "RFBiasDACModeComboBox";
            this.RFBiasDACModeComboBox.Size = new System.Drawing.Size(121, 21);
            this.RFBiasDACModeComboBox.TabIndex = 22;
            this.RFBiasDACModeComboBox.SelectedIndexChanged += new System.EventHandler(this.RFBiasDACModeComboBox_SelectedIndexChanged);
            // 
            // RFBiasDACModeLabel
            // 
            this.RFBiasDACModeLabel.AutoSize = true;
            this.RFBiasDACModeLabel.Location = new System.Drawing.Point(8, 132);
            this.RFBiasDACModeLabel.Name = "RFBiasDACModeLabel";
            this.RFBiasDACModeLabel.Size = new System.Drawing.Size(99, 13);
            this.RFBiasDACModeLabel.TabIndex = 23;
            this.RFBiasDACModeLabel.Text = "RF Bias DAC Mode";
            // 
            // AutoStabilityRFBiasControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "AutoStabilityRFBiasControl";
            this.Size = new System.Drawing.Size(279, 185);
            this.AutoStabilityGroupBox.ResumeLayout(false);
            this.AutoStabilityGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExitThresholdNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EnterThresholdNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDelayNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RFBiasDACOffsetNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
