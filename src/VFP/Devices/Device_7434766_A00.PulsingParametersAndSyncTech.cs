/*
 * Reads settings, measurements and logs from the device over the AE bus. Nearly every method
 * builds a command-248 request, sets a subcommand number and sometimes writes selector words, then
 * runs it through Comm.Execute. A zero status means success, and the method then decodes the reply
 * with BitConverter at fixed offsets. A nonzero status is returned unchanged, leaving ref outputs
 * as the caller passed them and out outputs at the defaults set first. The data-log and fault-log
 * readers page through multi-packet replies, join the payloads into one byte list and split it
 * into entries. The methods share no state except Comm, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms.Main;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.DataLogging;
using VFP.Forms.FastDAQ;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Configuration.Limits;

namespace VFP.Devices
{
    partial class Device_7434766_A00 : AEDevice,
        Forms.Main.Input.IPowerOnOff, Forms.Main.Input.IControlMode, Forms.Main.Input.ISetpointDualLevelPulsing, Forms.Main.Input.ISetpoint, Forms.Main.Input.IRegulationModeMultiLevelPulsing, Forms.Main.Input.IRegulationMode,
        Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, Forms.Main.Readout.IPowerReadoutSingleDualPulsing, Forms.Main.Readout.IExternalReadbackBias,
        Forms.Main.Info.IUnitInfo, Forms.Main.Info.IGeneratorReadings, Forms.Main.Info.IFenneRo, Forms.Main.Info.IProcessStatus, Forms.Main.Info.IFaultsWarnings,
        Forms.Main.IBasicViewDualPulsing, Forms.Main.IBasicViewStandard,
        Forms.Configuration.Watchdog.IWatchdog, Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, Forms.Configuration.Limits.IPowerLimits, Forms.Configuration.Network.INetwork,
        Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasic, Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime, Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode, Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, Forms.Configuration.Frequency.IIgnitionMode, Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyStep, Forms.Configuration.Frequency.IFrequencyStepGain, Forms.Configuration.Frequency.IFrequencyTuningMode, Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencySkip, Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, Forms.Configuration.Frequency.IContinuousSweep, Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing, Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, Forms.Configuration.Frequency.IFastIgnitionTuning, Forms.Configuration.Frequency.IFastIgnition, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        Forms.Configuration.Pulsing.IPulsingMode, Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend, Forms.Configuration.Pulsing.ISyncDelayDualPulsing, Forms.Configuration.Pulsing.ISlaveDualPulsing, Forms.Configuration.Pulsing.IPulsingOutput, Forms.Configuration.Pulsing.IPulseSyncOutputDelay3, Forms.Configuration.Pulsing.IPulseSyncOutputDelay1, Forms.Configuration.Pulsing.IPulsingRamp, Forms.Configuration.Pulsing.IPulseWarningErrorThresholdPSyncBurst, Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, Forms.Configuration.Pulsing.IPulseWarningFaultStatus, Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, Forms.Configuration.Pulsing.IMeasuredPulsingParameters, Forms.Configuration.Pulsing.IPulseWarningFaultStatusPsyncBurst, Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode, Forms.Configuration.Pulsing.IPulsingCapabilities, Forms.Configuration.Pulsing.IPSyncExpectedParameters, Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, Forms.Configuration.Pulsing.IPulseModulation, Forms.Configuration.Pulsing.IPulseBoost,
        Forms.Configuration.PIN.IPINReadOnly, Forms.Configuration.PIN.IExtendedPINReadOnly,
        Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode, Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        Forms.Configuration.SerialPort.ISerialPort, Forms.Configuration.AutoStability.IAutoStabilityExtendedMinusDAC, Forms.Configuration.AutoStability.IAutoStability, Forms.Configuration.Recipe.IRecipe,
        Forms.Configuration.IEditRecipeDualPulsingFinalOutput, Forms.Configuration.IEditRecipeDualPulsing, Forms.Configuration.IEditRecipe, Forms.Configuration.IMD.IIMDControl,
        Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, Forms.Configuration.ArcManagement.IArcConfiguration, Forms.Configuration.ArcManagement.IArcStatus, Forms.Configuration.ArcManagement.IArcConfigurationCustomExtendedBeforeFault, Forms.Configuration.ArcManagement.IArcConfigurationCustomExtended, Forms.Configuration.ArcManagement.IArcConfigurationCustom, Forms.Configuration.ArcManagement.IArcStatusCumulativeBeforeFault, Forms.Configuration.ArcManagement.IArcStatusCumulativeOnly,
        Forms.Configuration.RTC.IRealTimeClock, Forms.Configuration.UserCard.IUserReadbackFilterConfig, Forms.Configuration.UserCard.IUserCardLowScale, Forms.Configuration.ReflectedPower.IReflectedPowerTimer, Forms.Configuration.CEX.ICexControl, Forms.Configuration.ConfigFile.IDeviceConfig,
        Forms.Configuration.General.IUnlockedFaultLatchState, Forms.Configuration.General.ISetpointConfigDualPulsingControl, Forms.Configuration.General.IStateControlMethodOverride,
        Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime, Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient, Forms.Configuration.SyncTech.ISyncTech,
        Forms.Logging.ILogging, Forms.SmithChart.ISmithChart, Forms.Monitor.IMonitor, Forms.DataLogging.ICustomerInternalDataLogging,
        Forms.Statistics.IStatisticsDisplay, Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        Forms.FastDAQ.IFastDAQThresholdTriggersDebug, Forms.FastDAQ.IFastDAQThresholdTriggers, Forms.FastDAQ.IFastDAQ,
        Forms.Technical.PIN.IPINEdit, Forms.Technical.PIN.IExtendedPINEdit,
        Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, Forms.Technical.ControlLoop.IDACSlider,
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, Forms.Technical.SPIBusADCData.IUserCardADC, Forms.Technical.SPIBusADCData.IDCSectionADC2, Forms.Technical.SPIBusADCData.IDCSectionADC1, Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
        Forms.Technical.Measurement.IMeasurementData, Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, Forms.Technical.MaskedFaults.IMaskedFaultsNV, Forms.Technical.DMA.IRegisterEditorDualPulsing,
        Forms.Technical.UserCard.IUserCardBase, Forms.Technical.UserCard.IUserCardSetpointInput, Forms.Technical.UserCard.IUserCardDCBiasInput, Forms.Technical.UserCard.IForwardPowerDAC, Forms.Technical.UserCard.IReflectedPowerDAC, Forms.Technical.UserCard.IDeliveredPowerDAC, Forms.Technical.UserCard.IOutputLatchData, Forms.Technical.UserCard.IInputLatchData,
        Forms.Technical.Thermistor.IColdplateWaterThermistor, Forms.Technical.Thermistor.IRFControlThermistor, Forms.Technical.Thermistor.IAmbientControlThermistor,
        Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, Forms.Technical.Fan.IFanSpeed4SingleCommand, Forms.Technical.Fan.IFanOperation4, Forms.Technical.LEDPanel.ILEDPanel,
        Forms.Technical.DCSection.IDCVoltageOffsetCalibration, Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        Forms.Technical.CEX.IPhaseOffsetCalibration, Forms.Technical.CEX.IOutputAmplitudeScaleFactor, Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,
        Forms.EEPROM.IEEPROMDigitalSignature, Forms.EEPROM.IEEPROM, Forms.ConfigFileEditor.IConfigFile,
        Forms.TuningLog.ITuningLogDualPulsing, Forms.TuningLog.ITuningLog, Forms.SweepLog.ISweepLog, Forms.ResetStatistics.IResetStatistics,
        Forms.DataLogging.IInternalLoggingWithStatus, Forms.DataLogging.IInternalLogging, Forms.DataLogging.ILoggingEvent, Forms.DataLogging.ICommunicationLogging, Forms.DataLogging.IDataLogging,
        Forms.AutoRun.IAutoRunDualPulsing, Forms.AutoRun.IAutoRun, Forms.EasyButton.IEasyButtonConfigFile, Forms.EasyButton.IEasyButton
    {
        // Sends byte 12 and then a second byte: 2 when state is 0 and 0 for any other state. The
        // second byte is therefore not the state number itself. On success the first four reply
        // bytes are read as a signed Int32.
        public virtual int GetGammaReferenceImaginary(int state, ref int reference)
        {
            // Command 248 is the shared query command, SubCommand picks the value, and any bytes
            // written afterwards select a variant of it.
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte) 248);
            aeBusCmdData.SubCommand = 89;
            aeBusCmdData.WriteByte((byte) 12);
            if (state == 0)
            {
                aeBusCmdData.WriteByte((byte) 2);
            }
            else
            {
                aeBusCmdData.WriteByte((byte) 0);
            }
            int num = this.Comm.Execute(aeBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            // Reached only when Execute returned 0, so reference keeps the caller's value on
            // failure.
            reference = BitConverter.ToInt32(aeBusCmdData.ReceivedData, 0);
            return num;
        }

        // Takes no state and always sends selector word 1. This matches the state overload below
        // for any nonzero state.
        public virtual int GetFixedFrequencyRampTime(ref ushort time)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte) 248);
            aeBusCmdData.SubCommand = 93;
            aeBusCmdData.WriteShort(1);
            int num = this.Comm.Execute(aeBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            time = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);
            return num;
        }

        // Only state 0 is distinguished: 0 sends word 0, and every other value (1, 2, -1, …) sends
        // word 1 and reads the same ramp time.
        public virtual int GetFixedFrequencyRampTime(int state, ref ushort time)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte) 248);
            aeBusCmdData.SubCommand = 93;
            if (state == 0)
            {
                aeBusCmdData.WriteShort(0);
            }
            else
            {
                aeBusCmdData.WriteShort(1);
            }
            int num = this.Comm.Execute(aeBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            time = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);
            return num;
        }

        // Subcommand 94 carries both the state and the requested/actual choice in one selector.
        // Requested uses 0 for state 0 and 2 otherwise, while GetActualTuningMaskTime uses 1 and
        // 3. For example, state 1 requested sends 2 and state 1 actual sends 3.
        public virtual int GetRequestedTuningMaskTime(int state, ref ushort maskTime)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte) 248);
            aeBusCmdData.SubCommand = 94;
            if (state == 0)
            {
                aeBusCmdData.WriteShort(0);
            }
            else
            {
                aeBusCmdData.WriteShort(2);
            }
            int num = this.Comm.Execute(aeBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            maskTime = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);
            return num;
        }

        // The actual-value counterpart of GetRequestedTuningMaskTime, using selectors 1 (state 0)
        // and 3 (any other state) under the same subcommand 94.
        public virtual int GetActualTuningMaskTime(int state, ref ushort maskTime)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte) 248);
            aeBusCmdData.SubCommand = 94;
            if (state == 0)
            {
                aeBusCmdData.WriteShort(1);
            }
            else
            {
                aeBusCmdData.WriteShort(3);
            }
            int num = this.Comm.Execute(aeBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            maskTime = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);
            return num;
        }

        // State 0 sends word 0 and any other state sends 1. The reply holds two UInt16 values at
        // offsets 0 and 2, then two UInt32 values at offsets 4 and 8, so decoding reads 12 bytes.
        // All four outputs are assigned only on success.
        public virtual int GetConfigurableIgnitionParameters(int state, ref ushort stepDirection, ref ushort detectionThreshold, ref uint stepSize, ref uint startFrequency)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte) 248);
            aeBusCmdData.SubCommand = 111;
            if (state == 0)
            {
                aeBusCmdData.WriteShort(0);
            }
            else
            {
                aeBusCmdData.WriteShort(1);
            }
            int num = this.Comm.Execute(aeBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            stepDirection = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);
            detectionThreshold = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 2);
            stepSize = BitConverter.ToUInt32(aeBusCmdData.ReceivedData, 4);
            startFrequency = BitConverter.ToUInt32(aeBusCmdData.ReceivedData, 8);
            return num;
        }

        // Sends no selector bytes; the reply's first two bytes are the mode.
        public virtual int GetTuningDelayMode(ref ushort mode)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte) 248);
            aeBusCmdData.SubCommand = 112;
            int num = this.Comm.Execute(aeBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            mode = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);
            return num;
        }

        // frequency is zeroed first, so a caller that ignores the status still sees 0 on failure.
        // Subcommand 114 with selector 1 returns a UInt32 frequency; GetPulsingModulationDutyCycle
        // uses selector 2 of the same subcommand.
        public virtual int GetPulsingModulationFrequency(out uint frequency)
        {
            frequency = 0U;
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte) 248);
            aeBusCmdData.SubCommand = 114;
            aeBusCmdData.WriteUShort((ushort) 1);
            int num = this.Comm.Execute(aeBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            frequency = BitConverter.ToUInt32(aeBusCmdData.ReceivedData, 0);
            return num;
        }

        // Selector 2 of subcommand 114 returns a two-byte duty cycle, which is 0 if the exchange
        // fails.
        public virtual int GetPulsingModulationDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte) 248);
            aeBusCmdData.SubCommand = 114;
            aeBusCmdData.WriteUShort((ushort) 2);
            int num = this.Comm.Execute(aeBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            dutyCycle = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);
            return num;
        }

        // Subcommand 117 with selector 1. time is left unchanged if Execute fails.
        public virtual int GetSetpointChangeMaskTime(ref ushort time)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte) 248);
            aeBusCmdData.SubCommand = 117;
            aeBusCmdData.WriteUShort((ushort) 1);
            int num = this.Comm.Execute(aeBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            time = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);
            return num;
        }

        // Forwards to the customer variant, so both names send subcommand 120 with selector 0 and
        // return the same mode.
        public virtual int GetInternalLoggingCaptureMode(ref uint mode)
        {
            return GetInternalDataLoggingCaptureModeCustomer(ref mode);
        }

        // Subcommand 120 groups the logging queries by selector: 0 is capture mode, 1 is time base
        // and 10 is the status byte. Modes and time bases are read as four-byte values.
        public virtual int GetInternalDataLoggingCaptureModeCustomer(ref uint mode)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)248);
            aeBusCmdData.SubCommand = 120;
            aeBusCmdData.WriteUShort(0);
            int num = Comm.Execute(aeBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            mode = BitConverter.ToUInt32(aeBusCmdData.ReceivedData, 0);
            return num;
        }

        // Selector 1 under subcommand 120 returns the time base as a UInt32 at offset 0.
        public virtual int GetInternalDataLoggingTimeBaseCustomer(ref uint timeBase)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)248);
            aeBusCmdData.SubCommand = 120;
            aeBusCmdData.WriteUShort(1);
            int num = Comm.Execute(aeBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            timeBase = BitConverter.ToUInt32(aeBusCmdData.ReceivedData, 0);
            return num;
        }

        // Selector 10 returns one status byte, and its low four bits are decoded separately. For
        // example, byte 0x05 sets enabled and triggered to true and armed and dataAvailable to
        // false. Bits above 0x08 are ignored.
        public virtual int GetDataLoggingStatus(ref bool enabled, ref bool armed, ref bool triggered, ref bool dataAvailable)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)248);
            aeBusCmdData.SubCommand = (byte)120;
            aeBusCmdData.WriteUShort((ushort)10);
            int num = Comm.Execute(aeBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            byte b = aeBusCmdData.ReceivedData[0];
            enabled = (b & 1) == 1;
            armed = (b & 2) == 2;
            triggered = (b & 4) == 4;
            dataAvailable = (b & 8) == 8;
            return num;
        }

        // Reads the log one page at a time, with num as the page index starting at 0. If any page
        // fails, that status is returned and logEntries stays empty because it was cleared first.
        public virtual int GetInternalDataLogContentsCustomer(ref List<DataLogEntry> logEntries)
        {
            ushort num = 0;  
            logEntries.Clear();
            List<byte> list = new List<byte>();
            ushort num2;
            do
            {
                AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)248);
                aeBusCmdData.SubCommand = 121;
                aeBusCmdData.WriteUShort(0);
                aeBusCmdData.WriteUShort(num);
                int num3 = this.Comm.Execute(aeBusCmdData, true);
                if (num3 != 0)
                {
                    return num3;
                }
                // Offset 2 of every reply holds the last page index, and it is re-read each time.
                // The loop runs while num <= num2, so num2 = 2 fetches pages 0, 1 and 2. Each
                // page's payload starts at offset 6.
                num2 = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 2);
                for (int num4 = 6; num4 < aeBusCmdData.ReceivedDataLength; num4++)
                {
                    list.Add(aeBusCmdData.ReceivedData[num4]);
                }
                num++;
            }
            while (num <= num2);
            // An empty payload gives an empty list and success.
            if (list.Count == 0)
            {
                return 0;
            }
            // Entries are split at each 255 byte, and each entry starts at its own marker. The
            // search starts at num5 + 1 so the marker at the current start is not found again. For
            // example, [255,a,b,255,c] gives IndexOf(255,1) = 3 and an entry (0,3), then
            // IndexOf(255,4) = -1 and a final entry (3,2).
            int num5 = 0;
            int num6 = 0;
            logEntries.Clear();
            while (true)
            {
                // The search begins at index 1 or later, so a found marker is always above 0. The
                // > 0 test is therefore the same as "found". -1 means no further marker, and the
                // rest of the list becomes the last entry.
                num6 = list.IndexOf(255, num5 + 1);
                if (num6 > 0)
                {
                    logEntries.Add(new DataLogEntry(list, num5, num6 - num5));
                }
                else
                {
                    // If the payload does not begin with 255, the first entry still starts at
                    // index 0 and runs up to the first marker.
                    logEntries.Add(new DataLogEntry(list, num5, list.Count - num5));
                    break;
                }
                num5 = num6;
            }
            
            return 0;
        }

        // Uses the same paging as GetInternalDataLogContentsCustomer under subcommand 122: the
        // last page index is at offset 2 and the payload starts at offset 6. A failing page
        // returns its status with logEntries empty.
        public virtual int GetFaultLogContents(ref List<FaultLogEntry> logEntries)
        {
            ushort num = 0;
            ushort num3 = 0;
            logEntries.Clear();
            List<byte> list = new List<byte>();
            do
            {
                AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)248);
                aeBusCmdData.SubCommand = 122;
                aeBusCmdData.WriteUShort(0);
                aeBusCmdData.WriteUShort(num);
                int num2 = this.Comm.Execute(aeBusCmdData, true);
                if (num2 != 0)
                {
                    return num2;
                }
                num3 = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 2);
                for (int num4 = 6; num4 < aeBusCmdData.ReceivedDataLength; num4++)
                {
                    list.Add(aeBusCmdData.ReceivedData[num4]);
                }
                num++;
            }
            while (num <= num3);
            // Splits the payload into fixed 14-byte records at offsets 0, 14, 28 and so on. The
            // test i <= Count - 14 admits only full records, so a 30-byte payload yields records
            // at 0 and 14 and drops the last 2 bytes.
            int i = 0;
            logEntries.Clear();
            while (i <= list.Count - 14)
            {
                // A record whose constructor throws is skipped, and the loop still advances by 14
                // to the next record.
                try
                {
                    FaultLogEntry faultLogEntry = new FaultLogEntry(list, i);
                    logEntries.Add(faultLogEntry);
                }
                catch
                {
                }
                i += 14;
            }
            // Returns success even when no records were built, for example when the payload is
            // shorter than 14 bytes.
            return 0;
        }

        // Subcommand 126 with no selector bytes. The reply's first two bytes are the ramp time.
        public virtual int GetPulsingRampTime(ref ushort time)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte) 248);
            aeBusCmdData.SubCommand = 126;
            int num = this.Comm.Execute(aeBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            time = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);
            return num;
        }

        // Subcommand 128 selects the expected PSync input frequency: selector 0 for the plain
        // frequency and 1 for the burst frequency. Both are UInt32 values that default to 0 on
        // failure.
        public virtual int GetExpectedPsyncInFrequency(out uint freq)
        {
            freq = 0U;
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte) 248);
            aeBusCmdData.SubCommand = 128;
            aeBusCmdData.WriteUShort((ushort) 0);
            int num = this.Comm.Execute(aeBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            freq = BitConverter.ToUInt32(aeBusCmdData.ReceivedData, 0);
            return num;
        }

        // Selector 1 of subcommand 128 returns the burst frequency.
        public virtual int GetExpectedPsyncInBurstFrequency(out uint freq)
        {
            freq = 0U;
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte) 248);
            aeBusCmdData.SubCommand = 128;
            aeBusCmdData.WriteUShort((ushort) 1);
            int num = this.Comm.Execute(aeBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            freq = BitConverter.ToUInt32(aeBusCmdData.ReceivedData, 0);
            return num;
        }

        // Subcommand 129 mirrors 128 for duty cycles: selector 0 for the plain duty cycle and 1
        // for the burst duty cycle, each a UInt16.
        public virtual int GetExpectedPsyncInDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte) 248);
            aeBusCmdData.SubCommand = 129;
            aeBusCmdData.WriteUShort((ushort) 0);
            int num = this.Comm.Execute(aeBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            dutyCycle = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);
            return num;
        }

        // Selector 1 of subcommand 129 returns the burst duty cycle, which is 0 on failure.
        public virtual int GetExpectedPsyncInBurstDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte) 248);
            aeBusCmdData.SubCommand = 129;
            aeBusCmdData.WriteUShort((ushort) 1);
            int num = this.Comm.Execute(aeBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            dutyCycle = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);
            return num;
        }

        // Subcommand 131 takes no selector. The reply holds two single-precision floats, magnitude
        // at offset 0 and angle at offset 4. Both are zeroed before the call so failures read as
        // 0.
        public virtual int GetReflectionCoefficient(out float gammaMagnitude, out float gammaAngle)
        {
            gammaMagnitude = 0;
            gammaAngle = 0;
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)248);
            aeBusCmdData.SubCommand = (byte)131;
            int num = Comm.Execute(aeBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            gammaMagnitude = BitConverter.ToSingle(aeBusCmdData.ReceivedData, 0);
            gammaAngle = BitConverter.ToSingle(aeBusCmdData.ReceivedData, 4);
            return num;
        }

        // The state is written directly as the selector word, unlike the int-state methods here
        // that reduce it to 0 or 1. Any ushort value reaches the device unchanged.
        public virtual int GetSetpointTolerance(ushort state, ref ushort percent)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)248);
            aeBusCmdData.SubCommand = (byte)135;
            aeBusCmdData.WriteUShort(state);
            int num = Comm.Execute(aeBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            percent = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);
            return num;
        }

        // Subcommand 136 sends 0 for state 0 and 1 for any other state.
        public virtual int GetStateFastIgnitionMode(int state, ref ushort mode)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)248);
            aeBusCmdData.SubCommand = (byte)136;
            if (state == 0)
            {
                aeBusCmdData.WriteUShort(0);
            }
            else
            {
                aeBusCmdData.WriteUShort(1);
            }
            int num = Comm.Execute(aeBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            mode = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);
            return num;
        }

        // The flag is returned as the raw UInt16 from the reply, not converted to bool, so callers
        // decide what nonzero means.
        public virtual int GetContinuousSweepEnabled(ref ushort enabled)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)248);
            aeBusCmdData.SubCommand = (byte)138;
            int num = Comm.Execute(aeBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            enabled = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);
            return num;
        }

        // The mode is sent directly as the selector under subcommand 144, and the threshold is
        // read from the first two reply bytes.
        public virtual int GetStateControlMethodOverrideThreshold(ushort mode, ref ushort threshold)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)248);
            aeBusCmdData.SubCommand = (byte)144;
            aeBusCmdData.WriteUShort(mode);
            int num = Comm.Execute(aeBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            threshold = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);
            return num;
        }

        // Makes sure the caller holds a 16-byte buffer, replacing the array when its length
        // differs. checkSum is passed by ref, so the caller sees the replacement.
        public virtual int GetConfigCheckSum(ref byte[] checkSum)
        {
            if (checkSum.Length != 16)
            {
                checkSum = new byte[16];
            }
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)248);
            aeBusCmdData.SubCommand = 227;
            aeBusCmdData.WriteUShort(0);
            int num = Comm.Execute(aeBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            // Copies ReceivedDataLength bytes from the start of the reply into checkSum.
            Array.Copy(aeBusCmdData.ReceivedData, checkSum, aeBusCmdData.ReceivedDataLength);
            return num;
        }

        // SubCommand accepts 302 with no cast, so its type is wider than a byte. Subcommand 302
        // groups the SyncTech settings: selector 1 is auto-data enabled, 2 is the auto-data
        // address and 3 is cable termination.
        public virtual int GetSyncTechAutoDataEnabled(out bool enabled)
        {
            enabled = false;
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)248);
            aeBusCmdData.SubCommand = 302;
            aeBusCmdData.WriteUShort((ushort)1);
            int num = Comm.Execute(aeBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            // Convert.ToBoolean on a byte gives true for any nonzero value, so 0x01 and 0xFF both
            // read as enabled.
            enabled = Convert.ToBoolean(aeBusCmdData.ReceivedData[0]);
            return num;
        }

        // Selector 2 of subcommand 302 returns the address as a UInt16 at offset 0. It stays 0 if
        // the exchange fails.
        public virtual int GetSyncTechAutoDataAddress(out ushort address)
        {
            address = 0;
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)248);
            aeBusCmdData.SubCommand = 302;
            aeBusCmdData.WriteUShort((ushort)2);
            int num = Comm.Execute(aeBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            address = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);
            return num;
        }

        // Selector 3 of subcommand 302. As with the enabled flag, any nonzero first byte means
        // termination is on, and on stays false on failure.
        public virtual int GetSyncTechCableTermination(out bool on)
        {
            on = false;
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)248);
            aeBusCmdData.SubCommand = 302;
            aeBusCmdData.WriteUShort((ushort)3);
            int num = Comm.Execute(aeBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            on = Convert.ToBoolean(aeBusCmdData.ReceivedData[0]);
            return num;
        }
    }
}
