using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AECommLibrary;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;

namespace VFP.Devices
{
    /// <summary>
    /// RF Generator Device 7434715-A00
    /// </summary>
    internal partial class Device_7434715_A00 : AEDevice, IControlMode,
        IFaultsWarnings,
        IFrequencyReadoutSingleDualPulsing,
        IGeneratorReadings,
        IPowerReadoutSingleDualPulsing,
        IPowerOnOff,
        IRegulationMode,
        IRegulationModeMultiLevelPulsing,
        ISetpoint,
        ISetpointDualLevelPulsing,
        IUnitInfo,
        IExternalReadbackBias,
        IFenneRo,
        IProcessStatus,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        IRealTimeClock,
        ISerialPort,
        INetwork,
        IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryMode,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode,
        IRampingMemoryMode,
        IPINReadOnly,
        IExtendedPINReadOnly,
        IArcConfiguration,
        IArcConfigurationCustom,
        IArcStatus,
        ICexControl,
        ISlaveDualPulsing,
        IIMDControl,
        IDeviceConfig,
        ISyncTech,
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionTimeWindow,
        IStatisticsParametersDualPulsingTimeWindow,
        IFastDAQ,
        IPINEdit,
        IExtendedPINEdit,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IDualPulsingParamConsolidatedState0MaxOnTime,
        IPulsingMode,
        IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPulseSyncOutputDelay3,
        IPulseSyncOutputDelay1,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParametersPsyncBurstOutputDelays,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsingOffState,
        IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersGammaAvgMask,
        IConfigurableIgnitionMultiLevelPulsing,
        IContinuousSweep,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        ISetpointChangeMaskTime,
        IEEPROMDigitalSignature,
        IEEPROM,
        IUnlockedFaultLatchState,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        ISweepLog,
        IEasyButton,
        IEasyButtonConfigFile,
        IConfigFile,
        IPerformanceMonitorStatistics,
        IMainBoostADC,
        IBuckADC,
        IRFControlADC,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IUserCardBase,
        IInputLatchData,
        IOutputLatchData,
        IColdplateWaterThermistor,
        IBoostThermistor,
        IBuckThermistor,
        IRFControlThermistor,
        IDCSectionFPGA,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanAirFlow,
        ILEDPanel,
        IACLine3Phase,
        IDCVoltageCurrent,
        IBuckLEM,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        ITuningLogDualPulsing,
        ITuningLog,
        IResetStatistics,
        IDCFaultLog,
        IMeasurementDelayTimeDualPulsing,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IRecipe,
        IEditRecipeDualPulsing, 
        IEditRecipe,
        IDataLogging,
        IRegisterEditorDualPulsing,
        IAutoRunDualPulsing,
        IAutoRun
    {
        #region IFaultsWarnings implementation

        /// <summary>
        /// Get Fault Description
        /// </summary>
        /// <param name="faultCode">The Fault Code</param>
        /// <param name="faultDescription>The Fault Description</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            // Check if we have this fault code in the fault description dictionary.
            if (faultDescriptions.Keys.Contains(faultCode))
            {
                faultDescription = faultDescriptions[faultCode];
                return 0;
            }

            // Get the fault description from the generator.
            AEBusCmdData cmdData = new AEBusCmdData(0xCC);
            cmdData.WriteByte(0X5C);
            cmdData.WriteByte(0x01);
            // The code is appended after the 0x5C selector and the 0x01 fault flag. The warning
            // lookup uses 0x02 in the same position.
            cmdData.WriteUShort(faultCode);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            faultDescription = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            // Only successful replies are cached. A failed request leaves the cache unchanged, so
            // the next call retries.
            faultDescriptions[faultCode] = faultDescription;
            return result;
        }
        /// <summary>
        /// Get the Warning Description
        /// </summary>
        /// <param name="warningCode">The Warning Code</param>
        /// <param name="warningDescription">The Warning Description</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            // Check if we have this warning code in the warning description dictionary.
            if (warningDescriptions.Keys.Contains(warningCode))
            {
                warningDescription = warningDescriptions[warningCode];
                return 0;
            }

            // Get the warning description from the generator.
            AEBusCmdData cmdData = new AEBusCmdData(0xCC);
            cmdData.WriteByte(0X5C);
            cmdData.WriteByte(0x02);
            cmdData.WriteUShort(warningCode);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            warningDescription = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            // The trimmed text is cached, so later calls return exactly what this call returned.
            warningDescriptions[warningCode] = warningDescription;
            return result;
        }

        #endregion

        #region INetwork implementation

        /// <summary>
        /// Get Domain Name
        /// </summary>
        /// <param name="domainName">domain name</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetDomainName(ref string domainName)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCC);
            cmdData.WriteByte(0XC8);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }
            // The reply is raw text in the system's default code page. Surrounding whitespace is
            // trimmed.
            domainName = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();           
            return result;
        }
        /// <summary>
        /// Get DNS IP Address
        /// </summary>
        /// <param name="address">IP Address </param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetDNSIPAddress(ref byte[] address)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCC);
            cmdData.WriteByte(0XCA);
            // The array is allocated before the request, so the caller gets a four-byte array even
            // when the request fails.
            address = new byte[4];

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }
            // Only the first four reply bytes are copied, one IPv4 octet per byte, in the order
            // received.
            Array.Copy(cmdData.ReceivedData, address, 4);
            return result;
        }
        /// <summary>
        /// Get DNS Configuration
        /// </summary>
        /// <param name="dnsConfig">DNS Configuration</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetDNSConfiguration(ref ushort dnsConfig)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCC);
            cmdData.WriteByte(0XCB);
            
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            // The configuration is the first unsigned 16-bit word of the reply.
            dnsConfig = BitConverter.ToUInt16(cmdData.ReceivedData, 0);            
            return result;
        }
        #endregion

        #region ITuningLog implementation

        /// <summary>
        /// Get the Tuning Log Contents.
        /// </summary>
        /// <param name="entries">Entries</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetTuningLogContents(ref List<TuningLogEntry> entries)
        {
            entries.Clear();

            // At most 64 pages are read, each holding eight 16-byte rows, so the log holds at most
            // 512 entries.
            for (ushort page = 0; page < 64; page++)
            {
                AEBusCmdData cmdData = new AEBusCmdData(0XCF);
                cmdData.SubCommand = 0x01;
                cmdData.WriteUShort(page);

                int result = Comm.Execute(cmdData, true);
                if (result != 0)
                {
                    return result;
                }

                // Each row is 16 bytes: a timestamp, a tuning instance, and delivered and
                // reflected power, stored in hundredths.
                for (int row = 0; row < 128; row += 16)
                {
                    uint timeStamp = BitConverter.ToUInt32(cmdData.ReceivedData, row);
                    uint tuningInstance = BitConverter.ToUInt32(cmdData.ReceivedData, row + 4);

                    // If the time stamp and instance are 0, that's the no more to read indication.
                    if (timeStamp == 0 && tuningInstance == 0)
                    {
                        return result;
                    }

                    // Power values are signed hundredths. For example, a raw 12345 gives 123.45.
                    float pdel = BitConverter.ToInt32(cmdData.ReceivedData, row + 8) / 100f;
                    float refl = BitConverter.ToInt32(cmdData.ReceivedData, row + 12) / 100f;

                    entries.Add(new TuningLogEntry(timeStamp, tuningInstance, pdel, refl));
                }
            }
            return 0;
        }
        #endregion

        #region  ITuningLogDualPulsing implementation

        /// <summary>
        /// Get the Tuning Log Contents for a state.
        /// </summary>
        /// <param name="state">State</param>
        /// <param name="entries">Entries</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetTuningLogContents(ushort state, ref List<TuningLogEntry> entries)
        {
            entries.Clear();

            // Same 64-page walk as the single-state log, with the state appended to each page
            // request.
            for (ushort page = 0; page < 64; page++)
            {
                AEBusCmdData cmdData = new AEBusCmdData(0XCF);
                cmdData.SubCommand = 0x01;
                cmdData.WriteUShort(page);
                cmdData.WriteUShort(state);

                int result = Comm.Execute(cmdData, true);
                if (result != 0)
                {
                    return result;
                }

                for (int row = 0; row < 128; row += 16)
                {
                    uint timeStamp = BitConverter.ToUInt32(cmdData.ReceivedData, row);
                    uint tuningInstance = BitConverter.ToUInt32(cmdData.ReceivedData, row + 4);

                    // If the time stamp and instance are 0, that's a no more to read indication.
                    if (timeStamp == 0 && tuningInstance == 0)
                    {
                        return result;
                    }

                    // Signed hundredths, so a raw -250 gives -2.5.
                    float pdel = BitConverter.ToInt32(cmdData.ReceivedData, row + 8) / 100f;
                    float refl = BitConverter.ToInt32(cmdData.ReceivedData, row + 12) / 100f;

                    entries.Add(new TuningLogEntry(timeStamp, tuningInstance, pdel, refl));
                }
            }
            return 0;
        }
        #endregion

        #region IPerformanceMonitorStatistics implementation
        /// <summary>
        /// Get Performance Monitor Statistics
        /// </summary>
        /// <param name="statistics">Statistics</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0XCF);
            cmdData.SubCommand = 0x04;
            cmdData.WriteUShort(1);     // Pass in page to request.
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            // Determine the number of statistics.
            if (statistics.Length < cmdData.ReceivedDataLength / 4)
            {
                statistics = new uint[cmdData.ReceivedDataLength];
            }

            // The reply is read as consecutive 4-byte unsigned words. Index i / 4 is the word
            // number.
            for (int i = 0; i < cmdData.ReceivedDataLength; i += 4)
            {
                statistics[i / 4] = BitConverter.ToUInt32(cmdData.ReceivedData, i);
            }
            return result;
        }
        #endregion

        #region IMotherboardOnboardADC implementation
        /// <summary>
        /// Get Motherboard Onboard ADC's Memory Address Value
        /// </summary>
        /// <param name="address">The Address</param>
        /// <param name="offset">The Offset</param>
        /// <param name="value">The Value</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetMemoryAddressValue(uint address, ushort offset, ref ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0XCF);
            cmdData.SubCommand = 0x05;
            // State 0 and source 0 are fixed here. The overload that takes a state sends the same
            // layout with that state.
            cmdData.WriteUShort(0);         // State
            cmdData.WriteUInt(0);           // Source
            cmdData.WriteUInt(address);     // Address
            cmdData.WriteUShort(offset);    // Offset
            cmdData.WriteUShort(0);         // Value

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            value = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }
        #endregion

        #region IMainBoostADC implementation

        /// <summary>
        /// Get Memory Address Value for a state
        /// </summary>
        /// <param name="state">The State</param>
        /// <param name="address">The Address</param>
        /// <param name="offset">The Offset</param>
        /// <param name="value">The Value</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetMemoryAddressValue(ushort state, uint address, ushort offset, ref ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0XCF);
            cmdData.SubCommand = 0x05;
            cmdData.WriteUShort(state);     // State
            cmdData.WriteUInt(0);           // Source
            cmdData.WriteUInt(address);     // Address
            cmdData.WriteUShort(offset);    // Offset
            cmdData.WriteUShort(0);         // Value

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            value = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        #endregion
        #region IMeasurementData implementation

        /// <summary>
        /// Get the Air Flow rate.
        /// </summary>
        /// <param name="airFlow">Air Flow</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetAirFlow(ref float airFlow)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0XCF);
            cmdData.SubCommand = 0x08;
            cmdData.WriteUShort(0);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }
            // The airflow is sent as an unsigned 16-bit whole number, so the float never carries a
            // fractional part.
            airFlow = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Get AC Line voltage.
        /// </summary>
        /// <param name="phase1">AC Line Voltage</param>
        /// <param name="phase2">AC Line Voltage</param>
        /// <param name="phase3">AC Line Voltage</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0XCF);
            cmdData.SubCommand = 0x09;
            cmdData.WriteUShort(0);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }
            // The three phase voltages are consecutive unsigned 16-bit values at offsets 0, 2 and
            // 4.
            phase1 = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            phase2 = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            phase3 = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            return result;
        }

        #endregion

        #region IMeasurementCorrectionFactors implementation

        /// <summary>
        /// Get User Card Setpoint Input Gain and Offset
        /// </summary>
        /// <param name="source">The Source</param>
        /// <param name="gain">The Gain</param>
        /// <param name="offset">The Offset</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0XCF);
            cmdData.SubCommand = 0x0c;
            cmdData.WriteUShort(source);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            // Gain and offset are signed 16-bit values at offsets 0 and 2. The correction-factor
            // getters that follow differ only in their subcommand.
            gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);
            return result;
        }

        /// <summary>
        /// Get User Card Forward Power Gain and Offset
        /// </summary>
        /// <param name="source">The Source</param>
        /// <param name="gain">The Gain</param>
        /// <param name="offset">The Offset</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0XCF);
            cmdData.SubCommand = 0x0d;
            cmdData.WriteUShort(source);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);
            return result;
        }

        /// <summary>
        /// Get User Card Reflected Power Gain and Offset
        /// </summary>
        /// <param name="source">The Source</param>
        /// <param name="gain">The Gain</param>
        /// <param name="offset">The Offset</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0XCF);
            cmdData.SubCommand = 0x0e;
            cmdData.WriteUShort(source);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);
            return result;
        }

        /// <summary>
        /// Get User Card Delivered Power Gain and Offset
        /// </summary>
        /// <param name="source">The Source</param>
        /// <param name="gain">The Gain</param>
        /// <param name="offset">The Offset</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0XCF);
            cmdData.SubCommand = 0x0f;
            cmdData.WriteUShort(source);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);
            return result;
        }

        /// <summary>
        /// Get User Card DC Bias Input Gain and Offset
        /// </summary>
        /// <param name="source">The Source</param>
        /// <param name="gain">The Gain</param>
        /// <param name="offset">The Offset</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0XCF);
            cmdData.SubCommand = 0x11;
            cmdData.WriteUShort(source);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);
            return result;
        }

        #endregion

        #region  ILogging implementation

        /// <summary>
        /// Get Internal Logging Enable
        /// </summary>
        /// <param name="enabled">The Enabled</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0XCF);
            cmdData.SubCommand = 0x15;
            // The first byte selects the log: 0 is internal and 1 is communication. The second
            // byte selects the item: 0 is enable, 3 is memory mode, 4 is buffer mode and 5 is
            // process status mask.
            cmdData.WriteByte(0);
            cmdData.WriteByte(0);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            // Any nonzero first byte counts as enabled.
            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Get Communication Logging Enable
        /// </summary>
        /// <param name="enabled">The Enabled</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0XCF);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(1);
            cmdData.WriteByte(0);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Get Internal Logging Memory Mode
        /// </summary>
        /// <param name="mode">The Mode</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetInternalLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0XCF);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0);
            cmdData.WriteByte(3);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Get Communication Logging Memory Mode
        /// </summary>
        /// <param name="mode">The Mode</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0XCF);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(1);
            cmdData.WriteByte(3);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Get Internal Logging Memory Buffer Mode
        /// </summary>
        /// <param name="mode">The Mode</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0XCF);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0);
            cmdData.WriteByte(4);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Get Communication Logging Memory Buffer Mode
        /// </summary>
        /// <param name="mode">The Mode</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0XCF);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(1);
            cmdData.WriteByte(4);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Get Internal Logging Process Status Mask
        /// </summary>
        /// <param name="mask">The Mask</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0XCF);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0);
            cmdData.WriteByte(5);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            mask = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return result;
        }

        #endregion

        #region  ILoggingEvent implementation

        /// <summary>
        /// Get Internal Logging Event List
        /// </summary>
        /// <param name="eventList">The Event List</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0XCF);
            cmdData.SubCommand = 0x16;
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(0);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            // The list is cleared only after a successful reply, so on failure the caller keeps
            // its previous contents.
            eventList.Clear();

            // The reply is a 2-byte count followed by one byte per event, so the event bytes sit
            // at offsets 2 through count + 1.
            ushort eventCount = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            for (int i = 2; i < eventCount + 2; i++)
            {
                eventList.Add(cmdData.ReceivedData[i]);
            }
            return result;
        }

        /// <summary>
        /// Get Internal Logging Event Configuration
        /// </summary>
        /// <param name="eventNumber">The Event Number</param>
        /// <param name="enabled">The Enabled</param>
        /// <param name="polarity">The Polarity</param>
        /// <param name="timeBase">The Time Base</param>
        /// <param name="preTriggerEvents">The Pre Trigger Events</param>
        /// <param name="postTriggerEvents">The Post Trigger Events</param>
        /// <param name="rfLoggingMode">The RF Logging Mode</param>
        /// <param name="commands">The Commands</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0XCF);
            cmdData.SubCommand = 0x16;
            cmdData.WriteUShort(1);
            cmdData.WriteUShort(eventNumber);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            // Offset 0 is skipped. Fields start with the enabled flag at offset 1.
            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 1);
            polarity = cmdData.ReceivedData[2];
            timeBase = cmdData.ReceivedData[3];
            preTriggerEvents = cmdData.ReceivedData[4];
            postTriggerEvents = cmdData.ReceivedData[5];
            rfLoggingMode = cmdData.ReceivedData[6];

            byte commandCount = cmdData.ReceivedData[7];
            commands.Clear();
            int index = 8;
            // Commands are packed one after another as a number byte, a length byte, and that many
            // data bytes. The running index must advance by the length, or the next command would
            // be read from inside this one's data.
            for (int i = 0; i < commandCount; i++)
            {
                byte commandNumber = cmdData.ReceivedData[index];
                index++;
                byte dataCount = cmdData.ReceivedData[index];
                index++;
                byte[] data = new byte[dataCount];
                // A zero-length command gets an empty array and the index does not move.
                if (dataCount > 0)
                {
                    Array.Copy(cmdData.ReceivedData, index, data, 0, dataCount);
                    index += dataCount;
                }
                commands.Add(new Tuple<byte, byte[]>(commandNumber, data));
            }
            return result;
        }
        #endregion

        #region  ICommunicationLogging implementation

        /// <summary>
        /// Get Communication Interface Coldfire Host Port Enabled
        /// </summary>
        /// <param name="enabled">The Enabled</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0XCF);
            cmdData.SubCommand = 0x17;
            // The argument selects the port: 1 is host, 2 is flash and 4 is Ethernet.
            cmdData.WriteUShort(1);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            // Enabled only when the word equals exactly 1. Any other value, including 2, reads as
            // disabled.
            enabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0) == 1 ? true : false;
            return result;
        }

        /// <summary>
        /// Get Communication Interface Coldfire Flash Port Enabled
        /// </summary>
        /// <param name="enabled">The Enabled</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0XCF);
            cmdData.SubCommand = 0x17;
            cmdData.WriteUShort(2);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            enabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0) == 1 ? true : false;
            return result;
        }

       
        /// <summary>
        /// Get Communication Interface Ethernet Port Enabled
        /// </summary>
        /// <param name="enabled">The Enabled</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0XCF);
            cmdData.SubCommand = 0x17;
            cmdData.WriteUShort(4);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            enabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0) == 1 ? true : false;
            return result;
        }
        #endregion

        #region IDataLogging implementation

        /// <summary>
        /// Get the Internal Data Log Contents.
        /// </summary>
        /// <param name="logEntries">The Log Entries.</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
        {
            int result;
            ushort currentPage = 0;
            ushort endPage = 0;
            logEntries.Clear();

            // Build the entire list.
            List<byte> logBytes = new List<byte>();

            do
            {
                AEBusCmdData cmdData = new AEBusCmdData(0XCF);
                cmdData.SubCommand = 0x18;
                cmdData.WriteUShort(0);             // Internal Log.
                cmdData.WriteUShort(currentPage);
                result = Comm.Execute(cmdData, true);
                if (result != 0)
                {
                    return result;
                }

                // The page reply starts with a 6-byte header. The last page number sits at offset
                // 2, and the log data starts at offset 6.
                endPage = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

                for (int i = 6; i < cmdData.ReceivedDataLength; i++)
                {
                    logBytes.Add(cmdData.ReceivedData[i]);
                }

                // The loop runs while currentPage <= endPage, so page endPage is fetched too. If
                // endPage were 65535, the ushort increment would wrap to 0 and the loop would
                // never end.
                currentPage++;
            } while (currentPage <= endPage);

            // Process log bytes into a list of log entries.
            int pos1 = 0;
            int pos2 = 0;
            logEntries.Clear();

            // With no log bytes there is nothing to split, so the entry list stays empty.
            if (logBytes.Count == 0)
            {
                return 0;
            }

            while (true)
            {
                // Each entry starts with a 0xFF marker, so the search begins one past the current
                // start to find the next entry. IndexOf returns -1 when there are no more markers,
                // and that entry then runs to the end of the buffer. Because pos1 + 1 is at least
                // 1, a match is always greater than 0.
                pos2 = logBytes.IndexOf((byte)0xFF, pos1 + 1);
                if (pos2 > 0)
                {
                    // The slice runs from this entry's marker up to the next marker, which is not
                    // included.
                    logEntries.Add(new DataLogEntry(logBytes, pos1, pos2 - pos1));
                }
                else
                {
                    logEntries.Add(new DataLogEntry(logBytes, pos1, logBytes.Count - pos1));
                    break;
                }
                pos1 = pos2;
            }
            return result;
        }


        /// <summary>
        /// Get the Communication Log Contents.
        /// </summary>
        /// <param name="logEntries">The Log Entries.</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            int result;
            ushort currentPage = 0;
            ushort endPage = 0;
            logEntries.Clear();

            // Build the entire list.
            List<byte> logBytes = new List<byte>();

            do
            {
                AEBusCmdData cmdData = new AEBusCmdData(0XCF);
                cmdData.SubCommand = 0x18;
                cmdData.WriteUShort(1);             // Communication Log.
                cmdData.WriteUShort(currentPage);
                result = Comm.Execute(cmdData, true);
                if (result != 0)
                {
                    return result;
                }

                // The 6-byte page header carries the last page number at offset 2. Bytes from
                // offset 6 onward are log data.
                endPage = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

                for (int i = 6; i < cmdData.ReceivedDataLength; i++)
                {
                    logBytes.Add(cmdData.ReceivedData[i]);
                }

                // Because the test is <=, the final page is included. A ushort endPage of 65535
                // would make currentPage wrap around.
                currentPage++;
            } while (currentPage <= endPage);

            // Process log bytes into a list of log entries.
            int pos1 = 0;
            int pos2 = 0;
            logEntries.Clear();

            if (logBytes.Count == 0)
            {
                return 0;
            }

            while (true)
            {
                // Same marker splitting as the internal log. Each entry runs from one 0xFF marker
                // to just before the next, and the final entry runs to the end of the buffer.
                pos2 = logBytes.IndexOf((byte)0xFF, pos1 + 1);
                if (pos2 > 0)
                {
                    logEntries.Add(new DataLogEntry(logBytes, pos1, pos2 - pos1));
                }
                else
                {
                    logEntries.Add(new DataLogEntry(logBytes, pos1, logBytes.Count - pos1));
                    break;
                }
                pos1 = pos2;
            }
            return result;
        }
        #endregion

        #region ISweepLog implementation
        /// <summary>
        /// Get the SweepLogContents
        /// </summary>
        /// <param name="page">Page to request</param>
        /// <param name="lastPage">The last page to request</param>
        /// <param name="entries">The entries</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0XCF);
            cmdData.SubCommand = 0x1B;
            cmdData.WriteUShort(page);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            // The last page number tells the caller how many pages to request. This method reads
            // only the page it is given.
            lastPage = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

            ushort maxIndex = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            // The length at offset 4 counts only entry bytes, so the 6-byte header is added to get
            // the end position. The ushort cast wraps if length + 6 exceeds 65535.
            maxIndex = (ushort)(maxIndex + 6);
            int index = 6;

            entries.Clear();
            // Each sweep entry is 8 bytes: a 4-byte tuning word, a 2-byte signed delta gamma and a
            // 2-byte sample count.
            for (; index < maxIndex; index += 8)
            {
                // Converts the 32-bit tuning word to Hz: word * DDSClockFrequency / 2^32, with
                // 2^31 added first so the division rounds to nearest instead of truncating. The
                // long cast keeps the product from overflowing 32 bits. For example, a word of
                // 2^30 with a clock of 100000000 gives (2^30 * 100000000 + 2^31) / 2^32 =
                // 25000000.
                long frequency = ((((long)BitConverter.ToUInt32(cmdData.ReceivedData, index) * (long)DDSClockFrequency) + (long)2147483648) / (long)4294967296);
                // Delta gamma is a signed Q15 fraction, so the result lies in [-1, 1). For
                // example, a raw 16384 gives 16384 / 32768 = 0.5.
                float deltaGamma = (float)BitConverter.ToInt16(cmdData.ReceivedData, index + 4) / (float)Math.Pow(2, 15);
                ushort sampleCount = BitConverter.ToUInt16(cmdData.ReceivedData, index + 6);

                entries.Add(new SweepLogEntry(frequency, deltaGamma, sampleCount));
            }
            return result;
        }
        #endregion

        #region IPhaseOffsetCalibration implementation
        /// <summary>
        /// Get the Phase Offset Calibration value.
        /// </summary>
        /// <param name="source">The Source</param>
        /// <param name="offset">The Phase Offset Calibration value</param>
        /// <returns>Results code, 0=OK or error code</returns>
        public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
        {

            AEBusCmdData cmdData = new AEBusCmdData(0XCF);
            cmdData.SubCommand = 0x1d;
            cmdData.WriteUShort(source);
            // The two trailing zero words are sent as placeholders. Only the reply's first
            // unsigned 16-bit word is used.
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(0);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }
            offset = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }


        #endregion
    }
}
