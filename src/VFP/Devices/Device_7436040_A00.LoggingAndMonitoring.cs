/*
 * Builds logging readouts, monitor and FastDAQ variable sets, and sends the bus commands that
 * switch output, set limits, setpoints, pulse sync, ramping, CEX phase and arc timers. Logging
 * getters return raw reply bytes, taken either from cached timed snapshots or from a fresh readout
 * command, and give back the single byte 0xFF when the bus call fails. Parsers then turn a byte
 * slice into text, scaling some values by tenths or hundredths. Each setter fills an AEBusCmdData
 * with a command byte and payload and runs it through Comm. Some setters update cached properties
 * such as MaxPower only on success, and SetupFastDAQVariables reads MaxPower to choose its axis
 * scale.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using VFP.Tools;
using System.Windows.Forms;
using VFP.Lib;
using VFP.Forms;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Logging;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Statistics;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using AECommLibrary;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration;


namespace VFP.Devices
{
	partial class Device_7436040_A00 : AEDevice, IMLPMainControlGroup, 
		IMLPStateCount,
		IPowerOnOff, 
		IControlMode, 
		IRegulationModeMLP, 
		ISetpointMLP,
		IPowerReadoutMLP, 
		IFrequencyReadoutMLP, 
        IExternalReadbackBias,
		IUnitInfo,
		IFenneRo, 
		IProcessStatus, 
		IGeneratorReadings, 
		IFaultsWarnings,
		IMLPDevice,
		IFrequencyBasicMLP, 
		ITuningParametersMLP, 
		ITuningStartModeMLP, 
		IFrequencySkipMLP, 
		IFrequencyTuningMaskTimeMultiLevelPulsing, 
		IModelBasedMLPDirection, 
		IModelBasedMLP,
		IModelBasedMultiLevelPulsingAE, 
        IPulsingParametersMLP,
        IPulseMeasurementDelaysMLP,
        IMeasuredPulseStateDurationControl,
		IPowerEdgeParametersMLP,
		IFrequencyEdgeRampingMLP,
		IRAIEParameters,
		IPowerLimitsCorrectionCoeff,
		IPowerLimits,
		IPowerLimitsMinusExternal,
		ISetPointRampingMultiLevelPulsing,
		IArcStatus, 
		ISerialPort, 
		INetwork, 
		IUserReadbackFilterConfig, 
		IUserCardLowScale, 
		IUserCardConfiguration, 
		ICexControl,
		IRealTimeClock, 
		IReflectedPowerTimer, 
		IWatchdog, 
		IIMDControl, 
		IPINReadOnly,
		IExtendedPINReadOnly,
		ITemporaryPINEdit, 
		IPINEdit, 
		IExtendedTemporaryPINEdit,
		IExtendedPINEdit,
		IPerformanceMonitorStatistics,
		IFanOperation4, 
		IFanSpeed4SingleCommand,
		IFanSmokeDetector2, 
		IACLine3Phase, 
		IDCVoltageOffsetCalibration, 
		IDCCurrentOffsetCalibration, 
		IPhaseOffsetCalibration, 
		IOutputAmplitudeScaleFactor, 
		IOutputPhaseCalibrationValue, 
		ILoopOperationRFBiasSecondary, 
		ILoopOperationRFBiasDrive, 
		IDACSlider, 
		IMotherboardOnboardADC, 
		IUserCardADC, 
		IDCSectionADC2, 
		IDCSectionADC1, 
		IRFCBoardADCControl, 
		IMeasurementData,
		IMeasurementCorrectionFactors, 
		IMaskedFaultsNVSetState, 
		IMaskedFaultsNV, 
		IRegisterEditor32BitMLP, 
		IZynqRegisterSection, 
		IThermistorDCRFColdplateHeatedAmbientDualInverter, 
		IThermistorDCRFColdplateHeatedAmbient, 
		IAirFlowCFM, 
		IThermistorDeltaTemperature, 
		IThermistorResistanceCorrection,
		IEEPROMDigitalSignature, 
		IEEPROM, 
		IMLPLogging, 
		ILogging,
		ISmithChartMLP, 
		IStatisticsDisplay, 
		IMonitorMLP, 
		IMonitor,
		IDataLogging,
		IInternalLoggingWithStatus,
		IInternalLogging,
		ILoggingEvent,
		ICommunicationLogging,
		ICustomerInternalDataLogging,
		ISweepLogWithPSync, 
		ISweepLog, 
		IFastDAQThresholdStateTriggersDebug, 
		IFastDAQThresholdTriggersDebug, 
		IFastDAQThresholdTriggers, 
		IFastDAQ, 
		IFastDAQThresholdStateTriggers, 
		IResetStatistics, 
		IConfigFile
	{
        // Returns the full readout block as raw bytes. When UseTimedSnapshotForLogging is set, the
        // cached Snapshot entry is returned with no bus traffic. Otherwise a readout request for
        // page 0 is sent. A non-zero Comm result yields the one-byte array { 0xFF }.
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            if (UseTimedSnapshotForLogging)
            {
                return Snapshot[SnapshotVars.Full];
            }

            AEBusCmdData command;
            // The command byte depends on the application mode: 222 in AE mode and 219 in any
            // other mode. The payload that follows is the same in both cases.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                command = new AEBusCmdData((byte)222);
            }
            else
            {
                command = new AEBusCmdData((byte)219);
            }
            command.WriteUShort(0); //Type - Readout
            command.WriteUShort(0); //Page - 0
            command.WriteUShort(0); //Max Page - 0
            // Any non-zero return from Execute counts as failure, and the reply buffer is not
            // read.
            if (Comm.Execute(command, true) != 0)
            {
                return new byte[] { 0xFF };
            }
            // Copies only ReceivedDataLength bytes, so the returned array is sized to the reply
            // and not to the receive buffer.
            byte[] data = new byte[command.ReceivedDataLength];
            Array.Copy(command.ReceivedData, data, data.Length);
            return data;
        }

        // Per-state form of the snapshot readout. The cached path indexes StateSnapshots by state,
        // so state must be a valid index there. The bus path always uses command 219, whatever the
        // mode, and places the state in the page field. For example, state 2 sends the words 0, 2,
        // 0.
        protected virtual byte[] LoggingGetVarData_StateSnapshot(int state)
        {
            if (UseTimedSnapshotForLogging)
            {
                return StateSnapshots[state][SnapshotVars.Full];
            }

            AEBusCmdData command = new AEBusCmdData((byte)219);
            command.WriteUShort(0); //Type - Readout
            command.WriteUShort((ushort)state); //Page - State
            command.WriteUShort(0); //Max Page - 0
            if (Comm.Execute(command, true) != 0)
            {
                return new byte[] { 0xFF };
            }
            byte[] data = new byte[command.ReceivedDataLength];
            Array.Copy(command.ReceivedData, data, data.Length);
            return data;
        }

        // Generic logging query: sends cmd with the param bytes appended unchanged, then returns a
        // copy of the reply, or { 0xFF } on failure.
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            AEBusCmdData command = new AEBusCmdData(cmd);
            command.WriteByteArray(param);
            if (Comm.Execute(command, true) != 0)
            {
                return new byte[] { 0xFF };
            }
            byte[] data = new byte[command.ReceivedDataLength];
            Array.Copy(command.ReceivedData, data, data.Length);
            return data;
        }

        // Decodes one value at startIndex by matching type.Name. Only Byte, UInt16, UInt32, Int16,
        // Int32 and Single are accepted, taking 1, 2, 4, 2, 4 and 4 bytes. Any other type throws.
        // A slice running past the end of data throws from BitConverter.
        protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type)
        {
            switch (type.Name)
            {
                case nameof(Byte):
                    return data[startIndex].ToString();
                case nameof(UInt16):
                    return BitConverter.ToUInt16(data, startIndex).ToString();
                case nameof(UInt32):
                    return BitConverter.ToUInt32(data, startIndex).ToString();
                case nameof(Int16):
                    return BitConverter.ToInt16(data, startIndex).ToString();
                case nameof(Int32):
                    return BitConverter.ToInt32(data, startIndex).ToString();
                case nameof(Single):
                    return BitConverter.ToSingle(data, startIndex).ToString();
            }
            throw new Exception("Invalid Type");
        }

        // Power is read as an unsigned 32-bit value. With HALO it is in tenths, so raw 12345 gives
        // "1234.5", while without HALO the text is "12345".
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            decimal returnVar = (decimal)BitConverter.ToUInt32(data, startIndex);
            if (Features.HALO)
            {
                returnVar = returnVar / 10;
            }
            return returnVar.ToString();
        }

        // Impedance is a signed 32-bit value in hundredths, read with decimal division, so raw
        // -1234 gives "-12.34".
        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            return ((decimal)BitConverter.ToInt32(data, startIndex) / 100).ToString();
        }

        // Splits the whole array into 16-bit codes from index 0. The loop bound drops a trailing
        // odd byte, so 5 bytes give 2 codes. An empty or one-byte array, including the { 0xFF }
        // failure reply, returns "None".
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            List<UInt16> ResultCodes = new List<UInt16>();
            for (int i = 0; i < (data.Length - 1); i += 2)
            {
                ResultCodes.Add(BitConverter.ToUInt16(data, i));
            }
            if (ResultCodes.Count > 0)
            {
                return string.Join(" ", ResultCodes);
            }
            return "None";
        }

        // Same type dispatch as the standard parser, but the result is divided by 10 as a decimal.
        // Byte is not handled here and throws. For example, Int16 raw -25 gives "-2.5". Single is
        // converted to decimal before dividing.
        protected virtual string LoggingParseVarData_Tenths(byte[] data, int startIndex, Type type)
        {
            decimal retVal = new decimal();
            switch (type.Name)
            {
                case nameof(UInt16):
                    retVal = BitConverter.ToUInt16(data, startIndex) / (decimal)10;
                    break;
                case nameof(UInt32):
                    retVal = BitConverter.ToUInt32(data, startIndex) / (decimal)10;
                    break;
                case nameof(Int16):
                    retVal = BitConverter.ToInt16(data, startIndex) / (decimal)10;
                    break;
                case nameof(Int32):
                    retVal = BitConverter.ToInt32(data, startIndex) / (decimal)10;
                    break;
                case nameof(Single):
                    retVal = (decimal)BitConverter.ToSingle(data, startIndex) / (decimal)10;
                    break;
                default:
                    throw new Exception("Invalid Type");
            }
            return retVal.ToString();
        }

        // Reads bit 5 of the first process-status byte, so a first byte of 0x20 gives on = true
        // and 0x00 gives false. If GetProcessStatus fails, on is left unchanged and its error code
        // is returned.
        public override int GetOutputIsOn(ref bool on)
        {
            int retVal;
            byte[] fanSpeed;
            retVal = GetProcessStatus(out fanSpeed);
            if (retVal == 0)
            {
                //This bit will be set while on, clear when off
                if ((fanSpeed[0] >> 5 & 1) == 1)
                {
                    on = true;
                }
                else
                {
                    on = false;
                }
            }
            return retVal;
        }

        #region Monitor
        // Clears the list first, so repeated calls rebuild it rather than append duplicates. The
        // frequency axis minimum is the midpoint of MinFrequency and MaxFrequency divided by 1000
        // with integer division. For example, 12000000 and 14000000 give (1000000 + 12000000) /
        // 1000 = 13000.
        protected virtual void SetupMonitorVariables()
        {
            uint min = (((MaxFrequency - MinFrequency) / 2) + MinFrequency) / 1000;
            MonitorVariables.Clear();
            MonitorVariables.Add(new MonitorMLPVariable(MonitorAxis.Left, "Forward Pwr", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red, 1));
            MonitorVariables.Add(new MonitorMLPVariable(MonitorAxis.Left, "Reflected Pwr", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange, 1));
            MonitorVariables.Add(new MonitorMLPVariable(MonitorAxis.Left, "Delivered Pwr", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green, 1));
            MonitorVariables.Add(new MonitorMLPVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue, 1));
            MonitorVariables.Add(new MonitorMLPVariable(MonitorAxis.Right, "Frequency", "Khz", true, min, 150, MonitorGetFrequency, Color.Orchid, 1));
            MonitorVariables.Add(new MonitorMLPVariable(MonitorAxis.Right, "Real Imp", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01));
            MonitorVariables.Add(new MonitorMLPVariable(MonitorAxis.Right, "Reactive Imp", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
        }
        #region Monitor Custom Functions
        // Reads the first two bytes of the state's forward-power snapshot field as an unsigned
        // 16-bit value. It returns 0 on success and -1 when the field is unavailable, and value is
        // left untouched in that case. With HALO the value is in tenths, so raw 1500 becomes
        // 150.0.
        public virtual int MonitorGetForwardPower(int state, ref float value)
        {
            byte[] returnVar = new byte[0];
            if (GetStateSnapshotValue(state, SnapshotVars.ForwardPower, out returnVar))
            {
                value = BitConverter.ToUInt16(returnVar, 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            return -1;
        }
        // Reflected power, delivered power and setpoint below follow the same pattern as forward
        // power, each reading its own snapshot field.
        public virtual int MonitorGetReflectedPower(int state, ref float value)
        {
            byte[] returnVar = new byte[0];
            if (GetStateSnapshotValue(state, SnapshotVars.ReflectedPower, out returnVar))
            {
                value = BitConverter.ToUInt16(returnVar, 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            return -1;
        }
        public virtual int MonitorGetDeliveredPower(int state, ref float value)
        {
            byte[] returnVar = new byte[0];
            if (GetStateSnapshotValue(state, SnapshotVars.DeliveredPower, out returnVar))
            {
                value = BitConverter.ToUInt16(returnVar, 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            return -1;
        }
        public virtual int MonitorGetSetpoint(int state, ref float value)
        {
            byte[] returnVar = new byte[0];
            if (GetStateSnapshotValue(state, SnapshotVars.Setpoint, out returnVar))
            {
                value = BitConverter.ToUInt16(returnVar, 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            return -1;
        }
        // Frequency, real impedance and reactive impedance get no HALO scaling. Impedance is read
        // in hundredths of an ohm and divided by 100.
        public virtual int MonitorGetFrequency(int state, ref float value)
        {
            byte[] returnVar = new byte[0];
            if (GetStateSnapshotValue(state, SnapshotVars.Frequency, out returnVar))
            {
                value = BitConverter.ToUInt16(returnVar, 0);
                return 0;
            }
            return -1;
        }
        public virtual int MonitorGetRealImpedance(int state, ref float value)
        {
            byte[] returnVar = new byte[0];
            if (GetStateSnapshotValue(state, SnapshotVars.RealImpedance, out returnVar))
            {
                // Float division keeps the sign and fraction, so raw -250 gives -2.5 ohms.
                value = BitConverter.ToInt32(returnVar, 0) / 100f;
                return 0;
            }
            return -1;
        }
        public virtual int MonitorGetReactiveImpedance(int state, ref float value)
        {
            byte[] returnVar = new byte[0];
            if (GetStateSnapshotValue(state, SnapshotVars.ReactiveImpedance, out returnVar))
            {
                value = BitConverter.ToInt32(returnVar, 0) / 100f;
                return 0;
            }
            return -1;
        }
        #endregion
        #endregion

        #region FastDAQ
        // Picks the left-axis scale level as the first of 0 to 19 whose scope value times 10
        // reaches 1.2 times MaxPower. If none does, the loop leaves the level at 20. A new
        // MaxPower from SetUserPowerLimit takes effect the next time this runs.
        protected override void SetupFastDAQVariables()
        {
            FastDAQVariables.Clear();
            int fastDaqLeftLevel = 0;
            for (; fastDaqLeftLevel < 20; fastDaqLeftLevel++)
            {
                if ((ScopeTools.ScopeLevelToValue(fastDaqLeftLevel) * 10.0) >= (MaxPower * 1.2))
                {
                    break;
                }
            }

            int fastDaqRightLevel;
            // Frequency range and start are in thousandths of the stored frequency values. For
            // example, 12000000 and 14000000 give freqRange 2000 and minFreq 12000 - 1000 = 11000.
            // The right-axis level is then the first level whose scope value times 10 reaches
            // 4000.
            uint freqRange = (MaxFrequency - MinFrequency) / 1000;
            uint minFreq = (MinFrequency / 1000) - (freqRange / 2);
            for (fastDaqRightLevel = 0; fastDaqRightLevel < 20; fastDaqRightLevel++)
            {
                if ((ScopeTools.ScopeLevelToValue(fastDaqRightLevel) * 10.0) >= (freqRange * 2))
                {
                    break;
                }
            }
            // Under HALO the power channels are declared as Single because their data functions
            // rewrite each sample as a float. Without HALO they stay as raw UInt32 samples.
            if (Features.HALO)
            {
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, fastDaqLeftLevel, new FastDAQVariable.FastDAQGetDataFunction(GetForwardPowerFastDAQ), typeof(Single), Color.DarkBlue, AxisSelection.Left, 0, 9, 0, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, fastDaqLeftLevel, new FastDAQVariable.FastDAQGetDataFunction(GetReflectedPowerFastDAQ), typeof(Single), Color.DarkGoldenrod, AxisSelection.Left, 0, 9, 0, 10000));
            }
            else
            {
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, fastDaqLeftLevel, new FastDAQVariable.FastDAQGetDataFunction(GetForwardPowerFastDAQ), typeof(UInt32), Color.DarkBlue, AxisSelection.Left, -1, 9, 0, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, fastDaqLeftLevel, new FastDAQVariable.FastDAQGetDataFunction(GetReflectedPowerFastDAQ), typeof(UInt32), Color.DarkGoldenrod, AxisSelection.Left, -1, 9, 0, 10000));
            }
            
            FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", minFreq, fastDaqRightLevel, new FastDAQVariable.FastDAQGetDataFunction(GetFrequencyFastDAQ), typeof(UInt32), Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));
            // In AE mode the gamma channels are added as debug variables, together with four
            // further debug entries. In other modes only the two plain gamma variables are added.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                FastDAQVariables.Add(new FastDAQDebugVariable("Gamma Real", "", false, 1, 0, -1, -2, new FastDAQVariable.FastDAQGetDataFunction(GetGammaRealFastDAQ), typeof(Single), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQDebugVariable("Gamma Imaginary", "", false, 2, 0, -1, -2, new FastDAQVariable.FastDAQGetDataFunction(GetGammaImaginaryFastDAQ), typeof(Single), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));

                FastDAQVariables.Add(new FastDAQDebugVariable("DC Voltage Meas.", "", true, 1, 0, -1, -2, new FastDAQVariable.FastDAQGetDataFunction(GetGammaRealFastDAQ), typeof(Single), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQDebugVariable("DC Voltage Control", "", true, 1, 1, -1, -2, new FastDAQVariable.FastDAQGetDataFunction(GetGammaRealFastDAQ), typeof(Single), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQDebugVariable("DC Current", "", true, 2, 0, -1, -2, new FastDAQVariable.FastDAQGetDataFunction(GetGammaImaginaryFastDAQ), typeof(Single), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQDebugVariable("RF Drive Control", "", true, 2, 1, -1, -2, new FastDAQVariable.FastDAQGetDataFunction(GetGammaImaginaryFastDAQ), typeof(Single), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
            }
            else
            {
                FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", -1, -2, new FastDAQVariable.FastDAQGetDataFunction(GetGammaRealFastDAQ), typeof(Single), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", -1, -2, new FastDAQVariable.FastDAQGetDataFunction(GetGammaImaginaryFastDAQ), typeof(Single), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
            }
        }

        #region FastDAQ Custom Functions
        // Fetches FastDAQ channel 1. Under HALO each 4-byte sample is in tenths and is overwritten
        // in place with the bytes of a Single, so raw 2505 becomes 250.5f. Data is expected to be
        // a whole number of 4-byte samples, since a partial trailing sample makes ToUInt32 throw.
        public virtual int GetForwardPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int retVal = GetFastDAQData(1, page, ref data, ref maxPage);
            //x.y = UInt32 = (x * 10) + y
            //Divide by 10 and format as Single
            if (retVal == 0 && Features.HALO)
            {
                for (int i = 0; i < data.Length; i += 4)
                {
                    Array.Copy(BitConverter.GetBytes((Single)BitConverter.ToUInt32(data, i) / 10), 0, data, i, 4);
                }
            }
            return retVal;
        }
        // Channel 2, with the same in-place HALO conversion as forward power.
        public virtual int GetReflectedPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int retVal = GetFastDAQData(2, page, ref data, ref maxPage);
            //x.y = UInt32 = (x * 10) + y
            //Divide by 10 and format as Single
            if (retVal == 0 && Features.HALO)
            {
                for (int i = 0; i < data.Length; i += 4)
                {
                    Array.Copy(BitConverter.GetBytes((Single)BitConverter.ToUInt32(data, i) / 10), 0, data, i, 4);
                }
            }
            return retVal;
        }
        // Channels 3, 4 and 5 are passed through with no conversion.
        public virtual int GetFrequencyFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(3, page, ref data, ref maxPage);
        }
        public virtual int GetGammaRealFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(4, page, ref data, ref maxPage);
        }
        public virtual int GetGammaImaginaryFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(5, page, ref data, ref maxPage);
        }
        #endregion
        #endregion

        #region IMLPMainControlGroup
        #region IMLPPowerLimitCoeff
        public virtual int DDSClockFrequency { get { return 396000000; } }


        #endregion

        #region IPowerOnOff
        // Off sends command 1 and On sends command 2, both with no payload, returning the Comm
        // result directly.
        public virtual int Off()
        {
            AEBusCmdData command = new AEBusCmdData((byte)1);
            return Comm.Execute(command, true);
        }

        public virtual int On()
        {
            AEBusCmdData command = new AEBusCmdData((byte)2);
            return Comm.Execute(command, true);
        }
        #endregion

        #region IControlMode

        // Payload is three 16-bit words: state, a zero word, then the mode byte widened to 16
        // bits.
        public virtual int SetRegulationMode(int state, byte mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)3);
            command.WriteUShort((ushort)state);
            command.WriteUShort(0);
            command.WriteUShort(mode);
            return Comm.Execute(command, true);
        }
        #endregion

        #region IPowerLimits
        // The MaxPower cache is updated only after the unit accepts the limit, so a failed call
        // leaves the earlier value and the FastDAQ scale unchanged.
        public virtual int SetUserPowerLimit(UInt16 limit)
        {
            AEBusCmdData command = new AEBusCmdData((byte)4);
            command.WriteUShort(limit);         //Forward Power Limit
            int retVal = Comm.Execute(command, true);
            if (retVal == 0)
            {
                MaxPower = limit;
            }
            return retVal;
        }
        // The ReflectedPowerLimit cache is likewise written only on success.
        public virtual int SetUserReflectedLimit(UInt16 limit)
        {
            AEBusCmdData command = new AEBusCmdData((byte)5);
            command.WriteUShort(limit);         //Reflected Power Limit
            int retVal = Comm.Execute(command, true);
            if (retVal == 0)
            {
                ReflectedPowerLimit = limit;
            }
            return retVal;
        }
        // Unlike the other two limit setters, this one caches nothing after a successful send.
        public virtual int SetUserExternalFeedbackLimit(UInt16 limit)
        {
            AEBusCmdData command = new AEBusCmdData((byte)6);
            command.WriteUShort(limit);         //External Feedback Limit
            return Comm.Execute(command, true);
        }
        #endregion

        #region IFenneRo
        // Asks whether network settings should be restored as well: Yes sends 1 and No sends 0.
        // Cancel or any other answer returns 0 without sending anything, which reads the same as
        // success to the caller. After the unit accepts the command, OnResetting runs before the
        // success message is shown.
        public virtual int RestoreFactoryDefaults()
        {
            AEBusCmdData command = new AEBusCmdData((byte)7);
            DialogResult result = AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS, MessageButtons.YesNoCancel, MessageBoxIcon.None);
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                command.WriteByte((byte)1);
            }
            else if (result == System.Windows.Forms.DialogResult.No)
            {
                command.WriteByte((byte)0);
            }
            else
            {
                return 0;
            }
            command.WriteByte((byte)0); //OK
            int retVal = Comm.Execute(command, true);
            if (retVal == 0)
            {
                //Update UI State Selection
                OnResetting();
                AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK, MessageBoxIcon.None);
            }
            return retVal;
        }
        #endregion

        #region ISetpointMLP
        // Payload is state and a zero word as 16-bit values, followed by the setpoint as a 32-bit
        // value, for 8 bytes in all.
        public virtual int SetSetpoint(int state, UInt32 setpoint)
        {
            AEBusCmdData command = new AEBusCmdData((byte)8);
            command.WriteUShort((ushort)state);
            command.WriteUShort(0);
            command.WriteUInt(setpoint);
            return Comm.Execute(command, true);
        }
        #endregion
        #endregion

        #region IGenratorReadings
        // A zero units byte follows the value, and MaxExternalLimit is cached only when the
        // command succeeds.
        public virtual int SetMaxExternalFeedbackValue(UInt16 value)
        {
            AEBusCmdData command = new AEBusCmdData((byte)9);
            command.WriteUShort(value);             //External Feedback Limit
            command.WriteByte(0);                   //External Feedback Units - Mw
            int retVal = Comm.Execute(command, true);
            if (retVal == 0)
            {
                MaxExternalLimit = value;
            }
            return retVal;
        }
        #endregion

        #region IControlModeMLP

        public virtual int SetControlMode(byte mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)14);
            command.WriteByte(mode);
            return Comm.Execute(command, true);
        }

        #endregion

        #region ISynchronizedPulsing

        // Every pulse-sync setter uses command 26, with the first 16-bit field selecting the
        // sub-command. Each payload is 6 bytes: three 16-bit fields, or one 16-bit field plus a
        // 32-bit delay. Only this setter caches its value, in PulseMasterSlaveMode, and only on
        // success.
        public virtual int SetPulseMasterSlaveMode(UInt16 mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)26);
            command.WriteShort((short)DefaultParams.PulseSyncCommandType.MASTER_SLAVE_MODE);
            command.WriteUShort(mode);
            command.WriteShort(0);
            int retVal = Comm.Execute(command, true);
            if (retVal == 0)
            {
                PulseMasterSlaveMode = mode;
            }
            return retVal;
        }
        public virtual int SetPulseSyncOutput(UInt16 onOff)
        {
            AEBusCmdData command = new AEBusCmdData((byte)26);
            command.WriteShort((short)DefaultParams.PulseSyncCommandType.PULSE_SYNC_OUTPUT);
            command.WriteUShort(onOff);
            command.WriteShort(0);
            return Comm.Execute(command, true);
        }
        public virtual int SetPulseSyncInputDelay(UInt32 delay)
        {
            AEBusCmdData command = new AEBusCmdData((byte)26);
            command.WriteShort((short)DefaultParams.PulseSyncCommandType.PULSE_SYNC_INPUT_DELAY);
            command.WriteUInt(delay);
            return Comm.Execute(command, true);
        }
        // Writes the sub-command and padding as unsigned words rather than signed shorts, which
        // gives the same bytes for these values.
        public virtual int SetPulseSyncOutputMode(UInt16 mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)26);
            command.WriteUShort((ushort)DefaultParams.PulseSyncCommandType.PULSE_SYNC_OUTPUT_MODE);
            command.WriteUShort(mode);
            command.WriteUShort(0);
            return Comm.Execute(command, true);
        }
        #endregion

        #region ISetPointRampingMultiLevelPulsing

        // Command 31 carries five 16-bit words: state, a zero word, mode, up and down, for 10
        // bytes.
        public virtual int SetRampParameters(int state, UInt16 mode, UInt16 up, UInt16 down)
        {
            AEBusCmdData command = new AEBusCmdData((byte)31);
            command.WriteUShort((ushort)state);
            command.WriteUShort(0);
            command.WriteUShort(mode);
            command.WriteUShort(up);
            command.WriteUShort(down);
            return Comm.Execute(command, true);
        }
        #endregion
        #region ICexControl

        // Command 32 takes a type byte, 0 for manual, then the offset as a 16-bit word.
        public virtual int SetCexPhaseOffset(UInt16 PhaseOffset)
        {
            AEBusCmdData command = new AEBusCmdData((byte)32);
            command.WriteByte(0);       //Manual type
            command.WriteUShort(PhaseOffset);   //Offset - 0-359
            return Comm.Execute(command, true);
        }
        #endregion
        #region IArcManagement

        // Command 36 is shared by the three arc timers. Its first byte selects the timer to set: 0
        // for suppression, 1 for initial delay and 2 for setpoint delay. The 16-bit time follows.
        public virtual int SetArcSuppressionTime(UInt16 time)
        {
            AEBusCmdData command = new AEBusCmdData((byte)36);
            command.WriteByte(0);       //SuppressionTime = 0
            command.WriteUShort(time);   
            return Comm.Execute(command, true);
        }
        public virtual int SetArcInitialDelayTime(UInt16 time)
        {
            AEBusCmdData command = new AEBusCmdData((byte)36);
            command.WriteByte(1);       //InitialDelay = 1
            command.WriteUShort(time);   
            return Comm.Execute(command, true);
        }

        public virtual int SetArcSetpointDelayTime(UInt16 time)
        {
            AEBusCmdData command = new AEBusCmdData((byte)36);
            command.WriteByte(2);       //SetpointDelay = 2
            command.WriteUShort(time);       
            return Comm.Execute(command, true);
        }
        #endregion
    }
}
