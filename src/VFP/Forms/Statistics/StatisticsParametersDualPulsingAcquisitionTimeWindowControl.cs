/*
 * Extends the dual pulsing time window statistics panel with a Sample/Pulse acquisition mode
 * selector, and replaces the whole read and send sequences instead of extending them. The cached
 * mode decides which device count call serves the shared count entry and whether the sample rate
 * entry is enabled. Changing the combo writes the mode to the device, adjusts the labels, then
 * re-reads every parameter. readFlag and sendFlag keep these steps from writing back values that
 * came from the device, and from re-entering during a rollback.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;

namespace VFP.Forms.Statistics
{
    public class StatisticsParametersDualPulsingAcquisitionTimeWindowControl : StatisticsParametersDualPulsingTimeWindowControl
    {
		#region Private fields

		private IStatisticsParametersDualPulsingAcquisitionTimeWindow device;
		/// <summary>
		/// Device mode value, 1 for Sample and 2 for Pulse, matching the combo index plus one.
		/// </summary>
		protected UInt16 currentAcquisitionMode;

		#endregion Private fields

		#region Public constructors
		public StatisticsParametersDualPulsingAcquisitionTimeWindowControl()
		{
			InitializeComponent();
		}

		public StatisticsParametersDualPulsingAcquisitionTimeWindowControl(IStatisticsParametersDualPulsingAcquisitionTimeWindow _device) : base(_device)
		{
			InitializeComponent();
			device = _device;
		}
		#endregion Public constructors

		#region Protected methods
		protected override void ReadSampleParams()
		{
			int status = 0;
			readFlag = true;

			// Setting the combo here raises its SelectedIndexChanged while readFlag is true, which
			// only updates the count label and sample rate enabling; mode 2 maps to index 1,
			// Pulse.
			status = device.GetStatisticsAcquisitionMode(ref currentAcquisitionMode);
			if (status == 0)
				AcquisitionModeComboBox.SelectedIndex = currentAcquisitionMode - 1;

			status = device.GetStatisticsSampleRate(ref currentSampleRate);
			if (status == 0)
				SampleRateNumUpDown.Value = (decimal)currentSampleRate;

			status = device.GetStatisticsSampleCount(ref currentSampleCount);
			// The cached mode, refreshed above when its read succeeded, picks whether the shared
			// entry shows the sample count or the pulse count.
			if (currentAcquisitionMode == 1)
				status = device.GetStatisticsSampleCount(ref currentSampleCount);
			else
				status = device.GetStatisticsPulsingSampleCount(ref currentSampleCount);

			if (status == 0)
				SampleCountNumUpDown.Value = (decimal)currentSampleCount;

			status = device.GetStatisticsPulseFreqDutySampleCount(ref currentPulseFreqDutySampleCount);
			if (status == 0)
				PulseFreqDutySampleCountNumUpDown.Value = (decimal)currentPulseFreqDutySampleCount;

			status = device.GetStatisticsTimeWindow(ref currentTimeWindow);
			if (status == 0)
				TimeWindowNumUpDown.Value = (decimal)currentTimeWindow;

			readFlag = false;
		}

		protected override void SendButton_Click(System.Object sender, System.EventArgs e)
		{
			int status = 0;
			UInt16 savedPulseMask0=0;
			UInt16 savedPulseMask1=0;

			// Send sample rate
			if ((decimal)currentSampleRate != SampleRateNumUpDown.Value && SampleRateNumUpDown.Enabled)
			{
				status = device.SetStatisticsSampleRate((UInt16)SampleRateNumUpDown.Value);
				if (status == 0)
				{
					currentSampleRate = (UInt16)SampleRateNumUpDown.Value;
					SampleRateNumUpDown.Font = new Font(SampleRateNumUpDown.Font, FontStyle.Regular);
				}
			}

			// Send time window
			if ((decimal)currentTimeWindow != TimeWindowNumUpDown.Value)
			{
				status = device.SetStatisticsTimeWindow((UInt16)TimeWindowNumUpDown.Value);
				if (status == 0)
				{
					currentTimeWindow = (UInt16)TimeWindowNumUpDown.Value;
					TimeWindowNumUpDown.Font = new Font(TimeWindowNumUpDown.Font, FontStyle.Regular);
				}
			}

			// Send sample or pulse count
			if ((decimal)currentSampleCount != SampleCountNumUpDown.Value)
			{
				if (currentAcquisitionMode == 1)
					status = device.SetStatisticsSampleCount((UInt16)SampleCountNumUpDown.Value);
				else
					status = device.SetStatisticsPulsingSampleCount((UInt16)SampleCountNumUpDown.Value);

				if (status == 0)
				{
					currentSampleCount = (UInt16)SampleCountNumUpDown.Value;
					SampleCountNumUpDown.Font = new Font(SampleCountNumUpDown.Font, FontStyle.Regular);
				}
			}

			// Send pulse frequency/duty sample count
			if ((decimal)currentPulseFreqDutySampleCount != PulseFreqDutySampleCountNumUpDown.Value)
			{
				status = device.SetStatisticsPulseFreqDutySampleCount((UInt16)PulseFreqDutySampleCountNumUpDown.Value);
				if (status == 0)
				{
					currentPulseFreqDutySampleCount = (UInt16)PulseFreqDutySampleCountNumUpDown.Value;
					PulseFreqDutySampleCountNumUpDown.Font = new Font(PulseFreqDutySampleCountNumUpDown.Font, FontStyle.Regular);
				}
			}

			// Send pulse masks
			savedPulseMask0 = (UInt16)(RequestedPulseMaskState0NumUpDown.Value * 10);
			if (currentReqPulseMaskS0 != savedPulseMask0)
			{
				status = device.SetStatisticsPulseMaskTime(savedPulseMask0, 0);
				if (status == 0)
				{
					currentReqPulseMaskS0 = savedPulseMask0;
					RequestedPulseMaskState0NumUpDown.Font = new Font(RequestedPulseMaskState0NumUpDown.Font, FontStyle.Regular);

					// Get actual pulse masks from device if we sent requested
					status = device.GetActualStatisticsPulseMaskTime(0, ref savedPulseMask0);
					if (status == 0)
						ActualPulseMaskState0TextBox.Text = ((decimal)savedPulseMask0/10).ToString("0.0");
				}
			}

			savedPulseMask1 = (UInt16)(RequestedPulseMaskState1NumUpDown.Value * 10);
			if (currentReqPulseMaskS1 != savedPulseMask1)
			{
				status = device.SetStatisticsPulseMaskTime(savedPulseMask1, 1);
				if (status == 0)
				{
					currentReqPulseMaskS1 = savedPulseMask1;
					RequestedPulseMaskState1NumUpDown.Font = new Font(RequestedPulseMaskState1NumUpDown.Font, FontStyle.Regular);
					status = device.GetActualStatisticsPulseMaskTime(1, ref savedPulseMask1);
					if (status == 0)
						ActualPulseMaskState1TextBox.Text = ((decimal)savedPulseMask1/10).ToString("0.0");
				}
			}
		}

		protected virtual void AcquisitionModeComboBox_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			// A rollback below sets SelectedIndex again and re-raises this handler; sendFlag makes
			// that nested call return at once, and a negative index means nothing is selected.
			if (sendFlag || AcquisitionModeComboBox.SelectedIndex < 0)
				return;

			// During a read the index came from the device, so it is not written back.
			if (!readFlag)
			{
				sendFlag = true;
				if (device.SetStatisticsAcquisitionMode((UInt16)(AcquisitionModeComboBox.SelectedIndex + 1)) == 0)
					currentAcquisitionMode = (UInt16)(AcquisitionModeComboBox.SelectedIndex + 1);
				else
				{
					// On a failed set the combo is restored to the cached mode and the labels are
					// left as they were.
					AcquisitionModeComboBox.SelectedIndex = currentAcquisitionMode - 1;
					sendFlag = false;
					return;
				}
			}
			sendFlag = false;

			// Label and sample rate enabling follow the cached mode, which is the new mode after a
			// successful set or the device's mode during a read.
			if (currentAcquisitionMode == 1) //Sample
			{
				SampleCountLabel.Text = "Sample Count";
				SampleRateNumUpDown.Enabled = true;
			}
			else
			{
				SampleCountLabel.Text = "Pulse Count";
				SampleRateNumUpDown.Enabled = false;
			}

			// Re-read to get fixed up parameters if they changed
			if (!readFlag)
				ReadSampleParams();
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
			AcquisitionModeLabel = new Label();
			AcquisitionModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
			((ISupportInitialize)SampleRateNumUpDown).BeginInit();
			((ISupportInitialize)PulseFreqDutySampleCountNumUpDown).BeginInit();
			((ISupportInitialize)SampleCountNumUpDown).BeginInit();
			((ISupportInitialize)RequestedPulseMaskState1NumUpDown).BeginInit();
			((ISupportInitialize)RequestedPulseMaskState0NumUpDown).BeginInit();
			((ISupportInitialize)TimeWindowNumUpDown).BeginInit();
			StatisticsParamGroupBox.SuspendLayout();
			SuspendLayout();
			//
			//RequestedPulseMaskState0Label
			//
			RequestedPulseMaskState0Label.Location = new Point(284, 16);
			//
			//ActualPulseMaskState1TextBox
			//
			ActualPulseMaskState1TextBox.Location = new Point(676, 52);
			//
			//ActualPulseMaskState1Label
			//
			ActualPulseMaskState1Label.Location = new Point(553, 49);
			//
			//RequestedPulseMaskState1Label
			//
			RequestedPulseMaskState1Label.Location = new Point(553, 16);
			//
			//ActualPulseMaskState0TextBox
			//
			ActualPulseMaskState0TextBox.Location = new Point(407, 52);
			//
			//ActualPulseMaskState0Label
			//
			ActualPulseMaskState0Label.Location = new Point(284, 49);
			//
			//RequestedPulseMaskState1NumUpDown
			//
			RequestedPulseMaskState1NumUpDown.Location = new Point(676, 19);
			//
			//RequestedPulseMaskState0NumUpDown
			//
			RequestedPulseMaskState0NumUpDown.Location = new Point(407, 20);
			//
			//ReadButton
			//
			ReadButton.Location = new Point(610, 121);
			//
			//SendButton
			//
			SendButton.Location = new Point(691, 121);
			//
			//TimeWindowLabel
			//
			TimeWindowLabel.Location = new Point(282, 87);
			//
			//TimeWindowNumUpDown
			//
			TimeWindowNumUpDown.Location = new Point(407, 85);
			//
			//StatisticsParamGroupBox
			//
			StatisticsParamGroupBox.Controls.Add(AcquisitionModeLabel);
			StatisticsParamGroupBox.Controls.Add(AcquisitionModeComboBox);
			StatisticsParamGroupBox.Size = new Size(775, 151);
			StatisticsParamGroupBox.Controls.SetChildIndex(SampleRateNumUpDown, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(SampleRateLabel, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(SampleCountNumUpDown, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(SampleCountLabel, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(PulseFreqDutySampleCountNumUpDown, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(PulseSampleCountLabel, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(RequestedPulseMaskState0Label, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(ActualPulseMaskState0Label, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(ActualPulseMaskState0TextBox, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(RequestedPulseMaskState1Label, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(ActualPulseMaskState1Label, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(ActualPulseMaskState1TextBox, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(SendButton, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(ReadButton, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(RequestedPulseMaskState0NumUpDown, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(RequestedPulseMaskState1NumUpDown, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(TimeWindowNumUpDown, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(TimeWindowLabel, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(AcquisitionModeComboBox, 0);
			StatisticsParamGroupBox.Controls.SetChildIndex(AcquisitionModeLabel, 0);
			//
			//AcquisitionModeLabel
			//
			AcquisitionModeLabel.AutoSize = true;
			AcquisitionModeLabel.Location = new Point(6, 124);
			AcquisitionModeLabel.Name = "AcquisitionModeLabel";
			AcquisitionModeLabel.Size = new Size(88, 13);
			AcquisitionModeLabel.TabIndex = 24;
			AcquisitionModeLabel.Text = "Acquisition Mode";
			//
			//AcquisitionModeComboBox
			//
			AcquisitionModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			AcquisitionModeComboBox.FormattingEnabled = true;
			AcquisitionModeComboBox.Items.AddRange(new object[] {
				"Sample",
				"Pulse"
			});
			AcquisitionModeComboBox.Location = new Point(131, 121);
			AcquisitionModeComboBox.Name = "AcquisitionModeComboBox";
			AcquisitionModeComboBox.Size = new Size(86, 21);
			AcquisitionModeComboBox.TabIndex = 23;
			AcquisitionModeComboBox.SelectedIndexChanged += AcquisitionModeComboBox_SelectedIndexChanged;
			//
			//StatisticsParametersDualPulsingAcquisitionTimeWindowControl
			//
			AutoScaleDimensions = new SizeF(6.0F, 13.0F);
			AutoScaleMode = AutoScaleMode.Font;
			Name = "StatisticsParametersDualPulsingAcquisitionTimeWindowControl";
			Size = new Size(775, 151);
			((ISupportInitialize)SampleRateNumUpDown).EndInit();
			((ISupportInitialize)PulseFreqDutySampleCountNumUpDown).EndInit();
			((ISupportInitialize)SampleCountNumUpDown).EndInit();
			((ISupportInitialize)RequestedPulseMaskState1NumUpDown).EndInit();
			((ISupportInitialize)RequestedPulseMaskState0NumUpDown).EndInit();
			((ISupportInitialize)TimeWindowNumUpDown).EndInit();
			StatisticsParamGroupBox.ResumeLayout(false);
			StatisticsParamGroupBox.PerformLayout();
			ResumeLayout(false);

		}
		protected Label AcquisitionModeLabel;
		/// <summary>
		/// Item order must stay Sample then Pulse, because the index plus one is used as the device
		/// mode.
		/// </summary>
		protected VFP.Forms.BaseControls.AEComboBox AcquisitionModeComboBox;
		#endregion Windows Form Designer generated code
	}
}
