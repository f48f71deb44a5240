/*
 * Builds binary command packets for the device's logging, sweep log, fault latch, calibration,
 * EEPROM, PIN and frequency-tuning settings, and sends each one through Comm.Execute. Every method
 * creates a fresh AEBusCmdData, writes its fields in a fixed order, and returns the status from
 * Comm.Execute. The exceptions are size checks that return -1 before anything is sent, and the
 * signed EEPROM write, which can also return a SignTab status. Most methods use command 0x57 and
 * pick a feature group with SubCommand. The others use their own command codes, and 0x76 adds a
 * subcommand per tuning parameter. Only the signed EEPROM write sends more than one command,
 * chaining 0x5A, 0xCC, 0xBE and a second 0x5A, each gated on the previous status being 0.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.CurrentRegulationMode;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SpecialAlgorithms;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    internal partial class Device_7434738_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing,
        IPhaseReadoutSingleDualPulsing, IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation,
        IPowerReadoutDualPulsingDeliveredOnly, IOutputVoltageCurrentDualPulsingControl,
        IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint,
        ISetpointDualLevelPulsingCurrentRegulation, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo,
        IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing,
        IBasicViewStandard, ISerialPort, INetwork, IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent, IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode,
        IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode,
        IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly,
        IArcConfiguration, IArcStatus, ICexControl, IIMDControl, ICurrentRegModeIgnition, ILowRealImpedance,
        IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing,
        ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities,
        IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
        IPulseModulation, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition,
        IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
        ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode,
        IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo,
        IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing,
        IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle, IModelBasedMultiLevelPulsingDetuneTenthsIgnition, IModelBasedMultiLevelPulsingDetuneTenths,
        IModelBasedMultiLevelPulsing, IModelBasedPhaseAngleThreshold, IModelBasedMultiLevelPulsingAE,
        IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime, IUnlockedFaultLatchState, IDeviceConfig, ISyncTech, ISmithChart,
        ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC,
        IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase,
        IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC,
        IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor,
        IRFControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog,
        IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent,
        ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
    {
        // Subcommand 0x15 methods share one payload layout: a byte that selects the log (the
        // Internal methods write 0, the Communication methods write 1), a byte that selects the
        // operation, then a uint argument. This reset uses selector 1, operation 1 and argument 1.
        public virtual int ResetCommunicationLogDataNVSRAM()
        { // SubCommand 0x15
            // A new command object per call means no payload bytes carry over from an earlier
            // command, so the field order below fully defines what is sent.
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);
            //operation to perform
            aEBusCmdData.SubCommand = 0x15;

            //which logging
            aEBusCmdData.WriteByte(1);

            //which operation
            aEBusCmdData.WriteByte(1);

            //ram region 2 = RF Logging RAM region
            aEBusCmdData.WriteUInt(1);

            // The status is passed back without interpretation, so callers decide what a non-zero
            // value means.
            int status = Comm.Execute(aEBusCmdData, true);
            return status;
        }

        // Same 0x15 layout with log selector 0 and operation 2. The fixed argument 1 is the only
        // value this operation takes here. It differs from
        // RestoreCommunicationLoggingDefaultConfiguration only in the first byte.
        public virtual int RestoreInternalLoggingDefaultConfiguration()
        { // SubCommand 0x15
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);
            //operation to perform
            aEBusCmdData.SubCommand = 0x15;

            //which logging
            aEBusCmdData.WriteByte(0);

            //which operation
            aEBusCmdData.WriteByte(2);

            //restore configuration
            aEBusCmdData.WriteUInt(1);

            int status = Comm.Execute(aEBusCmdData, true);
            return status;
        }

        // Counterpart of RestoreInternalLoggingDefaultConfiguration with log selector 1. The rest
        // of the packet is byte-for-byte the same.
        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        { // SubCommand 0x15
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);
            //operation to perform
            aEBusCmdData.SubCommand = 0x15;

            //which logging
            aEBusCmdData.WriteByte(1);

            //which operation
            aEBusCmdData.WriteByte(2);

            //restore configuration
            aEBusCmdData.WriteUInt(1);

            int status = Comm.Execute(aEBusCmdData, true);
            return status;
        }

        // Operation 3 of the 0x15 layout for log selector 0. The caller's mode goes out unchanged
        // as the uint argument, with no range check on this side.
        public virtual int SetInternalLoggingMemoryMode(uint mode)
        { // SubCommand 0x15
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);
            //operation to perform
            aEBusCmdData.SubCommand = 0x15;

            //which logging
            aEBusCmdData.WriteByte(0);

            //which operation
            aEBusCmdData.WriteByte(3);

            //mode
            aEBusCmdData.WriteUInt(mode);

            int status = Comm.Execute(aEBusCmdData, true);
            return status;
        }

        // Operation 3 for log selector 1. It matches SetInternalLoggingMemoryMode except for the
        // first byte.
        public virtual int SetCommunicationLoggingMemoryMode(uint mode)
        { // SubCommand 0x15
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);
            //operation to perform
            aEBusCmdData.SubCommand = 0x15;

            //which logging
            aEBusCmdData.WriteByte(1);

            //which operation
            aEBusCmdData.WriteByte(3);

            //mode
            aEBusCmdData.WriteUInt(mode);

            int status = Comm.Execute(aEBusCmdData, true);
            return status;
        }

        // Operation 4 of the 0x15 layout for log selector 0. Like operation 3, it forwards the
        // caller's uint unchanged.
        public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
        { // SubCommand 0x15
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);
            //operation to perform
            aEBusCmdData.SubCommand = 0x15;

            //which logging
            aEBusCmdData.WriteByte(0);

            //which operation
            aEBusCmdData.WriteByte(4);

            //mode
            aEBusCmdData.WriteUInt(mode);

            int status = Comm.Execute(aEBusCmdData, true);
            return status;
        }

        // Operation 4 for log selector 1. It differs from the internal variant only in the log
        // selector byte.
        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
        { // SubCommand 0x15
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);
            //operation to perform
            aEBusCmdData.SubCommand = 0x15;

            //which logging
            aEBusCmdData.WriteByte(1);

            //which operation
            aEBusCmdData.WriteByte(4);

            //mode
            aEBusCmdData.WriteUInt(mode);

            int status = Comm.Execute(aEBusCmdData, true);
            return status;
        }

        // Operation 5 of the 0x15 layout, sent only with log selector 0 here. All 32 bits of the
        // mask are forwarded as given.
        public virtual int SetInternalLoggingProcessStatusMask(uint mask)
        {// SubCommand 0x15
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);
            //operation to perform
            aEBusCmdData.SubCommand = 0x15;

            //which logging
            aEBusCmdData.WriteByte(0);

            //which operation
            aEBusCmdData.WriteByte(5);

            //MASK
            aEBusCmdData.WriteUInt(mask);

            int status = Comm.Execute(aEBusCmdData, true);
            return status;
        }

        // Subcommand 0x16 sends one event definition. The fields go in this order: event number,
        // enable flag, polarity, list control, time base, pre-trigger count, post-trigger count,
        // RF logging mode and command number, then a length byte and the command data. For
        // example, a 3-byte commandData gives a length byte of 3 followed by exactly 3 bytes.
        // Unlike the EEPROM writes, there is no zero padding, so the packet length varies with the
        // data.
        public virtual int SetInternalLoggingEvent(Byte eventNumber, bool enabled, Byte polarity, Byte listControl, Byte timeBase, Byte preTriggerEvents, Byte postTriggerEvents, Byte rfLoggingMode, Byte commandNumber, byte[] commandData)
        {//SubCommand 0x16
            // The length is checked before any packet is built, so an oversized array returns -1
            // with no bus traffic. A null commandData throws NullReferenceException here. The
            // 16-byte cap also keeps the later (Byte) cast of the length exact.
            if (commandData.Length > 16)
                return -1;  // too many command data bytes

            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);

            //sub command
            aEBusCmdData.SubCommand = 0x16;

            //write which event to do
            aEBusCmdData.WriteByte(eventNumber);

            //Disable or Enable event
            aEBusCmdData.WriteBool(enabled);

            //Polarity
            aEBusCmdData.WriteByte(polarity);

            //List control
            aEBusCmdData.WriteByte(listControl);

            //time base multiplier
            aEBusCmdData.WriteByte(timeBase);

            //pre trigger events
            aEBusCmdData.WriteByte(preTriggerEvents);

            //post trigger events
            aEBusCmdData.WriteByte(postTriggerEvents);

            //rf logging mod
            aEBusCmdData.WriteByte(rfLoggingMode);

            //command number
            aEBusCmdData.WriteByte(commandNumber);

            //size of commandData
            aEBusCmdData.WriteByte((Byte)commandData.Length);

            //command parameters
            aEBusCmdData.WriteByteArray(commandData);

            // The status covers the whole event definition in one command, so there is no partial
            // update on the sending side.
            int status = Comm.Execute(aEBusCmdData, true);
            return status;
        }

        // Subcommand 0x17 takes an interface selector byte, then 1 or 0 for the bool. This method
        // uses selector 1.
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {//SubCommand 0x17
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);

            //command number
            aEBusCmdData.SubCommand = 0x17;

            //1 = Coldfire Host Port Enable Disable 2 = Coldfire Flash Enable Disable
            //4 = Ethernet Port Enable Disable
            aEBusCmdData.WriteByte(0x1);

            // 1 = Enabled / 0 = Disabled
            if (enabled == true)
                aEBusCmdData.WriteByte(0x1);
            else
                aEBusCmdData.WriteByte(0x0);

            int status = Comm.Execute(aEBusCmdData, true);
            return status;
        }

        // Same 0x17 packet as the other interface methods, but with selector 2.
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {//SubCommand 0x17
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);

            //command number
            aEBusCmdData.SubCommand = 0x17;

            //1 = Coldfire Host Port Enable Disable 2 = Coldfire Flash Enable Disable
            //4 = Ethernet Port Enable Disable
            aEBusCmdData.WriteByte(0x2);

            // 1 = Enabled / 0 = Disabled
            if (enabled == true)
                aEBusCmdData.WriteByte(0x1);
            else
                aEBusCmdData.WriteByte(0x0);

            int status = Comm.Execute(aEBusCmdData, true);
            return status;
        }

        // Same 0x17 packet with selector 4. The selectors used in this group are 1, 2 and 4, each
        // sent on its own.
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {//SubCommand 0x17
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);

            //command number
            aEBusCmdData.SubCommand = 0x17;

            //1 = Coldfire Host Port Enable Disable 2 = Coldfire Flash Enable Disable
            //4 = Ethernet Port Enable Disable
            aEBusCmdData.WriteByte(0x4);

            // 1 = Enabled / 0 = Disabled
            if (enabled == true)
                aEBusCmdData.WriteByte(0x1);
            else
                aEBusCmdData.WriteByte(0x0);

            int status = Comm.Execute(aEBusCmdData, true);
            return status;
        }

        // Subcommand 0x1B takes a ushort operation selector followed by a uint value. This method
        // sends selector 0 with value 1 to freeze or 0 to unfreeze.
        public virtual int SetSweepLogFreeze(bool freeze)
        { // SubCommand 0x1B
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);

            //command number
            aEBusCmdData.SubCommand = 0x1B;

            //1=FreezeSweepLog
            aEBusCmdData.WriteUShort(0);

            //enable of disable
            if (freeze == true)
                aEBusCmdData.WriteUInt(1);
            else
                aEBusCmdData.WriteUInt(0);

            int status = Comm.Execute(aEBusCmdData, true);
            return status;
        }
        // Selector 1 of the 0x1B layout, with the bool mapped to uint 1 or 0.
        public virtual int SetSweepLogSingleShotMode(bool enabled)
        { // SubCommand 0x1B
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);

            //command number
            aEBusCmdData.SubCommand = 0x1B;

            //2=SetSingleShotMode
            aEBusCmdData.WriteUShort(1);

            //enable of disable
            if (enabled == true)
                aEBusCmdData.WriteUInt(1);
            else
                aEBusCmdData.WriteUInt(0);

            int status = Comm.Execute(aEBusCmdData, true);
            return status;
        }

        // Selector 2 of the 0x1B layout. The uint slot is still required, so a fixed 0 fills it.
        public virtual int ResetSweepLog()
        { // SubCommand 0x1B
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);

            //command number
            aEBusCmdData.SubCommand = 0x1B;

            //3=ResetLog
            aEBusCmdData.WriteUShort(2);

            //reset
            aEBusCmdData.WriteUInt(0);

            int status = Comm.Execute(aEBusCmdData, true);
            return status;
        }

        // Selector 3 of the 0x1B layout, with the bool mapped to uint 1 or 0. The selectors
        // written across this group run from 0 to 3.
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        { // SubCommand 0x1B
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);

            //command number
            aEBusCmdData.SubCommand = 0x1B;

            //4=Frequency_Change_Trigger
            aEBusCmdData.WriteUShort(3);

            //enable of disable
            if (enabled == true)
                aEBusCmdData.WriteUInt(1);
            else
                aEBusCmdData.WriteUInt(0);

            int status = Comm.Execute(aEBusCmdData, true);
            return status;
        }

        // Subcommand 0x1D sends three ushorts: destination, a fixed 0 word, then the offset, for 6
        // bytes in all. The zero word keeps the offset at the position the packet expects.
        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
        {//SubCommand 0x1D
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);

            //command number
            aEBusCmdData.SubCommand = 0x1D;

            //destination
            aEBusCmdData.WriteUShort(destination);

            //stub
            aEBusCmdData.WriteUShort(0);

            //new offset
            aEBusCmdData.WriteUShort(offset);

            int status = Comm.Execute(aEBusCmdData, true);
            return status;
        }

        // Subcommand 0x27 sends three ushorts with no filler word: the FPGA selection, the
        // register offset, then the value to store there.
        public virtual int SetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ushort value)
        {//SubCommand 0x27
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);

            //command number
            aEBusCmdData.SubCommand = 0x27;

            //destination
            aEBusCmdData.WriteUShort(fpgaSelection);

            //offset
            aEBusCmdData.WriteUShort(offset);

            //value
            aEBusCmdData.WriteUShort(value);

            int status = Comm.Execute(aEBusCmdData, true);
            return status;
        }

        // Subcommand 0x30 carries a single zero ushort as its only operation code, so the packet
        // always has the same content.
        public virtual int ClearNonVolatileFaults()
        {//SubCommand 0x30
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);

            //command number
            aEBusCmdData.SubCommand = 0x30; // 48 Decimal

            //only one operation ClearNVLatchedFaults
            aEBusCmdData.WriteUShort(0x0);

            int status = Comm.Execute(aEBusCmdData, true);
            return status;
        }

        // Subcommand 0x31 writes a destination word (0 here), then the latch state, then the code.
        // The wire order is the reverse of the parameter order, so changing the signature must not
        // reorder these writes.
        public virtual int SetFaultState(ushort code, ushort latchState)
        {//SubCommand 0x31
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);

            //command number
            aEBusCmdData.SubCommand = 0x31;//49 Decimal

            //destination
            aEBusCmdData.WriteUShort(0x0000);

            //latch state
            aEBusCmdData.WriteUShort(latchState);

            //fault code
            aEBusCmdData.WriteUShort(code);

            int status = Comm.Execute(aEBusCmdData, true);
            return status;
        }

        // Same 0x31 layout as SetFaultState, but with destination word 1. Latch state again comes
        // before the code.
        public virtual int SetWarningState(ushort code, ushort latchState)
        {//SubCommand 0x31
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);

            //command number
            aEBusCmdData.SubCommand = 0x31;
            //49 Decimal

            //destination
            aEBusCmdData.WriteUShort(0x0001);

            //latch state
            aEBusCmdData.WriteUShort(latchState);

            //warning code
            aEBusCmdData.WriteUShort(code);

            int status = Comm.Execute(aEBusCmdData, true);
            return status;
        }

        // Subcommand 0x32 sends only destination and scale factor. Unlike 0x1D and 0x33, it has no
        // zero word between them.
        public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
        {//SubCommand 0x32
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);

            //command number
            aEBusCmdData.SubCommand = 0x32;

            //destination
            aEBusCmdData.WriteUShort(destination);

            //scalefactor
            aEBusCmdData.WriteUShort(scaleFactor);

            int status = Comm.Execute(aEBusCmdData, true);
            return status;
        }

        // Subcommand 0x33 uses the same three-word shape as 0x1D: destination, a fixed 0 word,
        // then the value.
        public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value)
        {//SubCommand 0x33
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);

            //command number
            aEBusCmdData.SubCommand = 0x33;

            //destination
            aEBusCmdData.WriteUShort(destination);

            //stub
            aEBusCmdData.WriteUShort(0);

            //new value
            aEBusCmdData.WriteUShort(value);

            int status = Comm.Execute(aEBusCmdData, true);
            return status;
        }

        // Subcommand 0x45 sends a single zero ushort, the same shape as the 0x30 clear, but under
        // a different subcommand.
        public virtual int ClearDCLatchedFaultLog()
        {//SubCommand 0x45
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);

            //command number
            aEBusCmdData.SubCommand = 0x45; // 69 Decimal

            //only one operation ClearNVLatchedFaults
            aEBusCmdData.WriteUShort(0x0);

            int status = Comm.Execute(aEBusCmdData, true);
            return status;
        }

        // Subcommand 0x63 carries a text line ending in a newline instead of binary fields. This
        // method sends the fixed line "M0\n".
        public virtual int SetMuxSelect()
        { //SubCommand 0x63
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);

            aEBusCmdData.SubCommand = 0x63;

            aEBusCmdData.WriteString("M0\n");

            int status = Comm.Execute(aEBusCmdData, true);
            return status;
        }

        // Same 0x63 text-line form, with the fixed line "R\n".
        public virtual int ResetConfigAddressPointer()
        { //SubCommand 0x63
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);

            aEBusCmdData.SubCommand = 0x63;

            aEBusCmdData.WriteString("R\n");

            int status = Comm.Execute(aEBusCmdData, true);
            return status;
        }

        // Same 0x63 text-line form, with the fixed line "EC\n". It differs from EraseConfig2 only
        // in the second letter.
        public virtual int EraseConfig1()
        { //SubCommand 0x63
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);

            aEBusCmdData.SubCommand = 0x63;

            aEBusCmdData.WriteString("EC\n");

            int status = Comm.Execute(aEBusCmdData, true);
            return status;
        }

        // Same 0x63 text-line form, with the fixed line "ED\n".
        public virtual int EraseConfig2()
        { //SubCommand 0x63
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);

            aEBusCmdData.SubCommand = 0x63;

            aEBusCmdData.WriteString("ED\n");

            int status = Comm.Execute(aEBusCmdData, true);
            return status;
        }

        // Builds one 0x63 text line as "P" plus the record plus a newline. The three WriteString
        // calls append in sequence, so "0A1B" is sent as "P0A1B\n". The record text is not checked
        // here.
        public virtual int ProgramHexRecord(string hexString)
        { //SubCommand 0x63
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);

            aEBusCmdData.SubCommand = 0x63;

            //send the P and then send the rest of the string
            aEBusCmdData.WriteString("P");
            // The record is inserted as given, so the caller must supply it without its own
            // trailing newline, or the line will contain two.
            aEBusCmdData.WriteString(hexString);
            aEBusCmdData.WriteString("\n");

            int status = Comm.Execute(aEBusCmdData, true);
            return status;
        }

        // Same framing as ProgramHexRecord, but with a "V" prefix. For example, "0A1B" is sent as
        // "V0A1B\n".
        public virtual int VerifyHexRecord(string hexString)
        { //SubCommand 0x63
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);

            aEBusCmdData.SubCommand = 0x63;

            //the V lets the card know we are doing verify
            aEBusCmdData.WriteString("V");
            // As with programming, the record is appended verbatim between the prefix and the
            // newline.
            aEBusCmdData.WriteString(hexString);
            aEBusCmdData.WriteString("\n");

            int status = Comm.Execute(aEBusCmdData, true);
            return status;
        }

        // Subcommand 0xF9 carries only the ushort mode, forwarded without a range check.
        public virtual int SetCalibrationMode(ushort mode)
        {//SubCommand 0xF9
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x57);

            //command number
            aEBusCmdData.SubCommand = 0xF9;

            //set the mode
            aEBusCmdData.WriteUShort(mode);

            //execute
            int status = Comm.Execute(aEBusCmdData, true);

            return status;
        }

        // Command 0x5A always sends a fixed-size block: the address byte, a length byte, a
        // 248-byte data area zero-padded after the real bytes, then module ID, block offset,
        // calibrated flag, request 3 and a 0 stub. For example, 10 data bytes give a length byte
        // of 10, the 10 bytes, and 238 zeros.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
        { // Command Code 0x5A
            // Rejecting anything over 248 bytes keeps the filler count from going negative and the
            // length byte within range. The method returns -1 before any traffic. A null array
            // throws NullReferenceException here.
            if (data.Length > 248)
                return -1;  // exceeds maximum size

            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x5A);

            //write message Address as first
            aEBusCmdData.WriteByte(address);
            //write message length
            aEBusCmdData.WriteByte((Byte)data.Length);
            //write actual data to be written into eeprom
            aEBusCmdData.WriteByteArray(data);
            //fill remaining with zeroes to get up to 248
            aEBusCmdData.WriteZeroFiller(248 - data.Length);

            // Because the data area is always padded to 248 bytes, these trailer fields sit at the
            // same offsets whatever the data length.
            aEBusCmdData.WriteByte(moduleID);
            aEBusCmdData.WriteByte(blockOffset);
            aEBusCmdData.WriteBool(writeCalibrated);//RF 1 = Calibrated / 0 = Uncalibrated
            aEBusCmdData.WriteByte(0x03);	//request=3 for Store EEPROM
            aEBusCmdData.WriteByte(0x00);	//stub=0 required for storage EEPROM


            // This overload sends no signature, so one command and its status are the whole
            // operation.
            int status = Comm.Execute(aEBusCmdData, true);

            return status;
        }

        // Performs the same data write as the other WriteEEPROM overload, then requests key
        // material (0xCC) and block material (0xBE). It passes these to SignTab and writes 16
        // bytes from the block reply at digitalSignatureAddr back to that address. Each step runs
        // only if the previous status is 0, and the first non-zero status is returned at once.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
        { // Command Code 0x5A
            if (data.Length > 248)
                return -1;  // exceeds maximum size

            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x5A);

            //write message Address as first
            aEBusCmdData.WriteByte(address);
            //write message length
            aEBusCmdData.WriteByte((Byte)data.Length);
            //write actual data to be written into eeprom
            aEBusCmdData.WriteByteArray(data);
            //fill remaining with zeroes to get up to 248
            aEBusCmdData.WriteZeroFiller(248 - data.Length);

            aEBusCmdData.WriteByte(moduleID);
            aEBusCmdData.WriteByte(blockOffset);
            aEBusCmdData.WriteBool(writeCalibrated);    //RF 1 = Calibrated / 0 = Uncalibrated
            aEBusCmdData.WriteByte(0x03);	//request=3 for Store EEPROM
            aEBusCmdData.WriteByte(0x00);	//stub=0 required for storage EEPROM


            // The data write comes first. If it fails, none of the signature commands is sent.
            int status = Comm.Execute(aEBusCmdData, true);

            // Returning here leaves the signature area untouched whenever the data write reports a
            // failure.
            if (status != 0)
                return status;

            // Send 0xCC0301 command to read Digital Signature (Session Key 1)
            aEBusCmdData = new AEBusCmdData(0xCC);
            // The 0xCC request carries a single byte of 0x03, and its reply supplies the key used
            // below.
            aEBusCmdData.WriteByte(0x03);       // Signature Material Length
            // A non-zero status stops the sequence before the reply buffer is read.
            status = Comm.Execute(aEBusCmdData, true);
            if (status != 0)
                return status;

            // Only the first 6 reply bytes become the key. If fewer than 6 bytes were received,
            // Array.Copy throws ArgumentException.
            byte[] key = new byte[6];
            System.Array.Copy(aEBusCmdData.ReceivedData, key, 6);

            // Send 0xBE0000 to read Digital Signature Material
            aEBusCmdData = new AEBusCmdData(0xBE);
            // Command 0xBE addresses the same module and block as the data write, followed by a
            // 0x03 length byte, so the material matches the block just written.
            aEBusCmdData.WriteByte(moduleID);
            aEBusCmdData.WriteByte(blockOffset);
            aEBusCmdData.WriteByte(0x03);         // Signature Material Length

            status = Comm.Execute(aEBusCmdData, true);
            if (status != 0)
                return status;

            // SignTab receives the block reply, the signature address, the 6-byte key and the
            // count 4. Any non-zero result aborts before the second write.
            status = Lib.AEUtility.SignTab(aEBusCmdData.ReceivedData, digitalSignatureAddr, key, 4);
            if (status != 0)
                return status;


            // The signature slice is always 0x10 bytes. If digitalSignatureAddr plus 16 runs past
            // the reply length, Array.Copy throws ArgumentException.
            byte[] digitalSignature = new byte[0x10];
            System.Array.Copy(aEBusCmdData.ReceivedData, digitalSignatureAddr, digitalSignature, 0, 0x10);

            // The second 0x5A keeps the fixed block size: 16 signature bytes plus 232 zeros gives
            // the same 248-byte data area as the first write.
            aEBusCmdData = new AEBusCmdData(0x5A);
            aEBusCmdData.WriteByte(digitalSignatureAddr);
            aEBusCmdData.WriteByte(0x10); // 16 bytes in size for digital signature
            aEBusCmdData.WriteByteArray(digitalSignature);
            aEBusCmdData.WriteZeroFiller(232);

            aEBusCmdData.WriteByte(moduleID);
            aEBusCmdData.WriteByte(blockOffset);
            // The calibrated flag is hard-coded to 0 for the signature write, whatever
            // writeCalibrated was for the data write.
            aEBusCmdData.WriteByte(0x00);    //RF 1 = Calibrated / 0 = Uncalibrated
            aEBusCmdData.WriteByte(0x03);	//request=3 for Store EEPROM
            aEBusCmdData.WriteByte(0x00);	//stub=0 required for storage EEPROM

            // On this path the returned value is the status of the signature write alone, because
            // every earlier failure has already returned.
            status = Comm.Execute(aEBusCmdData, true);

            return status;
        }

        // Command 0x5C carries only the one mode byte.
        public virtual int SetLoopControlMode(Byte mode)
        {//Command Code 0x5C
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x5C);

            aEBusCmdData.WriteByte(mode);

            int status = Comm.Execute(aEBusCmdData, true);

            return status;
        }

        // Command 0x5D carries the frequency as one uint, with no scaling or range check here.
        public virtual int SetPulseFrequency(uint freq)
        {//Command Code 0x5D
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x5D);

            aEBusCmdData.WriteUInt(freq);

            int status = Comm.Execute(aEBusCmdData, true);

            return status;
        }

        // Command 0x60 carries the duty cycle as one ushort, passed through unscaled.
        public virtual int SetPulseDutyCycle(ushort dutyCycle)
        {//Command Code 0x60
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x60);

            aEBusCmdData.WriteUShort(dutyCycle);

            int status = Comm.Execute(aEBusCmdData, true);

            return status;
        }

        // Command 0x62 sends destination and matrix bytes, then eight signed shorts: the four real
        // coefficients and then the four reactive ones, each in K11, K12, K21, K22 order. That
        // makes 18 bytes, and swapping any two writes would load the wrong coefficient.
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix, //0x6282
            short realK11, short realK12, short realK21, short realK22,
            short reacK11, short reacK12, short reacK21, short reacK22)
        {
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x62);

            aEBusCmdData.WriteByte(destination);

            aEBusCmdData.WriteByte(matrix);

            aEBusCmdData.WriteShort(realK11);
            aEBusCmdData.WriteShort(realK12);
            aEBusCmdData.WriteShort(realK21);
            aEBusCmdData.WriteShort(realK22);

            aEBusCmdData.WriteShort(reacK11);
            aEBusCmdData.WriteShort(reacK12);
            aEBusCmdData.WriteShort(reacK21);
            aEBusCmdData.WriteShort(reacK22);

            int status = Comm.Execute(aEBusCmdData, true);

            return status;

        }

        // Command 0x63 uses a 32-byte PIN field: the string, then zeros up to 32. For example,
        // "1234" is followed by 28 zeros.
        public override int SetPINNumber(string PIN)
        {//Command Code 0x63
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x63);

            //set the PIN value
            aEBusCmdData.WriteString(PIN);
            //fill remaining with zeroes to get up to 32 bytes
            aEBusCmdData.WriteZeroFiller(32-PIN.Length);

            int status = Comm.Execute(aEBusCmdData, true);

            return status;
        }

        // Command 0x76 selects a tuning parameter with SubCommand and follows it with the value.
        // Subcommand 1 takes a uint.
        public virtual int SetFrequencyStepMinimum(uint min)
        {//Command Code 0x76 SubCommand 1
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x76);

            //command number
            aEBusCmdData.SubCommand = 1;
            aEBusCmdData.WriteUInt(min);
            

            int status = Comm.Execute(aEBusCmdData, true);

            return status;
        }

        // Subcommand 2 of 0x76, also with a uint value.
        public virtual int SetFrequencyStepMaximum(uint max)
        {//Command Code 0x76 SubCommand 2
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x76);

            //command number
            aEBusCmdData.SubCommand = 2;
            aEBusCmdData.WriteUInt(max);


            int status = Comm.Execute(aEBusCmdData, true);

            return status;
        }

        // Subcommand 3 of 0x76. The gain is a ushort, so the payload is half the width of the
        // step-limit commands.
        public virtual int SetStepUpGain(ushort gain)
        {//Command Code 0x76 SubCommand 3
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x76);

            //command number
            aEBusCmdData.SubCommand = 3;
            aEBusCmdData.WriteUShort(gain);
           

            int status = Comm.Execute(aEBusCmdData, true);

            return status;
        }

        // Subcommand 4 of 0x76, with the same ushort shape as SetStepUpGain.
        public virtual int SetStepDownGain(ushort gain)
        {//Command Code 0x76 SubCommand 4
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x76);

            //command number
            aEBusCmdData.SubCommand = 4;
            aEBusCmdData.WriteUShort(gain);


            int status = Comm.Execute(aEBusCmdData, true);
           

            return status;
        }

        // Single-value form of subcommand 6: only the threshold is sent, with no state word before
        // it.
        public virtual int SetGammaThresholdHigh(ushort threshold)
        {//Command Code 0x76 SubCommand 6
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x76);

            //command number
            aEBusCmdData.SubCommand = 6;
            aEBusCmdData.WriteUShort(threshold);


            int status = Comm.Execute(aEBusCmdData, true);
           

            return status;
        }

        // State-word form of subcommand 6. A ushort derived from state comes before the threshold:
        // 0 maps to 0x0002, 1 maps to 0x0001, and any other value, negative ones included, maps to
        // 0x0003. For example, state 5 with threshold 300 sends 0x0003 then 300.
        public virtual int SetGammaThresholdHigh(int state, ushort threshold)
        {//Command Code 0x76 SubCommand 6
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x76);

            //command number
            aEBusCmdData.SubCommand = 6;
            // default state +
            if (state == 0)
                aEBusCmdData.WriteUShort(0x0002);
            else if (state == 1)
                aEBusCmdData.WriteUShort(0x0001);
            else
                aEBusCmdData.WriteUShort(0x0003);


            aEBusCmdData.WriteUShort(threshold);


            int status = Comm.Execute(aEBusCmdData, true);

            return status;
        }

        // Single-value form of subcommand 7, matching the single-value SetGammaThresholdHigh
        // except for the subcommand.
        public virtual int SetGammaThresholdLow(ushort threshold)
        {//Command Code 0x76 SubCommand 7
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x76);

            //command number
            aEBusCmdData.SubCommand = 7;
            aEBusCmdData.WriteUShort(threshold);


            int status = Comm.Execute(aEBusCmdData, true);

            return status;
        }

        // State-word form of subcommand 7, using the same mapping as the high threshold: 0 becomes
        // 0x0002, 1 becomes 0x0001, and anything else becomes 0x0003.
        public virtual int SetGammaThresholdLow(int state, ushort threshold)
        {//Command Code 0x76 SubCommand 7
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x76);

            //command number
            aEBusCmdData.SubCommand = 7;
            // default state -
            if (state == 0)
                aEBusCmdData.WriteUShort(0x0002);
            else if (state == 1)
                aEBusCmdData.WriteUShort(0x0001);
            else
                aEBusCmdData.WriteUShort(0x0003);

            aEBusCmdData.WriteUShort(threshold);

            int status = Comm.Execute(aEBusCmdData, true);

            return status;
        }

        // Subcommand 8 of 0x76 with the count alone.
        public virtual int SetMaxTuningCount(ushort count)
        {//Command Code 0x76 SubCommand 8
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x76);

            //command number
            aEBusCmdData.SubCommand = 8;
            aEBusCmdData.WriteUShort(count);


            int status = Comm.Execute(aEBusCmdData, true);
           

            return status;
        }

        // Same subcommand 8 as SetMaxTuningCount, but a signed short of 1 is appended after the
        // count. The two methods differ only by these extra two bytes.
        public virtual int SetMaxTuningCountPulsing(ushort count)
        {//Command Code 0x76 SubCommand 8
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x76);

            //command number
            aEBusCmdData.SubCommand = 8;
            aEBusCmdData.WriteUShort(count);
            // force on
            aEBusCmdData.WriteShort(1);

            int status = Comm.Execute(aEBusCmdData,true);
  
            return status;
        }

        // Subcommand 0x0F of 0x76 forwards the mode unchecked, so values other than 0 or 1 go out
        // as given.
        public virtual int SetIgnitionMode(ushort mode)
        {// 0x76h SubCommand 0x0F
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x76);

            //command number
            aEBusCmdData.SubCommand = 0xF;

            //set the mode a 1 or 0
            aEBusCmdData.WriteUShort(mode);
            

            int status = Comm.Execute(aEBusCmdData, true);

            return status;
        }

        // Subcommand 0x10 of 0x76 forwards the lock mode as one unchecked ushort.
        public virtual int SetCexLockMode(ushort LockMode)
        {// 0x76h SubCommand 0x10
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x76);

            //command number
            aEBusCmdData.SubCommand = 0x10;

            //set the mode 0 or 1
            aEBusCmdData.WriteUShort(LockMode);
            

            int status = Comm.Execute(aEBusCmdData, true);

            return status;
        }

        // Subcommand 0x11 (17 decimal) of 0x76 is the only one in this group besides the step
        // limits that takes a uint.
        public virtual int SetScanStepSize(uint stepSize)
        {//Command Code 0x76 SubCommand 17
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x76);

            //command number
            aEBusCmdData.SubCommand = 0x11;

            //set the scan step size
            aEBusCmdData.WriteUInt(stepSize);



            int status = Comm.Execute(aEBusCmdData, true);

            return status;
        }

        // Subcommand 0x14 (20 decimal) of 0x76 forwards the output mode as one unchecked ushort.
        public virtual int SetCexOutputMode(ushort OutputMode)
        {//Command Code 0x76 SubCommand 20
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x76);

            //command number
            aEBusCmdData.SubCommand = 0x14;

            //set the OutputMode.-->0: AVEMODE, 1:PEAKMODE
            aEBusCmdData.WriteUShort(OutputMode);
           

            int status = Comm.Execute(aEBusCmdData, true);

            return status;
        }
        
        // Single-value form of subcommand 0x16 (22 decimal): the time is sent with no state word.
        public virtual int SetTuningStepTime(ushort time)
        {//Command Code 0x76 SubCommand 22
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x76);

            //command number
            aEBusCmdData.SubCommand = 0x16;
            aEBusCmdData.WriteUShort(time);
            

            int status = Comm.Execute(aEBusCmdData, true);

            return status;
        }

        // State-word form of subcommand 0x16, using the same mapping as the gamma thresholds: 0
        // becomes 0x0002, 1 becomes 0x0001, and anything else becomes 0x0003, placed before the
        // time.
        public virtual int SetTuningStepTime(int state, ushort time)
        {//Command Code 0x76 SubCommand 22
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x76);

            //command number
            aEBusCmdData.SubCommand = 0x16;

            // default state -
            if (state == 0)
                aEBusCmdData.WriteUShort(0x0002);
            else if (state == 1)
                aEBusCmdData.WriteUShort(0x0001);
            else
                aEBusCmdData.WriteUShort(0x0003);


            aEBusCmdData.WriteUShort(time);


            int status = Comm.Execute(aEBusCmdData, true);

            return status;
        }

        // Subcommand 0x17 (23 decimal) of 0x76 carries the delay as one ushort.
        public virtual int SetTuningGainDelay(ushort delay)
        {//Command Code 0x76 SubCommand 23
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x76);

            //command number
            aEBusCmdData.SubCommand = 0x17;
            aEBusCmdData.WriteUShort(delay);


            int status = Comm.Execute(aEBusCmdData, true);


            return status;
        }

        // Subcommand 0x2B of 0x76 carries the frequency as one ushort.
        public virtual int SetIMDFilterFrequency(ushort frequency)
        {//Command Code 0x76 SubCommand 0x2B
            AEBusCmdData aEBusCmdData = new AEBusCmdData(0x76);

            aEBusCmdData.SubCommand = 0x2B;

            //set the frequency
            aEBusCmdData.WriteUShort(frequency);

            int status = Comm.Execute(aEBusCmdData, true);

            return status;
        }




    }
}
