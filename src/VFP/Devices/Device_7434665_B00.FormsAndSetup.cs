/*
 * Builds the forms, technical panels and lookup tables that this device offers to the rest of the
 * program. Each factory method constructs a view and passes the device itself to it, so the view
 * reads and writes through the interfaces the class implements. SetupConfigurationVariables fills
 * three sets of tables: control modes keyed by byte codes, ignition modes keyed by integers, and
 * input/output latch labels chosen from the character at index 8 of PIN. Flags in Features decide
 * which optional modes appear and which tuning-log form is built. Every method here is virtual, so
 * a derived device can replace a single view or table without touching the others.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using VFP;
using VFP.Forms;
using VFP.Forms.Technical;
using VFP.Forms.Logging;
using VFP.Communication;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Technical.Calibration;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Monitor;
using VFP.Forms.EEPROM;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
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
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.SmithChart;

namespace VFP.Devices
{
#pragma warning disable
    partial class Device_7434665_B00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode , IControlMode , ISetpoint, ISetpointDualLevelPulsing,

                                IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,

                                IBasicViewDualPulsing, IBasicViewStandard,
                                ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IRealTimeClock,
                                IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl,
                                IUserReadbackFilterConfig, IUserCardLowScale,
                                IPulsingMode, IPulsingParameters, ISyncDelayDualPulsing,
                                ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold,
                                IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
                                IFastIgnition, IFastIgnitionTuning, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing,
                                IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo,
                                IDualPulsingParamConsolidated, 
                                ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingTimeWindow,
                                IFastDAQ,
                                IPINEdit, ILoopOperation, IDACSlider,
                                IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IBuckADC25, IMeasurementData, IMeasurementCorrectionFactors,
                                IUserCardBase, IInputLatchData,
                                IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
                                IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor,
                                IRegisterEditor, IDCSectionFPGA,
                                IMaskedFaultsNV,
                                IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow,
                                ILEDPanel,
                                IACLine3Phase, IDCVoltageCurrent, IBuckLEM,
                                IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
                                IDCFaultLog,

                                IEEPROMDigitalSignature, IEEPROM,
                                ITuningLogDualPulsing, ITuningLog,
                                ISweepLog,
                                IResetStatistics,
                                IDataLogging,IInternalLogging, ILoggingEvent, ICommunicationLogging,
                                IAutoRunDualPulsing, IAutoRun, IEasyButton
    {
        // Stacks three calibration controls in a centered flow layout, in the order they are
        // added: phase offset, then output amplitude scale factor, then output phase calibration
        // value. Each control receives this device as its data source, and each is added with
        // WidthAdjust.None.
        protected virtual Control GetCEXTechnicalControl()
        {
            TechnicalPageFlowLayout lFlowLayoutPanel = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center };

            PhaseOffsetCalibrationControl phaseOffsetCalib = new PhaseOffsetCalibrationControl(this);
            lFlowLayoutPanel.AddControl(phaseOffsetCalib, WidthAdjust.None);

            OutputAmplitudeScaleFactorControl outputAmplitudeScale = new OutputAmplitudeScaleFactorControl(this);
            lFlowLayoutPanel.AddControl(outputAmplitudeScale, WidthAdjust.None);

            OutputPhaseCalibrationValueControl outputPhaseCal = new OutputPhaseCalibrationValueControl(this);
            lFlowLayoutPanel.AddControl(outputPhaseCal, WidthAdjust.None);

            return lFlowLayoutPanel;
        }


        // Builds a new fault log control on every call, so callers get a separate instance each
        // time.
        protected virtual Control GetDCFaultLogTechnicalControl()
        {
            return new VFP.Forms.Technical.DCFaultLog.DCFaultLogControl(this);
        }

        // The EEPROM form is built with Endian.Big, the same byte-order argument that
        // GetEasyButtonForm passes to its form.
        protected virtual ElvoZo GetEEPROMForm()
        {
            return new EEPROMForm(this, Endian.Big);
        }

        // Reads Features.DualPulsing on every call, so the form variant follows the feature set in
        // effect when the form is requested rather than when the device was created.
        protected virtual ElvoZo GetTuningLogForm()
        {
            if (Features.DualPulsing)
            {
                return new TuningLogDualPulsingForm(this);

            }
            else
            {
                return new TuningLogForm(this);

            }
        }

        protected virtual ElvoZo GetSweepLogForm()
        {
            return new SweepLogForm(this);
        }

        protected virtual ElvoZo GetResetStatisticsForm()
        {
            return new ResetStatisticsForm(this);
        }

        // Creates the form and both child logging controls, then attaches the children before
        // returning. The caller receives a form that already holds its internal and communication
        // log controls.
        protected virtual ElvoZo GetDataLoggingForm()
        {
            DataLoggingForm lDataLoggingForm = new DataLoggingForm(this);

            InternalDataLoggingControl lInternalLog = new InternalDataLoggingControl(this);
            CommunicationDataLoggingControl lCommLog = new CommunicationDataLoggingControl(this);

            lDataLoggingForm.SetInternalLogControl(lInternalLog);
            lDataLoggingForm.SetCommunicationLogControl(lCommLog);

            return lDataLoggingForm;
        }

        // Unlike GetTuningLogForm, this method does not check Features.DualPulsing and always
        // returns the dual-pulsing auto-run form.
        protected virtual ElvoZo GetAutoRunForm()
        {
            return new AutoRunDualPulsingForm(this);
        }

        protected virtual ElvoZo GetEasyButtonForm()
        {
            return new EasyButtonForm(this, Endian.Big);
        }

        // Runs the three table builders in a fixed order. Each builder clears its own tables
        // before filling them, so calling this again rebuilds the tables from the current Features
        // and PIN instead of stacking new entries on top of old ones.
        protected virtual void SetupConfigurationVariables()
        {
            SetupControlModes();
            SetupIgnitionModes();
            SetupLatchEntries();
        }

        // Host (2) and User (4) are always present. The optional codes are also single-bit values,
        // so each mode has its own bit. For example, with both DeviceNet and EtherCAT enabled the
        // table holds four entries: 2 Host, 4 User, 16 DeviceNet and 32 EtherCAT. With neither
        // flag set it holds only the first two.
        protected virtual void SetupControlModes()
        {
            ControlModes.Clear();
            ControlModes.Add((byte)2, "Host");
            ControlModes.Add((byte)4, "User");
            if (Features.DeviceNet)
            {
                ControlModes.Add((byte)16, "DeviceNet");
            }
            if (Features.EtherCAT)
            {
                ControlModes.Add((byte)32, "EtherCAT");
            }
        }

        // Codes 0 to 2 are always listed. Code 3 (Fast) is added only when Features.FastIgnition
        // is set, so a device without that feature offers three ignition modes.
        protected virtual void SetupIgnitionModes()
        {
            IgnitionModes.Clear();
            IgnitionModes.Add(0, "Fixed");
            IgnitionModes.Add(1, "Variable");
            IgnitionModes.Add(2, "Scan");
            if (Features.FastIgnition)
            {
                IgnitionModes.Add(3, "Fast");
            }
        }

        // The latch tables map a bit position to a label, and only the positions a branch assigns
        // get a label. The branch is chosen by the character at index 8 of PIN. Any character
        // other than 2, 3, 5, 9, C or D leaves both tables empty after the clears.
        protected virtual void SetupLatchEntries()
        {
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();
            // For PIN variant 2, the input latch labels bits 1, 2 and 6. The output latch labels
            // bits 0 to 3, ending with CEX_LOCK on bit 3.
            if (PIN[8] == '2')
            {
                //// Input Latch
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";

                //// Output Latch
                OutputLatchEntries[0] = "OUT_OF_SETPOINT";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "FAULT";
                OutputLatchEntries[3] = "CEX_LOCK";
            }
            else if (PIN[8] == '3')
            {
                //// Input Latch
                InputLatchEntries[2] = "FWD_LOAD_REG";
                // Variant 3 leaves input bit 1 unlabelled. Its outputs match variant 2 on bits 0
                // to 3 and add RF_ON_STATUS on bit 4.
                InputLatchEntries[6] = "RF On Status";

                //// Output Latch                      
                OutputLatchEntries[0] = "OUT_OF_SETPOINT";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "FAULT";
                OutputLatchEntries[3] = "CEX_LOCK";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if (PIN[8] == '5')
            {
                //// Input Latch
                InputLatchEntries[6] = "RF On Status";

                //// Output Latch                      
                OutputLatchEntries[0] = "FAULT";
                // Variant 5 reorders the outputs: FAULT moves to bit 0 and OVERTEMP to bit 2. The
                // same output bit therefore names a different signal depending on PIN, and code
                // that reads these bits must not assume a fixed position for any signal.
                OutputLatchEntries[1] = "RF_ON_STATUS";
                OutputLatchEntries[2] = "OVERTEMP";
            }
            else if (PIN[8] == '9')
            {
                //// Input Latch
                InputLatchEntries[1] = "BIAS_PWR_REG";
                // Variant 9 has the same input labels as variant 2.
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";

                //// Output Latch
                OutputLatchEntries[0] = "OUT_OF_SETPOINT";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "FAULT";
                // Here bit 3 carries RF_ON_STATUS, where variants 2 and 3 put CEX_LOCK on that
                // bit.
                OutputLatchEntries[3] = "RF_ON_STATUS";
            }
            else if (PIN[8] == 'C')
            {
                //// Input Latch                     
                InputLatchEntries[6] = "RF On Status";

                //// Output Latch    
                OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
                // Variant C uses output bits 0 to 3 for green and amber module and network status,
                // with RF_ON_STATUS on bit 4. Its only input label is bit 6, which every branch
                // sets to RF On Status.
                OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
                OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
                OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if (PIN[8] == 'D')
            {
                //// Input Latch                      
                InputLatchEntries[1] = "VAR_FIXED_FREQ";
                // Variant D has the same outputs as variant C but labels input bit 1 as
                // VAR_FIXED_FREQ, a bit that variants 2 and 9 use for BIAS_PWR_REG.
                InputLatchEntries[6] = "RF On Status";

                //// Output Latch              
                OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
                OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
                OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
                OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
        }

        // An auto-property that starts as false. Nothing in this file reads or sets it.
        public bool UseTimedSnapshotForLogging{get; set;}
    } 
}
