/*
 * Lets the user pick one of two fan pairs, choose on or off, and send that choice to an
 * IFanOperation4 device. For each pair the control keeps the last state the device accepted. It
 * makes Send bold whenever the check box differs from the stored state of the selected pair, so
 * bold marks an unsent change. A selection change, a check box change and each successful send all
 * run the same comparison. The stored states are never read from the device, so they reflect only
 * what this control has sent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.Fan
{
	/// <summary>
	/// Switches a fan pair on or off. Index 0 is fans 1 and 2, index 1 is fans 3 and 4.
	/// </summary>
	public class FanOperation4Control : UserControl
	{
		private IFanOperation4 device;

		private System.ComponentModel.IContainer components;

		private VFP.Forms.BaseControls.AEGroupBox FanOperationGroupBox;

		protected AEComboBox SelectFanComboBox;

		protected AELabel SelectFanLabel;

		protected AECheckBox EnableFanCheckBox;

		protected VFP.Forms.BaseControls.AEButton SendButton;

		/// <summary>
		/// Last enable state stored for each pair, compared with the check box to decide whether
		/// Send is bold. Both start false.
		/// </summary>
		protected bool fan12CurrentEnabled { get; set; }

		/// <summary>
		/// Same rule as above for the fans 3 and 4 pair.
		/// </summary>
		protected bool fan34CurrentEnabled { get; set; }


		public FanOperation4Control()
		{
			InitializeComponent();
		}

		public FanOperation4Control(IFanOperation4 _device)
		{
			InitializeComponent();
			device = _device;
			// Setting index 0 here raises SelectedIndexChanged, so the Send styling is set before
			// first use.
			SelectFanComboBox.SelectedIndex = 0;
		}

		/// <summary>
		/// Each branch builds a new Font from the current one with only the style changed. The
		/// selected index decides which stored state is compared with the check box.
		/// </summary>
		protected virtual void CheckChangedValues()
		{
			// Any index other than 0 is treated as the fans 3 and 4 pair.
			if (SelectFanComboBox.SelectedIndex == 0)
			{
				if (fan12CurrentEnabled != EnableFanCheckBox.Checked)
				{
					SendButton.Font = new Font(SendButton.Font, FontStyle.Bold);
				}
				else
				{
					SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
				}
			}
			else if (fan34CurrentEnabled != EnableFanCheckBox.Checked)
			{
				SendButton.Font = new Font(SendButton.Font, FontStyle.Bold);
			}
			else
			{
				SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
			}
		}

		protected virtual void SendButton_Click(object sender, EventArgs e)
		{
			// The pair number sent is the combo index plus one: 1 for fans 1 and 2, 2 for fans 3
			// and 4. With no selection the index is -1 and nothing is sent.
			if (SelectFanComboBox.SelectedIndex >= 0 && device.SetFansEnabled((ushort)(SelectFanComboBox.SelectedIndex + 1), EnableFanCheckBox.Checked) == 0)
			{
				// The stored state changes only on a 0 return. After a failed send the comparison
				// is not rerun, so Send keeps its bold style.
				if (SelectFanComboBox.SelectedIndex == 0)
				{
					fan12CurrentEnabled = EnableFanCheckBox.Checked;
				}
				else
				{
					fan34CurrentEnabled = EnableFanCheckBox.Checked;
				}
				CheckChangedValues();
			}
		}

		protected virtual void SelectFanComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			CheckChangedValues();
		}

		protected virtual void EnableFanCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			CheckChangedValues();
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
			FanOperationGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			SendButton = new VFP.Forms.BaseControls.AEButton();
			EnableFanCheckBox = new VFP.Forms.BaseControls.AECheckBox();
			SelectFanComboBox = new VFP.Forms.BaseControls.AEComboBox();
			SelectFanLabel = new VFP.Forms.BaseControls.AELabel();
			FanOperationGroupBox.SuspendLayout();
			SuspendLayout();
			FanOperationGroupBox.BackColor = System.Drawing.Color.Transparent;
			FanOperationGroupBox.BorderWidth = 1f;
			FanOperationGroupBox.Controls.Add(SendButton);
			FanOperationGroupBox.Controls.Add(EnableFanCheckBox);
			FanOperationGroupBox.Controls.Add(SelectFanComboBox);
			FanOperationGroupBox.Controls.Add(SelectFanLabel);
			FanOperationGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			FanOperationGroupBox.Location = new System.Drawing.Point(0, 0);
			FanOperationGroupBox.Name = "FanOperationGroupBox";
			FanOperationGroupBox.Size = new System.Drawing.Size(380, 94);
			FanOperationGroupBox.TabIndex = 0;
			FanOperationGroupBox.TabStop = false;
			FanOperationGroupBox.Text = "Fan Operation";
			SendButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			SendButton.Location = new System.Drawing.Point(261, 52);
			SendButton.MonitorModeDependent = true;
			SendButton.Name = "SendButton";
			SendButton.Size = new System.Drawing.Size(75, 23);
			SendButton.TabIndex = 2;
			SendButton.Text = "Send";
			SendButton.UseVisualStyleBackColor = false;
			SendButton.Click += new System.EventHandler(SendButton_Click);
			EnableFanCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			EnableFanCheckBox.AutoSize = true;
			EnableFanCheckBox.Location = new System.Drawing.Point(264, 29);
			EnableFanCheckBox.MonitorModeDependent = true;
			EnableFanCheckBox.Name = "EnableFanCheckBox";
			EnableFanCheckBox.Size = new System.Drawing.Size(77, 17);
			EnableFanCheckBox.TabIndex = 1;
			EnableFanCheckBox.Text = "Enable Fan";
			EnableFanCheckBox.UseVisualStyleBackColor = true;
			EnableFanCheckBox.CheckedChanged += new System.EventHandler(EnableFanCheckBox_CheckedChanged);
			SelectFanComboBox.FormattingEnabled = true;
			SelectFanComboBox.Items.AddRange(new object[2] { "Fan 1 & Fan 2", "Fan 3 & Fan 4" });
			SelectFanComboBox.Location = new System.Drawing.Point(102, 27);
			SelectFanComboBox.MonitorModeDependent = true;
			SelectFanComboBox.Name = "SelectFanComboBox";
			SelectFanComboBox.Size = new System.Drawing.Size(121, 21);
			SelectFanComboBox.TabIndex = 1;
			SelectFanComboBox.SelectedIndexChanged += new System.EventHandler(SelectFanComboBox_SelectedIndexChanged);
			SelectFanLabel.AutoSize = true;
			SelectFanLabel.Location = new System.Drawing.Point(25, 30);
			SelectFanLabel.Name = "SelectFanLabel";
			SelectFanLabel.Size = new System.Drawing.Size(58, 13);
			SelectFanLabel.TabIndex = 0;
			SelectFanLabel.Text = "Select Fan";
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			Controls.Add(FanOperationGroupBox);
			base.Name = "FanOperation4Control";
			base.Size = new System.Drawing.Size(380, 94);
			FanOperationGroupBox.ResumeLayout(false);
			FanOperationGroupBox.PerformLayout();
			ResumeLayout(false);
		}
	}
}
