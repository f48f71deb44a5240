/*
 * Names the device's input and output latch positions according to the character at index 8 of its
 * PIN. SetupLatchEntries empties the InputLatchEntries and OutputLatchEntries collections, then
 * fills only the positions that the matching branch assigns. The name at each position therefore
 * depends on that single character alone. Six characters are handled: '2', '3', '8', '9', 'C' and
 * 'G'. Any other value leaves both collections empty, and positions a branch skips stay unnamed:
 * input 3 is named in no branch, and no output above 4 is ever named.
 */
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;



using VFP.Forms;
using VFP.Communication;
using VFP.Forms.Main.Input;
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
    partial class Device_7434693_A00 : AEDevice, IPowerOnOff, IControlMode, ISetpointDualLevelPulsing, ISetpoint, IRegulationModeMultiLevelPulsing, IRegulationMode,
        IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IExternalReadbackBias,
        IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
        IBasicViewDualPulsing, IBasicViewStandard,
        IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing,
        IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition,
        IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulsingRamp,
        IPulseWarningErrorThresholdPSyncBurst, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IMeasuredPulsingParametersPsyncBurstOutputDelays, IMeasuredPulsingParameters, IPulseWarningFaultStatusPsyncBurst,
        IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IPSyncExpectedParameters, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost,
        IPINReadOnly, IExtendedPINReadOnly,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode, IRampingMemoryMode,
        ISerialPort,
        IAutoStabilityExtendedMinusDAC, IAutoStability,
        IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe,
        IIMDControl,
        IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus,
        IRealTimeClock, IUserReadbackFilterConfig, IUserCardLowScale, IReflectedPowerTimer, ICexControl, IDeviceConfig,
        IUnlockedFaultLatchState, ISetpointConfigDualPulsingControl, IDualPulsingParamConsolidatedState0MaxOnTime, IReflectionCoefficient, ISyncTech,
        ILogging, ISmithChart, IMonitor, ICustomerInternalDataLogging,
        IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ,
        IPINEdit, IExtendedPINEdit,
        ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, VFP.Forms.Technical.ControlLoop.IDACSlider,
        IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
        IMeasurementData, IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IRegisterEditorDualPulsing,
        IUserCardBase, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IOutputLatchData, IInputLatchData,
        IColdplateWaterThermistor, IRFControlThermistor, IAmbientControlThermistor,
        IPerformanceMonitorStatistics,
        IFanSpeed4SingleCommand, IFanOperation4,
        ILEDPanel,
        IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        IMeasurementDelayTimeDualPulsing,
        IEEPROMDigitalSignature, IEEPROM,
        IConfigFile,
        ITuningLogDualPulsing, ITuningLog, ISweepLog,
        IResetStatistics,
        IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, IDataLogging,
        IAutoRunDualPulsing, IAutoRun,
        IEasyButtonConfigFile, IEasyButton
    {
        // Because the method is protected and virtual, a derived device class can override it with
        // a different layout. Each call rebuilds both mappings from scratch, so running it again
        // after the PIN changes gives the new layout with nothing carried over.
        protected virtual void SetupLatchEntries()
        {
            // Clearing first stops a previous layout from leaking into the new one. Without it,
            // switching from code '3' to code '8' would leave output 3 named CEX_LOCK, because the
            // '8' branch never writes output 3.
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();
            // The branches exclude each other and all test the same character, so only one layout
            // applies. The comparisons are case-sensitive: 'c' or 'g' match no branch and leave
            // both collections empty.
            if (PIN[8] == '2')
            {
                // RF Operate Button (RF On)
                InputLatchEntries[0] = "RF On Enabled";
                // Code '2' names inputs 0, 1, 2 and 6 and outputs 0 to 3. Inputs 3 to 5 and output
                // 4 stay unnamed.
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF_ON";
                // Basic Screen Status Panel Lights (Remote)
                OutputLatchEntries[0] = "SETPOINT_STATUS";
                // Codes '2' and 'G' give the same names to every input and to outputs 0, 1 and 3.
                // They differ only at output 2.
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "FAULT";
                OutputLatchEntries[3] = "CEX_LOCK";
            }
            else if (PIN[8] == '3')
            {
                // RF Operate Button (RF On)
                InputLatchEntries[2] = "FWD_LOAD_REG";
                // Code '3' drops inputs 0 and 1 from the '2' layout and keeps only FWD_LOAD_REG at
                // input 2 and RF_ON at input 6.
                InputLatchEntries[6] = "RF_ON";
                // Basic Screen Status Panel Lights (Remote)
                OutputLatchEntries[0] = "SETPOINT_STATUS";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "FAULT";
                OutputLatchEntries[3] = "CEX_LOCK";
                // Output 4 is the one output code '3' adds over code '2'. Only codes '3', '8' and
                // 'C' give position 4 a name.
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if (PIN[8] == '8')
            {
                // State Transitions
                InputLatchEntries[0] = "RF_ENABLE";
                // Code '8' is the only layout with no RF_ON at input 6, and the only one that
                // names inputs 4 and 5.
                InputLatchEntries[1] = "LOW_SCALE";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[4] = "PULSE_OUTPUT_SEL";
                InputLatchEntries[5] = "FREQ_MODE_SEL";
                // Status Messages
                OutputLatchEntries[0] = "HALO_ON";
                OutputLatchEntries[1] = "GEN_STATUS";
                // Outputs 2 and 3 stay unnamed under code '8', so RF_ON_STATUS sits at output 4
                // with a gap before it.
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if (PIN[8] == '9')
            {
                // RF Operate Button (RF On)
                InputLatchEntries[1] = "BIAS_PWR_REG";
                // Code '9' is the '2' input layout without input 0: inputs 1, 2 and 6 are named.
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF_ON";
                // Basic Screen Status Panel Lights (Remote)
                OutputLatchEntries[0] = "SETPOINT_STATUS";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "FAULT";
                // RF_ON_STATUS takes output 3 here, the position that codes '2', '3' and 'G' give
                // to CEX_LOCK. Output 4 stays unnamed under code '9'.
                OutputLatchEntries[3] = "RF_ON_STATUS";
            }
            else if (PIN[8] == 'C')
            {
                // RF Operate Button (RF On)
                InputLatchEntries[6] = "RF_ON";
                // Green/Amber Status Lights (Remote)
                OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
                // Code 'C' names a single input, RF_ON at 6. Its outputs 0 to 3 alternate between
                // module and network and run green first, then amber, with RF_ON_STATUS last at
                // output 4.
                OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
                OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
                OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            // G Code
            else if (PIN[8] == 'G')
            {
                // RF Operate Button (RF On)
                InputLatchEntries[0] = "RF On Enabled";
                // Code 'G' repeats the input names of code '2' position for position, so only the
                // output side tells the two codes apart.
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF_ON";
                // Basic Screen Status Panel Lights (Remote)
                OutputLatchEntries[0] = "SETPOINT_STATUS";
                OutputLatchEntries[1] = "OVERTEMP";
                // AC_ON at output 2 is the only difference from code '2', which puts FAULT at this
                // position.
                OutputLatchEntries[2] = "AC_ON";
                OutputLatchEntries[3] = "CEX_LOCK";
            }
        }

    }
}
