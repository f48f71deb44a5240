/*
 * Fetches four half-bridge temperatures through two indexed getters on a device, one for masters
 * and one for slaves. Each tenths-of-a-degree short is shown as a decimal string. Read is the only
 * path to the device: the Refresh button calls it, and UpdateControl calls it while Auto Refresh
 * is checked. From the top, the boxes are stacked Slave 1, Master 1, Slave 2, Master 2, which
 * differs from the order Read fills them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Technical.Thermistor
{
	/// <summary>
	/// Shows the temperatures of the two half-bridge masters and the two slaves in °C.
	/// </summary>
	public class HalfBridgeMasterSlaveThermistorControl : UserControl, ITechnicalPageControl, ITimedUpdateControl
	{
		/// <summary>
		/// Left null by the parameterless constructor, which only builds the layout.
		/// </summary>
		private IHalfBridgeMasterSlave device;

		private IContainer components;

		protected VFP.Forms.BaseControls.AEGroupBox RFControlThermistorGroupBox;

		protected VFP.Forms.BaseControls.AETextBox Slave1TextBox;

		protected VFP.Forms.BaseControls.AELabel Slave1Label;

		protected VFP.Forms.BaseControls.AECheckBox AutoRefreshCheckBox;

		protected VFP.Forms.BaseControls.AEButton RefreshButton;

		protected VFP.Forms.BaseControls.AETextBox Master1TextBox;

		protected VFP.Forms.BaseControls.AELabel Master1Label;

		protected VFP.Forms.BaseControls.AETextBox Master2TextBox;

		protected VFP.Forms.BaseControls.AELabel Master2Label;

		protected VFP.Forms.BaseControls.AETextBox Slave2TextBox;

		protected VFP.Forms.BaseControls.AELabel Slave2Label;

		public HalfBridgeMasterSlaveThermistorControl()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Read uses the device, so this is the constructor to use at run time.
		/// </summary>
		public HalfBridgeMasterSlaveThermistorControl(IHalfBridgeMasterSlave _device)
		{
			this.InitializeComponent();
			this.device = _device;
		}

		/// <summary>
		/// Indexes 1 and 2 pick the stage. A nonzero result skips that box, which keeps its last
		/// value.
		/// </summary>
		public virtual void Read()
		{
			// Reused across the four getters through ref. A box changes only when its own getter
			// returns zero, so -5 would show as -0.5 and a failure shows nothing new.
			short temperature = 0;
			if (this.device.GetHalfBridgeMasterThermistorTemperature(1, ref temperature) == 0)
			{
				// Values are in tenths of a degree, so 412 shows as 41.2.
				this.Master1TextBox.Text = ((decimal)temperature / 10m).ToString();
			}
			if (this.device.GetHalfBridgeMasterThermistorTemperature(2, ref temperature) == 0)
			{
				this.Master2TextBox.Text = ((decimal)temperature / 10m).ToString();
			}
			if (this.device.GetHalfBridgeSlaveThermistorTemperature(1, ref temperature) == 0)
			{
				this.Slave1TextBox.Text = ((decimal)temperature / 10m).ToString();
			}
			if (this.device.GetHalfBridgeSlaveThermistorTemperature(2, ref temperature) == 0)
			{
				this.Slave2TextBox.Text = ((decimal)temperature / 10m).ToString();
			}
		}

		/// <summary>
		/// Timer hook that polls the device only while Auto Refresh is checked. Otherwise only the
		/// Refresh button reads.
		/// </summary>
		public virtual void UpdateControl()
		{
			if (this.AutoRefreshCheckBox.Checked)
			{
				this.Read();
			}
		}

		/// <summary>
		/// Manual read that does not depend on the checkbox.
		/// </summary>
		protected virtual void RefreshButton_Click(object sender, EventArgs e)
		{
			this.Read();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Tab indexes follow the on-screen rows rather than the order the boxes are created or
		/// read: Slave 1 is 1, Master 1 is 3, Slave 2 is 8 and Master 2 is 10.
		/// </summary>
		private void InitializeComponent()
		{
			this.RFControlThermistorGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			this.AutoRefreshCheckBox = new VFP.Forms.BaseControls.AECheckBox();
			this.RefreshButton = new VFP.Forms.BaseControls.AEButton();
			this.Master1TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.Master1Label = new VFP.Forms.BaseControls.AELabel();
			this.Slave1TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.Slave1Label = new VFP.Forms.BaseControls.AELabel();
			this.Master2TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.Master2Label = new VFP.Forms.BaseControls.AELabel();
			this.Slave2TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.Slave2Label = new VFP.Forms.BaseControls.AELabel();
			this.RFControlThermistorGroupBox.SuspendLayout();
			base.SuspendLayout();
			this.RFControlThermistorGroupBox.BorderWidth = 1f;
			this.RFControlThermistorGroupBox.Controls.Add(this.Master2TextBox);
			this.RFControlThermistorGroupBox.Controls.Add(this.Master2Label);
			this.RFControlThermistorGroupBox.Controls.Add(this.Slave2TextBox);
			this.RFControlThermistorGroupBox.Controls.Add(this.Slave2Label);
			this.RFControlThermistorGroupBox.Controls.Add(this.AutoRefreshCheckBox);
			this.RFControlThermistorGroupBox.Controls.Add(this.RefreshButton);
			this.RFControlThermistorGroupBox.Controls.Add(this.Master1TextBox);
			this.RFControlThermistorGroupBox.Controls.Add(this.Master1Label);
			this.RFControlThermistorGroupBox.Controls.Add(this.Slave1TextBox);
			this.RFControlThermistorGroupBox.Controls.Add(this.Slave1Label);
			this.RFControlThermistorGroupBox.Dock = DockStyle.Fill;
			this.RFControlThermistorGroupBox.Location = new Point(0, 0);
			this.RFControlThermistorGroupBox.Name = "RFControlThermistorGroupBox";
			this.RFControlThermistorGroupBox.Size = new Size(275, 159);
			this.RFControlThermistorGroupBox.TabIndex = 0;
			this.RFControlThermistorGroupBox.TabStop = false;
			this.RFControlThermistorGroupBox.Text = "Half Bridge Thermistor (°C)";
			this.AutoRefreshCheckBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.AutoRefreshCheckBox.AutoSize = true;
			this.AutoRefreshCheckBox.Location = new Point(98, 133);
			this.AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
			this.AutoRefreshCheckBox.Size = new Size(85, 17);
			this.AutoRefreshCheckBox.TabIndex = 6;
			this.AutoRefreshCheckBox.Text = "Auto Refresh";
			this.AutoRefreshCheckBox.UseVisualStyleBackColor = true;
			this.RefreshButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.RefreshButton.Location = new Point(194, 129);
			this.RefreshButton.Name = "RefreshButton";
			this.RefreshButton.Size = new Size(75, 23);
			this.RefreshButton.TabIndex = 1;
			this.RefreshButton.Text = "Refresh";
			this.RefreshButton.UseVisualStyleBackColor = false;
			this.RefreshButton.Click += new EventHandler(this.RefreshButton_Click);
			this.Master1TextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.Master1TextBox.BackColor = Color.Linen;
			this.Master1TextBox.Location = new Point(169, 51);
			this.Master1TextBox.MonitorModeDependent = false;
			this.Master1TextBox.Name = "Master1TextBox";
			this.Master1TextBox.ReadOnly = true;
			this.Master1TextBox.Size = new Size(100, 20);
			this.Master1TextBox.TabIndex = 3;
			this.Master1Label.AutoSize = true;
			this.Master1Label.Font = new Font("Microsoft Sans Serif", 7.8f);
			this.Master1Label.Location = new Point(10, 54);
			this.Master1Label.Name = "Master1Label";
			this.Master1Label.Size = new Size(48, 13);
			this.Master1Label.TabIndex = 2;
			this.Master1Label.Text = "Master 1";
			this.Slave1TextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.Slave1TextBox.BackColor = Color.Linen;
			this.Slave1TextBox.Location = new Point(169, 25);
			this.Slave1TextBox.MonitorModeDependent = false;
			this.Slave1TextBox.Name = "Slave1TextBox";
			this.Slave1TextBox.ReadOnly = true;
			this.Slave1TextBox.Size = new Size(100, 20);
			this.Slave1TextBox.TabIndex = 1;
			this.Slave1Label.AutoSize = true;
			this.Slave1Label.Font = new Font("Microsoft Sans Serif", 7.8f);
			this.Slave1Label.Location = new Point(10, 28);
			this.Slave1Label.Name = "Slave1Label";
			this.Slave1Label.Size = new Size(43, 13);
			this.Slave1Label.TabIndex = 0;
			this.Slave1Label.Text = "Slave 1";
			this.Master2TextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.Master2TextBox.BackColor = Color.Linen;
			this.Master2TextBox.Location = new Point(169, 103);
			this.Master2TextBox.MonitorModeDependent = false;
			this.Master2TextBox.Name = "Master2TextBox";
			this.Master2TextBox.ReadOnly = true;
			this.Master2TextBox.Size = new Size(100, 20);
			this.Master2TextBox.TabIndex = 10;
			this.Master2Label.AutoSize = true;
			this.Master2Label.Font = new Font("Microsoft Sans Serif", 7.8f);
			this.Master2Label.Location = new Point(10, 106);
			this.Master2Label.Name = "Master2Label";
			this.Master2Label.Size = new Size(48, 13);
			this.Master2Label.TabIndex = 9;
			this.Master2Label.Text = "Master 2";
			this.Slave2TextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.Slave2TextBox.BackColor = Color.Linen;
			this.Slave2TextBox.Location = new Point(169, 77);
			this.Slave2TextBox.MonitorModeDependent = false;
			this.Slave2TextBox.Name = "Slave2TextBox";
			this.Slave2TextBox.ReadOnly = true;
			this.Slave2TextBox.Size = new Size(100, 20);
			this.Slave2TextBox.TabIndex = 8;
			this.Slave2Label.AutoSize = true;
			this.Slave2Label.Font = new Font("Microsoft Sans Serif", 7.8f);
			this.Slave2Label.Location = new Point(10, 80);
			this.Slave2Label.Name = "Slave2Label";
			this.Slave2Label.Size = new Size(43, 13);
			this.Slave2Label.TabIndex = 7;
			this.Slave2Label.Text = "Slave 2";
			base.Controls.Add(this.RFControlThermistorGroupBox);
			base.Name = "HalfBridgeMasterSlaveThermistorControl";
			base.Size = new Size(275, 159);
			this.RFControlThermistorGroupBox.ResumeLayout(false);
			this.RFControlThermistorGroupBox.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
