/*
 * Fetches raw logging data from the device and turns it into text, and sets up the Smith chart
 * plots and the monitor plot variables together with the callbacks that feed them. The logging
 * fetchers return byte arrays, either the cached full snapshot or the reply to a bus command, and
 * use a one-byte array holding 255 as the failure result. The parsers then read a value at a given
 * offset of such an array and format it as a string. The chart and monitor setup methods register
 * delegates that later read single entries from the shared Snapshot dictionary and report 0 on
 * success or -1 on failure. When Features.HALO is set, every power value is scaled from tenths.
 */
using System;
using System.Drawing;
using System.Linq;
using System.IO.Compression;
using System.Windows.Forms;
using System.Collections.Generic;


using AECommLibrary;
using VFP.Lib;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.TuningLog;
using VFP.Forms.DataLogging;
using VFP.Forms.Logging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.EEPROM;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.PerformanceMonitor;

namespace VFP.Devices
{
	internal partial class Device_7434715_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing,
		IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IExtendedPINReadOnly, IArcConfiguration, IArcConfigurationCustom, IArcStatus, ICexControl, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParametersPsyncBurstOutputDelays, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersGammaAvgMask, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IUserReadbackFilterConfig, IUserCardLowScale, IDualPulsingParamConsolidatedState0MaxOnTime, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IIMDControl, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionTimeWindow, IStatisticsParametersDualPulsingTimeWindow, IFastDAQ, IPINEdit, IExtendedPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
		{
			// Returns the full snapshot payload for logging. If UseTimedSnapshotForLogging is set,
			// the cached Snapshot[SnapshotVars.Full] entry is returned with no bus traffic.
			// Otherwise a snapshot command is sent, and its reply or the one-byte {255} failure
			// marker is returned.
			protected virtual byte[] LoggingGetVarData_Snapshot()
            {
                if (UseTimedSnapshotForLogging)
                {
					return Snapshot[SnapshotVars.Full];
                }
                else
                {
                    // The command form depends on the application mode. AE mode sends
                    // AE_GET_SNAPSHOT with no arguments, and any other mode sends PERIPH_SNAPSHOT
                    // with one argument byte.
                    AEBusCmdData cmd;

                    //Use Snapshot Command
                    if (AppStatus.VFP_MODE == VFPMode.AE)
                        cmd = new AEBusCmdData((byte)AECMD.AE_GET_SNAPSHOT);
                    else
                    {
                        cmd = new AEBusCmdData((byte)AECMD.PERIPH_SNAPSHOT);
                        // The argument byte 7 is written right after the PERIPH_SNAPSHOT command
                        // code, and it is the only argument in that request.
                        cmd.WriteByte(7);
                    }
                    //Execute Command
                    if (Comm.Execute(cmd, true) != 0)
                        return new byte[] { 255 };

                    //read data
                    byte[] data = new byte[cmd.ReceivedDataLength];
                    // Exactly ReceivedDataLength bytes are copied, so the returned array's length
                    // equals the reply length, and length-driven parsers such as
                    // LoggingParseVarData_CodeList depend on that.
                    Array.Copy(cmd.ReceivedData, data, data.Length);
                    return data;
                }
            }

            // Sends the command byte with the param bytes appended in the given order and returns
            // the reply bytes. It uses the same one-byte {255} failure result as the snapshot
            // fetcher. An empty param array sends only the command code.
            protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
            {
                //Create Cmd
                AEBusCmdData c = new AEBusCmdData(cmd);
                c.WriteByteArray(param);

                //Execute Command
                if (Comm.Execute(c, true) != 0)
                    return new byte[] { 255 };

                //read data
                byte[] data = new byte[c.ReceivedDataLength];
                Array.Copy(c.ReceivedData, data, data.Length);
                return data;
            }

            // Formats one value of the given CLR type, read at startIndex, by switching on
            // type.Name. BitConverter reads in machine byte order, which is little-endian on
            // typical Windows hosts, so bytes E8 03 read as UInt16 give "1000". Any other type,
            // such as SByte or UInt64, throws. A startIndex too close to the end of the array
            // makes BitConverter or the array index throw. Parsing the {255} failure marker as
            // Byte at index 0 gives "255".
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
                        // Single.ToString uses the current culture, so the decimal separator in
                        // the logged text can be a comma.
                        return BitConverter.ToSingle(data, startIndex).ToString();
                    default:
                        throw new Exception("Invalid Type");
                }
            }

            // Like LoggingParseVarData_Standard, but it widens the value to decimal and multiplies
            // before formatting. For example, Int16 bytes giving -25 with a multiplier of 0.1
            // produce "-2.5".
            protected virtual string LoggingParseVarData_StandardMultiplier(byte[] data, int startIndex, Type type, decimal multiplier)
            {
                decimal d = 0;
                switch (type.Name)
                {
                    case "Byte":
                        return data[startIndex].ToString();
                    case "UInt16":
                        d = BitConverter.ToUInt16(data, startIndex); break;
                    case "UInt32":
                        d = BitConverter.ToUInt32(data, startIndex); break;
                    case "Int16":
                        d = BitConverter.ToInt16(data, startIndex); break;
                    case "Int32":
                        d = BitConverter.ToInt32(data, startIndex); break;
                    case "Single":
                        // Casting a float to decimal throws OverflowException for NaN, infinity or
                        // magnitudes beyond the decimal range.
                        d = (decimal)BitConverter.ToSingle(data, startIndex); break;
                    default:
                        throw new Exception("Invalid Type");
                }
                return (d * multiplier).ToString();
            }

            // Reads an unsigned 16-bit power value. With HALO set, the decimal division keeps the
            // fraction, so 1234 gives "123.4". Without HALO it gives "1234".
            protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
            {
                decimal temp_power = BitConverter.ToUInt16(data, startIndex);
                return (Features.HALO ? temp_power / 10 : temp_power).ToString();
            }

            // Reads a signed 32-bit impedance in hundredths, so -1250 gives "-12.5" and 5000 gives
            // "50".
            protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
            {
                return (BitConverter.ToInt32(data, startIndex) / (decimal)100.0).ToString();
            }

            // Splits the whole array into unsigned 16-bit codes, taken two bytes at a time, and
            // joins them with spaces. A trailing odd byte is ignored because the loop stops at
            // Length - 1, so 5 bytes yield two codes. An empty array gives "None". The one-byte
            // {255} failure marker also yields no codes and gives "None".
            protected virtual string LoggingParseVarData_CodeList(byte[] data)
            {
                List<UInt16> codes = new List<UInt16>();
                for (int i = 0; i < data.Length - 1; i += 2)
                    codes.Add(BitConverter.ToUInt16(data, i));
                if (codes.Count > 0)
                    return string.Join(" ", codes);
                else
                    return "None";
            }

            // Reads a signed 16-bit temperature in tenths, so values below zero are kept. For
            // example, -55 gives "-5.5" and 253 gives "25.3".
            protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
            {
                decimal temp = BitConverter.ToInt16(data, startIndex);
                return string.Format("{0}", temp / 10);
            }

            // Like the power snapshot parser, but it reads an unsigned 32-bit value. With HALO
            // set, 123456 gives "12345.6".
            protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
            {
                decimal temp = BitConverter.ToUInt32(data, startIndex);
                return (Features.HALO ? temp / 10 : temp).ToString();
            }

			// Reports whether RF output is on by reading the process status. On error, on is left
			// unchanged and the nonzero code is returned.
			public override int GetOutputIsOn(ref bool on)
			{
				byte[] response;
				var err = GetProcessStatus(out response);
				if (err == 0)
				{
					// Bit 5 of the first status byte holds the output state. For example, 0x20
					// gives true and 0x1F gives false.
					on = ((response[0] >> 5) & 0x01) == 0x01; //bit5: output_on
				}
				return err;
			}

			// Rebuilds the Smith chart plot list. It clears the list first, so repeated calls do
			// not stack duplicate plots. Dual pulsing adds separate State 1 and State 0 plots, and
			// otherwise a single unlabeled plot reads the state 1 values.
			public virtual void SetupSmithChartPlots()
			{
				this.SmithChartPlots.Clear();
				if (this.Features.DualPulsing)
				{
					SmithChartPlots.Add(new SmithChartPlot("State 1", Color.Red, GetSmithChartValuesState1, 50.0, 0.0));
					SmithChartPlots.Add(new SmithChartPlot("State 0", Color.Blue, GetSmithChartValuesState0, 50.0, 0.0));
				}
				else
				{
					SmithChartPlots.Add(new SmithChartPlot("", Color.Red, GetSmithChartValuesState1, 50.0, 0.0));
				}
			}

			// Reads the state 1 impedance straight from Snapshot without checking for the keys.
			// Any exception, such as a missing key or a short array, is turned into -1. If the
			// reactive read fails after the real read succeeds, real has already been updated
			// while -1 is returned.
			public virtual int GetSmithChartValuesState1(ref float real, ref float imaginary)
			{

				try
				{
					// Both parts are signed 32-bit values in hundredths of an ohm. For example,
					// 5000 gives 50.0 and -250 gives -2.5.
					real = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / (float)100.0;
					imaginary = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / (float)100.0;

					return 0;
				}
				catch
				{
					return -1;
				}

			}
			// Mirrors GetSmithChartValuesState1 but reads the State 0 impedance entries. It has
			// the same behaviour of returning -1 on any exception and of possibly updating only
			// real.
			public virtual int GetSmithChartValuesState0(ref float real, ref float imaginary)
			{
				try
				{
					real = BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / (float)100.0;
					imaginary = BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / (float)100.0;

					return 0;
				}
				catch
				{
					return -1;
				}

			}

			// Rebuilds the monitor variable list. Power and setpoint entries go on the left axis,
			// and frequency and impedance entries go on the right axis. Each entry holds a getter
			// delegate that is called later against the current Snapshot.
			protected virtual void SetupMonitorVariables()
			{
				// Midpoint of the frequency range divided by 1000, used as the starting value for
				// the frequency entries. For example, a minimum of 12,000,000 and a maximum of
				// 14,000,000 give (1,000,000 + 12,000,000) / 1000 = 13000.
				int frSetOffset = (int)((this.MaxFrequency - this.MinFrequency) / 2 + this.MinFrequency) / 1000;
				// The list is cleared before refilling, so calling this again does not duplicate
				// entries.
				MonitorVariables.Clear();
				// Dual pulsing registers 14 variables, a state 1 and a state 0 copy of each of the
				// seven standard ones. The single-state branch registers 7.
				if (Features.DualPulsing)
				{
					MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 1", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red, 1.0));
					MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 1", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange, 1.0));
					MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 1", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green, 1.0));
					MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 1", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue, 1.0));

					MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 0", "Watts", false, 0, 1000, MonitorGetForwardPowerState0, Color.DarkRed, 1.0));
					MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 0", "Watts", false, 0, 1000, MonitorGetReflectedPowerState0, Color.DarkOrange, 1.0));
					MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 0", "Watts", false, 0, 1000, MonitorGetDeliveredPowerState0, Color.DarkGreen, 1.0));
					MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 0", "Watts", false, 0, 1000, MonitorGetSetpointState0, Color.DarkBlue, 1.0));

					MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 1", "Khz", true, frSetOffset, 150, MonitorGetFrequency, Color.Orchid, 1.0));
					MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 1", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01));
					MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 1", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));

					MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 0", "Khz", false, frSetOffset, 150, MonitorGetFrequencyState0, Color.DarkOrchid, 1.0));
					MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 0", "Ohms", false, 0, 20, MonitorGetRealImpedanceState0, Color.Magenta, 0.01));
					MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 0", "Ohms", false, 0, 20, MonitorGetReactiveImpedanceState0, Color.Brown, 0.01));
				}
				else
				{
					MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red, 1.0));
					MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange, 1.0));
					MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green, 1.0));
					MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue, 1.0));

					MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, frSetOffset, 150, MonitorGetFrequency, Color.Orchid, 1.0));
					MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01));
					MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
				}
			}
			// The monitor getters share one pattern. They return -1 and leave value unchanged when
			// the Snapshot key is absent. Otherwise they decode the first bytes of the entry and
			// return 0. Power values are unsigned 16-bit, so with HALO a raw 1500 becomes 150.0,
			// and without it stays 1500.
			public virtual int MonitorGetForwardPower(ref float value)
			{
				if (this.Snapshot.ContainsKey(SnapshotVars.ForwardPower))
				{
					UInt16 temp = BitConverter.ToUInt16(this.Snapshot[SnapshotVars.ForwardPower], 0);
					value = this.Features.HALO ? temp / 10f : temp;
					return 0;
				}
				return -1;
			}
			public virtual int MonitorGetReflectedPower(ref float value)
			{
				if (this.Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
				{
					UInt16 temp = BitConverter.ToUInt16(this.Snapshot[SnapshotVars.ReflectedPower], 0);
					value = this.Features.HALO ? temp / 10f : temp;
					return 0;
				}
				return -1;
			}
			public virtual int MonitorGetDeliveredPower(ref float value)
			{
				if (this.Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
				{
					UInt16 temp = BitConverter.ToUInt16(this.Snapshot[SnapshotVars.DeliveredPower], 0);
					value = this.Features.HALO ? temp / 10f : temp;
					return 0;
				}
				return -1;
			}
			public virtual int MonitorGetSetpoint(ref float value)
			{
				if (this.Snapshot.ContainsKey(SnapshotVars.Setpoint))
				{
					UInt16 temp = BitConverter.ToUInt16(this.Snapshot[SnapshotVars.Setpoint], 0);
					value = this.Features.HALO ? temp / 10f : temp;
					return 0;
				}
				return -1;
			}
			// The frequency is the unsigned 32-bit value from the first four bytes, converted to
			// float with no unit scaling.
			public virtual int MonitorGetFrequency(ref float value)
			{
				if (this.Snapshot.ContainsKey(SnapshotVars.Frequency))
				{
					value = (float)BitConverter.ToUInt32(this.Snapshot[SnapshotVars.Frequency], 0);
					return 0;
				}
				return -1;
			}
			public virtual int MonitorGetRealImpedance(ref float value)
			{
				if (this.Snapshot.ContainsKey(SnapshotVars.RealImpedance))
				{
					// Here the impedance field is read as Int32 from the first four bytes, in
					// hundredths of an ohm. For example, 2500 gives 25.00.
					value = BitConverter.ToInt32(this.Snapshot[SnapshotVars.RealImpedance], 0) / (float)100.0;
					return 0;
				}
				return -1;
			}
			// The reactive part is signed, so a raw -500 gives -5.00 ohms, which is below the
			// chart origin.
			public virtual int MonitorGetReactiveImpedance(ref float value)
			{
				if (this.Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
				{
					value = BitConverter.ToInt32(this.Snapshot[SnapshotVars.ReactiveImpedance], 0) / (float)100.0;
					return 0;
				}
				return -1;
			}
			// The State 0 getters below repeat the state 1 decoding, but they read the State0
			// snapshot keys. Only the dual pulsing monitor list registers them.
			public virtual int MonitorGetForwardPowerState0(ref float value)
			{
				if (this.Snapshot.ContainsKey(SnapshotVars.State0ForwardPower))
				{
					UInt16 temp = BitConverter.ToUInt16(this.Snapshot[SnapshotVars.State0ForwardPower], 0);
					value = this.Features.HALO ? temp / 10f : temp;
					return 0;
				}
				return -1;
			}
			public virtual int MonitorGetReflectedPowerState0(ref float value)
			{
				if (this.Snapshot.ContainsKey(SnapshotVars.State0ReflectedPower))
				{
					UInt16 temp = BitConverter.ToUInt16(this.Snapshot[SnapshotVars.State0ReflectedPower], 0);
					value = this.Features.HALO ? temp / 10f : temp;
					return 0;
				}
				return -1;
			}
			public virtual int MonitorGetDeliveredPowerState0(ref float value)
			{
				if (this.Snapshot.ContainsKey(SnapshotVars.State0DeliveredPower))
				{
					UInt16 temp = BitConverter.ToUInt16(this.Snapshot[SnapshotVars.State0DeliveredPower], 0);
					value = this.Features.HALO ? temp / 10f : temp;
					return 0;
				}
				return -1;
			}
			public virtual int MonitorGetSetpointState0(ref float value)
			{
				if (this.Snapshot.ContainsKey(SnapshotVars.State0Setpoint))
				{
					UInt16 temp = BitConverter.ToUInt16(this.Snapshot[SnapshotVars.State0Setpoint], 0);
					value = this.Features.HALO ? temp / 10f : temp;
					return 0;
				}
				return -1;
			}
			// The state 0 frequency is decoded exactly like MonitorGetFrequency, as a raw unsigned
			// 32-bit value converted to float.
			public virtual int MonitorGetFrequencyState0(ref float value)
			{
				if (this.Snapshot.ContainsKey(SnapshotVars.State0Frequency))
				{
					value = (float)BitConverter.ToUInt32(this.Snapshot[SnapshotVars.State0Frequency], 0);
					return 0;
				}
				return -1;
			}
			// The state 0 impedance is read as a signed 32-bit value in hundredths. For example,
			// 2500 gives 25.00 and -300 gives -3.00.
			public virtual int MonitorGetRealImpedanceState0(ref float value)
			{
				if (this.Snapshot.ContainsKey(SnapshotVars.State0RealImpedance))
				{
					value = BitConverter.ToInt32(this.Snapshot[SnapshotVars.State0RealImpedance], 0) / (float)100.0;
					return 0;
				}
				return -1;
			}
			public virtual int MonitorGetReactiveImpedanceState0(ref float value)
			{
				if (this.Snapshot.ContainsKey(SnapshotVars.State0ReactiveImpedance))
				{
					value = BitConverter.ToInt32(this.Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / (float)100.0;
					return 0;
				}
				return -1;
			}

			// A fixed clock value of 396,000,000, which fits in Int32 because its maximum is
			// 2,147,483,647. It is virtual, so a derived device class can override it with another
			// clock.
			public virtual Int32 DDSClockFrequency
			{
				get
				{
					return 396 * 1000 * 1000; //396MHz
				}
			}
		}
}
