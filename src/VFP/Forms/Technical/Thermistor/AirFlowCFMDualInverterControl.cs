/*
 * Extends the single-channel air flow panel with a second read-only box showing channel 1 of the
 * same device. The base constructor builds the channel 0 controls first. This class's own
 * InitializeComponent then shrinks and moves them and adds the second box and label to the
 * inherited group box. Read updates channel 0 through the base, then channel 1 through a device
 * reference kept in this class.
 */
using VFP.Forms.Common;
using VFP.Forms.Technical;
using System.ComponentModel;
using System.Drawing;


namespace VFP.Forms.Technical.Thermistor
{
	/// <summary>
	/// Adds a second box for channel 1 beside the channel 0 reading of the base panel.
	/// </summary>
	public class AirFlowCFMDualInverterControl : AirFlowCFMControl
	{
		#region Construction and Destruction
		/// <summary>
		/// The implicit base constructor call runs the base InitializeComponent first, and device
		/// stays null here, as in the base.
		/// </summary>
		public AirFlowCFMDualInverterControl()    {
			InitializeComponent();
		}

		public AirFlowCFMDualInverterControl(IAirFlowCFM _device) : base(_device)
		{
			// Runs after the base InitializeComponent, so the base text box and label already
			// exist to be moved and resized.
			InitializeComponent();
			device = _device;
		}
		#endregion

		#region Methods
		public override void Read()
		{
			// Each channel is shown separately; a failed read on one still lets the other update.
			base.Read();
			float fValue = 0.0f;

			int nRetVal = device.GetAirFlow(1, ref fValue);
			if (nRetVal == 0)
			{
				AirFLowTextBox2.Text = fValue.ToString("N1");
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
			this.AirFLowTextBox2 = new VFP.Forms.BaseControls.AETextBox();
			this.InverterTwoLabel = new VFP.Forms.BaseControls.AELabel();
			this.AirFlowGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// AirFlowGroupBox
			// 
			this.AirFlowGroupBox.Controls.Add(this.InverterTwoLabel);
			this.AirFlowGroupBox.Controls.Add(this.AirFLowTextBox2);
			this.AirFlowGroupBox.Controls.SetChildIndex(this.AirFlowLabel, 0);
			this.AirFlowGroupBox.Controls.SetChildIndex(this.AirFlowInverterLabel, 0);
			this.AirFlowGroupBox.Controls.SetChildIndex(this.AirFLowTextBox, 0);
			this.AirFlowGroupBox.Controls.SetChildIndex(this.AirFLowTextBox2, 0);
			this.AirFlowGroupBox.Controls.SetChildIndex(this.InverterTwoLabel, 0);
			// 
			// AirFLowTextBox
			// 
			this.AirFLowTextBox.Location = new System.Drawing.Point(138, 37);
			this.AirFLowTextBox.Size = new System.Drawing.Size(75, 20);
			// 
			// AirFlowInverterLabel
			// 
			this.AirFlowInverterLabel.Location = new System.Drawing.Point(149, 22);
			// 
			// AirFLowTextBox2
			// 
			this.AirFLowTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.AirFLowTextBox2.BackColor = System.Drawing.Color.Linen;
			this.AirFLowTextBox2.Location = new System.Drawing.Point(219, 37);
			this.AirFLowTextBox2.MonitorModeDependent = false;
			this.AirFLowTextBox2.Name = "AirFLowTextBox2";
			this.AirFLowTextBox2.ReadOnly = true;
			this.AirFLowTextBox2.Size = new System.Drawing.Size(75, 20);
			this.AirFLowTextBox2.TabIndex = 18;
			// 
			// InverterTwoLabel
			// 
			this.InverterTwoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.InverterTwoLabel.AutoSize = true;
			this.InverterTwoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.InverterTwoLabel.Location = new System.Drawing.Point(230, 21);
			this.InverterTwoLabel.Name = "InverterTwoLabel";
			this.InverterTwoLabel.Size = new System.Drawing.Size(52, 13);
			this.InverterTwoLabel.TabIndex = 19;
			this.InverterTwoLabel.Text = "Inverter 2";
			// 
			// AirFlowCFMDualInverterControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "AirFlowCFMDualInverterControl";
			this.AirFlowGroupBox.ResumeLayout(false);
			this.AirFlowGroupBox.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region Member Variables
		private VFP.Forms.BaseControls.AETextBox AirFLowTextBox2;
		private VFP.Forms.BaseControls.AELabel InverterTwoLabel;

		/// <summary>
		/// Separate from the base's private device field, and the device constructor sets both to
		/// the same object.
		/// </summary>
		private IAirFlowCFM device;
		// Required designer variable.
		private System.ComponentModel.IContainer components = null;
		#endregion
	}
}
