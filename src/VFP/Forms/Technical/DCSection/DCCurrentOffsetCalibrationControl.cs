/*
 * Lets a user read a DC current offset from the location picked in the source combo box and write
 * an edited offset to the location picked in the destination combo box, through an
 * IDCCurrentOffsetCalibration device. Read and Send record the value, source index and destination
 * index only when the device returns zero. The change handlers compare the live controls against
 * those recorded values and bold each differing control and the Send button. A successful Read or
 * Send resets every font to regular. The text box filters keystrokes, turns red and disables Send
 * on unparsable text, and clamps values to the range -2048 to 2047.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.DCSection
{
    /// <summary>
    /// DC Current Offset Calibration technical page control that implements the ITechnicalPageControl interface
    /// </summary>
    public class DCCurrentOffsetCalibrationControl : UserControl, ITechnicalPageControl
    {
        /// <summary>
        /// Reference to the device the DC Current Offset is read from and sent to
        /// </summary>
        private IDCCurrentOffsetCalibration device;

        /// <summary>
        /// The current value of the DC Current Offset Calibration
        /// </summary>
        protected float CurrentOffsetValue;

        /// <summary>
        /// The current value of the Destination Combo Box selection (i.e. the last selection that was made)
        /// </summary>
        protected UInt16 CurrentDestination;
        
        /// <summary>
        /// The current value of the Source Combo Box selection (i.e. the last selection that was made)
        /// </summary>
        protected UInt16 CurrentSource;

        private IContainer components;
        protected AEGroupBox DCCurrentOffsetCalibrationGroupBox;
        protected AELabel SourceLabel;
        protected AELabel DestinationLabel;
        protected AEButton ReadButton;
        protected AEButton SendButton;
        protected AEComboBox SourceComboBox;
        protected AEComboBox DestinationComboBox;
        protected AETextBox CurrentOffsetTextBox;

        /// <summary>
        /// Creates a DCCurrentOffsetCalibrationControl with just the required parameters
        /// </summary>
        public DCCurrentOffsetCalibrationControl()
        {
            InitializeComponent();

            // Setting SelectedIndex from -1 to 0 fires SelectedIndexChanged; because
            // CurrentDestination and CurrentSource still hold their default 0, the handlers find a
            // match and leave the fonts regular.
            DestinationComboBox.SelectedIndex = 0;
            SourceComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Creates a DCCurrentOffsetCalibrationControl with a reference to the device it reads from and sends to
        /// </summary>
        /// <param name="_device">The device the DC Current Offset is read from and sent to</param>
        public DCCurrentOffsetCalibrationControl(IDCCurrentOffsetCalibration _device)
        {
            InitializeComponent();
            device = _device;

            DestinationComboBox.SelectedIndex = 0;
            SourceComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Reads the DC Current Offset Calibration from the current Source and updates the necessary controls
        /// </summary>
        public virtual void Read()
        {
            // SelectedIndex is -1 with no selection; returning here keeps -1 from being cast to
            // UInt16 as 65535.
            if (SourceComboBox.SelectedIndex < 0)
            {
                return;
            }

            // A zero return means success, and the value arrives through the ref argument directly
            // into CurrentOffsetValue; on any other code the text box and the recorded indexes are
            // left as they were.
            if (device.GetDCCurrentOffset((UInt16)SourceComboBox.SelectedIndex, ref CurrentOffsetValue) == 0)
            {
                // Setting Text fires TextChanged, which compares against the already updated
                // CurrentOffsetValue, so the text box turns regular again.
                CurrentOffsetTextBox.Text = (CurrentOffsetValue).ToString();

                // The destination is recorded as well, so after a Read the shown destination
                // counts as unchanged even though nothing was sent to it.
                CurrentDestination = (UInt16)DestinationComboBox.SelectedIndex;
                CurrentSource = (UInt16)SourceComboBox.SelectedIndex;
                // A new Font is built for each control because a font's style can't be altered in
                // place.
                CurrentOffsetTextBox.Font = new Font(CurrentOffsetTextBox.Font, FontStyle.Regular);
                DestinationComboBox.Font = new Font(DestinationComboBox.Font, FontStyle.Regular);
                SourceComboBox.Font = new Font(SourceComboBox.Font, FontStyle.Regular);
                SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Sends the DC Current Offset value in the CurrentOffsetTextBox to the selected Destination
        /// </summary>
        public virtual void Send()
        {
            int errorCode = 0; 
            if (DestinationComboBox.SelectedIndex < 0)
            {
                return;
            }

            float currentOffset;
            // A failed parse returns silently; TextChanged has normally disabled Send already, but
            // Send is public and can be called directly.
            if (!float.TryParse(CurrentOffsetTextBox.Text, out currentOffset))
            {
                return;
            }
            // A write happens only when something differs from the last confirmed state; for
            // example, after reading 12.5 with both combo boxes at index 0, pressing Send with
            // unchanged text and selections sends nothing. A change of source alone also triggers
            // the write, although the source index isn't passed to the device.
            if (CurrentDestination != DestinationComboBox.SelectedIndex || 
                CurrentSource != SourceComboBox.SelectedIndex || 
                CurrentOffsetValue != currentOffset)
            {
                // The destination index goes straight to the device as the location to write.
                errorCode = device.SetDCCurrentOffset((UInt16)DestinationComboBox.SelectedIndex, currentOffset);
                if (errorCode == 0)
                {
                    // State is recorded only on a zero error code, so after a failure the bold
                    // fonts stay and show the edit as still pending.
                    CurrentOffsetValue = currentOffset;
                    CurrentDestination = (UInt16)DestinationComboBox.SelectedIndex;
                    CurrentSource = (UInt16)SourceComboBox.SelectedIndex;
                    CurrentOffsetTextBox.Font = new Font(CurrentOffsetTextBox.Font, FontStyle.Regular);
                    DestinationComboBox.Font = new Font(DestinationComboBox.Font, FontStyle.Regular);
                    SourceComboBox.Font = new Font(SourceComboBox.Font, FontStyle.Regular);
                    SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Determines if the text entered can be parsed as a float and clamps it to the allowed range
        /// Also updates fonts and buttons
        /// </summary>
        protected virtual void CurrentOffsetTextBox_TextChanged(object sender, EventArgs e)
        {
            float Temp;
            // Runs on every text change, including the programmatic ones made by Read and by the
            // clamping below.
            if (!float.TryParse(CurrentOffsetTextBox.Text, out Temp))
            {
                CurrentOffsetTextBox.ForeColor = Color.Red;
                SendButton.Enabled = false;
            }
            else
            {
                CurrentOffsetTextBox.ForeColor = Color.Black;
                SendButton.Enabled = true;
                // Assigning the clamped text re-enters this handler, which parses 2047 and sets
                // the fonts for it; this outer call then carries on with the unclamped Temp, so
                // its font comparison below uses, for example, 3000 rather than 2047.
                if (Temp > 2047)
                {
                    CurrentOffsetTextBox.Text = "2047.000";
                }

                if (Temp < -2048)
                {
                    CurrentOffsetTextBox.Text = "-2048.000";
                }

                // Exact float comparison against the last read or sent value decides whether the
                // edit is shown as pending.
                if (CurrentOffsetValue != Temp)
                {
                    CurrentOffsetTextBox.Font = new Font(CurrentOffsetTextBox.Font, FontStyle.Bold);
                    SendButton.Font = new Font(SendButton.Font, FontStyle.Bold);
                }
                else
                {
                    CurrentOffsetTextBox.Font = new Font(CurrentOffsetTextBox.Font, FontStyle.Regular);
                    SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Updates the Destination fonts and SendButton
        /// </summary>
        protected virtual void DestinationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex (an int) is compared with the recorded UInt16, so an index of -1 never
            // matches and always shows as changed.
            if (CurrentDestination != DestinationComboBox.SelectedIndex)
            {
                DestinationComboBox.Font = new Font(DestinationComboBox.Font, FontStyle.Bold);
                SendButton.Font = new Font(SendButton.Font, FontStyle.Bold);
            }
            else
            {
                DestinationComboBox.Font = new Font(DestinationComboBox.Font, FontStyle.Regular);
                SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
            }
        }
        
        /// <summary>
        /// Updates the Source font and SendButton
        /// </summary>
        protected virtual void SourceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same comparison as for the destination, but against the source recorded by the last
            // successful Read or Send.
            if (CurrentSource != SourceComboBox.SelectedIndex)
            {
                SourceComboBox.Font = new Font(SourceComboBox.Font, FontStyle.Bold);
                SendButton.Font = new Font(SendButton.Font, FontStyle.Bold);
            }
            else
            {
                SourceComboBox.Font = new Font(SourceComboBox.Font, FontStyle.Regular);
                SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Calls Send
        /// </summary>
        protected virtual void SendButton_Click(object sender, EventArgs e)
        {
            Send();
        }

        /// <summary>
        /// Calls Read
        /// </summary>
        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            Read();
        }

        /// <summary>
        /// Allows only numbers, decimals, and negative signs to be entered in the text box
        /// </summary>
        protected virtual void CurrentOffsetTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace pass through. Only single characters are
            // filtered, so text like "1-2" or "1..2" can still be typed and is caught by TryParse
            // in TextChanged.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-' && e.KeyChar != '.')
                e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The constructors set SelectedIndex only after this call, because the combo boxes need
        /// their item lists first. The handlers attached here run as soon as those indexes are set.
        /// </summary>
        private void InitializeComponent()
        {
            DCCurrentOffsetCalibrationGroupBox = new AEGroupBox();
            SourceLabel = new AELabel();
            DestinationLabel = new AELabel();
            ReadButton = new AEButton();
            SendButton = new AEButton();
            SourceComboBox = new AEComboBox();
            DestinationComboBox = new AEComboBox();
            CurrentOffsetTextBox = new AETextBox();
            DCCurrentOffsetCalibrationGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // DCCurrentOffsetCalibrationGroupBox
            // 
            DCCurrentOffsetCalibrationGroupBox.Controls.Add(SourceLabel);
            DCCurrentOffsetCalibrationGroupBox.Controls.Add(DestinationLabel);
            DCCurrentOffsetCalibrationGroupBox.Controls.Add(ReadButton);
            DCCurrentOffsetCalibrationGroupBox.Controls.Add(SendButton);
            DCCurrentOffsetCalibrationGroupBox.Controls.Add(SourceComboBox);
            DCCurrentOffsetCalibrationGroupBox.Controls.Add(DestinationComboBox);
            DCCurrentOffsetCalibrationGroupBox.Controls.Add(CurrentOffsetTextBox);
            DCCurrentOffsetCalibrationGroupBox.Dock = DockStyle.Fill;
            DCCurrentOffsetCalibrationGroupBox.Location = new Point(0, 0);
            DCCurrentOffsetCalibrationGroupBox.Name = "DCCurrentOffsetCalibrationGroupBox";
            DCCurrentOffsetCalibrationGroupBox.Size = new Size(490, 100);
            DCCurrentOffsetCalibrationGroupBox.TabIndex = 1;
            DCCurrentOffsetCalibrationGroupBox.TabStop = false;
            DCCurrentOffsetCalibrationGroupBox.Text = "DC Current Offset Calibration";
            // 
            // SourceLabel
            // 
            SourceLabel.AutoSize = true;
            SourceLabel.Location = new Point(160, 57);
            SourceLabel.Name = "SourceLabel";
            SourceLabel.Size = new Size(41, 13);
            SourceLabel.TabIndex = 6;
            SourceLabel.Text = "Source";
            // 
            // DestinationLabel
            // 
            DestinationLabel.AutoSize = true;
            DestinationLabel.Location = new Point(160, 22);
            DestinationLabel.Name = "DestinationLabel";
            DestinationLabel.Size = new Size(60, 13);
            DestinationLabel.TabIndex = 5;
            DestinationLabel.Text = "Destination";
            // 
            // ReadButton
            // 
            ReadButton.Location = new Point(389, 52);
            ReadButton.MonitorModeDependent = false;
            ReadButton.Name = "ReadButton";
            ReadButton.Size = new Size(75, 23);
            ReadButton.TabIndex = 4;
            ReadButton.Text = "Read";
            ReadButton.UseVisualStyleBackColor = false;
            ReadButton.Click += new EventHandler(ReadButton_Click);
            // 
            // SendButton
            // 
            SendButton.Location = new Point(389, 17);
            SendButton.MonitorModeDependent = false;
            SendButton.Name = "SendButton";
            SendButton.Size = new Size(75, 23);
            SendButton.TabIndex = 3;
            SendButton.Text = "Send";
            SendButton.UseVisualStyleBackColor = false;
            SendButton.Click += new EventHandler(SendButton_Click);
            // 
            // SourceComboBox
            // 
            SourceComboBox.FormattingEnabled = true;
            SourceComboBox.Items.AddRange(new object[] { "Ram", "EEPROM" });
            SourceComboBox.Location = new Point(244, 54);
            SourceComboBox.MonitorModeDependent = false;
            SourceComboBox.Name = "SourceComboBox";
            SourceComboBox.Size = new Size(121, 21);
            SourceComboBox.TabIndex = 2;
            SourceComboBox.SelectedIndexChanged += new EventHandler(SourceComboBox_SelectedIndexChanged);
            // 
            // DestinationComboBox
            // 
            DestinationComboBox.FormattingEnabled = true;
            DestinationComboBox.Items.AddRange(new object[] { "Ram", "Ram & EEPROM" });
            DestinationComboBox.Location = new Point(244, 19);
            DestinationComboBox.MonitorModeDependent = false;
            DestinationComboBox.Name = "DestinationComboBox";
            DestinationComboBox.Size = new Size(121, 21);
            DestinationComboBox.TabIndex = 1;
            DestinationComboBox.SelectedIndexChanged += new EventHandler(DestinationComboBox_SelectedIndexChanged);
            // 
            // CurrentOffsetTextBox
            // 
            CurrentOffsetTextBox.Location = new Point(15, 19);
            CurrentOffsetTextBox.MonitorModeDependent = false;
            CurrentOffsetTextBox.Name = "CurrentOffsetTextBox";
            CurrentOffsetTextBox.Size = new Size(100, 20);
            CurrentOffsetTextBox.TabIndex = 0;
            CurrentOffsetTextBox.TextChanged += new EventHandler(CurrentOffsetTextBox_TextChanged);
            CurrentOffsetTextBox.KeyPress += new KeyPressEventHandler(CurrentOffsetTextBox_KeyPress);
            // 
            // DCCurrentOffsetCalibrationControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            Controls.Add(DCCurrentOffsetCalibrationGroupBox);
            Name = "DCCurrentOffsetCalibrationControl";
            Size = new Size(490, 100);
            DCCurrentOffsetCalibrationGroupBox.ResumeLayout(false);
            DCCurrentOffsetCalibrationGroupBox.PerformLayout();
            ResumeLayout(false);
        }
    }
}
