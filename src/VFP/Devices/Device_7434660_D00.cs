namespace VFP.Devices
{
	using AECommLibrary;
	using VFP.Communication;
	using System.Windows.Forms;
	using VFP.Forms;
	using VFP.Forms.Statistics;
	using VFP.Forms.Common;
	using System;
	using VFP.Forms.Configuration;
	using VFP.Forms.Configuration.Pulsing;
	using VFP.Forms.Configuration.Frequency;
	using VFP.Forms.Configuration.ControlLoopGain;
	using VFP.Forms.Configuration.ReflectedPower;

	/// <summary>
	/// Device class for this communication protocol version
	/// </summary>
	public class Device_7434660_D00 : Device_7434660_C00,
		IPulseMeasurementDelays,
		ISweepParameters,
		IControlLoopGain,
		IStatisticsSamplePulseMask,
		IStatisticsSampleParams,
		IReflectedPowerTimer

	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="_comm">Communication object</param>
		/// <param name="_commParams">Communication parameters</param>
		public Device_7434660_D00(AEBusComm _comm, CommunicationParams _commParams)
			: base(_comm, _commParams)
		{
			// Nothing to do!
		}

		/// <summary>
		/// Get statistics window with protocol specific controls
		/// </summary>
		/// <returns></returns>
		protected override ElvoZo GetStatisticsForm()
		{
			// The second control is the protocol specific part of the statistics window; derived
			// versions swap it for their own masking control.
			return new StatisticsForm(new StatisticsDisplayControl(this),
									  new StatisticsSamplePulseMaskControl(this));
		}

		/// <summary>
		/// Get configuration window with protocol specific controls
		/// </summary>
		/// <returns></returns>
		protected override ConfigurationForm GetConfigurationForm()
		{
			// Start from the base configuration window so every tab of the earlier protocol
			// version is kept, then append the control loop gain tab at the end.
			ConfigurationForm form = base.GetConfigurationForm();
			form.AddTab("Control Loop Gain", GetControlLoopGainTabControl(), true);
			return form;
		}

		/// <summary>
		/// Configuration subtab for pulsing status settings
		/// </summary>
		/// <returns></returns>
		protected override Control GetPulsingStatusSubTabControl()
		{
			// Define flow layout
			ConfigurationAutoRefreshFlowLayoutBase subTab = new ConfigurationAutoRefreshFlowLayoutBase();
			// Top-down flow with the flow break below places the threshold and measured parameters
			// in the first column and the status and capabilities controls in the second.
			subTab.Flow = FlowDirection.TopDown;

			// Add threshold control
			PulseWarningErrorThresholdControl thresholdControl = new PulseWarningErrorThresholdControl(this);
			subTab.AddControl(thresholdControl, WidthAdjust.HalfWidth);

			// Add parameters controls
			MeasuredPulsingParametersControl measuredParamsControl = new MeasuredPulsingParametersControl(this);
			subTab.AddControl(measuredParamsControl, WidthAdjust.HalfWidth);

			// Add flow break
			subTab.AddFlowBreakDummy();

			// Add warning / status description control
			PulseWarningFaultStatusControl statusControl = new PulseWarningFaultStatusControl(this);
			subTab.AddControl(statusControl, WidthAdjust.HalfWidth);

			// Add pulsing capabilities control
			PulsingCapabilitiesControl pulsingCapabilitiesControl = new PulsingCapabilitiesControl(this);
			subTab.AddControl(pulsingCapabilitiesControl, WidthAdjust.HalfWidth);

			// Return subtab for pulsing status settings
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
			// Top-down flow, so the flow break after the step gain control starts a new column
			// holding the sweep parameters.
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

			// Add flow break
			subTab.AddFlowBreakDummy();

			// Add DFS - sweep parameters settings
			SweepParametersControl sweepControl = new SweepParametersControl(this);
			subTab.AddControl(sweepControl, WidthAdjust.HalfWidth);

			// Return subtab for advanced frequency settings
			return subTab;
		}

		/// <summary>
		/// Configuration tab for control loop gains
		/// </summary>
		/// <returns></returns>
		protected override Control GetControlLoopGainTabControl()
		{
			// Virtual so a later protocol version can supply a different control loop gain tab.
			return new ControlLoopGainControl(this);
		}

		/// <summary>
		/// Is called to get the reflected power timing control tab control.
		/// </summary>
		/// <returns>User control i.e. object derived from <see cref="UserControl"/></returns>
		protected override Control GetReflectedPowerTimerTabControl()
		{
			return new ReflectedPowerTimerControl(this);
		}

		/// <summary>
		/// Set reflected fault timeout time
		/// </summary>
		/// <param name="FaultTimeout">Reflected fault timeout in mS</param>
		/// <returns></returns>
		public virtual int SetReflectedFaultTimeout(uint FaultTimeout)
		{
			// Command 0x76 writes settings and 0xF8 reads them back; the same subcommand and
			// selector word address one value in both directions.
			AEBusCmdData oCmd = new AEBusCmdData(0x76);
			oCmd.SubCommand = 0x42;
			// Selector 3 picks the fault timeout inside subcommand 0x42; 4 to 7 pick the warning
			// timeout, warning threshold, warning counter and fault counter.
			oCmd.WriteUShort(3);
			// Timeouts go out as 32-bit values while the threshold and counter resets go out as
			// 16-bit values, matching the read methods below.
			oCmd.WriteUInt(FaultTimeout);
			return Comm.Execute(oCmd, true);
		}

		/// <summary>
		/// Set reflected warning timeout time
		/// </summary>
		/// <param name="FaultTimeout">Reflected warning timeout in mS</param>
		/// <returns></returns>
		public virtual int SetReflectedWarningTimeout(uint FaultTimeout)
		{
			AEBusCmdData oCmd = new AEBusCmdData(0x76);
			oCmd.SubCommand = 0x42;
			oCmd.WriteUShort(4);
			oCmd.WriteUInt(FaultTimeout);
			return Comm.Execute(oCmd, true);
		}

		/// <summary>
		/// Set number of reflected warnings within reflected fault timeout to cause a reflected fault
		/// </summary>
		/// <param name="WarningThreshold">Warnings threshold</param>
		/// <returns></returns>
		public virtual int SetReflectedWarningThreshold(ushort WarningThreshold)
		{
			AEBusCmdData oCmd = new AEBusCmdData(0x76);
			oCmd.SubCommand = 0x42;
			oCmd.WriteUShort(5);
			oCmd.WriteUShort(WarningThreshold);
			return Comm.Execute(oCmd, true);
		}

		/// <summary>
		/// Reset reflected warnings counter
		/// </summary>
		/// <returns></returns>
		public virtual int ResetReflectedWarningCount()
		{
			AEBusCmdData oCmd = new AEBusCmdData(0x76);
			oCmd.SubCommand = 0x42;
			oCmd.WriteUShort(6);
			// The counter is reset by writing a zero after its selector; any other value is not
			// sent by this method.
			oCmd.WriteUShort(0);
			return Comm.Execute(oCmd, true);
		}

		/// <summary>
		/// Reset reflected fault counter
		/// </summary>
		/// <returns></returns>
		public virtual int ResetReflectedFaultCount()
		{
			AEBusCmdData oCmd = new AEBusCmdData(0x76);
			oCmd.SubCommand = 0x42;
			oCmd.WriteUShort(7);
			oCmd.WriteUShort(0);
			return Comm.Execute(oCmd, true);
		}

		/// <summary>
		/// Set statistics pulse masking time
		/// </summary>
		/// <param name="time">Masking time in mS</param>
		/// <returns></returns>
		public virtual int SetStatisticsPulseMaskTime(ushort time)
		{
			AEBusCmdData oCmd = new AEBusCmdData(0x76);
			oCmd.SubCommand = 0x49;
			// This version sends the time alone with no selector word; the F00 override puts
			// selector 1 in front, so the payload layout depends on the protocol version.
			oCmd.WriteUShort(time);
			return Comm.Execute(oCmd, true);
		}

		/// <summary>
		/// Set pulsing measurement delays (minimum, maximum and inflection times).
		/// </summary>
		/// <param name="minimum">Minimum delay time in units of 10uS</param>
		/// <param name="maximum">Maximum delay time in units of 10uS</param>
		/// <param name="inflection">Inflection time in units of 10uS</param>
		/// <returns></returns>
		public virtual int SetPulsingMeasurementDelays(ushort minimum, ushort maximum, ushort inflection)
		{
			AEBusCmdData oCmd = new AEBusCmdData(0x76);
			oCmd.SubCommand = 0x4D;
			// The device reads the three delays in this fixed order: minimum, maximum, inflection,
			// each 16 bits in units of 10 µs.
			oCmd.WriteUShort(minimum);
			oCmd.WriteUShort(maximum);
			oCmd.WriteUShort(inflection);
			return Comm.Execute(oCmd, true);
		}

		/// <summary>
		/// Set frequency step direction for improved ignition.
		/// </summary>
		/// <param name="dir">0: start after low- / stop at high frequency, 1: start after high- / stop at low frequency</param>
		/// <returns></returns>
		public virtual int SetFrequencyStepDirection(ushort dir)
		{
			AEBusCmdData oCmd = new AEBusCmdData(0x76);
			oCmd.SubCommand = 0x4E;
			oCmd.WriteUShort(dir);
			return Comm.Execute(oCmd, true);
		}

		/// <summary>
		/// Set control loop gain
		/// </summary>
		/// <param name="gain">Gain in percent</param>
		/// <returns></returns>
		public virtual int SetControlLoopGain(ushort gain)
		{
			AEBusCmdData oCmd = new AEBusCmdData(0x76);
			oCmd.SubCommand = 0x4F;
			oCmd.WriteUShort(gain);
			return Comm.Execute(oCmd, true);
		}

		/// <summary>
		/// Set average mask mode for statistics calculation.
		/// </summary>
		/// <param name="mode">0: mean + dev; 1: mean + dev + 5% masking</param>
		/// <returns></returns>
		public virtual int SetGammaAverageMaskMode(ushort mode)
		{
			AEBusCmdData oCmd = new AEBusCmdData(0x76);
			oCmd.SubCommand = 0x51;
			oCmd.WriteUShort(mode);
			return Comm.Execute(oCmd, true);
		}

		/// <summary>
		/// Get actual measurement delay time of the active mode
		/// </summary>
		/// <param name="delay">Measurement delay time in uS</param>
		/// <returns></returns>
		public virtual int GetActualMeasurementDelayTime(ref uint delay)
		{
			// Define command
			AEBusCmdData oCmd = new AEBusCmdData(0xCF);
			oCmd.SubCommand = 0x34;
			// Selector 0 of subcommand 0x34 is sent with this read; the F00 class sends the same
			// selector with command 0x76 to set the variable-to-fixed tuning mode.
			oCmd.WriteUShort(0);
			int ret = Comm.Execute(oCmd, true);
			// Check for error
			if (ret != 0)
			{
				// On failure the ref value stays as the caller passed it in.
				return ret;
			}
			// The reply is read as a 32-bit value from offset 0, so the received data must hold at
			// least 4 bytes.
			delay = BitConverter.ToUInt32(oCmd.ReceivedData, 0);

			// Return pass
			return ret;
		}

		/// <summary>
		/// Get reflected fault timeout
		/// </summary>
		/// <param name="FaultTimeout">Reflected fault timeout in mS</param>
		/// <returns></returns>
		public virtual int GetReflectedFaultTimeout(out uint FaultTimeout)
		{
			// Init params
			FaultTimeout = 0;
			// Out parameters are set to zero first, so a failed read leaves 0 instead of an
			// unassigned value.
			AEBusCmdData oCmd = new AEBusCmdData(0xF8);
			oCmd.SubCommand = 0x42;
			oCmd.WriteUShort(3);
			int ret = Comm.Execute(oCmd, true);
			// Check for error
			if (ret != 0)
			{
				return ret;
			}
			FaultTimeout = BitConverter.ToUInt32(oCmd.ReceivedData, 0);

			// Return pass
			return ret;
		}

		/// <summary>
		/// Get reflected warning timeout
		/// </summary>
		/// <param name="WarningTimeout">Reflected warning timeout in mS</param>
		/// <returns></returns>
		public virtual int GetReflectedWarningTimeout(out uint WarningTimeout)
		{
			// Init params
			WarningTimeout = 0;
			AEBusCmdData oCmd = new AEBusCmdData(0xF8);
			oCmd.SubCommand = 0x42;
			oCmd.WriteUShort(4);
			int ret = Comm.Execute(oCmd, true);
			// Check for error
			if (ret != 0)
			{
				return ret;
			}
			WarningTimeout = BitConverter.ToUInt32(oCmd.ReceivedData, 0);

			// Return pass
			return ret;
		}

		/// <summary>
		/// Get warnings threshold
		/// </summary>
		/// <param name="WarningThreshold">Warnings threshold</param>
		/// <returns></returns>
		public virtual int GetReflectedWarningThreshold(out ushort WarningThreshold)
		{
			// Init params
			WarningThreshold = 0;
			AEBusCmdData oCmd = new AEBusCmdData(0xF8);
			oCmd.SubCommand = 0x42;
			oCmd.WriteUShort(5);
			int ret = Comm.Execute(oCmd, true);
			// Check for error
			if (ret != 0)
			{
				return ret;
			}
			// The threshold comes back as a 16-bit value, while the timeouts and counters are 32
			// bits.
			WarningThreshold = BitConverter.ToUInt16(oCmd.ReceivedData, 0);

			// Return pass
			return ret;
		}

		/// <summary>
		/// Get reflected warnings counter
		/// </summary>
		/// <param name="WarningCount">Warnings counter</param>
		/// <returns></returns>
		public virtual int GetReflectedWarningCount(out uint WarningCount)
		{
			// Init params
			WarningCount = 0;
			AEBusCmdData oCmd = new AEBusCmdData(0xF8);
			oCmd.SubCommand = 0x42;
			oCmd.WriteUShort(6);
			int ret = Comm.Execute(oCmd, true);
			// Check for error
			if (ret != 0)
			{
				return ret;
			}
			WarningCount = BitConverter.ToUInt32(oCmd.ReceivedData, 0);

			// Return pass
			return ret;
		}

		/// <summary>
		/// Get reflected fault counter
		/// </summary>
		/// <param name="FaultCount">Fault counter</param>
		/// <returns></returns>
		public virtual int GetReflectedFaultCount(out uint FaultCount)
		{
			// Init params
			FaultCount = 0;
			AEBusCmdData oCmd = new AEBusCmdData(0xF8);
			oCmd.SubCommand = 0x42;
			oCmd.WriteUShort(7);
			int ret = Comm.Execute(oCmd, true);
			// Check for error
			if (ret != 0)
			{
				return ret;
			}
			FaultCount = BitConverter.ToUInt32(oCmd.ReceivedData, 0);

			// Return pass
			return ret;
		}

		/// <summary>
		/// Get requested statistics pulse masking time
		/// </summary>
		/// <param name="time">Masking time in mS</param>
		/// <returns></returns>
		public virtual int GetRequestedStatisticsPulseMaskTime(ref ushort time)
		{
			// Define command
			AEBusCmdData oCmd = new AEBusCmdData(0xF8);
			oCmd.SubCommand = 0x49;
			// Selector 1 reads the requested masking time and selector 2 reads the time the device
			// actually uses; the two can differ.
			oCmd.WriteUShort(1);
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
		/// Get actual statistics pulse masking time
		/// </summary>
		/// <param name="time">Masking time in mS</param>
		/// <returns></returns>
		public virtual int GetActualStatisticsPulseMaskTime(ref ushort time)
		{
			// Define command
			AEBusCmdData oCmd = new AEBusCmdData(0xF8);
			oCmd.SubCommand = 0x49;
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
		/// Get pulsing measurement delays (minimum, maximum and inflection times)
		/// </summary>
		/// <param name="minimum">Minimum delay time in units of 10uS</param>
		/// <param name="maximum">Maximum delay time in units of 10uS</param>
		/// <param name="inflection">Inflection time in units of 10uS</param>
		/// <returns></returns>
		public virtual int GetPulsingMeasurementDelays(out ushort minimum, out ushort maximum, out ushort inflection)
		{
			// Set default values
			minimum = 0;
			maximum = 0;
			inflection = 0;

			// Define command
			AEBusCmdData oCmd = new AEBusCmdData(0xF8);
			oCmd.SubCommand = 0x4D;
			// No selector is sent; the reply holds three 16-bit values at offsets 0, 2 and 4 in
			// the same order as the write.
			int ret = Comm.Execute(oCmd, true);
			// Check for error
			if (ret != 0)
			{
				return ret;
			}
			minimum = BitConverter.ToUInt16(oCmd.ReceivedData, 0);
			maximum = BitConverter.ToUInt16(oCmd.ReceivedData, 2);
			inflection = BitConverter.ToUInt16(oCmd.ReceivedData, 4);

			// Return pass
			return ret;
		}

		/// <summary>
		/// Get frequency step direction
		/// </summary>
		/// <param name="dir">0: start after low- / stop at high frequency, 1: start after high- / stop at low frequency</param>
		/// <returns></returns>
		public virtual int GetFrequencyStepDirection(ref ushort dir)
		{
			// Define command
			AEBusCmdData oCmd = new AEBusCmdData(0xF8);
			oCmd.SubCommand = 0x4E;
			int ret = Comm.Execute(oCmd, true);
			// Check for error
			if (ret != 0)
			{
				return ret;
			}
			dir = BitConverter.ToUInt16(oCmd.ReceivedData, 0);

			// Return pass
			return ret;
		}

		/// <summary>
		/// Get control loop gain
		/// </summary>
		/// <param name="gain">Gain in percent</param>
		/// <returns></returns>
		public virtual int GetControlLoopGain(ref ushort gain)
		{
			// Define command
			AEBusCmdData oCmd = new AEBusCmdData(0xF8);
			oCmd.SubCommand = 0x4F;
			int ret = Comm.Execute(oCmd, true);
			// Check for error
			if (ret != 0)
			{
				return ret;
			}
			gain = BitConverter.ToUInt16(oCmd.ReceivedData, 0);

			// Return pass
			return ret;
		}

		/// <summary>
		/// Get average mask mode for statistics calculation
		/// </summary>
		/// <param name="mode">0: mean + dev; 1: mean + dev + 5% masking</param>
		/// <returns></returns>
		public virtual int GetGammaAverageMaskMode(ref ushort mode)
		{
			// Define command
			AEBusCmdData oCmd = new AEBusCmdData(0xF8);
			oCmd.SubCommand = 0x51;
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
	}
}
