using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace VFP.Forms.Configuration.Frequency
{
    /// <summary>
    /// provides configuration UI for Class GammaThresholdControl
    /// </summary>
    public class GammaThresholdControl : UserControl, IConfigurationPageControl
    {
        #region Fields
        #region Private
        /// <summary>
        /// the device interface.
        /// </summary>
        private IGammaThreshold device;

        /// <summary>
        /// designer components container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion
        #region protected

        /// <summary>
        /// ValuesUpdated event handler.
        /// </summary>
        protected EventHandler valuesUpdated;

        /// <summary>
        /// current retuning threshold.
        /// </summary>
        protected uint currentRetuningThreshold;

        /// <summary>
        /// current high threshold.
        /// </summary>
        protected ushort currentHighThreshold;

        /// <summary>
        /// current low threshold.
        /// </summary>
        protected ushort currentLowThreshold;
        /// <summary>
        /// current max count.
        /// </summary>
        protected ushort currentMaxCount;
        /// <summary>
        /// current gamma threshold mode.
        /// </summary>
        protected ushort currentThresholdMode;

        #endregion
        #endregion
        #region Properties
        #region Public

        /// <summary>
        /// true if data is flagged as currently being read.
        /// </summary>
        public bool ReadFlag { get; protected set; }

        /// <summary>
        /// the control accepts updates.
        /// </summary>
        public virtual bool ReadOnly
        {
            get { return false; }
        }
        #endregion
        #endregion
        #region Methods
        #region Public
        /// <summary>
        /// default constructor
        /// </summary>
        public GammaThresholdControl()
        {
            // Only the designer layout is built here; no device is set, so Read and Send need the
            // other constructor before they can be called.
            InitializeComponent();
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="_device">the device interface.</param>
        public GammaThresholdControl(IGammaThreshold _device)
        {
            InitializeComponent();
            // Every read and write goes through this interface. It is kept as given and never
            // checked for null.
            device = _device;
        }

        /// <summary>
        /// read the values from the device.
        /// </summary>
        public virtual void Read()
        {
            //flag reading
            ReadFlag = true;
            //get the retuning threshold
            if (device.GetRetuningThreshold(ref currentRetuningThreshold) == 0)
            {
                // A device status of 0 is success. On any other status both the cached value and
                // the control are left as they were. Setting Value raises ValueChanged, but the
                // cache already matches, so the font stays regular.
                RetuningNumUpDown.Value = currentRetuningThreshold;
            }
            //get the high tuning threshold
            if (device.GetGammaThresholdHigh(ref currentHighThreshold) == 0)
            {
                HighTuningNumUpDown.Value = currentHighThreshold;
            }
            //get the low tuning threshold
            if (device.GetGammaThresholdLow(ref currentLowThreshold) == 0)
            {
                LowTuningNumUpDown.Value = currentLowThreshold;
            }
            //get the max tuning count
            if (device.GetMaxTuningCount(ref currentMaxCount) == 0)
            {
                MaxCountNumUpDown.Value = currentMaxCount;
            }
            //get the gamma threshold mode
            if (device.GetGammaThresholdMode(ref currentThresholdMode) == 0)
            {
                // The mode number is used directly as the list index. Only 0 and 1 exist in the
                // list, so a device value of 2 or more makes SelectedIndex throw.
                GammaThresholdModeComboBox.SelectedIndex = currentThresholdMode;
            }
            //flag read done
            ReadFlag = false;
            //let others know values were read
            OnValuesUpdated();
        }

        /// <summary>
        /// set the values on the device.
        /// </summary>
        public virtual void Send()
        {
            // Writes only when the control differs from the cache, and updates the cache only when
            // the device returns 0. On failure the value stays bold and still counts as different.
            if (RetuningNumUpDown.Value != currentRetuningThreshold &&
                 device.SetRetuningThreshold((uint)RetuningNumUpDown.Value) == 0)
            {
                currentRetuningThreshold = (uint)RetuningNumUpDown.Value;
                RetuningNumUpDown.Font = new Font(RetuningNumUpDown.Font, FontStyle.Regular);
            }

            // The cast to ushort is exact because the control's Maximum is 65535.
            if (HighTuningNumUpDown.Value != currentHighThreshold &&
                device.SetGammaThresholdHigh((ushort)HighTuningNumUpDown.Value) == 0)
            {
                currentHighThreshold = (ushort)HighTuningNumUpDown.Value;
                HighTuningNumUpDown.Font = new Font(HighTuningNumUpDown.Font, FontStyle.Regular);
            }

            if (LowTuningNumUpDown.Value != currentLowThreshold &&
                device.SetGammaThresholdLow((ushort)LowTuningNumUpDown.Value) == 0)
            {
                currentLowThreshold = (ushort)LowTuningNumUpDown.Value;
                LowTuningNumUpDown.Font = new Font(LowTuningNumUpDown.Font, FontStyle.Regular);
            }

            if (MaxCountNumUpDown.Value != currentMaxCount &&
                device.SetMaxTuningCount((ushort)MaxCountNumUpDown.Value) == 0)
            {
                currentMaxCount = (ushort)MaxCountNumUpDown.Value;
                MaxCountNumUpDown.Font = new Font(MaxCountNumUpDown.Font, FontStyle.Regular);
            }

            // A SelectedIndex of -1 means nothing is selected. It is excluded so that -1 is never
            // cast to ushort, which would give 65535.
            if (GammaThresholdModeComboBox.SelectedIndex != currentThresholdMode && GammaThresholdModeComboBox.SelectedIndex >= 0 && 
                device.SetGammaThresholdMode((ushort)GammaThresholdModeComboBox.SelectedIndex) == 0)
            {
                currentThresholdMode = (ushort)GammaThresholdModeComboBox.SelectedIndex;
                GammaThresholdModeComboBox.Font = new Font(GammaThresholdModeComboBox.Font, FontStyle.Regular);
            }
        }
        #endregion
        #region protected
        /// <summary>
        /// checks if the values contained in the controls are different from the current values.
        /// </summary>
        /// <returns>true if the values are different.</returns>
        public virtual bool ValuesAreDifferent()
        {
            //check retuning threshold against current value.
            if (RetuningNumUpDown.Value != currentRetuningThreshold)
            {
                // The checks run in the same order as the fields in Send. The first difference
                // found returns true.
                return true;
            }

            if (HighTuningNumUpDown.Value != currentHighThreshold)
            {
                return true;
            }

            if (LowTuningNumUpDown.Value != currentLowThreshold) 
            {
                return true;
            }

            if (MaxCountNumUpDown.Value != currentMaxCount)
            {
                return true;
            }

            // This applies the same -1 exclusion as Send, so an empty selection never counts as a
            // pending change.
            if (GammaThresholdModeComboBox.SelectedIndex != currentThresholdMode && GammaThresholdModeComboBox.SelectedIndex >= 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// raises the ValuesUpdated event.
        /// </summary>
        protected void OnValuesUpdated()
        {
            // Unsubscribing can set the delegate back to null, so it is checked before each raise.
            if (valuesUpdated != null)
            {
                valuesUpdated(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// handles change in the retuning threshold to mark values as modified and call the values updated handler.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">empty event arguments.</param>
        protected virtual void RetuningNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            //mark that values are not the same as what the device has
            if (RetuningNumUpDown.Value != currentRetuningThreshold)
            {
                // Font bold means the control differs from the last value read from or written to
                // the device. The font is always rebuilt from the current one.
                RetuningNumUpDown.Font = new Font(RetuningNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                RetuningNumUpDown.Font = new Font(RetuningNumUpDown.Font, FontStyle.Regular);
            }
            //let others know the values have been updated
            OnValuesUpdated();
        }

        /// <summary>
        /// handles change in the high tuning to mark values as modified and call the values updated handler.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">empty event arguments.</param>
        protected virtual void HighTuningNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            //mark that values are not the same as what the device has
            if (HighTuningNumUpDown.Value != currentHighThreshold)
            {
                HighTuningNumUpDown.Font = new Font(HighTuningNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                HighTuningNumUpDown.Font = new Font(HighTuningNumUpDown.Font, FontStyle.Regular);
            }
            //let others know the values have been updated
            OnValuesUpdated();
        }

        /// <summary>
        /// handles change in the low tuning to mark values as modified and call the values updated handler.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">empty event arguments.</param>
        protected virtual void LowTuningNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            //mark that values are not the same as what the device has
            if (LowTuningNumUpDown.Value != currentLowThreshold)
            {
                LowTuningNumUpDown.Font = new Font(LowTuningNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                LowTuningNumUpDown.Font = new Font(LowTuningNumUpDown.Font, FontStyle.Regular);
            }
            //let others know the values have been updated
            OnValuesUpdated();
        }

        /// <summary>
        /// handles change in the max count to mark values as modified and call the values updated handler.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">empty event arguments.</param>
        protected virtual void MaxCountNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            //mark that values are not the same as what the device has
            if (MaxCountNumUpDown.Value != currentMaxCount)
            {
                MaxCountNumUpDown.Font = new Font(MaxCountNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                MaxCountNumUpDown.Font = new Font(MaxCountNumUpDown.Font, FontStyle.Regular);
            }
            //let others know the values have been updated
            OnValuesUpdated();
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
        /// This handler is empty. It exists only because the designer code below subscribes it.
        /// </summary>
        private void GammaThresholdModeLabel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// clean up.
        /// </summary>
        /// <param name="disposing">if true override is for disposal.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The device object is not disposed,
            // because it is passed in through the constructor.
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
            this.ThresholdGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.GammaThresholdModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.GammaThresholdModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.MaxCountNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.MaxCountCWLabel = new VFP.Forms.BaseControls.AELabel();
            this.LowTuningNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.LowTuningLabel = new VFP.Forms.BaseControls.AELabel();
            this.HighTuningNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.HighTuningLabel = new VFP.Forms.BaseControls.AELabel();
            this.RetuningNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.RetuningLabel = new VFP.Forms.BaseControls.AELabel();
            this.ThresholdGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaxCountNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowTuningNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HighTuningNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RetuningNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // ThresholdGroupBox
            // 
            this.ThresholdGroupBox.BorderWidth = 1F;
            this.ThresholdGroupBox.Controls.Add(this.GammaThresholdModeComboBox);
            this.ThresholdGroupBox.Controls.Add(this.GammaThresholdModeLabel);
            this.ThresholdGroupBox.Controls.Add(this.MaxCountNumUpDown);
            this.ThresholdGroupBox.Controls.Add(this.MaxCountCWLabel);
            this.ThresholdGroupBox.Controls.Add(this.LowTuningNumUpDown);
            this.ThresholdGroupBox.Controls.Add(this.LowTuningLabel);
            this.ThresholdGroupBox.Controls.Add(this.HighTuningNumUpDown);
            this.ThresholdGroupBox.Controls.Add(this.HighTuningLabel);
            this.ThresholdGroupBox.Controls.Add(this.RetuningNumUpDown);
            this.ThresholdGroupBox.Controls.Add(this.RetuningLabel);
            this.ThresholdGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ThresholdGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ThresholdGroupBox.Name = "ThresholdGroupBox";
            this.ThresholdGroupBox.Size = new System.Drawing.Size(346, 153);
            this.ThresholdGroupBox.TabIndex = 1;
            this.ThresholdGroupBox.TabStop = false;
            this.ThresholdGroupBox.Text = "Threshold";
            // 
            // GammaThresholdModeComboBox
            // 
            this.GammaThresholdModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GammaThresholdModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GammaThresholdModeComboBox.FormattingEnabled = true;
            this.GammaThresholdModeComboBox.Items.AddRange(new object[] {
            "Selectable",
            "Power Profile"});
            this.GammaThresholdModeComboBox.Location = new System.Drawing.Point(243, 121);
            this.GammaThresholdModeComboBox.Name = "GammaThresholdModeComboBox";
            this.GammaThresholdModeComboBox.Size = new System.Drawing.Size(97, 23);
            this.GammaThresholdModeComboBox.TabIndex = 12;
            this.GammaThresholdModeComboBox.SelectedIndexChanged += new System.EventHandler(this.GammaThresholdModeComboBox_SelectedIndexChanged);
            // 
            // GammaThresholdModeLabel
            // 
            this.GammaThresholdModeLabel.AutoSize = true;
            this.GammaThresholdModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.GammaThresholdModeLabel.Location = new System.Drawing.Point(15, 124);
            this.GammaThresholdModeLabel.Name = "GammaThresholdModeLabel";
            this.GammaThresholdModeLabel.Size = new System.Drawing.Size(164, 17);
            this.GammaThresholdModeLabel.TabIndex = 11;
            this.GammaThresholdModeLabel.Text = "Gamma Threshold Mode";
            this.GammaThresholdModeLabel.Click += new System.EventHandler(this.GammaThresholdModeLabel_Click);
            // 
            // MaxCountNumUpDown
            // 
            this.MaxCountNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MaxCountNumUpDown.Location = new System.Drawing.Point(243, 96);
            this.MaxCountNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.MaxCountNumUpDown.MonitorModeDependent = false;
            this.MaxCountNumUpDown.Name = "MaxCountNumUpDown";
            this.MaxCountNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.MaxCountNumUpDown.Size = new System.Drawing.Size(97, 22);
            this.MaxCountNumUpDown.TabIndex = 10;
            this.MaxCountNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.MaxCountNumUpDown.ValueChanged += new System.EventHandler(this.MaxCountNumUpDown_ValueChanged);
            // 
            // MaxCountCWLabel
            // 
            this.MaxCountCWLabel.AutoSize = true;
            this.MaxCountCWLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MaxCountCWLabel.Location = new System.Drawing.Point(15, 98);
            this.MaxCountCWLabel.Name = "MaxCountCWLabel";
            this.MaxCountCWLabel.Size = new System.Drawing.Size(122, 17);
            this.MaxCountCWLabel.TabIndex = 9;
            this.MaxCountCWLabel.Text = "Max Tuning Count";
            // 
            // LowTuningNumUpDown
            // 
            this.LowTuningNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LowTuningNumUpDown.Location = new System.Drawing.Point(243, 70);
            this.LowTuningNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.LowTuningNumUpDown.MonitorModeDependent = false;
            this.LowTuningNumUpDown.Name = "LowTuningNumUpDown";
            this.LowTuningNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.LowTuningNumUpDown.Size = new System.Drawing.Size(97, 22);
            this.LowTuningNumUpDown.TabIndex = 8;
            this.LowTuningNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LowTuningNumUpDown.ValueChanged += new System.EventHandler(this.LowTuningNumUpDown_ValueChanged);
            // 
            // LowTuningLabel
            // 
            this.LowTuningLabel.AutoSize = true;
            this.LowTuningLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.LowTuningLabel.Location = new System.Drawing.Point(15, 72);
            this.LowTuningLabel.Name = "LowTuningLabel";
            this.LowTuningLabel.Size = new System.Drawing.Size(149, 17);
            this.LowTuningLabel.TabIndex = 7;
            this.LowTuningLabel.Text = "Low Tuning Threshold";
            // 
            // HighTuningNumUpDown
            // 
            this.HighTuningNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.HighTuningNumUpDown.Location = new System.Drawing.Point(243, 44);
            this.HighTuningNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.HighTuningNumUpDown.MonitorModeDependent = false;
            this.HighTuningNumUpDown.Name = "HighTuningNumUpDown";
            this.HighTuningNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.HighTuningNumUpDown.Size = new System.Drawing.Size(97, 22);
            this.HighTuningNumUpDown.TabIndex = 6;
            this.HighTuningNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.HighTuningNumUpDown.ValueChanged += new System.EventHandler(this.HighTuningNumUpDown_ValueChanged);
            // 
            // HighTuningLabel
            // 
            this.HighTuningLabel.AutoSize = true;
            this.HighTuningLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.HighTuningLabel.Location = new System.Drawing.Point(15, 46);
            this.HighTuningLabel.Name = "HighTuningLabel";
            this.HighTuningLabel.Size = new System.Drawing.Size(153, 17);
            this.HighTuningLabel.TabIndex = 5;
            this.HighTuningLabel.Text = "High Tuning Threshold";
            // 
            // RetuningNumUpDown
            // 
            this.RetuningNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RetuningNumUpDown.Location = new System.Drawing.Point(243, 18);
            this.RetuningNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.RetuningNumUpDown.MonitorModeDependent = false;
            this.RetuningNumUpDown.Name = "RetuningNumUpDown";
            this.RetuningNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.RetuningNumUpDown.Size = new System.Drawing.Size(97, 22);
            this.RetuningNumUpDown.TabIndex = 4;
            this.RetuningNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.RetuningNumUpDown.ValueChanged += new System.EventHandler(this.RetuningNumUpDown_ValueChanged);
            // 
            // RetuningLabel
            // 
            this.RetuningLabel.AutoSize = true;
            this.RetuningLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RetuningLabel.Location = new System.Drawing.Point(15, 20);
            this.RetuningLabel.Name = "RetuningLabel";
            this.RetuningLabel.Size = new System.Drawing.Size(133, 17);
            this.RetuningLabel.TabIndex = 3;
            this.RetuningLabel.Text = "Retuning Threshold";
            //
            // GammaThresholdControl
            // 
            this.Controls.Add(this.ThresholdGroupBox);
            this.Name = "GammaThresholdControl";
            this.Size = new System.Drawing.Size(346, 153);
            this.ThresholdGroupBox.ResumeLayout(false);
            this.ThresholdGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaxCountNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowTuningNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HighTuningNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RetuningNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion 

        #endregion
        #endregion
        #region Events

        /// <summary>
        /// signals that the values have been read or changed in the user interface.
        /// </summary>
        public event EventHandler ValuesUpdated
        {
            // Adding the same delegate twice is ignored, so each handler runs once per raise even
            // if a page subscribes again.
            add
            {
                //do not add duplicated handlers.
                if (valuesUpdated == null || !(valuesUpdated.GetInvocationList().Contains(value)))
                {
                    valuesUpdated += value;
                }
            }
            remove
            {
                // Removing a handler that is not present does nothing, because delegate removal
                // works that way.
                valuesUpdated -= value;
            }
        }
        #endregion
        #region Controls

        /// <summary>
        /// groups the value inputs.
        /// </summary>
        protected VFP.Forms.BaseControls.AEGroupBox ThresholdGroupBox;

        /// <summary>
        /// allows selection of the gamma threshold mode.
        /// </summary>
        protected VFP.Forms.BaseControls.AEComboBox GammaThresholdModeComboBox;

        /// <summary>
        /// gamma threshold mode label.
        /// </summary>
        protected VFP.Forms.BaseControls.AELabel GammaThresholdModeLabel;

        /// <summary>
        /// number input for the max tuning count.
        /// </summary>
        protected VFP.Forms.BaseControls.AENumericUpDown MaxCountNumUpDown;

        /// <summary>
        /// max tuning count threshold label.
        /// </summary>
        protected VFP.Forms.BaseControls.AELabel MaxCountCWLabel;

        /// <summary>
        /// number input for the low tuning threshold.
        /// </summary>
        protected VFP.Forms.BaseControls.AENumericUpDown LowTuningNumUpDown;

        /// <summary>
        /// low tuning threshold label.
        /// </summary>
        protected VFP.Forms.BaseControls.AELabel LowTuningLabel;

        /// <summary>
        /// number input for the high tuning threshold.
        /// </summary>
        protected VFP.Forms.BaseControls.AENumericUpDown HighTuningNumUpDown;

        /// <summary>
        /// high tuning threshold label.
        /// </summary>
        protected VFP.Forms.BaseControls.AELabel HighTuningLabel;

        /// <summary>
        /// number input for the retuning threshold.
        /// </summary>
        protected VFP.Forms.BaseControls.AENumericUpDown RetuningNumUpDown;

        /// <summary>
        /// retuning threshold label.
        /// </summary>
        protected VFP.Forms.BaseControls.AELabel RetuningLabel;

        #endregion
    }
}
