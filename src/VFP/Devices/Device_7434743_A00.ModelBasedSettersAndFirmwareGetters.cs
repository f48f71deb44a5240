/*
 * Builds and sends bus commands to one generator model: setters for model-based ignition,
 * frequency tuning, pulsing and sync-link options, plus getters for firmware and part-number
 * strings and for numeric tuning, watchdog and timeout values. Every method creates a fresh
 * AEBusCmdData with a command code, appends its payload through Write calls whose order is the
 * wire layout, and passes it to Comm.Execute. Setters return that status unchanged. Getters return
 * early on any nonzero status; otherwise they parse cmd.ReceivedData, either decoding and trimming
 * text or reading numbers with BitConverter at fixed byte offsets. No fields are read or written;
 * Comm is the only shared member used.
 */
using System.Text;
using System.Windows.Forms;
using System;
using System.Timers;
using System.Data;

using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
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
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;
using VFP.Communication;
using AECommLibrary;

namespace VFP.Devices
{
internal partial class Device_7434743_A00 : AEDevice,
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
    VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode,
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
    VFP.Forms.Configuration.Frequency.IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
    VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
    VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
    VFP.Forms.Configuration.Frequency.IContinuousSweep,
    VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold,
    VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
    VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
    VFP.Forms.Configuration.Frequency.ITuningDelayEvent,
    VFP.Forms.Configuration.Pulsing.IPSyncInMultiplier,
    VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
    VFP.Forms.Configuration.UserCard.IUserCardLowScale,
    VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
    VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
    VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
    VFP.Forms.Configuration.IMD.IIMDControl,
    VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
    VFP.Forms.Configuration.SyncTech.ISyncTech,
    VFP.Forms.SmithChart.ISmithChart,
    VFP.Forms.Logging.ILogging,
    VFP.Forms.Monitor.IMonitor,
    VFP.Forms.Statistics.IStatisticsDisplay,
    VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
    VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
    VFP.Forms.FastDAQ.IFastDAQDebug,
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
    // Model-based Ignition
    public virtual int SetModelBasedReferenceAngle(int state, uint angle)
    {
        // Command 0x76 with sub-command 0x59 is shared by the nine setters from here to
        // SetGammaReferenceImaginary. The first payload byte selects the parameter: 1 here, 2 to 6
        // and 0x0A to 0x0C in the others.
        AEBusCmdData cmd = new AEBusCmdData(0x76);
        cmd.SubCommand = 0x59;
        cmd.WriteByte(1);
        // State is folded to two wire values: 0 sends byte 2, and anything else, including 1 or
        // -1, sends byte 0. Example: SetModelBasedReferenceAngle(0, 900) sends 01, 02, then 900 as
        // written by WriteUInt; with state 1 the second byte is 00 instead.
        if (state == 0)
        {
            cmd.WriteByte(2);
        }
        else
        {
            cmd.WriteByte(0);
        }
        // The value always comes after the selector and state bytes. This method writes it
        // unsigned; the detune angle and gamma reference setters use WriteInt instead.
        cmd.WriteUInt(angle);

        // The status from Comm.Execute is passed back as is. Nothing here inspects it, so the
        // caller alone decides how to react to a nonzero result.
        return Comm.Execute(cmd, true);
    }

    public virtual int SetModelBasedLoopCoefficient(int state, uint coefficient)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x76);
        cmd.SubCommand = 0x59;
        // Same layout as SetModelBasedReferenceAngle, with selector 2. Only the selector byte and
        // the value differ between these setters.
        cmd.WriteByte(2);
        if (state == 0)
        {
            cmd.WriteByte(2);
        }
        else
        {
            cmd.WriteByte(0);
        }
        cmd.WriteUInt(coefficient);

        return Comm.Execute(cmd, true);
    }

    public virtual int SetModelBasedDetuneAngle(int state, int angle)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x76);
        cmd.SubCommand = 0x59;
        // Selector 3. This is the first member of the family to take a signed value.
        cmd.WriteByte(3);
        if (state == 0)
        {
            cmd.WriteByte(2);
        }
        else
        {
            cmd.WriteByte(0);
        }
        // WriteInt keeps the sign, so a negative detune such as -50 is sent as a signed value
        // instead of being cast to unsigned.
        cmd.WriteInt(angle);

        return Comm.Execute(cmd, true);
    }

    public virtual int SetModelBasedInitialGammaThreshold(int state, uint threshold)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x76);
        cmd.SubCommand = 0x59;
        // Selector 4. It uses the same state folding, 0 to byte 2 and otherwise byte 0.
        cmd.WriteByte(4);
        if (state == 0)
        {
            cmd.WriteByte(2);
        }
        else
        {
            cmd.WriteByte(0);
        }
        cmd.WriteUInt(threshold);

        return Comm.Execute(cmd, true);
    }

    public virtual int SetModelBasedSteadyStateGammaThreshold(int state, uint threshold)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x76);
        cmd.SubCommand = 0x59;
        // Selector 5 is the only difference from SetModelBasedInitialGammaThreshold on the wire.
        // Swapping the two bytes would send each threshold to the other parameter.
        cmd.WriteByte(5);
        if (state == 0)
        {
            cmd.WriteByte(2);
        }
        else
        {
            cmd.WriteByte(0);
        }
        cmd.WriteUInt(threshold);

        return Comm.Execute(cmd, true);
    }

    public virtual int SetModelBasedSteadyStateGammaThresholdTimeout(int state, uint timeout)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x76);
        cmd.SubCommand = 0x59;
        // Selector 6. The timeout is sent unsigned after the state byte.
        cmd.WriteByte(6);
        if (state == 0)
        {
            cmd.WriteByte(2);
        }
        else
        {
            cmd.WriteByte(0);
        }
        cmd.WriteUInt(timeout);

        return Comm.Execute(cmd, true);
    }

    public virtual int SetGammaReferencePoint(int state, uint point)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x76);
        cmd.SubCommand = 0x59;
        // The selectors in this family jump from 6 to 0x0A for the gamma reference setters.
        cmd.WriteByte(0x0A);
        if (state == 0)
        {
            cmd.WriteByte(2);
        }
        else
        {
            cmd.WriteByte(0);
        }
        cmd.WriteUInt(point);

        return Comm.Execute(cmd, true);
    }

    public virtual int SetGammaReferenceReal(int state, int reference)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x76);
        cmd.SubCommand = 0x59;
        // Selector 0x0B carries the real part as a signed int. The imaginary part is sent by
        // SetGammaReferenceImaginary as a separate command, so setting a complex reference takes
        // two Execute calls, one after the other.
        cmd.WriteByte(0x0B);
        if (state == 0)
        {
            cmd.WriteByte(2);
        }
        else
        {
            cmd.WriteByte(0);
        }
        cmd.WriteInt(reference);

        return Comm.Execute(cmd, true);
    }

    public virtual int SetGammaReferenceImaginary(int state, int reference)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x76);
        cmd.SubCommand = 0x59;
        // Selector 0x0C, the signed imaginary counterpart of selector 0x0B.
        cmd.WriteByte(0x0C);
        if (state == 0)
        {
            cmd.WriteByte(2);
        }
        else
        {
            cmd.WriteByte(0);
        }
        cmd.WriteInt(reference);

        return Comm.Execute(cmd, true);
    }

    public virtual int SetFixedFrequencyRampTime(int state, ushort time)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x76);
        // Sub-command 0x5d encodes state differently from the 0x59 family. Here state 0 sends 0
        // and any other value sends 1, and the flag is a 16-bit WriteShort rather than a single
        // byte. A state value moved between the two families does not map to the same wire value.
        cmd.SubCommand = 0x5d;
        if (state == 0)
        {
            cmd.WriteShort(0);
        }
        else
        {
            cmd.WriteShort(1);
        }
        cmd.WriteUShort(time);

        return Comm.Execute(cmd, true);
    }

    public virtual int SetFrequencyTuningMaskTime(int state, ushort maskTime)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x76);
        // Same layout as SetFixedFrequencyRampTime under sub-command 0x5e: a 0-or-1 short flag,
        // then the mask time as a ushort.
        cmd.SubCommand = 0x5e;
        if (state == 0)
        {
            cmd.WriteShort(0);
        }
        else
        {
            cmd.WriteShort(1);
        }
        cmd.WriteUShort(maskTime);

        return Comm.Execute(cmd, true);
    }

    public virtual int SetConfigurableIgnitionParameters(int state, ushort stepDirection, 
                                                         ushort detectionThreshold, uint stepSize,
                                                         uint startFrequency)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x76);
        // Sub-command 0x6f packs a 0-or-1 state flag and four values in this order: direction,
        // detection threshold, step size, start frequency.
        cmd.SubCommand = 0x6f;
        if (state == 0)
        {
            cmd.WriteShort(0);
        }
        else
        {
            cmd.WriteShort(1);
        }
        // The first two values are 16-bit and the last two 32-bit. The order of these Write calls
        // is the wire layout, so reordering them changes what the device receives even though the
        // method signature stays the same.
        cmd.WriteUShort(stepDirection);
        cmd.WriteUShort(detectionThreshold);
        cmd.WriteUInt(stepSize);
        cmd.WriteUInt(startFrequency);

        return Comm.Execute(cmd, true);
    }

    // Frequency
    public virtual int SetTuningDelayMode(ushort mode)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x76);
        cmd.SubCommand = 0x70;
        // Sub-command 0x70 carries only the mode, with no state flag in the payload.
        cmd.WriteUShort(mode);

        return Comm.Execute(cmd, true);
    }

    public virtual int SetTuningDelayEvent(int state, ushort workingState, ushort eventType,
                                           uint eventValue)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x76);
        cmd.SubCommand = 0x74;
        // Unlike the other setters, state is cast straight to ushort with no folding. 0, 1 and 2
        // go through unchanged, and -1 wraps to 65535.
        cmd.WriteUShort((ushort)state);
        cmd.WriteUShort(workingState);
        cmd.WriteUShort(eventType);
        // The event value is the only 32-bit field and comes last, after the three 16-bit fields.
        cmd.WriteUInt(eventValue);

        return Comm.Execute(cmd, true);
    }
    
    public virtual int SetSetpointChangeMaskTime(ushort time)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x76);
        cmd.SubCommand = 0x75;
        // The leading ushort 1 is a fixed value written before the time, so every call sends the
        // pair (1, time).
        cmd.WriteUShort(1);
        cmd.WriteUShort(time);

        return Comm.Execute(cmd, true);
    }

    // Pulsing
    public virtual int SetPulsingRampTime(ushort time)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x76);
        // This is sub-command 0x7e under command 0x76. It is a different request from the
        // top-level command 0x7e that ResetStatistics sends.
        cmd.SubCommand = 0x7e;
        cmd.WriteUShort(time);

        return Comm.Execute(cmd, true);
    }

    // Pulsing
    public virtual int SetPulseFrequencyDutyCycleCombo(uint frequency, ushort duty)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x76);
        // Sub-command 0x7f in its plain form: a 32-bit frequency immediately followed by a 16-bit
        // duty, with no prefix.
        cmd.SubCommand = 0x7f;
        cmd.WriteUInt(frequency);
        cmd.WriteUShort(duty);

        return Comm.Execute(cmd, true);
    }

    // Pulsing
    public virtual int SetPulseFrequencyDutyCycleTenthsCombo(uint frequency, ushort duty)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x76);
        cmd.SubCommand = 0x7f;
        // This method shares sub-command 0x7f with SetPulseFrequencyDutyCycleCombo. This leading
        // ushort 2 is the only difference on the wire; the frequency and duty fields that follow
        // are the same.
        cmd.WriteUShort(2);
        cmd.WriteUInt(frequency);
        cmd.WriteUShort(duty);

        return Comm.Execute(cmd, true);
    }

    // Frequency
    public virtual int SetStateFastIgnitionMode(int state, ushort mode)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x76);
        cmd.SubCommand = 0x88;
        // State is folded as in sub-command 0x5d (0 stays 0, anything else becomes 1) but written
        // with WriteUShort.
        if (state == 0)
        {
            cmd.WriteUShort((ushort)0);
        }
        else
        {
            cmd.WriteUShort((ushort)1);
        }
        cmd.WriteUShort(mode);

        return Comm.Execute(cmd, true);
    }
    
    public virtual int SetContinuousSweepEnabled(ushort enabled)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x76);
        cmd.SubCommand = 0x8a;
        // The value is sent unchanged with no folding to 0 or 1. A caller passing 5 sends 5.
        cmd.WriteUShort(enabled);

        return Comm.Execute(cmd, true);
    }
    
    public virtual int SetSyncTechAutoDataEnabled(bool enabled)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x76);
        // Sub-command 0x12e is shared by the three SyncTech setters. The first ushort selects the
        // item: 1 here, 2 for the address and 3 for cable termination.
        cmd.SubCommand = 0x12e;

        cmd.WriteUShort((ushort)1);
        // Convert.ToUInt16 turns the bool into 1 for true and 0 for false, so only those two
        // values reach the device.
        cmd.WriteUShort(Convert.ToUInt16(enabled));
        return Comm.Execute(cmd, true);
    }

    public virtual int SetSyncTechAutoDataAddress(ushort address)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x76);
        cmd.SubCommand = 0x12e;

        cmd.WriteUShort((ushort)2);
        // The address is sent raw with no range check, so any ushort from 0 to 65535 goes out.
        cmd.WriteUShort(address);
        return Comm.Execute(cmd, true);
    }

    public virtual int SetSyncTechCableTermination(bool on)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x76);
        cmd.SubCommand = 0x12e;

        cmd.WriteUShort((ushort)3);
        // Same bool-to-0-or-1 conversion as SetSyncTechAutoDataEnabled, under selector 3.
        cmd.WriteUShort(Convert.ToUInt16(on));
        return Comm.Execute(cmd, true);
    }

    public virtual int ClearFaults()
    {
        // Command 0x77 is sent with no payload at all. The only result visible here is the
        // returned status.
        AEBusCmdData cmd = new AEBusCmdData(0x77);

        return Comm.Execute(cmd, true);

    }
    
    public virtual int ResetStatistics(ushort index)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x7e);
        // Top-level command 0x7e with one ushort index. The index is sent unchecked.
        cmd.WriteUShort(index);
        return Comm.Execute(cmd, true);
    }

    public override int GetPowerSupplySize(ref string powerSize)
    {
        // Command 0x81 with a single zero byte asks for a text reply. This method overrides the
        // AEDevice base version.
        AEBusCmdData cmd = new AEBusCmdData(0x81);
        cmd.WriteByte(0);

        int status = Comm.Execute(cmd, true);

        // On a nonzero status the method returns before assigning. Because powerSize is ref, the
        // caller keeps whatever value it held before, so callers must test the status rather than
        // the string.
        if (status != 0)
        {
            return status;
        }

        // Exactly ReceivedDataLength bytes are decoded from offset 0 with Encoding.Default, the
        // platform's default encoding. Trim then strips white space at both ends only; any other
        // characters, such as NUL bytes, stay in the string. Example: a reply of " ABC " becomes
        // "ABC".
        powerSize = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
        powerSize = powerSize.Trim();

        return status;
    }
    
    public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
    {
        // Command 0x82 takes one selector byte that picks which firmware or part-number string
        // comes back. Selectors 3 to 10 and 0x0D to 0x12 are used by the getters down to
        // GetComCardConfig2FirmwareNum, and each repeats these status, decode and trim steps.
        AEBusCmdData cmd = new AEBusCmdData(0x82);
        cmd.WriteByte(3);

        int status = Comm.Execute(cmd, true);

        if (status != 0)
        {
            return status;
        }

        // The bytes are decoded and trimmed as in GetPowerSupplySize. On failure the ref string is
        // left as the caller passed it.
        firmwareNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
        firmwareNum = firmwareNum.Trim();

        return status;
    }

    public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x82);
        // Selector 4. Apart from this byte, the method is identical to the bootloader getter
        // above.
        cmd.WriteByte(4);

        int status = Comm.Execute(cmd, true);

        if (status != 0)
        {
            return status;
        }

        firmwareNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
        firmwareNum = firmwareNum.Trim();

        return status;
    }

    public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x82);
        // Selector 5.
        cmd.WriteByte(5);

        int status = Comm.Execute(cmd, true);

        if (status != 0)
        {
            return status;
        }

        firmwareNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
        firmwareNum = firmwareNum.Trim();

        return status;
    }
    
    public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x82);
        // Selector 6.
        cmd.WriteByte(6);

        int status = Comm.Execute(cmd, true);

        if (status != 0)
        {
            return status;
        }

        firmwareNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
        firmwareNum = firmwareNum.Trim();

        return status;
    }
    
    public virtual int GetDCControlMainFPGAPartNumber(ref string partNum)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x82);
        // Selector 7 starts the run of part-number requests that continues through selector 10.
        cmd.WriteByte(7);

        int status = Comm.Execute(cmd, true);

        if (status != 0)
        {
            return status;
        }

        partNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
        partNum = partNum.Trim();

        return status;
    }
    
    public virtual int GetDCControlBoostFPGAPartNumber(ref string partNum)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x82);
        cmd.WriteByte(8);

        int status = Comm.Execute(cmd, true);

        if (status != 0)
        {
            return status;
        }

        partNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
        partNum = partNum.Trim();

        return status;
    }
    
    public virtual int GetDCControlBuckFPGAPartNumber(ref string partNum)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x82);
        cmd.WriteByte(9);

        int status = Comm.Execute(cmd, true);

        if (status != 0)
        {
            return status;
        }

        partNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
        partNum = partNum.Trim();

        return status;
    }
    
    public virtual int GetRFControlFPGAPartNumber(ref string partNum)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x82);
        // Selector 10 is the last in the consecutive run. The next getter continues at 0x0D.
        cmd.WriteByte(10);

        int status = Comm.Execute(cmd, true);

        if (status != 0)
        {
            return status;
        }

        partNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
        partNum = partNum.Trim();

        return status;
    }
    
    public virtual int GetFrontPanelApplicationPartNumber(ref string partNum)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x82);
        // Selector 0x0D, which is 13.
        cmd.WriteByte(0x0D);

        int status = Comm.Execute(cmd, true);

        if (status != 0)
        {
            return status;
        }

        partNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
        partNum = partNum.Trim();

        return status;
    }
    
    public virtual int GetFrontPanelBootloaderPartNumber(ref string partNum)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x82);
        cmd.WriteByte(0x0E);

        int status = Comm.Execute(cmd, true);

        if (status != 0)
        {
            return status;
        }

        partNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
        partNum = partNum.Trim();

        return status;
    }
    
    public virtual int GetConfigFile1PartNumber(ref string partNum)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x82);
        // Selector 0x0F. The config file getters use consecutive selectors 0x0F and 0x10.
        cmd.WriteByte(0x0F);

        int status = Comm.Execute(cmd, true);

        if (status != 0)
        {
            return status;
        }

        partNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
        partNum = partNum.Trim();

        return status;
    }
    
    public virtual int GetConfigFile2PartNumber(ref string partNum)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x82);
        cmd.WriteByte(0x10);

        int status = Comm.Execute(cmd, true);

        if (status != 0)
        {
            return status;
        }

        partNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
        partNum = partNum.Trim();

        return status;
    }
    
    public virtual int GetComCardConfig1PartNum(ref string partNum)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x82);
        // Selector 0x11.
        cmd.WriteByte(0x11);

        int status = Comm.Execute(cmd, true);

        if (status != 0)
        {
            return status;
        }

        partNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
        partNum = partNum.Trim();

        return status;
    }
    
    public virtual int GetComCardConfig2FirmwareNum(ref string partNum)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x82);
        // Selector 0x12 is the highest selector sent with command 0x82 in this file.
        cmd.WriteByte(0x12);

        int status = Comm.Execute(cmd, true);

        if (status != 0)
        {
            return status;
        }

        partNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
        partNum = partNum.Trim();

        return status;
    }

    public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
    {
        // Command 0x84 with a zero byte returns a 16-bit value.
        AEBusCmdData cmd = new AEBusCmdData(0x84);
        cmd.WriteByte(0);

        int status = Comm.Execute(cmd, true);

        if (status != 0)
        {
            return status;
        }

        // BitConverter reads the first two bytes of the array in the host's byte order. On a
        // little-endian host, bytes 2C 01 give 300. If the array holds fewer than two bytes,
        // BitConverter throws instead of the method returning a status.
        PhaseOffset = BitConverter.ToUInt16(cmd.ReceivedData, 0);

        return status;
    }

    // Frequency
    public virtual int GetTuningTimeout(ref uint time)
    {
        // Command 0x8A with selector 0 returns a single 32-bit time. Selector 1 in
        // GetTuningTimeoutValues returns a longer record.
        AEBusCmdData cmd = new AEBusCmdData(0x8A);
        cmd.WriteByte(0);

        int status = Comm.Execute(cmd, true);

        if (status != 0)
        {
            return status;
        }

        time = BitConverter.ToUInt32(cmd.ReceivedData, 0);

        return status;
    }

    // Frequency
    public virtual int GetTuningTimeoutValues(ref uint time, ref ushort mode, ref ushort state1Gamma, ref ushort state0Gamma)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x8A);
        // Selector 1 asks for a ten-byte record rather than the single value that selector 0
        // returns.
        cmd.WriteByte(1);

        int status = Comm.Execute(cmd, true);

        if (status != 0)
        {
            return status;
        }

        // Field offsets: time at bytes 0 to 3, mode at 4 to 5, state-1 gamma at 6 to 7, state-0
        // gamma at 8 to 9. The four assignments run in order. With a six-byte reply, time and mode
        // would already be set when the read at offset 6 throws.
        time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
        mode = BitConverter.ToUInt16(cmd.ReceivedData, 4);
        state1Gamma = BitConverter.ToUInt16(cmd.ReceivedData, 6);
        state0Gamma = BitConverter.ToUInt16(cmd.ReceivedData, 8);

        return status;
    }
    
    // Configuration
    public virtual int GetWatchdogTimer(out ushort timer)
    {
        // An out parameter must be assigned before any return, so timer is zeroed first. Unlike
        // the ref getters, a failed call therefore leaves the caller holding 0, not its earlier
        // value.
        timer = 0;
        AEBusCmdData cmd = new AEBusCmdData(0x8B);
        cmd.WriteByte(0);

        int status = Comm.Execute(cmd, true);

        if (status != 0)
        {
            return status;
        }

        timer = BitConverter.ToUInt16(cmd.ReceivedData, 0);

        return status;
    }
    
    // Configuration
    public virtual int GetAEBusTimeOut(out ushort time)
    {
        time = 0;
        // Command 0x8C takes no payload; time is zeroed first for the same out-parameter reason as
        // in GetWatchdogTimer.
        AEBusCmdData cmd = new AEBusCmdData(0x8C);

        int status = Comm.Execute(cmd, true);

        if (status != 0)
        {
            return status;
        }

        time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

        return status;
    }
        
    // Frequency
    public virtual int GetMinimumTuningFrequency(ref uint frequency)
    {
        // Commands 0x90, 0x91 and 0x92 carry no payload. Each reads one 32-bit frequency from
        // offset 0.
        AEBusCmdData cmd = new AEBusCmdData(0x90);

        int status = Comm.Execute(cmd, true);

        if(status != 0)
        {
            return status;
        }

        frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

        return status;
    }

    // Frequency
    public virtual int GetMaximumTuningFrequency(ref uint frequency)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x91);

        int status = Comm.Execute(cmd, true);

        if(status != 0)
        {
            return status;
        }
            
        frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

        return status;
    }

    // Frequency
    public virtual int GetTuningStartFrequency(ref uint frequency)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x92);

        int status = Comm.Execute(cmd, true);

        if(status != 0)
        {
            return status;
        }
            
        frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

        return status;
    }
        
    // Frequency
    public virtual int GetTuningStartFrequency(int state, ref uint frequency)
    {
        // This overload shares command 0x92 with the parameterless one.
        AEBusCmdData cmd = new AEBusCmdData(0x92);
        // State 0 sends byte 2 and state 1 sends byte 1. Any other state writes nothing, so the
        // request matches the parameterless overload exactly.
        if(state == 0)
        {
            cmd.WriteByte(2);
        }
        else if(state == 1)
        {
            cmd.WriteByte(1);
        }

        int status = Comm.Execute(cmd, true);

        if(status != 0)
        {
            return status;
        }
            
        frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

        return status;
    }

    // Frequency
    public virtual int GetFrequencyMode(ref ushort mode)
    {
        // Command 0x94 with a zero byte reads the mode without selecting a state.
        AEBusCmdData cmd = new AEBusCmdData(0x94);
        cmd.WriteByte(0);

        int status = Comm.Execute(cmd, true);

        if(status != 0)
        {
            return status;
        }
            
        mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            
        return status;
    }
        
    // Frequency
    public virtual int GetFrequencyMode(int state, ref ushort mode)
    {
        AEBusCmdData cmd = new AEBusCmdData(0x94);
        // State 0 sends 2 and state 1 sends 1, as in GetTuningStartFrequency. Here, though, any
        // other state sends 0, so state 5 gives the same request as the parameterless overload,
        // which writes 0 explicitly.
        if(state == 0)
        {
            cmd.WriteByte(2);
        }
        else if(state == 1)
        {
            cmd.WriteByte(1);
        }
        else
        {
            cmd.WriteByte(0);
        }

        int status = Comm.Execute(cmd, true);

        if(status != 0)
        {
            return status;
        }
            
        mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

        return status;
    }

    // Frequency
    public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
    {
        // All three out values are zeroed up front. A failed call returns 0, 0, 0 rather than
        // leaving them unassigned, which C# would not allow.
        mode = 0;
        up = 0;
        down = 0;

        // Command 0x97 takes no payload and returns three 16-bit fields.
        AEBusCmdData cmd = new AEBusCmdData(0x97);

        int status = Comm.Execute(cmd, true);

        if(status != 0)
        {
            return status;
        }

        // The fields sit at offsets 0, 2 and 4, so the reply must hold at least six bytes.
        // Example: bytes 01 00 0A 00 14 00 on a little-endian host give mode 1, up 10, down 20.
        mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
        up = BitConverter.ToUInt16(cmd.ReceivedData, 2);
        down = BitConverter.ToUInt16(cmd.ReceivedData, 4);

        return status;
    }
}
}
