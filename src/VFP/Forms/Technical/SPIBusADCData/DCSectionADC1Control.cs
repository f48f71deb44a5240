/*
 * Displays four unsigned 16-bit counts from one IDCSectionADC1 SPI reply in read-only text boxes
 * beside their labels. Both constructors build the layout with InitializeComponent, and Read is
 * the only method that calls the device.
 */
namespace VFP.Forms.Technical.SPIBusADCData
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Shows the raw readings of DC section ADC1 for one inverter.
	/// </summary>
	public class DCSectionADC1Control : UserControl, ITechnicalPageControl
	{
		/// <summary>
		/// Read calls this on every refresh, and nothing here replaces it after construction.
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

		public DCSectionADC1Control()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The parameterless constructor leaves device null, so Read must only be called on
		/// instances built with a device.
		/// </summary>
		public DCSectionADC1Control(IDCSectionADC1 _device)
		{
			InitializeComponent();
			this.device = _device;
		}

		public virtual void Read()
		{
			// Passed by ref, so the device call can replace it; if it stays empty, the length
			// check fails before BitConverter is reached.
			byte[] data = new byte[] { };

			// Only a zero return with at least 8 bytes updates the boxes; on any other result the
			// previous values stay shown.
			if(device.GetSPIDCSectionADC1Data(ref data) == 0 && data.Length >= 8)
			{
				// Four 16-bit raw counts, two bytes each in machine byte order: offsets 0, 2, 4
				// and 6 cover bytes 0..7.
				DCVoltageOutTextBox.Text = BitConverter.ToUInt16(data, 0).ToString();
                HighCurrentOutSenseTextBox.Text = BitConverter.ToUInt16(data, 2).ToString();
				DCCurrentOutTextBox.Text = BitConverter.ToUInt16(data, 4).ToString();
				PreRegulatorVoltageTextBox.Text = BitConverter.ToUInt16(data, 6).ToString();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components is disposed only when disposing is true and it is non-null; base.Dispose
			// runs in every case.
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a 220 by 146 layout with labels at x 6 and boxes at x 160, in rows at y 32, 58,
		/// 84 and 110, top to bottom in the order Read fills them.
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
			this.DCSectionADC1GroupBox.SuspendLayout();
			this.SuspendLayout();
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
			this.DCSectionADC1GroupBox.Size = new System.Drawing.Size(220, 146);
			this.DCSectionADC1GroupBox.TabIndex = 0;
			this.DCSectionADC1GroupBox.TabStop = false;
			this.DCSectionADC1GroupBox.Text = "DC Section ADC1";
			this.PreRegulatorVoltageTextBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.PreRegulatorVoltageTextBox.BackColor = System.Drawing.Color.Linen;
			this.PreRegulatorVoltageTextBox.Location = new System.Drawing.Point(160, 110);
			this.PreRegulatorVoltageTextBox.MonitorModeDependent = false;
			this.PreRegulatorVoltageTextBox.Name = "PreRegulatorVoltageTextBox";
			this.PreRegulatorVoltageTextBox.ReadOnly = true;
			this.PreRegulatorVoltageTextBox.Size = new System.Drawing.Size(54, 20);
			this.PreRegulatorVoltageTextBox.TabIndex = 8;
			this.DCCurrentOutTextBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.DCCurrentOutTextBox.BackColor = System.Drawing.Color.Linen;
			this.DCCurrentOutTextBox.Location = new System.Drawing.Point(160, 84);
			this.DCCurrentOutTextBox.MonitorModeDependent = false;
			this.DCCurrentOutTextBox.Name = "DCCurrentOutTextBox";
			this.DCCurrentOutTextBox.ReadOnly = true;
			this.DCCurrentOutTextBox.Size = new System.Drawing.Size(54, 20);
			this.DCCurrentOutTextBox.TabIndex = 7;
			this.HighCurrentOutSenseTextBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.HighCurrentOutSenseTextBox.BackColor = System.Drawing.Color.Linen;
			this.HighCurrentOutSenseTextBox.Location = new System.Drawing.Point(160, 58);
			this.HighCurrentOutSenseTextBox.MonitorModeDependent = false;
			this.HighCurrentOutSenseTextBox.Name = "HighCurrentOutSenseTextBox";
			this.HighCurrentOutSenseTextBox.ReadOnly = true;
			this.HighCurrentOutSenseTextBox.Size = new System.Drawing.Size(54, 20);
			this.HighCurrentOutSenseTextBox.TabIndex = 6;
			this.DCVoltageOutTextBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.DCVoltageOutTextBox.BackColor = System.Drawing.Color.Linen;
			this.DCVoltageOutTextBox.Location = new System.Drawing.Point(160, 32);
			this.DCVoltageOutTextBox.MonitorModeDependent = false;
			this.DCVoltageOutTextBox.Name = "DCVoltageOutTextBox";
			this.DCVoltageOutTextBox.ReadOnly = true;
			this.DCVoltageOutTextBox.Size = new System.Drawing.Size(54, 20);
			this.DCVoltageOutTextBox.TabIndex = 5;
			this.Inverter1Label.AutoSize = true;
			this.Inverter1Label.Location = new System.Drawing.Point(161, 16);
			this.Inverter1Label.Name = "Inverter1Label";
			this.Inverter1Label.Size = new System.Drawing.Size(52, 13);
			this.Inverter1Label.TabIndex = 4;
			this.Inverter1Label.Text = "Inverter 1";
			this.PreRegulatorVoltageLabel.AutoSize = true;
			this.PreRegulatorVoltageLabel.Location = new System.Drawing.Point(6, 113);
			this.PreRegulatorVoltageLabel.Name = "PreRegulatorVoltageLabel";
			this.PreRegulatorVoltageLabel.Size = new System.Drawing.Size(111, 13);
			this.PreRegulatorVoltageLabel.TabIndex = 3;
			this.PreRegulatorVoltageLabel.Text = "Pre-Regulator Voltage";
			this.DCCurrentOutLabel.AutoSize = true;
			this.DCCurrentOutLabel.Location = new System.Drawing.Point(6, 87);
			this.DCCurrentOutLabel.Name = "DCCurrentOutLabel";
			this.DCCurrentOutLabel.Size = new System.Drawing.Size(79, 13);
			this.DCCurrentOutLabel.TabIndex = 2;
			this.DCCurrentOutLabel.Text = "DC Current Out";
			this.HighCurrentOutSenseLabel.AutoSize = true;
			this.HighCurrentOutSenseLabel.Location = new System.Drawing.Point(6, 61);
			this.HighCurrentOutSenseLabel.Name = "HighCurrentOutSenseLabel";
			this.HighCurrentOutSenseLabel.Size = new System.Drawing.Size(119, 13);
			this.HighCurrentOutSenseLabel.TabIndex = 1;
			this.HighCurrentOutSenseLabel.Text = "High Current Out Sense";
			this.DCVoltageOutLabel.AutoSize = true;
			this.DCVoltageOutLabel.Location = new System.Drawing.Point(6, 35);
			this.DCVoltageOutLabel.Name = "DCVoltageOutLabel";
			this.DCVoltageOutLabel.Size = new System.Drawing.Size(81, 13);
			this.DCVoltageOutLabel.TabIndex = 0;
			this.DCVoltageOutLabel.Text = "DC Voltage Out";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.DCSectionADC1GroupBox);
			this.Name = "DCSectionADC1Control";
			this.Size = new System.Drawing.Size(220, 146);
			this.DCSectionADC1GroupBox.ResumeLayout(false);
			this.DCSectionADC1GroupBox.PerformLayout();
			this.ResumeLayout(false);
        }
    }
}
