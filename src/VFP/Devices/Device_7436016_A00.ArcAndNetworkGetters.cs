/*
 * Reads device settings and status over the AE bus: pulse timing, firmware revision strings,
 * arc-handling settings, network and PHY state, fault and warning text, EEPROM blocks, the tuning
 * log and performance-monitor data. Most getters follow one pattern: build an
 * AECommLibrary.AEBusCmdData for a command number, append selector and argument bytes, run it
 * through this.Comm.Execute with the second argument true, and return any nonzero code unchanged.
 * Only on a zero result is ReceivedData decoded into the caller's out or ref parameter, using
 * BitConverter (host byte order) for numbers and Encoding.Default plus Trim for text. Fault and
 * warning descriptions read successfully are kept in the faultDescriptions and warningDescriptions
 * dictionaries, and later calls for the same code are answered from them without bus traffic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
namespace VFP.Devices
{
    partial class Device_7436016_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelDecoupledMinMaxPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IFrequencyTuningMaxTimeMLP, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, ITuningDelayEvent, IModelBasedMultiLevelPulsingSecondState, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, ISweepParametersMultiLevelPulsing, IPulsingCapabilities, IPulseWarningFaultStatus, IMeasuredPulsingParametersOutputDelaysFormat2, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ISerialPort, INetwork, IDeviceConfig, IEditRecipeDualPulsingFinalOutputFreqDutyDefault, IEditRecipeDualPulsingFinalOutputFreqDuty, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IRecipeOperation, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IAutoStabilityExtended, IAutoStability, IDualPulsingParamConsolidated, IWatchdog, IIMDControl, IPINReadOnly, IPINEdit, ITemporaryPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit, IExtendedPINReadOnly, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, ILEDPanel, IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditor32BitDLP, IZynqRegisterSection, IControlLoopGainZenteno, IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, IThermistorDCRFColdplateHeatedAmbientCombiner, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInputUnsignedGain, IUserCardDCBiasInputUnsignedGain, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, ITuningLogDualPulsing, ITuningLog, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IResetStatistics, IAutoRun, IConfigFile, IEasyButtonConfigFile, IEasyButton
        {
            // Reads one EEPROM block by sending the module ID, the block offset and a fixed third
            // byte of 3 under command 0xbe, then copying the first 0xf8 (248) reply bytes into a
            // newly allocated array. data is replaced only on success, so after a failed exchange
            // the caller keeps its old array reference. The reply must hold at least 248 bytes,
            // otherwise Array.Copy throws instead of returning a code.
            public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
            {
                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xbe);
                busCmdData.WriteByte(moduleID);
                busCmdData.WriteByte(blockOffset);
                busCmdData.WriteByte(3);

                int retVal = this.Comm.Execute(busCmdData, true);

                if (retVal != 0)
                {
                    return retVal;
                }

                data = new byte[0xf8];
                Array.Copy(busCmdData.ReceivedData, data, 0xf8);

                return retVal;
            }

            // Command 0xc0 is sent with 0xc0 again as its single payload byte, and the first two
            // reply bytes are decoded as a ushort. mode is written only after the success check,
            // so a failed exchange leaves the caller's value as it was.
            public virtual int GetLoopControlMode(ref ushort mode)
            {
                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xc0);
                busCmdData.WriteByte(0xc0);

                int retVal = this.Comm.Execute(busCmdData, true);

                if (retVal != 0)
                {
                    return retVal;
                }

                mode = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return retVal;
            }

            // Command 0xc1 with no payload, decoded from the first four reply bytes.
            // GetPulseFrequencyTenths sends the same command plus selector byte 1, so the request
            // differs only by that byte. freq is left unchanged when the exchange fails.
            public virtual int GetPulseFrequency(ref uint freq)
            {
                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xc1);

                int retVal = this.Comm.Execute(busCmdData, true);
                if (retVal != 0)
                {
                    return retVal;
                }

                freq = BitConverter.ToUInt32(busCmdData.ReceivedData, 0);

                return retVal;
            }

            public virtual int GetPulseFrequencyTenths(out uint frequency)
            {
                // Out parameters must be assigned on every path, and zeroing first means a failed
                // exchange hands back 0 rather than an unassigned value.
                frequency = 0;

                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xc1);
                busCmdData.WriteByte(1);
                int retVal = this.Comm.Execute(busCmdData, true);

                if (retVal != 0)
                {
                    return retVal;
                }

                frequency = BitConverter.ToUInt32(busCmdData.ReceivedData, 0);

                return retVal;
            }

            // Command 0xc4 with selector byte 1, decoded from the first two reply bytes; dutyCycle
            // is 0 after any failure because it is cleared before the exchange.
            public virtual int GetPulseDutyCycleTenths(out ushort dutyCycle)
            {
                dutyCycle = 0;

                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xc4);
                busCmdData.WriteByte(1);
                int retVal = this.Comm.Execute(busCmdData, true);

                if (retVal != 0)
                {
                    return retVal;
                }

                dutyCycle = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return retVal;
            }

            // Same command 0xc4 as the tenths variant but with no selector byte. Unlike that
            // variant this uses ref, so on failure the caller's incoming value survives.
            public virtual int GetPulseDutyCycle(ref ushort dutyCycle)
            {
                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xc4);

                int retVal = this.Comm.Execute(busCmdData, true);
                if (retVal != 0)
                {
                    return retVal;
                }

                dutyCycle = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return retVal;
            }

            // All revision reads use command 0xc6 and differ only in the selector byte: 1 here, 4
            // for the bootloader, 5 for the Zynq FPGA, 6 for the EtherCAT application, 0x0F for
            // config file 1, and 0x11 and 0x12 for the EtherCAT config and ESI file. The whole
            // reply, ReceivedDataLength bytes, is decoded with Encoding.Default and trimmed of
            // leading and trailing white space.
            public virtual int GetBackplaneFirmwareRevisionNumber(ref string revisionNum)
            {
                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xc6);
                busCmdData.WriteByte(1);

                int retVal = this.Comm.Execute(busCmdData, true);

                if (retVal != 0)
                {
                    return retVal;
                }

                revisionNum = System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength).Trim();

                return retVal;
            }

            // Selector 4 of command 0xc6; revisionNum is assigned only after a zero result, as in
            // the other revision reads.
            public virtual int GetBootloaderRevisionNumber(ref string revisionNum)
            {
                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xc6);
                busCmdData.WriteByte(4);

                int retVal = this.Comm.Execute(busCmdData, true);

                if (retVal != 0)
                {
                    return retVal;
                }

                revisionNum = System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength).Trim().Trim();

                return retVal;
            }

            // Selector 5 of command 0xc6; the text length comes from ReceivedDataLength, so no
            // fixed-size buffer limits the string.
            public virtual int GetZynqFPGARevisionNumber(ref string revisionNum)
            {
                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xc6);
                busCmdData.WriteByte(5);

                int retVal = this.Comm.Execute(busCmdData, true);

                if (retVal != 0)
                {
                    return retVal;
                }

                revisionNum = System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength).Trim();

                return retVal;
            }

            // Selector 6 of command 0xc6, decoded the same way as the other revision strings.
            public virtual int GetEtherCATAppRevisionNumber(ref string revisionNum)
            {
                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xc6);
                busCmdData.WriteByte(6);

                int retVal = this.Comm.Execute(busCmdData, true);

                if (retVal != 0)
                {
                    return retVal;
                }

                revisionNum = System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength).Trim();

                return retVal;
            }

            // Selector 0x0F of command 0xc6; only config file 1 is read by this method.
            public virtual int GetConfigFile1RevisionNumber(ref string revisionNum)
            {
                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xc6);
                busCmdData.WriteByte(0x0F);

                int retVal = this.Comm.Execute(busCmdData, true);

                if (retVal != 0)
                {
                    return retVal;
                }

                revisionNum = System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength).Trim();

                return retVal;
            }

            public virtual int GetEtherCATConfigRevisionNum(ref string revisionNum)
            {
                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xc6);
                busCmdData.WriteByte(0x11);

                int retVal = this.Comm.Execute(busCmdData, true);

                if (retVal != 0)
                {
                    return retVal;
                }

                revisionNum = System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength).Trim();

                return retVal;
            }

            // Last of the 0xc6 revision reads, selector 0x12; a nonzero result returns before
            // revisionNum is touched.
            public virtual int GetEtherCATESIFileRevisionNum(ref string revisionNum)
            {
                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xc6);
                busCmdData.WriteByte(0x12);

                int retVal = this.Comm.Execute(busCmdData, true);

                if (retVal != 0)
                {
                    return retVal;
                }

                revisionNum = System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength).Trim();

                return retVal;
            }

            // Arc settings and counters share command 0xc7 with a one-byte selector from 1 to
            // 0x0E. The counters (selectors 1, 2 and 0x0C) are decoded as four-byte uints; every
            // other selector is decoded as a two-byte ushort from the start of the reply.
            public virtual int GetArcEventsPerRun(out uint events)
            {
                // Cleared before the exchange so callers see 0 after a failure; the same holds for
                // every out parameter in the arc getters.
                events = 0;

                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xc7);

                busCmdData.WriteByte(1);
                int retVal = this.Comm.Execute(busCmdData, true);
                if (retVal != 0)
                {
                    return retVal;
                }

                events = BitConverter.ToUInt32(busCmdData.ReceivedData, 0);

                return retVal;
            }

            // Selector 2 of 0xc7; like the per-run count it is read as four bytes, so values above
            // 65535 are kept whole.
            public virtual int GetArcEventsPerSecond(out uint events)
            {
                events = 0;

                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xc7);

                busCmdData.WriteByte(2);
                int retVal = this.Comm.Execute(busCmdData, true);
                if (retVal != 0)
                {
                    return retVal;
                }

                events = BitConverter.ToUInt32(busCmdData.ReceivedData, 0);

                return retVal;
            }

            // Selector 3; only the first two reply bytes are read, and any further bytes in the
            // reply are ignored.
            public virtual int GetArcSuppressionTime(out ushort time)
            {
                time = 0;

                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xc7);
                busCmdData.WriteByte(3);
                int retVal = this.Comm.Execute(busCmdData, true);

                if (retVal != 0)
                {
                    return retVal;
                }

                time = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return retVal;
            }

            // Selector 4; the mode is returned as the raw ushort, with no mapping to named values
            // here.
            public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
            {
                mode = 0;

                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xc7);
                busCmdData.WriteByte(4);

                int retVal = this.Comm.Execute(busCmdData, true);

                if (retVal != 0)
                {
                    return retVal;
                }

                mode = System.BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return retVal;
            }

            public virtual int GetArcExternalInputMode(out ushort mode)
            {
                mode = 0;

                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xc7);
                busCmdData.WriteByte(5);

                int retVal = this.Comm.Execute(busCmdData, true);

                if (retVal != 0)
                {
                    return retVal;
                }

                mode = System.BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return retVal;
            }

            // Selector 6; the latch state is passed through as the raw ushort, with no bits split
            // out as GetPHYStatus does.
            public virtual int GetArcRFPowerLatchState(out ushort state)
            {
                state = 0;

                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xc7);
                busCmdData.WriteByte(6);

                int retVal = this.Comm.Execute(busCmdData, true);

                if (retVal != 0)
                {
                    return retVal;
                }

                state = System.BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return retVal;
            }

            public virtual int GetArcOutputSignalControl(out ushort mode)
            {
                mode = 0;

                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xc7);
                busCmdData.WriteByte(7);

                int retVal = this.Comm.Execute(busCmdData, true);

                if (retVal != 0)
                {
                    return retVal;
                }

                mode = System.BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return retVal;
            }

            // Selector 8; the delay is returned as the raw device integer with no unit conversion.
            public virtual int GetArcInitialDelayTime(out ushort time)
            {
                time = 0;

                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xc7);
                busCmdData.WriteByte(8);

                int retVal = this.Comm.Execute(busCmdData, true);

                if (retVal != 0)
                {
                    return retVal;
                }

                time = System.BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return retVal;
            }

            public virtual int GetArcSetpointDelayTime(out ushort time)
            {
                time = 0;

                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xc7);
                busCmdData.WriteByte(9);

                int retVal = this.Comm.Execute(busCmdData, true);

                if (retVal != 0)
                {
                    return retVal;
                }

                time = System.BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return retVal;
            }

            // Selector 0x0A, two bytes wide, so the attempt count returned is between 0 and 65535.
            public virtual int GetArcNumberOfAttempts(out ushort attempts)
            {
                attempts = 0;

                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xc7);
                busCmdData.WriteByte(0x0A);

                int retVal = this.Comm.Execute(busCmdData, true);

                if (retVal != 0)
                {
                    return retVal;
                }

                attempts = System.BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return retVal;
            }

            public virtual int GetArcReflectionCoefficientWindow(out ushort window)
            {
                window = 0;

                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xc7);
                busCmdData.WriteByte(0x0B);

                int retVal = this.Comm.Execute(busCmdData, true);

                if (retVal != 0)
                {
                    return retVal;
                }

                window = System.BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return retVal;
            }

            // Selector 0x0C sits between ushort selectors but is read as four bytes, matching the
            // other arc counters.
            public virtual int GetCumulativeArcEvents(out uint events)
            {
                events = 0;

                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xc7);
                busCmdData.WriteByte(0x0C);

                int retVal = this.Comm.Execute(busCmdData, true);
                if (retVal != 0)
                {
                    return retVal;
                }

                events = BitConverter.ToUInt32(busCmdData.ReceivedData, 0);

                return retVal;
            }

            public virtual int GetArcGammaDetectionMode(out ushort mode)
            {
                mode = 0;

                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xc7);
                busCmdData.WriteByte(0x0D);

                int retVal = this.Comm.Execute(busCmdData, true);

                if (retVal != 0)
                {
                    return retVal;
                }

                mode = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return retVal;
            }

            // Selector 0x0E, the highest arc selector read here; the threshold is the raw device
            // integer with no scaling.
            public virtual int GetArcReflectedPowerThreshold(out ushort threshold)
            {
                threshold = 0;

                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xc7);
                busCmdData.WriteByte(0x0E);

                int retVal = this.Comm.Execute(busCmdData, true);

                if (retVal != 0)
                {
                    return retVal;
                }

                threshold = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return retVal;
            }

            // Network items use command 0xcc with a selector byte, 0 here. The four-byte array is
            // allocated before Execute, so after a failed exchange the caller holds a fresh array
            // of zeros instead of its old one; after success it holds the first four reply bytes
            // in the order the device sent them.
            public virtual int GetIPAddress(ref byte[] address)
            {
                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xcc);
                busCmdData.WriteByte(0);


                address = new byte[4];
                int retVal = this.Comm.Execute(busCmdData, true);
                if (retVal != 0)
                {
                    return retVal;
                }

                Array.Copy(busCmdData.ReceivedData, address, 4);

                return retVal;
            }

            // Selector 1 of 0xcc, using the same allocate-first pattern as GetIPAddress, so a
            // failure also yields four zero bytes.
            public virtual int GetDefaultGateway(ref byte[] address)
            {
                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xcc);
                busCmdData.WriteByte(1);

                address = new byte[4];
                int retVal = this.Comm.Execute(busCmdData, true);
                if (retVal != 0)
                {
                    return retVal;
                }

                Array.Copy(busCmdData.ReceivedData, address, 4);

                return retVal;
            }

            // Selector 2 of 0xcc; same four-byte layout and failure behaviour as the IP address
            // and gateway reads.
            public virtual int GetSubnetMask(ref byte[] address)
            {
                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xcc);
                busCmdData.WriteByte(2);

                address = new byte[4];
                int retVal = this.Comm.Execute(busCmdData, true);
                if (retVal != 0)
                {
                    return retVal;
                }

                Array.Copy(busCmdData.ReceivedData, address, 4);

                return retVal;
            }

            // Selector 3 returns six bytes; the array is allocated before the exchange, so a
            // failure yields six zero bytes.
            public virtual int GetMACID(ref byte[] macID)
            {
                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xcc);
                busCmdData.WriteByte(3);

                macID = new byte[6];
                int retVal = this.Comm.Execute(busCmdData, true);
                if (retVal != 0)
                {
                    return retVal;
                }

                Array.Copy(busCmdData.ReceivedData, macID, 6);

                return retVal;
            }

            // Decodes the single PHY status byte from selector 4: bits 0 to 3 are the read-fail,
            // auto-negotiate-fail, link-down and remote-fault flags, bits 4 and 5 the speed, and
            // bit 6 full duplex. For example, status 0x53 gives readFail and autoNegotiateFail
            // true, linkDown and remoteFault false, speed bits 0x10 so linkSpeed 100, and
            // fullDuplex true. Bit 7 is not examined.
            public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault, ref UInt16 linkSpeed, ref bool fullDuplex)
            {
                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xcc);
                busCmdData.WriteByte(4);

                int retVal = this.Comm.Execute(busCmdData, true);
                if (retVal != 0)
                {
                    return retVal;
                }

                byte status = busCmdData.ReceivedData[0];

                readFail = ((status & 0x01) == 0x01);
                autoNegotiateFail = ((status & 0x02) == 0x02);
                linkDown = ((status & 0x04) == 0x04);
                remoteFault = ((status & 0x08) == 0x08);

                // Only speed codes 0x10 (100) and 0 (10) are mapped; for 0x20 or 0x30 linkSpeed is
                // not assigned, so the caller gets back whatever it passed in.
                byte speed = (byte)(status & 0x30);
                if (speed == 0x10)
                {
                    linkSpeed = 100;
                }
                else if (speed == 0)
                {
                    linkSpeed = 10;
                }

                fullDuplex = ((status & 0x40) == 0x40);

                return retVal;
            }

            // Selector 8; BitConverter.ToBoolean treats any nonzero first byte as true. enabled is
            // forced to false before the exchange, so a failed read reports DHCP as disabled.
            public virtual int GetDHCPEnabled(ref bool enabled)
            {
                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xcc);
                busCmdData.WriteByte(8);

                enabled = false;

                int retVal = this.Comm.Execute(busCmdData, true);
                if (retVal != 0)
                {
                    return retVal;
                }

                enabled = BitConverter.ToBoolean(busCmdData.ReceivedData, 0);

                return retVal;
            }

            // Checks faultDescriptions first and returns 0 without bus traffic on a hit. On a miss
            // it sends command 0xCC with 0x5C, selector 1 and the two-byte code, decodes the reply
            // text and stores it for later calls. A failed exchange returns its code, caches
            // nothing and leaves faultDescription unchanged, so the next call for that code asks
            // the device again.
            public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
            {
                if (faultDescriptions.Keys.Contains(faultCode))
                {
                    faultDescription = faultDescriptions[faultCode];
                    return 0;
                }
                else
                {
                    AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xCC);
                    busCmdData.WriteByte(0x5C); // Command byte
                    busCmdData.WriteByte(0x01); // Get Fault Description
                    busCmdData.WriteUShort(faultCode);

                    int retVal = this.Comm.Execute(busCmdData, true);
                    if (retVal != 0)
                    {
                        return retVal;
                    }

                    faultDescription = System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength).Trim();
                    // The indexer adds or overwrites, so storing a code that is already present
                    // cannot throw.
                    faultDescriptions[faultCode] = faultDescription;
                    return retVal;
                }
            }

            // Same lookup-then-fetch pattern as GetFaultDescription, but with warningDescriptions
            // and selector 2. Fault and warning texts are cached in separate dictionaries, so the
            // same number can map to different text in each.
            public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
            {
                if (warningDescriptions.Keys.Contains(warningCode))
                {
                    warningDescription = warningDescriptions[warningCode];
                    return 0;
                }
                else
                {
                    AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xCC);
                    busCmdData.WriteByte(0x5C); // Command byte
                    busCmdData.WriteByte(0x02); // Get Warning Description
                    busCmdData.WriteUShort(warningCode);

                    int retVal = this.Comm.Execute(busCmdData, true);
                    if (retVal != 0)
                    {
                        return retVal;
                    }

                    warningDescription = System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength).Trim();
                    warningDescriptions[warningCode] = warningDescription;
                    return retVal;
                }
            }


            // Selector 0xC8 of command 0xCC; the whole reply is decoded as text and trimmed.
            // domainName is left unchanged if the exchange fails.
            public virtual int GetDomainName(ref string domainName)
            {
                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xCC);
                busCmdData.WriteByte(0xC8); // Command byte

                int retVal = this.Comm.Execute(busCmdData, true);
                if (retVal != 0)
                {
                    return retVal;
                }

                domainName = System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength).Trim();

                return retVal;
            }

            // Selector 0xCA; same allocate-first four-byte pattern as GetIPAddress, so a failure
            // returns four zero bytes.
            public virtual int GetDNSIPAddress(ref byte[] address)
            {
                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xCC);
                busCmdData.WriteByte(0xCA);

                address = new byte[4];
                int retVal = this.Comm.Execute(busCmdData, true);
                if (retVal != 0)
                {
                    return retVal;
                }

                Array.Copy(busCmdData.ReceivedData, address, 4);

                return retVal;
            }

            // Selector 0xCB, decoded as a ushort from the first two reply bytes; dnsConfig keeps
            // its incoming value on failure.
            public virtual int GetDNSConfiguration(ref ushort dnsConfig)
            {
                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xCC);
                busCmdData.WriteByte(0xCB);


                int retVal = this.Comm.Execute(busCmdData, true);
                if (retVal != 0)
                {
                    return retVal;
                }

                dnsConfig = System.BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

                return retVal;
            }

            // Reads up to 64 pages of 8 entries each, at most 512 entries, using command 0xCF,
            // subcommand 1 and the page index. Each entry is 16 bytes: start timestamp at offset
            // 0, end timestamp at 4, start power at 8 and end power at 12, so entry 3 of a page
            // begins at byte 0x30. The first entry with both timestamps zero ends the whole read,
            // not only the page, and the method returns 0.
            public virtual int GetTuningLogContents(ref List<TuningLogEntry> entries)
            {
                // entries must be non-null. It is cleared before any page is read, so earlier
                // contents are lost even if the first page fails.
                entries.Clear();

                //loop over all pages of tuning log that are active/inactive
                for (ushort pageIndex = 0; pageIndex < 64; pageIndex++)
                {
                    AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xCF);
                    busCmdData.SubCommand = 0x01;
                    busCmdData.WriteUShort(pageIndex);

                    // A failed page returns its code immediately, leaving the entries from earlier
                    // pages in the list, so a nonzero result can come with a partial log.
                    int retVal = this.Comm.Execute(busCmdData, true);
                    if (retVal != 0)
                    {
                        return retVal;
                    }

                    for (int entryIndex = 0; entryIndex < 8; entryIndex++)
                    {
                        UInt32 startTimestamp = BitConverter.ToUInt32(busCmdData.ReceivedData, entryIndex * 0x10 + 0);
                        UInt32 endTimestamp = BitConverter.ToUInt32(busCmdData.ReceivedData, entryIndex * 0x10 + 0x04);

                        //If both timestamps are zero, all other data in this page is zero too.
                        //No point looking at any of the rest of the data on this page.
                        if ((startTimestamp == 0) && (endTimestamp == 0))
                        {
                            return retVal;
                        }

                        //These values were stored in the controller multiplied by 100 because no float data transfer was done.
                        //Divide by 100 to get the actual float values.
                        Single startPower = BitConverter.ToInt32(busCmdData.ReceivedData, entryIndex * 0x10 + 0x08) / 100.0f;
                        // Powers are read as signed Int32 before the division, so a raw value of
                        // 12345 becomes 123.45f and a negative raw value stays negative.
                        Single endPower = BitConverter.ToInt32(busCmdData.ReceivedData, entryIndex * 0x10 + 0x0C) / 100.0f;

                        entries.Add(new TuningLogEntry(startTimestamp, endTimestamp, startPower, endPower));
                    }
                }

                // Reached only when all 64 pages were full, that is, 512 entries read without an
                // all-zero terminator.
                return 0x00;
            }

            // Same paging, entry layout, early stop and partial-result behaviour as the overload
            // above. The request also carries the caller's state value as a second ushort after
            // the page index.
            public virtual int GetTuningLogContents(ushort state, ref List<TuningLogEntry> entries)
            {
                entries.Clear();

                //loop over all pages of tuning log that are active/inactive
                for (ushort pageIndex = 0; pageIndex < 64; pageIndex++)
                {
                    AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xCF);
                    busCmdData.SubCommand = 0x01;
                    busCmdData.WriteUShort(pageIndex);
                    // The state follows the page index because the writes are appended in
                    // sequence; swapping them changes the request bytes.
                    busCmdData.WriteUShort(state);

                    int retVal = this.Comm.Execute(busCmdData, true);
                    if (retVal != 0)
                    {
                        return retVal;
                    }

                    for (int entryIndex = 0; entryIndex < 8; entryIndex++)
                    {
                        UInt32 startTimestamp = BitConverter.ToUInt32(busCmdData.ReceivedData, entryIndex * 0x10 + 0);
                        UInt32 endTimestamp = BitConverter.ToUInt32(busCmdData.ReceivedData, entryIndex * 0x10 + 0x04);

                        //If both timestamps are zero, all other data in this page is zero too.
                        //No point looking at any of the rest of the data on this page.
                        if ((startTimestamp == 0) && (endTimestamp == 0))
                        {
                            return retVal;
                        }

                        //These values were stored in the controller multiplied by 100 because no float data transfer was done.
                        //Divide by 100 to get the actual float values.
                        Single startPower = BitConverter.ToInt32(busCmdData.ReceivedData, entryIndex * 0x10 + 0x08) / 100.0f;
                        Single endPower = BitConverter.ToInt32(busCmdData.ReceivedData, entryIndex * 0x10 + 0x0C) / 100.0f;

                        entries.Add(new TuningLogEntry(startTimestamp, endTimestamp, startPower, endPower));
                    }
                }

                return 0x00;
            }

            //performance monitor commands
            public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
            {
                // Command 0xCF, subcommand 4, argument 1. The reply is split into four-byte uints,
                // one per element. statistics must be non-null because its Length is read before
                // any reallocation.
                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xCF);
                busCmdData.SubCommand = 0x04;
                busCmdData.WriteUShort(0x01);

                int retVal = this.Comm.Execute(busCmdData, true);
                if (retVal != 0)
                {
                    return retVal;
                }

                // The array is replaced only when it is too short. For a 40-byte reply needing 10
                // elements, a 6-element array is replaced, while a 12-element array is reused and
                // its elements 10 and 11 keep their old values.
                if (statistics.Length < (busCmdData.ReceivedDataLength / 4))
                {
                    statistics = new uint[(busCmdData.ReceivedDataLength / 4)];
                }

                for (int index = 0; index < busCmdData.ReceivedDataLength; index += 4)
                {
                    statistics[(index / 4)] = BitConverter.ToUInt32(busCmdData.ReceivedData, index);
                }

                return retVal;
            }

            // Reads one 32-bit value through command 0xcf, subcommand 5. The request is built as
            // state, a zero timestamp, the address, the offset and a zero byte count, in that
            // order, because each write appends to the request. value is set from the first four
            // reply bytes only after a zero result, so it keeps its incoming value on failure.
            public virtual int GetMemoryAddressValue(ushort state, uint address, ushort offset, ref uint value)
            {
                AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData(0xcf);
                busCmdData.SubCommand = 5;
                busCmdData.WriteUShort(state);
                busCmdData.WriteUInt(0);                    //timestamp
                busCmdData.WriteUInt(address);
                busCmdData.WriteUShort(offset);
                busCmdData.WriteUShort(0);                  //number bytes to read (ignored, always reads 4)

                int retVal = this.Comm.Execute(busCmdData, true);
                if (retVal != 0)
                {
                    return retVal;
                }

                value = BitConverter.ToUInt32(busCmdData.ReceivedData, 0);
                return retVal;
            }
        }
}
