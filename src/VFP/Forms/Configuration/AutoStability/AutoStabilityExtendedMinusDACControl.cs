/*
 * Edits the ramp rate, step size, and two tuning thresholds of an auto-stability device, and shows
 * its oscillation monitor reading, on top of the base auto-stability panel. Read pulls each value
 * from the device, stores it in the current fields and copies it into the boxes. Editing a box
 * turns it bold while it differs from its stored value. Send writes only the changed values and
 * clears bold on success. ValuesAreDifferent tells callers whether edits are still pending, using
 * the same stored values.
 */
namespace VFP.Forms.Configuration.AutoStability
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using VFP.Forms.BaseControls;

	public class AutoStabilityExtendedMinusDACControl : AutoStabilityControl
	{
		/// <summary>
		/// Set only by the constructor that takes a device; that same object is also passed to the
		/// base class.
		/// </summary>
		private IAutoStabilityExtendedMinusDAC device;

		/// <summary>
		/// Raw device units; the ramp rate box shows a tenth of this value, so a raw 25 appears as
		/// 2.5.
		/// </summary>
		protected ushort currentRampRate;
		protected ushort currentStepSize;

		/// <summary>
		/// Last values read from the device or successfully sent to it; the bold handlers and
		/// ValuesAreDifferent compare the boxes against these.
		/// </summary>
		protected ushort currentThreshold1;
		protected ushort currentThreshold2;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		private Label OscillationMonitorLabel;
		private Label TuningThreshold2Label;
		private AENumericUpDown TuningThreshold2NumUpDown;
		private Label TuningThreshold1Label;
		private AENumericUpDown TuningThreshold1NumUpDown;
		private Label StepSizeLabel;
		private AENumericUpDown StepSizeNumUpDown;
		private Label RampRateLabel;
		private AENumericUpDown RampRateNumUpDown;
		private AETextBox OscillationMonitorTextBox;

		#region Constructors	

		public AutoStabilityExtendedMinusDACControl()
		{
			InitializeComponent();
		}

		public AutoStabilityExtendedMinusDACControl(IAutoStabilityExtendedMinusDAC _device)
			: base(_device)
		{
			this.InitializeComponent();

			this.device = _device;
		}

		#endregion

		#region Methods

		public override void Read()
		{
			base.Read();

			ReadFlag = true;
			// A return of 0 counts as success. The getter fills the stored field before Value is
			// set, so the ValueChanged handler finds them equal and leaves the font regular. On
			// any other result the box keeps what it showed before.
			if (this.device.GetAutoStabilityRampRate(ref this.currentRampRate) == 0)
			{
				// Scales raw units to the one-decimal display, e.g. 25 becomes 2.5.
				this.RampRateNumUpDown.Value = (decimal)currentRampRate / 10;
			}

			if (this.device.GetAutoStabilityStepSize(ref this.currentStepSize) == 0)
			{
				this.StepSizeNumUpDown.Value = (decimal)currentStepSize;
			}

			if (this.device.GetAutoStabilityTuningThreshold1(ref this.currentThreshold1) == 0)
			{
				this.TuningThreshold1NumUpDown.Value = currentThreshold1;
			}

			if (this.device.GetAutoStabilityTuningThreshold2(ref this.currentThreshold2) == 0)
			{
				this.TuningThreshold2NumUpDown.Value = currentThreshold2;
			}

			// The oscillation monitor is display-only; it is neither stored nor sent.
			ushort oscMonitor = 0;
			if (this.device.GetAutoStabilityOscillationMonitor(ref oscMonitor) == 0)
			{
				this.OscillationMonitorTextBox.Text = oscMonitor.ToString();
			}

			ReadFlag = false;
			// Raised once after every field has been refreshed.
			OnValuesUpdated();
		}

		public override void Send()
		{
			base.Send();

			// check that the current values are not the same as the updown values,
			// thereby sending if there is a difference either way around
			ushort rampRate = (ushort)(RampRateNumUpDown.Value * 10);
			// Undoes the display scaling, e.g. 2.5 times 10 gives 25; at the box maximum of 6553.5
			// the product is 65535, which still fits a ushort. The setter runs only when the value
			// differs. On a nonzero return the stored value is unchanged, so the box stays bold
			// and ValuesAreDifferent keeps reporting it.
			if (currentRampRate != rampRate && device.SetAutoStabilityRampRate(rampRate) == 0)
			{
				currentRampRate = rampRate;
				// Send does not raise ValueChanged, so the bold marker has to be cleared here.
				RampRateNumUpDown.Font = new Font(RampRateNumUpDown.Font, FontStyle.Regular);
			}

			// The ushort is promoted to decimal for the comparison, so no rounding happens before
			// deciding to send.
			if (currentStepSize != StepSizeNumUpDown.Value && device.SetAutoStabilityStepSize((ushort)StepSizeNumUpDown.Value) == 0)
			{
				currentStepSize = (ushort)StepSizeNumUpDown.Value;
				StepSizeNumUpDown.Font = new Font(StepSizeNumUpDown.Font, FontStyle.Regular);
			}

			if (currentThreshold1 != TuningThreshold1NumUpDown.Value && device.SetAutoStabilityTuningThreshold1((ushort)TuningThreshold1NumUpDown.Value) == 0)
			{
				currentThreshold1 = (ushort)TuningThreshold1NumUpDown.Value;
				TuningThreshold1NumUpDown.Font = new Font(TuningThreshold1NumUpDown.Font, FontStyle.Regular);
			}

			if (currentThreshold2 != TuningThreshold2NumUpDown.Value && device.SetAutoStabilityTuningThreshold2((ushort)TuningThreshold2NumUpDown.Value) == 0)
			{
				currentThreshold2 = (ushort)TuningThreshold2NumUpDown.Value;
				TuningThreshold2NumUpDown.Font = new Font(TuningThreshold2NumUpDown.Font, FontStyle.Regular);
			}
		}

		/// <summary>
		/// Checks this panel's four editable fields first and then defers to the base panel's
		/// fields; the oscillation monitor is never counted.
		/// </summary>
		public override bool ValuesAreDifferent()
		{
			// Compares in raw units, matching how Send converts the box value.
			if (currentRampRate != RampRateNumUpDown.Value * 10)
				return true;
			if (currentStepSize != StepSizeNumUpDown.Value)
				return true;
			if (currentThreshold1 != TuningThreshold1NumUpDown.Value)
				return true;
			if (currentThreshold2 != TuningThreshold2NumUpDown.Value)
				return true;

			return base.ValuesAreDifferent();
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Bold marks an edit not yet sent. Setting the value back to the stored one restores the
		/// regular font.
		/// </summary>
		protected virtual void RampRateNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			// check that the current values are not the same as the updown values,
			// thereby enabling bold font if there is a difference either way around
			if (currentRampRate != RampRateNumUpDown.Value * 10)
			{
				RampRateNumUpDown.Font = new Font(RampRateNumUpDown.Font, FontStyle.Bold);
			}
			else
			{
				RampRateNumUpDown.Font = new Font(RampRateNumUpDown.Font, FontStyle.Regular);
			}

			OnValuesUpdated();
		}

		protected virtual void StepSizeNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			// check that the current values are not the same as the updown values,
			// thereby enabling bold font if there is a difference either way around
			if (currentStepSize != StepSizeNumUpDown.Value)
			{
				StepSizeNumUpDown.Font = new Font(StepSizeNumUpDown.Font, FontStyle.Bold);
			}
			else
			{
				StepSizeNumUpDown.Font = new Font(StepSizeNumUpDown.Font, FontStyle.Regular);
			}

			OnValuesUpdated();
		}

		protected virtual void TuningThreshold1NumUpDown_ValueChanged(object sender, EventArgs e)
		{
			// check that the current values are not the same as the updown values,
			// thereby enabling bold font if there is a difference either way around
			if (currentThreshold1 != TuningThreshold1NumUpDown.Value)
			{
				TuningThreshold1NumUpDown.Font = new Font(TuningThreshold1NumUpDown.Font, FontStyle.Bold);
			}
			else
			{
				TuningThreshold1NumUpDown.Font = new Font(TuningThreshold1NumUpDown.Font, FontStyle.Regular);
			}

			OnValuesUpdated();
		}


		protected virtual void TuningThreshold2NumUpDown_ValueChanged(object sender, EventArgs e)
		{
			// check that the current values are not the same as the updown values,
			// thereby enabling bold font if there is a difference either way around
			if (currentThreshold2 != TuningThreshold2NumUpDown.Value)
			{
				TuningThreshold2NumUpDown.Font = new Font(TuningThreshold2NumUpDown.Font, FontStyle.Bold);
			}
			else
			{
				TuningThreshold2NumUpDown.Font = new Font(TuningThreshold2NumUpDown.Font, FontStyle.Regular);
			}

			OnValuesUpdated();
		}

		#endregion

		#region Designer

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// The components are released only on an explicit dispose, while base.Dispose runs in
			// every case.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.RampRateNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			this.RampRateLabel = new System.Windows.Forms.Label();
			this.StepSizeLabel = new System.Windows.Forms.Label();
			this.StepSizeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			this.TuningThreshold1Label = new System.Windows.Forms.Label();
			this.TuningThreshold1NumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			this.TuningThreshold2Label = new System.Windows.Forms.Label();
			this.TuningThreshold2NumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			this.OscillationMonitorLabel = new System.Windows.Forms.Label();
			this.OscillationMonitorTextBox = new VFP.Forms.BaseControls.AETextBox();
			this.AutoStabilityGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ExitThresholdNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EnterThresholdNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StartDelayNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RampRateNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StepSizeNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TuningThreshold1NumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TuningThreshold2NumUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// AutoStabilityGroupBox
			// 
			this.AutoStabilityGroupBox.Controls.Add(this.OscillationMonitorTextBox);
			this.AutoStabilityGroupBox.Controls.Add(this.OscillationMonitorLabel);
			this.AutoStabilityGroupBox.Controls.Add(this.TuningThreshold2Label);
			this.AutoStabilityGroupBox.Controls.Add(this.TuningThreshold2NumUpDown);
			this.AutoStabilityGroupBox.Controls.Add(this.TuningThreshold1Label);
			this.AutoStabilityGroupBox.Controls.Add(this.TuningThreshold1NumUpDown);
			this.AutoStabilityGroupBox.Controls.Add(this.StepSizeLabel);
			this.AutoStabilityGroupBox.Controls.Add(this.StepSizeNumUpDown);
			this.AutoStabilityGroupBox.Controls.Add(this.RampRateLabel);
			this.AutoStabilityGroupBox.Controls.Add(this.RampRateNumUpDown);
			this.AutoStabilityGroupBox.Size = new System.Drawing.Size(554, 185);
			this.AutoStabilityGroupBox.Controls.SetChildIndex(this.RampRateNumUpDown, 0);
			this.AutoStabilityGroupBox.Controls.SetChildIndex(this.RampRateLabel, 0);
			this.AutoStabilityGroupBox.Controls.SetChildIndex(this.StepSizeNumUpDown, 0);
			this.AutoStabilityGroupBox.Controls.SetChildIndex(this.StepSizeLabel, 0);
			this.AutoStabilityGroupBox.Controls.SetChildIndex(this.TuningThreshold1NumUpDown, 0);
			this.AutoStabilityGroupBox.Controls.SetChildIndex(this.TuningThreshold1Label, 0);
			this.AutoStabilityGroupBox.Controls.SetChildIndex(this.TuningThreshold2NumUpDown, 0);
			this.AutoStabilityGroupBox.Controls.SetChildIndex(this.TuningThreshold2Label, 0);
			this.AutoStabilityGroupBox.Controls.SetChildIndex(this.OscillationMonitorLabel, 0);
			this.AutoStabilityGroupBox.Controls.SetChildIndex(this.OscillationMonitorTextBox, 0);
			this.AutoStabilityGroupBox.Controls.SetChildIndex(this.StartDelayNumUpDown, 0);
			this.AutoStabilityGroupBox.Controls.SetChildIndex(this.EnterThresholdNumUpDown, 0);
			this.AutoStabilityGroupBox.Controls.SetChildIndex(this.ExitThresholdNumUpDown, 0);
			this.AutoStabilityGroupBox.Controls.SetChildIndex(this.SearchModeComboBox, 0);
			this.AutoStabilityGroupBox.Controls.SetChildIndex(this.SearchModeLabel, 0);
			this.AutoStabilityGroupBox.Controls.SetChildIndex(this.StartDelayLabel, 0);
			this.AutoStabilityGroupBox.Controls.SetChildIndex(this.EnterThresholdLabel, 0);
			this.AutoStabilityGroupBox.Controls.SetChildIndex(this.ExitThresholdLabel, 0);
			// 
			// RampRateNumUpDown
			// 
			this.RampRateNumUpDown.DecimalPlaces = 1;
			this.RampRateNumUpDown.Location = new System.Drawing.Point(145, 129);
			this.RampRateNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            65536});
			this.RampRateNumUpDown.MonitorModeDependent = true;
			this.RampRateNumUpDown.Name = "RampRateNumUpDown";
			this.RampRateNumUpDown.OnlyShowSignificantDecimalPlaces = true;
			this.RampRateNumUpDown.Size = new System.Drawing.Size(120, 20);
			this.RampRateNumUpDown.TabIndex = 9;
			this.RampRateNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.RampRateNumUpDown.ValueChanged += new System.EventHandler(this.RampRateNumUpDown_ValueChanged);
			// 
			// RampRateLabel
			// 
			this.RampRateLabel.AutoSize = true;
			this.RampRateLabel.Location = new System.Drawing.Point(7, 131);
			this.RampRateLabel.Name = "RampRateLabel";
			this.RampRateLabel.Size = new System.Drawing.Size(81, 13);
			this.RampRateLabel.TabIndex = 11;
			this.RampRateLabel.Text = "Ramp Rate (μs)";
			// 
			// StepSizeLabel
			// 
			this.StepSizeLabel.AutoSize = true;
			this.StepSizeLabel.Location = new System.Drawing.Point(7, 157);
			this.StepSizeLabel.Name = "StepSizeLabel";
			this.StepSizeLabel.Size = new System.Drawing.Size(52, 13);
			this.StepSizeLabel.TabIndex = 13;
			this.StepSizeLabel.Text = "Step Size";
			// 
			// StepSizeNumUpDown
			// 
			this.StepSizeNumUpDown.Location = new System.Drawing.Point(145, 155);
			this.StepSizeNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.StepSizeNumUpDown.MonitorModeDependent = true;
			this.StepSizeNumUpDown.Name = "StepSizeNumUpDown";
			this.StepSizeNumUpDown.OnlyShowSignificantDecimalPlaces = true;
			this.StepSizeNumUpDown.Size = new System.Drawing.Size(120, 20);
			this.StepSizeNumUpDown.TabIndex = 12;
			this.StepSizeNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.StepSizeNumUpDown.ValueChanged += new System.EventHandler(this.StepSizeNumUpDown_ValueChanged);
			// 
			// TuningThreshold1Label
			// 
			this.TuningThreshold1Label.AutoSize = true;
			this.TuningThreshold1Label.Location = new System.Drawing.Point(290, 27);
			this.TuningThreshold1Label.Name = "TuningThreshold1Label";
			this.TuningThreshold1Label.Size = new System.Drawing.Size(99, 13);
			this.TuningThreshold1Label.TabIndex = 17;
			this.TuningThreshold1Label.Text = "Tuning Threshold 1";
			// 
			// TuningThreshold1NumUpDown
			// 
			this.TuningThreshold1NumUpDown.Location = new System.Drawing.Point(428, 25);
			this.TuningThreshold1NumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.TuningThreshold1NumUpDown.MonitorModeDependent = true;
			this.TuningThreshold1NumUpDown.Name = "TuningThreshold1NumUpDown";
			this.TuningThreshold1NumUpDown.OnlyShowSignificantDecimalPlaces = true;
			this.TuningThreshold1NumUpDown.Size = new System.Drawing.Size(120, 20);
			this.TuningThreshold1NumUpDown.TabIndex = 16;
			this.TuningThreshold1NumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.TuningThreshold1NumUpDown.ValueChanged += new System.EventHandler(this.TuningThreshold1NumUpDown_ValueChanged);
			// 
			// TuningThreshold2Label
			// 
			this.TuningThreshold2Label.AutoSize = true;
			this.TuningThreshold2Label.Location = new System.Drawing.Point(290, 54);
			this.TuningThreshold2Label.Name = "TuningThreshold2Label";
			this.TuningThreshold2Label.Size = new System.Drawing.Size(99, 13);
			this.TuningThreshold2Label.TabIndex = 19;
			this.TuningThreshold2Label.Text = "Tuning Threshold 2";
			// 
			// TuningThreshold2NumUpDown
			// 
			this.TuningThreshold2NumUpDown.Location = new System.Drawing.Point(428, 52);
			this.TuningThreshold2NumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.TuningThreshold2NumUpDown.MonitorModeDependent = true;
			this.TuningThreshold2NumUpDown.Name = "TuningThreshold2NumUpDown";
			this.TuningThreshold2NumUpDown.OnlyShowSignificantDecimalPlaces = true;
			this.TuningThreshold2NumUpDown.Size = new System.Drawing.Size(120, 20);
			this.TuningThreshold2NumUpDown.TabIndex = 18;
			this.TuningThreshold2NumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.TuningThreshold2NumUpDown.ValueChanged += new System.EventHandler(this.TuningThreshold2NumUpDown_ValueChanged);
			// 
			// OscillationMonitorLabel
			// 
			this.OscillationMonitorLabel.AutoSize = true;
			this.OscillationMonitorLabel.Location = new System.Drawing.Point(290, 81);
			this.OscillationMonitorLabel.Name = "OscillationMonitorLabel";
			this.OscillationMonitorLabel.Size = new System.Drawing.Size(93, 13);
			this.OscillationMonitorLabel.TabIndex = 21;
			this.OscillationMonitorLabel.Text = "Oscillation Monitor";
			// 
			// OscillationMonitorTextBox
			// 
			this.OscillationMonitorTextBox.BackColor = System.Drawing.Color.Linen;
			this.OscillationMonitorTextBox.Location = new System.Drawing.Point(427, 79);
			this.OscillationMonitorTextBox.MonitorModeDependent = true;
			this.OscillationMonitorTextBox.Name = "OscillationMonitorTextBox";
			this.OscillationMonitorTextBox.ReadOnly = true;
			this.OscillationMonitorTextBox.Size = new System.Drawing.Size(121, 20);
			this.OscillationMonitorTextBox.TabIndex = 24;
			// 
			// AutoStabilityExtendedMinusDACControl
			// 
			this.Name = "AutoStabilityExtendedMinusDACControl";
			this.Size = new System.Drawing.Size(554, 185);
			this.AutoStabilityGroupBox.ResumeLayout(false);
			this.AutoStabilityGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ExitThresholdNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EnterThresholdNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StartDelayNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RampRateNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StepSizeNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TuningThreshold1NumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TuningThreshold2NumUpDown)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
