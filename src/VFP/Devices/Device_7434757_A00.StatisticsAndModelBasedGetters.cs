/*
 * Reads device settings over the AE bus. Each method builds an AEBusCmdData of the class in
 * AsyncCommandClass, sets a subcommand and sometimes a selector argument, and runs it through
 * Comm.Execute. The integer result is passed back unchanged to the caller. Only when that result
 * is zero are fixed offsets of ReceivedData decoded with BitConverter into the caller's variables.
 * Several methods share one subcommand and differ only in the selector they write, so the selector
 * value picks which device field comes back. Out parameters are reset to zero or false before the
 * call, while ref parameters keep the caller's value when the call fails.
 */
using System;
using AECommLibrary;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Configuration.ArcManagement;

namespace VFP.Devices
{
	internal partial class Device_7434757_A00 : AEDevice, Forms.Main.Input.IPowerOnOff, Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, Forms.Main.Readout.IPowerReadoutSingleDualPulsing, Forms.Main.Input.IRegulationModeMultiLevelPulsing, Forms.Main.Input.IRegulationMode, Forms.Main.Input.IControlMode, Forms.Main.Input.ISetpoint, Forms.Main.Input.ISetpointDualLevelPulsing, Forms.Main.Readout.IExternalReadbackBias, Forms.Main.Info.IUnitInfo, Forms.Main.Info.IGeneratorReadings, Forms.Main.Info.IFenneRo, Forms.Main.Info.IProcessStatus, Forms.Main.Info.IFaultsWarnings, Forms.Main.IBasicViewDualPulsing, Forms.Main.IBasicViewStandard, Forms.Configuration.SerialPort.ISerialPort, Forms.Configuration.Network.INetwork, Forms.Configuration.Watchdog.IWatchdog, Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode, Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, Forms.Configuration.Limits.IPowerLimits, Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode, Forms.Configuration.SetpointRamping.IRampingMemoryMode, Forms.Configuration.RTC.IRealTimeClock, Forms.Configuration.Recipe.IRecipe, Forms.Configuration.IEditRecipeDualPulsing, Forms.Configuration.IEditRecipe, Forms.Configuration.PIN.IPINReadOnly, Forms.Configuration.ArcManagement.IArcConfiguration, Forms.Configuration.ArcManagement.IArcStatus, Forms.Configuration.CEX.ICexControl, Forms.Configuration.IMD.IIMDControl, Forms.Configuration.Pulsing.IPulsingMode, Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend, Forms.Configuration.Pulsing.IPulsingParameters, Forms.Configuration.Pulsing.ISyncDelayDualPulsing, Forms.Configuration.Pulsing.ISlaveDualPulsing, Forms.Configuration.Pulsing.IPulsingOutput, Forms.Configuration.Pulsing.IPulsingRamp, Forms.Configuration.Pulsing.IPulseMeasurementDelays, Forms.Configuration.Pulsing.IPulsingCapabilities, Forms.Configuration.Pulsing.IMeasuredPulsingParameters, Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, Forms.Configuration.Pulsing.IPulseWarningFaultStatus, Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
		Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, Forms.Configuration.Frequency.IFastIgnitionTuning, Forms.Configuration.Frequency.IFastIgnition, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasic, Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, Forms.Configuration.Frequency.IIgnitionMode, Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyStep, Forms.Configuration.Frequency.IFrequencyStepGain, Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, Forms.Configuration.Frequency.IFrequencyTuningMode, Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencySkip, Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
		Forms.Configuration.UserCard.IUserReadbackFilterConfig, Forms.Configuration.UserCard.IUserCardLowScale, Forms.Configuration.UserCard.IUserCardConfiguration, Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, Forms.Configuration.General.ISetpointChangeMaskTime, Forms.Configuration.General.IUnlockedFaultLatchState, Forms.Configuration.ConfigFile.IDeviceConfig, Forms.Configuration.SyncTech.ISyncTech, Forms.SmithChart.ISmithChart, Forms.Logging.ILogging, Forms.Monitor.IMonitor, Forms.Statistics.IStatisticsDisplay, Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, Forms.FastDAQ.IFastDAQ, Forms.Technical.PIN.IPINEdit, Forms.Technical.ControlLoop.ILoopOperation, Forms.Technical.ControlLoop.IDACSlider, Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, Forms.Technical.SPIBusADCData.IMainBoostADC, Forms.Technical.SPIBusADCData.IBuckADC, Forms.Technical.SPIBusADCData.IRFControlADC, Forms.Technical.Measurement.IMeasurementData, Forms.Technical.Measurement.IMeasurementCorrectionFactors, Forms.Technical.UserCard.IUserCardBase, Forms.Technical.UserCard.IInputLatchData, Forms.Technical.UserCard.IOutputLatchData, Forms.Technical.UserCard.IUserCardSetpointInput, Forms.Technical.UserCard.IUserCardDCBiasInput, Forms.Technical.UserCard.IForwardPowerDAC, Forms.Technical.UserCard.IReflectedPowerDAC, Forms.Technical.UserCard.IDeliveredPowerDAC, Forms.Technical.Thermistor.IColdplateWaterThermistor, Forms.Technical.Thermistor.IBoostThermistor, Forms.Technical.Thermistor.IBuckThermistor, Forms.Technical.Thermistor.IRFControlThermistor, Forms.Technical.DMA.IRegisterEditor, Forms.Technical.DMA.IDCSectionFPGA, Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, Forms.Technical.MaskedFaults.IMaskedFaultsNV, Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, Forms.Technical.Fan.IFanOperation4, Forms.Technical.Fan.IFanSpeed4SingleCommand, Forms.Technical.Fan.IFanAirFlow,
		Forms.Technical.LEDPanel.ILEDPanel, Forms.Technical.DCSection.IACLine3Phase, Forms.Technical.DCSection.IDCVoltageCurrent, Forms.Technical.CEX.IPhaseOffsetCalibration, Forms.Technical.CEX.IOutputAmplitudeScaleFactor, Forms.Technical.CEX.IOutputPhaseCalibrationValue, Forms.Technical.DCFaultLog.IDCFaultLog, Forms.EEPROM.IEEPROMDigitalSignature, Forms.EEPROM.IEEPROM, Forms.TuningLog.ITuningLogDualPulsing, Forms.TuningLog.ITuningLog, Forms.SweepLog.ISweepLog, Forms.ResetStatistics.IResetStatistics, Forms.DataLogging.IDataLogging, Forms.DataLogging.IInternalLogging, Forms.DataLogging.ILoggingEvent, Forms.DataLogging.ICommunicationLogging, Forms.ConfigFileEditor.IConfigFile, Forms.EasyButton.IEasyButtonConfigFile, Forms.EasyButton.IEasyButton, Forms.AutoRun.IAutoRunDualPulsing, Forms.AutoRun.IAutoRun
	{
		// Command class used by every request in this part of the class; only the subcommand and
		// the argument bytes vary between methods.
		private const byte AsyncCommandClass = 248;

		#region Statistics Display Commands

		// Sends subcommand 0x47 with no argument and reads the first two reply bytes as the count.
		// On a nonzero result, count keeps whatever value the caller passed in.
		public virtual int GetStatisticsPulseFreqDutySampleCount(ref ushort count)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x47;
			
			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			}
			return result;
		}

		#endregion Statistics Display Commands

		#region User Card Commands

		// Subcommand 0x48 with no argument. lowScale is set to 0 first, so the caller still gets a
		// defined value when Execute fails.
		public virtual int GetUserCardLowScale(out UInt16 lowScale)
		{
			lowScale = 0;
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x48;

			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				lowScale = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			}
			return result;
		}

		#endregion User Card Commands

		#region Statistics Display Commands

		// Subcommand 0x49 with selector 0 returns the mask mode. The two mask time getters below
		// use the same subcommand with selectors 1 to 8, so selector 0 must stay reserved for the
		// mode.
		public virtual int GetStatisticsPulseMaskMode(ref ushort mode)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x49;
			cmd.WriteUShort(0);

			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			}
			return result;
		}

		// Maps (state, mode) to an odd selector for subcommand 0x49: state 1 with mode 0 gives 1,
		// state 1 with any other mode gives 5, any other state with mode 0 gives 3, and otherwise
		// 7. For example, state 0 and mode 2 send 7. Any state other than 1 follows the same
		// branch as 0.
		public virtual int GetRequestedStatisticsPulseMaskTime(ref ushort time, int state, int mode)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x49;
			
			if (state == 1)
			{
				if (mode == 0)
				{
					cmd.WriteUShort(1);
				}
				else
				{
					cmd.WriteUShort(5);
				}
			}
			else
			{
				if (mode == 0)
				{
					cmd.WriteUShort(3);
				}
				else
				{
					cmd.WriteUShort(7);
				}
			}
			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			}
			return result;
		}

		// Uses the same branching as the requested mask time, but each selector is one higher (2,
		// 6, 4, 8). For example, state 1 and mode 0 send 2, while the requested variant sends 1.
		// Keep the two tables in step when either changes.
		public virtual int GetActualStatisticsPulseMaskTime(ref ushort time, int state, int mode)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x49;
			if (state == 1)
			{
				if (mode == 0)
				{
					cmd.WriteUShort(2);
				}
				else
				{
					cmd.WriteUShort(6);
				}
			}
			else
			{
				if (mode == 0)
				{
					cmd.WriteUShort(4);
				}
				else
				{
					cmd.WriteUShort(8);
				}
			}
			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			}
			return result;
		}
		#endregion Statistics Display Commands

		#region Frequency Commands

		// Subcommand 0x4a with selector 1; the 16-bit rate is read from reply offset 0.
		public virtual int GetStatisticsSampleRate(ref ushort rate)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x4a;
			cmd.WriteUShort(1);

			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				rate = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			}
			return result;
		}

		// Subcommand 0x4b with selector 1. The pulsing variant below differs only by sending
		// selector 2.
		public virtual int GetStatisticsSampleCount(ref ushort count)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x4b;
			cmd.WriteUShort(1);

			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			}
			return result;
		}

		// Same subcommand as GetStatisticsSampleCount but with selector 2, which returns the
		// pulsing sample count.
		public virtual int GetStatisticsPulsingSampleCount(ref ushort count)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x4b;
			cmd.WriteUShort(2);

			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			}
			return result;
		}

		// The five fast ignition getters all use subcommand 0x4c. Selectors 1 to 5 pick start
		// delay, max tuning count, step time, step minimum and step maximum in that order. Each
		// reply is read as a 32-bit value from offset 0.
		public virtual int GetFastIgnitionStartDelay(ref uint delay)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x4c;
			cmd.WriteUShort(1);

			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			}
			return result;
		}

		// Selector 2 of subcommand 0x4c; the count is 32 bits wide, unlike the 16-bit counts of
		// the statistics getters.
		public virtual int GetFastIgnitionMaxTuningCount(ref uint count)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x4c;
			cmd.WriteUShort(2);

			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				count = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			}
			return result;
		}

		// Selector 3 of subcommand 0x4c.
		public virtual int GetFastIgnitionTuningStepTime(ref uint time)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x4c;
			cmd.WriteUShort(3);

			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			}
			return result;
		}

		// Selector 4 of subcommand 0x4c, the lower bound of the tuning step range.
		public virtual int GetFastIgnitionStepMinimum(ref uint minimum)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x4c;
			cmd.WriteUShort(4);

			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				minimum = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			}
			return result;
		}

		// Selector 5 of subcommand 0x4c, the upper bound paired with the minimum above.
		public virtual int GetFastIgnitionStepMaximum(ref uint maximum)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x4c;
			cmd.WriteUShort(5);

			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				maximum = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			}
			return result;
		}

		#endregion Frequency Commands

		#region Pulsing Commands

		// Subcommand 0x4d with no argument. The reply holds three consecutive 16-bit values at
		// offsets 0, 2 and 4, so at least six bytes must come back. All three outputs are zeroed
		// up front in case Execute fails.
		public virtual int GetPulsingMeasurementDelays(out UInt16 minimum, out UInt16 maximum, out UInt16 inflection)
		{
			minimum = 0;
			maximum = 0;
			inflection = 0;
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x4d;
			
			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				minimum = BitConverter.ToUInt16(cmd.ReceivedData, 0);
				maximum = BitConverter.ToUInt16(cmd.ReceivedData, 2);
				inflection = BitConverter.ToUInt16(cmd.ReceivedData, 4);
			}
			return result;
		}
		#endregion Pulsing Commands

		#region Frequency Commands

		// Maps state to a selector for subcommand 0x4e: state 1 sends 1, state 0 sends 2, and any
		// other value sends 0. For example, state 5 sends 0.
		public virtual int GetFrequencyStepDirection(int state, ref ushort dir)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x4e;
			if (state == 1)
			{
				cmd.WriteUShort(1);
			}
			else if (state == 0)
			{
				cmd.WriteUShort(2);
			}
			else
			{
				cmd.WriteUShort(0);
			}

			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				dir = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			}
			return result;
		}

		#endregion Frequency Commands

		#region Sweep Commands

		// Subcommand 0x53 with selector 1. The reply holds two 32-bit values, minimum at offset 0
		// and maximum at offset 4, so eight bytes are read.
		public virtual int GetSweepSkipFrequencyRange(ref uint minimum, ref uint maximum)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x53;
			cmd.WriteUShort(1);

			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				minimum = BitConverter.ToUInt32(cmd.ReceivedData, 0);
				maximum = BitConverter.ToUInt32(cmd.ReceivedData, 4);
			}
			return result;
		}

		#endregion Sweep Commands

		#region Statistics Display Commands

		// Subcommand 0x56 with no argument; the mode is read as 16 bits from offset 0.
		public virtual int GetStatisticsAcquisitionMode(ref ushort mode)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x56;

			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			}
			return result;
		}
		#endregion Statistics Display Commands

		#region User Card Commands

		// externalReg is written unchanged as the 16-bit argument of subcommand 0x58. The 32-bit
		// reply at offset 0 becomes num, which stays 0 on failure.
		public virtual int GetUserCardNumberExternalFeedbackInputs(ushort externalReg, out uint num)
		{
			num = 0;
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x58;
			cmd.WriteUShort(externalReg);

			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				num = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			}
			return result;
		}

		#endregion User Card Commands

		#region Model Based Commands

		// Every model based getter sends subcommand 0x59 with a two-byte argument. The first byte
		// picks the parameter: 0 tuning mode, 1 reference angle, 2 loop coefficient, 3 detune
		// angle, 4 initial gamma threshold, and 10, 11 and 12 for the gamma reference values. The
		// second byte is 2 when state is 0 and 0 for any other state.
		public virtual int GetModelBasedTuningMode(int state, ref uint mode)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x59;
			cmd.WriteByte(0);
			// Only state 0 produces 2. For example, state 1 and state 3 both send 0, so the call
			// becomes bytes 0, 0.
			if (state == 0)
			{
				cmd.WriteByte(2);
			}
			else
			{
				cmd.WriteByte(0x00);
			}
			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			}
			return result;
		}

		// Parameter byte 1 with the same state byte rule as the tuning mode; the reply is an
		// unsigned 32-bit value.
		public virtual int GetModelBasedReferenceAngle(int state, ref uint angle)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x59;
			cmd.WriteByte(1);
			if (state == 0)
			{
				cmd.WriteByte(2);
			}
			else
			{
				cmd.WriteByte(0x00);
			}
			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				angle = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			}
			return result;
		}

		// Parameter byte 2 under subcommand 0x59.
		public virtual int GetModelBasedLoopCoefficient(int state, ref uint coefficient)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x59;
			cmd.WriteByte(2);
			if (state == 0)
			{
				cmd.WriteByte(2);
			}
			else
			{
				cmd.WriteByte(0x00);
			}
			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				coefficient = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			}
			return result;
		}

		// Parameter byte 3. The reply is decoded with ToInt32 rather than ToUInt32, so negative
		// detune angles keep their sign. For example, state 0 sends bytes 3, 2.
		public virtual int GetModelBasedDetuneAngle(int state, ref Int32 angle)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x59;
			cmd.WriteByte(3);
			if (state == 0)
			{
				cmd.WriteByte(2);
			}
			else
			{
				cmd.WriteByte(0x00);
			}
			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				angle = BitConverter.ToInt32(cmd.ReceivedData, 0);
			}
			return result;
		}

		// Parameter byte 4; the threshold comes back unsigned in 32 bits.
		public virtual int GetModelBasedInitialGammaThreshold(int state, ref uint threshold)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x59;
			cmd.WriteByte(4);
			if (state == 0)
			{
				cmd.WriteByte(2);
			}
			else
			{
				cmd.WriteByte(0x00);
			}
			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			}
			return result;
		}

		// Parameter byte 10. The gamma reference getters use 10, 11 and 12, not the values 5 to 9
		// right after the other model based parameters.
		public virtual int GetGammaReferencePoint(int state, ref uint point)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x59;
			cmd.WriteByte(10);
			if (state == 0)
			{
				cmd.WriteByte(2);
			}
			else
			{
				cmd.WriteByte(0x00);
			}
			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				point = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			}
			return result;
		}

		// Parameter byte 11. Read as a signed 32-bit value so that a negative real part is
		// preserved.
		public virtual int GetGammaReferenceReal(int state, ref Int32 reference)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x59;
			cmd.WriteByte(11);
			if (state == 0)
			{
				cmd.WriteByte(2);
			}
			else
			{
				cmd.WriteByte(0x00);
			}
			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				reference = BitConverter.ToInt32(cmd.ReceivedData, 0);
			}
			return result;
		}

		// Parameter byte 12, the imaginary counterpart of the previous getter. It is also signed.
		public virtual int GetGammaReferenceImaginary(int state, ref Int32 reference)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x59;
			cmd.WriteByte(12);
			if (state == 0)
			{
				cmd.WriteByte(2);
			}
			else
			{
				cmd.WriteByte(0x00);
			}
			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				reference = BitConverter.ToInt32(cmd.ReceivedData, 0);
			}
			return result;
		}
		#endregion Model Based Commands

		#region Frequency Commands

		// Subcommand 0x5D, with the argument written through WriteShort: state 0 sends 0 and any
		// other state sends 1.
		public virtual int GetFixedFrequencyRampTime(int state, ref ushort time)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x5D;
			if (state == 0)
			{
				cmd.WriteShort(0);
			}
			else
			{
				cmd.WriteShort(1);
			}
			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			}
			return result;
		}

		#endregion Frequency Commands

		#region Pulsing Commands

		// Subcommand 0x5E selectors come in pairs. Requested times use 0 (state 0) or 2 (any other
		// state), and actual times use 1 or 3. In effect the selector is 2 when state is nonzero,
		// plus 1 for the actual value. For example, requested with state 4 sends 2.
		public virtual int GetRequestedTuningMaskTime(int state, ref ushort maskTime)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x5E;
			if (state == 0)
			{
				cmd.WriteShort(0);
			}
			else
			{
				cmd.WriteShort(2);
			}
			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				maskTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			}
			return result;
		}

		// Uses the odd selectors of subcommand 0x5E. For example, state 0 sends 1 and state 1
		// sends 3, each one above the matching requested selector.
		public virtual int GetActualTuningMaskTime(int state, ref ushort maskTime)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x5E;
			if (state == 0)
			{
				cmd.WriteShort(1);
			}
			else
			{
				cmd.WriteShort(3);
			}
			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				maskTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			}
			return result;
		}
		#endregion Pulsing Commands

		#region Frequency Commands

		// Subcommand 0x6F: state 0 sends 0 and any other state sends 1. All four outputs are ref
		// parameters, so on failure they all keep the caller's values.
		public virtual int GetConfigurableIgnitionParameters(int state, ref ushort stepDirection, ref ushort detectionThreshold, 
			ref uint stepSize, ref uint startFrequency)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x6F;
			if (state == 0)
			{
				cmd.WriteShort(0);
			}
			else
			{
				cmd.WriteShort(1);
			}
			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				stepDirection = BitConverter.ToUInt16(cmd.ReceivedData, 0);
				detectionThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 2);
				stepSize = BitConverter.ToUInt32(cmd.ReceivedData, 4);
				// The reply is four fields: direction (2 bytes), threshold (2 bytes), step size (4
				// bytes) and start frequency (4 bytes read from offset 8). That is 12 bytes in
				// all.
				startFrequency = BitConverter.ToUInt32(cmd.ReceivedData, 8);
			}
			return result;
		}

		// Subcommand 0x70 with no argument; the 16-bit mode is read from offset 0.
		public virtual int GetTuningDelayMode(ref ushort mode)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x70;

			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			}
			return result;
		}
		#endregion Frequency Commands

		#region General Commands

		// Subcommand 0x75 with selector 1; the mask time is read as 16 bits from offset 0.
		public virtual int GetSetpointChangeMaskTime(ref ushort time)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x75;
			cmd.WriteUShort(1);

			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			}
			return result;
		}

		#endregion General Commands

		#region Pulsing Commands

		// Subcommand 0x7E with no argument.
		public virtual int GetPulsingRampTime(ref ushort time)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x7E;

			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			}
			return result;
		}

		// Subcommand 0x7F returns both values in one reply. The frequency is 32 bits at offset 0
		// and the duty is 16 bits at offset 4, so six bytes are read.
		public virtual int GetPulseFrequencyDutyCycleCombo(ref uint frequency, ref ushort duty)
		{
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x7F;

			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
				duty = BitConverter.ToUInt16(cmd.ReceivedData, 4);
			}
			return result;
		}

		#endregion Pulsing Commands

		#region Configuration File

		// checkSum must not be null, because its Length is read first. Any other length than 16
		// replaces it with a new 16-byte array, and the ref lets the caller see that new array.
		// Subcommand 227 is 0xE3, sent with selector 0.
		public virtual int GetConfigCheckSum(ref byte[] checkSum)
		{
			if (checkSum.Length != 16)
			{
				checkSum = new byte[16];
			}
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 227;
			cmd.WriteUShort(0);

			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				// The copy length comes from ReceivedDataLength, not 16. A shorter reply leaves
				// the trailing bytes as they were, and a reply longer than 16 bytes makes
				// Array.Copy throw ArgumentException.
				Array.Copy(cmd.ReceivedData, checkSum, cmd.ReceivedDataLength);
			}
			return result;
		}

		#endregion Configuration File

		#region SyncTech Commands

		// 0x12E is 302 in decimal, the same subcommand the next two methods write in decimal form.
		// Selectors 1, 2 and 3 pick auto data enabled, auto data address and cable termination.
		public virtual int GetSyncTechAutoDataEnabled(out bool enabled)
		{
			enabled = false;
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 0x12E;
			cmd.WriteUShort(1);

			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				// Convert.ToBoolean on a byte is true for any nonzero value, so only the first
				// reply byte matters.
				enabled = Convert.ToBoolean(cmd.ReceivedData[0]);
			}

			return result;
		}

		// Selector 2 of subcommand 302. address is reset to 0 first so that failures return a
		// defined value.
		public virtual int GetSyncTechAutoDataAddress(out UInt16 address)
		{
			address = 0;
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 302;
			cmd.WriteUShort(2);

			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				address = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			}

			return result;
		}

		// Selector 3 of subcommand 302. As with the enabled flag, any nonzero first byte reads as
		// on.
		public virtual int GetSyncTechCableTermination(out bool on)
		{
			on = false;
			AEBusCmdData cmd = new AEBusCmdData(AsyncCommandClass);
			cmd.SubCommand = 302;
			cmd.WriteUShort(3);

			int result = this.Comm.Execute(cmd, true);
			if (result == 0)
			{
				on = Convert.ToBoolean(cmd.ReceivedData[0]);
			}

			return result;
		}

		#endregion
	}
}
