/*
 * Adds a tuning delay mode drop-down, filled with the device's own list of modes, to the ignition
 * multi-level pulsing settings panel. The constructor fills the combo box from the device's
 * (value, name) pairs and records the list position each device value got. Read selects the
 * position of the device's current mode. Send writes the chosen mode back when it differs from the
 * cached one. The selection handler shows the box in bold while the choice is unsent, and each
 * step also runs the base class's matching step.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace VFP.Forms.Configuration.Frequency
{
    public class ConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsingControl : ConfigurableIgnitionMultiLevelPulsingControl
    {
        /// <summary>
        /// The same object passed to the base constructor, kept here with the type that exposes the
        /// delay mode calls.
        /// </summary>
        private IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing device;

        /// <summary>
        /// Maps a device delay mode value to its combo box index. Read looks it up forward by key,
        /// while Send, ValuesAreDifferent and the selection handler look it up in reverse through
        /// TryGetKey.
        /// </summary>
        protected Map<ushort, int> DelayModeIndexMap { get; set; } = new Map<ushort, int>();

        /// <summary>
        /// The mode last read from or written to the device. It is the baseline that decides the
        /// bold font and whether Send writes anything.
        /// </summary>
        protected ushort currentDelayMode;

        #region GUI Components
        // ReSharper disable once InconsistentNaming
        private System.ComponentModel.IContainer components;

        protected VFP.Forms.BaseControls.AELabel TuningDelayModeLabel;
        protected VFP.Forms.BaseControls.AEComboBox TuningDelayModeComboBox;
        #endregion

        public ConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsingControl()
        {
            InitializeComponent();
        }

        public ConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsingControl(IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing _device) : base(_device)
        {
            InitializeComponent();
            device = _device;

            // Drops the entries added by InitializeComponent, so the item positions match the
            // indexes recorded in the map below.
            TuningDelayModeComboBox.Items.Clear();

            foreach (var delayMode in device.TuningDelayModes)
            {
                int index = TuningDelayModeComboBox.Items.Add(delayMode.Item2); // delayMode.Item2 - delayMode name
                DelayModeIndexMap.Add(delayMode.Item1, index); // delayMode.Item1 - delayMode value as stored on the device
            }
        }

        #region IConfigurationPageControl Members
        public override void Read()
        {
            ReadFlag = true;
            // A return of 0 is the success case; on any other code the selection is left as it
            // was.
            if (device.GetTuningDelayMode(ref currentDelayMode) == 0)
            {
                // A device value with no map entry clears the selection instead of showing some
                // other mode.
                if (DelayModeIndexMap.Keys.Contains(currentDelayMode))
                    TuningDelayModeComboBox.SelectedIndex = DelayModeIndexMap[currentDelayMode];
                else
                    TuningDelayModeComboBox.SelectedIndex = -1;
            }
            ReadFlag = false;
            base.Read();
        }

        public override void Send()
        {
            // The base values are sent first, even when no mapped delay mode is selected.
            base.Send();
            ushort mappedValue;
            if (DelayModeIndexMap.TryGetKey(TuningDelayModeComboBox.SelectedIndex, out mappedValue))
            {
                if (mappedValue != currentDelayMode)
                {
                    // The cache and font change only on a 0 return, so a failed write leaves the
                    // box bold and still counted as different.
                    if (device.SetTuningDelayMode(mappedValue) == 0)
                    {
                        currentDelayMode = mappedValue;
                        TuningDelayModeComboBox.Font = new Font(TuningDelayModeComboBox.Font, FontStyle.Regular);
                    }
                }
            }
        }

        public override bool ValuesAreDifferent()
        {
            ushort mappedValue;
            if (DelayModeIndexMap.TryGetKey(TuningDelayModeComboBox.SelectedIndex, out mappedValue))
                if (mappedValue != currentDelayMode)
                    return true;

            return base.ValuesAreDifferent();
        }
        #endregion

        #region GUI Events

        /// <summary>
        /// Example: the cached mode sits at index 1 and the user picks index 0, whose key differs,
        /// so the box turns bold; picking index 1 again restores the regular font.
        /// </summary>
        protected virtual void TuningDelayModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ushort mappedValue;
            if ((DelayModeIndexMap.TryGetKey(TuningDelayModeComboBox.SelectedIndex, out mappedValue)) && (mappedValue != currentDelayMode))
                TuningDelayModeComboBox.Font = new Font(TuningDelayModeComboBox.Font, FontStyle.Bold);
            else
                TuningDelayModeComboBox.Font = new Font(TuningDelayModeComboBox.Font, FontStyle.Regular);

            OnValuesUpdated();
        }
        #endregion

        #region Disposal
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TuningDelayModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.TuningDelayModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.ConfigurableIgnitionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionDetectionThresholdNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionStartFrequencyNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionStepSizeNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // ConfigurableIgnitionGroupBox
            // 
            this.ConfigurableIgnitionGroupBox.Controls.Add(this.TuningDelayModeLabel);
            this.ConfigurableIgnitionGroupBox.Controls.Add(this.TuningDelayModeComboBox);
            this.ConfigurableIgnitionGroupBox.Size = new System.Drawing.Size(325, 151);
            this.ConfigurableIgnitionGroupBox.Controls.SetChildIndex(this.IgnitionStepDirectionLabel, 0);
            this.ConfigurableIgnitionGroupBox.Controls.SetChildIndex(this.IgnitionStepDirectionComboBox, 0);
            this.ConfigurableIgnitionGroupBox.Controls.SetChildIndex(this.IgnitionDetectionThresholdNumUpDown, 0);
            this.ConfigurableIgnitionGroupBox.Controls.SetChildIndex(this.IgnitionDetectionThresholdLabel, 0);
            this.ConfigurableIgnitionGroupBox.Controls.SetChildIndex(this.IgnitionStepSizeNumUpDown, 0);
            this.ConfigurableIgnitionGroupBox.Controls.SetChildIndex(this.IgnitionStepSizeLabel, 0);
            this.ConfigurableIgnitionGroupBox.Controls.SetChildIndex(this.IgnitionStartFrequencyNumUpDown, 0);
            this.ConfigurableIgnitionGroupBox.Controls.SetChildIndex(this.IgnitionStartFrequencyLabel, 0);
            this.ConfigurableIgnitionGroupBox.Controls.SetChildIndex(this.TuningDelayModeComboBox, 0);
            this.ConfigurableIgnitionGroupBox.Controls.SetChildIndex(this.TuningDelayModeLabel, 0);
            // 
            // TuningDelayModeLabel
            // 
            this.TuningDelayModeLabel.AutoSize = true;
            this.TuningDelayModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TuningDelayModeLabel.Location = new System.Drawing.Point(15, 125);
            this.TuningDelayModeLabel.Name = "TuningDelayModeLabel";
            this.TuningDelayModeLabel.Size = new System.Drawing.Size(131, 17);
            this.TuningDelayModeLabel.TabIndex = 13;
            this.TuningDelayModeLabel.Text = "Tuning Delay Mode";
            // 
            // TuningDelayModeComboBox
            // 
            this.TuningDelayModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TuningDelayModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TuningDelayModeComboBox.FormattingEnabled = true;
            this.TuningDelayModeComboBox.Items.AddRange(new object[] {
            "Post-Ignition",
            "Pre-Ignition"});
            this.TuningDelayModeComboBox.Location = new System.Drawing.Point(222, 122);
            this.TuningDelayModeComboBox.MonitorModeDependent = true;
            this.TuningDelayModeComboBox.Name = "TuningDelayModeComboBox";
            this.TuningDelayModeComboBox.Size = new System.Drawing.Size(97, 23);
            this.TuningDelayModeComboBox.TabIndex = 12;
            this.TuningDelayModeComboBox.SelectedIndexChanged += new System.EventHandler(this.TuningDelayModeComboBox_SelectedIndexChanged);
            // 
            // ConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsingControl
            // 
            this.Name = "ConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsingControl";
            this.Size = new System.Drawing.Size(325, 151);
            this.ConfigurableIgnitionGroupBox.ResumeLayout(false);
            this.ConfigurableIgnitionGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionDetectionThresholdNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionStartFrequencyNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionStepSizeNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
