/*
 * Reads a 16-bit DC bias value from the onboard ADC block into a read-only box, and moves the
 * add-on card's gain and offset between two spinners and the card through the injected device
 * interface. The combo box indexes go straight to the device as location codes. Four baseline
 * fields hold the last values read or sent. Every spinner or combo box change runs CheckFields,
 * which compares the controls with that baseline and sets the fonts. A device status of 0 lets the
 * display update go ahead, and any other status skips it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VFP.Forms.Technical.UserCard
{
    /// <summary>
    /// Service-page panel that shows the DC bias reading of the add-on card and reads or writes its
    /// gain and offset. Text in bold marks edits that differ from the last value read or sent.
    /// </summary>
    public class UserCardDCBiasInputControl : UserControl, ITechnicalPageControl
    {
        /// <summary>
        /// Every read and send goes through this interface. Each call returns a status that the
        /// code compares with 0 before using any result.
        /// </summary>
        private IUserCardDCBiasInput device;
        /// <summary>
        /// Gain, offset, source and destination as of the last successful read or send. CheckFields
        /// compares the UI against these.
        /// </summary>
        protected short currentGain = 0;
        protected short currentOffset = 0;
        protected ushort currentSource = 0;
        protected ushort currentDest = 0;
        private IContainer components;
        protected BaseControls.AEGroupBox DCBiasInputGroupBox;
        protected BaseControls.AEButton GainOffsetReadButton;
        protected BaseControls.AEButton GainOffsetSendButton;
        protected BaseControls.AELabel SourceLabel;
        protected BaseControls.AELabel DestinationLabel;
        protected BaseControls.AEComboBox SourceComboBox;
        protected BaseControls.AEComboBox DestinationComboBox;
        protected BaseControls.AENumericUpDown OffsetNumUpDown;
        protected BaseControls.AELabel OffsetLabel;
        protected BaseControls.AENumericUpDown GainNumUpDown;
        protected BaseControls.AELabel GainLabel;
        protected BaseControls.AEButton DCBiasReadButton;
        protected BaseControls.AETextBox SetpointTextBox;
        protected BaseControls.AELabel DCBiasLabel;

        public UserCardDCBiasInputControl()
        {
            InitializeComponent();
            // Setting the index raises SelectedIndexChanged, so CheckFields runs once here against
            // the zeroed baseline.
            SourceComboBox.SelectedIndex = 0;
            DestinationComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Any path that reaches the device needs this constructor. The parameterless one leaves
        /// device null.
        /// </summary>
        public UserCardDCBiasInputControl(IUserCardDCBiasInput _device)
        {
            device = _device;
            InitializeComponent();
            SourceComboBox.SelectedIndex = 0;
            DestinationComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// The bias read runs before the gain and offset read, so an exception from the bias read,
        /// such as a short ADC block, means gain and offset are not read at all.
        /// </summary>
        public virtual void Read()
        {
            ReadDCBias();
            ReadGainOffset();
        }

        protected virtual void ReadDCBias()
        {
            // The array is passed by ref so the device call can replace it, and its contents are
            // only used when the status is 0.
            byte[] array = new byte[0];
            int num = device.GetSPIMotherboardOnboardADCData(ref array);
            if (num == 0)
            {
                // Bytes 10-11 of the ADC block hold the DC bias value, read as an unsigned 16-bit
                // number in the machine's byte order. If the device returns fewer than 12 bytes,
                // this throws. A nonzero status leaves the old text in place.
                SetpointTextBox.Text = BitConverter.ToUInt16(array, 10).ToString();
            }
        }

        /// <summary>
        /// currentGain and currentOffset go in by ref, so the call can write the baseline fields
        /// directly, and the spinners then copy them. A SelectedIndex of -1, meaning nothing is
        /// selected, skips the call.
        /// </summary>
        protected virtual void ReadGainOffset()
        {
            // Source index 0 reads working memory (RAM) and 1 reads EEPROM, following the combo
            // box item order. The baseline and the bold marks are only updated when the device
            // returns 0.
            if (SourceComboBox.SelectedIndex >= 0 && device.GetUserCardDCBiasInputGainOffset((ushort)SourceComboBox.SelectedIndex, ref currentGain, ref currentOffset) == 0)
            {
                // Setting these raises ValueChanged, so CheckFields runs while currentSource still
                // holds the old index. The Read button stays bold until a later event clears it.
                GainNumUpDown.Value = currentGain;
                OffsetNumUpDown.Value = currentOffset;
                currentSource = (ushort)SourceComboBox.SelectedIndex;
            }
        }

        /// <summary>
        /// A successful send resets the Send, gain and offset fonts directly instead of running
        /// CheckFields, and it leaves the Read button font as it was.
        /// </summary>
        protected virtual void SendGainOffset()
        {
            // Destination index 0 writes RAM only and 1 writes RAM and EEPROM. The short casts
            // cannot overflow because both spinners are limited to -32767..32767.
            if (DestinationComboBox.SelectedIndex >= 0 && device.SetUserCardDCBiasInputGainOffset((ushort)DestinationComboBox.SelectedIndex, (short)GainNumUpDown.Value, (short)OffsetNumUpDown.Value) == 0)
            {
                // The values just sent become the new baseline, so CheckFields stops marking them
                // as unsent edits.
                currentGain = (short)GainNumUpDown.Value;
                currentOffset = (short)OffsetNumUpDown.Value;
                currentDest = (ushort)DestinationComboBox.SelectedIndex;
                GainOffsetSendButton.Font = new Font(GainOffsetSendButton.Font, FontStyle.Regular);
                GainNumUpDown.Font = new Font(GainNumUpDown.Font, FontStyle.Regular);
                OffsetNumUpDown.Font = new Font(OffsetNumUpDown.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Bolds each field that differs from the baseline. Send turns bold if gain, offset or
        /// destination changed, and Read turns bold if the source changed.
        /// </summary>
        protected virtual void CheckFields()
        {
            // Collects whether anything Send would write differs from the baseline. For example,
            // with a baseline gain of 100, offset 0 and destination 0, typing a gain of 120 makes
            // the gain spinner and Send bold. Setting the gain back to 100 makes both regular
            // again.
            bool flag = false;
            // The short is widened to decimal so that it compares exactly against the spinner's
            // decimal Value.
            if ((decimal)currentGain != GainNumUpDown.Value)
            {
                flag = true;
                GainNumUpDown.Font = new Font(GainNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                GainNumUpDown.Font = new Font(GainNumUpDown.Font, FontStyle.Regular);
            }
            if ((decimal)currentOffset != OffsetNumUpDown.Value)
            {
                flag = true;
                OffsetNumUpDown.Font = new Font(OffsetNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                OffsetNumUpDown.Font = new Font(OffsetNumUpDown.Font, FontStyle.Regular);
            }
            // The destination has no field of its own to bold, so a change to it only marks Send.
            if ((int)currentDest != DestinationComboBox.SelectedIndex)
            {
                flag = true;
            }
            if (flag)
            {
                GainOffsetSendButton.Font = new Font(GainOffsetSendButton.Font, FontStyle.Bold);
            }
            else
            {
                GainOffsetSendButton.Font = new Font(GainOffsetSendButton.Font, FontStyle.Regular);
            }
            // The source only picks where the next read comes from, so it marks Read and never
            // feeds the Send flag.
            if ((int)currentSource != SourceComboBox.SelectedIndex)
            {
                GainOffsetReadButton.Font = new Font(GainOffsetReadButton.Font, FontStyle.Bold);
            }
            else
            {
                GainOffsetReadButton.Font = new Font(GainOffsetReadButton.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Refreshes only the bias box, and leaves gain, offset and the baseline untouched.
        /// </summary>
        protected virtual void DCBiasReadButton_Click(object sender, EventArgs e)
        {
            ReadDCBias();
        }

        protected virtual void GainOffsetSendButton_Click(object sender, EventArgs e)
        {
            SendGainOffset();
        }

        /// <summary>
        /// All four change handlers lead to CheckFields, including changes made by code, such as
        /// ReadGainOffset setting the spinners.
        /// </summary>
        protected virtual void GainNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            CheckFields();
        }

        protected virtual void OffsetNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            CheckFields();
        }

        protected virtual void DestinationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckFields();
        }

        protected virtual void SourceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckFields();
        }

        protected virtual void GainOffsetReadButton_Click(object sender, EventArgs e)
        {
            ReadGainOffset();
        }

        /// <summary>
        /// components is disposed only when disposing is true and it is not null. base.Dispose then
        /// disposes the child controls held in Controls.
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
        /// Builds the controls and wires their handlers before the constructors set SelectedIndex.
        /// The combo box item order fixes the codes sent to the device, so reordering the items
        /// changes which memory is read or written. In the decimal(int[]) Minimum, the high bit of
        /// the last element is the sign, which gives -32767. BeginInit and EndInit on the spinners
        /// defer their range checks until both Minimum and Maximum are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.DCBiasInputGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.GainOffsetReadButton = new VFP.Forms.BaseControls.AEButton();
            this.GainOffsetSendButton = new VFP.Forms.BaseControls.AEButton();
            this.SourceLabel = new VFP.Forms.BaseControls.AELabel();
            this.DestinationLabel = new VFP.Forms.BaseControls.AELabel();
            this.SourceComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.DestinationComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.OffsetNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.OffsetLabel = new VFP.Forms.BaseControls.AELabel();
            this.GainNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.GainLabel = new VFP.Forms.BaseControls.AELabel();
            this.DCBiasReadButton = new VFP.Forms.BaseControls.AEButton();
            this.SetpointTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.DCBiasLabel = new VFP.Forms.BaseControls.AELabel();
            this.DCBiasInputGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GainNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // DCBiasInputGroupBox
            // 
            this.DCBiasInputGroupBox.Controls.Add(this.GainOffsetReadButton);
            this.DCBiasInputGroupBox.Controls.Add(this.GainOffsetSendButton);
            this.DCBiasInputGroupBox.Controls.Add(this.SourceLabel);
            this.DCBiasInputGroupBox.Controls.Add(this.DestinationLabel);
            this.DCBiasInputGroupBox.Controls.Add(this.SourceComboBox);
            this.DCBiasInputGroupBox.Controls.Add(this.DestinationComboBox);
            this.DCBiasInputGroupBox.Controls.Add(this.OffsetNumUpDown);
            this.DCBiasInputGroupBox.Controls.Add(this.OffsetLabel);
            this.DCBiasInputGroupBox.Controls.Add(this.GainNumUpDown);
            this.DCBiasInputGroupBox.Controls.Add(this.GainLabel);
            this.DCBiasInputGroupBox.Controls.Add(this.DCBiasReadButton);
            this.DCBiasInputGroupBox.Controls.Add(this.SetpointTextBox);
            this.DCBiasInputGroupBox.Controls.Add(this.DCBiasLabel);
            this.DCBiasInputGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DCBiasInputGroupBox.Location = new System.Drawing.Point(0, 0);
            this.DCBiasInputGroupBox.Name = "DCBiasInputGroupBox";
            this.DCBiasInputGroupBox.Size = new System.Drawing.Size(550, 112);
            this.DCBiasInputGroupBox.TabIndex = 0;
            this.DCBiasInputGroupBox.TabStop = false;
            this.DCBiasInputGroupBox.Text = "DC Bias Input";
            // 
            // GainOffsetReadButton
            // 
            this.GainOffsetReadButton.Location = new System.Drawing.Point(457, 81);
            this.GainOffsetReadButton.Name = "GainOffsetReadButton";
            this.GainOffsetReadButton.Size = new System.Drawing.Size(75, 23);
            this.GainOffsetReadButton.TabIndex = 12;
            this.GainOffsetReadButton.Text = "Read";
            this.GainOffsetReadButton.UseVisualStyleBackColor = false;
            this.GainOffsetReadButton.Click += new System.EventHandler(this.GainOffsetReadButton_Click);
            // 
            // GainOffsetSendButton
            // 
            this.GainOffsetSendButton.Location = new System.Drawing.Point(457, 52);
            this.GainOffsetSendButton.Name = "GainOffsetSendButton";
            this.GainOffsetSendButton.Size = new System.Drawing.Size(75, 23);
            this.GainOffsetSendButton.TabIndex = 11;
            this.GainOffsetSendButton.Text = "Send";
            this.GainOffsetSendButton.UseVisualStyleBackColor = false;
            this.GainOffsetSendButton.Click += new System.EventHandler(this.GainOffsetSendButton_Click);
            // 
            // SourceLabel
            // 
            this.SourceLabel.AutoSize = true;
            this.SourceLabel.Location = new System.Drawing.Point(242, 83);
            this.SourceLabel.Name = "SourceLabel";
            this.SourceLabel.Size = new System.Drawing.Size(41, 13);
            this.SourceLabel.TabIndex = 10;
            this.SourceLabel.Text = "Source";
            // 
            // DestinationLabel
            // 
            this.DestinationLabel.AutoSize = true;
            this.DestinationLabel.Location = new System.Drawing.Point(242, 56);
            this.DestinationLabel.Name = "DestinationLabel";
            this.DestinationLabel.Size = new System.Drawing.Size(60, 13);
            this.DestinationLabel.TabIndex = 9;
            this.DestinationLabel.Text = "Destination";
            // 
            // SourceComboBox
            // 
            this.SourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SourceComboBox.FormattingEnabled = true;
            this.SourceComboBox.Items.AddRange(new object[] {
            "RAM",
            "EEPROM"});
            this.SourceComboBox.Location = new System.Drawing.Point(308, 80);
            this.SourceComboBox.Name = "SourceComboBox";
            this.SourceComboBox.Size = new System.Drawing.Size(121, 21);
            this.SourceComboBox.TabIndex = 8;
            this.SourceComboBox.SelectedIndexChanged += new System.EventHandler(this.SourceComboBox_SelectedIndexChanged);
            // 
            // DestinationComboBox
            // 
            this.DestinationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DestinationComboBox.FormattingEnabled = true;
            this.DestinationComboBox.Items.AddRange(new object[] {
            "RAM",
            "RAM & EEPROM"});
            this.DestinationComboBox.Location = new System.Drawing.Point(308, 53);
            this.DestinationComboBox.Name = "DestinationComboBox";
            this.DestinationComboBox.Size = new System.Drawing.Size(121, 21);
            this.DestinationComboBox.TabIndex = 7;
            this.DestinationComboBox.SelectedIndexChanged += new System.EventHandler(this.DestinationComboBox_SelectedIndexChanged);
            // 
            // OffsetNumUpDown
            // 
            this.OffsetNumUpDown.Location = new System.Drawing.Point(451, 26);
            this.OffsetNumUpDown.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.OffsetNumUpDown.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            this.OffsetNumUpDown.MonitorModeDependent = false;
            this.OffsetNumUpDown.Name = "OffsetNumUpDown";
            this.OffsetNumUpDown.Size = new System.Drawing.Size(81, 20);
            this.OffsetNumUpDown.TabIndex = 6;
            this.OffsetNumUpDown.ValueChanged += new System.EventHandler(this.OffsetNumUpDown_ValueChanged);
            // 
            // OffsetLabel
            // 
            this.OffsetLabel.AutoSize = true;
            this.OffsetLabel.Location = new System.Drawing.Point(410, 29);
            this.OffsetLabel.Name = "OffsetLabel";
            this.OffsetLabel.Size = new System.Drawing.Size(35, 13);
            this.OffsetLabel.TabIndex = 5;
            this.OffsetLabel.Text = "Offset";
            // 
            // GainNumUpDown
            // 
            this.GainNumUpDown.Location = new System.Drawing.Point(308, 26);
            this.GainNumUpDown.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.GainNumUpDown.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            this.GainNumUpDown.MonitorModeDependent = false;
            this.GainNumUpDown.Name = "GainNumUpDown";
            this.GainNumUpDown.Size = new System.Drawing.Size(81, 20);
            this.GainNumUpDown.TabIndex = 4;
            this.GainNumUpDown.ValueChanged += new System.EventHandler(this.GainNumUpDown_ValueChanged);
            // 
            // GainLabel
            // 
            this.GainLabel.AutoSize = true;
            this.GainLabel.Location = new System.Drawing.Point(242, 28);
            this.GainLabel.Name = "GainLabel";
            this.GainLabel.Size = new System.Drawing.Size(29, 13);
            this.GainLabel.TabIndex = 3;
            this.GainLabel.Text = "Gain";
            // 
            // DCBiasReadButton
            // 
            this.DCBiasReadButton.Location = new System.Drawing.Point(120, 52);
            this.DCBiasReadButton.Name = "DCBiasReadButton";
            this.DCBiasReadButton.Size = new System.Drawing.Size(75, 23);
            this.DCBiasReadButton.TabIndex = 2;
            this.DCBiasReadButton.Text = "Read";
            this.DCBiasReadButton.UseVisualStyleBackColor = false;
            this.DCBiasReadButton.Click += new System.EventHandler(this.DCBiasReadButton_Click);
            // 
            // SetpointTextBox
            // 
            this.SetpointTextBox.BackColor = System.Drawing.Color.Linen;
            this.SetpointTextBox.Location = new System.Drawing.Point(95, 26);
            this.SetpointTextBox.MonitorModeDependent = false;
            this.SetpointTextBox.Name = "SetpointTextBox";
            this.SetpointTextBox.ReadOnly = true;
            this.SetpointTextBox.Size = new System.Drawing.Size(100, 20);
            this.SetpointTextBox.TabIndex = 1;
            // 
            // DCBiasLabel
            // 
            this.DCBiasLabel.AutoSize = true;
            this.DCBiasLabel.Location = new System.Drawing.Point(16, 29);
            this.DCBiasLabel.Name = "DCBiasLabel";
            this.DCBiasLabel.Size = new System.Drawing.Size(45, 13);
            this.DCBiasLabel.TabIndex = 0;
            this.DCBiasLabel.Text = "DC Bias";
            // 
            // UserCardDCBiasInputControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.DCBiasInputGroupBox);
            this.Name = "UserCardDCBiasInputControl";
            this.Size = new System.Drawing.Size(550, 112);
            this.DCBiasInputGroupBox.ResumeLayout(false);
            this.DCBiasInputGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GainNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
