/*
 * Reads one SPI reply from an IDCSectionADC1 device and shows eight unsigned 16-bit counts, four
 * per inverter, in two columns of read-only text boxes that share one set of row labels. Both
 * constructors build the layout through InitializeComponent. Read then decodes the reply and
 * overwrites either all eight boxes or none of them.
 */
namespace VFP.Forms.Technical.SPIBusADCData
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Same panel as DCSectionADC1Control, with a second column for inverter 2.
	/// </summary>
	public class DCSectionADC1DualInverterControl : UserControl, ITechnicalPageControl
	{
		/// <summary>
		/// Stored by the one-argument constructor; Read calls it on every refresh.
		/// </summary>
		IDCSectionADC1 device;
		private IContainer components;
		protected VFP.Forms.BaseControls.AEGroupBox DCSectionADC1GroupBox;
		protected VFP.Forms.BaseControls.AETextBox PreRegulatorVoltageTextBox;
		protected VFP.Forms.BaseControls.AETextBox DCCurrentOutTextBox;
		protected VFP.Forms.BaseControls.AETextBox HighCurrentOutSenseTextBox;
		protected VFP.Forms.BaseControls.AETextBox DCVoltageOutTextBox;
		protected VFP.Forms.BaseControls.AELabel Inverter1Label;
		protected VFP.Forms.BaseControls.AELabel PreRegulatorVoltageLabel;
		protected VFP.Forms.BaseControls.AELabel DCCurrentOutLabel;
		protected VFP.Forms.BaseControls.AELabel HighCurrentOutSenseLabel;
		protected VFP.Forms.BaseControls.AELabel DCVoltageOutLabel;
		protected VFP.Forms.BaseControls.AETextBox PreRegulatorVoltageTextBox2;
		protected VFP.Forms.BaseControls.AETextBox DCCurrentOutTextBox2;
		protected VFP.Forms.BaseControls.AETextBox HighCurrentOutSenseTextBox2;
		protected VFP.Forms.BaseControls.AETextBox DCVoltageOutTextBox2;
		protected VFP.Forms.BaseControls.AELabel Inverter2Label;

		public DCSectionADC1DualInverterControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// device is only set here; Read on an instance from the parameterless constructor has no
		/// device to call.
		/// </summary>
		public DCSectionADC1DualInverterControl(IDCSectionADC1 _device)
		{
			InitializeComponent();
			this.device = _device;
		}

		public virtual void Read()
		{
			// The device call may replace this array through ref; an empty result fails the
			// 16-byte check below.
			byte[] data = new byte[] { };

			// Sixteen bytes hold two blocks of four 16-bit values; a shorter reply leaves all
			// eight boxes unchanged.
			if(device.GetSPIDCSectionADC1Data(ref data) == 0 && data.Length >= 16)
			{
				// Each value is read with BitConverter in machine byte order, so a reading of
				// 0x0102 stored low byte first shows as 258 on a little-endian host.
				DCVoltageOutTextBox.Text = BitConverter.ToUInt16(data, 0).ToString();
                HighCurrentOutSenseTextBox.Text = BitConverter.ToUInt16(data, 2).ToString();
				DCCurrentOutTextBox.Text = BitConverter.ToUInt16(data, 4).ToString();
				PreRegulatorVoltageTextBox.Text = BitConverter.ToUInt16(data, 6).ToString();
				// Inverter 2 uses the same field order as inverter 1, shifted by 8 bytes: offsets
				// 8, 10, 12 and 14.
				DCVoltageOutTextBox2.Text = BitConverter.ToUInt16(data, 8).ToString();
                HighCurrentOutSenseTextBox2.Text = BitConverter.ToUInt16(data, 10).ToString();
				DCCurrentOutTextBox2.Text = BitConverter.ToUInt16(data, 12).ToString();
				PreRegulatorVoltageTextBox2.Text = BitConverter.ToUInt16(data, 14).ToString();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// A non-null components container is disposed only when disposing is true;
			// base.Dispose always follows.
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out a 250 by 146 control with row labels at x 6, inverter 1 boxes at x 130 and
		/// inverter 2 boxes at x 190. Rows sit at y 32, 58, 84 and 110, top to bottom in the same
		/// order as the offsets Read uses for each inverter.
		/// </summary>
		private void InitializeComponent()
		{
			this.DCSectionADC1GroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			this.PreRegulatorVoltageTextBox = new VFP.Forms.BaseControls.AETextBox();
			this.DCCurrentOutTextBox = new VFP.Forms.BaseControls.AETextBox();
			this.HighCurrentOutSenseTextBox = new VFP.Forms.BaseControls.AETextBox();
			this.DCVoltageOutTextBox = new VFP.Forms.BaseControls.AETextBox();
			this.Inverter1Label = new VFP.Forms.BaseControls.AELabel();
			this.PreRegulatorVoltageLabel = new VFP.Forms.BaseControls.AELabel();
			this.DCCurrentOutLabel = new VFP.Forms.BaseControls.AELabel();
			this.HighCurrentOutSenseLabel = new VFP.Forms.BaseControls.AELabel();
			this.DCVoltageOutLabel = new VFP.Forms.BaseControls.AELabel();
			this.PreRegulatorVoltageTextBox2 = new VFP.Forms.BaseControls.AETextBox();
			this.DCCurrentOutTextBox2 = new VFP.Forms.BaseControls.AETextBox();
			this.HighCurrentOutSenseTextBox2 = new VFP.Forms.BaseControls.AETextBox();
			this.DCVoltageOutTextBox2 = new VFP.Forms.BaseControls.AETextBox();
			this.Inverter2Label = new VFP.Forms.BaseControls.AELabel();
			this.DCSectionADC1GroupBox.SuspendLayout();
			this.SuspendLayout();
			this.DCSectionADC1GroupBox.BorderWidth = 1F;
			this.DCSectionADC1GroupBox.Controls.Add(this.PreRegulatorVoltageTextBox2);
			this.DCSectionADC1GroupBox.Controls.Add(this.DCCurrentOutTextBox2);
			this.DCSectionADC1GroupBox.Controls.Add(this.HighCurrentOutSenseTextBox2);
			this.DCSectionADC1GroupBox.Controls.Add(this.DCVoltageOutTextBox2);
			this.DCSectionADC1GroupBox.Controls.Add(this.Inverter2Label);
			this.DCSectionADC1GroupBox.Controls.Add(this.PreRegulatorVoltageTextBox);
			this.DCSectionADC1GroupBox.Controls.Add(this.DCCurrentOutTextBox);
			this.DCSectionADC1GroupBox.Controls.Add(this.HighCurrentOutSenseTextBox);
			this.DCSectionADC1GroupBox.Controls.Add(this.DCVoltageOutTextBox);
			this.DCSectionADC1GroupBox.Controls.Add(this.Inverter1Label);
			this.DCSectionADC1GroupBox.Controls.Add(this.PreRegulatorVoltageLabel);
			this.DCSectionADC1GroupBox.Controls.Add(this.DCCurrentOutLabel);
			this.DCSectionADC1GroupBox.Controls.Add(this.HighCurrentOutSenseLabel);
			this.DCSectionADC1GroupBox.Controls.Add(this.DCVoltageOutLabel);
			this.DCSectionADC1GroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DCSectionADC1GroupBox.Location = new System.Drawing.Point(0, 0);
			this.DCSectionADC1GroupBox.Name = "DCSectionADC1GroupBox";
			this.DCSectionADC1GroupBox.Size = new System.Drawing.Size(250, 146);
			this.DCSectionADC1GroupBox.TabIndex = 0;
			this.DCSectionADC1GroupBox.TabStop = false;
			this.DCSectionADC1GroupBox.Text = "DC Section ADC1";
			this.PreRegulatorVoltageTextBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.PreRegulatorVoltageTextBox.BackColor = System.Drawing.Color.Linen;
			this.PreRegulatorVoltageTextBox.Location = new System.Drawing.Point(130, 110);
			this.PreRegulatorVoltageTextBox.MonitorModeDependent = false;
			this.PreRegulatorVoltageTextBox.Name = "PreRegulatorVoltageTextBox";
			this.PreRegulatorVoltageTextBox.ReadOnly = true;
			this.PreRegulatorVoltageTextBox.Size = new System.Drawing.Size(54, 20);
			this.PreRegulatorVoltageTextBox.TabIndex = 8;
			this.DCCurrentOutTextBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.DCCurrentOutTextBox.BackColor = System.Drawing.Color.Linen;
			this.DCCurrentOutTextBox.Location = new System.Drawing.Point(130, 84);
			this.DCCurrentOutTextBox.MonitorModeDependent = false;
			this.DCCurrentOutTextBox.Name = "DCCurrentOutTextBox";
			this.DCCurrentOutTextBox.ReadOnly = true;
			this.DCCurrentOutTextBox.Size = new System.Drawing.Size(54, 20);
			this.DCCurrentOutTextBox.TabIndex = 7;
			this.HighCurrentOutSenseTextBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.HighCurrentOutSenseTextBox.BackColor = System.Drawing.Color.Linen;
			this.HighCurrentOutSenseTextBox.Location = new System.Drawing.Point(130, 58);
			this.HighCurrentOutSenseTextBox.MonitorModeDependent = false;
			this.HighCurrentOutSenseTextBox.Name = "HighCurrentOutSenseTextBox";
			this.HighCurrentOutSenseTextBox.ReadOnly = true;
			this.HighCurrentOutSenseTextBox.Size = new System.Drawing.Size(54, 20);
			this.HighCurrentOutSenseTextBox.TabIndex = 6;
			this.DCVoltageOutTextBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.DCVoltageOutTextBox.BackColor = System.Drawing.Color.Linen;
			this.DCVoltageOutTextBox.Location = new System.Drawing.Point(130, 32);
			this.DCVoltageOutTextBox.MonitorModeDependent = false;
			this.DCVoltageOutTextBox.Name = "DCVoltageOutTextBox";
			this.DCVoltageOutTextBox.ReadOnly = true;
			this.DCVoltageOutTextBox.Size = new System.Drawing.Size(54, 20);
			this.DCVoltageOutTextBox.TabIndex = 5;
			this.Inverter1Label.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.Inverter1Label.AutoSize = true;
			this.Inverter1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.Inverter1Label.Location = new System.Drawing.Point(131, 16);
			this.Inverter1Label.Name = "Inverter1Label";
			this.Inverter1Label.Size = new System.Drawing.Size(52, 13);
			this.Inverter1Label.TabIndex = 4;
			this.Inverter1Label.Text = "Inverter 1";
			this.PreRegulatorVoltageLabel.AutoSize = true;
			this.PreRegulatorVoltageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.PreRegulatorVoltageLabel.Location = new System.Drawing.Point(6, 113);
			this.PreRegulatorVoltageLabel.Name = "PreRegulatorVoltageLabel";
			this.PreRegulatorVoltageLabel.Size = new System.Drawing.Size(111, 13);
			this.PreRegulatorVoltageLabel.TabIndex = 3;
			this.PreRegulatorVoltageLabel.Text = "Pre-Regulator Voltage";
			this.DCCurrentOutLabel.AutoSize = true;
			this.DCCurrentOutLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.DCCurrentOutLabel.Location = new System.Drawing.Point(6, 87);
			this.DCCurrentOutLabel.Name = "DCCurrentOutLabel";
			this.DCCurrentOutLabel.Size = new System.Drawing.Size(79, 13);
			this.DCCurrentOutLabel.TabIndex = 2;
			this.DCCurrentOutLabel.Text = "DC Current Out";
			this.HighCurrentOutSenseLabel.AutoSize = true;
			this.HighCurrentOutSenseLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.HighCurrentOutSenseLabel.Location = new System.Drawing.Point(6, 61);
			this.HighCurrentOutSenseLabel.Name = "HighCurrentOutSenseLabel";
			this.HighCurrentOutSenseLabel.Size = new System.Drawing.Size(119, 13);
			this.HighCurrentOutSenseLabel.TabIndex = 1;
			this.HighCurrentOutSenseLabel.Text = "High Current Out Sense";
			this.DCVoltageOutLabel.AutoSize = true;
			this.DCVoltageOutLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.DCVoltageOutLabel.Location = new System.Drawing.Point(6, 35);
			this.DCVoltageOutLabel.Name = "DCVoltageOutLabel";
			this.DCVoltageOutLabel.Size = new System.Drawing.Size(81, 13);
			this.DCVoltageOutLabel.TabIndex = 0;
			this.DCVoltageOutLabel.Text = "DC Voltage Out";
			this.PreRegulatorVoltageTextBox2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.PreRegulatorVoltageTextBox2.BackColor = System.Drawing.Color.Linen;
			this.PreRegulatorVoltageTextBox2.Location = new System.Drawing.Point(190, 110);
			this.PreRegulatorVoltageTextBox2.MonitorModeDependent = false;
			this.PreRegulatorVoltageTextBox2.Name = "PreRegulatorVoltageTextBox2";
			this.PreRegulatorVoltageTextBox2.ReadOnly = true;
			this.PreRegulatorVoltageTextBox2.Size = new System.Drawing.Size(54, 20);
			this.PreRegulatorVoltageTextBox2.TabIndex = 13;
			this.DCCurrentOutTextBox2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.DCCurrentOutTextBox2.BackColor = System.Drawing.Color.Linen;
			this.DCCurrentOutTextBox2.Location = new System.Drawing.Point(190, 84);
			this.DCCurrentOutTextBox2.MonitorModeDependent = false;
			this.DCCurrentOutTextBox2.Name = "DCCurrentOutTextBox2";
			this.DCCurrentOutTextBox2.ReadOnly = true;
			this.DCCurrentOutTextBox2.Size = new System.Drawing.Size(54, 20);
			this.DCCurrentOutTextBox2.TabIndex = 12;
			this.HighCurrentOutSenseTextBox2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.HighCurrentOutSenseTextBox2.BackColor = System.Drawing.Color.Linen;
			this.HighCurrentOutSenseTextBox2.Location = new System.Drawing.Point(190, 58);
			this.HighCurrentOutSenseTextBox2.MonitorModeDependent = false;
			this.HighCurrentOutSenseTextBox2.Name = "HighCurrentOutSenseTextBox2";
			this.HighCurrentOutSenseTextBox2.ReadOnly = true;
			this.HighCurrentOutSenseTextBox2.Size = new System.Drawing.Size(54, 20);
			this.HighCurrentOutSenseTextBox2.TabIndex = 11;
			this.DCVoltageOutTextBox2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.DCVoltageOutTextBox2.BackColor = System.Drawing.Color.Linen;
			this.DCVoltageOutTextBox2.Location = new System.Drawing.Point(190, 32);
			this.DCVoltageOutTextBox2.MonitorModeDependent = false;
			this.DCVoltageOutTextBox2.Name = "DCVoltageOutTextBox2";
			this.DCVoltageOutTextBox2.ReadOnly = true;
			this.DCVoltageOutTextBox2.Size = new System.Drawing.Size(54, 20);
			this.DCVoltageOutTextBox2.TabIndex = 10;
			this.Inverter2Label.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.Inverter2Label.AutoSize = true;
			this.Inverter2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.Inverter2Label.Location = new System.Drawing.Point(191, 16);
			this.Inverter2Label.Name = "Inverter2Label";
			this.Inverter2Label.Size = new System.Drawing.Size(52, 13);
			this.Inverter2Label.TabIndex = 9;
			this.Inverter2Label.Text = "Inverter 2";
			this.Controls.Add(this.DCSectionADC1GroupBox);
			this.Name = "DCSectionADC1DualInverterControl";
			this.Size = new System.Drawing.Size(250, 146);
			this.DCSectionADC1GroupBox.ResumeLayout(false);
			this.DCSectionADC1GroupBox.PerformLayout();
			this.ResumeLayout(false);

        }
    }
}
