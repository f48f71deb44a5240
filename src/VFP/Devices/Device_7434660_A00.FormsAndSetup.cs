/*
 * Builds the forms and panels that this device hands to the shared application, and fills its
 * lookup tables for control modes, logic register base addresses, user card latch bit names and
 * thermistor channels. Each Get override constructs a new form or control bound to this device
 * instance, so every call returns a fresh object. SetupConfigurationVariables runs the four table
 * builders in turn. Each builder clears its table before adding entries, and some entries depend
 * on a Features flag or on one character of PIN. PIN[8] chooses both the latch names and whether a
 * delivered power DAC panel appears, while PIN[5] and PIN[6] decide whether the com slot registers
 * are listed.
 */
using System;
using VFP.Forms;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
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
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Configuration.IMD;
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
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.EasyButton;

namespace VFP.Devices {
    public partial class Device_7434660_A00 : AEDevice,
                                    IResetStatistics,

                                    IPowerOnOff,
                                    IControlMode,
                                    IRegulationMode,
                                    ISetpoint,

                                    IPowerReadoutSingleDualPulsing,
                                    IFrequencyReadoutSingleDualPulsing,
                                    IExternalReadbackBias,

                                    IUnitInfo,
                                    IFenneRo,
                                    IProcessStatus,
                                    IGeneratorReadings,
                                    IFaultsWarnings,

                                    IBasicViewStandard,

                                    IFrequencyBasic,
                                    ITuningParameters,
                                    IGammaThreshold,
                                    IIgnitionMode,
                                    IFrequencyStep,
                                    IFrequencyStepGain,

                                    IPulsingMode,
                                    IPulsingParameters,
                                    ISyncDelaySinglePulsing,
                                    ISlaveSinglePulsing,
                                    IPulsingOutput,
                                    IPulsingCapabilities,

                                    IPowerLimitsCorrectionCoeff,
                                    IPowerLimits,

                                    ISetPointRamping,

                                    IArcConfigurationReflectedPowerThreshold,
                                    IArcConfiguration,
                                    IArcStatus,

                                    INetwork,

                                    IWatchdog,

                                    IPINReadOnly,

                                    IAutoRun,

                                    IPINEdit,

                                    IPerformanceMonitorStatistics,

                                    IFanOperation4,
                                    IFanSpeed,
                                    IFanSmokeDetector2,

                                    ILEDPanel,

                                    IDCVoltageOffsetCalibration,
                                    IDCCurrentOffsetCalibration,

                                    IPhaseOffsetCalibration,
                                    IOutputAmplitudeScaleFactor,
                                    IOutputPhaseCalibrationValue,

                                    ILoopOperationRFBiasSecondary,
                                    ILoopOperationRFBiasDrive,
                                    IDACSlider,

                                    IMotherboardOnboardADC,
                                    IUserCardADC,
                                    IDCSectionADC2,
                                    IDCSectionADC1,
                                    IRFCBoardADCControl,

                                    IMeasurementData,
                                    IMeasurementCorrectionFactors,

                                    IMaskedFaultsNV,

                                    IRegisterEditor,
                                    IDCSectionFPGA,

                                    IThermistorDCRFColdplateHeatedAmbientDualInverter,
                                    IThermistorDCRFColdplateHeatedAmbient,
                                    IAirFlowCFM,
                                    IThermistorDeltaTemperature,
                                    IThermistorResistanceCorrection,

                                    IUserCardBase,
                                    IOutputLatchData,
                                    IInputLatchData,
                                    IUserCardSetpointInputUnsignedGain,
                                    IUserCardDCBiasInputUnsignedGain,
                                    IForwardPowerDAC,
                                    IReflectedPowerDAC,
                                    IDeliveredPowerDAC,

                                    IIMDControl,

                                    IRampingMemoryMode,

                                    ISerialPort,

                                    IRecipe,
                                    IEditRecipeFinalOutput,
                                    IEditRecipe,

                                    ICexControl,

                                    IUserReadbackFilterConfig,

                                    IRealTimeClock,

                                    IAutoStability,

                                    IEEPROMDigitalSignature,
                                    IEEPROM,

                                    ILogging,

                                    ISmithChart,
                                    
                                    IMonitor,

                                    IDataLogging,
                                    IInternalLogging,
                                    ILoggingEvent,
                                    ICommunicationLogging,
                                
                                    ISweepLog,

                                    ITuningLog,

                                    IEasyButton {
        // Assembles the user card technical page as one composite control. Child panels are sorted
        // by the Add method that receives them: latched, input or output. The optional last panel
        // makes the output group depend on the PIN.
        protected override System.Windows.Forms.Control GetUserCardTechnicalControl() {
            // The container gets this device so it can read the user card through the same
            // instance as its children.
            UserCardBaseControl control = new UserCardBaseControl(this);

            // The input and output latch panels are both added at half width, unlike the full
            // width gain and DAC panels added below.
            InputLatchDataControl inputControl = new InputLatchDataControl(this);            
            control.AddLatchedControl(inputControl, Forms.Common.WidthAdjust.HalfWidth);

            OutputLatchDataControl outputControl = new OutputLatchDataControl(this);
            control.AddLatchedControl(outputControl, Forms.Common.WidthAdjust.HalfWidth);

            // Two unsigned gain panels go to the input group, one for the setpoint input and one
            // for the DC bias input.
            UserCardSetpointInputUnsignedGainControl setpointControl = new UserCardSetpointInputUnsignedGainControl(this);
            control.AddInputControl(setpointControl, Forms.Common.WidthAdjust.FullWidth);

            UserCardDCBiasInputUnsignedGainControl dcBiasControl = new UserCardDCBiasInputUnsignedGainControl(this);
            control.AddInputControl(dcBiasControl, Forms.Common.WidthAdjust.FullWidth);

            // The forward and reflected DAC panels are always added to the output group, whatever
            // the PIN.
            ForwardPowerDACControl forwardDAC = new ForwardPowerDACControl(this);
            control.AddOutputControl(forwardDAC, Forms.Common.WidthAdjust.FullWidth);

            ReflectedPowerDACControl reflectedDAC = new ReflectedPowerDACControl(this);
            control.AddOutputControl(reflectedDAC, Forms.Common.WidthAdjust.FullWidth);

            // The delivered power DAC panel is added only when the ninth PIN character is '8'.
            // SetupLatchEntries uses the same test to pick its latch names, so both stay tied to
            // that character.
            if (PIN[8] == '8') {
                DeliveredPowerDACControl deliveredDAC = new DeliveredPowerDACControl(this);
                control.AddOutputControl(deliveredDAC, Forms.Common.WidthAdjust.FullWidth);
            }

            return control;
        }

        // This override and the ones after it each return a new form bound to this device.
        protected override Forms.ElvoZo GetResetStatisticsForm() {
            return new ResetStatisticsForm(this);
        }

        protected override Forms.ElvoZo GetEEPROMForm() {
            // The EEPROM form is told to use big endian byte order for this device.
            return new EEPROMForm(this, Endian.Big);
        }

        protected override Forms.ElvoZo GetLoggingForm() {
            return new LoggingForm(this);
        }

        protected override Forms.ElvoZo GetSmithChartForm() {
            // The two numeric arguments are fixed per device and passed to the Smith chart form
            // unchanged.
            return new SmithChartForm(this, 50, 0);
        }

        protected override Forms.ElvoZo GetMonitorForm() {
            return new MonitorForm(this);
        }

        protected override Forms.ElvoZo GetDataLoggingForm() {
            // The data logging form starts without log panels. The internal and communication
            // panels built next are attached through its setters before the form is returned.
            DataLoggingForm form = new DataLoggingForm(this);
            InternalDataLoggingControl internalControl = new InternalDataLoggingControl(this);
            CommunicationDataLoggingControl communicationControl = new CommunicationDataLoggingControl(this);

            form.SetInternalLogControl(internalControl);
            form.SetCommunicationLogControl(communicationControl);

            return form;
        }

        protected override Forms.ElvoZo GetSweepLogForm() {
            return new SweepLogForm(this);
        }

        protected override Forms.ElvoZo GetTuningLogForm() {
            return new TuningLogForm(this);
        }

        protected override Forms.ElvoZo GetAutoRunForm() {
            return new AutoRunForm(this);
        }

        protected override Forms.ElvoZo GetEasyButtonForm() {
            // Like the EEPROM form, the easy button form receives big endian byte order.
            return new EasyButtonForm(this, Endian.Big);
        }

        // Rebuilds all four configuration tables in sequence. Each builder is virtual, so a
        // derived device can replace one table without touching the others.
        protected override void SetupConfigurationVariables() {
            SetupControlModes();
            SetupLogicRegisters();
            SetupLatchEntries();
            SetupThermistors();
        }

        // Fills ControlModes with mode codes and display names: User (0x04) and Host (0x02)
        // always. DeviceNet (0x10) and EtherCAT (0x20) are added only when the matching feature
        // flag is set, so a unit with both flags has four entries.
        protected virtual void SetupControlModes() {
            // Clearing first means a repeated setup rebuilds the table instead of adding to
            // entries from an earlier call.
            ControlModes.Clear();
            ControlModes.Add(0x04, "User");
            ControlModes.Add(0x02, "Host");
            if (Features.DeviceNet) {
                ControlModes.Add(0x10, "DeviceNet");
            }
            if (Features.EtherCAT) {
                ControlModes.Add(0x20, "EtherCAT");
            }
        }

        // Maps logic block base addresses to display names. The five motherboard, user card and
        // CPU module entries are always present. The two com slot entries are added when either
        // PIN[5] or PIN[6] is not '0'. For example, PIN[5] '0' with PIN[6] '1' gives seven
        // entries, and '0' with '0' gives five.
        protected virtual void SetupLogicRegisters() {
            LogicRegisters.Clear();
            LogicRegisters.Add(0x60010000, "Motherboard FPGA (BCLK)");
            LogicRegisters.Add(0x60030000, "Motherboard FPGA (ADC)");
            LogicRegisters.Add(0x60070000, "Motherboard FPGA (DDS)");
            LogicRegisters.Add(0x60020000, "User Card PLD");
            LogicRegisters.Add(0xF0000000, "CPU Module FPGA");
            // The test passes if either character is not '0', so only a PIN with '0' in both
            // positions leaves out the com slot FPGA and PLD.
            if (PIN[5] != '0' || PIN[6] != '0') {
                LogicRegisters.Add(0x60050000, "Com Slot FPGA");
                LogicRegisters.Add(0x60058000, "Com Slot PLD");
            }
        }

        // Names user card latch bits by position, chosen by PIN[8]. Both tables are cleared first,
        // and positions no branch sets stay absent. If PIN[8] matches none of '2', 'G', '3', '8',
        // '9' or 'K', both tables are left empty.
        protected virtual void SetupLatchEntries() {
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();
            // Values '2' and 'G' share one set. Value '9' below assigns the same names to the same
            // positions, so these three values give identical tables.
            if (PIN[8] == '2' || PIN[8] == 'G') {
                InputLatchEntries[0] = "RF_PWR_ON";
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "SETPOINT_STATUS";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "AC_ON";
                OutputLatchEntries[3] = "CEX_LOCK";
            } else if (PIN[8] == '3') {
                InputLatchEntries[0] = "RF_PWR_ON";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "SETPOINT_STATUS";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "AC_ON";
                OutputLatchEntries[3] = "CEX_LOCK";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            } else if (PIN[8] == '8') {
                InputLatchEntries[0] = "RF_ENABLE";
                InputLatchEntries[1] = "LOW_SCALE";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[4] = "PULSE_OUTPUT_SEL";
                InputLatchEntries[5] = "FREQ_MODE_SEL";
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[1] = "GEN_STATUS";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            } else if (PIN[8] == '9') {
                InputLatchEntries[0] = "RF_PWR_ON";
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "SETPOINT_STATUS";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "AC_ON";
                OutputLatchEntries[3] = "CEX_LOCK";
            } else if (PIN[8] == 'K') {
                InputLatchEntries[0] = "RF_PWR_ON";
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "SETPOINT_STATUS";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "AC_ON";
                OutputLatchEntries[3] = "RF_ON_STATUS";
            }
        }

        // Lists thermistor channels as pairs of channel number and display name. The four inverter
        // 1 channels 0x0000 to 0x0003 are always added. When Features.TwoInverters is set, five
        // more follow, for nine in total.
        protected virtual void SetupThermistors() {
            Thermistors.Clear();
            Thermistors.Add(new Tuple<ushort, string>(0x0000, "Ambient Inverter 1"));
            Thermistors.Add(new Tuple<ushort, string>(0x0001, "Heated Inverter 1"));
            Thermistors.Add(new Tuple<ushort, string>(0x0002, "DC Coldplate Inverter 1"));
            Thermistors.Add(new Tuple<ushort, string>(0x0003, "RF Coldplate Inverter 1"));
            if (Features.TwoInverters) {
                // The second inverter's channels start at 0x0008 and run to 0x000B in a different
                // name order from inverter 1: DC and RF coldplate come first, then ambient and
                // heated.
                Thermistors.Add(new Tuple<ushort, string>(0x0008, "DC Coldplate 2"));
                Thermistors.Add(new Tuple<ushort, string>(0x0009, "RF Coldplate 2"));
                Thermistors.Add(new Tuple<ushort, string>(0x000A, "Ambient Inverter 2"));
                Thermistors.Add(new Tuple<ushort, string>(0x000B, "Heated Inverter 2"));
                // The combiner channel is listed only in the two inverter case.
                Thermistors.Add(new Tuple<ushort, string>(0x0010, "Combiner"));
            }
        }

    }
}
