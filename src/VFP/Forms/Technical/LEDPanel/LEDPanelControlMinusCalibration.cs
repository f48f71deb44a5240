/*
 * Reads and writes an eight-bit front-panel output latch through an ILEDPanelMinusCalibration
 * device, with one check box per bit. The constructor lists the boxes in bit order, then labels
 * and enables those named in the device's LEDLatchEntries. Read copies the device byte into
 * currentLatchState and the boxes. Send packs the boxes into a byte and writes it only when it
 * differs. Each box change compares the boxes with currentLatchState and makes Send bold when they
 * differ. currentLatchState is the shared reference for all three and stays 0 until a read or send
 * succeeds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VFP.Forms.Technical.LEDPanel
{
	/// <summary>
	/// Page for the eight front-panel output latch bits. Check box i stands for bit i of the latch
	/// byte.
	/// </summary>
	public class LEDPanelControlMinusCalibration : UserControl, ITechnicalPageControl
	{
		private ILEDPanelMinusCalibration device;

		protected byte currentLatchState;

		protected byte filledLatchState;

		protected ushort currentCalibrationMode;

		private System.ComponentModel.IContainer components;

		protected BaseControls.AEGroupBox OutputLatchDataGroupBox;

		protected BaseControls.AEButton ReadButton;

		protected BaseControls.AEButton SendButton;

		protected BaseControls.AECheckBox Bit3CheckBox;

		protected BaseControls.AECheckBox Bit2CheckBox;

		protected BaseControls.AECheckBox Bit1CheckBox;

		protected BaseControls.AECheckBox Bit7CheckBox;

		protected BaseControls.AECheckBox Bit6CheckBox;

		protected BaseControls.AECheckBox Bit5CheckBox;

		protected BaseControls.AECheckBox Bit4CheckBox;

		protected BaseControls.AECheckBox Bit0CheckBox;

		protected bool readFlag { get; set; }

		protected List<BaseControls.AECheckBox> orderedCheckBoxes { get; set; } = new List<BaseControls.AECheckBox>();


		public LEDPanelControlMinusCalibration()
		{
			InitializeComponent();
		}

		public LEDPanelControlMinusCalibration(ILEDPanelMinusCalibration _device)
		{
			InitializeComponent();
			device = _device;
			// This list order is the bit order used by Read, Send and the change check, so index i
			// must stay bit i.
			orderedCheckBoxes.Add(Bit0CheckBox);
			orderedCheckBoxes.Add(Bit1CheckBox);
			orderedCheckBoxes.Add(Bit2CheckBox);
			orderedCheckBoxes.Add(Bit3CheckBox);
			orderedCheckBoxes.Add(Bit4CheckBox);
			orderedCheckBoxes.Add(Bit5CheckBox);
			orderedCheckBoxes.Add(Bit6CheckBox);
			orderedCheckBoxes.Add(Bit7CheckBox);
			// Only bits with an entry in LEDLatchEntries get a label and are enabled. The rest
			// stay disabled as laid out.
			SetEntries();
		}

		/// <summary>
		/// Only indexes 0 to 7 are looked up, so any key outside that range is ignored.
		/// </summary>
		protected virtual void SetEntries()
		{
			for (int i = 0; i < 8; i++)
			{
				if (device.LEDLatchEntries.Keys.Contains(i))
				{
					orderedCheckBoxes[i].Text = device.LEDLatchEntries[i];
					orderedCheckBoxes[i].Enabled = true;
				}
			}
		}

		public virtual void Read()
		{
			// Set while the boxes are filled from the device, so their CheckedChanged events do
			// not restyle the Send button.
			readFlag = true;
			// On a nonzero return the boxes and currentLatchState keep their previous values.
			if (device.GetLEDPanelOutputLatchState(ref currentLatchState) == 0)
			{
				for (int i = 0; i < 8; i++)
				{
					// For example, a latch byte of 0x05 checks boxes 0 and 2 and clears the other
					// six.
					orderedCheckBoxes[i].Checked = ((currentLatchState >> i) & 1) == 1;
				}
			}
			// Cleared whether or not the device call succeeded, so later user clicks are compared
			// again.
			readFlag = false;
		}

		protected virtual void Send()
		{
			// Disabled boxes are packed too, so bits without an entry are written back as they
			// were last read.
			byte b = 0;
			for (int i = 0; i < 8; i++)
			{
				if (orderedCheckBoxes[i].Checked)
				{
					// For example, with bits 0 and 2 checked the byte is 0x05.
					b = (byte)(b | (1 << i));
				}
			}
			// Nothing is written when the boxes match the last known latch byte. The cached byte
			// changes only after the device returns 0.
			if (b != currentLatchState && device.SetLEDPanelOutputLatchState(b) == 0)
			{
				// Send returns to regular only on success. A failed write leaves it as it was.
				currentLatchState = b;
				SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
			}
		}

		/// <summary>
		/// Any of the eight boxes can raise this. The sender is not used, so every bit is compared
		/// each time.
		/// </summary>
		protected virtual void LatchStateCheckBoxes_CheckChanged(object sender, EventArgs e)
		{
			if (readFlag)
			{
				return;
			}
			// The loop stops at the first differing bit, since one difference is enough to make
			// Send bold.
			bool flag = false;
			for (int i = 0; i < 8; i++)
			{
				// Compares bit i of the cached byte with box i. A bold Send button marks changes
				// not yet sent.
				if (((currentLatchState >> i) & 1) == 1 != orderedCheckBoxes[i].Checked)
				{
					flag = true;
					break;
				}
			}
			if (flag)
			{
				SendButton.Font = new Font(SendButton.Font, FontStyle.Bold);
			}
			else
			{
				SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
			}
		}

		protected virtual void ReadButton_Click(object sender, EventArgs e)
		{
			Read();
		}

		protected virtual void SendButton_Click(object sender, EventArgs e)
		{
			Send();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			OutputLatchDataGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			Bit3CheckBox = new VFP.Forms.BaseControls.AECheckBox();
			Bit2CheckBox = new VFP.Forms.BaseControls.AECheckBox();
			Bit1CheckBox = new VFP.Forms.BaseControls.AECheckBox();
			Bit7CheckBox = new VFP.Forms.BaseControls.AECheckBox();
			Bit6CheckBox = new VFP.Forms.BaseControls.AECheckBox();
			Bit5CheckBox = new VFP.Forms.BaseControls.AECheckBox();
			Bit4CheckBox = new VFP.Forms.BaseControls.AECheckBox();
			Bit0CheckBox = new VFP.Forms.BaseControls.AECheckBox();
			ReadButton = new VFP.Forms.BaseControls.AEButton();
			SendButton = new VFP.Forms.BaseControls.AEButton();
			OutputLatchDataGroupBox.SuspendLayout();
			SuspendLayout();
			OutputLatchDataGroupBox.Controls.Add(Bit3CheckBox);
			OutputLatchDataGroupBox.Controls.Add(Bit2CheckBox);
			OutputLatchDataGroupBox.Controls.Add(Bit1CheckBox);
			OutputLatchDataGroupBox.Controls.Add(Bit7CheckBox);
			OutputLatchDataGroupBox.Controls.Add(Bit6CheckBox);
			OutputLatchDataGroupBox.Controls.Add(Bit5CheckBox);
			OutputLatchDataGroupBox.Controls.Add(Bit4CheckBox);
			OutputLatchDataGroupBox.Controls.Add(Bit0CheckBox);
			OutputLatchDataGroupBox.Controls.Add(ReadButton);
			OutputLatchDataGroupBox.Controls.Add(SendButton);
			OutputLatchDataGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			OutputLatchDataGroupBox.Location = new System.Drawing.Point(0, 0);
			OutputLatchDataGroupBox.Name = "OutputLatchDataGroupBox";
			OutputLatchDataGroupBox.Size = new System.Drawing.Size(368, 148);
			OutputLatchDataGroupBox.TabIndex = 2;
			OutputLatchDataGroupBox.TabStop = false;
			OutputLatchDataGroupBox.Text = "Output Latch Data";
			Bit3CheckBox.AutoSize = true;
			Bit3CheckBox.Enabled = false;
			Bit3CheckBox.Location = new System.Drawing.Point(15, 85);
			Bit3CheckBox.MonitorModeDependent = true;
			Bit3CheckBox.Name = "Bit3CheckBox";
			Bit3CheckBox.Size = new System.Drawing.Size(69, 17);
			Bit3CheckBox.TabIndex = 24;
			Bit3CheckBox.Text = "Reserved";
			Bit3CheckBox.UseVisualStyleBackColor = true;
			Bit3CheckBox.CheckedChanged += new System.EventHandler(LatchStateCheckBoxes_CheckChanged);
			Bit2CheckBox.AutoSize = true;
			Bit2CheckBox.Enabled = false;
			Bit2CheckBox.Location = new System.Drawing.Point(15, 63);
			Bit2CheckBox.MonitorModeDependent = true;
			Bit2CheckBox.Name = "Bit2CheckBox";
			Bit2CheckBox.Size = new System.Drawing.Size(69, 17);
			Bit2CheckBox.TabIndex = 23;
			Bit2CheckBox.Text = "Reserved";
			Bit2CheckBox.UseVisualStyleBackColor = true;
			Bit2CheckBox.CheckedChanged += new System.EventHandler(LatchStateCheckBoxes_CheckChanged);
			Bit1CheckBox.AutoSize = true;
			Bit1CheckBox.Enabled = false;
			Bit1CheckBox.Location = new System.Drawing.Point(15, 41);
			Bit1CheckBox.MonitorModeDependent = true;
			Bit1CheckBox.Name = "Bit1CheckBox";
			Bit1CheckBox.Size = new System.Drawing.Size(69, 17);
			Bit1CheckBox.TabIndex = 22;
			Bit1CheckBox.Text = "Reserved";
			Bit1CheckBox.UseVisualStyleBackColor = true;
			Bit1CheckBox.CheckedChanged += new System.EventHandler(LatchStateCheckBoxes_CheckChanged);
			Bit7CheckBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
			Bit7CheckBox.AutoSize = true;
			Bit7CheckBox.Enabled = false;
			Bit7CheckBox.Location = new System.Drawing.Point(191, 85);
			Bit7CheckBox.MonitorModeDependent = true;
			Bit7CheckBox.Name = "Bit7CheckBox";
			Bit7CheckBox.Size = new System.Drawing.Size(69, 17);
			Bit7CheckBox.TabIndex = 21;
			Bit7CheckBox.Text = "Reserved";
			Bit7CheckBox.UseVisualStyleBackColor = true;
			Bit7CheckBox.CheckedChanged += new System.EventHandler(LatchStateCheckBoxes_CheckChanged);
			Bit6CheckBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
			Bit6CheckBox.AutoSize = true;
			Bit6CheckBox.Enabled = false;
			Bit6CheckBox.Location = new System.Drawing.Point(191, 63);
			Bit6CheckBox.MonitorModeDependent = true;
			Bit6CheckBox.Name = "Bit6CheckBox";
			Bit6CheckBox.Size = new System.Drawing.Size(69, 17);
			Bit6CheckBox.TabIndex = 20;
			Bit6CheckBox.Text = "Reserved";
			Bit6CheckBox.UseVisualStyleBackColor = true;
			Bit6CheckBox.CheckedChanged += new System.EventHandler(LatchStateCheckBoxes_CheckChanged);
			Bit5CheckBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
			Bit5CheckBox.AutoSize = true;
			Bit5CheckBox.Enabled = false;
			Bit5CheckBox.Location = new System.Drawing.Point(191, 41);
			Bit5CheckBox.MonitorModeDependent = true;
			Bit5CheckBox.Name = "Bit5CheckBox";
			Bit5CheckBox.Size = new System.Drawing.Size(69, 17);
			Bit5CheckBox.TabIndex = 19;
			Bit5CheckBox.Text = "Reserved";
			Bit5CheckBox.UseVisualStyleBackColor = true;
			Bit5CheckBox.CheckedChanged += new System.EventHandler(LatchStateCheckBoxes_CheckChanged);
			Bit4CheckBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
			Bit4CheckBox.AutoSize = true;
			Bit4CheckBox.Enabled = false;
			Bit4CheckBox.Location = new System.Drawing.Point(191, 19);
			Bit4CheckBox.MonitorModeDependent = true;
			Bit4CheckBox.Name = "Bit4CheckBox";
			Bit4CheckBox.Size = new System.Drawing.Size(69, 17);
			Bit4CheckBox.TabIndex = 18;
			Bit4CheckBox.Text = "Reserved";
			Bit4CheckBox.UseVisualStyleBackColor = true;
			Bit4CheckBox.CheckedChanged += new System.EventHandler(LatchStateCheckBoxes_CheckChanged);
			Bit0CheckBox.AutoSize = true;
			Bit0CheckBox.Enabled = false;
			Bit0CheckBox.Location = new System.Drawing.Point(15, 19);
			Bit0CheckBox.MonitorModeDependent = true;
			Bit0CheckBox.Name = "Bit0CheckBox";
			Bit0CheckBox.Size = new System.Drawing.Size(69, 17);
			Bit0CheckBox.TabIndex = 17;
			Bit0CheckBox.Text = "Reserved";
			Bit0CheckBox.UseVisualStyleBackColor = true;
			Bit0CheckBox.CheckedChanged += new System.EventHandler(LatchStateCheckBoxes_CheckChanged);
			ReadButton.Location = new System.Drawing.Point(206, 117);
			ReadButton.Name = "ReadButton";
			ReadButton.Size = new System.Drawing.Size(75, 23);
			ReadButton.TabIndex = 9;
			ReadButton.Text = "Read";
			ReadButton.UseVisualStyleBackColor = false;
			ReadButton.Click += new System.EventHandler(ReadButton_Click);
			SendButton.Location = new System.Drawing.Point(287, 117);
			SendButton.MonitorModeDependent = true;
			SendButton.Name = "SendButton";
			SendButton.Size = new System.Drawing.Size(75, 23);
			SendButton.TabIndex = 8;
			SendButton.Text = "Send";
			SendButton.UseVisualStyleBackColor = false;
			SendButton.Click += new System.EventHandler(SendButton_Click);
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			Controls.Add(OutputLatchDataGroupBox);
			base.Name = "LEDPanelControlMinusCalibration";
			base.Size = new System.Drawing.Size(368, 148);
			OutputLatchDataGroupBox.ResumeLayout(false);
			OutputLatchDataGroupBox.PerformLayout();
			ResumeLayout(false);
		}
	}
}
