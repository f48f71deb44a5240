/*
 * Sends setter and reset commands to the device over the shared Comm link, one method per
 * operation. Each method builds a fresh AEBusCmdData with a command number, and for command 87
 * also a SubCommand. It writes its fields in a fixed order and returns the integer from
 * Comm.Execute unchanged, so field order and widths must be kept exactly as written. Several
 * methods share a command and differ only in a leading selector value. Only Reset and Unlock act
 * on the result, calling OnResetting or OnUnlocked when it is 0; only the logging-event and DC
 * offset setters can return -1 before sending anything.
 */
using System;
using System.Net.NetworkInformation;

using AECommLibrary;

using VFP.Tools;

using VFP.Forms;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;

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

using VFP.Forms.Technical;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.UserCard;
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


using System.Windows.Forms;

namespace VFP.Devices
{
    internal partial class Device_7434766_A00 : AEDevice, IPowerOnOff, IControlMode, ISetpointDualLevelPulsing, ISetpoint, 
        IRegulationModeMultiLevelPulsing, IRegulationMode, IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings,
        IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, IWatchdog, IPowerLimitsCorrectionCoeff,
        IPowerLimits, INetwork, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode,
        ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing,
        IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing,
        IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput,
        IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulsingRamp, IPulseWarningErrorThresholdPSyncBurst, IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus, IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, IMeasuredPulsingParameters,
        IPulseWarningFaultStatusPsyncBurst, IPulseMeasurementDelaysFreqMode,
        IPulsingCapabilities, IPSyncExpectedParameters, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
        IPulseModulation, IPulseBoost, IPINReadOnly, IExtendedPINReadOnly, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode,
        ISerialPort, IAutoStabilityExtendedMinusDAC, IAutoStability, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, 
        IIMDControl, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, IArcConfigurationCustomExtendedBeforeFault,
        IArcConfigurationCustomExtended, IArcConfigurationCustom, IArcStatusCumulativeBeforeFault, IArcStatusCumulativeOnly,
        IRealTimeClock, IUserReadbackFilterConfig, IUserCardLowScale, IReflectedPowerTimer, ICexControl, IDeviceConfig, IUnlockedFaultLatchState,
        ISetpointConfigDualPulsingControl, IStateControlMethodOverride, IDualPulsingParamConsolidatedState0MaxOnTime, IReflectionCoefficient,
        ISyncTech, ILogging, ISmithChart, IMonitor, ICustomerInternalDataLogging, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ,
        IPINEdit, IExtendedPINEdit, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC,
        IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IUserCardBase,
        IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IOutputLatchData, IInputLatchData, IColdplateWaterThermistor, IRFControlThermistor,
        IAmbientControlThermistor, IPerformanceMonitorStatistics, IFanSpeed4SingleCommand, IFanOperation4, ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM, IConfigFile, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics,
        IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, IDataLogging, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton
    {
        #region Methods
        // Asks the user to confirm before anything is sent. Declining returns 0 without contacting
        // the device, the same value a successful send produces, so callers can't tell the two
        // apart from the return value alone; only the OnResetting call separates them.
        public virtual int Reset()
        {
            if (AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
                return 0; // Abort

            // The payload is command 66 with one constant byte, 0xAA; no caller input reaches it.
            AEBusCmdData cmdData = new AEBusCmdData((byte)66);
            cmdData.WriteByte(0xAA);

            // The result is kept so a 0 can trigger OnResetting below while the caller still
            // receives the raw code.
            int result = Comm.Execute(cmdData, true);

            // OnResetting runs only when Comm.Execute returned 0; any other code is passed back
            // with no notification.
            if (result == 0)
                OnResetting();

            return result;
        }

        // Delegates to UnlockAdvanced with the argument 4 and calls OnUnlocked only on a 0 result;
        // any other result is returned without that call.
        public override int Unlock()
        {
            int result = UnlockAdvanced(4);

            if (result == 0)
                OnUnlocked();
            
            return result;
        }

        // Sends command 69 with four bytes: a constant 1, then address, rate and serialInterface
        // in that order.
        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)69);

            cmdData.WriteByte((byte)1);
            cmdData.WriteByte((byte)address);
            cmdData.WriteByte((byte)rate);
            cmdData.WriteByte((byte)serialInterface);

            return Comm.Execute(cmdData, true);
        }

        // Sends command 70 with seven one-byte fields, seconds first and year last; the fields
        // carry no tags, so position alone identifies each one and reordering them changes what is
        // set.
        public virtual int SetTime(RTC Time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)70);

            // The explicit byte cast keeps only the low eight bits in an unchecked context, so
            // each field must already lie in 0–255; a value of 300 would go out as 44.
            cmdData.WriteByte((byte)Time.Seconds);
            cmdData.WriteByte((byte)Time.Minutes);
            cmdData.WriteByte((byte)Time.Hours);
            cmdData.WriteByte((byte)Time.DayOfWeek);
            cmdData.WriteByte((byte)Time.Day);
            cmdData.WriteByte((byte)Time.Month);
            cmdData.WriteByte((byte)Time.Year);

            return Comm.Execute(cmdData, true);
        }

        // Command 71 carries several network settings, and its first byte selects which one: here
        // 0, followed by the address bytes. No length check is made on the array before it is
        // written.
        public virtual int SetIPAddress(byte[] address)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)71);

            cmdData.WriteByte((byte)0);
            cmdData.WriteByteArray(address);

            return Comm.Execute(cmdData, true);
        }

        // Same layout as SetIPAddress, with selector 1 instead of 0.
        public virtual int SetDefaultGateway(byte[] address)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)71);

            cmdData.WriteByte((byte)1);
            cmdData.WriteByteArray(address);

            return Comm.Execute(cmdData, true);
        }

        // Selector 2 followed by the mask bytes; only this byte distinguishes it from the IP
        // address and gateway setters.
        public virtual int SetSubnetMask(byte[] address)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)71);

            cmdData.WriteByte((byte)2);
            cmdData.WriteByteArray(address);

            return Comm.Execute(cmdData, true);
        }

        // Selector 5 followed by a single boolean field as encoded by WriteBool.
        public virtual int SetDHCPEnable(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)71);

            cmdData.WriteByte((byte)5);
            cmdData.WriteBool(enabled);

            return Comm.Execute(cmdData, true);
        }

        // Takes no arguments: the payload after command 71 is the fixed bytes 56, 5, 1 and 0. Its
        // first byte is therefore none of the selectors the other command 71 setters use (0, 1, 2,
        // 5, 200, 202, 203).
        public virtual int SetConfigMode()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)71);

            cmdData.WriteByte((byte)56);
            cmdData.WriteByte((byte)5);
            cmdData.WriteByte((byte)1);
            cmdData.WriteByte((byte)0);

            return Comm.Execute(cmdData, true);
        }

        // Selector 200 followed by the name in whatever form AEBusCmdData.WriteString produces.
        public virtual int SetDomainName(String name)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)71);

            cmdData.WriteByte((byte)200);
            cmdData.WriteString(name);

            return Comm.Execute(cmdData, true);
        }

        // Selector 202 followed by the DNS address bytes, in the same form as SetIPAddress.
        public virtual int SetDNSIPAddress(byte[] address)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)71);

            cmdData.WriteByte((byte)202);
            cmdData.WriteByteArray(address);

            return Comm.Execute(cmdData, true);
        }

        // Selector 203 followed by a 16-bit configuration word passed through unchanged.
        public virtual int SetDNSConfiguration(ushort config)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)71);

            cmdData.WriteByte((byte)203);
            cmdData.WriteUShort(config);

            return Comm.Execute(cmdData, true);
        }

        // Command 80 with device and channel bytes and then a 16-bit value, four bytes in all; no
        // range checks are made here.
        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)80);

            cmdData.WriteByte(device);
            cmdData.WriteByte(channel);
            cmdData.WriteUShort(value);

            return Comm.Execute(cmdData, true);
        }

        // Command 82 writes the mask flag before the fault code, the reverse of the parameter
        // order, so keep the write order if the signature changes.
        public virtual int SetFaultMasked(ushort code, bool masked)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)82);

            cmdData.WriteBool(masked);
            cmdData.WriteUShort(code);

            return Comm.Execute(cmdData, true);
        }

        // Command 83 is shared with SetLEDPanelOutputLatchState: selector 0 here and 1 there, each
        // followed by the single data byte.
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)83);

            cmdData.WriteByte((byte)0);
            cmdData.WriteByte(data);

            return Comm.Execute(cmdData, true);
        }

        // Selector 1 under command 83; otherwise identical to SetUserCardOutputLatchData.
        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)83);

            cmdData.WriteByte((byte)1);
            cmdData.WriteByte(data);

            return Comm.Execute(cmdData, true);
        }

        // Command 87 carries many operations chosen by SubCommand; subcommand 1 takes a single
        // zero word as its whole payload.
        public virtual int ResetPerformanceMonitorStatistics()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);

            cmdData.SubCommand = 1;
            cmdData.WriteUShort(0);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 2 sends an 18-byte payload: state (2), a zero uint (4), address (4), offset
        // (2), a zero word (2), value (2) and a closing zero word (2). The zero fields hold their
        // positions, so removing one shifts every later field.
        public virtual int SetMemoryAddressValue(ushort state, uint address, ushort offset, ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);

            cmdData.SubCommand  = 2;
            
            cmdData.WriteUShort(state);
            cmdData.WriteUInt(0);
            cmdData.WriteUInt(address);
            cmdData.WriteUShort(offset);
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(value);
            cmdData.WriteUShort(0);

            return Comm.Execute(cmdData, true);
        }

        // Subcommands 5, 6, 7, 8 and 10 share one six-byte layout: destination word, signed gain,
        // signed offset. Only the SubCommand value tells them apart, so a copied method with an
        // unchanged SubCommand would send to the wrong target.
        public virtual int SetUserCardSetpointInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);

            cmdData.SubCommand = 5;

            cmdData.WriteUShort(destination);
            cmdData.WriteShort(gain);
            cmdData.WriteShort(offset);

            return Comm.Execute(cmdData, true);
        }

        // Same layout as SetUserCardSetpointInputGainOffset, with subcommand 6.
        public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);

            cmdData.SubCommand = 6;

            cmdData.WriteUShort(destination);
            cmdData.WriteShort(gain);
            cmdData.WriteShort(offset);

            return Comm.Execute(cmdData, true);
        }

        // Same layout, with subcommand 7.
        public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);

            cmdData.SubCommand = 7;

            cmdData.WriteUShort(destination);
            cmdData.WriteShort(gain);
            cmdData.WriteShort(offset);

            return Comm.Execute(cmdData, true);
        }

        // Same layout, with subcommand 8.
        public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);

            cmdData.SubCommand = 8;

            cmdData.WriteUShort(destination);
            cmdData.WriteShort(gain);
            cmdData.WriteShort(offset);

            return Comm.Execute(cmdData, true);
        }

        // Same layout, with subcommand 10.
        public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);

            cmdData.SubCommand = 10;

            cmdData.WriteUShort(destination);
            cmdData.WriteShort(gain);
            cmdData.WriteShort(offset);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 11 serves three methods, and its first word picks the action: 1 here, 2 in
        // StartTuneLogging, 3 in StopTuneLogging. For 1 and 2 the payload is selector, mode and a
        // zero word, six bytes.
        public virtual int SetTuningLogMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            
            cmdData.SubCommand = 11;
            
            cmdData.WriteUShort(1);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(0);

            return Comm.Execute(cmdData, true);
        }

        // Selector 2; apart from that word the bytes match SetTuningLogMode, with the mode in the
        // second position.
        public virtual int StartTuneLogging(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            
            cmdData.SubCommand = 11;

            cmdData.WriteUShort(2);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(0);
           
            return Comm.Execute(cmdData, true);
        }

        // Selector 3 with a zero uint in place of mode and padding, which keeps this payload at
        // six bytes like the other two tuning log actions.
        public virtual int StopTuneLogging()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            
            cmdData.SubCommand = 11;

            cmdData.WriteUShort(3);
            cmdData.WriteUInt(0);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 14 sends the fan selection word followed by a flag word in which true is sent
        // as 0 and false as 1.
        public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            
            cmdData.SubCommand = 14;
            
            cmdData.WriteUShort(fanSelection);

            // For example, enabled = true with fanSelection 3 sends the words 3 and 0; enabled =
            // false sends 3 and 1.
            if (enabled)
                cmdData.WriteUShort(0);
            else
                cmdData.WriteUShort(1);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 21 uses one layout from here through SetInternalLoggingProcessStatusMask: a
        // target byte (0 in the Internal methods, 1 in the Communication ones), an operation byte,
        // then a 32-bit argument. This method sends operation 0 with 1 for true or 0 for false.
        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            
            cmdData.SubCommand = 21;
            
            cmdData.WriteByte(0);
            cmdData.WriteByte(0);
            
            if (enabled)
                cmdData.WriteUInt(1);
            else
                cmdData.WriteUInt(0);

            return Comm.Execute(cmdData, true);
        }

        // Target byte 1, operation 0; otherwise the same as SetInternalLoggingEnabled.
        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            
            cmdData.SubCommand = 21;
            
            cmdData.WriteByte(1);
            cmdData.WriteByte(0);
            
            if (enabled)
                cmdData.WriteUInt(1);
            else
                cmdData.WriteUInt(0);

            return Comm.Execute(cmdData, true);
        }

        // Operation 1 with argument 0. The RAM and NVSRAM reset methods differ only in this final
        // uint, 0 here and 1 in the NVSRAM variants.
        public virtual int ResetInternalLogDataRAM()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            
            cmdData.SubCommand = 21;
            
            cmdData.WriteByte(0);
            cmdData.WriteByte(1);
            
            cmdData.WriteUInt(0);

            return Comm.Execute(cmdData, true);
        }

        // Target 1, operation 1, argument 0.
        public virtual int ResetCommunicationLogDataRAM()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            
            cmdData.SubCommand = 21;
            
            cmdData.WriteByte(1);
            cmdData.WriteByte(1);
            
            cmdData.WriteUInt(0);

            return Comm.Execute(cmdData, true);
        }

        // Target 0, operation 1, argument 1: the same bytes as ResetInternalLogDataRAM except for
        // the final uint.
        public virtual int ResetInternalLogDataNVSRAM()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            
            cmdData.SubCommand = 21;
            
            cmdData.WriteByte(0);
            cmdData.WriteByte(1);
            
            cmdData.WriteUInt(1);

            return Comm.Execute(cmdData, true);
        }

        // Target 1, operation 1, argument 1.
        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            
            cmdData.SubCommand = 21;
            
            cmdData.WriteByte(1);
            cmdData.WriteByte(1);
            
            cmdData.WriteUInt(1);

            return Comm.Execute(cmdData, true);
        }

        // Operation 2 with a fixed argument of 1; the caller supplies nothing.
        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            
            cmdData.SubCommand = 21;

            cmdData.WriteByte(0);
            cmdData.WriteByte(2);
            
            cmdData.WriteUInt(1);

            return Comm.Execute(cmdData, true);
        }

        // Target 1, operation 2, argument 1; the communication-log counterpart of the method
        // above.
        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            
            cmdData.SubCommand = 21;

            cmdData.WriteByte(1);
            cmdData.WriteByte(2);
            
            cmdData.WriteUInt(1);

            return Comm.Execute(cmdData, true);
        }

        // Operation 3 passes the caller's mode through as the 32-bit argument without validation.
        public virtual int SetInternalLoggingMemoryMode(uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            
            cmdData.SubCommand = 21;

            cmdData.WriteByte(0);
            cmdData.WriteByte(3);
            
            cmdData.WriteUInt(mode);

            return Comm.Execute(cmdData, true);
        }

        // Target 1, operation 3, with the caller's mode.
        public virtual int SetCommunicationLoggingMemoryMode(uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            
            cmdData.SubCommand = 21;

            cmdData.WriteByte(1);
            cmdData.WriteByte(3);
            
            cmdData.WriteUInt(mode);

            return Comm.Execute(cmdData, true);
        }

        // Operation 4 with the caller's buffer mode; for example, mode 2 sends the bytes 0 and 4
        // and then the uint 2.
        public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            
            cmdData.SubCommand = 21;

            cmdData.WriteByte(0);
            cmdData.WriteByte(4);
            
            cmdData.WriteUInt(mode);

            return Comm.Execute(cmdData, true);
        }

        // Target 1, operation 4, with the caller's buffer mode.
        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            
            cmdData.SubCommand = 21;

            cmdData.WriteByte(1);
            cmdData.WriteByte(4);
            
            cmdData.WriteUInt(mode);

            return Comm.Execute(cmdData, true);
        }

        // Among these subcommand 21 methods only target 0 is sent with operation 5; the mask goes
        // out unchanged as a 32-bit word.
        public virtual int SetInternalLoggingProcessStatusMask(uint mask)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            
            cmdData.SubCommand = 21;
            
            cmdData.WriteByte(0);
            cmdData.WriteByte(5);
            
            cmdData.WriteUInt(mask);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 22 configures one logging event: nine one-byte fields in parameter order,
        // then a length byte and the command data. The length check runs before anything is built,
        // so an array over 16 bytes returns -1 without contacting the device, and a null array
        // throws when Length is read.
        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, 
            byte listControl, byte timeBase, byte preTriggerEvents, byte postTriggerEvents, 
            byte rfLoggingMode, byte commandNumber, byte[] commandData)
        {
            if (commandData.Length > 16)
                return -1;

            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            
            cmdData.SubCommand = 22;
            
            cmdData.WriteByte(eventNumber);
            cmdData.WriteBool(enabled);
            cmdData.WriteByte(polarity);
            cmdData.WriteByte(listControl);
            cmdData.WriteByte(timeBase);
            cmdData.WriteByte(preTriggerEvents);
            cmdData.WriteByte(postTriggerEvents);
            cmdData.WriteByte(rfLoggingMode);
            cmdData.WriteByte(commandNumber);
            // The count precedes the data so the payload size can vary; a three-byte array gives a
            // tail of 3 followed by those three bytes, and the 16-byte cap keeps the count within
            // one byte.
            cmdData.WriteByte((byte)commandData.Length);

            cmdData.WriteByteArray(commandData);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 23 sets one interface flag: a selector byte (1 here, 2 and 4 in the next two
        // methods) followed by 1 for enabled or 0 for disabled.
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            
            cmdData.SubCommand = 23;
            
            cmdData.WriteByte(1);
            if (enabled)
                cmdData.WriteByte(1);
            else
                cmdData.WriteByte(0);

            return Comm.Execute(cmdData, true);
        }

        // Selector 2 under subcommand 23, with the same enabled byte encoding.
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            
            cmdData.SubCommand = 23;

            cmdData.WriteByte(2);
            if (enabled)
                cmdData.WriteByte(1);
            else
                cmdData.WriteByte(0);

            return Comm.Execute(cmdData, true);
        }

        // Selector 4 under subcommand 23; the selectors used are 1, 2 and 4, not consecutive
        // values.
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            
            cmdData.SubCommand = 23;

            cmdData.WriteByte(4);
            if (enabled)
                cmdData.WriteByte(1);
            else
                cmdData.WriteByte(0);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 25 with the status word passed through as given.
        public virtual int SetRFDriveStatus(ushort RFDriveStatus)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            
            cmdData.SubCommand = 25;

            cmdData.WriteUShort(RFDriveStatus);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 27 serves the sweep log methods: a selector word (0 here, 1 single shot, 2
        // reset, 3 frequency-change trigger) then a 32-bit value, 1 for true and 0 for false.
        public virtual int SetSweepLogFreeze(bool freeze)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            
            cmdData.SubCommand = 27;

            cmdData.WriteUShort(0);
            if (freeze)
                cmdData.WriteUInt(1);
            else
                cmdData.WriteUInt(0);

            return Comm.Execute(cmdData, true);
        }

        // Selector 1 with the same 1/0 encoding as SetSweepLogFreeze.
        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            
            cmdData.SubCommand = 27;

            cmdData.WriteUShort(1);
            if (enabled)
                cmdData.WriteUInt(1);
            else
                cmdData.WriteUInt(0);

            return Comm.Execute(cmdData, true);
        }

        // Takes no input; a zero uint fills the value position so the payload stays six bytes like
        // the other sweep log methods.
        public virtual int ResetSweepLog()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);

            cmdData.SubCommand = 27;

            cmdData.WriteUShort(2);
            cmdData.WriteUInt(0);

            return Comm.Execute(cmdData, true);
        }

        // Selector 3 with the same 1/0 value encoding.
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            
            cmdData.SubCommand = 27;

            cmdData.WriteUShort(3);
            if (enabled)
                cmdData.WriteUInt(1);
            else
                cmdData.WriteUInt(0);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 29: destination word, a zero word, then the offset, six bytes; the zero
        // between them is positional and must stay.
        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            
            cmdData.SubCommand = 29;

            cmdData.WriteUShort(destination);

            cmdData.WriteUShort(0);

            cmdData.WriteUShort(offset);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 30 with the caller's Destination passed through unchanged, followed by the
        // minimum and maximum frequency words.
        public virtual int SetRFBiasDACCalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);

            cmdData.SubCommand = 30;

            cmdData.WriteUShort(Destination);

            cmdData.WriteUShort(MinFrequency);
            cmdData.WriteUShort(MaxFrequency);

            return Comm.Execute(cmdData, true);
        }

        // Shares subcommand 30 with SetRFBiasDACCalValues but remaps the destination: 0 becomes 2
        // and any other value becomes 3, so Destination 1 and Destination 7 both send 3. The
        // frequency words then follow as in the other method.
        public virtual int SetRFBiasDAC2CalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);

            cmdData.SubCommand = 30;
            
            if (Destination == 0)
                cmdData.WriteUShort(2);
            else
                cmdData.WriteUShort(3);

            cmdData.WriteUShort(MinFrequency);
            cmdData.WriteUShort(MaxFrequency);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 34: destination word, a two-byte value from ByteTools.FixedPointToByteArray
        // called with 14 and 2, then a zero word. Any exception from the conversion is caught and
        // returned as -1 before a command is built.
        public virtual int SetDCVoltageOffset(ushort Destination, float voltageOffset)
        {
            byte[] voltageOffsetBytes;
            try
            {
                voltageOffsetBytes = ByteTools.FixedPointToByteArray(voltageOffset, 14, 2);
            }
            catch
            {
                return -1;
            }

            AEBusCmdData cmdData = new AEBusCmdData((byte)87);

            cmdData.SubCommand = 34;

            cmdData.WriteUShort(Destination);

            // Only the first two bytes of the converted array are written, in the order the
            // converter returns them. This indexing sits outside the try, so an array shorter than
            // two bytes would throw here rather than return -1.
            cmdData.WriteByte(voltageOffsetBytes[0]);
            cmdData.WriteByte(voltageOffsetBytes[1]);

            cmdData.WriteUShort(0);

            return Comm.Execute(cmdData, true);
        }

        // Same conversion, layout and -1 on a failed conversion as SetDCVoltageOffset, but with
        // subcommand 35.
        public virtual int SetDCCurrentOffset(ushort Destination, float currentOffset)
        {
            byte[] currentOffsetBytes;
            try
            {
                currentOffsetBytes = ByteTools.FixedPointToByteArray(currentOffset, 14, 2);
            }
            catch
            {
                return -1;
            }

            AEBusCmdData cmdData = new AEBusCmdData((byte)87);

            cmdData.SubCommand = 35;

            cmdData.WriteUShort(Destination);

            cmdData.WriteByte(currentOffsetBytes[0]);
            cmdData.WriteByte(currentOffsetBytes[1]);

            cmdData.WriteUShort(0);

            return Comm.Execute(cmdData, true);
        }
        #endregion
    }
}
