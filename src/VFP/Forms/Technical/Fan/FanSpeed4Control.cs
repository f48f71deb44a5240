/*
 * Shows four fan speeds, as tach counts or as RPM depending on the measurement combo box. Read
 * queries fans 0 to 3 one call at a time and writes all four boxes only if the combined return
 * code is 0. Changing the combo selection calls Read again, so the boxes follow the chosen unit.
 */
namespace VFP.Forms.Technical.Fan
{
	using System;
	using System.Windows.Forms;

	using VFP.Forms.BaseControls;

	public class FanSpeed4Control : UserControl, ITechnicalPageControl
	{
		private IFanSpeed device;

		#region Construction
		public FanSpeed4Control()
		{
			InitializeComponent();
		}

		public FanSpeed4Control(IFanSpeed _device)
		{
			InitializeComponent();
			device = _device;
			// Setting index 0 raises SelectedIndexChanged, which is wired in InitializeComponent
			// and calls Read. Read then runs during construction and uses the device, so the
			// device must be assigned before this line.
			MeasurementComboBox.SelectedIndex = 0;
		}
		#endregion

		#region ITechnicalPageControl
		public virtual void Read()
		{
			int errorCode = 0;
			ushort fan1 = 0;
			ushort fan2 = 0;
			ushort fan3 = 0;
			ushort fan4 = 0;

			if (MeasurementComboBox.SelectedIndex == 0)
			{
				// The four return codes are added together and the sum is checked against 0 below.
				// For example, codes 0, 0, 2, 0 sum to 2 and leave all four boxes unchanged.
				errorCode = device.GetFanSpeedsTachCounts(0, ref fan1);
				errorCode += device.GetFanSpeedsTachCounts(1, ref fan2);
				errorCode += device.GetFanSpeedsTachCounts(2, ref fan3);
				errorCode += device.GetFanSpeedsTachCounts(3, ref fan4);
			}
			else if (MeasurementComboBox.SelectedIndex == 1)
			{
				errorCode = device.GetFanSpeedsRPM(0, ref fan1);
				errorCode += device.GetFanSpeedsRPM(1, ref fan2);
				errorCode += device.GetFanSpeedsRPM(2, ref fan3);
				errorCode += device.GetFanSpeedsRPM(3, ref fan4);
			}
			else
			{
				// Should never get here because there are only 2 measurements in the combo box.
				return;
			}

			if (errorCode == 0)
			{
				Fan1TextBox.Text = fan1.ToString();
				Fan2TextBox.Text = fan2.ToString();
				Fan3TextBox.Text = fan3.ToString();
				Fan4TextBox.Text = fan4.ToString();
			}
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Reads again right away so the boxes are refreshed in the newly chosen unit.
		/// </summary>
		protected virtual void MeasurementComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			Read();
		}
		#endregion

		#region Fields
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Methods
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.FanSpeedGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			this.MeasurementComboBox = new VFP.Forms.BaseControls.AEComboBox();
			this.Fan4TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.Fan4Label = new VFP.Forms.BaseControls.AELabel();
			this.Fan3TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.Fan3Label = new VFP.Forms.BaseControls.AELabel();
			this.Fan2TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.Fan2Label = new VFP.Forms.BaseControls.AELabel();
			this.Fan1TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.Fan1Label = new VFP.Forms.BaseControls.AELabel();
			this.FanSpeedGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// FanSpeedGroupBox
			// 
			this.FanSpeedGroupBox.Controls.Add(this.MeasurementComboBox);
			this.FanSpeedGroupBox.Controls.Add(this.Fan4TextBox);
			this.FanSpeedGroupBox.Controls.Add(this.Fan4Label);
			this.FanSpeedGroupBox.Controls.Add(this.Fan3TextBox);
			this.FanSpeedGroupBox.Controls.Add(this.Fan3Label);
			this.FanSpeedGroupBox.Controls.Add(this.Fan2TextBox);
			this.FanSpeedGroupBox.Controls.Add(this.Fan2Label);
			this.FanSpeedGroupBox.Controls.Add(this.Fan1TextBox);
			this.FanSpeedGroupBox.Controls.Add(this.Fan1Label);
			this.FanSpeedGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FanSpeedGroupBox.Location = new System.Drawing.Point(0, 0);
			this.FanSpeedGroupBox.Name = "FanSpeedGroupBox";
			this.FanSpeedGroupBox.Size = new System.Drawing.Size(380, 135);
			this.FanSpeedGroupBox.TabIndex = 0;
			this.FanSpeedGroupBox.TabStop = false;
			this.FanSpeedGroupBox.Text = "Fan Speed";
			// 
			// MeasurementComboBox
			// 
			this.MeasurementComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.MeasurementComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.MeasurementComboBox.FormattingEnabled = true;
			this.MeasurementComboBox.Items.AddRange(new object[] {
			"Tach Counts",
			"RPM"});
			this.MeasurementComboBox.Location = new System.Drawing.Point(239, 27);
			this.MeasurementComboBox.MonitorModeDependent = false;
			this.MeasurementComboBox.Name = "MeasurementComboBox";
			this.MeasurementComboBox.Size = new System.Drawing.Size(121, 21);
			this.MeasurementComboBox.TabIndex = 10;
			this.MeasurementComboBox.SelectedIndexChanged += new System.EventHandler(this.MeasurementComboBox_SelectedIndexChanged);
			// 
			// Fan4TextBox
			// 
			this.Fan4TextBox.BackColor = System.Drawing.Color.Linen;
			this.Fan4TextBox.Location = new System.Drawing.Point(125, 108);
			this.Fan4TextBox.MonitorModeDependent = false;
			this.Fan4TextBox.Name = "Fan4TextBox";
			this.Fan4TextBox.ReadOnly = true;
			this.Fan4TextBox.Size = new System.Drawing.Size(100, 20);
			this.Fan4TextBox.TabIndex = 9;
			// 
			// Fan4Label
			// 
			this.Fan4Label.AutoSize = true;
			this.Fan4Label.Location = new System.Drawing.Point(25, 108);
			this.Fan4Label.Name = "Fan4Label";
			this.Fan4Label.Size = new System.Drawing.Size(34, 13);
			this.Fan4Label.TabIndex = 8;
			this.Fan4Label.Text = "Fan 4";
			// 
			// Fan3TextBox
			// 
			this.Fan3TextBox.BackColor = System.Drawing.Color.Linen;
			this.Fan3TextBox.Location = new System.Drawing.Point(125, 79);
			this.Fan3TextBox.MonitorModeDependent = false;
			this.Fan3TextBox.Name = "Fan3TextBox";
			this.Fan3TextBox.ReadOnly = true;
			this.Fan3TextBox.Size = new System.Drawing.Size(100, 20);
			this.Fan3TextBox.TabIndex = 7;
			// 
			// Fan3Label
			// 
			this.Fan3Label.AutoSize = true;
			this.Fan3Label.Location = new System.Drawing.Point(25, 82);
			this.Fan3Label.Name = "Fan3Label";
			this.Fan3Label.Size = new System.Drawing.Size(34, 13);
			this.Fan3Label.TabIndex = 6;
			this.Fan3Label.Text = "Fan 3";
			// 
			// Fan2TextBox
			// 
			this.Fan2TextBox.BackColor = System.Drawing.Color.Linen;
			this.Fan2TextBox.Location = new System.Drawing.Point(125, 53);
			this.Fan2TextBox.MonitorModeDependent = false;
			this.Fan2TextBox.Name = "Fan2TextBox";
			this.Fan2TextBox.ReadOnly = true;
			this.Fan2TextBox.Size = new System.Drawing.Size(100, 20);
			this.Fan2TextBox.TabIndex = 5;
			// 
			// Fan2Label
			// 
			this.Fan2Label.AutoSize = true;
			this.Fan2Label.Location = new System.Drawing.Point(25, 56);
			this.Fan2Label.Name = "Fan2Label";
			this.Fan2Label.Size = new System.Drawing.Size(34, 13);
			this.Fan2Label.TabIndex = 4;
			this.Fan2Label.Text = "Fan 2";
			// 
			// Fan1TextBox
			// 
			this.Fan1TextBox.BackColor = System.Drawing.Color.Linen;
			this.Fan1TextBox.Location = new System.Drawing.Point(125, 27);
			this.Fan1TextBox.MonitorModeDependent = false;
			this.Fan1TextBox.Name = "Fan1TextBox";
			this.Fan1TextBox.ReadOnly = true;
			this.Fan1TextBox.Size = new System.Drawing.Size(100, 20);
			this.Fan1TextBox.TabIndex = 3;
			// 
			// Fan1Label
			// 
			this.Fan1Label.AutoSize = true;
			this.Fan1Label.Location = new System.Drawing.Point(25, 30);
			this.Fan1Label.Name = "Fan1Label";
			this.Fan1Label.Size = new System.Drawing.Size(34, 13);
			this.Fan1Label.TabIndex = 0;
			this.Fan1Label.Text = "Fan 1";
			// 
			// FanSpeed4Control
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.FanSpeedGroupBox);
			this.Name = "FanSpeed4Control";
			this.Size = new System.Drawing.Size(380, 135);
			this.FanSpeedGroupBox.ResumeLayout(false);
			this.FanSpeedGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}

		protected AEGroupBox FanSpeedGroupBox;
		protected AELabel Fan1Label;
		protected AETextBox Fan1TextBox;
		protected AETextBox Fan4TextBox;
		protected AELabel Fan4Label;
		protected AETextBox Fan3TextBox;
		protected AELabel Fan3Label;
		protected AETextBox Fan2TextBox;
		protected AELabel Fan2Label;
		protected AEComboBox MeasurementComboBox;
		#endregion
	}
}
