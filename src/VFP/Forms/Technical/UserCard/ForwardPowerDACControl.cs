/*
 * Edits one channel's forward power DAC value and the user card's forward power gain and offset
 * through an IForwardPowerDAC device. The power level is shown twice, in a scroll bar and a
 * numeric box that their ValueChanged handlers keep in step, and each change made outside a read
 * goes straight to the device through SetDACState. Gain and offset reach the device only on a
 * button press, read from a chosen source or sent to a chosen destination. The last values read or
 * sent are kept in currentGain, currentOffset, currentSource and currentDest, and CheckFields
 * compares the controls against them to mark unsent edits in bold. Read refreshes both parts, and
 * AdjustCalibrationMode disables the power controls in mode 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.UserCard
{
    public class ForwardPowerDACControl : UserControl, ITechnicalPageControl, ICalibrationModeDependentControl
    {
        /// <summary>
        /// Set only by the constructor that takes a device; the parameterless constructor leaves it
        /// null.
        /// </summary>
        private IForwardPowerDAC device = null;
        /// <summary>
        /// Passed with the fixed first argument 2 to GetDACState and SetDACState; the gain and
        /// offset calls do not use it.
        /// </summary>
        public byte Channel { get; set; }

        /// <summary>
        /// Last gain and offset read from or sent to the device; CheckFields compares the numeric
        /// boxes with these to choose their style.
        /// </summary>
        protected short currentGain;
        protected short currentOffset;
        /// <summary>
        /// currentSource is the source index of the last successful read and currentDest the
        /// destination index of the last successful send; both start at 0, the index the device
        /// constructor selects.
        /// </summary>
        protected UInt16 currentSource;
        protected UInt16 currentDest;
        /// <summary>
        /// Checked by both power ValueChanged handlers before they call SetDACState.
        /// </summary>
        protected bool readFlag { get; set; }

        private IContainer components;
        protected AEGroupBox ForwardPowerDACControlGroupBox;
        protected AEButton GainOffsetReadButton;
        protected AEButton GainOffsetSendButton;
        protected AELabel SourceLabel;
        protected AELabel DestinationLabel;
        protected AEComboBox SourceComboBox;
        protected AEComboBox DestinationComboBox;
        protected AENumericUpDown OffsetNumUpDown;
        protected AELabel OffsetLabel;
        protected AENumericUpDown GainNumUpDown;
        protected AELabel GainLabel;
        protected AEButton PowerReadButton;
        protected AEScrollBar PowerScrollBar;
        protected AENumericUpDown PowerNumUpDown;

        public ForwardPowerDACControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Selecting index 0 in both boxes raises SelectedIndexChanged and so CheckFields; with
        /// every current value still 0, nothing differs and Send and Read stay regular.
        /// </summary>
        public ForwardPowerDACControl(IForwardPowerDAC _device)
        {
            InitializeComponent();
            device = _device;
            SourceComboBox.SelectedIndex = 0;
            DestinationComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Power is read first, then gain and offset; each checks its own return code, so a failure
        /// in one does not stop the other.
        /// </summary>
        public virtual void Read()
        {
            ReadForwardPower();
            ReadGainOffset();
        }

        protected virtual void ReadForwardPower()
        {
            // Set while the read result is written into the controls, so the ValueChanged handlers
            // it triggers mirror the value without writing it back to the DAC.
            readFlag = true;
            
            UInt16 state = 0;
            // Only a return of zero is treated as success; on any other result the controls keep
            // their previous value.
            if(device.GetDACState(2, Channel, ref state) == 0)
            {

                // A value above 65535 cannot arrive here because state is a UInt16, which matches
                // the maximum of both power controls.
                PowerNumUpDown.Value = state;
            }

            // Cleared afterwards so that later user edits are written to the DAC again.
            readFlag = false;
        }

        protected virtual void ReadGainOffset()
        {
            // With no source selected there is nothing to request, so the displayed gain and
            // offset stay as they are.
            if(SourceComboBox.SelectedIndex < 0)
            {
                return;
            }

            // The source index is passed as is: 0 reads the RAM copy, 1 reads the EEPROM copy,
            // following the item order of SourceComboBox.
            if(device.GetUserCardForwardPowerGainOffset((UInt16)SourceComboBox.SelectedIndex, ref currentGain, ref currentOffset) == 0)
            {
                // Setting the boxes raises ValueChanged and so CheckFields, which finds them equal
                // to the just-read currentGain and currentOffset and sets them regular.
                GainNumUpDown.Value = currentGain;
                OffsetNumUpDown.Value = currentOffset;
                // Recorded only after a successful read, so CheckFields makes the Read button bold
                // only when the shown values came from another source.
                currentSource = (UInt16)SourceComboBox.SelectedIndex;
            }
        }

        protected virtual void SendGainOffset()
        {
            // With no destination selected nothing is sent and the styles are left unchanged.
            if(DestinationComboBox.SelectedIndex < 0)
            {
                return;
            }

            // Index 0 writes RAM only and 1 writes RAM and EEPROM. The casts to short cannot
            // overflow because both boxes are limited to -32767..32767.
            if(device.SetUserCardForwardPowerGainOffset((UInt16)DestinationComboBox.SelectedIndex, (short)GainNumUpDown.Value, (short)OffsetNumUpDown.Value) == 0)
            {
                // These become the reference values for CheckFields, so after a successful send
                // the fields compare equal and lose their bold style.
                currentGain = (short)GainNumUpDown.Value;
                currentOffset = (short)OffsetNumUpDown.Value;
                currentDest = (UInt16)DestinationComboBox.SelectedIndex;
                // The styles are reset directly because the fields and destination now match the
                // reference values; the Read button's style is not touched.
                GainOffsetSendButton.Font = new Font(GainOffsetSendButton.Font, FontStyle.Regular);
                GainNumUpDown.Font = new Font(GainNumUpDown.Font, FontStyle.Regular);
                OffsetNumUpDown.Font = new Font(OffsetNumUpDown.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Shows unsent edits in bold. Gain or offset differing from the last read or sent value,
        /// or a destination other than the last one sent, makes Send bold; a source other than the
        /// last one read makes Read bold.
        /// </summary>
        protected virtual void CheckFields()
        {
            // Collects whether any field that Send would write differs, so the Send button is
            // styled once after all three checks.
            bool dirty = false;
            if ((decimal)currentGain != GainNumUpDown.Value)
            {
                dirty = true;
                GainNumUpDown.Font = new Font(GainNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                GainNumUpDown.Font = new Font(GainNumUpDown.Font, FontStyle.Regular);
            }

            if ((decimal)currentOffset != OffsetNumUpDown.Value)
            {
                dirty = true;
                OffsetNumUpDown.Font = new Font(OffsetNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                OffsetNumUpDown.Font = new Font(OffsetNumUpDown.Font, FontStyle.Regular);
            }

            // A changed destination makes Send bold without changing the style of either numeric
            // box.
            if(currentDest != DestinationComboBox.SelectedIndex)
            {
                dirty = true;
            }

            if(dirty)
            {
                GainOffsetSendButton.Font = new Font(GainOffsetSendButton.Font, FontStyle.Bold);
            }
            else
            {
                GainOffsetSendButton.Font = new Font(GainOffsetSendButton.Font, FontStyle.Regular);
            }
            
            // The Read button depends only on the source and ignores dirty.
            if(currentSource != SourceComboBox.SelectedIndex)
            {
                GainOffsetReadButton.Font = new Font(GainOffsetReadButton.Font, FontStyle.Bold);
            }
            else
            {
                GainOffsetReadButton.Font = new Font(GainOffsetReadButton.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Reads only the power level; gain and offset keep their values.
        /// </summary>
        protected virtual void PowerReadButton_Click(object sender, EventArgs e)
        {
            ReadForwardPower();
        }

        protected virtual void GainOffsetSendButton_Click(object sender, EventArgs e)
        {
            SendGainOffset();
        }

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

        protected virtual void PowerScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // The inequality check ends the loop between the two power controls: each handler
            // updates the other, whose handler then finds the values equal and stops.
            if((decimal)PowerScrollBar.Value != PowerNumUpDown.Value)
            {
                PowerNumUpDown.Value = PowerScrollBar.Value;
                // Outside a read, each step of the scroll bar writes the value straight to the
                // DAC.
                if(!readFlag) { device.SetDACState(2, Channel, (UInt16)PowerScrollBar.Value); }
            }
        }

        protected virtual void PowerNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if ((decimal)PowerScrollBar.Value != PowerNumUpDown.Value)
            {
                // Both controls span 0 to 65535, with the scroll bar's Minimum left at its default
                // of 0, so the value fits in int and UInt16.
                PowerScrollBar.Value = (int)PowerNumUpDown.Value;
                if (!readFlag) { device.SetDACState(2, Channel, (UInt16)PowerNumUpDown.Value); }
            }
        }

        private void GainOffsetReadButton_Click(object sender, EventArgs e)
        {
            ReadGainOffset();
        }

        #region "Calibration Mode Methods"

        /// <summary>
        /// Every nonzero mode enables the controls again, so leaving monitor mode needs no other
        /// call.
        /// </summary>
        public virtual void AdjustCalibrationMode(UInt16 mode)
        {
            switch (mode)
            {
                // In monitor mode the power level can only be read, not set.
                case 0: //Monitor Mode
                    PowerScrollBar.Enabled = false;
                    PowerNumUpDown.Enabled = false;
                    break;
                default: // All Calibration Modes
                    PowerScrollBar.Enabled = true;
                    PowerNumUpDown.Enabled = true;
                    break;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three numeric boxes are wrapped in BeginInit and EndInit so that their ranges take
        /// effect together: gain and offset span -32767 to 32767, and power spans 0 to 65535 like
        /// the scroll bar.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.ForwardPowerDACControlGroupBox = new AEGroupBox();
            this.PowerNumUpDown = new AENumericUpDown();
            this.PowerScrollBar = new AEScrollBar();
            this.GainOffsetReadButton = new AEButton();
            this.GainOffsetSendButton = new AEButton();
            this.SourceLabel = new AELabel();
            this.DestinationLabel = new AELabel();
            this.SourceComboBox = new AEComboBox();
            this.DestinationComboBox = new AEComboBox();
            this.OffsetNumUpDown = new AENumericUpDown();
            this.OffsetLabel = new AELabel();
            this.GainNumUpDown = new AENumericUpDown();
            this.GainLabel = new AELabel();
            this.PowerReadButton = new AEButton();
            this.ForwardPowerDACControlGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.PowerNumUpDown)).BeginInit();
            ((ISupportInitialize)(this.OffsetNumUpDown)).BeginInit();
            ((ISupportInitialize)(this.GainNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // ForwardPowerDACControlGroupBox
            // 
            this.ForwardPowerDACControlGroupBox.Controls.Add(this.PowerNumUpDown);
            this.ForwardPowerDACControlGroupBox.Controls.Add(this.PowerScrollBar);
            this.ForwardPowerDACControlGroupBox.Controls.Add(this.GainOffsetReadButton);
            this.ForwardPowerDACControlGroupBox.Controls.Add(this.GainOffsetSendButton);
            this.ForwardPowerDACControlGroupBox.Controls.Add(this.SourceLabel);
            this.ForwardPowerDACControlGroupBox.Controls.Add(this.DestinationLabel);
            this.ForwardPowerDACControlGroupBox.Controls.Add(this.SourceComboBox);
            this.ForwardPowerDACControlGroupBox.Controls.Add(this.DestinationComboBox);
            this.ForwardPowerDACControlGroupBox.Controls.Add(this.OffsetNumUpDown);
            this.ForwardPowerDACControlGroupBox.Controls.Add(this.OffsetLabel);
            this.ForwardPowerDACControlGroupBox.Controls.Add(this.GainNumUpDown);
            this.ForwardPowerDACControlGroupBox.Controls.Add(this.GainLabel);
            this.ForwardPowerDACControlGroupBox.Controls.Add(this.PowerReadButton);
            this.ForwardPowerDACControlGroupBox.Dock = DockStyle.Fill;
            this.ForwardPowerDACControlGroupBox.Location = new Point(0, 0);
            this.ForwardPowerDACControlGroupBox.Name = "ForwardPowerDACControlGroupBox";
            this.ForwardPowerDACControlGroupBox.Size = new Size(550, 112);
            this.ForwardPowerDACControlGroupBox.TabIndex = 0;
            this.ForwardPowerDACControlGroupBox.TabStop = false;
            this.ForwardPowerDACControlGroupBox.Text = "Forward Power DAC Control";
            // 
            // PowerNumUpDown
            // 
            this.PowerNumUpDown.Location = new Point(138, 26);
            this.PowerNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.PowerNumUpDown.MonitorModeDependent = false;
            this.PowerNumUpDown.Name = "PowerNumUpDown";
            this.PowerNumUpDown.Size = new Size(75, 20);
            this.PowerNumUpDown.TabIndex = 14;
            this.PowerNumUpDown.ValueChanged += new EventHandler(this.PowerNumUpDown_ValueChanged);
            // 
            // PowerScrollBar
            // 
            this.PowerScrollBar.LargeChange = 100;
            this.PowerScrollBar.Location = new Point(6, 26);
            this.PowerScrollBar.Maximum = 65535;
            this.PowerScrollBar.MonitorModeDependent = false;
            this.PowerScrollBar.Name = "PowerScrollBar";
            this.PowerScrollBar.Orientation = ScrollBarOrientation.Horizontal;
            this.PowerScrollBar.Size = new Size(126, 19);
            this.PowerScrollBar.TabIndex = 13;
            this.PowerScrollBar.ValueChanged += new EventHandler(this.PowerScrollBar_ValueChanged);
            // 
            // GainOffsetReadButton
            // 
            this.GainOffsetReadButton.Location = new Point(457, 81);
            this.GainOffsetReadButton.Name = "GainOffsetReadButton";
            this.GainOffsetReadButton.Size = new Size(75, 23);
            this.GainOffsetReadButton.TabIndex = 12;
            this.GainOffsetReadButton.Text = "Read";
            this.GainOffsetReadButton.UseVisualStyleBackColor = false;
            this.GainOffsetReadButton.Click += new EventHandler(this.GainOffsetReadButton_Click);
            // 
            // GainOffsetSendButton
            // 
            this.GainOffsetSendButton.Location = new Point(457, 52);
            this.GainOffsetSendButton.Name = "GainOffsetSendButton";
            this.GainOffsetSendButton.Size = new Size(75, 23);
            this.GainOffsetSendButton.TabIndex = 11;
            this.GainOffsetSendButton.Text = "Send";
            this.GainOffsetSendButton.UseVisualStyleBackColor = false;
            this.GainOffsetSendButton.Click += new EventHandler(this.GainOffsetSendButton_Click);
            // 
            // SourceLabel
            // 
            this.SourceLabel.AutoSize = true;
            this.SourceLabel.Location = new Point(242, 83);
            this.SourceLabel.Name = "SourceLabel";
            this.SourceLabel.Size = new Size(41, 13);
            this.SourceLabel.TabIndex = 10;
            this.SourceLabel.Text = "Source";
            // 
            // DestinationLabel
            // 
            this.DestinationLabel.AutoSize = true;
            this.DestinationLabel.Location = new Point(242, 56);
            this.DestinationLabel.Name = "DestinationLabel";
            this.DestinationLabel.Size = new Size(60, 13);
            this.DestinationLabel.TabIndex = 9;
            this.DestinationLabel.Text = "Destination";
            // 
            // SourceComboBox
            // 
            this.SourceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.SourceComboBox.FormattingEnabled = true;
            this.SourceComboBox.Items.AddRange(new object[] {
            "RAM",
            "EEPROM"});
            this.SourceComboBox.Location = new Point(308, 80);
            this.SourceComboBox.Name = "SourceComboBox";
            this.SourceComboBox.Size = new Size(121, 21);
            this.SourceComboBox.TabIndex = 8;
            this.SourceComboBox.SelectedIndexChanged += new EventHandler(this.SourceComboBox_SelectedIndexChanged);
            // 
            // DestinationComboBox
            // 
            this.DestinationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DestinationComboBox.FormattingEnabled = true;
            this.DestinationComboBox.Items.AddRange(new object[] {
            "RAM",
            "RAM & EEPROM"});
            this.DestinationComboBox.Location = new Point(308, 53);
            this.DestinationComboBox.Name = "DestinationComboBox";
            this.DestinationComboBox.Size = new Size(121, 21);
            this.DestinationComboBox.TabIndex = 7;
            this.DestinationComboBox.SelectedIndexChanged += new EventHandler(this.DestinationComboBox_SelectedIndexChanged);
            // 
            // OffsetNumUpDown
            // 
            this.OffsetNumUpDown.Location = new Point(451, 26);
            this.OffsetNumUpDown.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.OffsetNumUpDown.Minimum = new decimal(new int[] { 32767, 0, 0, -2147483648 });
            this.OffsetNumUpDown.MonitorModeDependent = false;
            this.OffsetNumUpDown.Name = "OffsetNumUpDown";
            this.OffsetNumUpDown.Size = new Size(81, 20);
            this.OffsetNumUpDown.TabIndex = 6;
            this.OffsetNumUpDown.ValueChanged += new EventHandler(this.OffsetNumUpDown_ValueChanged);
            // 
            // OffsetLabel
            // 
            this.OffsetLabel.AutoSize = true;
            this.OffsetLabel.Location = new Point(410, 29);
            this.OffsetLabel.Name = "OffsetLabel";
            this.OffsetLabel.Size = new Size(35, 13);
            this.OffsetLabel.TabIndex = 5;
            this.OffsetLabel.Text = "Offset";
            // 
            // GainNumUpDown
            // 
            this.GainNumUpDown.Location = new Point(308, 26);
            this.GainNumUpDown.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.GainNumUpDown.Minimum = new decimal(new int[] { 32767, 0, 0, -2147483648 });
            this.GainNumUpDown.MonitorModeDependent = false;
            this.GainNumUpDown.Name = "GainNumUpDown";
            this.GainNumUpDown.Size = new Size(81, 20);
            this.GainNumUpDown.TabIndex = 4;
            this.GainNumUpDown.ValueChanged += new EventHandler(this.GainNumUpDown_ValueChanged);
            // 
            // GainLabel
            // 
            this.GainLabel.AutoSize = true;
            this.GainLabel.Location = new Point(242, 28);
            this.GainLabel.Name = "GainLabel";
            this.GainLabel.Size = new Size(29, 13);
            this.GainLabel.TabIndex = 3;
            this.GainLabel.Text = "Gain";
            // 
            // PowerReadButton
            // 
            this.PowerReadButton.Location = new Point(138, 52);
            this.PowerReadButton.Name = "PowerReadButton";
            this.PowerReadButton.Size = new Size(75, 23);
            this.PowerReadButton.TabIndex = 2;
            this.PowerReadButton.Text = "Read";
            this.PowerReadButton.UseVisualStyleBackColor = false;
            this.PowerReadButton.Click += new EventHandler(this.PowerReadButton_Click);
            // 
            // ForwardPowerDACControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.ForwardPowerDACControlGroupBox);
            this.Name = "ForwardPowerDACControl";
            this.Size = new Size(550, 112);
            this.ForwardPowerDACControlGroupBox.ResumeLayout(false);
            this.ForwardPowerDACControlGroupBox.PerformLayout();
            ((ISupportInitialize)(this.PowerNumUpDown)).EndInit();
            ((ISupportInitialize)(this.OffsetNumUpDown)).EndInit();
            ((ISupportInitialize)(this.GainNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
