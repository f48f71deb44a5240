/*
 * Adds a millisecond time window entry to the percent-mode dual pulsing statistics panel. Reads
 * and sends run the base steps first, then handle the time window through the device interface. A
 * cached copy of the last value the device reported or accepted is what the entry is compared
 * with, so a differing entry shows in bold until a successful send.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;

namespace VFP.Forms.Statistics
{
    public class StatisticsParametersDualPulsingAcquisitionPercentModeTimeWindowControl : StatisticsParametersDualPulsingAcquisitionPercentModeControl
    {
		#region Private fields

		private IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow device;
		/// <summary>
		/// Last time window the device reported or accepted; the up-down is compared with it both
		/// to bold pending edits and to skip sends when nothing changed.
		/// </summary>
		protected UInt16 currentTimeWindow;

		#endregion Private fields

		#region Public constructors
		public StatisticsParametersDualPulsingAcquisitionPercentModeTimeWindowControl()
		{
			InitializeComponent();
		}

		public StatisticsParametersDualPulsingAcquisitionPercentModeTimeWindowControl(IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow _device) : base(_device)
		{
			InitializeComponent();
			device = _device;
		}
		#endregion Public constructors

		#region Protected methods
		protected override void ReadSampleParams()
		{
			base.ReadSampleParams();

			readFlag = true;

			// The read fills the cache before the up-down is set, so the ValueChanged handler then
			// sees equal values and draws the entry in regular style.
			if (device.GetStatisticsTimeWindow(ref currentTimeWindow) == 0)
				TimeWindowNumUpDown.Value = (decimal)currentTimeWindow;

			readFlag = false;
		}

		protected override void SendButton_Click(System.Object sender, System.EventArgs e)
		{
			base.SendButton_Click(sender, e);

			// Nothing is sent when entry and cache match; after a failed set both the cached value
			// and the bold font stay, so the edit still shows as pending.
			if ((decimal)currentTimeWindow != TimeWindowNumUpDown.Value)
			{
				if (device.SetStatisticsTimeWindow((UInt16)TimeWindowNumUpDown.Value) == 0)
				{
					currentTimeWindow = (UInt16)TimeWindowNumUpDown.Value;
					TimeWindowNumUpDown.Font = new Font(TimeWindowNumUpDown.Font, FontStyle.Regular);
				}
			}
		}

		protected virtual void TimeWindowNumUpDown_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (TimeWindowNumUpDown.Value != (decimal)currentTimeWindow)
				TimeWindowNumUpDown.Font = new Font(TimeWindowNumUpDown.Font, FontStyle.Bold);
			else
				TimeWindowNumUpDown.Font = new Font(TimeWindowNumUpDown.Font, FontStyle.Regular);
		}
		#endregion Protected methods

		#region Windows Form Designer generated code

		//UserControl overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (!(components == null))
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		 // Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		 //NOTE: The following procedure is required by the Windows Form Designer
		 //It can be modified using the Windows Form Designer.
		 //Do not modify it using the code editor.

		private void InitializeComponent()
		{
			TimeWindowLabel = new VFP.Forms.BaseControls.AELabel();
			TimeWindowNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			((ISupportInitialize)SampleRateNumUpDown).BeginInit();
			((ISupportInitialize)PulseFreqDutySampleCountNumUpDown).BeginInit();
			((ISupportInitialize)SampleCountNumUpDown).BeginInit();
			((ISupportInitialize)RequestedPulseMaskState1NumUpDown).BeginInit();
			((ISupportInitialize)RequestedPulseMaskState0NumUpDown).BeginInit();
			StatisticsParamGroupBox.SuspendLayout();
			((ISupportInitialize)TimeWindowNumUpDown).BeginInit();
			SuspendLayout();
			//
			//StatisticsParamGroupBox
			//
			StatisticsParamGroupBox.Controls.Add(TimeWindowLabel);
			StatisticsParamGroupBox.Controls.Add(TimeWindowNumUpDown);
			StatisticsParamGroupBox.Controls.SetChildIndex(SampleRateNumUpDown, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(SampleRateLabel, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(SampleCountNumUpDown, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(SampleCountLabel, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(PulseFreqDutySampleCountNumUpDown, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(PulseSampleCountLabel, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(AcquisitionModeComboBox, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(AcquisitionModeLabel, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(RequestedPulseMaskState0Label, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(ActualPulseMaskState0Label, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(ActualPulseMaskState0TextBox, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(RequestedPulseMaskState1Label, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(ActualPulseMaskState1Label, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(ActualPulseMaskState1TextBox, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(PulseMaskModeComboBox, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(SendButton, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(ReadButton, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(RequestedPulseMaskState0NumUpDown, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(RequestedPulseMaskState1NumUpDown, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(TimeWindowNumUpDown, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(TimeWindowLabel, 0);
			//
			//TimeWindowLabel
			//
			TimeWindowLabel.Anchor = AnchorStyles.Top;
			TimeWindowLabel.AutoSize = true;
			TimeWindowLabel.Location = new Point(234, 87);
			TimeWindowLabel.Name = "TimeWindowLabel";
			TimeWindowLabel.Size = new Size(94, 13);
			TimeWindowLabel.TabIndex = 24;
			TimeWindowLabel.Text = "Time Window (ms)";
			//
			//TimeWindowNumUpDown
			//
			TimeWindowNumUpDown.Anchor = AnchorStyles.Top;
			TimeWindowNumUpDown.Location = new Point(359, 85);
			TimeWindowNumUpDown.Maximum = new decimal(new int[] {
				65535,
				0,
				0,
				0
			});
			TimeWindowNumUpDown.MonitorModeDependent = false;
			TimeWindowNumUpDown.Name = "TimeWindowNumUpDown";
			TimeWindowNumUpDown.Size = new Size(86, 20);
			TimeWindowNumUpDown.TabIndex = 23;
			TimeWindowNumUpDown.ValueChanged += TimeWindowNumUpDown_ValueChanged;
			//
			//StatisticsParametersDualPulsingAcquisitionPercentModeTimeWindowControl
			//
			AutoScaleDimensions = new SizeF(6.0F, 13.0F);
			AutoScaleMode = AutoScaleMode.Font;
			Name = "StatisticsParametersDualPulsingAcquisitionPercentModeTimeWindowControl";
			((ISupportInitialize)SampleRateNumUpDown).EndInit();
			((ISupportInitialize)PulseFreqDutySampleCountNumUpDown).EndInit();
			((ISupportInitialize)SampleCountNumUpDown).EndInit();
			((ISupportInitialize)RequestedPulseMaskState1NumUpDown).EndInit();
			((ISupportInitialize)RequestedPulseMaskState0NumUpDown).EndInit();
			StatisticsParamGroupBox.ResumeLayout(false);
			StatisticsParamGroupBox.PerformLayout();
			((ISupportInitialize)TimeWindowNumUpDown).EndInit();
			ResumeLayout(false);

		}
		protected VFP.Forms.BaseControls.AELabel TimeWindowLabel;
		protected VFP.Forms.BaseControls.AENumericUpDown TimeWindowNumUpDown;
		#endregion Windows Form Designer generated code
	}
}
