/*
 * Builds the named input and output latch tables and the thermistor list for this generator model.
 * The latch names are chosen from the ninth character of PIN, and the thermistor set depends on
 * Features.TwoInverters. Both setup methods are virtual and clear their collections before filling
 * them, so calling either again rebuilds its table instead of appending to it. They read PIN and
 * Features once when called and keep no link to them, so they must run after those values are set
 * and be called again if those values change. The class also exposes a settable
 * UseTimedSnapshotForLogging flag beside these tables.
 */
using System;

using VFP.Forms;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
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
using VFP.Forms.Technical.DMA;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.DualPulsing;
using System.Windows.Forms;
using VFP.Tools;


// Represents a device with power on/off control and various readouts and information panels for monitoring and configuring RF generator
namespace VFP.Devices
{
    partial class Device_7434684_A00 : AEDevice,

        //******************************************************************************************************************************
        // Control Tab interfaces.

        IPowerOnOff,
        IControlMode,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        ISetpointDualLevelPulsing,
        ISetpoint,

        //******************************************************************************************************************************
        // Readout Tab interfaces.

        IPowerReadoutSingleDualPulsing,
        IFrequencyReadoutSingleDualPulsing,
        IExternalReadbackBias,

        //******************************************************************************************************************************
        // Info Panels interfaces.

        IUnitInfo,
        IFenneRo,
        IProcessStatus,

        IGeneratorReadings,
        IFaultsWarnings,

        //******************************************************************************************************************************
        // Dual Pulsing / Standard viewing interfaces.

        IBasicViewDualPulsing,
        IBasicViewStandard,

        //******************************************************************************************************************************
        // Configuration->Frequency Tab interfaces.

        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdModeMultiLevelPulsing,
        IGammaThresholdMultiLevelPulsing,

        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,

        ISweepAutoFrequency,
        IFrequencySkip,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,

        IFastIgnitionTuning,
        IFastIgnition,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,

        //******************************************************************************************************************************
        // Configuration->Pulsing Tab interfaces.

        IPulsingMode,
        IPulsingParameters,

        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulseMeasurementDelays,
        ISweepParametersMultiLevelPulsing,
        IPulsingCapabilities,
        IPulseWarningFaultStatus,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,

        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,

        //******************************************************************************************************************************
        // Configuration->Power Limits Tab interfaces.

        IPowerLimitsCorrectionCoeff,
        IPowerLimits,

        //******************************************************************************************************************************
        // Configuration->Setpoint Ramping Tab interfaces.

        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode,

        //******************************************************************************************************************************
        // Configuration->Arc Management Tab interfaces.

        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,

        //******************************************************************************************************************************
        // Configuration->Serial Port Tab interfaces.

        ISerialPort,

        //******************************************************************************************************************************
        // Configuration->Network Tab interfaces.

        INetwork,

        //******************************************************************************************************************************
        // Configuration->Recipe Tab interfaces.

        IRecipe,
        IEditRecipeDualPulsingFinalOutput,
        IEditRecipeDualPulsing,
        IEditRecipe,

        //******************************************************************************************************************************
        // Tech->User Card Tab interfaces.

        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IUserCardConfiguration,
        ICexControl,

        //******************************************************************************************************************************
        // Configuration->RTC Tab interfaces.

        IRealTimeClock,

        //******************************************************************************************************************************
        // Configuration->Reflection Measurement Tab interfaces.

        IReflectedPowerTimer,

        //******************************************************************************************************************************
        // Configuration->Auto Stability Tab interfaces.

        IAutoStabilityExtended,
        IAutoStability,

        //******************************************************************************************************************************
        // Configuration->Dual Pulsing Tab interfaces.

        IDualPulsingParamConsolidated,

        //******************************************************************************************************************************
        // Configuration->Watchdog Tab interfaces.

        IWatchdog,

        //******************************************************************************************************************************
        // Configuration->IMD Tab interfaces.

        IIMDControl,
        
        //******************************************************************************************************************************
        // Configuration->PIN Tab interfaces.

        IPINReadOnly, // for PIN status tab
        IPINEdit, // for set PIN tab

        //******************************************************************************************************************************
        // Tech->Performance Monitor Tab interfaces.

        IPerformanceMonitorStatistics,

        //******************************************************************************************************************************
        // Tech->Fan Tab interfaces.

        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanSmokeDetector2,

        //******************************************************************************************************************************
        // Tech->LED Panel Tab interfaces.

        ILEDPanel,

        //******************************************************************************************************************************
        // Tech->DC Section Tab interfaces.

        IACLine3Phase,
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,

        //******************************************************************************************************************************
        // Tech->CEX Tab interfaces.

        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,

        //******************************************************************************************************************************
        // Tech->Control Loops Tab interfaces.

        ILoopOperationRFBiasSecondary,
        ILoopOperationRFBiasDrive,
        IDACSlider,
        
        //******************************************************************************************************************************
        // Tech->SPI Bus Tab interfaces.

        IMotherboardOnboardADC,
        IUserCardADC,
        IDCSectionADC2,
        IDCSectionADC1,
        IRFCBoardADCControl,
        
        //******************************************************************************************************************************
        // Tech->Measurement Tab interfaces.

        IMeasurementData,
        IMeasurementCorrectionFactors,

        //******************************************************************************************************************************
        // Tech->Masked Faults Tab interfaces.

        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,

        //******************************************************************************************************************************
        // Tech->DMA Tab interfaces.

        IRegisterEditorDualPulsing,
        IDCSectionFPGA,

        //******************************************************************************************************************************
        // Configuration -> Control Loop Gain interfaces.
        IControlLoopGain,

        //******************************************************************************************************************************
        // Tech->Thermistor Tab interfaces.

        IThermistorDCRFColdplateHeatedAmbientDualInverter,
        IThermistorDCRFColdplateHeatedAmbient,
        IAirFlowCFM,
        IThermistorDeltaTemperature,
        IThermistorResistanceCorrection,

        //******************************************************************************************************************************
        // Tech->User Card Tab interfaces.

        IUserCardBase,
        IOutputLatchData,
        IInputLatchData,
        IUserCardSetpointInputUnsignedGain,
        IUserCardDCBiasInputUnsignedGain,
        IForwardPowerDAC,      
        IReflectedPowerDAC,
        IDeliveredPowerDAC,

        //******************************************************************************************************************************        
        // EEPROM Form interface.

        IEEPROMDigitalSignature,
        IEEPROM,

        //******************************************************************************************************************************
        // Smith Chart interfaces.

        ISmithChart,
        
        //******************************************************************************************************************************
        // Statistics  interfaces.

        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,

        //******************************************************************************************************************************
        // Logging Tab interfaces.

        ILogging,

        //******************************************************************************************************************************
        // Monitor Tab interfaces.

        IMonitor,

        //******************************************************************************************************************************
        // Data Logging Tab interfaces.

        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,

        //******************************************************************************************************************************
        // Sweep Log Tab interfaces.

        ISweepLogWithPSync,
        ISweepLog,

        //******************************************************************************************************************************
        // Tuning Log Tab interfaces.

        ITuningLogDualPulsing,
        ITuningLog,

        //******************************************************************************************************************************
        // Fast DAQ Tab interfaces.

        IFastDAQ,

        //******************************************************************************************************************************
        // Reset Statistics Form interfaces.

        IResetStatistics,

        //******************************************************************************************************************************
        // AutoRun Form interfaces.

        IAutoRun,

        //******************************************************************************************************************************
        // Easy Button Buttons Form interfaces.

        IEasyButton

        //******************************************************************************************************************************
    {
        #region latch entry arrays
        // Fills InputLatchEntries and OutputLatchEntries by index according to PIN[8]. The index
        // is the latch position, and a position that gets no assignment stays absent. Four
        // branches name latches: '2' or 'G', '3', '8' and '9'. Any other character, such as '1',
        // falls through every branch and leaves both tables empty after the clears below. PIN must
        // hold at least nine characters, because index 8 is read before any branch is chosen.
        protected virtual void SetupLatchEntries()
        {
            // Clearing both tables first drops names left by an earlier call, for example when PIN
            // changed from '8' to '3'. Without it, LOW_SCALE at input 1 and GEN_STATUS at output 1
            // from the '8' branch would survive into the '3' layout, which sets neither position
            // itself.
            InputLatchEntries.Clear();
            // Output latches are cleared along with input latches so that the two tables always
            // describe the same PIN[8] value.
            OutputLatchEntries.Clear();
            //PowerOn    BiasPower              ForwardLoadDetected       RF On Status for all 3  ;  OutputLatchEntries
            //           (RegulatedStatus)       (Load regulated state)          Inputs
            if ((this.PIN[8] == '2') || (this.PIN[8] == 'G'))
	        {
                // The '2' and 'G' models use input positions 0, 1, 2 and 6. Positions 3, 4 and 5
                // are left unnamed, and no branch in this method ever names input position 3.
                InputLatchEntries[0] = "RF_PWR_ON";
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                // Input position 6 is named with spaces and mixed case, while every other entry
                // uses upper case with underscores. Any code that matches latches by name must use
                // this exact text.
                InputLatchEntries[6] = "RF On Status";

                // For '2' and 'G', output positions 0 through 3 are named and position 4 stays
                // empty. The '3' branch shares these four outputs but adds position 4.
                OutputLatchEntries[0] = "SETPOINT_STATUS";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "AC_ON";
                OutputLatchEntries[3] = "CEX_LOCK";
	        }
            else if (PIN[8] == '3')
            {
                // there is no bias power or link module on this deivce
                InputLatchEntries[0] = "RF_PWR_ON";
                // No external bias or bias power status for model 3
                InputLatchEntries[2] = "FWD_LOAD_REG";
                // For '3', input position 1 is skipped, as the comment above notes, so the table
                // holds positions 0, 2 and 6 only. A caller that looks up position 1 on this model
                // finds no entry.
                InputLatchEntries[6] = "RF On Status";

                // The '3' outputs repeat the '2'/'G' names at positions 0 to 3 so that those
                // latches read the same across these models.
                OutputLatchEntries[0] = "SETPOINT_STATUS";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "AC_ON";
                OutputLatchEntries[3] = "CEX_LOCK";
                // Output position 4 is named only for PIN[8] values '3' and '8'. On these two
                // models the RF on state appears as an output latch as well as at input position
                // 6.
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if (PIN[8] == '8')
            {
                // Model '8' has its own input layout. Positions 0 and 1 carry different names from
                // the other models, and positions 4 and 5 are named only here. This gives six
                // named inputs: 0, 1, 2, 4, 5 and 6.
                InputLatchEntries[0] = "RF_ENABLE";
                InputLatchEntries[1] = "LOW_SCALE";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[4] = "PULSE_OUTPUT_SEL";
                InputLatchEntries[5] = "FREQ_MODE_SEL";
                InputLatchEntries[6] = "RF On Status";

                // Model '8' names just two outputs, at positions 1 and 4. Positions 0, 2 and 3
                // stay empty, so the setpoint, AC and CEX lock names of the other models do not
                // appear on this model.
                OutputLatchEntries[1] = "GEN_STATUS";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if (PIN[8] == '9')
            {
                // Model '9' produces the same tables as '2' and 'G': inputs at 0, 1, 2 and 6 and
                // outputs at 0 through 3. It has its own branch because '9' does not match the
                // first condition.
                InputLatchEntries[0] = "RF_PWR_ON";
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";

                OutputLatchEntries[0] = "SETPOINT_STATUS";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "AC_ON";
                OutputLatchEntries[3] = "CEX_LOCK";
            }
         }

        #endregion

        #region Thermistors

        // Rebuilds Thermistors as a list of (id, label) tuples. The first inverter always gives
        // four entries, and Features.TwoInverters adds five more, so the list holds either 4 or 9
        // entries. Each entry carries its id with it, so an entry's position in the list is not
        // its id once the second group is added.
        protected virtual void SetupThermistors()
        {
            // Clearing first keeps repeated calls from duplicating entries. Without it, a second
            // call would leave eight entries for ids 0 to 3.
            Thermistors.Clear();
            // Ids 0 to 3 are the first inverter's sensors. They are added in the order ambient,
            // heated, DC coldplate, RF coldplate, which is also ascending id order.
            Thermistors.Add(new System.Tuple<ushort, string>((ushort)0, "Ambient Inverter 1"));
            Thermistors.Add(new System.Tuple<ushort, string>((ushort)1, "Heated Inverter 1"));
            Thermistors.Add(new System.Tuple<ushort, string>((ushort)2, "DC Coldplate Inverter 1"));
            Thermistors.Add(new System.Tuple<ushort, string>((ushort)3, "RF Coldplate Inverter 1"));
            // When TwoInverters is false, the list ends after the four entries above, and ids 8 to
            // 11 and 16 never appear.
            if (Features.TwoInverters)
            { 
                // The second inverter's ids start at 8, not 4, so ids 4 to 7 are skipped. For
                // example, this entry sits at list position 4 but has id 8, so lookups must use
                // Item1 rather than the list position.
                Thermistors.Add(new System.Tuple<ushort, string>((ushort)8, "DC Coldplate 2"));
                Thermistors.Add(new System.Tuple<ushort, string>((ushort)9, "RF Coldplate 2"));
                // The second group is added as DC and RF coldplate before ambient and heated,
                // which is the reverse of the first group's order, while the ids still rise from 8
                // to 11. Code that pairs sensors across inverters should match them by label or
                // id, not by offset within the list.
                Thermistors.Add(new System.Tuple<ushort, string>((ushort)10, "Ambient Inverter 2"));
                Thermistors.Add(new System.Tuple<ushort, string>((ushort)11, "Heated Inverter 2"));
                // The combiner sensor has id 16, which leaves ids 12 to 15 unused. It is added
                // only with the second inverter, so a single-inverter unit reports no combiner
                // temperature.
                Thermistors.Add(new System.Tuple<ushort, string>((ushort)16, "Combiner"));
            }   
        }
        #endregion

        // An auto-property with a public getter and setter. It holds false until a caller sets it,
        // and it starts false again on each new instance.
        public bool UseTimedSnapshotForLogging { get; set;} 
    }
}
