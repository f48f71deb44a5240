/*
 * Shows one byte of output latch data from a device as eight checkboxes, one per bit, and writes
 * the edited byte back. The constructor fills orderedCheckBoxes so that list index i stands for
 * bit i, and the device constructor then labels and enables the boxes the device has entries for.
 * Read loads the byte into currentData and ticks the boxes, with readFlag set so the change
 * handler ignores those updates. Any user edit is compared with currentData, and the Send button
 * turns bold while they differ. Send packs the boxes into a byte, writes it only when it differs,
 * and on success stores it and restores the regular font.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.UserCard
{
    /// <summary>
    /// A User Control that displays Output Latch Data
    /// </summary>
    public class OutputLatchDataControl : UserControl, ITechnicalPageControl, ICalibrationModeDependentControl
    {

        #region Fields

        private IOutputLatchData device;

        /// <summary>
        /// The last byte read from the device or successfully sent to it. The change handler and
        /// Send both compare against it, and it is 0 until a Read or Send succeeds.
        /// </summary>
        protected byte currentData;
        private System.ComponentModel.IContainer components;
        protected AEGroupBox OutputLatchDataGroupBox;
        protected AEButton ReadButton;
        protected AECheckBox Bit3CheckBox;
        protected AECheckBox Bit2CheckBox;
        protected AECheckBox Bit1CheckBox;
        protected AECheckBox Bit7CheckBox;
        protected AECheckBox Bit6CheckBox;
        protected AECheckBox Bit5CheckBox;
        protected AECheckBox Bit4CheckBox;
        protected AECheckBox Bit0CheckBox;
        protected AEButton SendButton;

        /// <summary>
        /// True only while Read is setting Checked values, so that BitCheckBox_CheckChanged ignores
        /// changes made by the code.
        /// </summary>
        protected bool readFlag { get; set; }

        /// <summary>
        /// A list of the CheckBoxes ordered from Bit0 to Bit7 for data settings
        /// </summary>
        protected List<AECheckBox> orderedCheckBoxes { get; set; } = new List<AECheckBox>();
        #endregion


        #region Constructors

        /// <summary>
        /// Default constructor to satisfy Visual Studio
        /// </summary>
        public OutputLatchDataControl()
        {
            InitializeComponent();
            // Assign each checkbox to an ordered slot
            orderedCheckBoxes.Add(Bit0CheckBox);
            // The order of these calls is the bit mapping, and Read, Send and the change handler
            // all use index i as bit i.
            orderedCheckBoxes.Add(Bit1CheckBox);
            orderedCheckBoxes.Add(Bit2CheckBox);
            orderedCheckBoxes.Add(Bit3CheckBox);
            orderedCheckBoxes.Add(Bit4CheckBox);
            orderedCheckBoxes.Add(Bit5CheckBox);
            orderedCheckBoxes.Add(Bit6CheckBox);
            orderedCheckBoxes.Add(Bit7CheckBox);
        }

        /// <summary>
        /// Constructor that takes the target device like the MaestroDevice class
        /// </summary>
        /// <param name="_device">The target device</param>
        public OutputLatchDataControl(IOutputLatchData _device) : this()
        {
            device = _device;
            // SetEntries reads device.OutputLatchEntries, so device has to be assigned before this
            // call.
            SetEntries();
        }

        #endregion


        #region Methods

        /// <summary>
        /// Set the checkbox texts based on sensor IDs
        /// </summary>
        protected virtual void SetEntries()
        {
            // Iterate through the different checkboxes
            for (int i = 0; i < 8; i++)
            {
                // See if there is a value to display
                if (device.OutputLatchEntries.Keys.Contains(i))
                {
                    // Set the text
                    orderedCheckBoxes[i].Text = device.OutputLatchEntries[i];
                    // Indices with no entry keep the designer text "Reserved" and stay disabled.
                    orderedCheckBoxes[i].Enabled = true;
                }
            }
        }

        /// <summary>
        /// Update the user interface with values read from the connected device
        /// </summary>
        public virtual void Read()
        {
            // Set flag
            readFlag = true;
            // If the call fails, the checkboxes are left unchanged. For example, a read of 0x05
            // ticks bits 0 and 2 and clears the rest.
            if (device.GetUserCardOutputLatchData(ref currentData) == AECommLibrary.ERROR_CODE.SUCCESS)
            {
                // Set checkbox values
                for (int i = 0; i < 8; i++)
                {
                    // Set the bit value
                    orderedCheckBoxes[i].Checked = ((currentData >> i) & 1) == 1;
                }
            }
            // Reset flag
            readFlag = false;
        }

        /// <summary>
        /// Send GUI to the connected device
        /// </summary>
        public virtual void Send()
        {
            // For example, if boxes 1 and 3 are ticked, the loop ORs 0x02 and 0x08 to give 0x0A.
            byte localByteValue = 0;

            // Sum all checked bits
            for (int i = 0; i < 8; i++)
            {
                if (orderedCheckBoxes[i].Checked)
                {
                    localByteValue |= (byte)(1 << i);
                }
            }

            // Because && short-circuits, the device is not called when the byte matches
            // currentData. If the write fails, currentData is kept and the button stays bold.
            if (localByteValue != currentData && device.SetUserCardOutputLatchData(localByteValue) == AECommLibrary.ERROR_CODE.SUCCESS)
            {
                currentData = localByteValue;
                // Return the font to regular weight now that the changes are sent
                SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// A function to adjust the user interface options based on whether 
        /// the device is in regular mode or calibration mode
        /// </summary>
        /// <param name="mode">Zero if not in calibration mode</param>
        public void AdjustCalibrationMode(ushort mode)
        {
            // Iterate through the different checkboxes
            for (int i = 0; i < 8; i++)
            {
                // A mode of zero disables every box. Any other value enables only the boxes that
                // have an entry and leaves the rest as they were.
                if (mode == 0)
                {
                    orderedCheckBoxes[i].Enabled = false;
                }
                else if (device.OutputLatchEntries.Keys.Contains(i))
                {
                    orderedCheckBoxes[i].Enabled = true;
                }
            }
        }

        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            // Wired to ReadButton.Click in InitializeComponent.
            Read();
        }

        protected virtual void SendButton_Click(object sender, EventArgs e)
        {
            // Wired to SendButton.Click in InitializeComponent.
            Send();
        }

        /// <summary>
        /// Change the font on the send button if the set values are different from 
        /// the connected device
        /// </summary>
        protected virtual void BitCheckBox_CheckChanged(object sender, EventArgs e)
        {
            // Check the flag if checkbox has been read from the device
            if (readFlag)
            {
                // Read ticks the boxes one at a time, so without this return each in-between state
                // would restyle the button.
                return;
            }

            // There is a change to be sent back to the device if the values differ between checkbox and saved
            bool changesMade = false;
            for (int i = 0; i < 8; i++)
            {
                // Compares bit i of currentData with box i and stops at the first mismatch. For
                // example, if currentData is 0x01 and box 0 is unticked, there is a change and the
                // button turns bold.
                if (((currentData >> i) & 1) == 1 != orderedCheckBoxes[i].Checked)
                {
                    changesMade = true;
                    break;
                }
            }

            if (changesMade)
            {
                // Bold the font to show that there are unsent changes
                SendButton.Font = new Font(SendButton.Font, FontStyle.Bold);
            }
            else
            {
                // Return the font to regular weight
                SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
            }

        }

        #endregion


        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer's components container, if it exists, before the base control
        /// cleanup.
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
        /// Builds the layout: bits 0 to 3 in the left column and 4 to 7 in the right. Every box
        /// starts disabled with the text "Reserved", and all eight share BitCheckBox_CheckChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.OutputLatchDataGroupBox = new AEGroupBox();
            this.SendButton = new AEButton();
            this.Bit3CheckBox = new AECheckBox();
            this.Bit2CheckBox = new AECheckBox();
            this.Bit1CheckBox = new AECheckBox();
            this.Bit7CheckBox = new AECheckBox();
            this.Bit6CheckBox = new AECheckBox();
            this.Bit5CheckBox = new AECheckBox();
            this.Bit4CheckBox = new AECheckBox();
            this.Bit0CheckBox = new AECheckBox();
            this.ReadButton = new AEButton();
            this.OutputLatchDataGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // OutputLatchDataGroupBox
            // 
            this.OutputLatchDataGroupBox.Controls.Add(this.SendButton);
            this.OutputLatchDataGroupBox.Controls.Add(this.Bit3CheckBox);
            this.OutputLatchDataGroupBox.Controls.Add(this.Bit2CheckBox);
            this.OutputLatchDataGroupBox.Controls.Add(this.Bit1CheckBox);
            this.OutputLatchDataGroupBox.Controls.Add(this.Bit7CheckBox);
            this.OutputLatchDataGroupBox.Controls.Add(this.Bit6CheckBox);
            this.OutputLatchDataGroupBox.Controls.Add(this.Bit5CheckBox);
            this.OutputLatchDataGroupBox.Controls.Add(this.Bit4CheckBox);
            this.OutputLatchDataGroupBox.Controls.Add(this.Bit0CheckBox);
            this.OutputLatchDataGroupBox.Controls.Add(this.ReadButton);
            this.OutputLatchDataGroupBox.Dock = DockStyle.Fill;
            this.OutputLatchDataGroupBox.Location = new Point(0, 0);
            this.OutputLatchDataGroupBox.Name = "OutputLatchDataGroupBox";
            this.OutputLatchDataGroupBox.Size = new Size(249, 135);
            this.OutputLatchDataGroupBox.TabIndex = 0;
            this.OutputLatchDataGroupBox.TabStop = false;
            this.OutputLatchDataGroupBox.Text = "Output Latch Data";
            // 
            // SendButton
            // 
            this.SendButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.SendButton.Location = new Point(168, 105);
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new Size(75, 23);
            this.SendButton.TabIndex = 17;
            this.SendButton.Text = "Send";
            this.SendButton.UseVisualStyleBackColor = false;
            this.SendButton.Click += new EventHandler(this.SendButton_Click);
            // 
            // Bit3CheckBox
            // 
            this.Bit3CheckBox.AutoSize = true;
            this.Bit3CheckBox.Enabled = false;
            this.Bit3CheckBox.Location = new Point(6, 86);
            this.Bit3CheckBox.MonitorModeDependent = true;
            this.Bit3CheckBox.Name = "Bit3CheckBox";
            this.Bit3CheckBox.Size = new Size(69, 17);
            this.Bit3CheckBox.TabIndex = 16;
            this.Bit3CheckBox.Text = "Reserved";
            this.Bit3CheckBox.UseVisualStyleBackColor = true;
            this.Bit3CheckBox.CheckedChanged += new EventHandler(this.BitCheckBox_CheckChanged);
            // 
            // Bit2CheckBox
            // 
            this.Bit2CheckBox.AutoSize = true;
            this.Bit2CheckBox.Enabled = false;
            this.Bit2CheckBox.Location = new Point(6, 64);
            this.Bit2CheckBox.MonitorModeDependent = true;
            this.Bit2CheckBox.Name = "Bit2CheckBox";
            this.Bit2CheckBox.Size = new Size(69, 17);
            this.Bit2CheckBox.TabIndex = 15;
            this.Bit2CheckBox.Text = "Reserved";
            this.Bit2CheckBox.UseVisualStyleBackColor = true;
            this.Bit2CheckBox.CheckedChanged += new EventHandler(this.BitCheckBox_CheckChanged);
            // 
            // Bit1CheckBox
            // 
            this.Bit1CheckBox.AutoSize = true;
            this.Bit1CheckBox.Enabled = false;
            this.Bit1CheckBox.Location = new Point(6, 42);
            this.Bit1CheckBox.MonitorModeDependent = true;
            this.Bit1CheckBox.Name = "Bit1CheckBox";
            this.Bit1CheckBox.Size = new Size(69, 17);
            this.Bit1CheckBox.TabIndex = 14;
            this.Bit1CheckBox.Text = "Reserved";
            this.Bit1CheckBox.UseVisualStyleBackColor = true;
            this.Bit1CheckBox.CheckedChanged += new EventHandler(this.BitCheckBox_CheckChanged);
            // 
            // Bit7CheckBox
            // 
            this.Bit7CheckBox.Anchor = AnchorStyles.Top;
            this.Bit7CheckBox.AutoSize = true;
            this.Bit7CheckBox.Enabled = false;
            this.Bit7CheckBox.Location = new Point(138, 86);
            this.Bit7CheckBox.MonitorModeDependent = true;
            this.Bit7CheckBox.Name = "Bit7CheckBox";
            this.Bit7CheckBox.Size = new Size(69, 17);
            this.Bit7CheckBox.TabIndex = 13;
            this.Bit7CheckBox.Text = "Reserved";
            this.Bit7CheckBox.UseVisualStyleBackColor = true;
            this.Bit7CheckBox.CheckedChanged += new EventHandler(this.BitCheckBox_CheckChanged);
            // 
            // Bit6CheckBox
            // 
            this.Bit6CheckBox.Anchor = AnchorStyles.Top;
            this.Bit6CheckBox.AutoSize = true;
            this.Bit6CheckBox.Enabled = false;
            this.Bit6CheckBox.Location = new Point(138, 64);
            this.Bit6CheckBox.MonitorModeDependent = true;
            this.Bit6CheckBox.Name = "Bit6CheckBox";
            this.Bit6CheckBox.Size = new Size(69, 17);
            this.Bit6CheckBox.TabIndex = 12;
            this.Bit6CheckBox.Text = "Reserved";
            this.Bit6CheckBox.UseVisualStyleBackColor = true;
            this.Bit6CheckBox.CheckedChanged += new EventHandler(this.BitCheckBox_CheckChanged);
            // 
            // Bit5CheckBox
            // 
            this.Bit5CheckBox.Anchor = AnchorStyles.Top;
            this.Bit5CheckBox.AutoSize = true;
            this.Bit5CheckBox.Enabled = false;
            this.Bit5CheckBox.Location = new Point(138, 42);
            this.Bit5CheckBox.MonitorModeDependent = true;
            this.Bit5CheckBox.Name = "Bit5CheckBox";
            this.Bit5CheckBox.Size = new Size(69, 17);
            this.Bit5CheckBox.TabIndex = 11;
            this.Bit5CheckBox.Text = "Reserved";
            this.Bit5CheckBox.UseVisualStyleBackColor = true;
            this.Bit5CheckBox.CheckedChanged += new EventHandler(this.BitCheckBox_CheckChanged);
            // 
            // Bit4CheckBox
            // 
            this.Bit4CheckBox.Anchor = AnchorStyles.Top;
            this.Bit4CheckBox.AutoSize = true;
            this.Bit4CheckBox.Enabled = false;
            this.Bit4CheckBox.Location = new Point(138, 20);
            this.Bit4CheckBox.MonitorModeDependent = true;
            this.Bit4CheckBox.Name = "Bit4CheckBox";
            this.Bit4CheckBox.Size = new Size(69, 17);
            this.Bit4CheckBox.TabIndex = 10;
            this.Bit4CheckBox.Text = "Reserved";
            this.Bit4CheckBox.UseVisualStyleBackColor = true;
            this.Bit4CheckBox.CheckedChanged += new EventHandler(this.BitCheckBox_CheckChanged);
            // 
            // Bit0CheckBox
            // 
            this.Bit0CheckBox.AutoSize = true;
            this.Bit0CheckBox.Enabled = false;
            this.Bit0CheckBox.Location = new Point(6, 20);
            this.Bit0CheckBox.MonitorModeDependent = true;
            this.Bit0CheckBox.Name = "Bit0CheckBox";
            this.Bit0CheckBox.Size = new Size(69, 17);
            this.Bit0CheckBox.TabIndex = 8;
            this.Bit0CheckBox.Text = "Reserved";
            this.Bit0CheckBox.UseVisualStyleBackColor = true;
            this.Bit0CheckBox.CheckedChanged += new EventHandler(this.BitCheckBox_CheckChanged);
            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ReadButton.Location = new Point(87, 106);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new Size(75, 23);
            this.ReadButton.TabIndex = 1;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new EventHandler(this.ReadButton_Click);
            // 
            // OutputLatchDataControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.OutputLatchDataGroupBox);
            this.Name = "OutputLatchDataControl";
            this.Size = new Size(249, 135);
            this.OutputLatchDataGroupBox.ResumeLayout(false);
            this.OutputLatchDataGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
