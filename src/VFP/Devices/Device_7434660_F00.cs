namespace VFP.Devices
{
	using AECommLibrary;
	using VFP.Communication;
	using System.Windows.Forms;
	using VFP.Forms;
	using VFP.Forms.Common;
	using VFP.Forms.Configuration;
	using VFP.Forms.Configuration.Frequency;
	using System;
	using VFP.Forms.Statistics;

	/// <summary>
	/// Device class for this communication protocol version
	/// </summary>
	public class Device_7434660_F00 : Device_7434660_E00,
		IFrequencyTuningMode,
		IFrequencyTuningMaskTime,
		IFrequencyBasicAndRampTime,
		IFrequencyBasic,
		IStatisticsSamplePulseMaskAcquisitionPercentMode,
		IStatisticsSamplePulseMaskAcquisition,
		IStatisticsSamplePulseMask,
		IStatisticsSampleParams
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="_comm">Communication object</param>
		/// <param name="_commParams">Communication parameters</param>
		public Device_7434660_F00(AEBusComm _comm, CommunicationParams _commParams)
			: base(_comm, _commParams)
		{
			// Nothing to do!
		}

		/// <summary>
		/// Configuration tab for basic frequency settings
		/// </summary>
		/// <returns></returns>
		protected override Control GetBasicFrequencySubTab()
		{
			// Built here rather than taken from the base class, so the frequency basics are always
			// shown and the tuning controls follow the flow break.
			ConfigurationPageFlowLayout subTab = new ConfigurationPageFlowLayout();
			subTab.FlowDirection = FlowDirection.LeftToRight;

			// Add frequency basics
			FrequencyBasicAndRampTimeControl freqBasicControl = new FrequencyBasicAndRampTimeControl(this);
			subTab.AddControl(freqBasicControl, WidthAdjust.HalfWidth);

			subTab.AddFlowBreakDummy();

			// Tuning and gamma parameters only enabled when tuning is enabled
			if (Features.Tuning)
			{
				// Add tuning parameters
				TuningParametersControl tuneParam = new TuningParametersControl(this);
				subTab.AddControl(tuneParam, WidthAdjust.HalfWidth);

				// Add gamma threshold
				GammaThresholdControl gammaThr = new GammaThresholdControl(this);
				subTab.AddControl(gammaThr, WidthAdjust.HalfWidth);
			}

			// return basic frequency tab
			return subTab;
		}

		/// <summary>
		/// Configuration tab for advanced frequency settings
		/// </summary>
		/// <returns></returns>
		protected override Control GetAdvancedFrequencySubTab()
		{
			// Define flow layout
			ConfigurationPageFlowLayout subTab = new ConfigurationPageFlowLayout();
			// All controls are added without a flow break, so the page wraps them into columns by
			// height alone.
			subTab.FlowDirection = FlowDirection.TopDown;

			// Add ignition mode settings
			IgnitionModeControl ignitionModeControl = new IgnitionModeControl(this);
			subTab.AddControl(ignitionModeControl, WidthAdjust.HalfWidth);

			// Add frequency step settings
			FrequencyStepControl stepControl = new FrequencyStepControl(this);
			subTab.AddControl(stepControl, WidthAdjust.HalfWidth);

			// Add frequency step gain settings
			FrequencyStepGainControl stepGainControl = new FrequencyStepGainControl(this);
			subTab.AddControl(stepGainControl, WidthAdjust.HalfWidth);

			// Add tuning mode settings
			FrequencyTuningModeControl tuningModeControl = new FrequencyTuningModeControl(this);
			subTab.AddControl(tuningModeControl, WidthAdjust.HalfWidth);

			// Add tuning mask time settings
			FrequencyTuningMaskTimeControl tuningMaskTimeControl = new FrequencyTuningMaskTimeControl(this);
			subTab.AddControl(tuningMaskTimeControl, WidthAdjust.HalfWidth);

			// Add DFS - sweep parameters settings
			SweepParametersControl sweepControl = new SweepParametersControl(this);
			subTab.AddControl(sweepControl, WidthAdjust.HalfWidth);

			// Add frequency skip settings
			FrequencySkipControl skipControl = new FrequencySkipControl(this);
			subTab.AddControl(skipControl, WidthAdjust.HalfWidth);

			// Return subtab for advanced frequency settings
			return subTab;
		}

		protected override ElvoZo GetStatisticsForm()
		{
			// The percent-mode mask control replaces the E00 acquisition control in the statistics
			// window.
			return new StatisticsForm(new StatisticsDisplayControl(this),
									  new StatisticsSamplePulseMaskAcquisitionPercentModeControl(this));
		}

		/// <summary>
		/// Set variable-to-fixed tuning mode
		/// </summary>
		/// <param name="mode">0: Mode OFF, 1: Mode ON, 2: Mode ON + Restore Variable Tuning</param>
		/// <returns></returns>
		public virtual int SetVariableToFixedTuningMode(ushort mode)
		{
			// Define command
			AEBusCmdData oCmd = new AEBusCmdData(0x76);
			oCmd.SubCommand = 0x34;
			// Selector 0 sets the variable-to-fixed mode; the read with selector 1 returns the
			// fixed-to-variable mode, which has no setter here.
			oCmd.WriteUShort(0);
			oCmd.WriteUShort(mode);
			return Comm.Execute(oCmd, true);
		}

		/// <summary>
		/// Set statistics pulse masking mode
		/// </summary>
		/// <param name="mode">0: Fixed time, 1: PCT</param>
		/// <returns></returns>
		public virtual int SetStatisticsPulseMaskMode(ushort mode)
		{
			// Define command
			AEBusCmdData oCmd = new AEBusCmdData(0x76);
			oCmd.SubCommand = 0x49;
			oCmd.WriteUShort(0);
			oCmd.WriteUShort(mode);
			return Comm.Execute(oCmd, true);
		}

		/// <summary>
		/// Overriden: Set statistics pulse masking time with mode
		/// </summary>
		/// <param name="time">masking time in mS</param>
		/// <returns></returns>
		public override int SetStatisticsPulseMaskTime(ushort time)
		{
			// Define command
			AEBusCmdData oCmd = new AEBusCmdData(0x76);
			oCmd.SubCommand = 0x49;
			// Selector 1 marks the fixed masking time; selector 0 sets the masking mode and
			// selector 3 the masking percent.
			oCmd.WriteUShort(1);
			oCmd.WriteUShort(time);
			return Comm.Execute(oCmd, true);
		}

		/// <summary>
		/// Set statistics pulse masking percent
		/// </summary>
		/// <param name="percent">masking percent</param>
		/// <returns></returns>
		public virtual int SetStatisticsPulseMaskPercent(ushort percent)
		{
			// Define command
			AEBusCmdData oCmd = new AEBusCmdData(0x76);
			oCmd.SubCommand = 0x49;
			oCmd.WriteUShort(3);
			oCmd.WriteUShort(percent);
			return Comm.Execute(oCmd, true);
		}

		/// <summary>
		/// Set fixed frequency ramping time
		/// </summary>
		/// <param name="time">ramping time in mS</param>
		/// <returns></returns>
		public virtual int SetFixedFrequencyRampTime(ushort time)
		{
			// Define command
			AEBusCmdData oCmd = new AEBusCmdData(0x76);
			oCmd.SubCommand = 0x5D;
			// The selector goes out as a signed 16-bit value, which has the same two bytes as an
			// unsigned 1.
			oCmd.WriteShort(1);
			oCmd.WriteUShort(time);
			return Comm.Execute(oCmd, true);
		}

		/// <summary>
		/// Set fixed or variable mode tuning mask duration
		/// </summary>
		/// <param name="maskTime">Mask time in mS</param>
		/// <returns></returns>
		public virtual int SetFrequencyTuningMaskTime(ushort maskTime)
		{
			// Define command
			AEBusCmdData oCmd = new AEBusCmdData(0x76);
			oCmd.SubCommand = 0x5E;
			oCmd.WriteShort(1);
			oCmd.WriteUShort(maskTime);
			return Comm.Execute(oCmd, true);
		}

		/// <summary>
		/// Get variable-to-fixed tuning mode
		/// </summary>
		/// <param name="mode">0: Mode OFF, 1: Mode ON, 2: Mode ON + Restore Variable Tuning</param>
		/// <returns></returns>
		public virtual int GetVariableToFixedTuningMode(ref ushort mode)
		{
			// Define command
			AEBusCmdData oCmd = new AEBusCmdData(0xF8);
			oCmd.SubCommand = 0x34;
			oCmd.WriteUShort(0);
			int ret = Comm.Execute(oCmd, true);
			// Check for error
			if (ret != 0)
			{
				return ret;
			}
			mode = BitConverter.ToUInt16(oCmd.ReceivedData, 0);

			// Return pass
			return ret;
		}

		/// <summary>
		/// Get fixed-to-variable tuning mode
		/// </summary>
		/// <param name="mode">0: Mode OFF, 1: Mode ON, 2: Mode ON + Restore Variable Tuning</param>
		/// <returns></returns>
		public virtual int GetFixedToVariableTuningMode(ref ushort mode)
		{
			// Define command
			AEBusCmdData oCmd = new AEBusCmdData(0xF8);
			oCmd.SubCommand = 0x34;
			oCmd.WriteUShort(1);
			int ret = Comm.Execute(oCmd, true);
			// Check for error
			if (ret != 0)
			{
				return ret;
			}
			mode = BitConverter.ToUInt16(oCmd.ReceivedData, 0);

			// Return pass
			return ret;
		}

		/// <summary>
		/// Get statistics pulse masking mode
		/// </summary>
		/// <param name="mode">0: Fixed time, 1: PCT</param>
		/// <returns></returns>
		public virtual int GetStatisticsPulseMaskMode(ref ushort mode)
		{
			// Define command
			AEBusCmdData oCmd = new AEBusCmdData(0xF8);
			oCmd.SubCommand = 0x49;
			oCmd.WriteUShort(0);
			int ret = Comm.Execute(oCmd, true);
			// Check for error
			if (ret != 0)
			{
				return ret;
			}
			mode = BitConverter.ToUInt16(oCmd.ReceivedData, 0);

			// Return pass
			return ret;
		}

		/// <summary>
		/// Get requested statistics pulse masking percent
		/// </summary>
		/// <param name="percent">masking percent</param>
		/// <returns></returns>
		public virtual int GetRequestedStatisticsPulseMaskPercent(ref ushort percent)
		{
			// Define command
			AEBusCmdData oCmd = new AEBusCmdData(0xF8);
			oCmd.SubCommand = 0x49;
			// Reads use selectors 5 and 6 for requested and actual percent, not the write selector
			// 3.
			oCmd.WriteUShort(5);
			int ret = Comm.Execute(oCmd, true);
			// Check for error
			if (ret != 0)
			{
				return ret;
			}
			percent = BitConverter.ToUInt16(oCmd.ReceivedData, 0);

			// Return pass
			return ret;
		}

		/// <summary>
		/// Get actual statistics pulse masking time in percent
		/// </summary>
		/// <param name="percent"></param>
		/// <returns></returns>
		public virtual int GetActualStatisticsPulseMaskPercent(ref ushort percent)
		{
			// Define command
			AEBusCmdData oCmd = new AEBusCmdData(0xF8);
			oCmd.SubCommand = 0x49;
			oCmd.WriteUShort(6);
			int ret = Comm.Execute(oCmd, true);
			// Check for error
			if (ret != 0)
			{
				return ret;
			}
			percent = BitConverter.ToUInt16(oCmd.ReceivedData, 0);

			// Return pass
			return ret;
		}

		/// <summary>
		/// Get fixed frequency ramping time
		/// </summary>
		/// <param name="time">ramping time in mS</param>
		/// <returns></returns>
		public virtual int GetFixedFrequencyRampTime(ref ushort time)
		{
			// Define command
			AEBusCmdData oCmd = new AEBusCmdData(0xF8);
			oCmd.SubCommand = 0x5D;
			oCmd.WriteShort(1);
			int ret = Comm.Execute(oCmd, true);
			// Check for error
			if (ret != 0)
			{
				return ret;
			}
			time = BitConverter.ToUInt16(oCmd.ReceivedData, 0);

			// Return pass
			return ret;
		}

		/// <summary>
		/// Get the requested tuning mask time (fixed and variable mode).
		/// </summary>
		/// <param name="time">Mask time in mS</param>
		/// <returns></returns>
		public virtual int GetRequestedTuningMaskTime(ref ushort time)
		{
			// Define command
			AEBusCmdData oCmd = new AEBusCmdData(0xF8);
			oCmd.SubCommand = 0x5E;
			// Reads use selectors 2 and 3 for the requested and actual mask time, while the write
			// uses selector 1.
			oCmd.WriteUShort(2);
			int ret = Comm.Execute(oCmd, true);
			// Check for error
			if (ret != 0)
			{
				return ret;
			}
			time = BitConverter.ToUInt16(oCmd.ReceivedData, 0);

			// Return pass
			return ret;
		}

		/// <summary>
		/// Get the actual tuning mask time (fixed and variable mode).
		/// </summary>
		/// <param name="time">Mask time in mS</param>
		/// <returns></returns>
		public virtual int GetActualTuningMaskTime(ref ushort time)
		{
			// Define command
			AEBusCmdData oCmd = new AEBusCmdData(0xF8);
			oCmd.SubCommand = 0x5E;
			oCmd.WriteUShort(3);
			int ret = Comm.Execute(oCmd, true);
			// Check for error
			if (ret != 0)
			{
				return ret;
			}
			time = BitConverter.ToUInt16(oCmd.ReceivedData, 0);

			// Return pass
			return ret;
		}
	}
}
