/*
 * Reads cached monitor values, builds the Fast DAQ channel list and fetchers, and sends AE bus
 * commands for power, regulation, limits, setpoints, recipes and pulsing. The monitor readers look
 * up a key in the Snapshot dictionary and decode its bytes as a float. SetupFastDAQVariables
 * rebuilds FastDAQVariables, choosing scope levels from MaxPower and the frequency span, and binds
 * each entry to a fetcher. Each fetcher calls GetFastDAQData with a channel number and may rescale
 * the raw words in place. Each setter builds an AEBusCmdData with a command number, appends fields
 * in a fixed order and runs it through Comm; some setters cache the new value only when the result
 * is 0.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Tools;
using VFP.Forms;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CurrentRegulationMode;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.SpecialAlgorithms;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.Test;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.EEPROM;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Lib;

namespace VFP.Devices
{
    partial class Device_7436029_A00 : AEDevice, IPowerOnOff, IPhaseAngleMode, IFrequencyReadoutSingleDualPulsing, IPhaseReadoutSingleDualPulsingTuningPlane,
        IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164,  IOutputVoltageCurrentDualPulsingTuningPlaneControl,
        IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpointPowerAndCurrentDLP, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, ISerialPort, INetwork,
        IWatchdog, IPowerLimitsScorpius, ISetpointRampingDLPCurrentRegModeControl, ISetPointRampingMultiLevelPulsing,IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe,
        IPINReadOnly, IArcConfiguration, IArcStatus, ICurrentRegModeIgnition,
        ILowRealImpedanceCurrent, IRFOnDelay, INoPlasmaMonitoringConfiguration, IPulsingMode,
        IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IIMDControl,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
        ITuningParametersDualLevelDecoupledMinMaxPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode,
        IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IFrequencySkip,
        IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
        IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
        IModelBasedMultiLevelPulsingDetuneTenths,
        IModelBasedMultiLevelPulsing, IModelBasedPhaseAngleThreshold, IModelBasedMultiLevelPulsingAE,
        IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp,
        IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulseSyncSignals, IPulseMeasurementDelays, IPulsingCapabilities,
        IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation,
        IUserCardLowScale, IUserReadbackFilterConfig, IPulsingParametersSimultaneousSend,
        IPowerReadoutDualPulsingDeliveredOnly, IDualPulsingParamConsolidated,
        IDeviceConfig, ISyncTech, ISetpointChangeMaskTime, ISleepMode, IUnlockedFaultLatchState,
        ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQDebugPhaseChannel, IFastDAQDebug, IFastDAQ, IFastDAQPhaseChannel, ITemporaryPINEdit, IPINEdit, ILoopOperation, IDACSlider,
        IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IUserCardBase, IInputLatchData, IOutputLatchData,
        IRegisterEditor32BitDLP, IZynqRegisterSection, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, ILEDPanel,
        IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile,
        IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun, IMeasurementData, IMeasurementCorrectionFactorsDynamic, IColdplateRFDCThermistor,
        IChamberTest, IChamberTestEngineering, IPhaseAngleFET, IActualMeasurementDelay
    {
public virtual int MonitorGetOutputCurrent(ref float value)
{
    // Snapshot holds raw bytes per SnapshotVars key. The first 4 bytes are decoded as a float in
    // machine byte order. The method returns 0 on a hit and -1 when the key is absent, in which
    // case value is left as the caller passed it.
    if (Snapshot.ContainsKey(SnapshotVars.OutputCurrent))
    {
        value = BitConverter.ToSingle(Snapshot[SnapshotVars.OutputCurrent], 0);
        return 0;
    }

    return -1;
}

public virtual int MonitorGetOutputVoltageState0(ref float value)
{
    // Same pattern as MonitorGetOutputCurrent, but reads the state 0 voltage entry: returns 0 with
    // the decoded float, or -1 with value unchanged.
    if (Snapshot.ContainsKey(SnapshotVars.State0OutputVoltage))
    {
        value = BitConverter.ToSingle(Snapshot[SnapshotVars.State0OutputVoltage], 0);
        return 0;
    }

    return -1;
}

public virtual int MonitorGetOutputCurrentState0(ref float value)
{
    // State 0 counterpart of the output current reader; the return codes and decoding are the
    // same.
    if (Snapshot.ContainsKey(SnapshotVars.State0OutputCurrent))
    {
        value = BitConverter.ToSingle(Snapshot[SnapshotVars.State0OutputCurrent], 0);
        return 0;
    }

    return -1;
}
// Returns the fixed value 396000000; the property is virtual so a derived device can supply its
// own.
public virtual int DDSClockFrequency { get { return 396000000; } }

protected override void SetupFastDAQVariables()
{
    // Clearing first means repeated calls rebuild the list rather than append duplicate channels.
    this.FastDAQVariables.Clear();

    //Uses watts as the power type (Watts is scoped by 10 to allow 0.1 resolution)
    byte powerScale = 20;
    for (byte cnt = 0; cnt < 20; cnt++)
    {
        double value = ScopeTools.ScopeLevelToValue((byte)cnt) * 10;
        if (value >= MaxPower * 2)
        {
            powerScale = (byte)cnt;
            break;
        }
    }

    // freqScale is the frequency span and downconvert sits half a span below MinFrequency. For
    // example, Min 400000 and Max 600000 give a span of 200000 and a downconvert of 300000.
    uint freqScale = (uint)(this.MaxFrequency - this.MinFrequency);
    uint downconvert = (uint)(MinFrequency - (freqScale / 2));
    // Keeps 30 if none of levels 0 to 29, times 10, reaches twice the frequency span; otherwise
    // takes the first level that does, as in the power search above.
    byte frequencyScopeLevel = 30;
    for (byte cnt = 0; cnt < 30; cnt++)
    {
        double value = ScopeTools.ScopeLevelToValue((byte)cnt) * 10;
        if (value >= freqScale * 2u)
        {
            frequencyScopeLevel = (byte)cnt;
            break;
        }
    }

    // Under HALO the power channel is declared float with a 0 to 10000 range, because
    // GetOutputPowerFastDAQ turns the raw words into floats divided by 10. Without HALO the words
    // pass through unconverted, so the channel is declared uint with a -5000 to 10000 range.
    if (Features.HALO)
    {
        this.FastDAQVariables.Add(new FastDAQVariable("Output Power", "Watts", 0, powerScale, GetOutputPowerFastDAQ, typeof(float), Color.DarkBlue, AxisSelection.Left, 0, 9, 0, 10000));
    }
    else
    {
        this.FastDAQVariables.Add(new FastDAQVariable("Delivered Power", "Watts", 0, powerScale, GetOutputPowerFastDAQ, typeof(uint), Color.DarkBlue, AxisSelection.Left, -1, 9, -5000, 10000));
    }

    // GetOutputCurrentFastDAQ divides each raw word by 100, so the float type here matches the
    // converted bytes.
    this.FastDAQVariables.Add(new FastDAQVariable("Output Current", "Amps", 0, 3, GetOutputCurrentFastDAQ, typeof(float), Color.DarkGoldenrod, AxisSelection.Left, -4, 9, 0, 10000)); //Values are in hundredths
    // downconvert is passed in the third argument, where the other channels pass 0 or -50. The
    // fetcher returns raw uint words, matching typeof(uint).
    this.FastDAQVariables.Add(new FastDAQVariable("Frequency", "Hz", downconvert, frequencyScopeLevel, GetFrequencyFastDAQ, typeof(uint), Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000000));

    // In AE mode the voltage and phase channels become FastDAQDebugVariable entries with extra
    // leading arguments, and three more are added. The Tuning Phase and DC Power entries are bound
    // to GetOutputPhaseFastDAQ, the channel 5 reader. Other modes add only plain voltage and phase
    // channels.
    if (AppStatus.VFP_MODE == VFPMode.AE)
    {
        this.FastDAQVariables.Add(new FastDAQDebugVariable("Output Voltage", "Volts", false, 1, 0, 0, 6, GetOutputVoltageFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 9, 0, 10000)); //Values are in hundredths
        this.FastDAQVariables.Add(new FastDAQDebugVariable("Output Phase", "", false, 2, 0, -50, 3, GetOutputPhaseFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -4, 5, -200, 200));
        // DC Rail Voltage reads through GetDCVoltageControlFastDAQ, which takes channel 4 but
        // scales by 10 rather than 100.
        this.FastDAQVariables.Add(new FastDAQDebugVariable("DC Rail Voltage", "", true, 1, 1, 5, 0, GetDCVoltageControlFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 5, 0, 400));
        this.FastDAQVariables.Add(new FastDAQDebugVariable("Tuning Phase", "", true, 2, 0, -5, 0, GetOutputPhaseFastDAQ, typeof(float), Color.DarkCyan, AxisSelection.Right, -4, 5, -200, 200));
        this.FastDAQVariables.Add(new FastDAQDebugVariable("DC Power", "", true, 2, 1, 0, 9, GetOutputPhaseFastDAQ, typeof(uint), Color.DarkRed, AxisSelection.Right, -4, 9, 0, 10000));
    }
    else
    {
        // Non-AE output voltage, converted by GetOutputVoltageFastDAQ from hundredths into volts.
        this.FastDAQVariables.Add(new FastDAQVariable("Output Voltage", "Volts", 0, 6, GetOutputVoltageFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 9, 0, 10000)); //Values are in hundredths
        this.FastDAQVariables.Add(new FastDAQVariable("Phase", "", -50, 3, GetOutputPhaseFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -4, 5, -200, 200));
    }
}


// Fetches Fast DAQ channel 1. Under HALO each 4-byte word is read as a uint, divided by 10 as a
// float and written back in the same slot, so raw 12345 becomes 1234.5f. Without HALO, or when the
// fetch fails, the bytes are left as received.
public virtual int GetOutputPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
{
    int result = GetFastDAQData(1, page, ref data, ref maxPage);

    //If feature = halo, then scale data by 10 to add an extra 0.1 of resolution
    if (result == 0 && Features.HALO == true)
    {
        // Steps 4 bytes at a time. data.Length needs to be a multiple of 4, or ToUInt32 throws on
        // the final partial word.
        for (int cnt = 0; cnt < data.Length; cnt = cnt + 4)
        {
            Array.Copy(BitConverter.GetBytes((float)(BitConverter.ToUInt32(data, cnt)) / 10.0f), 0, data, cnt, 4);
        }
    }

    return result;
}

public virtual int GetOutputCurrentFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
{
    // Fetches channel 2, then rewrites each word in place as a float divided by 100, so raw 1523
    // becomes 15.23f.
    int result = GetFastDAQData(2, page, ref data, ref maxPage);

    for (int cnt = 0; cnt < data.Length; cnt = cnt + 4)
    {
        Array.Copy(BitConverter.GetBytes((float)(BitConverter.ToUInt32(data, cnt)) / 100.0f), 0, data, cnt, 4);
    }

    return result;
}

public virtual int GetFrequencyFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
{
    // Channel 6 is returned unconverted as uint words; the downconvert offset is carried by the
    // variable definition instead.
    int result = GetFastDAQData(6, page, ref data, ref maxPage);

    return result;
}

public virtual int GetOutputVoltageFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
{
    // Fetches channel 4 and rewrites each word as a float divided by 100, so raw 24000 becomes
    // 240.00f.
    int result = GetFastDAQData(4, page, ref data, ref maxPage);

    for (int cnt = 0; cnt < data.Length; cnt = cnt + 4)
    {
        Array.Copy(BitConverter.GetBytes((float)(BitConverter.ToUInt32(data, cnt)) / 100.0f), 0, data, cnt, 4);
    }

    return result;
}

public virtual int GetOutputPhaseFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
{
    // Channel 5 bytes are returned exactly as GetFastDAQData filled them, with no rescaling.
    return GetFastDAQData(5, page, ref data, ref maxPage);
}

public virtual int GetDCVoltageControlFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
{
    // Reads the same channel 4 as GetOutputVoltageFastDAQ but divides by 10, so raw 3456 becomes
    // 345.6f.
    int result = GetFastDAQData(4, page, ref data, ref maxPage);

    for (int cnt = 0; cnt < data.Length; cnt = cnt + 4)
    {
        Array.Copy(BitConverter.GetBytes((float)(BitConverter.ToUInt32(data, cnt)) / 10.0f), 0, data, cnt, 4);
    }

    return result;
}
// Both properties return the backing list objects themselves, so changes made through them affect
// the stored lists.
public virtual List<Tuple<byte, string>> TimeBases { get { return timeBases; } }
public virtual List<Tuple<string, byte>> LoggingEvents { get { return loggingEvents; } }

public virtual int Off()
{
    // Command 1 has no payload; the return value is whatever Comm.Execute reports.
    AEBusCmdData cmd = new AEBusCmdData(1);
    return Comm.Execute(cmd, true);
}
public virtual int On()
{
    // Command 2 has no payload, just like Off.
    AEBusCmdData cmd = new AEBusCmdData(2);
    return Comm.Execute(cmd, true);
}
public virtual int SetRegulationMode(byte mode)
{
    // Command 3 with a single mode byte. RegulationMode is updated only when the device returns 0,
    // so a failed send leaves the cached mode as it was.
    AEBusCmdData cmd = new AEBusCmdData(3);
    cmd.WriteByte(mode);
    int result = Comm.Execute(cmd, true);
    if (result == 0) RegulationMode = mode;
    return result;
}
public virtual int SetRegulationMode(int state, byte mode)
{
    AEBusCmdData cmd = new AEBusCmdData(3);
    // The state is remapped on the wire: 0 becomes 2, 1 becomes 1 and any other value becomes 0.
    // The mode byte follows.
    if (state == 0) cmd.WriteByte(2);
    else if (state == 1) cmd.WriteByte(1);
    else cmd.WriteByte(0);
    cmd.WriteByte(mode);
    int result = Comm.Execute(cmd, true);
    if (result == 0)
    {
        // State 0 updates State0RegulationMode. Every other state, including unmapped ones,
        // updates RegulationMode.
        if (state == 0) State0RegulationMode = mode;
        else RegulationMode = mode;
    }
    return result;
}

public virtual int SetUserPowerLimit(ushort limit)
{
    // Command 4 with a ushort limit. On success MaxPower is cached, and SetupFastDAQVariables
    // reads it to pick powerScale, so the Fast DAQ list must be rebuilt for a new limit to change
    // the power scale.
    AEBusCmdData cmd = new AEBusCmdData(4);
    cmd.WriteUShort(limit);
    int result = Comm.Execute(cmd, true);
    if (result == 0) MaxPower = limit;
    return result;
}
public virtual int SetUserReflectedLimit(ushort limit)
{
    // Command 5 with a ushort limit; unlike SetUserPowerLimit, nothing is cached locally.
    AEBusCmdData cmd = new AEBusCmdData(5);
    cmd.WriteUShort(limit);
    return Comm.Execute(cmd, true);
}
public virtual int RestoreFactoryDefaults()
{
    AEBusCmdData cmd = new AEBusCmdData(7);
    // Yes sends 1 and No sends 0, both as a short. Cancel returns 0 without sending anything, so
    // the caller sees the same code as a success.
    DialogResult result = VFP.Forms.AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS, VFP.Forms.MessageButtons.YesNoCancel);
    if (result == DialogResult.Yes) cmd.WriteShort(1);
    else if (result == DialogResult.No) cmd.WriteShort(0);
    else return 0;
    int res = Comm.Execute(cmd, true);
    if (res == 0)
    {
        // OnResetting and the success message run only after the device accepts the command.
        OnResetting();
        VFP.Forms.AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, VFP.Forms.MessageButtons.OK);
    }
    return res;
}
public virtual int SetSetpoint(ushort setpoint)
{
    // Command 8 with only a ushort setpoint. The state overloads below share this command number
    // but send a longer payload.
    AEBusCmdData cmd = new AEBusCmdData(8);
    cmd.WriteUShort(setpoint);
    return Comm.Execute(cmd, true);
}
public virtual int SetSetpoint(int state, uint setpoint)
{
    AEBusCmdData cmd = new AEBusCmdData(8);
    // State mapping for command 8: 0 becomes 3, 1 becomes 2 and anything else becomes 1. The
    // selector byte 2 follows, then a 4-byte setpoint.
    if (state == 0) cmd.WriteByte(3);
    else if (state == 1) cmd.WriteByte(2);
    else cmd.WriteByte(1);
    cmd.WriteByte(2);
    cmd.WriteUInt(setpoint);
    return Comm.Execute(cmd, true);
}
public virtual int SetCurrentSetpoint(int state, uint setpoint)
{
    AEBusCmdData cmd = new AEBusCmdData(8);
    // Same layout and state mapping as SetSetpoint(int, uint). Only the selector byte differs, 3
    // instead of 2.
    if (state == 0) cmd.WriteByte(3);
    else if (state == 1) cmd.WriteByte(2);
    else cmd.WriteByte(1);
    cmd.WriteByte(3);
    cmd.WriteUInt(setpoint);
    return Comm.Execute(cmd, true);
}
public virtual int SetControlMode(byte mode)
{
    // Command 14 with one mode byte. No local cache is updated, unlike SetRegulationMode.
    AEBusCmdData cmd = new AEBusCmdData(14);
    cmd.WriteByte(mode);
    return Comm.Execute(cmd, true);
}

public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
{
    // Every command 21 payload follows the order recipe, section, step, field, then a 4-byte int.
    // Section 0 holds recipe-level fields with step 0: field 0 is the step count and field 1 the
    // iteration count.
    AEBusCmdData cmd = new AEBusCmdData(21);
    cmd.WriteByte(recipe);
    cmd.WriteByte(0);
    cmd.WriteByte(0);
    cmd.WriteByte(0);
    cmd.WriteInt(NumSteps);
    return Comm.Execute(cmd, true);
}
public virtual int SetRecipeNumIterations(byte recipe, int iterations)
{
    AEBusCmdData cmd = new AEBusCmdData(21);
    cmd.WriteByte(recipe);
    cmd.WriteByte(0);
    cmd.WriteByte(0);
    cmd.WriteByte(1);
    cmd.WriteInt(iterations);
    return Comm.Execute(cmd, true);
}
public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
{
    // Section 1 addresses a step. Its fields are 0 type, 1 duration, 2 setpoint, 3 ramp mode, 4
    // ramp rate, 5 frequency mode and 6 frequency.
    AEBusCmdData cmd = new AEBusCmdData(21);
    cmd.WriteByte(recipe);
    cmd.WriteByte(1);
    cmd.WriteByte(step);
    cmd.WriteByte(0);
    cmd.WriteInt(stepType);
    return Comm.Execute(cmd, true);
}
public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
{
    AEBusCmdData cmd = new AEBusCmdData(21);
    cmd.WriteByte(recipe);
    cmd.WriteByte(1);
    cmd.WriteByte(step);
    cmd.WriteByte(1);
    cmd.WriteInt(duration);
    return Comm.Execute(cmd, true);
}
public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
{
    AEBusCmdData cmd = new AEBusCmdData(21);
    cmd.WriteByte(recipe);
    cmd.WriteByte(1);
    cmd.WriteByte(step);
    cmd.WriteByte(2);
    cmd.WriteInt(setpoint);
    return Comm.Execute(cmd, true);
}
public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int state, int setpoint)
{
    AEBusCmdData cmd = new AEBusCmdData(21);
    cmd.WriteByte(recipe);
    // In the state overloads, state 0 selects section 2 and any other state selects section 1.
    // State 1 therefore sends the same bytes as the overload without a state.
    if (state == 0) cmd.WriteByte(2);
    else cmd.WriteByte(1);
    cmd.WriteByte(step);
    cmd.WriteByte(2);
    cmd.WriteInt(setpoint);
    return Comm.Execute(cmd, true);
}
public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
{
    AEBusCmdData cmd = new AEBusCmdData(21);
    cmd.WriteByte(recipe);
    cmd.WriteByte(1);
    cmd.WriteByte(step);
    cmd.WriteByte(3);
    cmd.WriteInt(rampMode);
    return Comm.Execute(cmd, true);
}
public virtual int SetRecipeStepRampMode(byte recipe, byte step, int state, int rampMode)
{
    AEBusCmdData cmd = new AEBusCmdData(21);
    cmd.WriteByte(recipe);
    // Same state-to-section mapping as the setpoint overload; field 3 carries the ramp mode.
    if (state == 0) cmd.WriteByte(2);
    else cmd.WriteByte(1);
    cmd.WriteByte(step);
    cmd.WriteByte(3);
    cmd.WriteInt(rampMode);
    return Comm.Execute(cmd, true);
}
public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
{
    AEBusCmdData cmd = new AEBusCmdData(21);
    cmd.WriteByte(recipe);
    cmd.WriteByte(1);
    cmd.WriteByte(step);
    cmd.WriteByte(4);
    cmd.WriteInt(rampRate);
    return Comm.Execute(cmd, true);
}
public virtual int SetRecipeStepRampRate(byte recipe, byte step, int state, int rampRate)
{
    AEBusCmdData cmd = new AEBusCmdData(21);
    cmd.WriteByte(recipe);
    // Same section mapping; field 4 carries the ramp rate.
    if (state == 0) cmd.WriteByte(2);
    else cmd.WriteByte(1);
    cmd.WriteByte(step);
    cmd.WriteByte(4);
    cmd.WriteInt(rampRate);
    return Comm.Execute(cmd, true);
}
public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
{
    AEBusCmdData cmd = new AEBusCmdData(21);
    cmd.WriteByte(recipe);
    cmd.WriteByte(1);
    cmd.WriteByte(step);
    cmd.WriteByte(5);
    cmd.WriteInt(freqMode);
    return Comm.Execute(cmd, true);
}
public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int state, int freqMode)
{
    AEBusCmdData cmd = new AEBusCmdData(21);
    cmd.WriteByte(recipe);
    // Same section mapping; field 5 carries the frequency mode.
    if (state == 0) cmd.WriteByte(2);
    else cmd.WriteByte(1);
    cmd.WriteByte(step);
    cmd.WriteByte(5);
    cmd.WriteInt(freqMode);
    return Comm.Execute(cmd, true);
}
public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
{
    AEBusCmdData cmd = new AEBusCmdData(21);
    cmd.WriteByte(recipe);
    cmd.WriteByte(1);
    cmd.WriteByte(step);
    cmd.WriteByte(6);
    cmd.WriteInt(frequency);
    return Comm.Execute(cmd, true);
}
public virtual int SetRecipeStepFrequency(byte recipe, byte step, int state, int frequency)
{
    AEBusCmdData cmd = new AEBusCmdData(21);
    cmd.WriteByte(recipe);
    // Same section mapping; field 6 carries the frequency.
    if (state == 0) cmd.WriteByte(2);
    else cmd.WriteByte(1);
    cmd.WriteByte(step);
    cmd.WriteByte(6);
    cmd.WriteInt(frequency);
    return Comm.Execute(cmd, true);
}

public virtual int SetPulseMasterSlaveMode(ushort mode)
{
    // Command 26 starts with a subcommand short. Subcommands that take a 16-bit value add a
    // trailing zero short, while those taking a uint (4 and 9) send the 4-byte value with no
    // padding. On success, subcommand 1 caches PulseMasterSlaveMode.
    AEBusCmdData cmd = new AEBusCmdData(26);
    cmd.WriteShort(1);
    cmd.WriteUShort(mode);
    cmd.WriteShort(0);
    int result = Comm.Execute(cmd, true);
    if (result == 0) PulseMasterSlaveMode = mode;
    return result;
}
public virtual int SetPulseSyncOutput(ushort onOff)
{
    AEBusCmdData cmd = new AEBusCmdData(26);
    // Subcommand 2 with a ushort on/off value; nothing is cached.
    cmd.WriteShort(2);
    cmd.WriteUShort(onOff);
    cmd.WriteShort(0);
    return Comm.Execute(cmd, true);
}
public virtual int SetPulseSyncInputDelay(uint delay)
{
    AEBusCmdData cmd = new AEBusCmdData(26);
    // Subcommand 4 with a 4-byte delay, so no padding short follows.
    cmd.WriteShort(4);
    cmd.WriteUInt(delay);
    return Comm.Execute(cmd, true);
}
public virtual int SetPulseMemoryMode(ushort mode)
{
    AEBusCmdData cmd = new AEBusCmdData(26);
    // Subcommand 5 with a ushort mode plus the zero padding short.
    cmd.WriteShort(5);
    cmd.WriteUShort(mode);
    cmd.WriteShort(0);
    return Comm.Execute(cmd, true);
}
public virtual int SetPulseExplicitEnableMode(ushort mode)
{
    AEBusCmdData cmd = new AEBusCmdData(26);
    // Subcommand 6 with a ushort mode and the zero padding short.
    cmd.WriteUShort(6);
    cmd.WriteUShort(mode);
    cmd.WriteShort(0);
    return Comm.Execute(cmd, true);
}
public virtual int SetPulseEnabled(bool enabled)
{
    AEBusCmdData cmd = new AEBusCmdData(26);
    cmd.WriteUShort(7);
    // Convert.ToUInt16 turns true into 1 and false into 0 for subcommand 7.
    cmd.WriteUShort(Convert.ToUInt16(enabled));
    cmd.WriteShort(0);
    return Comm.Execute(cmd, true);
}
public virtual int SetPulseArcManagementMode(ushort mode)
{
    AEBusCmdData cmd = new AEBusCmdData(26);
    // Subcommand 8. PulseArcMode is updated only when the device returns 0.
    cmd.WriteShort(8);
    cmd.WriteUShort(mode);
    cmd.WriteShort(0);
    int result = Comm.Execute(cmd, true);
    if (result == 0) PulseArcMode = mode;
    return result;
}
public virtual int SetSlaveMaxOnTime(uint time)
{
    AEBusCmdData cmd = new AEBusCmdData(26);
    // Subcommand 9 with a 4-byte time and no padding, like subcommand 4.
    cmd.WriteShort(9);
    cmd.WriteUInt(time);
    return Comm.Execute(cmd, true);
}
    }
}
