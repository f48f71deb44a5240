/*
 * Adds a gamma threshold mode drop-down to the multi-level pulsing threshold page, keeping its own
 * device reference and its own cached mode next to what the base control manages. Read fetches the
 * mode first and then hands over to the base Read, while Send lets the base send its values first
 * and then writes the mode. The mode is written only when the selection differs from the cached
 * value, and the cache changes only when the device call returns 0. A bold font marks an unsent
 * mode change, and a regular font marks a mode that matches the device.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace VFP.Forms.Configuration.Frequency
{

    /// <summary>
    /// provides configuration UI for Class GammaThresholdModeMultiLevelPulsingControl
    /// </summary>
    public class GammaThresholdModeMultiLevelPulsingControl : GammaThresholdMultiLevelPulsingControl
    {
        #region Fields

        #region Private
        /// <summary>
        /// device interface.
        /// </summary>
        private IGammaThresholdModeMultiLevelPulsing device;

        /// <summary>
        /// designer components container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region Protected
        /// <summary>
        /// current threshold mode.
        /// </summary>
        protected ushort currentThresholdMode;
        #endregion
        #endregion

        #region Methods

        #region Public
        /// <summary>
        /// default constructor.
        /// </summary>
        public GammaThresholdModeMultiLevelPulsingControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// constructor.
        /// </summary>
        /// <param name="_device">device interface to use.</param>
        public GammaThresholdModeMultiLevelPulsingControl(IGammaThresholdModeMultiLevelPulsing _device) : base(_device)
        {
            // Runs after the base constructor, which has already received the same device object.
            InitializeComponent();
            device = _device;
        }

        /// <summary>
        /// read values from the device.
        /// </summary>
        public override void Read()
        {
            //flag reading
            ReadFlag = true;
            if (device.GetGammaThresholdMode(ref currentThresholdMode) == 0)
            {
                // Combo item indices 0 and 1 stand for mode values 0 and 1. Because the cache is
                // already updated, the SelectedIndexChanged handler sees a match and sets a
                // regular font.
                GammaThresholdModeComboBox.SelectedIndex = currentThresholdMode;
            }

            //flag read done
            ReadFlag = false;
            // Base values are read after the mode, so the mode combo is already filled by then.
            base.Read();
        }

        /// <summary>
        /// set the values on the device.
        /// </summary>
        public override void Send()
        {
            base.Send();
            // A SelectedIndex of -1 means nothing is selected and is never sent; cast to ushort it
            // would become 65535. The device is called only when the selection actually differs.
            if (GammaThresholdModeComboBox.SelectedIndex != currentThresholdMode && GammaThresholdModeComboBox.SelectedIndex >= 0 &&
                device.SetGammaThresholdMode((ushort)GammaThresholdModeComboBox.SelectedIndex) == 0)
            {
                // The cache is updated only after the device returns 0, so a failed write stays
                // bold and keeps counting as different.
                currentThresholdMode = (ushort)GammaThresholdModeComboBox.SelectedIndex;
                GammaThresholdModeComboBox.Font = new Font(GammaThresholdModeComboBox.Font, FontStyle.Regular);
            }
        }
        #endregion

        #region Protected

        /// <summary>
        /// checks if the values contained in the controls are different from the current values.
        /// </summary>
        /// <returns>true if the values are different.</returns>
        public override bool ValuesAreDifferent()
        {
            // The same -1 guard as in Send applies, so an empty selection never counts as a
            // change.
            if(GammaThresholdModeComboBox.SelectedIndex != currentThresholdMode && GammaThresholdModeComboBox.SelectedIndex >= 0)
            {
                return true;
            }
            // Reached only when the mode matches or nothing is selected; the base then compares
            // its own inputs.
            return base.ValuesAreDifferent();
        }

        /// <summary>
        /// handles change in the gamma threshold mode to mark values as modified and call the values updated handler.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">empty event arguments.</param>
        protected virtual void GammaThresholdModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            //mark that values are not the same as what the device has
            if (GammaThresholdModeComboBox.SelectedIndex != currentThresholdMode)
            {
                // Bold flags a selection the device does not have yet; Send or a matching Read
                // clears it.
                GammaThresholdModeComboBox.Font = new Font(GammaThresholdModeComboBox.Font, FontStyle.Bold);
            }
            else
            {
                GammaThresholdModeComboBox.Font = new Font(GammaThresholdModeComboBox.Font, FontStyle.Regular);
            }
            //let others know the values have been updated
            OnValuesUpdated();
        }

        /// <summary>
        /// clean up.
        /// </summary>
        /// <param name="disposing">if true override is for disposal.</param>
        protected override void Dispose(bool disposing)
        {
            // components is this class's own designer container, disposed before the base cleans
            // up its part.
            if ((disposing) && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// builds the user controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.GammaThresholdModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.GammaThresholdModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.ThresholdGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RetuningNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxCountPulsingNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxCountCWNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowTuningNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HighTuningNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // ThresholdGroupBox
            // 
            this.ThresholdGroupBox.Controls.Add(this.GammaThresholdModeComboBox);
            this.ThresholdGroupBox.Controls.Add(this.GammaThresholdModeLabel);
            this.ThresholdGroupBox.Size = new System.Drawing.Size(325, 178);
            this.ThresholdGroupBox.Controls.SetChildIndex(this.RetuningLabel, 0);
            this.ThresholdGroupBox.Controls.SetChildIndex(this.RetuningNumUpDown, 0);
            this.ThresholdGroupBox.Controls.SetChildIndex(this.HighTuningLabel, 0);
            this.ThresholdGroupBox.Controls.SetChildIndex(this.HighTuningNumUpDown, 0);
            this.ThresholdGroupBox.Controls.SetChildIndex(this.LowTuningLabel, 0);
            this.ThresholdGroupBox.Controls.SetChildIndex(this.LowTuningNumUpDown, 0);
            this.ThresholdGroupBox.Controls.SetChildIndex(this.MaxCountCWLabel, 0);
            this.ThresholdGroupBox.Controls.SetChildIndex(this.MaxCountCWNumUpDown, 0);
            this.ThresholdGroupBox.Controls.SetChildIndex(this.MaxCountPulsingLabel, 0);
            this.ThresholdGroupBox.Controls.SetChildIndex(this.MaxCountPulsingNumUpDown, 0);
            this.ThresholdGroupBox.Controls.SetChildIndex(this.GammaThresholdModeLabel, 0);
            this.ThresholdGroupBox.Controls.SetChildIndex(this.GammaThresholdModeComboBox, 0);
            // 
            // GammaThresholdModeComboBox
            // 
            this.GammaThresholdModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GammaThresholdModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GammaThresholdModeComboBox.FormattingEnabled = true;
            this.GammaThresholdModeComboBox.Items.AddRange(new object[] {
            "Selectable",
            "Power Profile"});
            this.GammaThresholdModeComboBox.Location = new System.Drawing.Point(222, 148);
            this.GammaThresholdModeComboBox.Name = "GammaThresholdModeComboBox";
            this.GammaThresholdModeComboBox.Size = new System.Drawing.Size(97, 21);
            this.GammaThresholdModeComboBox.TabIndex = 14;
            this.GammaThresholdModeComboBox.SelectedIndexChanged += new System.EventHandler(this.GammaThresholdModeComboBox_SelectedIndexChanged);
            // 
            // GammaThresholdModeLabel
            // 
            this.GammaThresholdModeLabel.AutoSize = true;
            this.GammaThresholdModeLabel.Location = new System.Drawing.Point(15, 151);
            this.GammaThresholdModeLabel.Name = "GammaThresholdModeLabel";
            this.GammaThresholdModeLabel.Size = new System.Drawing.Size(118, 13);
            this.GammaThresholdModeLabel.TabIndex = 13;
            this.GammaThresholdModeLabel.Text = "Gamma threshold mode";
            // 
            // GammaThresholdModeMultiLevelPulsingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "GammaThresholdModeMultiLevelPulsingControl";
            this.Size = new System.Drawing.Size(325, 178);
            this.ThresholdGroupBox.ResumeLayout(false);
            this.ThresholdGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RetuningNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxCountPulsingNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxCountCWNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowTuningNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HighTuningNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        #endregion

        #region Controls

        /// <summary>
        /// allows selection of the gamma threshold mode.
        /// </summary>
        protected VFP.Forms.BaseControls.AEComboBox GammaThresholdModeComboBox;
        
        /// <summary>
        /// gamma threshold mode label.
        /// </summary>
        protected VFP.Forms.BaseControls.AELabel GammaThresholdModeLabel;

        #endregion
    }
}
