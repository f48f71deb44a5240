/*
 * Builds the label tables for the device's input and output latches, choosing a layout from the
 * character at position 8 of PIN. SetupLatchEntries first empties both tables and then fills only
 * the slots that the matched character defines, so each call rebuilds the tables rather than
 * merging into them. Slots that are not named stay absent, and a character with no matching branch
 * leaves both tables empty. A separate auto-property holds a flag that selects the strategy for
 * timed snapshot logging.
 */
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;
using VFP.Forms;
using VFP.Forms.Technical;
using VFP.Forms.Main;
using VFP.Forms.Configuration;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration.SetpointRamping;
using System.Security.Cryptography.X509Certificates;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Statistics;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.AutoRun;
using Timer = System.Windows.Forms.Timer;
using VFP.Forms.ResetStatistics;
using VFP.Forms.EEPROM;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Main.Info;
using VFP.Forms.DataLogging;
using VFP.Forms.FastDAQ;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.EasyButton;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.SmithChart;

namespace VFP.Devices
{
    partial class Device_7434666_B00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing, IRegulationMode,
        IControlMode, ISetpoint, ISetpointDualLevelPulsing,
        IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
        IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimits,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus,
        ICexControl, IPulsingMode, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IFastIgnition, IFastIgnitionTuning,
        IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IDualPulsingParamConsolidated,
        ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsPulsingSampleTimeWindow,
        IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditor, IDCSectionFPGA, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel,
        IACLine3Phase, IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog,
        IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IAutoRunDualPulsing, IAutoRun, IEasyButton

    {
        // Virtual, so a derived device type can supply its own latch layout. The integer indices
        // are sparse: input slot 6 is set while slots 3 to 5 never are, so each label sits at a
        // fixed position rather than being packed in order.
        protected virtual void SetupLatchEntries()
        {
            // Clearing both tables before assigning keeps a later call with a different PIN from
            // leaving behind labels from an earlier variant. Without it, going from '3' to '5'
            // would keep output slot 3 CEX_LOCK and slot 4 RF_ON_STATUS next to the new entries.
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();

            // Only index 8 of PIN selects the layout. The characters '2', '3', '5', '9', 'C' and
            // 'D' are handled, and any other value falls through with both tables left empty.
            if (PIN[8] == '2')
            {
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                // Input slot 6 carries this same label in every branch.
                InputLatchEntries[6] = "RF On Status";

                OutputLatchEntries[0] = "OUT_OF_SETPOINT";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "FAULT";
                OutputLatchEntries[3] = "CEX_LOCK";
            }
            else if (PIN[8] == '3')
            {
                // Unlike the '2' branch, input slot 1 is left unlabeled, and output slot 4 is
                // added for RF_ON_STATUS.
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";

                OutputLatchEntries[0] = "OUT_OF_SETPOINT";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "FAULT";
                OutputLatchEntries[3] = "CEX_LOCK";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if (PIN[8] == '5')
            {
                InputLatchEntries[6] = "RF On Status";

                // This variant reorders the outputs: FAULT moves to slot 0 and OVERTEMP to slot 2,
                // and it has no OUT_OF_SETPOINT or CEX_LOCK entry.
                OutputLatchEntries[0] = "FAULT";
                OutputLatchEntries[1] = "RF_ON_STATUS";
                OutputLatchEntries[2] = "OVERTEMP";
            }
            else if (PIN[8] == '9')
            {
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";

                OutputLatchEntries[0] = "OUT_OF_SETPOINT";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "FAULT";
                // The inputs match the '2' branch, and the outputs differ only at slot 3, which
                // holds RF_ON_STATUS here instead of CEX_LOCK.
                OutputLatchEntries[3] = "RF_ON_STATUS";
            }
            else if (PIN[8] == 'C')
            {
                InputLatchEntries[6] = "RF On Status";

                // Slots 0 to 3 alternate between module and network status, green first and then
                // amber, with RF_ON_STATUS at slot 4.
                OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
                OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
                OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
                OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if (PIN[8] == 'D')
            {
                // This branch matches the 'C' branch except for this input slot 1 label.
                InputLatchEntries[1] = "VAR_FIXED_FREQ";
                InputLatchEntries[6] = "RF On Status";

                OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
                OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
                OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
                OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
        }

        /// <summary>
        /// This is a flag to determine what strategy to use for bulk timed snapshot logging.
        /// </summary>
        public bool UseTimedSnapshotForLogging
        {
            // Plain auto-property with no backing logic, so it reads false until some caller sets
            // it.
            get;
            set;
        }
    }
}
