/*
 * Shows one air flow reading, channel 0 of an IAirFlowCFM device, in a read-only text box inside a
 * docked group box. Read queries the device and writes the formatted number only when the call
 * returns 0. This class never calls Read itself, so the page that hosts it decides when to
 * refresh.
 */
using VFP.Forms.Common;
using VFP.Forms.Technical;
using System.ComponentModel;
using System.Drawing;


namespace VFP.Forms.Technical.Thermistor
{
	/// <summary>
	/// Shows the air flow of the first inverter only, channel 0 of GetAirFlow.
	/// </summary>
	public class AirFlowCFMControl : System.Windows.Forms.UserControl, ITechnicalPageControl
	{
		#region Construction and Destruction
		/// <summary>
		/// Leaves device null, and Read calls through device, so a working panel needs the device
		/// constructor.
		/// </summary>
		public AirFlowCFMControl()    {
			InitializeComponent();
		}

		public AirFlowCFMControl(IAirFlowCFM _device)    {
			InitializeComponent();
			device = _device;
		}
		#endregion

		#region Methods
		public virtual void Read()
		{
			float fValue = 0.0f;

			int nRetVal = device.GetAirFlow(0, ref fValue);
			// On a nonzero return code the box keeps its previous text.
			if (nRetVal == 0)
			{
				// N1 gives one decimal with culture group separators: 1234.56 shows as "1,234.6"
				// under en-US.
				AirFLowTextBox.Text = fValue.ToString("N1");
			}
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Designer Generated Code
		private void InitializeComponent()
		{
			this.AirFlowGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			this.AirFLowTextBox = new VFP.Forms.BaseControls.AETextBox();
			this.AirFlowInverterLabel = new VFP.Forms.BaseControls.AELabel();
			this.AirFlowLabel = new VFP.Forms.BaseControls.AELabel();
			this.AirFlowGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// AirFlowGroupBox
			// 
			this.AirFlowGroupBox.Controls.Add(this.AirFLowTextBox);
			this.AirFlowGroupBox.Controls.Add(this.AirFlowInverterLabel);
			this.AirFlowGroupBox.Controls.Add(this.AirFlowLabel);
			this.AirFlowGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AirFlowGroupBox.Location = new System.Drawing.Point(0, 0);
			this.AirFlowGroupBox.Name = "AirFlowGroupBox";
			this.AirFlowGroupBox.Size = new System.Drawing.Size(300, 83);
			this.AirFlowGroupBox.TabIndex = 2;
			this.AirFlowGroupBox.TabStop = false;
			this.AirFlowGroupBox.Text = "Air Flow in CFM";
			// 
			// AirFLowTextBox
			// 
			this.AirFLowTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.AirFLowTextBox.Location = new System.Drawing.Point(194, 37);
			this.AirFLowTextBox.MonitorModeDependent = false;
			this.AirFLowTextBox.Name = "AirFLowTextBox";
			this.AirFLowTextBox.ReadOnly = true;
			this.AirFLowTextBox.Size = new System.Drawing.Size(100, 20);
			this.AirFLowTextBox.TabIndex = 2;
			// 
			// AirFlowInverterLabel
			// 
			this.AirFlowInverterLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.AirFlowInverterLabel.AutoSize = true;
			this.AirFlowInverterLabel.Location = new System.Drawing.Point(218, 13);
			this.AirFlowInverterLabel.Name = "AirFlowInverterLabel";
			this.AirFlowInverterLabel.Size = new System.Drawing.Size(52, 13);
			this.AirFlowInverterLabel.TabIndex = 1;
			this.AirFlowInverterLabel.Text = "Inverter 1";
			// 
			// AirFlowLabel
			// 
			this.AirFlowLabel.AutoSize = true;
			this.AirFlowLabel.Location = new System.Drawing.Point(22, 40);
			this.AirFlowLabel.Name = "AirFlowLabel";
			this.AirFlowLabel.Size = new System.Drawing.Size(41, 13);
			this.AirFlowLabel.TabIndex = 0;
			this.AirFlowLabel.Text = "Air flow";
			// 
			// AirFlowCFMControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.AirFlowGroupBox);
			this.Name = "AirFlowCFMControl";
			this.Size = new System.Drawing.Size(300, 83);
			this.AirFlowGroupBox.ResumeLayout(false);
			this.AirFlowGroupBox.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region Member Variables
		/// <summary>
		/// Protected so a subclass can move, resize and read these controls.
		/// </summary>
		protected Forms.BaseControls.AEGroupBox AirFlowGroupBox;
		protected Forms.BaseControls.AETextBox AirFLowTextBox;
		protected Forms.BaseControls.AELabel AirFlowInverterLabel;
		protected Forms.BaseControls.AELabel AirFlowLabel;

		/// <summary>
		/// Private, so a subclass cannot reach this reference and has to keep its own.
		/// </summary>
		private IAirFlowCFM device;
		// Required designer variable.
		private System.ComponentModel.IContainer components = null;
		#endregion
	}
}
