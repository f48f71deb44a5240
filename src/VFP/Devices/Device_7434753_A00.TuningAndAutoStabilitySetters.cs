/*
 * Builds device commands and sends them through Comm.Execute, returning its int result unchanged
 * except where noted. Each method creates an AEBusCmdData with a command byte, usually sets a
 * SubCommand, and appends fields in a fixed order, so the write order is the wire order. Most
 * setters share command 0x76 and differ only by subcommand. Within a subcommand, a leading ushort
 * selector often picks which value the trailing field sets. The signed WriteEEPROM overload chains
 * four exchanges, and SetPINNumber relies on it. The only shared dependency is Comm, and every
 * call passes true as its second argument.
 */
using System.Text;
using System;
using System.Windows.Forms;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.AutoRun;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.EasyButton;
using VFP.Lib;

namespace VFP.Devices
{
internal partial class Device_7434753_A00 : AEDevice, IResetStatistics, IPowerOnOff, IControlMode, IRegulationMode, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewStandard, IFrequencyBasicAndRampTime, IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, ISweepParameters, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTime, IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveSinglePulsing, IPulsingOutput, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IMeasuredPulsingParameters, IPulsingCapabilities, IPulseMeasurementDelays, IFastIgnitionTuning, IFastIgnition, IReflectedPowerTimer, IControlLoopGain, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRamping, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, INetwork, IWatchdog, IPINReadOnly, IAutoRun, IPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed, IFanSmokeDetector2, ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditor, IDCSectionFPGA, IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IIMDControl, IRampingMemoryMode, ISerialPort, IRecipe, IEditRecipeFinalOutput, IEditRecipe, ICexControl, IUserReadbackFilterConfig, IUserCardLowScale, IRealTimeClock, IAutoStabilityExtended, IAutoStability, IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IMonitor, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IStatisticsDisplay, IStatisticsSamplePulseMaskAcquisitionPercentMode, IStatisticsSamplePulseMaskAcquisition, IStatisticsSamplePulseMask, IStatisticsSampleParams, ISweepLog, ITuningLog, IEasyButton
{
// Sends command 0x57, subcommand 0x30, with a single zero word as its only payload.
public virtual int ClearNonVolatileFaults()
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x57);
busCommand.SubCommand = 0x30;
busCommand.WriteUShort(0);
return Comm.Execute(busCommand, true);
}

// Payload order is selector 0, then latchState, then code, which reverses the parameter order.
// SetWarningState differs only in sending selector 1 instead of 0.
public virtual int SetFaultState(ushort code, ushort latchState)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x57);
busCommand.SubCommand = 0x31;
busCommand.WriteUShort(0);
busCommand.WriteUShort(latchState);
busCommand.WriteUShort(code);
return Comm.Execute(busCommand, true);
}

// Identical to SetFaultState except the leading selector word is 1, so a code is applied to the
// warning table rather than the fault table.
public virtual int SetWarningState(ushort code, ushort latchState)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x57);
busCommand.SubCommand = 0x31;
busCommand.WriteUShort(1);
busCommand.WriteUShort(latchState);
busCommand.WriteUShort(code);
return Comm.Execute(busCommand, true);
}

// Writes destination followed directly by scaleFactor, with no selector word between them.
public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x57);
busCommand.SubCommand = 0x32;
busCommand.WriteUShort(destination);
busCommand.WriteUShort(scaleFactor);
return Comm.Execute(busCommand, true);
}

// Unlike the scale-factor setter under 0x32, a zero word sits between destination and value, so
// the payload is three words, not two.
public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x57);
busCommand.SubCommand = 0x33;
busCommand.WriteUShort(destination);
busCommand.WriteUShort(0);
busCommand.WriteUShort(value);
return Comm.Execute(busCommand, true);
}

// Shares command 0x57 with the fault setters. Its only payload is a zero word.
public virtual int ClearDCLatchedFaultLog()
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x57);
busCommand.SubCommand = 0x45;
busCommand.WriteUShort(0);
return Comm.Execute(busCommand, true);
}

// Sends mode as-is; no range check is done here.
public virtual int SetCalibrationMode(ushort mode)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x57);
busCommand.SubCommand = 0xf9;
busCommand.WriteUShort(mode);
return Comm.Execute(busCommand, true);
}

public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
{
// The data field is exactly 248 bytes, so longer data returns -1 without sending. The same limit
// keeps the length within the byte cast below.
if (data.Length > 248)
{
return -1;
}
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x5a);
busCommand.WriteByte(address);
busCommand.WriteByte((byte) data.Length);
busCommand.WriteByteArray(data);
// Pads the data field to its fixed width. For example, 32 data bytes get 216 filler bytes, and
// exactly 248 get none.
busCommand.WriteZeroFiller(248 - data.Length);
busCommand.WriteByte(moduleID);
busCommand.WriteByte(blockOffset);
busCommand.WriteBool(writeCalibrated);
busCommand.WriteByte(0x03); // type
busCommand.WriteByte(0); // CRC
// Unlike the signed overload, this returns the first exchange's result with no follow-up.
int ret = Comm.Execute(busCommand, true);
return ret;
}

// Writes the data like the unsigned overload, then runs a signing sequence. It sends 0xCC for a
// six-byte value, sends 0xBE for the block, passes that reply to AEUtility.SignTab, and writes 16
// bytes from digitalSignatureAddr back to the same module and block. Each step stops on the first
// nonzero result and returns it, so a failure leaves the data written but unsigned.
public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
{
if (data.Length > 248)
{
return -1;
}
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x5a);
busCommand.WriteByte(address);
busCommand.WriteByte((byte) data.Length);
busCommand.WriteByteArray(data);
busCommand.WriteZeroFiller(248 - data.Length);
busCommand.WriteByte(moduleID);
busCommand.WriteByte(blockOffset);
busCommand.WriteBool(writeCalibrated);
busCommand.WriteByte(0x03); // type
busCommand.WriteByte(0); // CRC
int ret = Comm.Execute(busCommand, true);
// Nonzero from Comm.Execute is treated as failure. The signing steps run only after the data write
// returns 0.
if (ret != 0)
{
return ret;
}
// Reuses the busCommand variable for a new command, so the previous command's reply is no longer
// reachable after this line.
busCommand = new AECommLibrary.AEBusCmdData((byte)0xCC);
busCommand.WriteByte(0x03);
// The 0xCC reply is needed below, so the request must succeed before its buffer is read.
ret = Comm.Execute(busCommand, true);
if (ret != 0)
{
return ret;
}
// Copies the first six reply bytes before busCommand is replaced. Array.Copy throws if
// ReceivedData is shorter than six bytes.
byte [] matrix = new byte[6];
System.Array.Copy(busCommand.ReceivedData, matrix, 6);
// Sends moduleID, blockOffset and the same type 0x03 used in the data write, so this exchange
// addresses the block just written.
busCommand = new AECommLibrary.AEBusCmdData((byte)0xBE);
busCommand.WriteByte(moduleID);
busCommand.WriteByte(blockOffset);
busCommand.WriteByte(0x03); // type
ret = Comm.Execute(busCommand, true);
if (ret != 0)
{
return ret;
}
// SignTab gets the 0xBE reply buffer, the signature offset, the six bytes from 0xCC and the
// constant 4. Its nonzero result aborts the sequence before anything more is written.
ret = AEUtility.SignTab(busCommand.ReceivedData, digitalSignatureAddr, matrix, 4);
if (ret != 0)
{
return ret;
}
byte [] digitalSignature = new byte[16];
// The 16 signature bytes come from the same buffer passed to SignTab, read after that call.
// ReceivedData must hold at least digitalSignatureAddr + 16 bytes, or Array.Copy throws.
System.Array.Copy(busCommand.ReceivedData, digitalSignatureAddr, digitalSignature, 0, 16);
busCommand = new AECommLibrary.AEBusCmdData((byte)0x5a);
busCommand.WriteByte(digitalSignatureAddr);
busCommand.WriteByte(16);
busCommand.WriteByteArray(digitalSignature);
// 16 signature bytes plus 232 filler bytes fill the same fixed 248-byte data field as the first
// write.
busCommand.WriteZeroFiller(232);
busCommand.WriteByte(moduleID);
busCommand.WriteByte(blockOffset);
// The signature write always goes out with writeCalibrated cleared, whatever the caller passed for
// the data write.
busCommand.WriteByte(0); // writeCalibrated
busCommand.WriteByte(0x03); // type
busCommand.WriteByte(0); // CRC
ret = Comm.Execute(busCommand, true);
return ret;
}

// Command 0x5c takes a single byte and no subcommand.
public virtual int SetLoopControlMode(byte mode)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x5c);
busCommand.WriteByte(mode);
return Comm.Execute(busCommand, true);
}

// Command 0x5d carries the frequency as a 32-bit unsigned value with no subcommand.
public virtual int SetPulseFrequency(uint freq)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x5d);
busCommand.WriteUInt(freq);
return Comm.Execute(busCommand, true);
}

// Command 0x60 carries a single 16-bit duty-cycle word.
public virtual int SetPulseDutyCycle(ushort dutyCycle)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x60);
busCommand.WriteUShort(dutyCycle);
return Comm.Execute(busCommand, true);
}

// Payload is destination and matrix bytes, then eight signed words. The four real coefficients
// come first and the four reac coefficients follow, each in the order K11, K12, K21, K22.
public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix, short realK11, short realK12, short realK21, short realK22, short reacK11, short reacK12, short reacK21, short reacK22)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x62);
busCommand.WriteByte(destination);
busCommand.WriteByte(matrix);
busCommand.WriteShort(realK11);
busCommand.WriteShort(realK12);
busCommand.WriteShort(realK21);
busCommand.WriteShort(realK22);
busCommand.WriteShort(reacK11);
busCommand.WriteShort(reacK12);
busCommand.WriteShort(reacK21);
busCommand.WriteShort(reacK22);
return Comm.Execute(busCommand, true);
}

// Pads PIN with spaces to at least 32 characters and writes it through the signed overload to
// module 67, block 0, address 40, with signature offset 24. For example, "1234" becomes 32
// characters, or 32 bytes under a single-byte Encoding.Default. PadRight never truncates, so a
// longer PIN or a multi-byte encoding yields more bytes, and over 248 bytes returns -1. A null PIN
// throws.
public override int SetPINNumber(string PIN)
{
return WriteEEPROM((byte)67,
 (byte)0,
 (byte)40,
 false,
 (byte)24,
 System.Text.Encoding.Default.GetBytes(PIN.PadRight(32)));
}

// From here every setter uses command 0x76, and the subcommand selects the parameter. This one
// sends a 32-bit minimum under subcommand 0x01, paired with the maximum under 0x02.
public virtual int SetFrequencyStepMinimum(uint min)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x01;
busCommand.WriteUInt(min);
return Comm.Execute(busCommand, true);
}

public virtual int SetFrequencyStepMaximum(uint max)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x02;
busCommand.WriteUInt(max);
return Comm.Execute(busCommand, true);
}

// Step-up and step-down gains are separate 16-bit values under subcommands 0x03 and 0x04.
public virtual int SetStepUpGain(ushort gain)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x03;
busCommand.WriteUShort(gain);
return Comm.Execute(busCommand, true);
}

public virtual int SetStepDownGain(ushort gain)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x04;
busCommand.WriteUShort(gain);
return Comm.Execute(busCommand, true);
}

// High and low gamma thresholds are set independently under 0x06 and 0x07. Nothing here checks
// that high is above low.
public virtual int SetGammaThresholdHigh(ushort threshold)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x06;
busCommand.WriteUShort(threshold);
return Comm.Execute(busCommand, true);
}

public virtual int SetGammaThresholdLow(ushort threshold)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x7;
busCommand.WriteUShort(threshold);
return Comm.Execute(busCommand, true);
}

// Sends a single word under subcommand 0x08. The pulsing variant reuses 0x08 with an extra leading
// word.
public virtual int SetMaxTuningCount(ushort count)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x08;
busCommand.WriteUShort(count);
return Comm.Execute(busCommand, true);
}

// Same subcommand as SetMaxTuningCount, but a leading selector of 1 precedes the count, making the
// payload two words. That extra word is the only thing marking the value as the pulsing count.
public virtual int SetMaxTuningCountPulsing(ushort count)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x08;
busCommand.WriteShort((short) 0x01);
busCommand.WriteUShort(count);
return Comm.Execute(busCommand, true);
}

// Sends the mode word unchanged; valid values are not checked here.
public virtual int SetIgnitionMode(ushort mode)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x0f;
busCommand.WriteUShort(mode);
return Comm.Execute(busCommand, true);
}

// CEX lock mode and CEX output mode are separate subcommands, 0x10 and 0x14.
public virtual int SetCexLockMode(ushort LockMode)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x10;
busCommand.WriteUShort(LockMode);
return Comm.Execute(busCommand, true);
}

// Unlike the neighbouring 16-bit setters, the step size is sent as a 32-bit unsigned value.
public virtual int SetScanStepSize(uint stepSize)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x11;
busCommand.WriteUInt(stepSize);
return Comm.Execute(busCommand, true);
}

public virtual int SetCexOutputMode(ushort OutputMode)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x14;
busCommand.WriteUShort(OutputMode);
return Comm.Execute(busCommand, true);
}

// Gamma threshold mode has its own subcommand, 0x15, apart from the high and low thresholds.
public virtual int SetGammaThresholdMode(ushort mode)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x15;
busCommand.WriteUShort(mode);
return Comm.Execute(busCommand, true);
}

// Tuning step time and tuning gain delay are single words under 0x16 and 0x17.
public virtual int SetTuningStepTime(ushort time)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x16;
busCommand.WriteUShort(time);
return Comm.Execute(busCommand, true);
}

public virtual int SetTuningGainDelay(ushort delay)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x17;
busCommand.WriteUShort(delay);
return Comm.Execute(busCommand, true);
}

// Single-word setter under subcommand 0x2b.
public virtual int SetIMDFilterFrequency(ushort frequency)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = (byte) 0x2b;
busCommand.WriteUShort(frequency);
return Comm.Execute(busCommand, true);
}

// Phase offset is written as an unsigned word.
public virtual int SetOutputPhaseOffset(ushort OutputPhaseOffset)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x2c;
busCommand.WriteUShort(OutputPhaseOffset);
return Comm.Execute(busCommand, true);
}

// The coefficient is written as a signed word, so negative values are carried as-is.
public virtual int SetUserPowerCorrectionCoefficient(short coeff)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x2d;
busCommand.WriteShort(coeff);
return Comm.Execute(busCommand, true);
}

// All auto-stability setters share subcommand 0x2f, and the leading selector picks the field.
// Selectors run 1 for mode, 2 start delay, 3 enter threshold, 4 exit threshold, 5 ramp rate, 6
// step size, 7 and 8 the two tuning thresholds.
public virtual int SetAutoStabilityMode(ushort StabilityMode)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte) 0x76);
busCommand.SubCommand = (byte) 0x2f;
busCommand.WriteUShort(0x01);
busCommand.WriteUShort(StabilityMode);
return Comm.Execute(busCommand, true);
}

public virtual int SetAutoStabilityStartDelay(ushort StartDelay)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte) 0x76);
busCommand.SubCommand = 0x2f;
busCommand.WriteUShort(0x02);
busCommand.WriteUShort(StartDelay);
return Comm.Execute(busCommand, true);
}

// Enter and exit thresholds go in separate commands, so a caller changing both issues two
// exchanges, and either one can fail alone.
public virtual int SetAutoStabilityEnterThreshold(ushort EnterThreshold)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x2f;
busCommand.WriteUShort(0x03);
busCommand.WriteUShort(EnterThreshold);
return Comm.Execute(busCommand, true);
}

public virtual int SetAutoStabilityExitThreshold(ushort ExitThreshold)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x2f;
busCommand.WriteUShort(0x04);
busCommand.WriteUShort(ExitThreshold);
return Comm.Execute(busCommand, true);
}

public virtual int SetAutoStabilityRampRate(ushort rampRate)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x2f;
busCommand.WriteUShort(0x05);
busCommand.WriteUShort(rampRate);
return Comm.Execute(busCommand, true);
}

public virtual int SetAutoStabilityStepSize(ushort stepSize)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x2f;
busCommand.WriteUShort(0x06);
busCommand.WriteUShort(stepSize);
return Comm.Execute(busCommand, true);
}

public virtual int SetAutoStabilityTuningThreshold1(ushort threshold)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x2f;
busCommand.WriteUShort(0x07);
busCommand.WriteUShort(threshold);
return Comm.Execute(busCommand, true);
}

public virtual int SetAutoStabilityTuningThreshold2(ushort threshold)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x2f;
busCommand.WriteUShort(0x08);
busCommand.WriteUShort(threshold);
return Comm.Execute(busCommand, true);
}

// Subcommand 0x34 with selector 0 sets the variable-to-fixed mode, and selector 1 sets the reverse
// direction.
public virtual int SetVariableToFixedTuningMode(ushort mode)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x34;
busCommand.WriteUShort(0x00);
busCommand.WriteUShort(mode);
return Comm.Execute(busCommand, true);
}

public virtual int SetFixedToVariableTuningMode(ushort mode)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x34;
busCommand.WriteUShort(0x01);
busCommand.WriteUShort(mode);
return Comm.Execute(busCommand, true);
}

// Payload is one byte followed by a 32-bit time constant, with no selector word.
public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, uint UserFilterTimeConstant)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x35;
busCommand.WriteByte(UserReadbackDAC);
busCommand.WriteUInt(UserFilterTimeConstant);
return Comm.Execute(busCommand, true);
}

// Unlike most setters here, this and SetFastIgnitionRampTime are not virtual, so derived devices
// cannot override them.
public int SetFastIgnitionSweepTime(ushort SweepTime)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x3e;
busCommand.WriteUShort(SweepTime);
return Comm.Execute(busCommand, true);
}

public int SetFastIgnitionRampTime(ushort RampTime)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x3f;
busCommand.WriteUShort(RampTime);
return Comm.Execute(busCommand, true);
}

// Subcommand 0x42 groups reflected-power settings by selector, 1 through 7. This 16-bit timeout
// uses selector 1, while the uint overload uses selector 3 with a 32-bit value. A constant
// argument such as 100 binds to this ushort overload, since ushort converts implicitly to uint.
public virtual int SetReflectedFaultTimeout(ushort FaultTimeout)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x42;
busCommand.WriteUShort(0x01);
busCommand.WriteUShort(FaultTimeout);
return Comm.Execute(busCommand, true);
}

// Fault threshold uses selector 2 and warning threshold uses selector 5, each as a single word.
public virtual int SetReflectedFaultThreshold(ushort FaultThreshold)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x42;
busCommand.WriteUShort(0x02);
busCommand.WriteUShort(FaultThreshold);
return Comm.Execute(busCommand, true);
}

// Selected only for a uint argument; it sends selector 3 followed by four bytes of timeout.
public virtual int SetReflectedFaultTimeout(uint FaultTimeout)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x42;
busCommand.WriteUShort(0x03);
busCommand.WriteUInt(FaultTimeout);
return Comm.Execute(busCommand, true);
}

// Warning timeout has only a 32-bit form, under selector 4.
public virtual int SetReflectedWarningTimeout(uint FaultTimeout)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x42;
busCommand.WriteUShort(0x04);
busCommand.WriteUInt(FaultTimeout);
return Comm.Execute(busCommand, true);
}

public virtual int SetReflectedWarningThreshold(ushort WarningThreshold)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x42;
busCommand.WriteUShort(0x05);
busCommand.WriteUShort(WarningThreshold);
return Comm.Execute(busCommand, true);
}

// The reset sends selector 6 with a zero value word, so the payload stays two words like the
// setters.
public virtual int ResetReflectedWarningCount()
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x42;
busCommand.WriteUShort(0x06);
busCommand.WriteUShort(0x00);
return Comm.Execute(busCommand, true);
}

// Same shape as the warning-count reset, but with selector 7.
public virtual int ResetReflectedFaultCount()
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x42;
busCommand.WriteUShort(0x07);
busCommand.WriteUShort(0x00);
return Comm.Execute(busCommand, true);
}

// Single-word mode under subcommand 0x43.
public virtual int SetSweepAutoFrequencyMode(ushort mode)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x43;
busCommand.WriteUShort(mode);
return Comm.Execute(busCommand, true);
}

// Under command 0x76, subcommand 0x45 is separate from the DC fault-log clear that uses 0x45 under
// 0x57. Selector 1 here sets the frequency threshold and selector 2 the duty-cycle threshold.
public virtual int SetPulseFrequencyWarningThreshold(ushort threshold)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x45;
busCommand.WriteUShort(0x01);
busCommand.WriteUShort(threshold);
return Comm.Execute(busCommand, true);
}

public virtual int SetPulseDutyCycleWarningThreshold(ushort threshold)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x45;
busCommand.WriteUShort(0x02);
busCommand.WriteUShort(threshold);
return Comm.Execute(busCommand, true);
}

public virtual int SetUserCardLowScale(ushort UserCardLowScale)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x48;
busCommand.WriteUShort(UserCardLowScale);
return Comm.Execute(busCommand, true);
}

// Subcommand 0x49 uses selector 0 for mode, 1 for time and 3 for percent. No method here sends
// selector 2.
public virtual int SetStatisticsPulseMaskMode(ushort mode)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x49;
busCommand.WriteUShort(0x00);
busCommand.WriteUShort(mode);
return Comm.Execute(busCommand, true);
}

public virtual int SetStatisticsPulseMaskTime(ushort time)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x49;
busCommand.WriteUShort(0x01);
busCommand.WriteUShort(time);
return Comm.Execute(busCommand, true);
}

public virtual int SetStatisticsPulseMaskPercent(ushort percent)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x49;
busCommand.WriteUShort(0x03);
busCommand.WriteUShort(percent);
return Comm.Execute(busCommand, true);
}

// Sample rate sends selector 1 under its own subcommand, 0x4a.
public virtual int SetStatisticsSampleRate(ushort rate)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x4a;
busCommand.WriteUShort(0x01);
busCommand.WriteUShort(rate);
return Comm.Execute(busCommand, true);
}

// Subcommand 0x4b uses selector 1 for the normal sample count and selector 2 for the pulsing
// sample count.
public virtual int SetStatisticsSampleCount(ushort count)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x4b;
busCommand.WriteUShort(0x01);
busCommand.WriteUShort(count);
return Comm.Execute(busCommand, true);
}

public virtual int SetStatisticsPulsingSampleCount(ushort count)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x4b;
busCommand.WriteUShort(0x02);
busCommand.WriteUShort(count);
return Comm.Execute(busCommand, true);
}

// Subcommand 0x4c takes a 16-bit selector followed by a 32-bit value. Selector 1 sets start delay,
// 2 max tuning count and 3 tuning step time.
public virtual int SetFastIgnitionStartDelay(uint delay)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x4c;
busCommand.WriteUShort(0x01);
busCommand.WriteUInt(delay);
return Comm.Execute(busCommand, true);
}

public virtual int SetFastIgnitionMaxTuningCount(uint count)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x4c;
busCommand.WriteUShort(0x02);
busCommand.WriteUInt(count);
return Comm.Execute(busCommand, true);
}

public virtual int SetFastIgnitionTuningStepTime(uint time)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x4c;
busCommand.WriteUShort(0x03);
busCommand.WriteUInt(time);
return Comm.Execute(busCommand, true);
}

// All three delays go in one command, in the order minimum, maximum, inflection, with no selector
// word.
public virtual int SetPulsingMeasurementDelays(ushort minimum, ushort maximum, ushort inflection)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x4d;
busCommand.WriteUShort(minimum);
busCommand.WriteUShort(maximum);
busCommand.WriteUShort(inflection);
return Comm.Execute(busCommand, true);
}

// The direction word is sent as given.
public virtual int SetFrequencyStepDirection(ushort dir)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x4e;
busCommand.WriteUShort(dir);
return Comm.Execute(busCommand, true);
}

// Single-word loop gain under subcommand 0x4f.
public virtual int SetControlLoopGain(ushort gain)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x4f;
busCommand.WriteUShort(gain);
return Comm.Execute(busCommand, true);
}

// Single-word mask mode under subcommand 0x51.
public virtual int SetGammaAverageMaskMode(ushort mode)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x51;
busCommand.WriteUShort(mode);
return Comm.Execute(busCommand, true);
}

// Selector 1 is followed by two 32-bit bounds, minimum first. Their relative order is not checked
// before sending.
public virtual int SetSweepSkipFrequencyRange(uint minimum, uint maximum)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x53;
busCommand.WriteUShort(0x01);
busCommand.WriteUInt(minimum);
busCommand.WriteUInt(maximum);
return Comm.Execute(busCommand, true);
}

// Single-word acquisition mode under subcommand 0x56.
public virtual int SetStatisticsAcquisitionMode(ushort mode)
{
AECommLibrary.AEBusCmdData busCommand = new AECommLibrary.AEBusCmdData((byte)0x76);
busCommand.SubCommand = 0x56;
busCommand.WriteUShort(mode);
return Comm.Execute(busCommand, true);
}
}
}
