/*
 * Reads device settings and counters one value set per method, all through bus command 0xF8 with a
 * different subcommand and, for most, a selector written into the request payload. Each method
 * follows the same path: build an AEBusCmdData, set SubCommand, write zero, one or two selector
 * values, call Comm.Execute, and on a zero result decode CmdData.ReceivedData with BitConverter
 * into the caller's out or ref arguments. A nonzero result from Execute is returned unchanged and
 * nothing is decoded, so callers must check the return before trusting the values. The methods use
 * no member but Comm and need no particular call order.
 */
using System;
using System.Windows.Forms;

using VFP.Devices;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.Logging;
using VFP.Forms.Statistics;
using VFP.Forms.DataLogging;
using VFP.Forms.SmithChart;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    partial class Device_7434725_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode,
                              ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias,
                              IUnitInfo, IGeneratorReadings, IFaultsWarnings, IFenneRo, IProcessStatus,
                              IBasicViewDualPulsing, IBasicViewStandard,
                              ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
                              IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime,
                              IFrequencyBasicAndMemoryMode, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode,
                              IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep,
                              IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
                              IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition,
                              IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
                              IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput,
                              IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPulseMeasurementDelays, IMeasuredPulsingParameters, IPulsingCapabilities,
                              IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost,
                              IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IWatchdog, IIMDControl,
                              ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, ISerialPort, IRecipe,
                              IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe,
                              IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ICexControl,
                              IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IReflectedPowerTimer, IRealTimeClock,
                              IDualPulsingParamConsolidated, IPINReadOnly, IExtendedPINReadOnly, ISetpointChangeMaskTime, IUnlockedFaultLatchState,
                              ISyncTech, IReflectionCoefficient, IPINEdit, IExtendedPINEdit, IPerformanceMonitorStatistics,
                              IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCRailVoltage,
                              IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperation, IDACSlider,
                              IMotherboardOnboardADC, IMainBoostADC, IUserCardADC, IBuckADC, IBuckADC25,
                              IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV,
                              IRegisterEditorDualPulsing, IDCSectionFPGA, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor,
                              IMeasurementDelayTimeDualPulsing, IDCFaultLog, IUserCardBase, IOutputLatchData, IInputLatchData,
                              IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
                              IEEPROMDigitalSignature, IEEPROM, IConfigFile, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode,
                              IFastDAQ, IResetStatistics, ISmithChart, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent,
                              ICommunicationLogging, ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, ITuningLogDualPulsing, ITuningLog,
                              IDeviceConfig, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton
    {
        // Sends subcommand 0x42 with selector word 2 and decodes the first two reply bytes as an
        // unsigned 16-bit value. FaultThreshold is set to 0 first because an out argument must be
        // assigned on every path, so after a failed Execute the caller sees 0 together with the
        // nonzero code.
        public virtual int GetReflectedFaultThreshold(out ushort FaultThreshold)
        {
            FaultThreshold = 0;
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            // For subcommand 0x42 the 16-bit word written next picks the value: 2 and 5 come back
            // as 16-bit values, 3, 4, 6 and 7 as 32-bit values.
            CmdData.SubCommand = 0x42;
            CmdData.WriteUShort((ushort)2); // SubCommand 2: Print faults threshold

            // Execute fills CmdData.ReceivedData; any nonzero result is passed straight back and
            // the reply buffer is not read.
            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            // BitConverter reads in the host's byte order, and the reply must hold at least two
            // bytes or this call throws instead of returning a code.
            FaultThreshold = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Same 0x42 request with selector 3, but the reply is decoded as four bytes, so this value
        // ranges up to 4294967295 while the threshold getters stop at 65535.
        public virtual int GetReflectedFaultTimeout(out UInt32 FaultTimeout)
        {
            FaultTimeout = 0;
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x42;
            CmdData.WriteUShort((ushort)3); // SubCommand 3: Print faults timeout

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            // Needs at least four reply bytes; a two-byte reply would throw here.
            FaultTimeout = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Selector 4 of subcommand 0x42, decoded as 32 bits; WarningTimeout is 0 when Execute
        // fails.
        public virtual int GetReflectedWarningTimeout(out UInt32 WarningTimeout)
        {
            WarningTimeout = 0;
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x42;
            CmdData.WriteUShort((ushort)4); // SubCommand 4: Print warning timeout

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            WarningTimeout = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Selector 5 of subcommand 0x42; like the fault threshold it is read as 16 bits.
        public virtual int GetReflectedWarningThreshold(out UInt16 WarningThreshold)
        {
            WarningThreshold = 0;
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x42;
            CmdData.WriteUShort((ushort)5); // SubCommand 5: Print warning threshold

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            WarningThreshold = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Selector 6 of subcommand 0x42, read as a 32-bit count.
        public virtual int GetReflectedWarningCount(out UInt32 WarningCount)
        {
            WarningCount = 0;
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x42;
            CmdData.WriteUShort((ushort)6); // SubCommand 6: Print warning count

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            WarningCount = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Selector 7 of subcommand 0x42, read as a 32-bit count and zeroed first so a failure
        // yields 0.
        public virtual int GetReflectedFaultCount(out UInt32 FaultCount)
        {
            FaultCount = 0;
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x42;
            CmdData.WriteUShort((ushort)7); // SubCommand 7: Print fault count

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            FaultCount = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Sends subcommand 0x43 with no payload. mode is a ref argument, so on a nonzero result it
        // keeps whatever the caller passed in rather than being reset to 0.
        public virtual int GetSweepAutoFrequencyMode(ref UInt16 mode)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x43;

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            mode = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Subcommand 0x45 with selector 1; the duty-cycle getter below sends selector 2 to the
        // same subcommand, and both decode a 16-bit reply.
        public virtual int GetPulseFrequencyWarningThreshold(out UInt16 threshold)
        {
            threshold = 0;
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x45;
            CmdData.WriteUShort((ushort)1);

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            threshold = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Selector 2 of subcommand 0x45; threshold is 0 when Execute fails.
        public virtual int GetPulseDutyCycleWarningThreshold(out UInt16 threshold)
        {
            threshold = 0;
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x45;
            CmdData.WriteUShort((ushort)2);

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            threshold = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Reads seven values from one reply to subcommand 0x46 with selector 1. The layout is
        // fixed: a 16-bit value at offset 0, another at offset 2, then five single bytes at
        // offsets 4 through 8, nine bytes in all. Every output is zeroed up front, so a failed
        // Execute leaves all seven at 0.
        public virtual int GetPulsingMeasurementErrorsAndWarnings(out ushort freqError, out ushort dutyError, out byte freqWarning, out byte dutyWarning, out byte freqFault, out byte dutyFault, out byte hiPowerFault)
        {
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x46;
            CmdData.WriteUShort((ushort)1);

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            // Decoding assumes at least nine reply bytes; a shorter array makes BitConverter or
            // the indexer throw here instead of producing a return code.
            freqError = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            dutyError = BitConverter.ToUInt16(CmdData.ReceivedData, 2);
            freqWarning = CmdData.ReceivedData[4];
            dutyWarning = CmdData.ReceivedData[5];
            freqFault = CmdData.ReceivedData[6];
            dutyFault = CmdData.ReceivedData[7];
            hiPowerFault = CmdData.ReceivedData[8];
            return Ret;
        }

        // Subcommand 0x47 with no payload; count is a ref argument and stays untouched on failure.
        public virtual int GetStatisticsPulseFreqDutySampleCount(ref UInt16 count)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x47;

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            count = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Subcommand 0x48 with no payload; lowScale is zeroed first so a failure yields 0.
        public virtual int GetUserCardLowScale(out ushort lowScale)
        {
            lowScale = 0;
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x48;

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            lowScale = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Selector 0 of subcommand 0x49; the two mask-time getters below use selectors 1 through 8
        // of the same subcommand.
        public virtual int GetStatisticsPulseMaskMode(ref ushort mode)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x49;
            CmdData.WriteUShort((ushort)0);

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            mode = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Maps state and mode to a 0x49 selector: state 1 gives 1 when mode is 0 and 5 otherwise;
        // any other state gives 3 when mode is 0 and 7 otherwise. For example state 0 with mode 2
        // sends 7. Only equality with 1 and 0 is tested, so state 2 behaves like state 0 and any
        // nonzero mode behaves like mode 1.
        public virtual int GetRequestedStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x49;
            // Only state exactly 1 takes this branch; every other value, negatives included, falls
            // to the else branch.
            if (state == 1)
            {
                if (mode == 0)
                {
                    CmdData.WriteUShort((ushort)1);
                }
                else
                {
                    CmdData.WriteUShort((ushort)5);
                }
            }
            else
            {
                if (mode == 0)
                {
                    CmdData.WriteUShort((ushort)3);
                }
                else
                {
                    CmdData.WriteUShort((ushort)7);
                }
            }

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            time = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Same decision tree as the requested-time getter, but each selector is one higher (2, 6,
        // 4, 8), so for one state and mode the requested and actual values sit on neighbouring
        // selectors; state 1 with mode 0 sends 2 here where the requested getter sends 1.
        public virtual int GetActualStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x49;
            if (state == 1)
            {
                if (mode == 0)
                {
                    CmdData.WriteUShort((ushort)2);
                }
                else
                {
                    CmdData.WriteUShort((ushort)6);
                }
            }
            else
            {
                if (mode == 0)
                {
                    CmdData.WriteUShort((ushort)4);
                }
                else
                {
                    CmdData.WriteUShort((ushort)8);
                }
            }

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            // time is a ref argument, so it is only overwritten after a zero result.
            time = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Subcommand 0x4A with selector 1, read as 16 bits into the ref argument.
        public virtual int GetStatisticsSampleRate(ref ushort rate)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x4A;
            CmdData.WriteUShort(1);

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            rate = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Selector 1 of subcommand 0x4B; the pulsing sample count below uses selector 2 of the
        // same subcommand.
        public virtual int GetStatisticsSampleCount(ref ushort count)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x4B;
            CmdData.WriteUShort(1);

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            count = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Selector 2 of subcommand 0x4B, read as 16 bits.
        public virtual int GetStatisticsPulsingSampleCount(ref ushort count)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x4B;
            CmdData.WriteUShort(2);

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            count = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return Ret;
        }

        // These getters all use subcommand 0x4C and differ only by selector: 1 start delay, 2
        // maximum tuning count, 3 step time, 4 step minimum, 5 step maximum, with 6 and 7 used for
        // the state 0 start delay and step time. This overload always sends 1, the same request as
        // the state-taking overload with any nonzero state.
        public virtual int GetFastIgnitionStartDelay(ref uint delay)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x4C;
            CmdData.WriteUShort(1);

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            delay = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return Ret;
        }

        // state 0 sends selector 6; every other value, including negatives, sends 1. The reply is
        // read as 32 bits.
        public virtual int GetFastIgnitionStartDelay(int state, ref uint delay)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x4C;
            if (state == 0)
                CmdData.WriteUShort(6);
            else
                CmdData.WriteUShort(1);

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            delay = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Selector 2 of subcommand 0x4C, read as a 32-bit value into the ref argument.
        public virtual int GetFastIgnitionMaxTuningCount(ref uint count)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x4C;
            CmdData.WriteUShort(2);

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            count = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Selector 3 always; equals the state-taking overload below when its state is nonzero.
        public virtual int GetFastIgnitionTuningStepTime(ref uint time)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x4C;
            CmdData.WriteUShort(3);

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            time = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return Ret;
        }

        // state 0 sends selector 7 and any other state sends 3; for example state 1 and state 5
        // both read selector 3.
        public virtual int GetFastIgnitionTuningStepTime(int state, ref uint time)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x4C;
            if (state == 0)
                CmdData.WriteUShort(7);
            else
                CmdData.WriteUShort(3);

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            time = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Selector 4 of subcommand 0x4C, read as 32 bits.
        public virtual int GetFastIgnitionStepMinimum(ref uint minimum)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x4C;
            CmdData.WriteUShort(4);

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            minimum = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Selector 5 of subcommand 0x4C, read as 32 bits.
        public virtual int GetFastIgnitionStepMaximum(ref uint maximum)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x4C;
            CmdData.WriteUShort(5);

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            maximum = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Subcommand 0x4D with no payload returns three 16-bit values at offsets 0, 2 and 4, so
        // the reply must hold at least six bytes. All three outputs are zeroed first, so a failure
        // leaves each at 0.
        public virtual int GetPulsingMeasurementDelays(out ushort minimum, out ushort maximum, out ushort inflection)
        {
            minimum = 0;
            maximum = 0;
            inflection = 0;
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x4D;

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            minimum = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            maximum = BitConverter.ToUInt16(CmdData.ReceivedData, 2);
            inflection = BitConverter.ToUInt16(CmdData.ReceivedData, 4);
            return Ret;
        }

        // Subcommand 0x4E uses its own numbering for state: 1 sends 1, 0 sends 2 and any other
        // value sends 0. State is not passed through, so state 0 does not send 0; state -1 and
        // state 2 both send 0.
        public virtual int GetFrequencyStepDirection(int state, ref ushort dir)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x4E;

            if (state == 1) // rising (up)
                CmdData.WriteUShort(1);
            else if (state == 0) // falling (down)
                CmdData.WriteUShort(2);
            else
                CmdData.WriteUShort(0); // any

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            // dir is only overwritten on a zero result; otherwise the caller's value stays.
            dir = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Subcommand 0x51 with no payload; the reply is read as 16 bits.
        public virtual int GetGammaAverageMaskMode(ref ushort mode)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x51;

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            mode = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Selector 1 of subcommand 0x53 returns two 32-bit values: minimum from bytes 0 to 3 and
        // maximum from bytes 4 to 7. Both are ref arguments and are set only after a zero result,
        // so a failure leaves both as passed in.
        public virtual int GetSweepSkipFrequencyRange(ref UInt32 minimum, ref UInt32 maximum)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x53;
            CmdData.WriteUShort(1);

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            minimum = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            maximum = BitConverter.ToUInt32(CmdData.ReceivedData, 4);
            return Ret;
        }

        // Subcommand 0x56 with no payload; mode keeps its caller value on failure.
        public virtual int GetStatisticsAcquisitionMode(ref ushort mode)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x56;

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            mode = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Selector 0 of subcommand 0x57; the voltage getter below sends selector 1 to the same
        // subcommand, and both read 16 bits.
        public virtual int GetPulseBoostTime(out ushort time)
        {
            time = 0;
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x57;
            CmdData.WriteUShort(0);

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            time = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Selector 1 of subcommand 0x57; voltage is zeroed first so a failure yields 0.
        public virtual int GetPulseBoostVoltage(out ushort voltage)
        {
            voltage = 0;
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x57;
            CmdData.WriteUShort(1);

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            voltage = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return Ret;
        }

        // externalReg is written unchanged as the selector, so the caller decides which 0x58 value
        // is read; the reply is decoded as 32 bits into num, which stays 0 if Execute fails.
        public virtual int GetUserCardNumberExternalFeedbackInputs(ushort externalReg, out uint num)
        {
            num = 0;
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x58;
            CmdData.WriteUShort(externalReg);

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            num = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Subcommand 0x59 requests carry two single bytes instead of one 16-bit word: first a
        // parameter index, then a state byte that is 2 when state is 0 and 0 for any other state.
        // This getter uses index 0; the ones below use 1, 2, 3, 4, 0xA, 0xB and 0xC. For example
        // state 1 here sends the bytes 0, 0 and state 0 sends 0, 2.
        public virtual int GetModelBasedTuningMode(int state, ref uint mode)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x59;
            // The index byte goes first and the state byte second; the order of the two writes
            // sets their order in the payload.
            CmdData.WriteByte(0);
            if (state == 0)
                CmdData.WriteByte(2);
            else
                CmdData.WriteByte(0);

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            mode = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Index 1 of subcommand 0x59, with the same state byte rule; the reply is read as an
        // unsigned 32-bit value.
        public virtual int GetModelBasedReferenceAngle(int state, ref uint angle)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x59;
            CmdData.WriteByte(1);
            if (state == 0)
                CmdData.WriteByte(2);
            else
                CmdData.WriteByte(0);

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            angle = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Index 2 of subcommand 0x59, read as an unsigned 32-bit value.
        public virtual int GetModelBasedLoopCoefficient(int state, ref uint coefficient)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x59;
            CmdData.WriteByte(2);
            if (state == 0)
                CmdData.WriteByte(2);
            else
                CmdData.WriteByte(0);

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            coefficient = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Index 3 of subcommand 0x59. Unlike its unsigned neighbours the reply is read with
        // ToInt32, so it can be negative: four 0xFF bytes yield -1 rather than 4294967295.
        public virtual int GetModelBasedDetuneAngle(int state, ref int angle)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x59;
            CmdData.WriteByte(3);
            if (state == 0)
                CmdData.WriteByte(2);
            else
                CmdData.WriteByte(0);

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            angle = BitConverter.ToInt32(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Index 4 of subcommand 0x59, read as an unsigned 32-bit value.
        public virtual int GetModelBasedInitialGammaThreshold(int state, ref uint threshold)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x59;
            CmdData.WriteByte(4);
            if (state == 0)
                CmdData.WriteByte(2);
            else
                CmdData.WriteByte(0);

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            threshold = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Index 0xA of subcommand 0x59, read as an unsigned 32-bit value.
        public virtual int GetGammaReferencePoint(int state, ref uint point)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x59;
            CmdData.WriteByte(0xA);
            if (state == 0)
                CmdData.WriteByte(2);
            else
                CmdData.WriteByte(0);

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            point = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Index 0xB of subcommand 0x59, read as a signed 32-bit value like the detune angle.
        public virtual int GetGammaReferenceReal(int state, ref int reference)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x59;
            CmdData.WriteByte(0xB);
            if (state == 0)
                CmdData.WriteByte(2);
            else
                CmdData.WriteByte(0);

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            reference = BitConverter.ToInt32(CmdData.ReceivedData, 0);
            return Ret;
        }
        // Index 0xC of subcommand 0x59; decoded the same signed way as index 0xB.
        public virtual int GetGammaReferenceImaginary(int state, ref int reference)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x59;
            CmdData.WriteByte(0xC);
            if (state == 0)
                CmdData.WriteByte(2);
            else
                CmdData.WriteByte(0);

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            reference = BitConverter.ToInt32(CmdData.ReceivedData, 0);
            return Ret;
        }

        // Subcommand 0x5D takes its selector through WriteShort, a signed 16-bit write, where the
        // other getters use WriteUShort; for 0 and 1 the two give the same value. This overload
        // always sends 1, matching the state-taking overload for any nonzero state.
        public virtual int GetFixedFrequencyRampTime(ref ushort time)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x5D;
            CmdData.WriteShort(1);

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            time = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return Ret;
        }

        // state 0 sends 0 and every other state sends 1; the reply is read as an unsigned 16-bit
        // value into the ref argument, which stays unchanged on failure.
        public virtual int GetFixedFrequencyRampTime(int state, ref ushort time)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8); // Set the command number = 0xF8
            CmdData.SubCommand = 0x5D;
            if (state == 0)
                CmdData.WriteShort(0);
            else
                CmdData.WriteShort(1);

            int Ret = Comm.Execute(CmdData, true);
            if (Ret != 0)
                return Ret;

            time = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return Ret;
        }
    }
}
