/*
 * Reads configuration, arc-handling, network, fault-text, tuning-log and statistics values from
 * the device, one bus command per value. Almost every getter follows the same path: build an
 * AEBusCmdData for a command code, write a selector byte (or set SubCommand and write indexes),
 * run it through Comm.Execute, and decode ReceivedData into the caller's argument only when the
 * result is zero. A nonzero result is passed straight back and decoding is skipped. Fault and
 * warning texts are cached in the class's faultDescriptions and warningDescriptions collections,
 * so repeat lookups skip the bus. The tuning-log readers page through the log one request at a
 * time until they meet an all-zero record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Numerics;
using AECommLibrary;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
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
using VFP.Forms.Configuration.ConfigFile;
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
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
namespace VFP.Devices
{
    internal partial class Device_7434746_A00 : AEDevice, IPowerOnOff, IControlMode, ISetpointDualLevelPulsing, ISetpoint, IRegulationModeMultiLevelPulsing, IRegulationMode, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulsingRamp, IPulseWarningErrorThresholdPSyncBurst, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, IMeasuredPulsingParameters, IPulseWarningFaultStatusPsyncBurst, IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IPSyncExpectedParameters, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost, IPINReadOnly, IExtendedPINReadOnly, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, ISerialPort, IAutoStabilityExtendedMinusDAC, IAutoStability, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IIMDControl, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, IArcConfigurationCustomExtendedBeforeFault, IArcConfigurationCustomExtended, IArcConfigurationCustom, IArcStatusCumulativeBeforeFault, IArcStatusCumulativeOnly, IRealTimeClock, IUserReadbackFilterConfig, IUserCardLowScale, IReflectedPowerTimer, ICexControl, IDeviceConfig, IUnlockedFaultLatchState, ISetpointConfigDualPulsingControl, IStateControlMethodOverride, IDualPulsingParamConsolidatedState0MaxOnTime, IReflectionCoefficient, ISyncTech, ILogging, ISmithChart, IMonitor, ICustomerInternalDataLogging, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IPINEdit, IExtendedPINEdit, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IUserCardBase, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IOutputLatchData, IInputLatchData, IThermistorResistanceCorrection, IThermistorDeltaTemperature, IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, IThermistorDCRFColdplateHeatedAmbientCombiner, IAirFlowCFM, IPerformanceMonitorStatistics, IFanSpeed4SingleCommand, IFanOperation4, ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM, IConfigFile, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, IDataLogging, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton
    {
        // Asks GET_CONFIG_FILE_REVISION_NUMBER for selector 15. The four revision getters that
        // follow are identical except for the selector byte (15, 16, 17 or 18). On a nonzero
        // result revisionNum is not assigned, so the caller keeps whatever string it passed in.
        public virtual int GetConfigFile1RevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.GET_CONFIG_FILE_REVISION_NUMBER);
            cmd.WriteByte(15);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            // Decodes only the first ReceivedDataLength bytes with the system's default code page,
            // then Trim strips leading and trailing white space from the device text.
            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;
        }

        // Same request as the file-1 getter, but with selector 16.
        public virtual int GetConfigFile2RevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.GET_CONFIG_FILE_REVISION_NUMBER);
            cmd.WriteByte(16);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;
        }

        // Same revision request with selector 17. The reply is decoded and trimmed the same way.
        public virtual int GetComCardConfig1RevisionNum(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.GET_CONFIG_FILE_REVISION_NUMBER);
            cmd.WriteByte(17);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;
        }

        // Same revision request with selector 18. The reply is decoded and trimmed the same way.
        public virtual int GetComCardConfig2RevisionNum(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.GET_CONFIG_FILE_REVISION_NUMBER);
            cmd.WriteByte(18);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;
        }

        // Every arc getter sends GET_ARC_CONFIGURATION_INFORMATION with a single selector byte and
        // zeroes its out value first, so a failed call leaves 0 rather than stale data. This one
        // reads selector 1 as a 32-bit count.
        public virtual int GetArcEventsPerRun(out uint events)
        {
            events = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.GET_ARC_CONFIGURATION_INFORMATION);
            cmd.WriteByte(1);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            // BitConverter reads the first four reply bytes in the host's byte order. On a
            // little-endian PC, bytes 10 27 00 00 become 0x00002710 = 10000.
            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 2, also decoded as a 32-bit unsigned value from the start of the reply.
        public virtual int GetArcEventsPerSecond(out uint events)
        {
            events = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.GET_ARC_CONFIGURATION_INFORMATION);
            cmd.WriteByte(2);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 3, and from here most arc values are 16-bit. Only the first two reply bytes are
        // used: E8 03 gives 0x03E8 = 1000 on a little-endian host.
        public virtual int GetArcSuppressionTime(out ushort time)
        {
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.GET_ARC_CONFIGURATION_INFORMATION);
            cmd.WriteByte(3);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 4, returned as the raw 16-bit mode word without interpreting it.
        public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.GET_ARC_CONFIGURATION_INFORMATION);
            cmd.WriteByte(4);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 5, returned as the raw 16-bit mode word.
        public virtual int GetArcExternalInputMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.GET_ARC_CONFIGURATION_INFORMATION);
            cmd.WriteByte(5);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 6, returned as a raw 16-bit state value.
        public virtual int GetArcRFPowerLatchState(out ushort state)
        {
            state = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.GET_ARC_CONFIGURATION_INFORMATION);
            cmd.WriteByte(6);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            state = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 7, returned as a raw 16-bit mode value.
        public virtual int GetArcOutputSignalControl(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.GET_ARC_CONFIGURATION_INFORMATION);
            cmd.WriteByte(7);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 8, decoded as a 16-bit time. Units are whatever the device reports; no scaling
        // is applied here.
        public virtual int GetArcInitialDelayTime(out ushort time)
        {
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.GET_ARC_CONFIGURATION_INFORMATION);
            cmd.WriteByte(8);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 9, a 16-bit time returned unscaled.
        public virtual int GetArcSetpointDelayTime(out ushort time)
        {
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.GET_ARC_CONFIGURATION_INFORMATION);
            cmd.WriteByte(9);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 10, a 16-bit attempt count.
        public virtual int GetArcNumberOfAttempts(out ushort attempts)
        {
            attempts = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.GET_ARC_CONFIGURATION_INFORMATION);
            cmd.WriteByte(10);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            attempts = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 11, a 16-bit window value returned unscaled.
        public virtual int GetArcReflectionCoefficientWindow(out ushort window)
        {
            window = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.GET_ARC_CONFIGURATION_INFORMATION);
            cmd.WriteByte(11);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            window = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 12. Like selectors 1, 2 and 23, it is decoded as a 32-bit value, so a count
        // above 65535 is not truncated.
        public virtual int GetCumulativeArcEvents(out uint events)
        {
            events = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.GET_ARC_CONFIGURATION_INFORMATION);
            cmd.WriteByte(12);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 13, a raw 16-bit mode value.
        public virtual int GetArcGammaDetectionMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.GET_ARC_CONFIGURATION_INFORMATION);
            cmd.WriteByte(13);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 14, a raw 16-bit threshold with no unit conversion.
        public virtual int GetArcReflectedPowerThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.GET_ARC_CONFIGURATION_INFORMATION);
            cmd.WriteByte(14);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 15, a 16-bit delay.
        public virtual int GetArcReflectedThresholdDelay(out ushort delay)
        {
            delay = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.GET_ARC_CONFIGURATION_INFORMATION);
            cmd.WriteByte(15);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            delay = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 17 for the low reflected-power threshold, decoded as 16 bits.
        public virtual int GetArcLowReflectedPowerThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.GET_ARC_CONFIGURATION_INFORMATION);
            cmd.WriteByte(17);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 18, the delay paired with the low threshold, decoded as 16 bits.
        public virtual int GetArcLowReflectedThresholdDelay(out ushort delay)
        {
            delay = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.GET_ARC_CONFIGURATION_INFORMATION);
            cmd.WriteByte(18);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            delay = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 19, a 16-bit setpoint returned unscaled.
        public virtual int GetArcSuppressionSetpoint(out ushort setpoint)
        {
            setpoint = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.GET_ARC_CONFIGURATION_INFORMATION);
            cmd.WriteByte(19);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            setpoint = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 20, a 16-bit dwell time.
        public virtual int GetArcSuppressionDwellTime(out ushort time)
        {
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.GET_ARC_CONFIGURATION_INFORMATION);
            cmd.WriteByte(20);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 21, a 16-bit ramp time.
        public virtual int GetArcSuppressionRampTime(out ushort time)
        {
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.GET_ARC_CONFIGURATION_INFORMATION);
            cmd.WriteByte(21);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 22, decoded as 16 bits. Unlike the neighbouring getters this method is not
        // virtual, so a derived device class cannot override it.
        public int GetMaxAllowedArcsBeforeFaulting(out ushort count)
        {
            count = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.GET_ARC_CONFIGURATION_INFORMATION);
            cmd.WriteByte(22);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Selector 23, decoded as a 32-bit count. It is also not virtual.
        public int GetArcEventsBeforeFaulting(out uint eventsBeforeFaulting)
        {
            eventsBeforeFaulting = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.GET_ARC_CONFIGURATION_INFORMATION);
            cmd.WriteByte(23);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            eventsBeforeFaulting = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        // The network getters send READ_ETHERNET_CONFIGURATION with a selector byte; selector 0
        // returns the IP address. The argument is replaced by a new zero-filled 4-byte array
        // before the bus call, so on failure the caller gets four zero bytes, not its old array.
        public virtual int GetIPAddress(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.READ_ETHERNET_CONFIGURATION);
            cmd.WriteByte(0);
            address = new byte[4];
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            // Copies the first four reply bytes in order, so reply byte 0 becomes address[0], the
            // first octet. The reply must hold at least four bytes or Array.Copy throws.
            Array.Copy(cmd.ReceivedData, address, 4);
            return result;
        }

        // Selector 1, handled exactly like the IP address: a fresh 4-byte array is filled from the
        // first four reply bytes.
        public virtual int GetDefaultGateway(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.READ_ETHERNET_CONFIGURATION);
            cmd.WriteByte(1);
            address = new byte[4];
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            Array.Copy(cmd.ReceivedData, address, 4);
            return result;
        }

        // Selector 2, the same 4-byte copy pattern as the IP address.
        public virtual int GetSubnetMask(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.READ_ETHERNET_CONFIGURATION);
            cmd.WriteByte(2);
            address = new byte[4];
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            Array.Copy(cmd.ReceivedData, address, 4);
            return result;
        }

        // Selector 3 returns six bytes, so a 6-byte array is allocated and filled in reply order.
        public virtual int GetMACID(ref byte[] macID)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.READ_ETHERNET_CONFIGURATION);
            cmd.WriteByte(3);
            macID = new byte[6];
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            Array.Copy(cmd.ReceivedData, macID, 6);
            return result;
        }

        // Selector 4 returns a status byte that is unpacked into flags. None of the ref arguments
        // is touched when the command fails.
        public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.READ_ETHERNET_CONFIGURATION);
            cmd.WriteByte(4);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            // Bit layout used below: bit 0 read fail, bit 1 auto-negotiate fail, bit 2 link down,
            // bit 3 remote fault, bits 4-5 speed, bit 6 full duplex. For example, 0x54 gives
            // linkDown true, speed field 0x10 so 100, and fullDuplex true, with the other flags
            // false.
            byte PHYStatus = cmd.ReceivedData[0];
            readFail = (PHYStatus & 0x01) == 0x01;
            autoNegotiateFail = (PHYStatus & 0x02) == 0x02;
            linkDown = (PHYStatus & 0x04) == 0x04;
            remoteFault = (PHYStatus & 0x08) == 0x08;
            // Masks bits 4 and 5 together. Only 0x10 (100) and 0x00 (10) are mapped; for 0x20 or
            // 0x30 neither branch runs and linkSpeed keeps the caller's value.
            byte temp = (byte)(PHYStatus & 0x30);
            if(temp == 0x10)
            {
                linkSpeed = 100;
            }
            else if(temp == 0x00)
            {
                linkSpeed = 10;
            }
            fullDuplex = (PHYStatus & 0x40) == 0x40;
            return result;
        }

        // Selector 8. enabled is cleared before the call, so a failure reports DHCP as off.
        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.READ_ETHERNET_CONFIGURATION);
            cmd.WriteByte(8);
            enabled = false;
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            // ToBoolean is true for any nonzero first reply byte, not just 1.
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);
            return result;
        }

        // Answers from the cache when the code was fetched before; a cache hit returns 0 with no
        // bus traffic.
        public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            if(faultDescriptions.Keys.Contains(faultCode))
            {
                faultDescription = faultDescriptions[faultCode];
                return 0;
            }
            // Text lookups reuse READ_ETHERNET_CONFIGURATION with selector 92, followed by a type
            // byte and the 16-bit code. The order of these three writes is the request layout.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.READ_ETHERNET_CONFIGURATION);
            cmd.WriteByte(92);
            cmd.WriteByte(1); // command type, 1 = fault description
            cmd.WriteUShort(faultCode);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            faultDescription = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            // Only successful replies are stored, so a failed lookup is retried on the next call.
            // A stored text is reused for as long as the cache keeps it.
            faultDescriptions[faultCode] = faultDescription;
            return result;
        }

        // Same lookup as the fault text but with type byte 2 and a separate cache, so a warning
        // and a fault with the same number keep different texts.
        public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            if(warningDescriptions.Keys.Contains(warningCode))
            {
                warningDescription = warningDescriptions[warningCode];
                return 0;
            }
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.READ_ETHERNET_CONFIGURATION);
            cmd.WriteByte(92);
            cmd.WriteByte(2); // command type, 2 = warning description
            cmd.WriteUShort(warningCode);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            warningDescription = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            // Cached only after a successful, decoded reply.
            warningDescriptions[warningCode] = warningDescription;
            return result;
        }

        // Selector 200. The reply is decoded as default-code-page text and trimmed, and domainName
        // is left unchanged on failure.
        public virtual int GetDomainName(ref string domainName)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.READ_ETHERNET_CONFIGURATION);
            cmd.WriteByte(200);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            domainName = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;
        }

        // Selector 202, with the same fresh-4-byte-array copy as the IP address getter.
        public virtual int GetDNSIPAddress(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.READ_ETHERNET_CONFIGURATION);
            cmd.WriteByte(202);
            address = new byte[4];
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            Array.Copy(cmd.ReceivedData, address, 4);
            return result;
        }

        // Selector 203. Unlike the arc getters, dnsConfig is not zeroed first, so a failure leaves
        // the caller's value in place.
        public virtual int GetDNSConfiguration(ref ushort dnsConfig)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.READ_ETHERNET_CONFIGURATION);
            cmd.WriteByte(203);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            dnsConfig = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Reads up to 64 pages with TUNING_LOG_CONTROL sub-command 1 and the page index as a
        // 16-bit argument. Each reply is split into eight 16-byte records, for at most 512
        // entries. entries must be non-null because Clear is called on it.
        public virtual int GetTuningLogContents(ref List<VFP.Forms.TuningLog.TuningLogEntry> entries)
        {
            // Clearing first means a failure on a later page returns the entries gathered from the
            // earlier pages along with the error code.
            entries.Clear();
            for(ushort i = 0; i < 64; ++i)
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.TUNING_LOG_CONTROL);
                cmd.SubCommand = 0x01;
                cmd.WriteUShort(i);
                int result = Comm.Execute(cmd, true);
                if(result != 0)
                {
                    return result;
                }
                // Each record holds eventID (offset 0), observation number (4), frequency (8) and
                // power (12), all 32-bit. A reply shorter than 128 bytes makes BitConverter throw.
                for(int j = 0; j < 128; j += 16)
                {
                    uint eventID = BitConverter.ToUInt32(cmd.ReceivedData, j);
                    uint observationNumber = BitConverter.ToUInt32(cmd.ReceivedData, j + 4);
                    // A record whose event ID and observation number are both zero marks the end
                    // of the log. Reading stops there with success, and the remaining records and
                    // pages are not requested.
                    if(0 == eventID && 0 == observationNumber)
                    {
                        return result;
                    }
                    // Frequency and power are signed hundredths: a raw 1356000 becomes 13560.00
                    // and a raw -250 becomes -2.5.
                    float freq = BitConverter.ToInt32(cmd.ReceivedData, j + 8) / 100.0f;
                    float power = BitConverter.ToInt32(cmd.ReceivedData, j + 12) / 100.0f;
                    entries.Add(new VFP.Forms.TuningLog.TuningLogEntry(eventID, observationNumber, freq, power));
                }
            }
            // Reached only when all 64 pages were full and no end marker was found.
            return 0;
        }

        // Dual-pulsing variant that appends the state as a second 16-bit argument after the page
        // index. Paging, record layout, end-marker handling and scaling match the single-state
        // overload.
        public virtual int GetTuningLogContents(ushort state, ref List<VFP.Forms.TuningLog.TuningLogEntry> entries)
        { //used by dual pulsing
            entries.Clear();
            for(ushort i = 0; i < 64; ++i)
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.TUNING_LOG_CONTROL);
                cmd.SubCommand = 0x01;
                cmd.WriteUShort(i);
                // The state is written after the page index because the request reads its
                // arguments in write order.
                cmd.WriteUShort(state);
                int result = Comm.Execute(cmd, true);
                if(result != 0)
                {
                    return result;
                }
                for(int j = 0; j < 128; j += 16)
                {
                    uint eventID = BitConverter.ToUInt32(cmd.ReceivedData, j);
                    uint observationNumber = BitConverter.ToUInt32(cmd.ReceivedData, j + 4);
                    if(0 == eventID && 0 == observationNumber)
                    {
                        return result;
                    }
                    float freq = BitConverter.ToInt32(cmd.ReceivedData, j + 8) / 100.0f;
                    float power = BitConverter.ToInt32(cmd.ReceivedData, j + 12) / 100.0f;
                    entries.Add(new VFP.Forms.TuningLog.TuningLogEntry(eventID, observationNumber, freq, power));
                }
            }
            return 0;
        }

        // Sends TUNING_LOG_CONTROL sub-command 4 with a zero 16-bit argument and splits the reply
        // into 32-bit words. statistics must be non-null because its Length is read.
        public virtual int GetPerformanceMonitorStatistics(ref UInt32[] statistics)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCmd.TUNING_LOG_CONTROL);
            cmd.SubCommand = 4;
            cmd.WriteUShort(0);
            int result = Comm.Execute(cmd, true);
            if(result != 0)
            {
                return result;
            }
            // The array is replaced only when it is too small, and it is never shrunk. With a
            // 40-byte reply, a 6-slot array is swapped for a new 10-slot one, while a 16-slot
            // array is reused and its slots 10 to 15 keep their old contents.
            if(statistics.Length < cmd.ReceivedDataLength / 4)
            {
                statistics = new uint[cmd.ReceivedDataLength / 4];
            }
            // Steps four bytes at a time, and i/4 gives the word index: byte offset 8 fills
            // statistics[2].
            for(int i = 0; i < cmd.ReceivedDataLength; i += 4)
            {
                statistics[i/4] = BitConverter.ToUInt32(cmd.ReceivedData, i);
            }
            return result;
        }
    }
}
