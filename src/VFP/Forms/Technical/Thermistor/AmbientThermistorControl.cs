/*
 * Shows the ambient thermistor temperature in degrees Celsius, read from an
 * IAmbientControlThermistor device. Read fetches a short in tenths of a degree and converts it for
 * display. Two paths reach it: the Refresh button's click handler, and UpdateControl, which a
 * timer owner calls through ITimedUpdateControl. Auto Refresh starts unchecked because the
 * designer never sets Checked, so timed calls do nothing until the user ticks it.
 */
using VFP.Forms.Common;
using VFP.Forms.Technical;
using System;
using System.ComponentModel;
using System.Drawing;


namespace VFP.Forms.Technical.Thermistor
{
	/// <summary>
	/// Ambient temperature panel. Timed updates read only while Auto Refresh is checked; the
	/// Refresh button always reads.
	/// </summary>
	public class AmbientThermistorControl : System.Windows.Forms.UserControl, ITechnicalPageControl, ITimedUpdateControl
	{
		#region Construction and Destruction
		/// <summary>
		/// Leaves device null, so Read, whether from the button or the timer, needs the device
		/// constructor.
		/// </summary>
		public AmbientThermistorControl()    {
			InitializeComponent();
		}

		public AmbientThermistorControl(IAmbientControlThermistor _device)    {
			InitializeComponent();
			device = _device;
		}
		#endregion

		#region Methods
		public virtual void Read()
		{
			short temperature = 0;
			int returnCode = device.GetAmbientThermistorTemperature(ref temperature);
			// The device reports tenths of a degree. Decimal division keeps the fraction: 253
			// shows "25.3", -57 shows "-5.7". On a nonzero return code the old text stays.
			if (returnCode == 0)
				AmbientThermistorTextBox.Text = ((decimal)temperature / 10).ToString();
		}

        /// <summary>
        /// Entry point for ITimedUpdateControl; with the box unchecked it does nothing and the last
        /// reading stays shown.
        /// </summary>
        public virtual void UpdateControl()
        {
            if (AutoRefreshCheckBox.Checked)
            {
                Read();
            }
        }
        #endregion

        		#region Event Handlers
		/// <summary>
		/// Wired to the Refresh button in InitializeComponent, and it ignores the Auto Refresh box.
		/// </summary>
		protected virtual void RefreshButton_Click(object sender, System.EventArgs e)
		{
			Read();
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
			this.AmbientThermistorGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			this.AutoRefreshCheckBox = new VFP.Forms.BaseControls.AECheckBox();
			this.RefreshButton = new VFP.Forms.BaseControls.AEButton();
			this.AmbientThermistorTextBox = new VFP.Forms.BaseControls.AETextBox();
			this.AmbientThermistorLabel = new VFP.Forms.BaseControls.AELabel();
			this.AmbientThermistorGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// AmbientThermistorGroupBox
			// 
			this.AmbientThermistorGroupBox.BorderWidth = 1F;
			this.AmbientThermistorGroupBox.Controls.Add(this.AutoRefreshCheckBox);
			this.AmbientThermistorGroupBox.Controls.Add(this.RefreshButton);
			this.AmbientThermistorGroupBox.Controls.Add(this.AmbientThermistorTextBox);
			this.AmbientThermistorGroupBox.Controls.Add(this.AmbientThermistorLabel);
			this.AmbientThermistorGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AmbientThermistorGroupBox.Location = new System.Drawing.Point(0, 0);
			this.AmbientThermistorGroupBox.Name = "AmbientThermistorGroupBox";
			this.AmbientThermistorGroupBox.Size = new System.Drawing.Size(275, 84);
			this.AmbientThermistorGroupBox.TabIndex = 0;
			this.AmbientThermistorGroupBox.TabStop = false;
			this.AmbientThermistorGroupBox.Text = "Ambient Thermistor (°C)";
			// 
			// AutoRefreshCheckBox
			// 
			this.AutoRefreshCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.AutoRefreshCheckBox.AutoSize = true;
			this.AutoRefreshCheckBox.Location = new System.Drawing.Point(98, 55);
			this.AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
			this.AutoRefreshCheckBox.Size = new System.Drawing.Size(85, 17);
			this.AutoRefreshCheckBox.TabIndex = 6;
			this.AutoRefreshCheckBox.Text = "Auto Refresh";
			this.AutoRefreshCheckBox.UseVisualStyleBackColor = true;
			// 
			// RefreshButton
			// 
			this.RefreshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.RefreshButton.Location = new System.Drawing.Point(194, 51);
			this.RefreshButton.Name = "RefreshButton";
			this.RefreshButton.Size = new System.Drawing.Size(75, 23);
			this.RefreshButton.TabIndex = 1;
			this.RefreshButton.Text = "Refresh";
			this.RefreshButton.UseVisualStyleBackColor = false;
			this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
			// 
			// AmbientThermistorTextBox
			// 
			this.AmbientThermistorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.AmbientThermistorTextBox.BackColor = System.Drawing.Color.Linen;
			this.AmbientThermistorTextBox.Location = new System.Drawing.Point(169, 25);
			this.AmbientThermistorTextBox.MonitorModeDependent = false;
			this.AmbientThermistorTextBox.Name = "AmbientThermistorTextBox";
			this.AmbientThermistorTextBox.ReadOnly = true;
			this.AmbientThermistorTextBox.Size = new System.Drawing.Size(100, 20);
			this.AmbientThermistorTextBox.TabIndex = 1;
			// 
			// AmbientThermistorLabel
			// 
			this.AmbientThermistorLabel.AutoSize = true;
			this.AmbientThermistorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.AmbientThermistorLabel.Location = new System.Drawing.Point(10, 28);
			this.AmbientThermistorLabel.Name = "AmbientThermistorLabel";
			this.AmbientThermistorLabel.Size = new System.Drawing.Size(97, 13);
			this.AmbientThermistorLabel.TabIndex = 0;
			this.AmbientThermistorLabel.Text = "Ambient Thermistor";
			// 
			// AmbientThermistorControl
			// 
			this.Controls.Add(this.AmbientThermistorGroupBox);
			this.Name = "AmbientThermistorControl";
			this.Size = new System.Drawing.Size(275, 84);
			this.AmbientThermistorGroupBox.ResumeLayout(false);
			this.AmbientThermistorGroupBox.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region Member Variables
		protected Forms.BaseControls.AEGroupBox AmbientThermistorGroupBox;
		protected Forms.BaseControls.AETextBox AmbientThermistorTextBox;
		protected Forms.BaseControls.AELabel AmbientThermistorLabel;
		/// <summary>
		/// Protected, so a subclass can test Checked or change refresh behavior through the virtual
		/// methods.
		/// </summary>
		protected Forms.BaseControls.AECheckBox AutoRefreshCheckBox;
		protected Forms.BaseControls.AEButton RefreshButton;

		private IAmbientControlThermistor device;
		// Required designer variable.
		private System.ComponentModel.IContainer components = null;
		#endregion
	}
}
