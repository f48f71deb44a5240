/*
 * Drives one device variant over the bus. It builds configuration and statistics screens from
 * controls that are handed this object, and it pairs a setter and a getter for each device value.
 * Setters pack their values into a command 0x76 frame under a subcommand and return the result of
 * Comm.Execute. The matching getter sends command 0xF8 with the same subcommand, and where one
 * subcommand covers several values, a leading selector word picks the value. Getters return any
 * nonzero Execute result at once with their ref arguments untouched, and decode ReceivedData into
 * them only on zero.
 */
using System;
using System.Windows.Forms;
using VFP.Communication;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Statistics;

namespace VFP.Devices
{
	/// <summary>
	/// Every screen control built below is constructed with this instance, so this type must keep
	/// implementing the interfaces listed here for those constructors to accept it.
	/// </summary>
	internal class Device_7434666_E00 : Device_7434666_D00, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, IPulsingParametersSimultaneousSend, IPulsingParameters, IPulsingRamp, ISetpointChangeMaskTime, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersGammaAvgMask, IConfigurableIgnitionMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition
	{
		public Device_7434666_E00(AECommLibrary.AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams)
		{
		}

		protected override ElvoZo GetConfigurationForm()
		{
			// The explicit cast assumes the base builds a ConfigurationForm; any other form type
			// throws InvalidCastException here.
			ConfigurationForm configurationForm = (ConfigurationForm)base.GetConfigurationForm();

			// The General tab is appended after the tabs the base form already holds, so it always
			// comes last.
			configurationForm.AddTab("General", GetGeneralTabControl(), true);

			return configurationForm;
		}

		protected override Control GetPowerLimitsTabControl()
		{
			// Replaces the base power-limits tab with one control built on this device.
			return new PowerLimitsCorrectionCoeffUserMemoryModeControl(this);
		}

		protected override Control GetFrequencyTabControl()
		{
			ConfigurationSubTabControl frequencyTab = new ConfigurationSubTabControl();

			frequencyTab.AddTab("Basic", GetFrequencyBasicSubTabControl(), false);

			// Basic always appears, Advanced only when Tuning is set, and Fast Ignition only when
			// both Tuning and FastIgnition are set; FastIgnition alone adds nothing.
			if( Features.Tuning == true )
			{
				frequencyTab.AddTab("Advanced", GetFrequencyAdvancedSubTabControl(), false);

				if( Features.FastIgnition == true )
				{
					frequencyTab.AddTab("Fast Ignition", new FastIgnitionTuningStepBoundsControl(this), true);
				}
			}

			return frequencyTab;
		}

		protected override Control GetFrequencyAdvancedSubTabControl()
		{
			// Both branches add the same seven half-width controls in the same order with the
			// break in the same place. Only the container differs: a dual-pulse state-dependent
			// layout when DualPulsing is set, a plain page layout otherwise. A change to the
			// control list must be made in both branches.
			if( Features.DualPulsing == true )
			{
				ConfigurationDualPulseStateDependentFlowLayoutBase dualPulseTab = new ConfigurationDualPulseStateDependentFlowLayoutBase();
				// This container takes its direction through Flow rather than FlowDirection as the
				// page layout below does.
				dualPulseTab.Flow = FlowDirection.TopDown;

				dualPulseTab.AddControl(new IgnitionModeControl(this), WidthAdjust.HalfWidth);
				dualPulseTab.AddControl(new FrequencyStepMultiLevelPulsingControl(this), WidthAdjust.HalfWidth);
				dualPulseTab.AddControl(new FrequencyStepGainControl(this), WidthAdjust.HalfWidth);
				dualPulseTab.AddControl(new FrequencyTuningModeControl(this), WidthAdjust.HalfWidth);
				dualPulseTab.AddControl(new FrequencyTuningMaskTimeMultiLevelPulsingControl(this), WidthAdjust.HalfWidth);
				// The break closes the group of five tuning controls so the sweep and ignition
				// controls start a new run in the top-down flow.
				dualPulseTab.AddFlowBreakDummy();
				dualPulseTab.AddControl(new SweepParametersGammaAvgMaskControl(this), WidthAdjust.HalfWidth);
				dualPulseTab.AddControl(new ConfigurableIgnitionMultiLevelPulsingControl(this), WidthAdjust.HalfWidth);

				return dualPulseTab;
			}

			ConfigurationPageFlowLayout advancedTab = new ConfigurationPageFlowLayout();
			advancedTab.FlowDirection = FlowDirection.TopDown;

			advancedTab.AddControl(new IgnitionModeControl(this), WidthAdjust.HalfWidth);
			advancedTab.AddControl(new FrequencyStepMultiLevelPulsingControl(this), WidthAdjust.HalfWidth);
			advancedTab.AddControl(new FrequencyStepGainControl(this), WidthAdjust.HalfWidth);
			advancedTab.AddControl(new FrequencyTuningModeControl(this), WidthAdjust.HalfWidth);
			advancedTab.AddControl(new FrequencyTuningMaskTimeMultiLevelPulsingControl(this), WidthAdjust.HalfWidth);
			advancedTab.AddFlowBreakDummy();
			advancedTab.AddControl(new SweepParametersGammaAvgMaskControl(this), WidthAdjust.HalfWidth);
			advancedTab.AddControl(new ConfigurableIgnitionMultiLevelPulsingControl(this), WidthAdjust.HalfWidth);

			return advancedTab;
		}

		protected override Control GetGeneralTabControl()
		{
			return new SetpointChangeMaskTimeControl(this);
		}

		protected override Control GetPulsingConfigurationSubTabControl()
		{
			ConfigurationPageFlowLayout pulsingTab = new ConfigurationPageFlowLayout();
			pulsingTab.FlowDirection = FlowDirection.TopDown;

			// Four controls come before the flow break and two after it, each half width and each
			// built on this device.
			PulsingModeControl pulsingMode = new PulsingModeControl(this);
			pulsingTab.AddControl(pulsingMode, WidthAdjust.HalfWidth);

			PulsingParametersSimultaneousSendControl pulsingParameters = new PulsingParametersSimultaneousSendControl(this);
			pulsingTab.AddControl(pulsingParameters, WidthAdjust.HalfWidth);

			SyncDelayDualPulsingControl syncDelay = new SyncDelayDualPulsingControl(this);
			pulsingTab.AddControl(syncDelay, WidthAdjust.HalfWidth);

			pulsingTab.AddControl(new PulsingRampControl(this), WidthAdjust.HalfWidth);

			pulsingTab.AddFlowBreakDummy();

			SlaveDualPulsingControl slave = new SlaveDualPulsingControl(this);
			pulsingTab.AddControl(slave, WidthAdjust.HalfWidth);

			PulsingOutputControl pulsingOutput = new PulsingOutputControl(this);
			pulsingTab.AddControl(pulsingOutput, WidthAdjust.HalfWidth);

			return pulsingTab;
		}

		protected override ElvoZo GetStatisticsForm()
		{
			// Pairs a dual-pulsing display control with a parameters control for acquisition
			// percent mode and time window, both built on this device.
			return new StatisticsForm(new StatisticsDisplayDualPulsingControl(this), new StatisticsParametersDualPulsingAcquisitionPercentModeTimeWindowControl(this));
		}

		public virtual int SetUserLimitMemoryMode(UInt16 mode)
		{
			// Frame: command 0x76, subcommand 0x31, then the mode as one 16-bit word with no
			// selector.
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
			data.SubCommand = 0x31;

			data.WriteUShort(mode);

			return Comm.Execute(data, true);
		}

		public virtual int SetFixedToVariableTuningMode(UInt16 mode)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
			data.SubCommand = 0x34;

			// Selector 1 precedes the mode, and GetFixedToVariableTuningMode sends the same
			// selector to read it back.
			data.WriteUShort(1);
			data.WriteUShort(mode);

			return Comm.Execute(data, true);
		}

		public virtual int SetStatisticsPulseMaskMode(UInt16 mode)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
			data.SubCommand = 0x49;

			// Selector 0 picks the mask mode within subcommand 0x49, which also carries the mask
			// times set below.
			data.WriteUShort(0);
			data.WriteUShort(mode);

			return Comm.Execute(data, true);
		}

		public virtual int SetStatisticsPulseMaskTime(UInt16 time, int state, int mode)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
			data.SubCommand = 0x49;

			// The selector comes from state and mode: state 1 with mode 0 gives 1, state 1 with
			// any other mode gives 3, any other state with mode 0 gives 2, otherwise 4. For
			// example state 0 and mode 2 send 4, then the time. The getters number the same four
			// cases differently.
			if( state == 1 )
			{
				if( mode == 0 )
				{
					data.WriteUShort(1);
				}
				else
				{
					data.WriteUShort(3);
				}
			}
			else if( mode == 0 )
			{
				data.WriteUShort(2);
			}
			else
			{
				data.WriteUShort(4);
			}

			data.WriteUShort(time);

			return Comm.Execute(data, true);
		}

		public virtual int SetStatisticsPulsingSampleCount(UInt16 count)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
			data.SubCommand = 0x4B;

			// Selector 2 precedes the count, matching GetStatisticsPulsingSampleCount.
			data.WriteUShort(2);
			data.WriteUShort(count);

			return Comm.Execute(data, true);
		}

		public virtual int SetFastIgnitionStepMinimum(UInt32 minimum)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
			data.SubCommand = 0x4C;

			// Selector 4 marks the minimum and 5 the maximum; each value follows its 16-bit
			// selector as a 32-bit word, six bytes in all.
			data.WriteUShort(4);
			data.WriteUInt(minimum);

			return Comm.Execute(data, true);
		}

		public virtual int SetFastIgnitionStepMaximum(UInt32 maximum)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
			data.SubCommand = 0x4C;

			data.WriteUShort(5);
			data.WriteUInt(maximum);

			return Comm.Execute(data, true);
		}

		public virtual int SetGammaAverageMaskMode(UInt16 mode)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
			data.SubCommand = 0x51;

			// No selector is sent; the frame is just subcommand 0x51 and the mode.
			data.WriteUShort(mode);

			return Comm.Execute(data, true);
		}

		public virtual int SetStatisticsAcquisitionMode(UInt16 mode)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
			data.SubCommand = 0x56;

			// Subcommand 0x56 carries the mode alone, read back by GetStatisticsAcquisitionMode.
			data.WriteUShort(mode);

			return Comm.Execute(data, true);
		}

		public virtual int SetFrequencyTuningMaskTime(int state, UInt16 maskTime)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
			data.SubCommand = 0x5E;

			// Any nonzero state folds to 1, so the signed 16-bit selector is 0 or 1 before the
			// mask time. The getters read with 0 or 2 for requested values and 1 or 3 for actual
			// ones.
			if( state == 0 )
			{
				data.WriteShort(0);
			}
			else
			{
				data.WriteShort(1);
			}

			data.WriteUShort(maskTime);

			return Comm.Execute(data, true);
		}

		public virtual int SetConfigurableIgnitionParameters(int state, UInt16 stepDirection, UInt16 detectionThreshold, UInt32 stepSize, UInt32 startFrequency)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
			data.SubCommand = 0x6F;

			// State folds to selector 0 or 1 as above. Five words follow: 2+2+2+4+4 = 14 bytes,
			// whose last 12 match the reply layout read by GetConfigurableIgnitionParameters.
			if( state == 0 )
			{
				data.WriteShort(0);
			}
			else
			{
				data.WriteShort(1);
			}

			data.WriteUShort(stepDirection);
			data.WriteUShort(detectionThreshold);
			data.WriteUInt(stepSize);
			data.WriteUInt(startFrequency);

			return Comm.Execute(data, true);
		}

		public virtual int SetSetpointChangeMaskTime(UInt16 time)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
			data.SubCommand = 0x75;

			// Selector 1 precedes the time, the same selector the getter sends.
			data.WriteUShort(1);
			data.WriteUShort(time);

			return Comm.Execute(data, true);
		}

		public virtual int SetPulsingRampTime(UInt16 time)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
			data.SubCommand = 0x7E;

			// The ramp time goes out alone under subcommand 0x7E, with no selector.
			data.WriteUShort(time);

			return Comm.Execute(data, true);
		}

		public virtual int SetPulseFrequencyDutyCycleCombo(UInt32 frequency, UInt16 duty)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
			data.SubCommand = 0x7F;

			// Frequency and duty share one frame: a 32-bit frequency, then a 16-bit duty, six
			// bytes, the same layout the getter reads back.
			data.WriteUInt(frequency);
			data.WriteUShort(duty);

			return Comm.Execute(data, true);
		}

		public virtual int GetUserLimitMemoryMode(ref UInt16 mode)
		{
			// Read requests use command 0xF8; this one sends only the subcommand, with no
			// selector.
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xF8);
			data.SubCommand = 0x31;

			int ret = Comm.Execute(data, true);

			// On failure the ref argument keeps whatever the caller passed in; this holds for
			// every getter here.
			if( ret != 0 )
			{
				return ret;
			}

			// BitConverter reads the first two reply bytes in the host's byte order.
			mode = BitConverter.ToUInt16(data.ReceivedData, 0);

			return ret;
		}

		public virtual int GetFixedToVariableTuningMode(ref UInt16 mode)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xF8);
			data.SubCommand = 0x34;

			data.WriteUShort(1);

			int ret = Comm.Execute(data, true);

			if( ret != 0 )
			{
				return ret;
			}

			mode = BitConverter.ToUInt16(data.ReceivedData, 0);

			return ret;
		}

		public virtual int GetStatisticsPulseMaskMode(ref UInt16 mode)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xF8);
			data.SubCommand = 0x49;

			data.WriteUShort(0);

			int ret = Comm.Execute(data, true);

			if( ret != 0 )
			{
				return ret;
			}

			mode = BitConverter.ToUInt16(data.ReceivedData, 0);

			return ret;
		}

		public virtual int GetRequestedStatisticsPulseMaskTime(ref UInt16 time, int state, int mode)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xF8);
			data.SubCommand = 0x49;

			// Requested-time selectors: state 1 with mode 0 gives 1, state 1 otherwise 5, other
			// states with mode 0 give 3, otherwise 7.
			if( state == 1 )
			{
				if( mode == 0 )
				{
					data.WriteUShort(1);
				}
				else
				{
					data.WriteUShort(5);
				}
			}
			else if( mode == 0 )
			{
				data.WriteUShort(3);
			}
			else
			{
				data.WriteUShort(7);
			}

			int ret = Comm.Execute(data, true);

			if( ret != 0 )
			{
				return ret;
			}

			time = BitConverter.ToUInt16(data.ReceivedData, 0);

			return ret;
		}

		public virtual int GetActualStatisticsPulseMaskTime(ref UInt16 time, int state, int mode)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xF8);
			data.SubCommand = 0x49;

			// Actual-time selectors are each one more than the requested ones: 2, 6, 4 and 8 for
			// the same four cases.
			if( state == 1 )
			{
				if( mode == 0 )
				{
					data.WriteUShort(2);
				}
				else
				{
					data.WriteUShort(6);
				}
			}
			else if( mode == 0 )
			{
				data.WriteUShort(4);
			}
			else
			{
				data.WriteUShort(8);
			}

			int ret = Comm.Execute(data, true);

			if( ret != 0 )
			{
				return ret;
			}

			time = BitConverter.ToUInt16(data.ReceivedData, 0);

			return ret;
		}

		public virtual int GetStatisticsPulsingSampleCount(ref UInt16 count)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xF8);
			data.SubCommand = 0x4B;

			// Selector 2 matches the one SetStatisticsPulsingSampleCount writes.
			data.WriteUShort(2);

			int ret = Comm.Execute(data, true);

			if( ret != 0 )
			{
				return ret;
			}

			count = BitConverter.ToUInt16(data.ReceivedData, 0);

			return ret;
		}

		public virtual int GetFastIgnitionStepMinimum(ref UInt32 minimum)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xF8);
			data.SubCommand = 0x4C;

			data.WriteUShort(4);

			int ret = Comm.Execute(data, true);

			if( ret != 0 )
			{
				return ret;
			}

			// The reply holds a four-byte value, the same width the setter sends.
			minimum = BitConverter.ToUInt32(data.ReceivedData, 0);

			return ret;
		}

		public virtual int GetFastIgnitionStepMaximum(ref UInt32 maximum)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xF8);
			data.SubCommand = 0x4C;

			data.WriteUShort(5);

			int ret = Comm.Execute(data, true);

			if( ret != 0 )
			{
				return ret;
			}

			// The reply holds a four-byte value, the same width the setter sends.
			maximum = BitConverter.ToUInt32(data.ReceivedData, 0);

			return ret;
		}

		public virtual int GetGammaAverageMaskMode(ref UInt16 mode)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xF8);
			data.SubCommand = 0x51;

			int ret = Comm.Execute(data, true);

			if( ret != 0 )
			{
				return ret;
			}

			mode = BitConverter.ToUInt16(data.ReceivedData, 0);

			return ret;
		}

		public virtual int GetStatisticsAcquisitionMode(ref UInt16 mode)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xF8);
			data.SubCommand = 0x56;

			int ret = Comm.Execute(data, true);

			if( ret != 0 )
			{
				return ret;
			}

			mode = BitConverter.ToUInt16(data.ReceivedData, 0);

			return ret;
		}

		public virtual int GetRequestedTuningMaskTime(int state, ref UInt16 maskTime)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xF8);
			data.SubCommand = 0x5E;

			// State 0 sends selector 0 and any other state 2.
			if( state == 0 )
			{
				data.WriteShort(0);
			}
			else
			{
				data.WriteShort(2);
			}

			int ret = Comm.Execute(data, true);

			if( ret != 0 )
			{
				return ret;
			}

			maskTime = BitConverter.ToUInt16(data.ReceivedData, 0);

			return ret;
		}

		public virtual int GetActualTuningMaskTime(int state, ref UInt16 maskTime)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xF8);
			data.SubCommand = 0x5E;

			// Selector 1 or 3 reads the value in effect, one above the requested selectors 0 and
			// 2.
			if( state == 0 )
			{
				data.WriteShort(1);
			}
			else
			{
				data.WriteShort(3);
			}

			int ret = Comm.Execute(data, true);

			if( ret != 0 )
			{
				return ret;
			}

			maskTime = BitConverter.ToUInt16(data.ReceivedData, 0);

			return ret;
		}

		public virtual int GetConfigurableIgnitionParameters(int state, ref UInt16 stepDirection, ref UInt16 detectionThreshold, ref UInt32 stepSize, ref UInt32 startFrequency)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xF8);
			data.SubCommand = 0x6F;

			if( state == 0 )
			{
				data.WriteShort(0);
			}
			else
			{
				data.WriteShort(1);
			}

			int ret = Comm.Execute(data, true);

			if( ret != 0 )
			{
				return ret;
			}

			// Reply layout: step direction at bytes 0–1, threshold at 2–3, step size at 4–7 and
			// start frequency at 8–11. ReceivedData needs at least 12 bytes or BitConverter
			// throws.
			stepDirection = BitConverter.ToUInt16(data.ReceivedData, 0);
			detectionThreshold = BitConverter.ToUInt16(data.ReceivedData, 2);
			stepSize = BitConverter.ToUInt32(data.ReceivedData, 4);
			startFrequency = BitConverter.ToUInt32(data.ReceivedData, 8);

			return ret;
		}

		public virtual int GetSetpointChangeMaskTime(ref UInt16 time)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xF8);
			data.SubCommand = 0x75;

			data.WriteUShort(1);

			int ret = Comm.Execute(data, true);

			if( ret != 0 )
			{
				return ret;
			}

			time = BitConverter.ToUInt16(data.ReceivedData, 0);

			return ret;
		}

		public virtual int GetPulsingRampTime(ref UInt16 time)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xF8);
			data.SubCommand = 0x7E;

			int ret = Comm.Execute(data, true);

			if( ret != 0 )
			{
				return ret;
			}

			time = BitConverter.ToUInt16(data.ReceivedData, 0);

			return ret;
		}

		public virtual int GetPulseFrequencyDutyCycleCombo(ref UInt32 frequency, ref UInt16 duty)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xF8);
			data.SubCommand = 0x7F;

			int ret = Comm.Execute(data, true);

			if( ret != 0 )
			{
				return ret;
			}

			// Frequency occupies reply bytes 0–3 and duty bytes 4–5.
			frequency = BitConverter.ToUInt32(data.ReceivedData, 0);
			duty = BitConverter.ToUInt16(data.ReceivedData, 4);

			return ret;
		}
	}
}
