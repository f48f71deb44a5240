/*
 * Builds device commands and sends them over the bus, and turns snapshot or reply bytes into
 * values for logging, the Smith chart and the live monitor. Each setter creates an AEBusCmdData
 * with a command byte, appends its fields in a fixed order, and returns the status from
 * Comm.Execute, where 0 means success. A few setters also update a cached property, but only when
 * that status is 0. Read paths either query the device directly or decode fields from the shared
 * Snapshot dictionary keyed by SnapshotVars. Those values are scaled according to Features.HALO or
 * AppStatus.VFP_MODE. Commands 0x15, 0x1a and 0x24 each carry many settings under one command
 * byte, and a selector field written ahead of the value picks the setting.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.HardwareTuning;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.Monitor;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.Main;
using VFP.Forms.EasyButton;
using VFP.Lib;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
	partial class Device_7434676_A00:AEDevice,IResetStatistics,IPowerOnOff,IControlMode,IRegulationMode,ISetpoint
		,IPowerReadoutSingleDualPulsing,IFrequencyReadoutSingleDualPulsing,IExternalReadbackBias
		,IUnitInfo,IFenneRo,IProcessStatus,IGeneratorReadings,IFaultsWarnings
		,IBasicViewStandard,IFrequencyBasic,ITuningParameters,IGammaThreshold,IIgnitionMode,IFrequencyStep,IFrequencyStepGain,IFastIgnitionTuning,IFastIgnition,ISweepAutoFrequency
		,IPulsingMode,IPulsingParameters,ISyncDelaySinglePulsing,ISlaveSinglePulsing,IPulsingOutput,IPulseWarningErrorThreshold,IPulseWarningFaultStatus,IMeasuredPulsingParameters,IPulsingCapabilities
		,IPowerLimitsCorrectionCoeff,IPowerLimits,IReflectedPowerTimerSimple,ISetPointRamping
		,IArcConfigurationReflectedPowerThreshold,IArcConfiguration,IArcStatus,INetwork,IWatchdog,IPINReadOnly,IHardwareFineTuning,IAutoRun,IPINEdit
		,IPerformanceMonitorStatistics,IFanOperation4,IFanSpeed,IFanSmokeDetector2,ILEDPanel,IDCVoltageOffsetCalibration
		,IDCCurrentOffsetCalibration,IPhaseOffsetCalibration,IOutputAmplitudeScaleFactor,IOutputPhaseCalibrationValue,ILoopOperationRFBiasSecondary,ILoopOperationRFBiasDrive
		,IDACSlider,IMotherboardOnboardADC,IUserCardADC,IDCSectionADC2,IDCSectionADC1,IRFCBoardADCControl,IMeasurementData,IMeasurementCorrectionFactors
		,IMaskedFaultsNVSetState,IMaskedFaultsNV,IRegisterEditor,IDCSectionFPGA,IThermistorDCRFColdplateHeatedAmbientDualInverter,IThermistorDCRFColdplateHeatedAmbient,IAirFlowCFM,IThermistorDeltaTemperature,IThermistorResistanceCorrection
		,IUserCardBase,IOutputLatchData,IInputLatchData,IUserCardSetpointInput,IUserCardDCBiasInput,IForwardPowerDAC,IReflectedPowerDAC,IDeliveredPowerDAC,IIMDControl,IRampingMemoryMode
		,ISerialPort,IRecipe,IEditRecipeFinalOutput,IEditRecipe,ICexControl,IUserReadbackFilterConfig,IUserCardLowScale,IRealTimeClock,IAutoStabilityExtended,IAutoStability
		,IEEPROMDigitalSignature,IEEPROM,ILogging,ISmithChart,IMonitor,IDataLogging,IInternalLogging,ILoggingEvent,ICommunicationLogging
		,ISweepLog,IStatisticsDisplay,IStatisticsSampleParams,ITuningLog,IEasyButton
	{
		#region Logging

		// Returns the raw variable-data bytes for one log row. When UseTimedSnapshotForLogging is
		// set, it reuses the Full entry already held in Snapshot and sends no query. Otherwise it
		// queries the device and copies ReceivedDataLength bytes out of the reply. A one-byte
		// array holding 0xff stands for a failed Execute.
		protected virtual byte[] LoggingGetVarData_Snapshot()
		{
			if (UseTimedSnapshotForLogging)
			{
				// Indexing the dictionary throws KeyNotFoundException if no Full snapshot has been
				// stored yet.
				return Snapshot[SnapshotVars.Full];
			}
			// The variable-data query command differs by mode: 0xde in ALTEVEL mode and 0xdb
			// otherwise. Both branches copy the reply the same way.
			if (AppStatus.VFP_MODE == VFPMode.AE)
			{
				var cmd = new AEBusCmdData(0xde);

				// Any nonzero status from Execute counts as failure here, not just negative codes.
				if (Comm.Execute(cmd, true) != 0)
					return new byte[] { 0xff };

				var rData = new byte[cmd.ReceivedDataLength];
				// The new array is sized by ReceivedDataLength, not by the length of ReceivedData,
				// so only the received count of bytes is returned.
				Array.Copy(cmd.ReceivedData, rData, rData.Length);

				return rData;

			} else
			{
				var cmd = new AEBusCmdData(0xdb);

				if (Comm.Execute(cmd, true) != 0)
					return new byte[] { 0xff };

				var rData = new byte[cmd.ReceivedDataLength];
				Array.Copy(cmd.ReceivedData, rData, rData.Length);

				return rData;
			}
		}

		// Sends any command byte with the param bytes appended in order and returns the reply
		// bytes. It uses the same single-byte 0xff failure marker as the snapshot query. With no
		// arguments, param is an empty array.
		protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
		{
			var cmdData = new AEBusCmdData(cmd);
			cmdData.WriteByteArray(param);

			if (Comm.Execute(cmdData, true) != 0)
				return new byte[] { 0xff };

			var rData = new byte[cmdData.ReceivedDataLength];
			Array.Copy(cmdData.ReceivedData, rData, rData.Length);

			return rData;
		}

		// Formats one field of a reply as a decimal string, choosing the conversion by the CLR
		// type name. BitConverter reads in host byte order from startIndex, so on a little-endian
		// host the bytes 0x34 0x12 read as UInt16 give "4660". Types not listed, such as Double or
		// SByte, throw. A startIndex too close to the end of data throws from BitConverter. Single
		// output follows the current culture's decimal separator.
		protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type)
		{
			switch (type.Name)
			{
				case "Byte":
					return data[startIndex].ToString();

				case "UInt16":
					return BitConverter.ToUInt16(data, startIndex).ToString();

				case "UInt32":
					return BitConverter.ToUInt32(data, startIndex).ToString();

				case "Int16":
					return BitConverter.ToInt16(data, startIndex).ToString();

				case "Int32":
					return BitConverter.ToInt32(data, startIndex).ToString();

				case "Single":
					return BitConverter.ToSingle(data, startIndex).ToString();

				default:
					throw new Exception("Invalid Type");
			}
		}

		// Decodes an unsigned 16-bit power field. With Features.HALO it is treated as tenths, so
		// raw 1234 becomes "123.4"; otherwise it stays "1234". Converting to decimal first keeps
		// the division exact.
		protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
		{
			var num = (decimal)BitConverter.ToUInt16(data, startIndex);
			if (Features.HALO)
				return (num/10).ToString();
			else
				return num.ToString();
			
		}

		// Reads a signed 32-bit impedance in hundredths in every mode, unlike the Smith chart and
		// monitor getters. For example, raw -2550 gives "-25.5".
		protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
		{
			var num = (decimal)BitConverter.ToInt32(data, startIndex);
			return (num / 100).ToString();
		}
		// Reads a signed 16-bit value in tenths, so the bytes 0xF6 0xFF (-10) give "-1".
		protected virtual string LoggingParseVarData_TenthsSnapshot(byte[] data, int startIndex)
		{
			var num = (decimal)BitConverter.ToInt16(data, startIndex);
			return (num / 10).ToString();
		}
		// Splits the whole array into consecutive 16-bit codes joined by spaces. The loop stops
		// before Length-1, so an odd trailing byte is skipped: 5 bytes give two codes. Empty or
		// single-byte input returns "None", and null input throws.
		protected virtual string LoggingParseVarData_CodeList(byte[] data)
		{
			var list = new List<UInt16>();

			for (int i = 0; i < data.Length-1; i += 2)
			{
				list.Add(BitConverter.ToUInt16(data, i));
			}

			if (list.Count > 0)
				return String.Join(" ", list);

			return "None";
		}

		// Temperatures are signed tenths, so negative readings keep their sign: raw 253 gives
		// "25.3" and raw -5 gives "-0.5".
		protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
		{
			var num = (decimal)BitConverter.ToInt16(data, startIndex);

			return $"{num / 10}";
		}
		#endregion

		#region IProcessStatus

		// Derives the output state from the first process-status byte, so 0x20 or 0x3F sets on to
		// true and 0x1F sets it to false. When rc is nonzero, on is left unchanged and rc is
		// passed back to the caller.
		public override int GetOutputIsOn(ref bool on)
		{
			byte[] data;

			var rc = GetProcessStatus(out data);


			if (rc == 0)
			{
				if (((data[0] >> 5) & 0b00000001) == 1)//bit 5 is output state
					on = true;
				else
					on = false;
			}

			return rc;
		}

		#endregion

		#region Smith

		// Clears the list before adding, so calling this again does not add a second trace. The
		// single red trace gets its points from GetSmithChartValues.
		public virtual void SetupSmithChartPlots()
		{
			SmithChartPlots.Clear();
			SmithChartPlots.Add(new SmithChartPlot("", Color.Red, this.GetSmithChartValues, 50, 0));
		}

		// Any exception is caught, so a missing or too-short impedance entry returns -1 rather
		// than throwing. If the reactive read fails, real has already been overwritten.
		public virtual int GetSmithChartValues(ref float real, ref float imaginary)
		{
			try
			{
				// Impedance scaling depends on mode: hundredths of an ohm in ALTEVEL mode and
				// tenths otherwise. A raw value of 5000 gives 50.0 in ALTEVEL mode and 500.0
				// otherwise.
				if (AppStatus.VFP_MODE == VFPMode.AE)
				{
					real = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100;
					imaginary = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100;
				}
				else
				{
					real = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 10;
					imaginary = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 10;
				}


				return 0;
			}
			catch
			{
				return -1;
			}
		}
		#endregion

		#region Monitor

		// Registers seven monitor traces, each with a getter that reads from Snapshot. The
		// frequency trace is anchored at the midpoint of MinFrequency and MaxFrequency divided by
		// 1000. For example, 12,000,000 and 14,000,000 give 13,000,000, which becomes 13000.
		protected virtual void SetupMonitorVariables()
		{
			var baseFreq = ((int)((MaxFrequency - MinFrequency) / 2 + MinFrequency) / 1000);

			// Clearing first keeps repeated setup calls from duplicating variables.
			MonitorVariables.Clear();

			//Left axis
			MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red));
			MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange));
			MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green));
			MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue));

			//Right axis
			MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, baseFreq, 150, MonitorGetFrequency, Color.Orchid));
			MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01));
			MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));

		}

		// Returns -1 and leaves value untouched when no forward-power entry exists yet. The raw
		// value is an unsigned 16-bit count; with HALO it is in tenths, so 1500 reads as 150.
		public virtual int MonitorGetForwardPower(ref float value)
		{
			if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
			{
				value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
				if (Features.HALO)
					value = value / 10;

				return 0;
			}
			return -1;
		}

		// Follows the same missing-key and HALO rules as forward power.
		public virtual int MonitorGetReflectedPower(ref float value)
		{
			if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
			{
				value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);
				if (Features.HALO)
					value = value / 10;

				return 0;
			}
			return -1;
		}

		// Follows the same missing-key and HALO rules as forward power.
		public virtual int MonitorGetDeliveredPower(ref float value)
		{
			if (Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
			{
				value = BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);
				if (Features.HALO)
					value = value / 10;

				return 0;
			}
			return -1;
		}

		// The setpoint comes from the snapshot, not from the last value sent by SetSetpoint.
		public virtual int MonitorGetSetpoint(ref float value)
		{
			if (Snapshot.ContainsKey(SnapshotVars.Setpoint))
			{
				value = BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);
				if (Features.HALO)
					value = value / 10;

				return 0;
			}
			return -1;
		}

		// Passes the unsigned 32-bit frequency through unscaled. Conversion to float is exact only
		// up to 16,777,216; larger values are rounded to the nearest representable float.
		public virtual int MonitorGetFrequency(ref float value)
		{
			if (Snapshot.ContainsKey(SnapshotVars.Frequency))
			{
				value = BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);

				return 0;
			}
			return -1;
		}

		// Dividing by 100f or 10f keeps fractions, so raw 2575 gives 25.75 in VFPMode.AE mode and
		// 257.5 otherwise.
		public virtual int MonitorGetRealImpedance(ref float value)
		{
			if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
			{
				// Like the Smith chart path, this reads all 32 bits of the impedance field. It
				// uses the same mode-dependent scale of hundredths in ALTEVEL mode and tenths
				// otherwise.
				if (AppStatus.VFP_MODE == VFPMode.AE)
					value = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100f;
				else
					value = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 10f;

				return 0;
			}
			return -1;
		}

		// The value is signed, so raw -1230 gives -12.3 in VFPMode.AE mode and -123 otherwise.
		public virtual int MonitorGetReactiveImpedance(ref float value)
		{
			if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
			{
				if (AppStatus.VFP_MODE == VFPMode.AE)
					value = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100f;
				else
					value = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 10f;

				return 0;
			}
			return -1;
		}
		#endregion



		#region IDevice Members

		// Returns a constant without querying the device, so overriding this property is the only
		// way to change it.
		public virtual int DDSClockFrequency
		{
			get { return 396000000; }
		}

		#endregion

		#region Input

		// Commands 0x01 and 0x02 carry no payload. The status is returned as-is, and no local
		// field records the output state.
		public virtual int Off()
		{
			var cmd = new AEBusCmdData(0x01);

			return Comm.Execute(cmd, true);
		}

		public virtual int On()
		{
			var cmd = new AEBusCmdData(0x02);

			return Comm.Execute(cmd, true);
		}

		// RegulationMode is cached only after the device accepts the change, so a failed Execute
		// keeps the previous local value.
		public virtual int SetRegulationMode(byte mode)
		{
			var cmd = new AEBusCmdData(0x03);
			cmd.WriteByte(mode);

			var status = Comm.Execute(cmd, true);
			if (status == 0)
				RegulationMode = mode;
			return status;
		}

		// MaxPower is updated only on success, so it tracks the last accepted limit.
		public virtual int SetUserPowerLimit(UInt16 limit)
		{
			var cmd = new AEBusCmdData(0x04);
			cmd.WriteUShort(limit);

			var status = Comm.Execute(cmd, true);
			if (status == 0)
				MaxPower = limit;
			return status;
		}

		// ReflectedPowerLimit is updated only on success.
		public virtual int SetUserReflectedLimit(UInt16 limit)
		{
			var cmd = new AEBusCmdData(0x05);
			cmd.WriteUShort(limit);

			var status = Comm.Execute(cmd, true);
			if (status == 0)
				ReflectedPowerLimit = limit;
			return status;
		}

		// Unlike the other limit setters, this one caches nothing on success.
		public virtual int SetUserExternalFeedbackLimit(UInt16 limit)
		{
			var cmd = new AEBusCmdData(0x06);
			cmd.WriteUShort(limit);

			return Comm.Execute(cmd, true);
		}
		#endregion

		#region Reset Statistics

		// Asks the user whether network settings should be restored too. Yes sends 1 as the first
		// payload byte and No sends 0. Any other result returns 0 without sending anything, so
		// callers see success. On success, OnResetting runs before the confirmation box is shown.
		public virtual int RestoreFactoryDefaults()
		{
			var cmd = new AEBusCmdData(0x07);

			var outcome = AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS, MessageButtons.YesNoCancel, MessageBoxIcon.None);

			if (outcome == DialogResult.Yes)
				cmd.WriteByte(1);
			else if (outcome == DialogResult.No)
				cmd.WriteByte(0);
			else
				return 0;

			// The second payload byte is zero for both Yes and No.
			cmd.WriteByte(0);

			var rc = Comm.Execute(cmd, true);

			if(rc==0)
			{
				OnResetting();
				AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK, MessageBoxIcon.None);
			}

			return rc;
		}
		#endregion

		#region Setpoint

		// The setpoint goes out as a raw unsigned 16-bit value, with no scaling or caching here.
		public virtual int SetSetpoint(UInt16 setpoint)
		{
			var cmd = new AEBusCmdData(0x08);
			cmd.WriteUShort(setpoint);

			return Comm.Execute(cmd, true);
		}

		// A zero byte follows the 16-bit value. MaxExternalLimit is updated only when the device
		// accepts the command.
		public virtual int SetMaxExternalFeedbackValue(UInt16 value)
		{
			var cmd = new AEBusCmdData(0x09);
			cmd.WriteUShort(value);
			cmd.WriteByte(0x00);

			var status = Comm.Execute(cmd, true);
			if (status == 0)
				MaxExternalLimit = value;
			return status;
		}
		#endregion

		#region Control Mode

		// The mode byte is sent unchecked, and no local copy is kept.
		public virtual int SetControlMode(byte mode)
		{
			var cmd = new AEBusCmdData(0x0e);
			cmd.WriteByte(mode);

			return Comm.Execute(cmd, true);
		}
		#endregion
  
                #region Recipe

		// Recipe header fields use command 0x15 with the layout: recipe, 0, 0, a field selector,
		// then a 32-bit value. Selector 0 holds the step count, 1 the iterations and 2 the final
		// output state.
		public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
		{
			var cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);

			cmd.WriteByte(0);
			cmd.WriteByte(0);
			cmd.WriteByte(0x00);

			cmd.WriteInt(NumSteps);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetRecipeNumIterations(byte recipe, int NumIterations)
		{
			var cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);

			cmd.WriteByte(0);
			cmd.WriteByte(0);
			cmd.WriteByte(0x01);

			cmd.WriteInt(NumIterations);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetRecipeFinalOutputState(byte recipe, int outputState)
		{
			var cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);

			cmd.WriteByte(0);
			cmd.WriteByte(0);
			cmd.WriteByte(0x02);

			cmd.WriteInt(outputState);

			return Comm.Execute(cmd, true);
		}

		// Per-step fields use the layout: recipe, 1, step, a field selector from 0 to 6, then a
		// 32-bit value. The second byte (1 here, 0 for header fields) tells the device which kind
		// of field follows.
		public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
		{
			var cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			cmd.WriteByte(0x01);

			cmd.WriteByte(step);
			cmd.WriteByte(0x00);
			cmd.WriteInt(stepType);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
		{
			var cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			cmd.WriteByte(0x01);

			cmd.WriteByte(step);
			cmd.WriteByte(0x01);

			cmd.WriteInt(duration);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
		{
			var cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			cmd.WriteByte(0x01);

			cmd.WriteByte(step);
			cmd.WriteByte(0x02);

			cmd.WriteInt(setpoint);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
		{
			var cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			cmd.WriteByte(0x01);

			cmd.WriteByte(step);
			cmd.WriteByte(0x03);

			cmd.WriteInt(rampMode);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
		{
			var cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			cmd.WriteByte(0x01);

			cmd.WriteByte(step);
			cmd.WriteByte(0x04);

			cmd.WriteInt(rampRate);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
		{
			var cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			cmd.WriteByte(0x01);

			cmd.WriteByte(step);
			cmd.WriteByte(0x05);

			cmd.WriteInt(freqMode);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
		{
			var cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			cmd.WriteByte(0x01);

			cmd.WriteByte(step);
			cmd.WriteByte(0x06);

			cmd.WriteInt(frequency);

			return Comm.Execute(cmd, true);
		}
		#endregion
       
                #region Pulsing

		// Pulsing settings use command 0x1a with a 16-bit sub-code first. Sub-codes with 16-bit
		// values add a trailing 16-bit zero, while 0x04, 0x09 and 0x0b carry a 32-bit value
		// instead. Every frame in this region is therefore six bytes after the command.
		public virtual int SetPulseMasterSlaveMode(UInt16 mode)
		{
			var cmd = new AEBusCmdData(0x1a);
			cmd.WriteShort(0x01);
			cmd.WriteUShort(mode);
			cmd.WriteShort(0x00);

			var rc = Comm.Execute(cmd, true);
			// PulseMasterSlaveMode is cached only when the device accepts the mode.
			if (rc == 0)
				PulseMasterSlaveMode = mode;
			return rc;
		}

		public virtual int SetPulseSyncOutput(UInt16 onOff)
		{
			var cmd = new AEBusCmdData(0x1a);

			cmd.WriteShort(0x02);
			cmd.WriteUShort(onOff);
			cmd.WriteShort(0x00);

			return Comm.Execute(cmd, true);
		}

		// The 32-bit delay fills the slot that other sub-codes split into a value and a zero pad.
		public virtual int SetPulseSyncInputDelay(UInt32 delay)
		{
			var cmd = new AEBusCmdData(0x1a);

			cmd.WriteShort(0x04);
			cmd.WriteUInt(delay);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetPulseMemoryMode(UInt16 mode)
		{
			var cmd = new AEBusCmdData(0x1a);

			cmd.WriteShort(0x05);
			cmd.WriteUShort(mode);
			cmd.WriteShort(0x00);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetPulseExplicitEnableMode(UInt16 mode)
		{
			var cmd = new AEBusCmdData(0x1a);

			cmd.WriteUShort(0x06);
			cmd.WriteUShort(mode);
			cmd.WriteShort(0);

			return Comm.Execute(cmd, true);
		}

		// Convert.ToUInt16 turns true into 1 and false into 0.
		public virtual int SetPulseEnabled(bool enabled)
		{
			var cmd = new AEBusCmdData(0x1a);

			cmd.WriteUShort(0x07);
			cmd.WriteUShort(Convert.ToUInt16(enabled));
			cmd.WriteShort(0);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetPulseArcManagementMode(UInt16 mode)
		{
			var cmd = new AEBusCmdData(0x1a);

			cmd.WriteShort(0x08);
			cmd.WriteUShort(mode);
			cmd.WriteShort(0x00);

			var rc = Comm.Execute(cmd, true);
			// PulseArcMode is cached only on success, matching the master/slave setter.
			if (rc == 0)
				PulseArcMode = mode;
			return rc;
		}

		// Like the sync input delay, this sends a 32-bit value with no trailing pad.
		public virtual int SetSlaveMaxOnTime(UInt32 time)
		{
			var cmd = new AEBusCmdData(0x1a);

			cmd.WriteShort(0x09);
			cmd.WriteUInt(time);

			return Comm.Execute(cmd, true);
		}
	
		public virtual int SetPulseSyncOutputMode(UInt16 mode)
		{
			var cmd = new AEBusCmdData(0x1a);

			cmd.WriteUShort(0x0a);
			cmd.WriteUShort(mode);
			cmd.WriteUShort(0);

			return Comm.Execute(cmd, true);
		}

		// The duty cycle is sent as a 32-bit value after sub-code 0x0b, with no pad.
		public virtual int SetPulseSlaveDutyCycle(UInt32 cycle)
		{
			var cmd = new AEBusCmdData(0x1a);

			cmd.WriteUShort(0x0b);
			cmd.WriteUInt(cycle);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetPulseSyncInputFaultTimeout(UInt16 timeout)
		{
			var cmd = new AEBusCmdData(0x1a);

			cmd.WriteUShort(0x12);
			cmd.WriteUShort(timeout);
			cmd.WriteUShort(0);

			return Comm.Execute(cmd, true);
		}
        #endregion
        
                #region Startup

		// ActiveRecipe goes out as a single unsigned 16-bit field on command 0x1c.
		public virtual int SetActiveRecipe(UInt16 ActiveRecipe)
		{
			var cmd = new AEBusCmdData(0x1c);
			cmd.WriteUShort(ActiveRecipe);
			
			return Comm.Execute(cmd, true);
		}
		#endregion

		#region RampSetpoint

		// Sends mode, up and down as three 16-bit fields with no sub-code. SetRampMemoryMode uses
		// the same 0x1f command with four fields led by 0x02, so these frames are six bytes long
		// and that one is eight.
		public virtual int SetRampParameters(UInt16 mode, UInt16 up, UInt16 down)
		{
			var cmd = new AEBusCmdData(0x1f);

			cmd.WriteUShort(mode);
			cmd.WriteUShort(up);
			cmd.WriteUShort(down);
			 
			return Comm.Execute(cmd, true);
		}

		// The first field, 0x02, and the two trailing zeros frame the memory mode inside the same
		// 0x1f layout.
		public virtual int SetRampMemoryMode(UInt16 mode)
		{
			var cmd = new AEBusCmdData(0x1f);

			cmd.WriteUShort(0x02);
			cmd.WriteUShort(mode);
			cmd.WriteUShort(0x00);
			cmd.WriteUShort(0x00);

			return Comm.Execute(cmd, true);
		}
		#endregion

		#region CEX

		// A zero selector byte comes before the 16-bit phase offset on command 0x20.
		public virtual int SetCexPhaseOffset(UInt16 PhaseOffset)
		{
			var cmd = new AEBusCmdData(0x20);
			cmd.WriteByte(0x00);
			cmd.WriteUShort(PhaseOffset);

			return Comm.Execute(cmd, true);
		}
		#endregion
        #region ArcManagement

		// Arc settings share command 0x24. Each frame is a one-byte selector from 0x00 to 0x08
		// followed by one 16-bit value, three bytes in all.
		public virtual int SetArcSuppressionTime(UInt16 time)
		{
			var cmd = new AEBusCmdData(0x24);

			cmd.WriteByte(0x00);
			cmd.WriteUShort(time);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetArcInitialDelayTime(UInt16 time)
		{
			var cmd = new AEBusCmdData(0x24);

			cmd.WriteByte(0x01);
			cmd.WriteUShort(time);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetArcSetpointDelayTime(UInt16 time)
		{
			var cmd = new AEBusCmdData(0x24);

			cmd.WriteByte(0x02);
			cmd.WriteUShort(time);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetArcNumberOfAttempts(UInt16 attempts)
		{
			var cmd = new AEBusCmdData(0x24);

			cmd.WriteByte(0x03);
			cmd.WriteUShort(attempts);

			return Comm.Execute(cmd, true);
		}

		// Selector 0x04 picks the reflected-power detection mode; the value is sent unchecked.
		public virtual int SetArcReflectedPowerDetectionMode(UInt16 mode)
		{
			var cmd = new AEBusCmdData(0x24);

			cmd.WriteByte(0x04);
			cmd.WriteUShort(mode);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetArcExternalInputMode(UInt16 mode)
		{
			var cmd = new AEBusCmdData(0x24);

			cmd.WriteByte(0x05);
			cmd.WriteUShort(mode);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetArcRFPowerLatchState(UInt16 state)
		{
			var cmd = new AEBusCmdData(0x24);

			cmd.WriteByte(0x06);
			cmd.WriteUShort(state);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetArcOutputSignalControl(UInt16 mode)
		{
			var cmd = new AEBusCmdData(0x24);

			cmd.WriteByte(0x07);
			cmd.WriteUShort(mode);
			 
			return Comm.Execute(cmd, true);
		}

		// Selector 0x08 is the highest one used on 0x24. The window value goes out as a raw 16-bit
		// field with no scaling.
		public virtual int SetArcReflectionCoefficientWindow(UInt16 window)
		{
			var cmd = new AEBusCmdData(0x24);

			cmd.WriteByte(0x08);
			cmd.WriteUShort(window);
			 
			return Comm.Execute(cmd, true);
		}
		#endregion
	}
}
