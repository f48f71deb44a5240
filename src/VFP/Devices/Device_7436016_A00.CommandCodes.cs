/*
 * Holds the numeric codes that Device_7436016_A00 sends or compares, as internal int constants
 * grouped into static classes named the way its methods refer to them. Command numbers, system
 * command numbers and several sub-command tables sit side by side, and numbers repeat both across
 * groups and inside a single group, so a value alone does not identify a name. Being const, each
 * value is fixed at compile time and copied into every expression that uses it. Some nested
 * classes reuse a name such as AEBusCommandSystem under different outer classes, so which group a
 * reference means depends on where it is written or how it is qualified.
 */
namespace VFP.Devices
{
    partial class Device_7436016_A00
    {
        /// <summary>
        /// Codes that this device sends or compares under these names.
        /// </summary>
        internal const int CONTROL_LOOP_MODE = 0x5C;
        internal const int PULSING_FREQUENCY = 0x5D;
        internal const int PULSING_DUTY_CYCLE = 0x60;
        internal const int MEASUREMENT_CORRECTION_FACTORS = 0x62;
        internal const int CONFIG_COMMAND = 0x63;
        internal const int FREQUENCY_STEPPING = 0x76;
        internal const int READ_EEPROM_DIGITAL_SIGNATURE = 0xBE;
        internal const int READ_EEPROM_BLOCK = 0xCC;
        /// <summary>
        /// At 256, this is the only value in the file that does not fit in a single byte; every
        /// other code here is 0xFF or less.
        /// </summary>
        internal const int CONFIG_SECTION_PIN = 0x0100;
        internal const int EEPROM = 0x5A;

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusCommandSystem.
        /// </summary>
        internal static class AEBusCommandSystem
        {
            internal const int RESET = 0x42;
            /// <summary>
            /// MODULEOUTPUTLATCH and PERFMON repeat here with the same values as in
            /// AECommandResponse.AEBusCommandSystem, so either qualified name yields 0x53 or 0x57.
            /// </summary>
            internal const int MODULEOUTPUTLATCH = 0x53;
            internal const int PERFMON = 0x57;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusSubCommandPerfMon.
        /// </summary>
        internal static class AEBusSubCommandPerfMon
        {
            /// <summary>
            /// Differs from AECommandResponse.AEBusSubCommandPerfMon, which holds only the value 1.
            /// Code inside AECommandResponse that writes AEBusSubCommandPerfMon without
            /// qualification binds to that nested class and never reaches these three values.
            /// </summary>
            internal const int WRITEPMADDRESS = 2;
            internal const int WRITEUSERCARDINPUTDESCSETPOINTO = 5;
            internal const int WRITEUSERCARDINPUTDESGAINOFFSETFORDESTFWDPOWER = 6;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AECommandResponse.
        /// </summary>
        internal static class AECommandResponse
        {
            /// <summary>
            /// Shares its name with the top-level AEBusCommandSystem. Inside AECommandResponse, the
            /// bare name resolves to this nested class, while code elsewhere must write
            /// AECommandResponse.AEBusCommandSystem to reach it. Its values run from 0x1A to 0x57
            /// and overlap the top-level class only at 0x53 and 0x57.
            /// </summary>
            internal static class AEBusCommandSystem
            {
                internal const int PULSE = 0x1A;
                internal const int RAMP = 0x1F;
                internal const int ARC = 0x24;
                internal const int CLOCK = 0x46;
                internal const int NETWORK = 0x47;
                internal const int DAC = 0x50;
                internal const int MASKEDFAULTS = 0x52;
                internal const int MODULEOUTPUTLATCH = 0x53;
                internal const int PERFMON = 0x57;
            }
            /// <summary>
            /// Two selectors, 0 and 1, which the names pair with MODULEOUTPUTLATCH (0x53) in the
            /// enclosing command list.
            /// </summary>
            internal static class AEBusSubCommandModuleOutputLatch
            {
                internal const int USERCARDOUTPUTLATCH = 0;
                internal const int LEDPANELOUTPUTLATCH = 1;
            }
            /// <summary>
            /// The values are sparse (5, 0x38, 0xC8, 0xCA, 0xCB), so they cannot be treated as a
            /// contiguous range or used as array indexes.
            /// </summary>
            internal static class AEBusSubCommandNetwork
            {
                internal const int DHCPENABLE = 5;
                internal const int CONFIGMODE = 0x38;
                internal const int DOMAINNAME = 0xC8;
                internal const int DNSIPADDRESS = 0xCA;
                internal const int DNSCONFIGURATION = 0xCB;
            }
            /// <summary>
            /// Holds a single value, 1, which none of the three values in the top-level
            /// AEBusSubCommandPerfMon uses.
            /// </summary>
            internal static class AEBusSubCommandPerfMon
            {
                internal const int RESETPERFORMANCEMONITORSTATS = 1;
            }
            /// <summary>
            /// The values are 2, then 4 through 0x0B, then 0x12 and 0x13. The numbers 1, 3 and 0x0C
            /// to 0x11 have no name here.
            /// </summary>
            internal static class AEBusSubCommandPulse
            {
                internal const int PULSESYNCOUTPUT = 2;
                internal const int PULSESYNCINPUTDELAY = 4;
                internal const int PULSEMEMORYMODE = 5;
                internal const int PULSEEXPLICITENABLEMODE = 6;
                internal const int PULSEENABLE = 7;
                internal const int PULSEARCSUPPRESSIONATTEMPTSMODE = 8;
                internal const int PULSESLAVEMAXONTIME = 9;
                internal const int PULSESYNCOUTPUTMODE = 0x0A;
                internal const int PULSESLAVEDUTYCYCLE = 0x0B;
                internal const int PULSESYNCFAULTTIMEOUT = 0x12;
                internal const int PULSESLAVEOFFSTATEMAXONTIME = 0x13;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AECommunication.
        /// </summary>
        internal static class AECommunication
        {
            /// <summary>
            /// This is a third AEBusCommandSystem. ARC (0x24) is the only value it shares with the
            /// one under AECommandResponse, and RECIPE through SETCOMMSTIMEOUT appear in no other
            /// group of this device.
            /// </summary>
            internal static class AEBusCommandSystem
            {
                internal const int RECIPE = 0x1C;
                internal const int CEX = 0x20;
                internal const int ARC = 0x24;
                internal const int TUNER = 0x26;
                internal const int WATCHDOGTIMER = 0x27;
                internal const int SETCOMMSTIMEOUT = 0x28;
            }
            /// <summary>
            /// Twelve contiguous values from 0 through 0x0B, one for each name, with no gaps and no
            /// repeats.
            /// </summary>
            internal static class AEBusSubCommandArc
            {
                internal const int ARCSUPPRESSIONPERIOD = 0;
                internal const int ARCINITIALDELAYPERIOD = 1;
                internal const int ARCSETPOINTDELAYPERIOD = 2;
                internal const int ARCNUMBEROFATTEMPTS = 3;
                internal const int ARCREFLECTEDPOWERDETECTIONMETHOD = 4;
                internal const int ARCEXTERNALINPUTMODE = 5;
                internal const int ARCRFPOWERLATCHSTATE = 6;
                internal const int ARCOUTPUTSIGNALCONTROL = 7;
                internal const int ARCREFLECTIONCOEFFICIENTWINDOW = 8;
                internal const int ARCRESETCUMULATIVEEVENTS = 9;
                internal const int ARCGAMMADETECTIONMETHOD = 0x0A;
                internal const int ARCREFLECTEDPOWERTHRESHOLD = 0x0B;
            }
            /// <summary>
            /// The CEX and watchdog groups each name only the value 0.
            /// </summary>
            internal static class AEBusSubCommandCex
            {
                internal const int CEXPHASEOFFSET = 0;
            }
            internal static class AEBusSubCommandWatchdogTimer
            {
                internal const int WATCHDOGTIMER = 0;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AutoStabilityConfInfo.
        /// </summary>
        internal static class AutoStabilityConfInfo
        {
            /// <summary>
            /// These eight values, 1 through 8, match AUTO_STABILITY_MODE through
            /// AUTO_STABILITY_TUNING_THRESHOLD_2 in FunctionParameterSubCommands, which also has a
            /// ninth value, 9.
            /// </summary>
            internal const int StabilityMode = 1;
            internal const int StartDelay = 2;
            internal const int EnterThreshold = 3;
            internal const int ExitThreshold = 4;
            internal const int RampRate = 5;
            internal const int StepSize = 6;
            internal const int TuningThreshold1 = 7;
            internal const int TuningThreshold2 = 8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Command.
        /// </summary>
        internal static class Command
        {
            /// <summary>
            /// Every value here also appears in Device_7436007_A00.PacketCommands. That class
            /// additionally names 0x91, which has no entry here.
            /// </summary>
            internal const int CTE_ClearFaults = 0x77;
            internal const int CTE_ResetAccumulatedStats = 0x7E;
            internal const int CTE_GetFirmwareVersion = 0x82;
            internal const int AEB_GAIN_PHASE_SEARCH = 0x84;
            internal const int AEB_MATCHING_TIMEOUT_VALUE = 0x8A;
            internal const int AEB_WATCHDOG = 0x8B;
            internal const int AEB_HIF_TIMEOUT = 0x8C;
            internal const int AEB_GEN_FREQ = 0x90;
            internal const int AEB_MATCHING_STEP_SIZE_GROUND = 0x92;
            internal const int AEB_RECIPE_MODE = 0x94;
            internal const int AEB_STATE = 0x97;
            internal const int AEB_MATCHING_RESET_THRESHOLD_GROUND = 0x9E;
            internal const int AEB_MATCHING_TIMEOUT_PERIOD_GROUND = 0x9F;
            internal const int AEB_MATCHING_TIMEOUT_DELAY_GROUND = 0xA0;
            internal const int AEB_FIXED_FREQ = 0xA1;
            internal const int GetProcessStatusFlags = 0xA2;
            internal const int GetFanSpeeds = 0xA3;
            internal const int GetExternalReadback = 0xA8;
            internal const int GetGeneratorPowerLimit = 0xA9;
            internal const int GetReflectedPowerLimit = 0xAA;
            internal const int GetExternalReadbackLimit = 0xAB;
            internal const int PULSE_SETTINGS = 0xAC;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Commands.
        /// </summary>
        internal static class Commands
        {
            /// <summary>
            /// Holds the same number, 0xF8, as
            /// Device_7434771_A00.CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN.
            /// </summary>
            internal const int GET_FUNCTION_PARAMETERS = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FastDAQControlSCTCommands.
        /// </summary>
        internal static class FastDAQControlSCTCommands
        {
            /// <summary>
            /// The values 1, 2 and 4 each set a different single bit. As a result, none of them
            /// equals a bitwise OR of the others.
            /// </summary>
            internal const int EnableAcquiringData = 1;
            internal const int ForceTrigger = 2;
            internal const int StopAcquisition = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FirmwareVersionEnum.
        /// </summary>
        internal static class FirmwareVersionEnum
        {
            /// <summary>
            /// Although the name suggests an enum, these are plain int constants, so nothing
            /// restricts callers to 1, 3, 4, 0x0F, 0x11 or 0x12. Any other int passes unchecked.
            /// </summary>
            internal const int Backplane_FPGA = 1;
            internal const int Backplane_Boot_LOADER = 3;
            internal const int EtherCAT_Applications_FW = 4;
            internal const int Configuration_File_1_xmlPart_Number = 0x0F;
            internal const int EtherCAT_XML_PartNumber = 0x11;
            internal const int EtherCAT_ESI_Part_Number = 0x12;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FrequencySteppingConfiguration.
        /// </summary>
        internal static class FrequencySteppingConfiguration
        {
            /// <summary>
            /// The values 0x0F to 0x40 coincide with FunctionParameterIdentifiers and with
            /// Device_7434771_A00.SubCommandCodes wherever both define a number, although the names
            /// differ. The value 5 is not named in this list.
            /// </summary>
            internal const int StepMinimum = 1;
            internal const int StepMaximum = 2;
            internal const int GainUp = 3;
            internal const int GainDown = 4;
            internal const int GammaHigh = 6;
            internal const int GammaLow = 7;
            internal const int MaxTuningCount = 8;
            internal const int IgnitionMode = 0x0F;
            internal const int CEXLockMode = 0x10;
            internal const int FIVScanStepSize = 0x11;
            internal const int CEXOutputMode = 0x14;
            internal const int GammaThresholdMode = 0x15;
            internal const int StepTime = 0x16;
            internal const int GainDelay = 0x17;
            internal const int IMDFilterFrequency = 0x2B;
            internal const int OutputPhaseOffset = 0x2C;
            internal const int UserPowerCorrection = 0x2D;
            internal const int AutoStability = 0x2F;
            internal const int FixedFrequencyMemoryMode = 0x33;
            internal const int VariableFixedTuningMode = 0x34;
            internal const int UserCardAnalogReadback = 0x35;
            internal const int DualPulsingControls = 0x36;
            internal const int FastDAQMemoryType = 0x37;
            internal const int FastDAQControl = 0x38;
            internal const int PowerEdgeRamping = 0x3A;
            internal const int FastIgnitionSweepTime = 0x3E;
            internal const int FastIgnitionRampTime = 0x3F;
            internal const int FrequencyEdgeRamping = 0x40;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FunctionParameterIdentifiers.
        /// </summary>
        internal static class FunctionParameterIdentifiers
        {
            /// <summary>
            /// Each value equals the FrequencySteppingConfiguration entry with the same number
            /// where one exists. For example, 0x2F is AutoStability there and AUTO_STABILITY_SUBCMD
            /// here.
            /// </summary>
            internal const int DO_CEX_SUBCMD = 0x2C;
            internal const int USER_POWER_CORRECTION_COEFF = 0x2D;
            internal const int AUTO_STABILITY_SUBCMD = 0x2F;
            internal const int FIXED_FREQUENCY_MEMORY_MODE_SUBCMD = 0x33;
            internal const int VARIABLE_FREQUENCY_CONVERGENCE_SUBCMD = 0x34;
            internal const int READBACK_SUBCMD = 0x35;
            internal const int DUAL_PULSING_CONTROLS_SUBCMD = 0x36;
            internal const int FAST_DAQ_PARAMETERS_SUBCMD = 0x37;
            internal const int FAST_DAQ_STATUS_SUBCMD = 0x38;
            internal const int FAST_DAQ_DATA_SUBCMD = 0x39;
            internal const int POWER_EDGE_RAMPING_DUAL_PULSING_SUBCMD = 0x3A;
            internal const int STATISTICS_DATA_SUBCMD = 0x3C;
            internal const int GET_FAST_IGNITION_SWEEP_TIME_SUBCMD = 0x3E;
            internal const int GET_FAST_IGNITION_RAMP_TIME_SUBCMD = 0x3F;
            internal const int FREQUENCY_EDGE_RAMPING_DUAL_PULSING_SUBCMD = 0x40;
            internal const int MEASURED_PULSING_PARAMETERS_SUBCMD = 0x41;
            internal const int REFLECTED_PROTECTION_PARAMETERS_SUBCMD = 0x42;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FunctionParameterSubCommands.
        /// </summary>
        internal static class FunctionParameterSubCommands
        {
            /// <summary>
            /// Values repeat inside this class; for instance, 1 is named six times. As a result, a
            /// C# switch cannot list two of these with equal values as case labels, and a reverse
            /// lookup from number to name is ambiguous without the identifier that goes with it.
            /// </summary>
            internal const int VARIABLE_TO_FIXED_FREQUENCY_MODE = 0;
            internal const int DUAL_PULSING_CONSOLIDATED = 1;
            internal const int FIXED_TO_VARIABLE_FREQUENCY_MODE = 1;
            internal const int REFLECTED_FAULT_THRESHOLD = 2;
            internal const int STATISTICS_DATA_ALL = 2;
            internal const int MEASURED_PULSING_PARAMETERS_STATE_RF_OUTPUT_DELAYS_SUBCMD = 3;
            internal const int REFLECTED_FAULT_TIMEOUT = 3;
            internal const int REFLECTED_WARNING_TIMEOUT = 4;
            internal const int REFLECTED_WARNING_THRESHOLD = 5;
            internal const int REFLECTED_WARNING_COUNT = 6;
            internal const int REFLECTED_FAULT_COUNT = 7;
            /// <summary>
            /// The values 1 through 9 are contiguous, so a loop over 1..9 visits every auto
            /// stability item named here.
            /// </summary>
            internal const int AUTO_STABILITY_MODE = 1;
            internal const int AUTO_STABILITY_ENABLE_DELAY = 2;
            internal const int AUTO_STABILITY_ENTER_THRESHOLD = 3;
            internal const int AUTO_STABILITY_EXIT_THRESHOLD = 4;
            internal const int AUTO_STABILITY_RAMP_RATE = 5;
            internal const int AUTO_STABILITY_STEP_SIZE = 6;
            internal const int AUTO_STABILITY_TUNING_THRESHOLD_1 = 7;
            internal const int AUTO_STABILITY_TUNING_THRESHOLD_2 = 8;
            internal const int AUTO_STABILITY_OSCILLATION_MONITOR = 9;
            /// <summary>
            /// The values 1 through 4 reuse numbers already named by the items above. They are told
            /// apart only by the FunctionParameterIdentifiers value that accompanies them.
            /// </summary>
            internal const int FAST_DAQ_MEMORY_TYPE_SUBCMD = 1;
            internal const int FAST_DAQ_TRIGGER_SOURCE_SUBCMD = 2;
            internal const int FAST_DAQ_TRIGGER_POSITION_SUBCMD = 3;
            internal const int FAST_DAQ_SAMPLE_RATE_SUBCMD = 4;
            internal const int POWER_EDGE_RAMPING_DUAL_PULSING_TIME = 1;
            internal const int FREQUENCY_EDGE_RAMPING_DUAL_PULSING_TIME = 1;
        }

        /// <summary>
        /// Item word of the measured pulsing parameters reads (format 2).
        /// </summary>
        internal static class MeasuredPulsingParametersPSyncIn
        {
            /// <summary>
            /// Holds 2, whereas MEASURED_PULSING_PARAMETERS_STATE_RF_OUTPUT_DELAYS_SUBCMD in
            /// FunctionParameterSubCommands holds 3.
            /// </summary>
            internal const int MEASURED_PULSING_PARAMETERS_FORMAT2_SUBCMD = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as RecipeOperationDevice.
        /// </summary>
        internal static class RecipeOperationDevice
        {
            /// <summary>
            /// The two values 0 and 1 are distinct only within this group.
            /// </summary>
            internal const int CommandActiveRecipeIndex = 0;
            internal const int CommandOperationStatus = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as VariableFixedTuningModeSCT.
        /// </summary>
        internal static class VariableFixedTuningModeSCT
        {
            /// <summary>
            /// These match VARIABLE_TO_FIXED_FREQUENCY_MODE (0) and
            /// FIXED_TO_VARIABLE_FREQUENCY_MODE (1) in FunctionParameterSubCommands, so either name
            /// yields the same number.
            /// </summary>
            internal const int VariableToFixedMode = 0;
            internal const int FixedToVariableMode = 1;
        }
    }
}
