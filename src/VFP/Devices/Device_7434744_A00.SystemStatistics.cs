/* .NET Framework 4.5.2 */
using System;
using System.Collections.Generic;
using AECommLibrary;
using System.Windows.Forms;
using System.Dynamic;
using System.Text;
using VFP.Lib;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.Match;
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
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;

namespace VFP.Devices
{
internal partial class Device_7434744_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing,
    IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo,
    IGeneratorReadings, IProcessStatus, IFaultsWarnings, IOutputVoltageCurrentDualPulsingControl,
    IPhaseReadoutSingleDualPulsing, IPowerReadoutDev2, IFrequencyReadoutDev2, IOutputVoltageCurrentDev2,
    IPhaseReadoutSingleDev2, IMediumFrequencyInput, ISerialPort, IPowerLimitsCorrectionCoeff,
    IPowerLimits, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode,
    IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly,
    IExtendedPINReadOnly, IArcConfiguration, IArcStatus,
    ICexControl, IIMDControl, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing,
    ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters,
    IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
    IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
    IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing,
    IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing,
    IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
    ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
    IConfigurableIgnitionMultiLevelPulsing, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration,
    IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IMatchControlMode,
    IMatchFactoryRestoreControl, IMatchPinDiode, IMatchProcessStatus, IMatchTuningParameters, IIgnitionPresetPinDiode,
    IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IFenneRo,
    IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,  IStatisticsParametersDualPulsingAcquisitionPercentMode,
    IFastDAQDebug, IFastDAQ, IPINEdit, IExtendedPINEdit, ITemporaryPINEdit, IExtendedTemporaryPINEdit,
    ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC,
    IMeasurementDataADC, IMeasurementCorrectionFactorsDynamicPIN, IInstantaneousCoefficients, IUserCardBase, IInputLatchData,
    IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
    IColdplateWaterThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState,
    IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase,
    IDCVoltageCurrent, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog,
    IEEPROM, IEEPROMDigitalSignature, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
    IConfigFile, IEasyButton, IEasyButtonConfigFile, IAutoRun, IAutoRunDualPulsing
    {
       

        /*************  Comm Functions  ******************/
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            // Two response layouts are handled here. In AE mode, command 222 is sent with data
            // byte 2. Otherwise command 219 is sent with data byte 0x10. Each branch copies fields
            // from fixed offsets in its own response, so an offset in one branch never applies to
            // the other. Neither branch clears snapshotValues first, so keys a branch does not
            // write keep whatever the caller's dictionary already held.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                int status;

                AEBusCmdData cmdData = new AEBusCmdData(222);
                cmdData.WriteByte(02);
                // A nonzero status from the bus is returned at once, before any key is written, so
                // a failed exchange leaves the dictionary exactly as it came in.
                status = Comm.Execute(cmdData, true);
                if (status != 0) { return status; }
                // Each key gets a fresh array sized to its field, and the raw response bytes are
                // copied without conversion, so consumers decode byte order themselves. Layout in
                // this branch: forward power at 0, reflected at 2, delivered at 4, setpoint at 6,
                // real impedance at 8, reactive at 12, frequency at 16, regulation mode at 20 and
                // phase at 22.
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);
                snapshotValues[SnapshotVars.OutputPhase] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 22, snapshotValues[SnapshotVars.OutputPhase], 0, 2);
                snapshotValues[SnapshotVars.OutputVoltage] = new byte[4];
                // Output voltage and current sit at 120 and 124, far past the state-0 block. The
                // last copy here reads up to byte 135, so a response shorter than 136 bytes makes
                // Array.Copy throw instead of returning a status.
                Array.Copy(cmdData.ReceivedData, 120, snapshotValues[SnapshotVars.OutputVoltage], 0, 4);
                snapshotValues[SnapshotVars.OutputCurrent] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 124, snapshotValues[SnapshotVars.OutputCurrent], 0, 4);

                // The setpoint is copied out of offset order. Each copy reads its own byte range,
                // so the order of these copies does not change the result.
                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 20, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // The RegulationMode field keeps only the first of the two bytes. The second byte
                // survives only in the snapshot entry.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 24, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 26, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 28, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 30, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);
                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 32, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 36, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 40, snapshotValues[SnapshotVars.State0Frequency], 0, 4);
                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 44, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                // As with RegulationMode, only the first of the two state-0 bytes is kept in the
                // field.
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 46, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                snapshotValues[SnapshotVars.State0OutputPhase] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 50, snapshotValues[SnapshotVars.State0OutputPhase], 0, 2);
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is bit 5 of the first ProcessStatus byte, so ProcessStatus must already
                // be filled. For example, 0x24 shifted right by 5 is 0x01, and masking gives 1
                // (on). 0x04 gives 0 (off).
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01); 

                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 52, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                // Only byte 55 is taken as the control mode. Byte 54 and bytes 56 to 119 are not
                // split out and remain reachable only through the Full entry.
                Array.Copy(cmdData.ReceivedData, 55, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                snapshotValues[SnapshotVars.State0OutputVoltage] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 128, snapshotValues[SnapshotVars.State0OutputVoltage], 0, 4);
                snapshotValues[SnapshotVars.State0OutputCurrent] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 132, snapshotValues[SnapshotVars.State0OutputCurrent], 0, 4);

                // One variable is reused for all three DC reads. Each read's key is written only
                // when that read returns 0, and a failed read neither stops the snapshot nor
                // changes its return value.
                ushort value = 0;

                status = GetDCVoltage(ref value);
                if (status == 0)
                {
                    // BitConverter.GetBytes on a ushort yields two bytes in the host's byte order,
                    // not in the order the response bytes arrived.
                    snapshotValues[SnapshotVars.DCVoltage] = BitConverter.GetBytes(value);
                }

                status = GetDCCurrent(ref value);
                if (status == 0) { snapshotValues[SnapshotVars.DCCurrent] = BitConverter.GetBytes(value); }

                status = GetDCPower(ref value);

                if (status == 0)
                {
                    snapshotValues[SnapshotVars.DCPower] = BitConverter.GetBytes(value);
                }

                // Full holds the entire response, ReceivedDataLength bytes, so callers can read
                // fields that are not split into their own keys.
                snapshotValues[SnapshotVars.Full] = new byte[cmdData.ReceivedDataLength];
                Array.Copy(cmdData.ReceivedData, snapshotValues[SnapshotVars.Full], cmdData.ReceivedDataLength);

                uint mediumFrequency, forwardPower, reflectedPower, deliveredPower;
                float outputVoltage, outputCurrent, outputPhase;
                int realImpedance, reactiveImpedance;

                // The status from this call is not checked. C# requires every out argument to be
                // assigned, so all nine keys are written whatever the call returns. Each value
                // becomes a four-byte array: uint, int or float as declared.
                status = GetMediumFrequencyMeasurements(out mediumFrequency, out forwardPower, out reflectedPower, out deliveredPower, out realImpedance, out reactiveImpedance, out outputVoltage, out outputCurrent, out outputPhase);
                snapshotValues[SnapshotVars.MediumFrequency] = BitConverter.GetBytes(mediumFrequency);
                snapshotValues[SnapshotVars.OutputPhaseDev2] = BitConverter.GetBytes(outputPhase);
                snapshotValues[SnapshotVars.ForwardPowerDev2] = BitConverter.GetBytes(forwardPower);
                snapshotValues[SnapshotVars.ReflectedPowerDev2] = BitConverter.GetBytes(reflectedPower);
                snapshotValues[SnapshotVars.DeliveredPowerDev2] = BitConverter.GetBytes(deliveredPower);
                snapshotValues[SnapshotVars.RealImpedanceDev2] = BitConverter.GetBytes(realImpedance);
                snapshotValues[SnapshotVars.ReactiveImpedanceDev2] = BitConverter.GetBytes(reactiveImpedance);
                snapshotValues[SnapshotVars.OutputVoltageDev2] = BitConverter.GetBytes(outputVoltage);
                snapshotValues[SnapshotVars.OutputCurrentDev2] = BitConverter.GetBytes(outputCurrent);
                // The method returns 0 here even when a DC read or the medium-frequency call
                // failed. Callers learn of those failures only through the keys that are missing.
                return 0;



            }
            else
            {
                int status;

                // In this layout, forward power starts at offset 2, and bytes 0 and 1 of the
                // response are not split out.
                AEBusCmdData cmdData = new AEBusCmdData(219);
                cmdData.WriteByte(0x10);
                // A nonzero status is returned before any key is written, as in the AE branch.
                status = Comm.Execute(cmdData, true);
                if (status != 0)
                {
                    return status;
                }

                int realImpedance1 = 0;
                int reactiveImpedance1 = 0;

                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 2, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 4, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 6, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 8, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 20, snapshotValues[SnapshotVars.Frequency], 0, 4);

                snapshotValues[SnapshotVars.OutputVoltage] = new byte[4];
                // Voltage and current are four bytes each at 64 and 68. The state-0 values follow
                // at 72 and 76, so the response must reach byte 83 for the last fixed copy below.
                Array.Copy(cmdData.ReceivedData, 64, snapshotValues[SnapshotVars.OutputVoltage], 0, 4);

                snapshotValues[SnapshotVars.OutputCurrent] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 68, snapshotValues[SnapshotVars.OutputCurrent], 0, 4);

                snapshotValues[SnapshotVars.OutputPhase] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 80, snapshotValues[SnapshotVars.OutputPhase], 0, 2);

                // This layout does not carry impedance. A separate GetImpedance call with argument
                // 1 supplies it, and the two keys are written only when that call returns 0. The
                // state-0 impedance below uses argument 0.
                status = GetImpedance(1, ref realImpedance1, ref reactiveImpedance1);
                if (status == 0)
                {
                    snapshotValues[SnapshotVars.RealImpedance] = BitConverter.GetBytes(realImpedance1);
                    snapshotValues[SnapshotVars.ReactiveImpedance] = BitConverter.GetBytes(reactiveImpedance1);
                }

                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // As in the AE branch, only the first byte of the regulation mode is stored in the
                // RegulationMode field.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 26, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 28, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 30, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 32, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);

                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 44, snapshotValues[SnapshotVars.State0Frequency], 0, 4);

                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 48, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);

              

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 50, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // Same rule as the AE branch: bit 5 of the first ProcessStatus byte, so 0x20 gives
                // 1 and 0x1F gives 0.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(cmdData.ReceivedData, 54, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                // Here the DC power, voltage and current come straight from the response at 58, 60
                // and 62 as two raw bytes each. The AE branch fetches them through separate calls
                // instead.
                snapshotValues[SnapshotVars.DCPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 58, snapshotValues[SnapshotVars.DCPower], 0, 2);

                snapshotValues[SnapshotVars.DCVoltage] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 60, snapshotValues[SnapshotVars.DCVoltage], 0, 2);

                snapshotValues[SnapshotVars.DCCurrent] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 62, snapshotValues[SnapshotVars.DCCurrent], 0, 2);

                snapshotValues[SnapshotVars.State0OutputVoltage] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 72, snapshotValues[SnapshotVars.State0OutputVoltage], 0, 4);

                snapshotValues[SnapshotVars.State0OutputCurrent] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 76, snapshotValues[SnapshotVars.State0OutputCurrent], 0, 4);

                snapshotValues[SnapshotVars.State0OutputPhase] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 82, snapshotValues[SnapshotVars.State0OutputPhase], 0, 2);

                // The whole response is kept under Full, as in the AE branch.
                snapshotValues[SnapshotVars.Full] = new byte[cmdData.ReceivedDataLength];
                Array.Copy(cmdData.ReceivedData, snapshotValues[SnapshotVars.Full], cmdData.ReceivedDataLength);

                int realImpedance = 0;
                int reactiveImpedance = 0;

                // State-0 impedance is requested only when the device has dual pulsing. Otherwise
                // those two keys are not written by this branch.
                if (Features.DualPulsing)
                {
                    status = GetImpedance(0, ref realImpedance, ref reactiveImpedance);

                    if (status == 0)
                    {
                        snapshotValues[SnapshotVars.State0RealImpedance] = BitConverter.GetBytes(realImpedance);
                        snapshotValues[SnapshotVars.State0ReactiveImpedance] = BitConverter.GetBytes(reactiveImpedance);
                    }
                }

                // The method returns 0 even if either GetImpedance call failed.
                return 0;
            }
        }

        /******************* Statistics command functions ***************************/

        public virtual int GetSystemStatistics(ref uint[] stats)
        {
            // Every statistics request uses command 220 with two ushorts: a selector and then an
            // index. Selector 0, used here, returns the whole statistics block. Selector 1 returns
            // fault pages, 2 warning pages, 3 the coldplate maximum, and 4 per-index statistics.
            AEBusCmdData cmdData = new AEBusCmdData(220);

            cmdData.WriteUShort(0);
            cmdData.WriteUShort(0);

            // On a nonzero status, stats is left untouched and the status is returned.
            int status = Comm.Execute(cmdData, true);
            if (status != 0) { return status; }
            // The array length is the byte count divided by 4, rounded down. A 26-byte response
            // gives 6 values and drops the last 2 bytes, and an empty response gives an empty
            // array.
            stats = new uint[cmdData.ReceivedDataLength / 4];
            for (int indx = 0; indx < stats.Length; indx++)
            {
                // Value n is read from bytes 4n to 4n+3, in the host's byte order.
                stats[indx] = BitConverter.ToUInt32(cmdData.ReceivedData, indx * 4);
            }

            return status;
        }

        // Selector 3 returns the maximum coldplate temperature and a timestamp. All ref arguments
        // are left unchanged when the exchange fails.
        public virtual int GetMaximumColdplateTemperatureStats(ref int MaxTemp, ref int Year, ref int Month, ref int Day, ref int Hour, ref int Minute, ref int Second, ref int Milli)
        {
            AEBusCmdData cmdData = new AEBusCmdData(220);

            cmdData.WriteUShort(3);
            cmdData.WriteUShort(0);

            int status = Comm.Execute(cmdData, true);
            if (status != 0) { return status; }

            // The temperature is a signed 32-bit value at bytes 0 to 3. The timestamp fields are
            // single bytes decoded by ByteTools.BCDByteToInt: hundredths at 4, seconds at 5,
            // minutes at 6, hour at 7, day at 9, month at 10 and year at 11. Byte 8 is not read.
            MaxTemp = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            Year = VFP.Tools.ByteTools.BCDByteToInt(cmdData.ReceivedData[11]);
            Month = VFP.Tools.ByteTools.BCDByteToInt(cmdData.ReceivedData[10]);
            Day = VFP.Tools.ByteTools.BCDByteToInt(cmdData.ReceivedData[9]);
            Hour = VFP.Tools.ByteTools.BCDByteToInt(cmdData.ReceivedData[7]);
            Minute = VFP.Tools.ByteTools.BCDByteToInt(cmdData.ReceivedData[6]);
            // After the seconds, the hundredths byte is decoded and multiplied by 10, so a decoded
            // 37 becomes 370 milliseconds.
            Second = VFP.Tools.ByteTools.BCDByteToInt(cmdData.ReceivedData[5]);
            //hundreths of a second value in a bcd byte
            Milli = VFP.Tools.ByteTools.BCDByteToInt(cmdData.ReceivedData[4]) * 10;

            return status;
        }

        /******************* Fault Command Functions ***********************/

        public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
        {
            // The caller's list is replaced at the start. If a later page fails, the caller keeps
            // the entries gathered before the failure along with the error status.
            faultStats = new List<Tuple<ushort, uint>>();

            // index is the page being requested, starting at 0. lastIndex is refreshed from every
            // response, so the device decides how many pages are read.
            ushort index = 0;

            ushort lastIndex = 0;

            ushort numberInResponse = 0;

            int dataIndex = 0;

            int status = 0;
            do
            {
                AEBusCmdData cmdData = new AEBusCmdData(220);

                cmdData.WriteUShort(1);
                cmdData.WriteUShort(index);

                status = Comm.Execute(cmdData, true);
                if (status != 0) { return status; }

                // Response header: bytes 2 and 3 give the last page index, and bytes 4 and 5 give
                // the number of entries on this page. Bytes 0 and 1 are not read.
                lastIndex = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
                numberInResponse = BitConverter.ToUInt16(cmdData.ReceivedData, 4);

                for (int i = 0; i < numberInResponse; i++)
                {
                    // Entries are 6 bytes each and begin at offset 6: a two-byte value, then a
                    // four-byte count. Entry 0 is at 6 and entry 1 at 12, so a page with n entries
                    // must be at least 6 + 6n bytes long.
                    dataIndex = (i + 1) * 6;

                    faultStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmdData.ReceivedData, dataIndex), BitConverter.ToUInt32(cmdData.ReceivedData, dataIndex + 2)));
                }

                // The loop requests pages 0 through lastIndex inclusive. With lastIndex 2, three
                // requests are sent, and with lastIndex 0 exactly one is sent.
                index++;

            } while (index <= lastIndex);

            return status;
        }

        /******************* Warning Command Functions *****************/

        public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
        {
            // Same paging and entry layout as GetFaultStats, but with selector 2. A failed page
            // also leaves the partial list in the caller's hands.
            warningStats = new List<Tuple<ushort, uint>>();

            ushort index = 0;

            ushort lastIndex = 0;

            ushort numberInResponse = 0;

            int dataIndex = 0;

            int status = 0;

            do
            {
                AEBusCmdData cmdData = new AEBusCmdData(220);

                cmdData.WriteUShort(2);
                cmdData.WriteUShort(index);

                status = Comm.Execute(cmdData, true);
                if (status != 0) { return status; }

                lastIndex = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
                numberInResponse = BitConverter.ToUInt16(cmdData.ReceivedData, 4);

                for (int i = 0; i < numberInResponse; i++)
                {
                    dataIndex = (i + 1) * 6;

                    warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmdData.ReceivedData, dataIndex), BitConverter.ToUInt32(cmdData.ReceivedData, dataIndex + 2)));
                }

                index++;

            } while (index <= lastIndex);

            return status;
        }


        /************ Systems Statistics Definition ******************/

        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            // Descriptions are cached per index in systemStatisticsDescriptions, so a repeat
            // lookup returns 0 without any bus traffic.
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return 0;
            }

            AEBusCmdData cmdData = new AEBusCmdData(220);

            // Selector 4 with the statistic index. The byte index is widened to the ushort the
            // command expects.
            cmdData.WriteUShort(4);

            cmdData.WriteUShort((ushort)index);

            int status = Comm.Execute(cmdData, true);
            // Failures return before anything is cached, so the next call for this index asks the
            // device again.
            if (status != 0) { return status; }

            // Encoding.Default decodes the whole response, header included, using the system's
            // default code page.
            description = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength);

            // The first eight characters are dropped to remove the eight-byte header. This lines
            // up only when each header byte decodes to one character. A response that decodes to
            // fewer than eight characters makes Substring throw.
            description = description.Substring(8, description.Length - 8);

            // Only a successfully decoded description is stored, and an existing entry for the
            // index is overwritten.
            systemStatisticsDescriptions[index] = description;

            return status;

        }

        // Sends the same selector-4 request as GetSystemStatisticsDefinition but returns the
        // header fields as well as the text, and does not use the description cache.
        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {
            AEBusCmdData cmdData = new AEBusCmdData(220);

            cmdData.WriteUShort(4);

            cmdData.WriteUShort(index);

            int status = Comm.Execute(cmdData, true);
            if (status != 0) { return status; }

            // At least eight bytes are needed for the header. A shorter response returns -1, and
            // none of the ref arguments are changed.
            if (cmdData.ReceivedDataLength < 8)
            {
                return -1;
            }

            // Bytes 2 and 3 give the last valid index and bytes 4 to 7 the statistic's value. The
            // text from byte 8 on is decoded directly, so no characters need to be stripped
            // afterward.
            lastIndex = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            value = BitConverter.ToUInt32(cmdData.ReceivedData, 4);
            description = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 8, cmdData.ReceivedDataLength - 8);

            return status;
        }

        // Selector 4 is requested for index 1, and only the header is used. The count is the same
        // bytes 2 and 3 that GetIndividualSystemStatistic returns as lastIndex, so a device
        // reporting last index 40 yields a count of 40.
        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            AEBusCmdData cmdData = new AEBusCmdData(220);

            cmdData.WriteUShort(4);

            cmdData.WriteUShort(1);

            int status = Comm.Execute(cmdData, true);
            if (status != 0) { return status; }

            // StatisticsCount keeps its previous value if the exchange fails, because the status
            // is returned before this assignment.
            StatisticsCount = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

            return status;
        }

    }
}
