/*
 * Reads settings and measurements from the device with one request per getter. Each method builds
 * an AEBusCmdData with a command code (0xE4 for the thermistor read, 0xF8 with a SubCommand for
 * the rest), may append a one- or two-byte selector, and hands it to the shared Comm object's
 * Execute. Execute's return code is passed straight back. The reply in ReceivedData is decoded
 * with BitConverter at fixed offsets only when that code is 0, so ref outputs keep the caller's
 * values on failure, while out outputs are zeroed first. The methods share no state besides Comm,
 * and none relies on another having been called first.
 */
using System;
using System.Windows.Forms;

using AECommLibrary;
using VFP.Forms.Configuration;
using VFP.Forms.Technical;
using VFP.Forms.Statistics;

namespace VFP.Devices
{
    partial class Device_7434725_A00 : AEDevice, Forms.Main.Input.IPowerOnOff, Forms.Main.Input.IControlMode, Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        Forms.Main.Input.IRegulationMode, Forms.Main.Input.ISetpointDualLevelPulsing, Forms.Main.Input.ISetpoint, Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, Forms.Main.Readout.IExternalReadbackBias, Forms.Main.Info.IUnitInfo, Forms.Main.Info.IGeneratorReadings,
        Forms.Main.Info.IFaultsWarnings, Forms.Main.Info.IFenneRo, Forms.Main.Info.IProcessStatus, Forms.Main.IBasicViewDualPulsing,
        Forms.Main.IBasicViewStandard, Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasic,
        Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime, Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode,
        Forms.Configuration.Frequency.IIgnitionMode, Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyStep,
        Forms.Configuration.Frequency.IFrequencyStepGain, Forms.Configuration.Frequency.IFrequencyTuningMode,
        Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencySkip, Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, Forms.Configuration.Frequency.IContinuousSweep,
        Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, Forms.Configuration.Frequency.IFastIgnitionTuning,
        Forms.Configuration.Frequency.IFastIgnition, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        Forms.Configuration.Pulsing.IPulsingMode, Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend, Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        Forms.Configuration.Pulsing.ISlaveDualPulsing, Forms.Configuration.Pulsing.IPulsingOutput, Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        Forms.Configuration.Pulsing.IPulseWarningFaultStatus, Forms.Configuration.Pulsing.IPulseMeasurementDelays, Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        Forms.Configuration.Pulsing.IPulsingCapabilities, Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, Forms.Configuration.Pulsing.IPulseModulation, Forms.Configuration.Pulsing.IPulseBoost,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, Forms.Configuration.Limits.IPowerLimits, Forms.Configuration.Network.INetwork,
        Forms.Configuration.Watchdog.IWatchdog, Forms.Configuration.IMD.IIMDControl, Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        Forms.Configuration.SetpointRamping.IRampingMemoryMode, Forms.Configuration.SerialPort.ISerialPort, Forms.Configuration.Recipe.IRecipe,
        Forms.Configuration.IEditRecipeDualPulsingFinalOutput, Forms.Configuration.IEditRecipeDualPulsing, Forms.Configuration.IEditRecipe,
        Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, Forms.Configuration.ArcManagement.IArcConfiguration, Forms.Configuration.ArcManagement.IArcStatus,
        Forms.Configuration.CEX.ICexControl, Forms.Configuration.UserCard.IUserReadbackFilterConfig, Forms.Configuration.UserCard.IUserCardLowScale,
        Forms.Configuration.UserCard.IUserCardConfiguration, Forms.Configuration.ReflectedPower.IReflectedPowerTimer, Forms.Configuration.RTC.IRealTimeClock,
        Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, Forms.Configuration.PIN.IPINReadOnly, Forms.Configuration.PIN.IExtendedPINReadOnly,
        Forms.Configuration.General.ISetpointChangeMaskTime, Forms.Configuration.General.IUnlockedFaultLatchState, Forms.Configuration.SyncTech.ISyncTech,
        Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient, Forms.Technical.PIN.IPINEdit, Forms.Technical.PIN.IExtendedPINEdit,
        Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, Forms.Technical.Fan.IFanOperation4, Forms.Technical.Fan.IFanSpeed4SingleCommand,
        Forms.Technical.Fan.IFanSmokeDetector2, Forms.Technical.Fan.IFanAirFlow, Forms.Technical.LEDPanel.ILEDPanel, Forms.Technical.DCSection.IACLine3Phase,
        Forms.Technical.DCSection.IDCRailVoltage, Forms.Technical.CEX.IPhaseOffsetCalibration, Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        Forms.Technical.CEX.IOutputPhaseCalibrationValue, Forms.Technical.ControlLoop.ILoopOperation, Forms.Technical.ControlLoop.IDACSlider,
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, Forms.Technical.SPIBusADCData.IMainBoostADC, Forms.Technical.SPIBusADCData.IUserCardADC,
        Forms.Technical.SPIBusADCData.IBuckADC, Forms.Technical.SPIBusADCData.IBuckADC25, Forms.Technical.Measurement.IMeasurementData,
        Forms.Technical.Measurement.IMeasurementCorrectionFactors, Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        Forms.Technical.DMA.IRegisterEditorDualPulsing, Forms.Technical.DMA.IDCSectionFPGA, Forms.Technical.Thermistor.IColdplateWaterThermistor,
        Forms.Technical.Thermistor.IBoostThermistor, Forms.Technical.Thermistor.IBuckThermistor, Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,
        Forms.Technical.DCFaultLog.IDCFaultLog, Forms.Technical.UserCard.IUserCardBase, Forms.Technical.UserCard.IOutputLatchData,
        Forms.Technical.UserCard.IInputLatchData, Forms.Technical.UserCard.IUserCardSetpointInput, Forms.Technical.UserCard.IUserCardDCBiasInput,
        Forms.Technical.UserCard.IForwardPowerDAC, Forms.Technical.UserCard.IReflectedPowerDAC, Forms.Technical.UserCard.IDeliveredPowerDAC,
        Forms.EEPROM.IEEPROMDigitalSignature, Forms.EEPROM.IEEPROM, Forms.ConfigFileEditor.IConfigFile, Forms.Logging.ILogging, Forms.Monitor.IMonitor,
        Forms.Statistics.IStatisticsDisplay, Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, Forms.FastDAQ.IFastDAQ,
        Forms.ResetStatistics.IResetStatistics, Forms.SmithChart.ISmithChart, Forms.DataLogging.IDataLogging, Forms.DataLogging.IInternalLoggingWithStatus,
        Forms.DataLogging.IInternalLogging, Forms.DataLogging.ILoggingEvent, Forms.DataLogging.ICommunicationLogging,
        Forms.DataLogging.ICustomerInternalDataLogging, Forms.SweepLog.ISweepLogWithPSync, Forms.SweepLog.ISweepLog, Forms.TuningLog.ITuningLogDualPulsing,
        Forms.TuningLog.ITuningLog, Forms.Configuration.ConfigFile.IDeviceConfig, Forms.AutoRun.IAutoRunDualPulsing, Forms.AutoRun.IAutoRun,
        Forms.EasyButton.IEasyButtonConfigFile, Forms.EasyButton.IEasyButton
    {
        // Maps the selector T to a one-byte payload for command 0xE4: 1 sends 0x0A and 2 sends
        // 0x0B. Any other T returns -1 before anything is sent, so the caller gets a failure code
        // with no bus traffic, and temp keeps its old value.
        public virtual int GetBuckThermistorTemperature(byte T, ref Int16 temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xE4);
            if (T == 1)
            {
                cmdData.WriteByte(0x0A);
            }
            else if (T == 2)
            {
                cmdData.WriteByte(0x0B);
            }
            else
            {
                // Returning here keeps an unsupported selector off the bus. This -1 is the only
                // failure code in this file that is produced locally rather than coming from
                // Comm.Execute.
                return -1;
            }
            // On success the first two reply bytes are read as a signed Int16, so readings below
            // zero come back as negative numbers. On any nonzero ret, temp is not written.
            int ret = Comm.Execute(cmdData, true);

            if (ret == 0)
            {
                temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            }
            return ret;
        }
        
        // The 0xF8 getters below share one shape: set SubCommand, optionally write a selector
        // payload, execute, and decode ReceivedData only when Execute returns 0. This one sends no
        // payload and reads a UInt32 from the first four reply bytes.
        public virtual int GetFrequencyStepMinimum(ref UInt32 min)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x01;
            int ret = Comm.Execute(cmdData, true);
            
            if (ret == 0)
            {
                min = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            }
            return ret;
        }
        
        // Same request as GetFrequencyStepMinimum except for subcommand 0x02. The reply is again
        // decoded as a four-byte unsigned value at offset 0.
        public virtual int GetFrequencyStepMaximum(ref UInt32 max)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x02;
            int ret = Comm.Execute(cmdData, true);
            
            if (ret == 0)
            {
                max = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            }
            return ret;
        }
        
        // Subcommand 0x03 with an empty payload, and the first two reply bytes become the gain.
        // GetStepDownGain differs only in using subcommand 0x04.
        public virtual int GetStepUpGain(ref UInt16 gain)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x03;
            int ret = Comm.Execute(cmdData, true);
            
            if (ret == 0)
            {
                gain = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return ret;
        }
        
        public virtual int GetStepDownGain(ref UInt16 gain)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x04;
            int ret = Comm.Execute(cmdData, true);
            
            if (ret == 0)
            {
                gain = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return ret;
        }

        // This parameterless overload sends no selector. The state overload below uses the same
        // subcommand 0x06 but adds a two-byte selector word.
        public virtual int GetGammaThresholdHigh(ref UInt16 threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x06;
            int ret = Comm.Execute(cmdData, true);

            if (ret == 0)
            {
                threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return ret;
        }

        // Maps state to the selector word: 0 sends 0x02, 1 sends 0x01, and every other value,
        // negatives included, sends 0x03. For example, state = 5 is not rejected and goes out as
        // 0x03. GetGammaThresholdLow(int, ...) and GetTuningStepTime(int, ...) repeat this mapping
        // word for word.
        public virtual int GetGammaThresholdHigh(int state, ref UInt16 threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x06;

            if (state == 0)
            {
                cmdData.WriteUShort(0x02);
            }
            else if (state == 1)
            {
                cmdData.WriteUShort(0x01);
            }
            else
            {
                cmdData.WriteUShort(0x03);
            }
            int ret = Comm.Execute(cmdData, true);
            if (ret == 0)
            {
                threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return ret;
        }

        // Subcommand 0x07 with no payload, decoded the same way as the high threshold.
        public virtual int GetGammaThresholdLow(ref UInt16 threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x07;
            int ret = Comm.Execute(cmdData, true);

            if (ret == 0)
            {
                threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return ret;
        }

        // Same state-to-selector mapping as GetGammaThresholdHigh(int, ...), but on subcommand
        // 0x07.
        public virtual int GetGammaThresholdLow(int state, ref UInt16 threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x07;

            if (state == 0)
            {
                cmdData.WriteUShort(0x02);
            }
            else if (state == 1)
            {
                cmdData.WriteUShort(0x01);
            }
            else
            {
                cmdData.WriteUShort(0x03);
            }
            int ret = Comm.Execute(cmdData, true);
            if (ret == 0)
            {
                threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return ret;
        }
        
        // Subcommand 0x08 with no payload. GetMaxTuningCountPulsing sends the same subcommand with
        // a two-byte payload of 1, so only the presence of that payload tells the two requests
        // apart.
        public virtual int GetMaxTuningCount(ref UInt16 count)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x08;
            int ret = Comm.Execute(cmdData, true);
            
            if (ret == 0)
            {
                count = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return ret;
        }

        public virtual int GetMaxTuningCountPulsing(ref UInt16 count)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x08;
            // Written with WriteShort, a signed 16-bit write. The other two-byte selectors in this
            // file use WriteUShort.
            cmdData.WriteShort(1);
            int ret = Comm.Execute(cmdData, true);

            if (ret == 0)
            {
                count = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return ret;
        }
        
        // Subcommand 0x0F with no payload and a two-byte reply.
        public virtual int GetIgnitionMode(ref UInt16 mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x0F;
            int ret = Comm.Execute(cmdData, true);
            
            if (ret == 0)
            {
                mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return ret;
        }
        
        // Subcommand 0x10 with no payload. The first two reply bytes become LockMode.
        public virtual int GetCexLockMode(ref UInt16 LockMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x10;
            int ret = Comm.Execute(cmdData, true);
            
            if (ret == 0)
            {
                LockMode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return ret;
        }
        
        public virtual int GetScanStepSize(ref UInt32 stepSize)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x11;
            int ret = Comm.Execute(cmdData, true);
            
            if (ret == 0)
            {
                stepSize = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return ret;
        }
        
        // Subcommand 0x14 with no payload, decoded as an unsigned 16-bit value at offset 0.
        public virtual int GetCexOutputMode(ref UInt16 OutputMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x14;
            int ret = Comm.Execute(cmdData, true);
            
            if (ret == 0)
            {
                OutputMode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return ret;
        }
        
        // This parameterless form sends subcommand 0x16 with no payload. The state overload below
        // adds the selector word.
        public virtual int GetTuningStepTime(ref UInt16 time)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x16;
            int ret = Comm.Execute(cmdData, true);
            
            if (ret == 0)
            {
                time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return ret;
        }

        // Uses the 0 → 0x02, 1 → 0x01, otherwise → 0x03 mapping shared with the gamma threshold
        // overloads. For example, state = -1 sends 0x03.
        public virtual int GetTuningStepTime(int state, ref UInt16 time)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x16;

            if (state == 0)
            {
                cmdData.WriteUShort(0x02);
            }
            else if (state == 1)
            {
                cmdData.WriteUShort(0x01);
            }
            else
            {
                cmdData.WriteUShort(0x03);
            }
            int ret = Comm.Execute(cmdData, true);
            if (ret == 0)
            {
                time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return ret;
        }

        // Subcommand 0x17 with no payload and a two-byte unsigned reply.
        public virtual int GetTuningGainDelay(ref UInt16 delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x17;
            int ret = Comm.Execute(cmdData, true);
            
            if (ret == 0)
            {
                delay = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return ret;
        }
        
        // Subcommand 0x2B with no payload. The reply's first two bytes are written into the
        // parameter of the same name.
        public virtual int GetIMDFilterFrequency(ref UInt16 IMDFilterFrequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x2B;
            int ret = Comm.Execute(cmdData, true);
            
            if (ret == 0)
            {
                IMDFilterFrequency = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return ret;
        }

        // Subcommand 0x2C with no payload, read as an unsigned 16-bit value.
        public virtual int GetCEXOutputPhaseOffset(ref UInt16 OutputPhaseOffset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x2C;
            int ret = Comm.Execute(cmdData, true);
            if (ret == 0)
            {
                OutputPhaseOffset = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return ret;
        }

        // Unlike most getters here, the reply is decoded as a signed Int16. Two reply bytes with
        // all bits set come back as -1 rather than 65535.
        public virtual int GetUserPowerCorrectionCoefficient(ref Int16 coeff)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x2D;
            int ret = Comm.Execute(cmdData, true);
            if (ret == 0)
            {
                coeff = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            }
            return ret;
        }

        // Subcommand 0x33 with no payload.
        public virtual int GetFixedFrequencyMemoryMode(ref UInt16 mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x33;
            int ret = Comm.Execute(cmdData, true);
            if (ret == 0)
            {
                mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return ret;
        }
        // GetVariableToFixedTuningMode and GetFixedToVariableTuningMode send the same subcommand
        // 0x34 and differ only in the selector word: 0x0000 here and 0x0001 below. Both decode the
        // same two-byte reply.
        public virtual int GetVariableToFixedTuningMode(ref UInt16 mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x34;
            cmdData.WriteUShort(0x0000);
            int ret = Comm.Execute(cmdData, true);
            if (ret == 0)
            {
                mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return ret;
        }

        public virtual int GetFixedToVariableTuningMode(ref UInt16 mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x34;
            cmdData.WriteUShort(0x0001);
            int ret = Comm.Execute(cmdData, true);
            if (ret == 0)
            {
                mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return ret;
        }

        // Both outputs are out parameters, so they are set to 0 before the request, and a failed
        // call hands back zeros rather than the caller's prior values. The reply packs one byte at
        // offset 0 followed by a four-byte unsigned value at offsets 1 to 4, so it must be at
        // least five bytes long.
        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out uint UserFilterTimeConstant)
        {
            UserReadbackDAC = 0;
            UserFilterTimeConstant = 0;
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x35;
            int ret = Comm.Execute(cmdData, true);
            if (ret == 0)
            {
                UserReadbackDAC = cmdData.ReceivedData[0];
                // Offset 1 is not four-byte aligned. BitConverter reads from any start index, so
                // the packed layout is decoded directly without copying.
                UserFilterTimeConstant = BitConverter.ToUInt32(cmdData.ReceivedData, 1);
            }
            return ret;
        }

        // Sends subcommand 0x36 with selector 0x01 and unpacks fifteen fields from one reply. The
        // layout has the enable word at 0, duty cycle at 2 and frequency at 4, then a state-one
        // block from 8 to 31 and a state-zero block from 32 to 55. Both blocks have the same
        // internal offsets (0, 4, 8, 14, 16, 20), so the reply must be at least 56 bytes. On
        // failure none of the fifteen ref values is touched.
        public virtual int GetDualPulsingControls(ref UInt16 pulsingEnabled, ref UInt16 pulsingDutyCycle, ref UInt32 pulsingFrequency, ref UInt32 stateOneSyncDelay, ref UInt32 stateOneSetpoint,
                                        ref UInt16 stateOneRegulationMode, ref UInt16 stateOneAutoFreqTuning, ref UInt32 stateOneFixedFreq, ref UInt32 stateOneTuningStartFreq,
                                        ref UInt32 stateZeroSyncDelay, ref UInt32 stateZeroSetpoint, ref UInt16 stateZeroRegulationMode, ref UInt16 stateZeroAutoFreqTuning,
                                        ref UInt32 stateZeroFixedFreq, ref UInt32 stateZeroTuningStartFreq)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x36;
            cmdData.WriteUShort(0x01);
            int ret = Comm.Execute(cmdData, true);
            if (ret == 0)
            {
                pulsingEnabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
                pulsingDutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

                pulsingFrequency = BitConverter.ToUInt32(cmdData.ReceivedData, 4);

                stateOneSyncDelay = BitConverter.ToUInt32(cmdData.ReceivedData, 8);
                stateOneSetpoint = BitConverter.ToUInt32(cmdData.ReceivedData, 12);
                stateOneRegulationMode = BitConverter.ToUInt16(cmdData.ReceivedData, 16);

                // Reply bytes 18 to 21 are skipped, so stateOneAutoFreqTuning is read from offset
                // 22, six bytes after the regulation mode rather than two.
                stateOneAutoFreqTuning = BitConverter.ToUInt16(cmdData.ReceivedData, 22);
                stateOneFixedFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 24);
                stateOneTuningStartFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 28);

                stateZeroSyncDelay = BitConverter.ToUInt32(cmdData.ReceivedData, 32);
                stateZeroSetpoint = BitConverter.ToUInt32(cmdData.ReceivedData, 36);
                stateZeroRegulationMode = BitConverter.ToUInt16(cmdData.ReceivedData, 40);
                // Bytes 42 to 45 are skipped here, 24 bytes after the matching gap at 18 to 21 in
                // the state-one block.
                stateZeroAutoFreqTuning = BitConverter.ToUInt16(cmdData.ReceivedData, 46);
                stateZeroFixedFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 48);
                stateZeroTuningStartFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 52);
            }
            return ret;
        }

        // Subcommand 0x37 carries a selector word that picks which value is returned: 0x01 here,
        // 0x02 for the trigger source, 0x03 for the trigger position and 0x04 for the sample rate.
        public virtual int GetFastDAQMemoryType(ref UInt16 type)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x37;
            cmdData.WriteUShort(0x01);
            int ret = Comm.Execute(cmdData, true);
            if (ret == 0)
            {
                type = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return ret;
        }

        public virtual int GetFastDAQTriggerSource(ref UInt16 source)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x37;
            cmdData.WriteUShort(0x02);
            int ret = Comm.Execute(cmdData, true);
            if (ret == 0)
            {
                source = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return ret;
        }

        // Sends the same request as GetFastDAQTriggerSource (selector 0x02) but also decodes a
        // second two-byte value at offset 2. It therefore needs a reply of at least four bytes,
        // where the plain trigger-source getter reads only two.
        public virtual int GetFastDAQThresholdTriggerSource(ref UInt16 source, ref UInt16 threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x37;
            cmdData.WriteUShort(0x02);
            int ret = Comm.Execute(cmdData, true);
            if (ret == 0)
            {
                source = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
                threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            }
            return ret;
        }

        // Selector 0x03 on subcommand 0x37, with a two-byte reply at offset 0.
        public virtual int GetFastDAQTriggerPosition(ref UInt16 position)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x37;
            cmdData.WriteUShort(0x03);
            int ret = Comm.Execute(cmdData, true);
            if (ret == 0)
            {
                position = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return ret;
        }

        // Selector 0x04 returns a four-byte value. This is the only 0x37 reply in this file
        // decoded as UInt32.
        public virtual int GetFastDAQSampleRate(ref UInt32 rate)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x37;
            cmdData.WriteUShort(0x04);
            int ret = Comm.Execute(cmdData, true);
            if (ret == 0)
            {
                rate = BitConverter.ToUInt32(cmdData.ReceivedData,0);
            }
            return ret;
        }

        // Subcommand 0x38 returns one status byte whose five lowest bits become the five flags,
        // and higher bits are ignored. For example, a byte of 0x0A sets armed and dataAvailable to
        // true and the other three to false. This call passes false as Execute's second argument,
        // where every other request here passes true.
        public virtual int GetFastDAQStatus(ref bool acquireData, ref bool armed, ref bool triggered, ref bool dataAvailable, ref bool dataOverflow)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x38;
            int ret = Comm.Execute(cmdData, false);
            if (ret == 0)
            {
                byte b = cmdData.ReceivedData[0];

                acquireData = ((b & 0x01) == 0x01);
                armed = (b & 0x02) == 0x02;
                triggered = (b & 0x04) == 0x04;
                dataAvailable = (b & 0x08) == 0x08;
                dataOverflow = (b & 0x10) == 0x10;
            }
            return ret;
        }

        // Requests one page of captured data by sending channel and then pageNum as two words on
        // subcommand 0x39. The reply holds lastPageNum at offset 2, a byte count at offset 4 and
        // the data from offset 8, and bytes 0–1 and 6–7 are not read. For example, a count word of
        // 512 gives a new 512-byte array copied from reply bytes 8 through 519.
        public virtual int GetFastDAQData(UInt16 channel, UInt16 pageNum, ref byte[] data, ref UInt16 lastPageNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x39;
            cmdData.WriteUShort(channel);
            cmdData.WriteUShort(pageNum);
            int ret = Comm.Execute(cmdData, true);
            if (ret == 0)
            {
                lastPageNum = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
                UInt16 count = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
                // On success data is always replaced with a freshly sized array, so any buffer the
                // caller passed in is dropped, and a count of 0 yields an empty array.
                data = new byte[count];
                Array.Copy(cmdData.ReceivedData, 8, data, 0, count);
            }
            return ret;
        }
        
        // The selector here is a single byte (WriteByte), unlike the two-byte selectors of
        // subcommands 0x36 and 0x37. Both outputs are zeroed first because they are out
        // parameters. state1Time comes first in the reply, at offset 0, and state0Time follows at
        // offset 2.
        public virtual int GetPowerEdgeRampTime(out UInt16 state1Time, out UInt16 state0Time)
        {
            state1Time = 0;
            state0Time = 0;
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x3A;
            cmdData.WriteByte(0x01);

            int ret = Comm.Execute(cmdData, true);

            if (ret == 0)
            {
                state1Time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
                state0Time = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            }
            return ret;
        }

        // Subcommand 0x3C with selector word 0x00 returns a reply whose length is taken from
        // ReceivedDataLength. The reply is copied as raw bytes rather than decoded into fields.
        public virtual int GetStatisticsData(ref byte[] data)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x3C;
            cmdData.WriteUShort(0x00);
            int ret = Comm.Execute(cmdData, true);

            if (ret == 0)
            {
                // The caller's array is reused when it is long enough and replaced otherwise. For
                // example, a 64-byte array and a 100-byte reply give a new 100-byte array, so
                // callers must use the ref value after the call, not their original reference.
                if (data.Length < cmdData.ReceivedDataLength)
                {
                    data = new byte[cmdData.ReceivedDataLength];
                }
                // Copies ReceivedDataLength bytes, so a buffer longer than the reply gets only the
                // received bytes.
                Array.Copy(cmdData.ReceivedData, data, cmdData.ReceivedDataLength);
            }
            return ret;
        }

        // This parameterless overload sends subcommand 0x3E with no payload. Unlike the state
        // overload below, it is not virtual, so a derived device cannot override it.
        public int GetFastIgnitionSweepTime(ref UInt16 CurrentSweepTime)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x3E;
            int ret = Comm.Execute(cmdData, true);

            if (ret == 0)
            {
                CurrentSweepTime = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return ret;
        }

        // Here any state other than 0 sends 0x01, so 1, 2 and -1 all select the same word. That is
        // a two-way mapping, unlike the three-way one used by the gamma threshold and tuning step
        // time overloads.
        public virtual int GetFastIgnitionSweepTime(int state, ref UInt16 CurrentSweepTime)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x3E;

            if (state == 0)
            {
                cmdData.WriteUShort(0x00);
            }
            else
            {
                cmdData.WriteUShort(0x01);
            }

            int ret = Comm.Execute(cmdData, true);

            if (ret == 0)
            {
                CurrentSweepTime = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return ret;
        }

        // Subcommand 0x3F with no payload. Like GetFastIgnitionSweepTime(), it is not virtual.
        public int GetFastIgnitionRampTime(ref UInt16 CurrentRampTime)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x3F;
            int ret = Comm.Execute(cmdData, true);

            if (ret == 0)
            {
                CurrentRampTime = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return ret;
        }

        // Same two-way selector as GetFastIgnitionSweepTime(int, ...): 0 sends 0x00 and every
        // other state sends 0x01. The result of subcommand 0x3F is written into the parameter
        // named CurrentSweepTime.
        public virtual int GetFastIgnitionRampTime(int state, ref UInt16 CurrentSweepTime)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x3F;

            if (state == 0)
            {
                cmdData.WriteUShort(0x00);
            }
            else
            {
                cmdData.WriteUShort(0x01);
            }

            int ret = Comm.Execute(cmdData, true);

            if (ret == 0)
            {
                CurrentSweepTime = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return ret;
        }

        // Mirrors GetPowerEdgeRampTime on subcommand 0x40: a one-byte selector 0x01, zeroed out
        // parameters, and a reply with state1Time at offset 0 and state0Time at offset 2.
        public virtual int GetFrequencyEdgeRampTime(out UInt16 state1Time, out UInt16 state0Time)
        {
            state1Time = 0;
            state0Time = 0;
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x40;
            cmdData.WriteByte(0x01);

            int ret = Comm.Execute(cmdData, true);

            if (ret == 0)
            {
                state1Time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
                state0Time = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            }
            return ret;
        }

        // Subcommand 0x41 with selector word 0x00, where GetMeasuredPulsingParametersRFOutput
        // sends 0x01. Both replies hold a four-byte frequency at offset 0 followed by a two-byte
        // duty cycle at offset 4, so six bytes are needed. The outputs stay at 0 when the call
        // fails.
        public virtual int GetMeasuredPulsingParametersPSyncIn(out UInt32 frequency, out UInt16 dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x41;
            cmdData.WriteUShort(0x00);

            int ret = Comm.Execute(cmdData, true);

            if (ret == 0)
            {
                frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
                dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            }
            return ret;
        }

        // Identical to the PSyncIn variant except for the selector word 0x01, decoded with the
        // same offsets.
        public virtual int GetMeasuredPulsingParametersRFOutput(out UInt32 frequency, out UInt16 dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x41;
            cmdData.WriteUShort(0x01);

            int ret = Comm.Execute(cmdData, true);

            if (ret == 0)
            {
                frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
                dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            }
            return ret;
        }
    }
}
