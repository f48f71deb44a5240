/*
 * Shows and edits two 16-bit power levels, actual and desired, for the power type picked in a
 * combo box, and exchanges them with an IHardwareFineTuning device. The fields currentActual and
 * currentDesired cache the last values read from or written to the device. Both the change check
 * and the bold marking of edited spin boxes compare against that cache. Read fetches the pair for
 * the selected index, and changing the combo selection calls Read again. Send writes both values
 * only when one differs, and only a device result of 0 lets Read update the spin boxes or Send
 * update the cache.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.HardwareTuning
{
    /// <summary>
    /// Allows to control hardware fine tuning.
    /// </summary>
    public class HardwareFineTuningControl : UserControl, IConfigurationPageControl
    {
        #region Events

        /// <summary>
        /// Occurs when the values are first updated. Can be used to check whether the control has unsaved changes.
        /// </summary>
        public event EventHandler ValuesUpdated;

        #endregion

        /// <summary>
        /// Set only by the constructor that takes a device; the parameterless constructor leaves it
        /// null.
        /// </summary>
        private IHardwareFineTuning device;

        /// <summary>
        /// Current actual power level.
        /// </summary>
        protected UInt16 currentActual;

        /// <summary>
        /// Current desired power level.
        /// </summary>
        protected UInt16 currentDesired;

        private IContainer components;
        private BaseControls.AEGroupBox HardwareFineTuningGroupBox;
        private BaseControls.AEComboBox PowerComboBox;
        private BaseControls.AELabel DesiredPowerLevelLabel;
        private BaseControls.AELabel ActualPowerLevelLabel;
        private BaseControls.AENumericUpDown ActualPowerLevelNumUpDown;
        private BaseControls.AENumericUpDown DesiredPowerLevelNumUpDown;

        /// <summary>
        /// Is true if we are reading the control and false if sending instead.
        /// </summary>
        public bool ReadFlag { get; set; }

        /// <summary>
        /// Returns true if the control is read-only and false otherwise.
        /// </summary>
        public virtual bool ReadOnly
        {
            // Always false here; subclasses may override it to report a read-only page.
            get { return false; }
        }

        /// <summary>
        /// For designer support only.
        /// </summary>
        public HardwareFineTuningControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor of the control.
        /// </summary>
        /// <param name="_device">The device to control.</param>
        public HardwareFineTuningControl(IHardwareFineTuning _device)
        {
            InitializeComponent();
            device = _device;
            // Runs after device is assigned because changing the index from none to 0 raises
            // SelectedIndexChanged, which calls Read against device at once.
            PowerComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Reads the hardware fine tuning configurations from the device.
        /// </summary>
        public virtual void Read()
        {
            ReadFlag = true;

            // The combo index, 0 for forward and 1 for reflected power, selects which pair the
            // device returns through the ref fields; a result of 0 means success.
            if (device.GetHardwareFineTuningParams((UInt16) PowerComboBox.SelectedIndex, ref currentActual,
                ref currentDesired) == 0)
            {
                // The cache is filled before the spin boxes are set, so their ValueChanged
                // handlers find the values equal and reset the font to regular.
                ActualPowerLevelNumUpDown.Value = currentActual;
                DesiredPowerLevelNumUpDown.Value = currentDesired;
            }

            // Raised while ReadFlag is still true, so subscribers can tell that the update came
            // from a device read rather than from the user.
            OnValuesUpdated();
            ReadFlag = false;
        }

        /// <summary>
        /// Writes the new hardware fine tuning configurations to the device.
        /// </summary>
        public virtual void Send()
        {
            // Skips the device call when neither spin box differs from the cache, for example
            // cached 100/200 and shown 100/200.
            if ((UInt16) ActualPowerLevelNumUpDown.Value != currentActual ||
                (UInt16) DesiredPowerLevelNumUpDown.Value != currentDesired)
            {
                // Both levels are written together for the selected power type, even if only one
                // of them changed.
                if (device.SetHardwareFineTuningParams((UInt16) PowerComboBox.SelectedIndex,
                    (UInt16) ActualPowerLevelNumUpDown.Value, (UInt16) DesiredPowerLevelNumUpDown.Value) == 0)
                {
                    // The cache is updated only on success; on failure it keeps the old values, so
                    // the spin boxes stay bold and ValuesAreDifferent keeps returning true.
                    currentActual = (UInt16) ActualPowerLevelNumUpDown.Value;
                    // new Font(font, style) copies the current font with only its style changed;
                    // regular clears the unsaved-edit marking.
                    ActualPowerLevelNumUpDown.Font = new Font(ActualPowerLevelNumUpDown.Font, FontStyle.Regular);

                    currentDesired = (UInt16) DesiredPowerLevelNumUpDown.Value;
                    DesiredPowerLevelNumUpDown.Font = new Font(DesiredPowerLevelNumUpDown.Font, FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// OnValuesUpdated event method. Raises the ValuesUpdated event.
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            if (ValuesUpdated != null)
                ValuesUpdated(this, EventArgs.Empty);
        }

        /// <summary>
        /// Checks whether the control values differ from those on the device.
        /// </summary>
        /// <returns></returns>
        public virtual bool ValuesAreDifferent()
        {
            // Uses the same comparison as the guard in Send, so a true result means Send would
            // contact the device.
            if ((UInt16) ActualPowerLevelNumUpDown.Value != currentActual ||
                (UInt16) DesiredPowerLevelNumUpDown.Value != currentDesired)
                return true;
            else
                return false;
        }

        #region Events

        #region Hardware Fine Tuning

        /// <summary>
        /// Activated when a new power type is selected. Reads its values from the device.
        /// </summary>
        /// <param name="sender">Parameter required by event.</param>
        /// <param name="e">Parameter required by event.</param>
        protected virtual void PowerComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the pair for the newly chosen power type; when the read succeeds, unsent
            // edits for the previous type are replaced.
            Read();
        }

        /// <summary>
        /// Event handler: value of the NumUpDown changed.
        /// </summary>
        /// <param name="sender">Parameter required by event.</param>
        /// <param name="e">Parameter required by event.</param>
        protected virtual void ActualPowerLevelNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Bold marks a value that differs from the cached device value: with 100 cached,
            // typing 120 makes it bold and returning to 100 makes it regular again. The spin box
            // range of 0 to 65535 keeps the UInt16 cast in range.
            if ((UInt16) ActualPowerLevelNumUpDown.Value != currentActual)
                ActualPowerLevelNumUpDown.Font = new Font(ActualPowerLevelNumUpDown.Font, FontStyle.Bold);
            else
                ActualPowerLevelNumUpDown.Font = new Font(ActualPowerLevelNumUpDown.Font, FontStyle.Regular);
        }

        /// <summary>
        /// Event handler: value of the NumUpDown changed.
        /// </summary>
        /// <param name="sender">Parameter required by event.</param>
        /// <param name="e">Parameter required by event.</param>
        protected virtual void DesiredPowerLevelNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Same marking as for the actual level, compared against currentDesired instead.
            if ((UInt16) DesiredPowerLevelNumUpDown.Value != currentDesired)
                DesiredPowerLevelNumUpDown.Font = new Font(DesiredPowerLevelNumUpDown.Font, FontStyle.Bold);
            else
                DesiredPowerLevelNumUpDown.Font = new Font(DesiredPowerLevelNumUpDown.Font, FontStyle.Regular);
        }

        #endregion

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.HardwareFineTuningGroupBox = new BaseControls.AEGroupBox();
            this.DesiredPowerLevelLabel = new BaseControls.AELabel();
            this.ActualPowerLevelLabel = new BaseControls.AELabel();
            this.ActualPowerLevelNumUpDown = new BaseControls.AENumericUpDown();
            this.DesiredPowerLevelNumUpDown = new BaseControls.AENumericUpDown();
            this.PowerComboBox = new BaseControls.AEComboBox();
            this.HardwareFineTuningGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActualPowerLevelNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DesiredPowerLevelNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // HardwareFineTuningGroupBox
            // 
            this.HardwareFineTuningGroupBox.BorderWidth = 1F;
            this.HardwareFineTuningGroupBox.Controls.Add(this.DesiredPowerLevelLabel);
            this.HardwareFineTuningGroupBox.Controls.Add(this.ActualPowerLevelLabel);
            this.HardwareFineTuningGroupBox.Controls.Add(this.ActualPowerLevelNumUpDown);
            this.HardwareFineTuningGroupBox.Controls.Add(this.DesiredPowerLevelNumUpDown);
            this.HardwareFineTuningGroupBox.Controls.Add(this.PowerComboBox);
            this.HardwareFineTuningGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HardwareFineTuningGroupBox.Location = new System.Drawing.Point(0, 0);
            this.HardwareFineTuningGroupBox.Name = "HardwareFineTuningGroupBox";
            this.HardwareFineTuningGroupBox.Size = new System.Drawing.Size(322, 109);
            this.HardwareFineTuningGroupBox.TabIndex = 0;
            this.HardwareFineTuningGroupBox.TabStop = false;
            this.HardwareFineTuningGroupBox.Text = "Hardware Fine Tuning";
            // 
            // DesiredPowerLevelLabel
            // 
            this.DesiredPowerLevelLabel.AutoSize = true;
            this.DesiredPowerLevelLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DesiredPowerLevelLabel.Location = new System.Drawing.Point(23, 83);
            this.DesiredPowerLevelLabel.Name = "DesiredPowerLevelLabel";
            this.DesiredPowerLevelLabel.Size = new System.Drawing.Size(105, 13);
            this.DesiredPowerLevelLabel.TabIndex = 0;
            this.DesiredPowerLevelLabel.Text = "Desired Power Level";
            // 
            // ActualPowerLevelLabel
            // 
            this.ActualPowerLevelLabel.AutoSize = true;
            this.ActualPowerLevelLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ActualPowerLevelLabel.Location = new System.Drawing.Point(23, 57);
            this.ActualPowerLevelLabel.Name = "ActualPowerLevelLabel";
            this.ActualPowerLevelLabel.Size = new System.Drawing.Size(99, 13);
            this.ActualPowerLevelLabel.TabIndex = 0;
            this.ActualPowerLevelLabel.Text = "Actual Power Level";
            // 
            // ActualPowerLevelNumUpDown
            // 
            this.ActualPowerLevelNumUpDown.Location = new System.Drawing.Point(203, 55);
            this.ActualPowerLevelNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ActualPowerLevelNumUpDown.MonitorModeDependent = false;
            this.ActualPowerLevelNumUpDown.Name = "ActualPowerLevelNumUpDown";
            this.ActualPowerLevelNumUpDown.Size = new System.Drawing.Size(96, 20);
            this.ActualPowerLevelNumUpDown.TabIndex = 2;
            this.ActualPowerLevelNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ActualPowerLevelNumUpDown.ValueChanged += new System.EventHandler(this.ActualPowerLevelNumUpDown_ValueChanged);
            // 
            // DesiredPowerLevelNumUpDown
            // 
            this.DesiredPowerLevelNumUpDown.Location = new System.Drawing.Point(203, 81);
            this.DesiredPowerLevelNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.DesiredPowerLevelNumUpDown.MonitorModeDependent = false;
            this.DesiredPowerLevelNumUpDown.Name = "DesiredPowerLevelNumUpDown";
            this.DesiredPowerLevelNumUpDown.Size = new System.Drawing.Size(96, 20);
            this.DesiredPowerLevelNumUpDown.TabIndex = 3;
            this.DesiredPowerLevelNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.DesiredPowerLevelNumUpDown.ValueChanged += new System.EventHandler(this.DesiredPowerLevelNumUpDown_ValueChanged);
            // 
            // PowerComboBox
            // 
            this.PowerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PowerComboBox.FormattingEnabled = true;
            this.PowerComboBox.Items.AddRange(new object[] {
            "Forward Power",
            "Reflected Power"});
            this.PowerComboBox.Location = new System.Drawing.Point(203, 28);
            this.PowerComboBox.Name = "PowerComboBox";
            this.PowerComboBox.Size = new System.Drawing.Size(96, 21);
            this.PowerComboBox.TabIndex = 1;
            this.PowerComboBox.SelectedIndexChanged += new System.EventHandler(this.PowerComboBox_SelectedIndexChanged);
            // 
            // HardwareFineTuningControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.HardwareFineTuningGroupBox);
            this.Name = "HardwareFineTuningControl";
            this.Size = new System.Drawing.Size(322, 109);
            this.HardwareFineTuningGroupBox.ResumeLayout(false);
            this.HardwareFineTuningGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActualPowerLevelNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DesiredPowerLevelNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not when called from a
            // finalizer with disposing false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
