/*
 * Shows and edits an LED panel's mode and its eight-bit output latch through an ILEDPanel device.
 * The constructor fills orderedCheckBoxes in bit order and labels the lines the device names. Read
 * then loads the mode and the latch byte into the radio buttons and checkboxes. User edits to the
 * boxes are compared with currentLatchState to mark Send as pending, and Send packs the boxes back
 * into a byte and writes it. Choosing a mode writes it to the device at once and locks or unlocks
 * the latch boxes, and readFlag keeps Read's own changes from being written back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using System.Linq;

namespace VFP.Forms.Technical.LEDPanel
{
    /// <summary>
    /// Shows the panel mode and the eight output latch lines, with one checkbox for each bit of one
    /// byte.
    /// </summary>
    public class LEDPanelControl : UserControl, ITechnicalPageControl
    {
        /// <summary>
        /// Set only by the constructor that takes a device; SetEntries, Read, Send and the mode
        /// handler all call through it.
        /// </summary>
        private ILEDPanel device;
        /// <summary>
        /// Index i holds the checkbox for bit i. Read, Send and the pending check all depend on
        /// this order.
        /// </summary>
        protected List<AECheckBox> orderedCheckBoxes { get; set; } = new List<AECheckBox>();
        /// <summary>
        /// Last latch byte read from or accepted by the device, used as the baseline by Send and by
        /// the pending check.
        /// </summary>
        protected byte currentLatchState;
        protected byte filledLatchState;
        /// <summary>
        /// Filled by GetCalibrationMode through ref; here only whether it is 0 matters.
        /// </summary>
        protected ushort currentCalibrationMode;
        /// <summary>
        /// Set while Read fills the controls, so the change handlers do not write back to the
        /// device or mark a change as pending.
        /// </summary>
        protected bool readFlag { get; set; }

        private System.ComponentModel.IContainer components;
        protected AEGroupBox CalibrationModeGroupBox;
        protected AERadioButton CalibrationRadioButton;
        protected AERadioButton NormalRadioButton;
        protected AEGroupBox OutputLatchDataGroupBox;
        protected AEButton ReadButton;
        protected AEButton SendButton;
        protected AECheckBox Bit3CheckBox;
        protected AECheckBox Bit2CheckBox;
        protected AECheckBox Bit1CheckBox;
        protected AECheckBox Bit7CheckBox;
        protected AECheckBox Bit6CheckBox;
        protected AECheckBox Bit5CheckBox;
        protected AECheckBox Bit4CheckBox;
        protected AECheckBox Bit0CheckBox;

        /// <summary>
        /// Builds the layout only; orderedCheckBoxes stays empty and no device is stored.
        /// </summary>
        public LEDPanelControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The boxes are added in bit order, and SetEntries runs last because it needs both the
        /// device and the filled list.
        /// </summary>
        public LEDPanelControl(ILEDPanel _device)
        {
            InitializeComponent();
            device = _device;

            orderedCheckBoxes.Add(Bit0CheckBox);
            orderedCheckBoxes.Add(Bit1CheckBox);
            orderedCheckBoxes.Add(Bit2CheckBox);
            orderedCheckBoxes.Add(Bit3CheckBox);
            orderedCheckBoxes.Add(Bit4CheckBox);
            orderedCheckBoxes.Add(Bit5CheckBox);
            orderedCheckBoxes.Add(Bit6CheckBox);
            orderedCheckBoxes.Add(Bit7CheckBox);

            SetEntries();
        }

        /// <summary>
        /// Only bit positions that have an entry get a label and are enabled. The other lines keep
        /// "Reserved" and stay disabled.
        /// </summary>
        protected virtual void SetEntries()
        {
            // for each key(bit position) in the dictionary, if the key is within this form's bit position selection
            for (int i = 0; i < 8; i++)
            {
                // Only keys 0 to 7 are looked at, so entries for other positions are ignored, and
                // a missing key leaves the box as InitializeComponent set it.
                if (device.LEDLatchEntries.Keys.Contains(i))
                {
                    orderedCheckBoxes[i].Text = device.LEDLatchEntries[i];
                    orderedCheckBoxes[i].Enabled = true;
                }
            }
        }

        /// <summary>
        /// readFlag must be set before any checkbox or radio button is changed here, or setting a
        /// radio button would send a mode change to the device.
        /// </summary>
        public virtual void Read()
        {
            readFlag = true;

            // A nonzero status leaves the radio buttons unchanged, so the last shown mode stays.
            int statusCode = device.GetCalibrationMode(ref currentCalibrationMode);

            if (statusCode == 0)
            {
                // A mode of 0 is normal. Any other value is shown as calibration.
                if (currentCalibrationMode == 0) //mode == normal
                {
                    // Setting Checked here fires ModeRadioButtons_CheckChanged, which with
                    // readFlag set only locks or unlocks the boxes and does not call the device.
                    NormalRadioButton.Checked = true;
                }
                else //calibration
                {
                    CalibrationRadioButton.Checked = true;
                }
            }

            // As with the mode, a nonzero status keeps both the boxes and currentLatchState as
            // they were.
            statusCode = device.GetLEDPanelOutputLatchState(ref currentLatchState);

            if (statusCode == 0)
            {
                for (int i = 0; i < 8; i++)
                {
                    // Example: a state of 0x05 checks bit 0 and bit 2.
                    orderedCheckBoxes[i].Checked = (((currentLatchState >> i) & 1) == 1);
                }
            }

            readFlag = false;
        }

        /// <summary>
        /// Packs the checkboxes into a byte, with box i as bit i, and sends it only when it differs
        /// from the last known state. The stored state changes only when the status is 0.
        /// </summary>
        protected virtual void Send()
        {
            // Example: with boxes 0 and 3 checked, the loop gives 0x01 | 0x08 = 0x09.
            byte newLatchState = 0;

            for (int i = 0; i < 8; i++)
            {
                if (orderedCheckBoxes[i].Checked)
                {
                    newLatchState |= (byte)(1 << i);
                }
            }

            // When the packed byte equals currentLatchState, nothing is sent and the font stays as
            // it is.
            if (newLatchState != currentLatchState)
            {
                int status = device.SetLEDPanelOutputLatchState(newLatchState);

                // On a nonzero status currentLatchState keeps its old value, so the boxes still
                // differ from it and Send stays bold.
                if(status == 0)
                {
                    currentLatchState = newLatchState;
                    SendButton.Font = new Font(SendButton.Font, System.Drawing.FontStyle.Regular);
                }
            }

        }

        /// <summary>
        /// Send turns bold when any box differs from the last read or sent state, and regular when
        /// they all match again.
        /// </summary>
        protected virtual void LatchStateCheckBoxes_CheckChanged(object sender, EventArgs e)
        {
            if (readFlag)
                return;

            // Example: with currentLatchState 0x05, checking box 1 compares bit 1 (0) with true,
            // so check becomes true and the loop stops.
            bool check = false;
            for (int i = 0; i < 8; i++)
            {
                if ((((currentLatchState >> i) & 1) == 1) != orderedCheckBoxes[i].Checked)
                {
                    check = true;
                    break;
                }
            }
            if (check)
            {
                SendButton.Font = new Font(SendButton.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                SendButton.Font = new Font(SendButton.Font, System.Drawing.FontStyle.Regular);
            }
        }

        /// <summary>
        /// Both radio buttons call this, so it runs once for the button that is unchecked and once
        /// for the one that is checked. Normal mode locks the latch boxes and Send, and calibration
        /// unlocks them.
        /// </summary>
        protected virtual void ModeRadioButtons_CheckChanged(object sender, EventArgs e)
        {
            if (NormalRadioButton.Checked)
            {
                if(readFlag == false)
                {
                    // Writes 0 for normal and 1 for calibration, the same values Read maps back to
                    // the two buttons.
                    int status = device.SetCalibrationMode(0);

                    if(status != 0)
                    {
                        // On failure the button is unchecked again, which can leave neither mode
                        // selected.
                        NormalRadioButton.Checked = false;
                    }
                }

                // This part also runs during Read, so the box lock follows the mode the device
                // reported.
                foreach(AECheckBox cb in orderedCheckBoxes)
                {
                    cb.Enabled = false;
                }
                
                SendButton.Enabled = false;
            }
            else if (CalibrationRadioButton.Checked)
            {
                if (readFlag == false)
                {
                    int status = device.SetCalibrationMode(1);

                    if (status != 0)
                    {
                        CalibrationRadioButton.Checked = false;
                    }
                }

                // Enables all eight boxes, including the "Reserved" ones that SetEntries left
                // disabled.
                foreach (AECheckBox cb in orderedCheckBoxes)
                {
                    cb.Enabled = true;
                }
                SendButton.Enabled = true;
            }
        }

        /// <summary>
        /// Both buttons route through virtual methods, so a derived control that overrides Read or
        /// Send changes what the buttons do.
        /// </summary>
        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            Read();
        }

        protected virtual void SendButton_Click(object sender, EventArgs e)
        {
            Send();
        }

        /// <summary>
        /// Releases the component container if one was created, then lets the base control dispose
        /// its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every bit box starts disabled with the text "Reserved" and shares
        /// LatchStateCheckBoxes_CheckChanged, and both radio buttons share
        /// ModeRadioButtons_CheckChanged. Bits 0 to 3 sit in the left column and bits 4 to 7 in the
        /// right, from top to bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.OutputLatchDataGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.Bit3CheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.Bit2CheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.Bit1CheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.Bit7CheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.Bit6CheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.Bit5CheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.Bit4CheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.Bit0CheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.SendButton = new VFP.Forms.BaseControls.AEButton();
            this.CalibrationModeGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.CalibrationRadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.NormalRadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.OutputLatchDataGroupBox.SuspendLayout();
            this.CalibrationModeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // OutputLatchDataGroupBox
            // 
            this.OutputLatchDataGroupBox.Controls.Add(this.Bit3CheckBox);
            this.OutputLatchDataGroupBox.Controls.Add(this.Bit2CheckBox);
            this.OutputLatchDataGroupBox.Controls.Add(this.Bit1CheckBox);
            this.OutputLatchDataGroupBox.Controls.Add(this.Bit7CheckBox);
            this.OutputLatchDataGroupBox.Controls.Add(this.Bit6CheckBox);
            this.OutputLatchDataGroupBox.Controls.Add(this.Bit5CheckBox);
            this.OutputLatchDataGroupBox.Controls.Add(this.Bit4CheckBox);
            this.OutputLatchDataGroupBox.Controls.Add(this.Bit0CheckBox);
            this.OutputLatchDataGroupBox.Controls.Add(this.ReadButton);
            this.OutputLatchDataGroupBox.Controls.Add(this.SendButton);
            this.OutputLatchDataGroupBox.Location = new System.Drawing.Point(0, 77);
            this.OutputLatchDataGroupBox.Name = "OutputLatchDataGroupBox";
            this.OutputLatchDataGroupBox.Size = new System.Drawing.Size(368, 146);
            this.OutputLatchDataGroupBox.TabIndex = 2;
            this.OutputLatchDataGroupBox.TabStop = false;
            this.OutputLatchDataGroupBox.Text = "Output Latch Data";
            // 
            // Bit3CheckBox
            // 
            this.Bit3CheckBox.AutoSize = true;
            this.Bit3CheckBox.Enabled = false;
            this.Bit3CheckBox.Location = new System.Drawing.Point(15, 85);
            this.Bit3CheckBox.MonitorModeDependent = true;
            this.Bit3CheckBox.Name = "Bit3CheckBox";
            this.Bit3CheckBox.Size = new System.Drawing.Size(69, 17);
            this.Bit3CheckBox.TabIndex = 24;
            this.Bit3CheckBox.Text = "Reserved";
            this.Bit3CheckBox.UseVisualStyleBackColor = true;
            this.Bit3CheckBox.CheckedChanged += new System.EventHandler(this.LatchStateCheckBoxes_CheckChanged);
            // 
            // Bit2CheckBox
            // 
            this.Bit2CheckBox.AutoSize = true;
            this.Bit2CheckBox.Enabled = false;
            this.Bit2CheckBox.Location = new System.Drawing.Point(15, 63);
            this.Bit2CheckBox.MonitorModeDependent = true;
            this.Bit2CheckBox.Name = "Bit2CheckBox";
            this.Bit2CheckBox.Size = new System.Drawing.Size(69, 17);
            this.Bit2CheckBox.TabIndex = 23;
            this.Bit2CheckBox.Text = "Reserved";
            this.Bit2CheckBox.UseVisualStyleBackColor = true;
            this.Bit2CheckBox.CheckedChanged += new System.EventHandler(this.LatchStateCheckBoxes_CheckChanged);
            // 
            // Bit1CheckBox
            // 
            this.Bit1CheckBox.AutoSize = true;
            this.Bit1CheckBox.Enabled = false;
            this.Bit1CheckBox.Location = new System.Drawing.Point(15, 41);
            this.Bit1CheckBox.MonitorModeDependent = true;
            this.Bit1CheckBox.Name = "Bit1CheckBox";
            this.Bit1CheckBox.Size = new System.Drawing.Size(69, 17);
            this.Bit1CheckBox.TabIndex = 22;
            this.Bit1CheckBox.Text = "Reserved";
            this.Bit1CheckBox.UseVisualStyleBackColor = true;
            this.Bit1CheckBox.CheckedChanged += new System.EventHandler(this.LatchStateCheckBoxes_CheckChanged);
            // 
            // Bit7CheckBox
            // 
            this.Bit7CheckBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Bit7CheckBox.AutoSize = true;
            this.Bit7CheckBox.Enabled = false;
            this.Bit7CheckBox.Location = new System.Drawing.Point(191, 85);
            this.Bit7CheckBox.MonitorModeDependent = true;
            this.Bit7CheckBox.Name = "Bit7CheckBox";
            this.Bit7CheckBox.Size = new System.Drawing.Size(69, 17);
            this.Bit7CheckBox.TabIndex = 21;
            this.Bit7CheckBox.Text = "Reserved";
            this.Bit7CheckBox.UseVisualStyleBackColor = true;
            this.Bit7CheckBox.CheckedChanged += new System.EventHandler(this.LatchStateCheckBoxes_CheckChanged);
            // 
            // Bit6CheckBox
            // 
            this.Bit6CheckBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Bit6CheckBox.AutoSize = true;
            this.Bit6CheckBox.Enabled = false;
            this.Bit6CheckBox.Location = new System.Drawing.Point(191, 63);
            this.Bit6CheckBox.MonitorModeDependent = true;
            this.Bit6CheckBox.Name = "Bit6CheckBox";
            this.Bit6CheckBox.Size = new System.Drawing.Size(69, 17);
            this.Bit6CheckBox.TabIndex = 20;
            this.Bit6CheckBox.Text = "Reserved";
            this.Bit6CheckBox.UseVisualStyleBackColor = true;
            this.Bit6CheckBox.CheckedChanged += new System.EventHandler(this.LatchStateCheckBoxes_CheckChanged);
            // 
            // Bit5CheckBox
            // 
            this.Bit5CheckBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Bit5CheckBox.AutoSize = true;
            this.Bit5CheckBox.Enabled = false;
            this.Bit5CheckBox.Location = new System.Drawing.Point(191, 41);
            this.Bit5CheckBox.MonitorModeDependent = true;
            this.Bit5CheckBox.Name = "Bit5CheckBox";
            this.Bit5CheckBox.Size = new System.Drawing.Size(69, 17);
            this.Bit5CheckBox.TabIndex = 19;
            this.Bit5CheckBox.Text = "Reserved";
            this.Bit5CheckBox.UseVisualStyleBackColor = true;
            this.Bit5CheckBox.CheckedChanged += new System.EventHandler(this.LatchStateCheckBoxes_CheckChanged);
            // 
            // Bit4CheckBox
            // 
            this.Bit4CheckBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Bit4CheckBox.AutoSize = true;
            this.Bit4CheckBox.Enabled = false;
            this.Bit4CheckBox.Location = new System.Drawing.Point(191, 19);
            this.Bit4CheckBox.MonitorModeDependent = true;
            this.Bit4CheckBox.Name = "Bit4CheckBox";
            this.Bit4CheckBox.Size = new System.Drawing.Size(69, 17);
            this.Bit4CheckBox.TabIndex = 18;
            this.Bit4CheckBox.Text = "Reserved";
            this.Bit4CheckBox.UseVisualStyleBackColor = true;
            this.Bit4CheckBox.CheckedChanged += new System.EventHandler(this.LatchStateCheckBoxes_CheckChanged);
            // 
            // Bit0CheckBox
            // 
            this.Bit0CheckBox.AutoSize = true;
            this.Bit0CheckBox.Enabled = false;
            this.Bit0CheckBox.Location = new System.Drawing.Point(15, 19);
            this.Bit0CheckBox.MonitorModeDependent = true;
            this.Bit0CheckBox.Name = "Bit0CheckBox";
            this.Bit0CheckBox.Size = new System.Drawing.Size(69, 17);
            this.Bit0CheckBox.TabIndex = 17;
            this.Bit0CheckBox.Text = "Reserved";
            this.Bit0CheckBox.UseVisualStyleBackColor = true;
            this.Bit0CheckBox.CheckedChanged += new System.EventHandler(this.LatchStateCheckBoxes_CheckChanged);
            // 
            // ReadButton
            // 
            this.ReadButton.Location = new System.Drawing.Point(206, 117);
            this.ReadButton.MonitorModeDependent = false;
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(75, 23);
            this.ReadButton.TabIndex = 9;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // SendButton
            // 
            this.SendButton.Location = new System.Drawing.Point(287, 117);
            this.SendButton.MonitorModeDependent = true;
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new System.Drawing.Size(75, 23);
            this.SendButton.TabIndex = 8;
            this.SendButton.Text = "Send";
            this.SendButton.UseVisualStyleBackColor = false;
            this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // CalibrationModeGroupBox
            // 
            this.CalibrationModeGroupBox.Controls.Add(this.CalibrationRadioButton);
            this.CalibrationModeGroupBox.Controls.Add(this.NormalRadioButton);
            this.CalibrationModeGroupBox.Location = new System.Drawing.Point(0, 0);
            this.CalibrationModeGroupBox.Name = "CalibrationModeGroupBox";
            this.CalibrationModeGroupBox.Size = new System.Drawing.Size(200, 71);
            this.CalibrationModeGroupBox.TabIndex = 0;
            this.CalibrationModeGroupBox.TabStop = false;
            this.CalibrationModeGroupBox.Text = "Mode";
            // 
            // CalibrationRadioButton
            // 
            this.CalibrationRadioButton.AutoSize = true;
            this.CalibrationRadioButton.Location = new System.Drawing.Point(15, 43);
            this.CalibrationRadioButton.MonitorModeDependent = true;
            this.CalibrationRadioButton.Name = "CalibrationRadioButton";
            this.CalibrationRadioButton.Size = new System.Drawing.Size(73, 17);
            this.CalibrationRadioButton.TabIndex = 1;
            this.CalibrationRadioButton.TabStop = true;
            this.CalibrationRadioButton.Text = "Calibration";
            this.CalibrationRadioButton.UseVisualStyleBackColor = true;
            this.CalibrationRadioButton.CheckedChanged += new System.EventHandler(this.ModeRadioButtons_CheckChanged);
            // 
            // NormalRadioButton
            // 
            this.NormalRadioButton.AutoSize = true;
            this.NormalRadioButton.Location = new System.Drawing.Point(15, 20);
            this.NormalRadioButton.MonitorModeDependent = true;
            this.NormalRadioButton.Name = "NormalRadioButton";
            this.NormalRadioButton.Size = new System.Drawing.Size(57, 17);
            this.NormalRadioButton.TabIndex = 0;
            this.NormalRadioButton.TabStop = true;
            this.NormalRadioButton.Text = "Normal";
            this.NormalRadioButton.UseVisualStyleBackColor = true;
            this.NormalRadioButton.CheckedChanged += new System.EventHandler(this.ModeRadioButtons_CheckChanged);
            // 
            // LEDPanelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.OutputLatchDataGroupBox);
            this.Controls.Add(this.CalibrationModeGroupBox);
            this.Name = "LEDPanelControl";
            this.Size = new System.Drawing.Size(368, 225);
            this.OutputLatchDataGroupBox.ResumeLayout(false);
            this.OutputLatchDataGroupBox.PerformLayout();
            this.CalibrationModeGroupBox.ResumeLayout(false);
            this.CalibrationModeGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
