/*
 * Reads network, fault-text, tuning-log, diagnostic and logging settings from the device; each
 * getter is a single bus query except the tuning-log readers, which page through several. Each
 * getter builds an AEBusCmdData under command 0xCC, led by a selector byte, or under 0xCF with a
 * SubCommand. It appends request parameters, sends the command through Comm.Execute with true, and
 * stops at the first non-zero result, returning that code unchanged. On success it decodes fixed
 * offsets of ReceivedData with BitConverter, in host byte order, into the ref parameters and
 * returns 0. The fault and warning description getters share the faultDescriptions and
 * warningDescriptions caches with the rest of the class.
 */
using VFP.Forms.Configuration;
using AECommLibrary;
using System;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using VFP.Forms.TuningLog;
using System.Collections.Generic;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    internal partial class Device_7434762_A00 : AEDevice,
        Forms.Main.Input.IPowerOnOff,
        Forms.Main.Input.IControlMode,
        Forms.Main.Input.ISetpointDualLevelPulsing,
        Forms.Main.Input.ISetpoint,
        Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        Forms.Main.Input.IRegulationMode,
        Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        Forms.Main.Readout.IExternalReadbackBias,
        Forms.Main.Info.IUnitInfo,
        Forms.Main.Info.IGeneratorReadings,
        Forms.Main.Info.IFenneRo,
        Forms.Main.Info.IProcessStatus,
        Forms.Main.Info.IFaultsWarnings,
        Forms.Main.IBasicViewDualPulsing,
        Forms.Main.IBasicViewStandard,
        IWatchdog,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        INetwork,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        IFrequencyBasicMemoryAndRampTime,
        IFrequencyBasicAndMemoryMode,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IContinuousSweep,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IModelBasedMultiLevelPulsingSteadyStateThresholdFast,
        IModelBasedMultiLevelPulsingSteadyStateThreshold,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IPulsingMode,
        IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulseSyncOutputDelay3,
        IPulseSyncOutputDelay1,
        IPulsingRamp,
        IPulseWarningErrorThresholdPSyncBurst,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2,
        IMeasuredPulsingParameters,
        IPulseWarningFaultStatusPsyncBurst,
        IPulseMeasurementDelaysFreqMode,
        IPulsingCapabilities,
        IPSyncExpectedParameters,
        IPowerEdgeRampingDualPulsingOffState,
        IFrequencyEdgeRampingDualPulsing,
        IPulseModulation,
        IPulseBoost,
        IDriveStateDetermination,
        ISplitCW,
        ISetpointStateSyncing,
        IAdjustedDriveStart,
        IHoldFrequencyState1,
        IPINReadOnly,
        IExtendedPINReadOnly,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode,
        IRampingMemoryMode,
        ISerialPort,
        IAutoStabilityExtendedMinusDAC,
        IAutoStability,
        IRecipe,
        IEditRecipeDualPulsingFinalOutput,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IIMDControl,
        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,
        IArcConfigurationCustomExtendedBeforeFault,
        IArcConfigurationCustomExtended,
        IArcConfigurationCustom,
        IArcStatusCumulativeBeforeFault,
        IArcStatusCumulativeOnly,
        IRealTimeClock,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IReflectedPowerTimer,
        ICexControl,
        IDeviceConfig,
        IUnlockedFaultLatchState,
        ISetpointConfigDualPulsingControl,
        IStateControlMethodOverride,
        IDualPulsingParamConsolidatedState0MaxOnTime,
        IReflectionCoefficient,
        ISyncTech,
        ILogging,
        ISmithChart,
        IMonitor,
        ICustomerInternalDataLogging,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IStatisticsDisplayPulseSync,
        IStatisticsPulseSyncAveragingMaxTime,
        IFastDAQThresholdTriggersDebug,
        IFastDAQThresholdTriggers,
        IFastDAQ,
        IPINEdit,
        IExtendedPINEdit,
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
        IRegisterEditorDualPulsing,
        IUserCardBase,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IOutputLatchData,
        IInputLatchData,
        IThermistorResistanceCorrection,
        IThermistorDeltaTemperature,
        IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
        IThermistorDCRFColdplateHeatedAmbientCombiner,
        IAirFlowCFM,
        IPerformanceMonitorStatistics,
        IFanSpeed4SingleCommand,
        IFanOperation4,
        ILEDPanel,
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IMeasurementDelayTimeDualPulsing,
        IEEPROMDigitalSignature,
        IEEPROM,
        IConfigFile,
        ITuningLogDualPulsing,
        ITuningLog,
        ISweepLog,
        IResetStatistics,
        IInternalLoggingWithStatus,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IDataLogging,
        IAutoRunDualPulsing,
        IAutoRun,
        IEasyButtonConfigFile,
        IEasyButton
    {
        // Reads the default gateway under 0xCC selector 0x01 as four bytes. GetSubnetMask,
        // GetMACID and GetDNSIPAddress follow the same pattern: one selector byte, then a
        // fixed-length copy of the reply.
        public virtual int GetDefaultGateway(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(0XCC)
            {
            };

            cmd.WriteByte(0X01);

            // The caller's array is replaced before the bus call, so even a failed call hands back
            // a newly allocated four-byte array rather than the one passed in.
            address = new byte[4];

            int Result = Comm.Execute(cmd, true);

            if (Result != 0) return (Result);

            // Only the first four reply bytes are copied, in the order received; any further reply
            // bytes are ignored.
            Array.Copy(cmd.ReceivedData, address, 4);

            return (Result);
        }

        // Reads the subnet mask under selector 0x02, using the same four-byte allocate-then-copy
        // steps as GetDefaultGateway.
        public virtual int GetSubnetMask(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(0XCC)
            {
            };

            cmd.WriteByte(0X02);

            address = new byte[4];

            int Result = Comm.Execute(cmd, true);

            if (Result != 0) return (Result);

            Array.Copy(cmd.ReceivedData, address, 4);

            return (Result);
        }

        // Reads the MAC ID under selector 0x03; the reply is copied as six bytes instead of four.
        public virtual int GetMACID(ref byte[] macID)
        {
            AEBusCmdData cmd = new AEBusCmdData(0XCC)
            {
            };

            cmd.WriteByte(0X03);

            // Allocated before Execute, as with the addresses, so a failed call still replaces the
            // caller's array with a new six-byte one.
            macID = new byte[6];

            int Result = Comm.Execute(cmd, true);

            if (Result != 0) return (Result);

            Array.Copy(cmd.ReceivedData, macID, 6);

            return (Result);
        }

        // Decodes the PHY status from the first reply byte alone; on a non-zero result no output
        // is assigned and all keep the caller's values.
        public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
        {
            AEBusCmdData cmd = new AEBusCmdData(0XCC)
            {
            };

            cmd.WriteByte(0X04);

            int Result = Comm.Execute(cmd, true);

            if (Result != 0) return (Result);

            // Bits 0 to 3 are separate flags: 0x01 read failure, 0x02 auto-negotiation failure,
            // 0x04 link down and 0x08 remote fault. Bits 4 and 5 hold the speed and bit 6 holds
            // duplex.
            byte mask = cmd.ReceivedData[0];
            readFail = ((mask & 0X01) == 0X01);
            autoNegotiateFail = ((mask & 0X02) == 0X02);
            linkDown = ((mask & 0X04) == 0X04);
            remoteFault = ((mask & 0X08) == 0X08);
            // Masking with 0x30 keeps the two speed bits: 0x10 gives 100 and 0x00 gives 10, while
            // 0x20 or 0x30 match neither branch and leave linkSpeed as passed in. Example: a byte
            // of 0x50 gives speed 100, fullDuplex true and every fault flag false.
            byte _speed = (byte)(mask & 0X30);
            if (_speed == 0X10)
            {
                linkSpeed = 100;
            }
            else if (_speed == 0X00)
            {
                linkSpeed = 10;
            }
            fullDuplex = ((mask & 0X40) == 0X40);

            return (Result);
        }

        // Reads whether DHCP is enabled under selector 0x08.
        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0XCC)
            {
            };

            cmd.WriteByte(0X08);

            // Set to false before the call, so a failed query reports DHCP as disabled instead of
            // leaving the caller's value.
            enabled = false;

            int Result = Comm.Execute(cmd, true);

            if (Result != 0) return (Result);

            // ToBoolean reads only the first byte and treats any non-zero value as true.
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

            return (Result);
        }

        // Returns the text for a fault code, asking the device only on a cache miss.
        public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            // A cache hit returns 0 with no bus traffic. Only successful replies are stored, so a
            // code whose lookup failed is queried again on the next call.
            if (faultDescriptions.Keys.Contains(faultCode))
            {
                faultDescription = faultDescriptions[faultCode];
                return (0);
            }

            AEBusCmdData cmd = new AEBusCmdData(0XCC)
            {
            };

            // Selector 0x5C followed by 0x01 asks for fault text; GetWarningDescription sends 0x02
            // instead. The 16-bit code follows.
            cmd.WriteByte(0X5C);
            cmd.WriteByte(0X01);
            cmd.WriteUShort(faultCode);

            int Result = Comm.Execute(cmd, true);

            if (Result != 0) return (Result);

            // The whole reply, ReceivedDataLength bytes, is decoded with the system default
            // encoding, and surrounding white space is trimmed.
            faultDescription = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            // The indexer adds the entry or overwrites an existing one, so later calls for this
            // code are served from the cache.
            faultDescriptions[faultCode] = faultDescription;

            return (Result);
        }

        // Warning counterpart of GetFaultDescription. It uses the separate warningDescriptions
        // cache, so a fault and a warning with the same number never share text.
        public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            if (warningDescriptions.Keys.Contains(warningCode))
            {
                warningDescription = warningDescriptions[warningCode];
                return (0);
            }

            AEBusCmdData cmd = new AEBusCmdData(0XCC)
            {
            };

            cmd.WriteByte(0X5C);
            cmd.WriteByte(0X02);
            cmd.WriteUShort(warningCode);

            int Result = Comm.Execute(cmd, true);

            if (Result != 0) return (Result);

            warningDescription = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            warningDescriptions[warningCode] = warningDescription;

            return (Result);
        }

        // Reads the domain name under selector 0xC8 as variable-length text; domainName is
        // assigned only when the call succeeds.
        public virtual int GetDomainName(ref string domainName)
        {
            AEBusCmdData cmd = new AEBusCmdData(0XCC)
            {
            };

            cmd.WriteByte(0XC8);

            int Result = Comm.Execute(cmd, true);

            if (Result != 0) return (Result);

            domainName = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return (Result);
        }

        // Reads the DNS server address under selector 0xCA, with the same allocate-then-copy
        // behaviour as GetDefaultGateway.
        public virtual int GetDNSIPAddress(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(0XCC)
            {
            };

            cmd.WriteByte(0XCA);

            address = new byte[4];

            int Result = Comm.Execute(cmd, true);

            if (Result != 0) return (Result);

            Array.Copy(cmd.ReceivedData, address, 4);

            return (Result);
        }

        // Reads the DNS configuration under selector 0xCB as a raw 16-bit value from the first two
        // reply bytes; it is not interpreted here.
        public virtual int GetDNSConfiguration(ref ushort dnsConfig)
        {
            AEBusCmdData cmd = new AEBusCmdData(0XCC)
            {
            };

            cmd.WriteByte(0XCB);

            int Result = Comm.Execute(cmd, true);

            if (Result != 0) return (Result);

            dnsConfig = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return (Result);
        }

        // Collects tuning log records page by page until an end marker or the page limit is
        // reached.
        public virtual int GetTuningLogContents(ref List<TuningLogEntry> entries)
        {
            // The list is cleared up front and must not be null. If a page request fails partway
            // through, entries keeps the records from earlier pages and the error code is
            // returned.
            entries.Clear();
            // At most 64 pages are requested, each in its own round trip, with the page index sent
            // as a 16-bit value.
            for (ushort log = 0; log < 64; log++)
            {
                AEBusCmdData cmd = new AEBusCmdData(0XCF)
                {
                    SubCommand = 0X01
                };
                cmd.WriteUShort(log);

                int Result = Comm.Execute(cmd, true);
                if (Result != 0) return (Result);

                // Each page is read as eight 16-byte records: setpoint at offset 0, plasma state
                // at 4, forward power at 8 and gamma at 12. This caps the result at 512 entries.
                for (int logEntry = 0; logEntry < 128; logEntry += 16)
                {
                    uint intDeviceSetpoint = BitConverter.ToUInt32(cmd.ReceivedData, logEntry + 0x00);
                    uint intPlasmaState = BitConverter.ToUInt32(cmd.ReceivedData, logEntry + 0x04);
                    // A record whose setpoint and plasma state are both zero ends the log. The
                    // method returns 0 at once, skipping the rest of that page and all later
                    // pages.
                    if (intDeviceSetpoint == 0 && intPlasmaState == 0) return (Result);
                    // Forward power and gamma arrive as signed hundredths: a raw 12345 becomes
                    // 123.45 and a raw -50 becomes -0.5.
                    float fwdPwr = (float)BitConverter.ToInt32(cmd.ReceivedData, logEntry + 0x08) / 100.0F;
                    float gamma = (float)BitConverter.ToInt32(cmd.ReceivedData, logEntry + 0x0C) / 100.0F;
                    entries.Add(new TuningLogEntry(intDeviceSetpoint, intPlasmaState, fwdPwr, gamma));
                }
            }

            return (0);
        }

        // Per-state overload. It matches the one above except that each page request carries the
        // state after the page index.
        public virtual int GetTuningLogContents(ushort state, ref List<TuningLogEntry> entries)
        {
            entries.Clear();
            for (ushort log = 0; log < 64; log++)
            {
                AEBusCmdData cmd = new AEBusCmdData(0XCF)
                {
                    SubCommand = 0X01
                };
                cmd.WriteUShort(log);
                cmd.WriteUShort(state);

                int Result = Comm.Execute(cmd, true);
                if (Result != 0) return (Result);

                for (int logEntry = 0; logEntry < 128; logEntry += 16)
                {
                    uint intDeviceSetpoint = BitConverter.ToUInt32(cmd.ReceivedData, logEntry + 0x00);
                    uint intPlasmaState = BitConverter.ToUInt32(cmd.ReceivedData, logEntry + 0x04);
                    if (intDeviceSetpoint == 0 && intPlasmaState == 0) return (Result);
                    float fwdPwr = (float)BitConverter.ToInt32(cmd.ReceivedData, logEntry + 0x08) / 100.0F;
                    float gamma = (float)BitConverter.ToInt32(cmd.ReceivedData, logEntry + 0x0C) / 100.0F;
                    entries.Add(new TuningLogEntry(intDeviceSetpoint, intPlasmaState, fwdPwr, gamma));
                }
            }

            return (0);
        }

        // Reads the performance monitor statistics as consecutive 32-bit values, one per four
        // reply bytes.
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF)
            {
                SubCommand = 0X04
            };
            cmd.WriteUShort(0);

            int Result = Comm.Execute(cmd, true);
            if (Result != 0) return (Result);

            // The array is reallocated only when it is too short, and it must not be null because
            // its Length is read first. A longer caller array is reused, and elements past the
            // reply keep their old values. Example: a 40-byte reply fills elements 0 to 9.
            if (statistics.Length < cmd.ReceivedDataLength / 4) statistics = new uint[cmd.ReceivedDataLength / 4];

            for (int stat = 0; stat < cmd.ReceivedDataLength; stat += 4)
            {
                statistics[stat / 4] = BitConverter.ToUInt32(cmd.ReceivedData, stat);
            }

            return (Result);
        }

        // Reads a 16-bit value at a device memory address and offset, with state 0.
        public virtual int GetMemoryAddressValue(uint address, ushort offset, ref ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF)
            {
                SubCommand = 0X05
            };
            // The request is 14 bytes: a 16-bit state, a 32-bit zero, the 32-bit address, the
            // 16-bit offset and a closing 16-bit zero.
            cmd.WriteUShort(0);
            cmd.WriteUInt(0);
            cmd.WriteUInt(address);
            cmd.WriteUShort(offset);
            cmd.WriteUShort(0);

            int Result = Comm.Execute(cmd, true);
            if (Result != 0) return (Result);

            // Only the first two reply bytes are decoded.
            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return (Result);
        }

        // Same request as the overload above, with the caller's state in place of the leading
        // zero.
        public virtual int GetMemoryAddressValue(ushort state, uint address, ushort offset, ref ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF)
            {
                SubCommand = 0X05
            };
            cmd.WriteUShort(state);
            cmd.WriteUInt(0);
            cmd.WriteUInt(address);
            cmd.WriteUShort(offset);
            cmd.WriteUShort(0);

            int Result = Comm.Execute(cmd, true);
            if (Result != 0) return (Result);

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return (Result);
        }

        // Reads air flow for the given inverter. The 16-bit reply is widened to float without
        // scaling, so the result is always a whole number.
        public virtual int GetAirFlow(ushort Inverter, ref float airFlow)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF)
            {
                SubCommand = 0X08
            };
            cmd.WriteUShort(Inverter);

            int Result = Comm.Execute(cmd, true);
            if (Result != 0) return (Result);

            airFlow = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return (Result);
        }

        // Reads three AC line voltages as consecutive unsigned 16-bit values at offsets 0, 2 and
        // 4, in raw device units.
        public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF)
            {
                SubCommand = 0X09
            };
            cmd.WriteUShort(0);

            int Result = Comm.Execute(cmd, true);
            if (Result != 0) return (Result);

            phase1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            phase2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            phase3 = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return (Result);
        }

        // Reads a signed 16-bit gain at offset 0 and offset at offset 2 for the given source. The
        // forward, reflected, delivered and DC bias getters below use the same layout under
        // subcommands 0x0D, 0x0E, 0x0F and 0x11.
        public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF)
            {
                SubCommand = 0X0C
            };
            cmd.WriteUShort(source);

            int Result = Comm.Execute(cmd, true);
            if (Result != 0) return (Result);

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return (Result);
        }

        // Forward power gain and offset, subcommand 0x0D, same layout as the setpoint input
        // getter.
        public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF)
            {
                SubCommand = 0X0D
            };
            cmd.WriteUShort(source);

            int Result = Comm.Execute(cmd, true);
            if (Result != 0) return (Result);

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return (Result);
        }

        // Reflected power gain and offset, subcommand 0x0E, same layout.
        public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF)
            {
                SubCommand = 0X0E
            };
            cmd.WriteUShort(source);

            int Result = Comm.Execute(cmd, true);
            if (Result != 0) return (Result);

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return (Result);
        }

        // Delivered power gain and offset, subcommand 0x0F, same layout.
        public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF)
            {
                SubCommand = 0X0F
            };
            cmd.WriteUShort(source);

            int Result = Comm.Execute(cmd, true);
            if (Result != 0) return (Result);

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return (Result);
        }

        // DC bias input gain and offset, subcommand 0x11, same layout.
        public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF)
            {
                SubCommand = 0X11
            };
            cmd.WriteUShort(source);

            int Result = Comm.Execute(cmd, true);
            if (Result != 0) return (Result);

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return (Result);
        }

        // Under subcommand 0x15 the first byte selects the log, 0x00 for these internal-logging
        // getters and 0x01 for the communication ones. The second byte selects the item: 0x00
        // enabled, 0x03 memory mode, 0x04 buffer mode, 0x05 process status mask.
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF)
            {
                SubCommand = 0X15
            };
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x00);

            int Result = Comm.Execute(cmd, true);
            if (Result != 0) return (Result);

            // Any non-zero first reply byte counts as enabled.
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

            return (Result);
        }

        // Communication-log counterpart of GetInternalLoggingEnabled, selecting log 0x01, item
        // 0x00.
        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF)
            {
                SubCommand = 0X15
            };
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x00);

            int Result = Comm.Execute(cmd, true);
            if (Result != 0) return (Result);

            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

            return (Result);
        }

        // Reads the internal log's memory mode, item 0x03, as a 32-bit value.
        public virtual int GetInternalLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF)
            {
                SubCommand = 0X15
            };
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x03);

            int Result = Comm.Execute(cmd, true);
            if (Result != 0) return (Result);

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return (Result);
        }

        // Communication-log memory mode: log 0x01, item 0x03.
        public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF)
            {
                SubCommand = 0X15
            };
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x03);

            int Result = Comm.Execute(cmd, true);
            if (Result != 0) return (Result);

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return (Result);
        }

        // Internal-log buffer mode: item 0x04, decoded as a 32-bit value.
        public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF)
            {
                SubCommand = 0X15
            };
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x04);

            int Result = Comm.Execute(cmd, true);
            if (Result != 0) return (Result);

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return (Result);
        }

        // Communication-log buffer mode: log 0x01, item 0x04.
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF)
            {
                SubCommand = 0X15
            };
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x04);

            int Result = Comm.Execute(cmd, true);
            if (Result != 0) return (Result);

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return (Result);
        }

        // Internal-log process status mask: item 0x05, returned as a raw 32-bit mask.
        public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF)
            {
                SubCommand = 0X15
            };
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x05);

            int Result = Comm.Execute(cmd, true);
            if (Result != 0) return (Result);

            mask = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return (Result);
        }

        // Reads the list of logging event numbers under subcommand 0x16, with request words 0 and
        // 0.
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF)
            {
                SubCommand = 0x16
            };
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);

            int Result = Comm.Execute(cmd, true);
            if (Result != 0) return (Result);

            // Cleared only after a successful reply, so a failed call leaves the caller's list
            // untouched.
            eventList.Clear();
            // The reply begins with a 16-bit count followed by one byte per event. Example: a
            // count of 3 adds reply bytes 2, 3 and 4.
            ushort count = (BitConverter.ToUInt16(cmd.ReceivedData, 0));
            for (int entry = 2; entry < count + 2; entry++)
            {
                eventList.Add(cmd.ReceivedData[entry]);
            }
            return (Result);
        }

        // Reads one event's configuration under subcommand 0x16 with request word 1 and the event
        // number. Nothing is assigned unless the call succeeds.
        public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF)
            {
                SubCommand = 0x16
            };
            cmd.WriteUShort(1);
            cmd.WriteUShort(eventNumber);

            int Result = Comm.Execute(cmd, true);
            if (Result != 0) return (Result);

            // Reply byte 0 is skipped. Bytes 1 to 6 hold the enabled flag (true for any non-zero
            // value), polarity, time base, pre-trigger count, post-trigger count and RF logging
            // mode.
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 1);
            polarity = cmd.ReceivedData[2];
            timeBase = cmd.ReceivedData[3];
            preTriggerEvents = cmd.ReceivedData[4];
            postTriggerEvents = cmd.ReceivedData[5];
            rfLoggingMode = cmd.ReceivedData[6];
            // Byte 7 gives the number of variable-length command records that start at byte 8.
            byte commandCount = cmd.ReceivedData[7];
            commands.Clear();
            // The cursor moves through records, each an entry byte, a parameter count and that
            // many parameter bytes. Example: two commands [0x10, 2, a, b] and [0x11, 0] yield one
            // tuple with two parameters and one with none, leaving the cursor at 14.
            int commandCntr = 8;
            for (int commandIndex = 0; commandIndex < commandCount; commandIndex++)
            {
                byte loggingEntry = cmd.ReceivedData[commandCntr];
                commandCntr++;
                byte parameterCount = cmd.ReceivedData[commandCntr];
                commandCntr++;
                byte[] parameters = new byte[parameterCount];
                // A count of zero yields an empty array, and the cursor advances only past the two
                // header bytes.
                if (parameterCount > 0)
                {
                    Array.Copy(cmd.ReceivedData, commandCntr, parameters, 0, parameterCount);
                    commandCntr += parameterCount;
                }

                commands.Add(new Tuple<byte, byte[]>(loggingEntry, parameters));
            }
            return (Result);
        }

        // Reads the host port enabled state under subcommand 0x17 with request word 1. The result
        // is true only when the 16-bit reply is exactly 1; any other value, 2 included, reads as
        // false.
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF)
            {
                SubCommand = 0x17
            };
            cmd.WriteUShort(1);

            int Result = Comm.Execute(cmd, true);
            if (Result != 0) return (Result);

            enabled = ((BitConverter.ToUInt16(cmd.ReceivedData, 0)) == 1);

            return (Result);
        }
    }
}
