/*
 * Lets a user view and change three PWM settings of a device (enabled state, period and pulse
 * width), and shows the actual period and pulse width read-only. Read pulls the values from the
 * IPWM device into the editors and stores them in the current fields. CheckChangedValues then
 * compares the editors with those fields, bolding each editor that differs and the Send button.
 * Send writes only the settings that differ, and for each one the device accepts it updates the
 * current field and clears the bold. Every device call returns 0 for success, and a failed read
 * leaves its editor as it was.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VFP.Forms.Technical.PWM
{
    /// <summary>
    /// The current fields hold the last values read from, or accepted by, the device. An edit that
    /// differs from them is shown bold until it is sent.
    /// </summary>
    public class PWMControl : UserControl, ITechnicalPageControl
    {
        /// <summary>
        /// Read and Send call it without a null check, so it must come from the constructor that
        /// takes a device.
        /// </summary>
        private IPWM device = null;

        /// <summary>
        /// While true, the change handlers skip highlighting, so Read can fill the editors without
        /// comparing against half-updated current values.
        /// </summary>
        private bool readFlag = false;

        /// <summary>
        /// Index into the enabled list: 0 for Disabled and 1 for Enabled, matching the order of the
        /// combo box items.
        /// </summary>
        protected ushort currentEnabled = 0;

        /// <summary>
        /// Compared with the period editor to decide both the highlighting and whether Send writes
        /// the period. Within this class it is written only by Read and by a successful send.
        /// </summary>
        protected ushort currentPeriod = 0;

        protected ushort currentPulseWidth = 0;

        private IContainer components;

        protected VFP.Forms.BaseControls.AEGroupBox PWMGroupBox;

        protected VFP.Forms.BaseControls.AETextBox ActualPWMPeriodTextBox;

        protected VFP.Forms.BaseControls.AELabel PWMPeriodLabel;

        protected VFP.Forms.BaseControls.AETextBox ActualPWMPulseWidthTextBox;

        protected VFP.Forms.BaseControls.AELabel PWMPulseWidthLabel;

        protected VFP.Forms.BaseControls.AEButton ReadButton;

        private VFP.Forms.BaseControls.AEComboBox PWMEnabledComboBox;

        private VFP.Forms.BaseControls.AENumericUpDown PWMPulseWidthNumUpDown;

        private VFP.Forms.BaseControls.AENumericUpDown PWMPeriodNumUpDown;

        protected VFP.Forms.BaseControls.AELabel ActualLabel;

        protected VFP.Forms.BaseControls.AEButton SendButton;

        /// <summary>
        /// Leaves the device null, so Read and Send can't be used on a control built this way.
        /// </summary>
        public PWMControl()
        {
            InitializeComponent();
        }

        public PWMControl(IPWM _device)
        {
            InitializeComponent();
            device = _device;
        }

        /// <summary>
        /// Each getter is called in turn, and its value is shown only when it returns 0, so one
        /// failed read doesn't stop the others.
        /// </summary>
        public void Read()
        {
            readFlag = true;
            if (device.GetPWMEnabled(out currentEnabled) == 0)
            {
                // The list holds only Disabled and Enabled. A reported value other than 0 or 1 is
                // not a valid index.
                PWMEnabledComboBox.SelectedIndex = currentEnabled;
            }
            if (device.GetPWMPeriod(out currentPeriod) == 0)
            {
                // The editor's range is 0 to 65535, so any ushort fits without being rejected.
                PWMPeriodNumUpDown.Value = currentPeriod;
            }
            // Actual values are only displayed and never take part in the change highlighting.
            ushort actualPeriod;
            if (device.GetPWMActualPeriod(out actualPeriod) == 0)
            {
                ActualPWMPeriodTextBox.Text = actualPeriod.ToString();
            }
            if (device.GetPWMPulseWidth(out currentPulseWidth) == 0)
            {
                PWMPulseWidthNumUpDown.Value = currentPulseWidth;
            }
            ushort actualPulseWidth;
            if (device.GetPWMActualPulseWidth(out actualPulseWidth) == 0)
            {
                ActualPWMPulseWidthTextBox.Text = actualPulseWidth.ToString();
            }
            readFlag = false;
            // This runs once, after the flag is cleared, so the bold state reflects every freshly
            // read value together.
            CheckChangedValues();
        }

        /// <summary>
        /// The three settings are handled independently, so a skipped or failed one doesn't stop
        /// the rest. Example: with a current period of 100 and an editor value of 120, a successful
        /// SetPWMPeriod(120) sets currentPeriod to 120 and makes the editor regular.
        /// </summary>
        public void Send()
        {
            // Index -1 (no selection) is never sent. The current value and regular font are
            // updated only when the device reports success, so a failed send stays bold.
            if (PWMEnabledComboBox.SelectedIndex != currentEnabled && PWMEnabledComboBox.SelectedIndex >= 0 && device.SetPWMEnabled((ushort)PWMEnabledComboBox.SelectedIndex) == 0)
            {
                currentEnabled = (ushort)PWMEnabledComboBox.SelectedIndex;
                PWMEnabledComboBox.Font = new System.Drawing.Font(PWMEnabledComboBox.Font, FontStyle.Regular);
            }
            // Value is a decimal. The ushort cast drops any fraction, and the 65535 maximum keeps
            // it in range.
            if ((decimal)PWMPeriodNumUpDown.Value != currentPeriod && device.SetPWMPeriod((ushort)PWMPeriodNumUpDown.Value) == 0)
            {
                currentPeriod = (ushort)PWMPeriodNumUpDown.Value;
                PWMPeriodNumUpDown.Font = new System.Drawing.Font(PWMPeriodNumUpDown.Font, FontStyle.Regular);
            }
            if ((decimal)PWMPulseWidthNumUpDown.Value != currentPulseWidth && device.SetPWMPulseWidth((ushort)PWMPulseWidthNumUpDown.Value) == 0)
            {
                currentPulseWidth = (ushort)PWMPulseWidthNumUpDown.Value;
                PWMPulseWidthNumUpDown.Font = new System.Drawing.Font(PWMPulseWidthNumUpDown.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Recomputes every font from scratch rather than toggling, so it can run any number of
        /// times. Example: after Read gives a period of 100, typing 120 bolds the period editor and
        /// the Send button. Typing 100 again makes both regular, unless another editor still
        /// differs.
        /// </summary>
        private void CheckChangedValues()
        {
            // Set when any editor differs from the device value, which makes the Send button bold.
            bool flag = false;
            // No selection counts as unchanged, the same as Send, which skips it.
            if (PWMEnabledComboBox.SelectedIndex != currentEnabled && PWMEnabledComboBox.SelectedIndex >= 0)
            {
                PWMEnabledComboBox.Font = new System.Drawing.Font(PWMEnabledComboBox.Font, FontStyle.Bold);
                flag = true;
            }
            else
            {
                PWMEnabledComboBox.Font = new System.Drawing.Font(PWMEnabledComboBox.Font, FontStyle.Regular);
            }
            if ((decimal)PWMPeriodNumUpDown.Value != currentPeriod)
            {
                PWMPeriodNumUpDown.Font = new System.Drawing.Font(PWMPeriodNumUpDown.Font, FontStyle.Bold);
                flag = true;
            }
            else
            {
                PWMPeriodNumUpDown.Font = new System.Drawing.Font(PWMPeriodNumUpDown.Font, FontStyle.Regular);
            }
            if ((decimal)PWMPulseWidthNumUpDown.Value != currentPulseWidth)
            {
                PWMPulseWidthNumUpDown.Font = new System.Drawing.Font(PWMPulseWidthNumUpDown.Font, FontStyle.Bold);
                flag = true;
            }
            else
            {
                PWMPulseWidthNumUpDown.Font = new System.Drawing.Font(PWMPulseWidthNumUpDown.Font, FontStyle.Regular);
            }
            SendButton.Font = new System.Drawing.Font(SendButton.Font, flag ? FontStyle.Bold : FontStyle.Regular);
        }

        private void ReadButton_Click(object sender, EventArgs e)
        {
            Read();
        }

        private void SendButton_Click(object sender, EventArgs e)
        {
            Send();
        }

        private void PWMEnabledComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes made by Read itself are ignored here. Read highlights once at its end
            // instead.
            if (!readFlag)
            {
                CheckChangedValues();
            }
        }

        /// <summary>
        /// Same rule as the enabled list handler: it is skipped while Read fills the editor.
        /// </summary>
        private void PWMPeriodNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!readFlag)
            {
                CheckChangedValues();
            }
        }

        private void PWMPulseWidthNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!readFlag)
            {
                CheckChangedValues();
            }
        }

        /// <summary>
        /// Releases the component container only when disposing is true, then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the group box layout and wires the handlers. Each ValueChanged handler is
        /// attached after the editor's Value is set to 0, so setting up the control doesn't trigger
        /// highlighting. The enabled list is a drop-down list that starts with no selection, so it
        /// counts as unchanged until Read sets it.
        /// </summary>
        private void InitializeComponent()
        {
            PWMGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            ReadButton = new VFP.Forms.BaseControls.AEButton();
            ActualPWMPulseWidthTextBox = new VFP.Forms.BaseControls.AETextBox();
            PWMPulseWidthLabel = new VFP.Forms.BaseControls.AELabel();
            ActualPWMPeriodTextBox = new VFP.Forms.BaseControls.AETextBox();
            PWMPeriodLabel = new VFP.Forms.BaseControls.AELabel();
            SendButton = new VFP.Forms.BaseControls.AEButton();
            ActualLabel = new VFP.Forms.BaseControls.AELabel();
            PWMPeriodNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            PWMPulseWidthNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            PWMEnabledComboBox = new VFP.Forms.BaseControls.AEComboBox();
            PWMGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PWMPeriodNumUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PWMPulseWidthNumUpDown).BeginInit();
            base.SuspendLayout();
            PWMGroupBox.BorderWidth = 1f;
            PWMGroupBox.Controls.Add(PWMEnabledComboBox);
            PWMGroupBox.Controls.Add(PWMPulseWidthNumUpDown);
            PWMGroupBox.Controls.Add(PWMPeriodNumUpDown);
            PWMGroupBox.Controls.Add(ActualLabel);
            PWMGroupBox.Controls.Add(SendButton);
            PWMGroupBox.Controls.Add(ReadButton);
            PWMGroupBox.Controls.Add(ActualPWMPulseWidthTextBox);
            PWMGroupBox.Controls.Add(PWMPulseWidthLabel);
            PWMGroupBox.Controls.Add(ActualPWMPeriodTextBox);
            PWMGroupBox.Controls.Add(PWMPeriodLabel);
            PWMGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            PWMGroupBox.Location = new System.Drawing.Point(0, 0);
            PWMGroupBox.Name = "PWMGroupBox";
            PWMGroupBox.Size = new System.Drawing.Size(418, 172);
            PWMGroupBox.TabIndex = 0;
            PWMGroupBox.TabStop = false;
            PWMGroupBox.Text = "PWM";
            ReadButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            ReadButton.Location = new System.Drawing.Point(337, 143);
            ReadButton.Name = "ReadButton";
            ReadButton.Size = new System.Drawing.Size(75, 23);
            ReadButton.TabIndex = 1;
            ReadButton.Text = "Read";
            ReadButton.UseVisualStyleBackColor = false;
            ReadButton.Click += new System.EventHandler(ReadButton_Click);
            ActualPWMPulseWidthTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            ActualPWMPulseWidthTextBox.BackColor = System.Drawing.Color.Linen;
            ActualPWMPulseWidthTextBox.Location = new System.Drawing.Point(312, 105);
            ActualPWMPulseWidthTextBox.MonitorModeDependent = false;
            ActualPWMPulseWidthTextBox.Name = "ActualPWMPulseWidthTextBox";
            ActualPWMPulseWidthTextBox.ReadOnly = true;
            ActualPWMPulseWidthTextBox.Size = new System.Drawing.Size(100, 20);
            ActualPWMPulseWidthTextBox.TabIndex = 3;
            PWMPulseWidthLabel.AutoSize = true;
            PWMPulseWidthLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8f);
            PWMPulseWidthLabel.Location = new System.Drawing.Point(10, 108);
            PWMPulseWidthLabel.Name = "PWMPulseWidthLabel";
            PWMPulseWidthLabel.Size = new System.Drawing.Size(149, 17);
            PWMPulseWidthLabel.TabIndex = 2;
            PWMPulseWidthLabel.Text = "PWM Pulse Width (ns)";
            ActualPWMPeriodTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            ActualPWMPeriodTextBox.BackColor = System.Drawing.Color.Linen;
            ActualPWMPeriodTextBox.Location = new System.Drawing.Point(312, 79);
            ActualPWMPeriodTextBox.MonitorModeDependent = false;
            ActualPWMPeriodTextBox.Name = "ActualPWMPeriodTextBox";
            ActualPWMPeriodTextBox.ReadOnly = true;
            ActualPWMPeriodTextBox.Size = new System.Drawing.Size(100, 20);
            ActualPWMPeriodTextBox.TabIndex = 1;
            PWMPeriodLabel.AutoSize = true;
            PWMPeriodLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8f);
            PWMPeriodLabel.Location = new System.Drawing.Point(10, 82);
            PWMPeriodLabel.Name = "PWMPeriodLabel";
            PWMPeriodLabel.Size = new System.Drawing.Size(115, 17);
            PWMPeriodLabel.TabIndex = 0;
            PWMPeriodLabel.Text = "PWM Period (ns)";
            SendButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            SendButton.Location = new System.Drawing.Point(256, 143);
            SendButton.Name = "SendButton";
            SendButton.Size = new System.Drawing.Size(75, 23);
            SendButton.TabIndex = 4;
            SendButton.Text = "Send";
            SendButton.UseVisualStyleBackColor = false;
            SendButton.Click += new System.EventHandler(SendButton_Click);
            ActualLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            ActualLabel.AutoSize = true;
            ActualLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8f);
            ActualLabel.Location = new System.Drawing.Point(334, 59);
            ActualLabel.Name = "ActualLabel";
            ActualLabel.Size = new System.Drawing.Size(47, 17);
            ActualLabel.TabIndex = 5;
            ActualLabel.Text = "Actual";
            PWMPeriodNumUpDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            PWMPeriodNumUpDown.Location = new System.Drawing.Point(213, 79);
            PWMPeriodNumUpDown.Maximum = 65535;
            PWMPeriodNumUpDown.MonitorModeDependent = false;
            PWMPeriodNumUpDown.Name = "PWMPeriodNumUpDown";
            PWMPeriodNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            PWMPeriodNumUpDown.Size = new System.Drawing.Size(93, 20);
            PWMPeriodNumUpDown.TabIndex = 6;
            PWMPeriodNumUpDown.Value = 0;
            PWMPeriodNumUpDown.ValueChanged += new System.EventHandler(PWMPeriodNumUpDown_ValueChanged);
            PWMPulseWidthNumUpDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            PWMPulseWidthNumUpDown.Location = new System.Drawing.Point(213, 105);
            PWMPulseWidthNumUpDown.Maximum = 65535;
            PWMPulseWidthNumUpDown.MonitorModeDependent = false;
            PWMPulseWidthNumUpDown.Name = "PWMPulseWidthNumUpDown";
            PWMPulseWidthNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            PWMPulseWidthNumUpDown.Size = new System.Drawing.Size(93, 20);
            PWMPulseWidthNumUpDown.TabIndex = 7;
            PWMPulseWidthNumUpDown.Value = 0;
            PWMPulseWidthNumUpDown.ValueChanged += new System.EventHandler(PWMPulseWidthNumUpDown_ValueChanged);
            PWMEnabledComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            PWMEnabledComboBox.FormattingEnabled = true;
            PWMEnabledComboBox.Items.AddRange(new object[2]
            {
            "Disabled",
            "Enabled"
            });
            PWMEnabledComboBox.Location = new System.Drawing.Point(13, 29);
            PWMEnabledComboBox.Name = "PWMEnabledComboBox";
            PWMEnabledComboBox.Size = new System.Drawing.Size(112, 21);
            PWMEnabledComboBox.TabIndex = 9;
            PWMEnabledComboBox.SelectedIndexChanged += new System.EventHandler(PWMEnabledComboBox_SelectedIndexChanged);
            base.Controls.Add(PWMGroupBox);
            base.Name = "PWMControl";
            base.Size = new System.Drawing.Size(418, 172);
            PWMGroupBox.ResumeLayout(false);
            PWMGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)PWMPeriodNumUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)PWMPulseWidthNumUpDown).EndInit();
            base.ResumeLayout(false);
        }
    }
}
