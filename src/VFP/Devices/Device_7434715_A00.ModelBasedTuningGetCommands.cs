/*
 * Reads device settings and measurements by sending query commands and decoding the replies into
 * the caller's arguments. Every method builds an AEBusCmdData with command 0xF8 and sets a
 * subcommand. Most then append selector bytes or words that pick the parameter and the pulsing
 * state. Each passes the command to Comm.Execute and, on a zero result, decodes fixed offsets of
 * ReceivedData with BitConverter into out or ref arguments. A nonzero result is returned at once
 * and no reply data is read. Several methods share one subcommand and differ only in the selector
 * they write, so the selector must match the value wanted.
 */
using AECommLibrary;
using System;
using VFP.Communication;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;

namespace VFP.Devices
{
    /// <summary>
    /// Class defining part number 7434715, revision A00.
    /// </summary>
    internal partial class Device_7434715_A00 : AEDevice, 
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.IBasicViewDualPulsing,
        VFP.Forms.Main.IBasicViewStandard,

        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustom,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelays,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ISweepParametersGammaAvgMask,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IContinuousSweep,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
        VFP.Forms.Configuration.SyncTech.ISyncTech,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionTimeWindow,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingTimeWindow,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PIN.IExtendedPINEdit,
        VFP.Forms.Technical.ControlLoop.ILoopOperation,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
        VFP.Forms.Technical.SPIBusADCData.IBuckADC,
        VFP.Forms.Technical.SPIBusADCData.IRFControlADC,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
        VFP.Forms.Technical.Thermistor.IBoostThermistor,
        VFP.Forms.Technical.Thermistor.IBuckThermistor,
        VFP.Forms.Technical.Thermistor.IRFControlThermistor,
        VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanAirFlow,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IACLine3Phase,
        VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
        VFP.Forms.Technical.DCSection.IBuckLEM,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
        VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.TuningLog.ITuningLogDualPulsing,
        VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.ConfigFileEditor.IConfigFile,
        VFP.Forms.EasyButton.IEasyButtonConfigFile,
        VFP.Forms.EasyButton.IEasyButton,
        VFP.Forms.AutoRun.IAutoRunDualPulsing,
        VFP.Forms.AutoRun.IAutoRun
    {
        /// <summary>
        /// Get the pulse measurement delays
        /// </summary>
        /// <param name="minimum">Minimum ON time, Tenths of uS</param>
        /// <param name="maximum">Maximum ON time, Tenths of uS</param>
        /// <param name="inflection">Inflection point, Tenths of uS</param>
        /// <returns>Error code from AEBusCmdData execute</returns>
        public virtual int GetPulsingMeasurementDelays(
            out ushort minimum,
            out ushort maximum,
            out ushort inflection)
        {
            // The out values are zeroed first because C# requires out parameters to be assigned on
            // every path, so a failed exchange hands the caller zeros rather than leftover values.
            minimum = 0;
            maximum = 0;
            inflection = 0;

            // No argument data is written for this subcommand; the query is identified by the
            // command and subcommand alone.
            var cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x4D;

            // Comm.Execute sends the request and fills ReceivedData; zero means success, and any
            // other code is passed straight back so the caller can tell a failed read from a real
            // reading.
            var error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            // The reply holds three 16-bit values back to back at offsets 0, 2 and 4, read in the
            // host's byte order by BitConverter. For example, reply bytes 0A 00 64 00 32 00 on a
            // little-endian host give minimum 10, maximum 100 and inflection 50, that is 1.0, 10.0
            // and 5.0 uS in tenths.
            minimum = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            maximum = System.BitConverter.ToUInt16(cmd.ReceivedData, 2);
            inflection = System.BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return error;
        }//_____________________________________________________________________________

        /// <summary>
        /// Get the gamma average mask mode
        /// </summary>
        /// <param name="mode">Mask Mode (Off, Soft, Hard)</param>
        /// <returns>Error code from AEBusCmdData execute</returns>
        public virtual int GetGammaAverageMaskMode(ref ushort mode)
        {
            // Unlike the out-based getters, mode is a ref argument and is not touched before the
            // exchange, so on a nonzero error the caller's prior value is left as it was. The same
            // holds for every ref getter below.
            var cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x51;

            var error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            // Only the first two bytes of the reply are decoded, and the numeric mode is handed
            // back raw with no mapping to the Off, Soft and Hard names.
            mode = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }//_____________________________________________________________________________

        /// <summary>
        /// Get the statistics acquisition mode
        /// </summary>
        /// <param name="mode">Acquisition mode</param>
        /// <returns>Error code from AEBusCmdData execute</returns>
        public virtual int GetStatisticsAcquisitionMode(ref ushort mode)
        {
            // Same shape as the gamma mask query, using subcommand 0x56 with no argument; the mode
            // comes back raw from the first 16 bits.
            var cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x56;

            var error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            mode = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }//_____________________________________________________________________________

        /// <summary>
        /// Get pulse boost time
        /// </summary>
        /// <param name="time">Times in uS</param>
        /// <returns>Error code from AEBusCmdData execute</returns>
        public virtual int GetPulseBoostTime(ref ushort time)
        {
            var cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x57;
            // Subcommand 0x57 is shared with GetPulseBoostVoltage; this 16-bit selector picks the
            // value, 0 for the boost time here and 1 for the voltage.
            cmd.WriteUShort(0);

            var error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            time = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }//_____________________________________________________________________________

        /// <summary>
        /// Get pulse boost voltage
        /// </summary>
        /// <param name="voltage">Voltage in V</param>
        /// <returns>Error code from AEBusCmdData execute</returns>
        public virtual int GetPulseBoostVoltage(ref ushort voltage)
        {
            var cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x57;
            // Selector 1 on subcommand 0x57 asks for the boost voltage; writing 0 instead would
            // return the boost time in the same 16-bit slot with no error to reveal the mix-up.
            cmd.WriteUShort(1);

            var error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            voltage = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }//_____________________________________________________________________________

        /// <summary>
        /// Get the model based tuning mode
        /// </summary>
        /// <param name="state">0: State 0, 1: Off State</param>
        /// <param name="mode">Model based tuning mode</param>
        /// <returns>Error code from AEBusCmdData execute</returns>
        public virtual int GetModelBasedTuningMode(int state, ref uint mode)
        {
            var cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x59;
            // Subcommand 0x59 takes two bytes: a parameter selector first, then a state byte. The
            // methods below use selector 0 for tuning mode, 1 reference angle, 2 loop coefficient,
            // 3 detune angle, 4 initial gamma threshold, 10 reference point, 11 real reference and
            // 12 imaginary reference.
            cmd.WriteByte(0);

            // State 0 is sent as byte 2 and any other state, not only 1, as byte 0. So a call with
            // state 0 writes the bytes 00 02 and a call with state 1 writes 00 00.
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }

            var error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            // The mode is a 32-bit unsigned value at offset 0, so the reply must hold at least
            // four bytes for the read to succeed.
            mode = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return error;
        }//_____________________________________________________________________________

        /// <summary>
        /// Get the model based reference angle
        /// </summary>
        /// <param name="state">0: State 0, 1: Off State</param>
        /// <param name="angle">Reference angle in degrees</param>
        /// <returns>Error code from AEBusCmdData execute</returns>
        public virtual int GetModelBasedReferenceAngle(int state, ref uint angle)
        {
            var cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x59;
            // Selector 1 picks the reference angle; the state byte that follows uses the same
            // mapping, state 0 to 2 and anything else to 0.
            cmd.WriteByte(1);

            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }

            var error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            // Read as an unsigned 32-bit value, unlike the detune angle below, which is decoded
            // signed.
            angle = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return error;
        }//_____________________________________________________________________________

        /// <summary>
        /// Get the model based loop coefficient
        /// </summary>
        /// <param name="state">0: State 0, 1: Off State</param>
        /// <param name="coefficient">Model based loop coefficient</param>
        /// <returns>Error code from AEBusCmdData execute</returns>
        public virtual int GetModelBasedLoopCoefficient(int state, ref uint coefficient)
        {
            var cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x59;
            // Selector 2 picks the loop coefficient; since 2 is also the byte sent for state 0,
            // the pair written for state 0 is 02 02 and for any other state 02 00.
            cmd.WriteByte(2);
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }

            var error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            // Returned as the raw 32-bit integer from offset 0 with no scaling applied.
            coefficient = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return error;
        }//_____________________________________________________________________________

        /// <summary>
        /// Get the model based detune angle
        /// </summary>
        /// <param name="state">0: State 0, 1: Off State</param>
        /// <param name="angle">Detune angle in degrees</param>
        /// <returns>Error code from AEBusCmdData execute</returns>
        public virtual int GetModelBasedDetuneAngle(int state, ref int angle)
        {
            var cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x59;
            // Selector 3 picks the detune angle; the state byte follows with the usual mapping.
            cmd.WriteByte(3);
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }

            var error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            // ToInt32 keeps the sign, so reply bytes FF FF FF FF on a little-endian host give -1
            // rather than 4294967295, a value the int ref parameter can hold.
            angle = System.BitConverter.ToInt32(cmd.ReceivedData, 0);

            return error;
        }//_____________________________________________________________________________

        /// <summary>
        /// Get the model based initial gamma threshold
        /// </summary>
        /// <param name="state">0: State 0, 1: Off State</param>
        /// <param name="threshold">Initial gamma threshold</param>
        /// <returns>Error code from AEBusCmdData execute</returns>
        public virtual int GetModelBasedInitialGammaThreshold(int state, ref uint threshold)
        {
            var cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x59;
            // Selector 4 picks the initial gamma threshold; selectors 5 to 9 of subcommand 0x59
            // are not used by any method in this file.
            cmd.WriteByte(4);
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }

            var error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            // Raw unsigned 32-bit threshold taken from offset 0 of the reply.
            threshold = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return error;
        }//_____________________________________________________________________________

        /// <summary>
        /// Get the gamma reference point
        /// </summary>
        /// <param name="state">0: State 0, 1: Off State</param>
        /// <param name="point">0: Last 1: Absolute 2: Average</param>
        /// <returns>Error code from AEBusCmdData execute</returns>
        public virtual int GetGammaReferencePoint(int state, ref uint point)
        {
            var cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x59;
            // Selector 10 picks the gamma reference point, followed by the mapped state byte.
            cmd.WriteByte(10);
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }

            var error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            // The point code comes back as a 32-bit value even though the documented choices are
            // 0, 1 and 2; it is passed on without any range check.
            point = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return error;
        }//_____________________________________________________________________________

        /// <summary>
        /// Get the gamma real reference
        /// </summary>
        /// <param name="state">0: State 0, 1: Off State</param>
        /// <param name="reference">Real component of gamma tuning reference</param>
        /// <returns>Error code from AEBusCmdData execute</returns>
        public virtual int GetGammaReferenceReal(int state, ref int reference)
        {
            var cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x59;
            // Selectors 11 and 12 read the real and imaginary parts of the gamma tuning reference
            // in separate exchanges, so a caller needing the whole reference must make both calls
            // with the same state.
            cmd.WriteByte(11);
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }

            var error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            // Read signed so a negative real component survives the decode.
            reference = System.BitConverter.ToInt32(cmd.ReceivedData, 0);

            return error;
        }//_____________________________________________________________________________

        /// <summary>
        /// Get the gamma imaginary reference
        /// </summary>
        /// <param name="state">0: State 0, 1: Off State</param>
        /// <param name="reference">Imaginary component of gamma tuning reference</param>
        /// <returns>Error code from AEBusCmdData execute</returns>
        public virtual int GetGammaReferenceImaginary(int state, ref int reference)
        {
            var cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x59;
            // Selector 12 picks the imaginary part; apart from this byte the request matches
            // GetGammaReferenceReal.
            cmd.WriteByte(12);
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }

            var error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            // Decoded signed from offset 0 of its own reply, exactly like the real part.
            reference = System.BitConverter.ToInt32(cmd.ReceivedData, 0);

            return error;
        }//_____________________________________________________________________________

        /// <summary>
        /// Get the fixed frequency ramp time
        /// </summary>
        /// <param name="state">0: State 0, 1: Off State</param>
        /// <param name="time">Time in mS</param>
        /// <returns>Error code from AEBusCmdData execute</returns>
        public virtual int GetFixedFrequencyRampTime(int state, ref ushort time)
        {
            var cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x5D;
            // Subcommand 0x5D takes the state as a signed 16-bit word, 0 for state 0 and 1 for any
            // other value, which differs from the 0x59 byte mapping where state 0 becomes 2.
            if (state == 0)
            {
                cmd.WriteShort(0);
            }
            else
            {
                cmd.WriteShort(1);
            }

            var error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            time = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }//_____________________________________________________________________________

        /// <summary>
        /// Get the requested tuning mask time
        /// </summary>
        /// <param name="state">0: State 0, 1: Off State</param>
        /// <param name="maskTime">Mask time in uS</param>
        /// <returns>Error code from AEBusCmdData execute</returns>
        public virtual int GetRequestedTuningMaskTime(int state, ref ushort maskTime)
        {
            var cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x5E;
            // Subcommand 0x5E folds two choices into one 16-bit selector: 0 and 2 ask for the
            // requested mask time of state 0 and the other state, while 1 and 3, used by
            // GetActualTuningMaskTime, ask for the actual mask time. So state 1 sends 2 here.
            if (state == 0)
            {
                cmd.WriteShort(0);
            }
            else
            {
                cmd.WriteShort(2);
            }

            var error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            maskTime = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }//_____________________________________________________________________________

        /// <summary>
        /// Get the actual tuning mask time
        /// </summary>
        /// <param name="state">0: State 0, 1: Off State</param>
        /// <param name="maskTime">Mask time in uS</param>
        /// <returns>Error code from AEBusCmdData execute</returns>
        public virtual int GetActualTuningMaskTime(int state, ref ushort maskTime)
        {
            var cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x5E;
            if (state == 0)
            {
                // Selector 1 for state 0 and 3 otherwise pick the actual mask time; for one state
                // the requested and actual selectors differ by 1, for example state 1 gives 3 here
                // and 2 in GetRequestedTuningMaskTime.
                cmd.WriteShort(1);
            }
            else
            {
                cmd.WriteShort(3);
            }

            var error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            maskTime = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }//_____________________________________________________________________________

        /// <summary>
        /// Get configurable ignition parameters
        /// </summary>
        /// <param name="state">0: State 0, 1: Off State</param>
        /// <param name="stepDirection">0: Lower 1: Raise</param>
        /// <param name="detectionThreshold">Threshold</param>
        /// <param name="stepSize">Step size in Hz</param>
        /// <param name="startFrequency">Start frequency</param>
        /// <returns>Error code from AEBusCmdData execute</returns>
        public virtual int GetConfigurableIgnitionParameters(int state, ref ushort stepDirection, ref ushort detectionThreshold, ref uint stepSize, ref uint startFrequency)
        {
            var cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x6F;
            // Subcommand 0x6F takes the state as a signed 16-bit word, 0 for state 0 and 1 for any
            // other value.
            if (state == 0)
            {
                cmd.WriteShort(0);
            }
            else
            {
                cmd.WriteShort(1);
            }

            var error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            // The first four bytes are two 16-bit fields, step direction at offset 0 and detection
            // threshold at offset 2; both are returned raw.
            stepDirection = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            detectionThreshold = System.BitConverter.ToUInt16(cmd.ReceivedData, 2);
            // Step size is a 32-bit value at offsets 4 to 7, so the reply must be at least 12
            // bytes for this and the next read to succeed.
            stepSize = System.BitConverter.ToUInt32(cmd.ReceivedData, 4);
            startFrequency = System.BitConverter.ToUInt32(cmd.ReceivedData, 8);

            return error;
        }//_____________________________________________________________________________

        /// <summary>
        /// Get the setpoint change mask time
        /// </summary>
        /// <param name="time">Setpoint change mask time in uS</param>
        /// <returns>Error code from AEBusCmdData execute</returns>
        public virtual int GetSetpointChangeMaskTime(ref ushort time)
        {
            var cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x75;
            // Selector 1 on subcommand 0x75 picks the setpoint change mask time; no other selector
            // of 0x75 is used in this file.
            cmd.WriteUShort(1);

            var error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            time = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }//_____________________________________________________________________________

        /// <summary>
        /// Get the pulsing ramp time
        /// </summary>
        /// <param name="time">Ramp time (mS)</param>
        /// <returns>Error code from AEBusCmdData execute</returns>
        public virtual int GetPulsingRampTime(ref ushort time)
        {
            var cmd = new AEBusCmdData(0xF8);
            // This query sends no argument and reads back a single 16-bit ramp time.
            cmd.SubCommand = 0x7E;

            var error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            time = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }//_____________________________________________________________________________

        /// <summary>
        /// Get the pulse frequency and duty cycle combo
        /// </summary>
        /// <param name="frequency">Frequency (Hz)</param>
        /// <param name="duty">Duty (%)</param>
        /// <returns>Error code from AEBusCmdData execute</returns>
        public virtual int GetPulseFrequencyDutyCycleCombo(ref uint frequency, ref ushort duty)
        {
            var cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x7F;

            var error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            // The reply packs a 32-bit frequency at offsets 0 to 3 followed by a 16-bit duty at
            // offsets 4 and 5, so at least six bytes are needed. For example, bytes 10 27 00 00 32
            // 00 on a little-endian host give 10000 Hz and 50 percent.
            frequency = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            duty = System.BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return error;
        }//_____________________________________________________________________________

        /// <summary>
        /// Get the fast ignition mode
        /// </summary>
        /// <param name="state">0: State 0, 1: Off State</param>
        /// <param name="mode">0: Output Off 1: Closed Loop 2: Open Loop 3: Multi-Step 4: Configurable</param>
        /// <returns>Error code from AEBusCmdData execute</returns>
        public virtual int GetStateFastIgnitionMode(int state, ref ushort mode)
        {
            var cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x88;
            // Subcommand 0x88 takes the state as an unsigned 16-bit word, 0 for state 0 and 1
            // otherwise; the mode is returned raw and not checked against the documented 0 to 4
            // range.
            if (state == 0)
            {
                cmd.WriteUShort(0);
            }
            else
            {
                cmd.WriteUShort(1);
            }

            var error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            mode = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }//_____________________________________________________________________________

        /// <summary>
        /// Get the continuous sweep enabled status
        /// </summary>
        /// <param name="enabled">0: Continuous sweep disabled 1: Continuous sweep enabled</param>
        /// <returns>Error code from AEBusCmdData execute</returns>
        public virtual int GetContinuousSweepEnabled(ref ushort enabled)
        {
            var cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x8A;

            var error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            // The flag stays a 16-bit number rather than a bool, so whatever value the device
            // sends is passed through unchanged.
            enabled = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }//_____________________________________________________________________________

        /// <summary>
        /// Get configuration checksum data
        /// </summary>
        /// <param name="checkSum">Check sum</param>
        /// <returns>Error code from AEBusCmdData execute</returns>
        public virtual int GetConfigCheckSum(ref byte[] checkSum)
        {
            // The ref array is replaced with a new 16-byte array when its length is not 16, so the
            // caller's variable may point at a different array after the call even if the exchange
            // then fails.
            if (checkSum.Length != 16)
            {
                checkSum = new byte[16];
            }
            var cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0xE3;
            cmd.WriteUShort(0);   // Get expected from config file

            var error = Comm.Execute(cmd, true);
            if (error != 0)
                return error;

            // Array.Copy copies ReceivedDataLength bytes from the start of the reply. A reply
            // shorter than 16 bytes leaves the remaining bytes as they were: zero in a freshly
            // allocated array, or earlier contents in one the caller reused.
            Array.Copy(cmd.ReceivedData, checkSum, cmd.ReceivedDataLength);

            return error;
        }//_____________________________________________________________________________

        /// <summary>
        /// Get auto data enabled
        /// </summary>
        /// <param name="enabled">Auto data enabled</param>
        /// <returns>Error code from AEBusCmdData execute</returns>
        public virtual int GetSyncTechAutoDataEnabled(out bool enabled)
        {
            // Set false up front so a failed exchange reports the feature as disabled.
            enabled = false;

            var cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x12E;
            // Subcommand 0x12E is shared by the three sync tech getters; the 16-bit selector 1, 2
            // or 3 chooses auto data enabled, auto data address or cable termination.
            cmd.WriteUShort(1);

            var error = Comm.Execute(cmd, true);
            if (error != 0)
                return error;

            // Only the first reply byte is read; Convert.ToBoolean maps 0 to false and any other
            // byte, such as 0x01 or 0x02, to true.
            enabled = Convert.ToBoolean(cmd.ReceivedData[0]);

            return error;
        }//_____________________________________________________________________________

        /// <summary>
        /// Get auto data address
        /// </summary>
        /// <param name="address">Address</param>
        /// <returns>Error code from AEBusCmdData execute</returns>
        public virtual int GetSyncTechAutoDataAddress(out ushort address)
        {
            address = 0;

            var cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x12E;
            cmd.WriteUShort(2);

            var error = Comm.Execute(cmd, true);
            if (error != 0)
                return error;

            // The address is the first 16 bits of the reply; it stays at the zero assigned above
            // when the exchange fails.
            address = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }//_____________________________________________________________________________

        /// <summary>
        /// Get cable termination
        /// </summary>
        /// <param name="on">Cable termination on</param>
        /// <returns>Error code from AEBusCmdData execute</returns>
        public virtual int GetSyncTechCableTermination(out bool on)
        {
            on = false;

            var cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x12E;
            cmd.WriteUShort(3);

            var error = Comm.Execute(cmd, true);
            if (error != 0)
                return error;

            // As with the auto data flag, only byte 0 is tested, and any nonzero value reports the
            // termination as on.
            on = Convert.ToBoolean(cmd.ReceivedData[0]);

            return error;
        }//_____________________________________________________________________________

    } // End class Device_7434715_A00
}
