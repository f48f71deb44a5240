/*
 * Nested static classes of integer constants give names to the AE Bus codes used by one device
 * class. They are grouped so that a number is read through its group: 0x82 is both
 * OpCodes.OPC_INFORMATION and AEProtocol.CommandType.GetFirmwareNumber. None of them holds state,
 * and there is no order of calls, because each member is a const that the compiler copies into
 * every place it is used. A changed value therefore reaches a use only when that code is rebuilt.
 * Every value lies between 0 and 0xF9 (249), so each one fits in one unsigned byte.
 */
namespace VFP.Devices
{
    partial class Device_7434673_B00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as AEEEPROM.
        /// </summary>
        internal static class AEEEPROM
        {
            /// <summary>
            /// The nesting under AEEEPROM only scopes the names, so callers write
            /// AEEEPROM.AddressMap.X or AEEEPROM.ModuleID.X; it adds no behavior.
            /// </summary>
            internal static class AddressMap
            {
                /// <summary>
                /// 0x28 is decimal 40.
                /// </summary>
                internal const int PINIndicator = 0x28;
            }
            internal static class ModuleID
            {
                /// <summary>
                /// VFPCfgData shares the value 3 with EEPROMModule.READ_BLOCK. Only the group name
                /// tells the two apart, so code must take the constant from the group it means.
                /// </summary>
                internal const int VFPCfgData = 3;
                /// <summary>
                /// 0x43 is decimal 67. With VFPCfgData at 3, the module ids here are sparse rather
                /// than a range counted from 0.
                /// </summary>
                internal const int Common = 0x43;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEHostCommands.
        /// </summary>
        internal static class AEHostCommands
        {
            /// <summary>
            /// The host command codes run from 0xCF to 0xF8 with gaps, so a value between two of
            /// them has no name in this group.
            /// </summary>
            internal const int VFPCommand = 0xCF;
            internal const int FDSMCommand = 0xD0;
            internal const int SERIALPORTPARAMETERS = 0xD4;
            internal const int GETMASKEDFAULTS = 0xD6;
            internal const int REALTIMECLOCK = 0xD7;
            /// <summary>
            /// PROCESSSNAPSHOT2 (0xDB) and PROCESSSNAPSHOT (0xDE) equal
            /// OutboundCommands.CMD_VFP_GET_DIAGNOSTIC_SNAPSHOT and CMD_VFP_GET_LOG_DATA_SNAPSHOT.
            /// A number compared against either pair gives the same result.
            /// </summary>
            internal const int PROCESSSNAPSHOT2 = 0xDB;
            internal const int SYSTEMSTATS = 0xDC;
            internal const int PROCESSSNAPSHOT = 0xDE;
            internal const int StickyBits = 0xDF;
            internal const int READTHERMISTOR = 0xE4;
            internal const int SWEEPCMDS = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEProtocol.
        /// </summary>
        internal static class AEProtocol
        {
            /// <summary>
            /// Several sub-command values here equal VFPCommands values: SweepLogCommand and
            /// GETSWEEPLOG are both 0x1B, CEXPhaseCalibration and GETCEXPHASEOFFSETCALIBRATION are
            /// both 0x1D, and ThermistorCalibration and GETTHERMISTORRESISTANCECORRECTION are both
            /// 0x20. The two CEX output pairs share 0x32 and 0x33, and CalibrationMode and
            /// GETCALIBRATIONMODE share 0xF9.
            /// </summary>
            internal static class CalibrationSubCommand
            {
                internal const int PerformanceMonitorCommand = 1;
                internal const int MemoryWriteCommand = 2;
                internal const int UserCardInputCalibration = 5;
                internal const int UserCardOutputCalibration = 6;
                internal const int UserCardReflectedPowerCalibration = 7;
                internal const int UserCardDeliveredPowerCalibration = 8;
                internal const int UserCardDCBiasInputCalibration = 0x0A;
                internal const int TuningLog = 0x0B;
                internal const int FanControl = 0x0E;
                internal const int LoggingFeature = 0x15;
                internal const int LoggingEvent = 0x16;
                internal const int LoggingCommInterface = 0x17;
                internal const int SweepLogCommand = 0x1B;
                internal const int CEXPhaseCalibration = 0x1D;
                internal const int ThermistorCalibration = 0x20;
                internal const int CEXOutputAmplitudeCalibration = 0x32;
                internal const int CEXOutputPhaseCalibration = 0x33;
                /// <summary>
                /// 0xF9 (249) is the largest value in this file.
                /// </summary>
                internal const int CalibrationMode = 0xF9;
            }
            /// <summary>
            /// CommandType shares numbers with OpCodes: GetFirmwareNumber and OPC_INFORMATION are
            /// both 0x82, and GetEEPROMModuleDigitalSignature and OPC_EEPROM_MODULE are both 0xBE.
            /// </summary>
            internal static class CommandType
            {
                internal const int SetNetworkData = 0x47;
                internal const int SetDACState = 0x50;
                internal const int SetOutputLatchState = 0x53;
                internal const int Calibration = 0x57;
                internal const int WriteEEPROM = 0x5A;
                internal const int SetLoopControlMode = 0x5C;
                internal const int SetPulsingPulseFrequency = 0x5D;
                internal const int SetPulsingDutyCycle = 0x60;
                internal const int SetCorrectionFactors = 0x62;
                internal const int SetRfFrequencyConfig = 0x76;
                internal const int ClearFaults = 0x77;
                internal const int ResetStatistics = 0x7E;
                internal const int GetFirmwareNumber = 0x82;
                internal const int GetEEPROMModuleDigitalSignature = 0xBE;
                internal const int CalculateEEPROMMd5Digest = 0xCC;
            }
            /// <summary>
            /// AutoMode is 0, so an int field left at its default value reads as AutoMode rather
            /// than Disabled.
            /// </summary>
            internal static class FanControlMode
            {
                internal const int AutoMode = 0;
                internal const int Disabled = 1;
            }
            /// <summary>
            /// The firmware selectors are the consecutive values 3, 4 and 5.
            /// </summary>
            internal static class FirmwareSelect
            {
                internal const int ColdfireBootLoader = 3;
                internal const int StrongArmApp = 4;
                internal const int StrongArmBootLoader = 5;
            }
            /// <summary>
            /// These sub-commands run from 1 to 0x2C (44) with gaps. OutputPhaseOffset stands well
            /// apart from the 0x0F to 0x17 cluster of ignition, CEX, gamma and tuning-step codes.
            /// </summary>
            internal static class FrequencyConfigSubCommand
            {
                internal const int FreqTuningMin = 1;
                internal const int FreqTuningMax = 2;
                internal const int FreqTuningStepUp = 3;
                internal const int FreqTuningStepDown = 4;
                internal const int FreqTuningGammaThreshold = 6;
                internal const int FreqTuningMaxTuningCount = 8;
                internal const int FreqIgnitionMode = 0x0F;
                internal const int CEXLockMethod = 0x10;
                internal const int FreqTuningScanStepSize = 0x11;
                internal const int CEXOutputMode = 0x14;
                internal const int GammaThresholdMode = 0x15;
                internal const int TuningStepTime = 0x16;
                internal const int TuningStepGainDelay = 0x17;
                internal const int OutputPhaseOffset = 0x2C;
            }
            /// <summary>
            /// The values cover 0 to 5 without a gap, so a value v has a name here exactly when 0
            /// &lt;= v &lt;= 5. They match Device_7434672_A00.LogSettingParamType one for one, in
            /// the same order. Because Enable is 0, an unset int reads as Enable.
            /// </summary>
            internal static class LoggingCommandType
            {
                internal const int Enable = 0;
                internal const int ResetDataRam = 1;
                internal const int RestoreDefaultConfig = 2;
                internal const int SetMemoryMode = 3;
                internal const int SetMemoryBufferMode = 4;
                internal const int SetProcessStatusMask = 5;
            }
            /// <summary>
            /// The same 0 and 1 as Device_7434672_A00.XTTypes, in the same order.
            /// </summary>
            internal static class LoggingType
            {
                internal const int InternalLogging = 0;
                internal const int CommunicationLogging = 1;
            }
            /// <summary>
            /// These are the same seven values as Device_7434672_A00.TCPIP_ConfigurationEnum: 0, 1,
            /// 2, 5, 0xC8 (200), 0xCA (202) and 0xCB (203).
            /// </summary>
            internal static class NetworkFieldType
            {
                internal const int IPAddress = 0;
                internal const int GatewayAddress = 1;
                internal const int SubnetAddress = 2;
                internal const int DHCPEnable = 5;
                internal const int DomainName = 0xC8;
                internal const int DNSAddress = 0xCA;
                internal const int DNSConfig = 0xCB;
            }
            /// <summary>
            /// UserCardOutput is 0, so a default int selects it.
            /// </summary>
            internal static class OutputLatchControlType
            {
                internal const int UserCardOutput = 0;
                internal const int FrontPanelLED = 1;
            }
            internal static class PerformanceMonitorCommandType
            {
                internal const int ResetMonitor = 0;
            }
            /// <summary>
            /// The values 0 to 3 match Device_7434672_A00.SweepLogDebugCommandType in the same
            /// order, from Freeze to FrequencyChangeMode.
            /// </summary>
            internal static class SweepLogCommandType
            {
                internal const int Freeze = 0;
                internal const int SingleShotMode = 1;
                internal const int Reset = 2;
                internal const int FrequencyChangeMode = 3;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ControlLoopOpMode.
        /// </summary>
        internal static class ControlLoopOpMode
        {
            /// <summary>
            /// MODE has the same value, 0xC0, as OpCodes.OPC_CONTROL_LOOP_OP_MODE.
            /// </summary>
            internal const int MODE = 0xC0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as EEPROMModule.
        /// </summary>
        internal static class EEPROMModule
        {
            internal const int READ_BLOCK = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FeaturePulse.
        /// </summary>
        internal static class FeaturePulse
        {
            internal const int MASTER_SLAVE_MODE = 1;
            internal const int SYNC_OUTPUT = 2;
            internal const int SYNC_INPUT_DELAY = 4;
            /// <summary>
            /// The same name has a different number in each group: FeaturePulse.MEMORY_MODE is 5,
            /// while FeatureRamp.MEMORY_MODE is 2. Code must use the constant from the feature it
            /// addresses.
            /// </summary>
            internal const int MEMORY_MODE = 5;
            internal const int EXPLICIT_ENABLE_MODE = 6;
            internal const int ENABLED = 7;
            internal const int ARC_MODE = 8;
            internal const int SLAVE_MAX_ON_TIME = 9;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FeatureRamp.
        /// </summary>
        internal static class FeatureRamp
        {
            internal const int MEMORY_MODE = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as HardwareAPI.
        /// </summary>
        internal static class HardwareAPI
        {
            /// <summary>
            /// Callers reach these constants through four levels, as
            /// HardwareAPI.Devices.Dac.Channel.dacChannel_1. DAC1 and dacChannel_1 are both 1, but
            /// they sit in separate groups.
            /// </summary>
            internal static class Devices
            {
                internal static class Dac
                {
                    internal const int DAC1 = 1;
                    internal static class Channel
                    {
                        internal const int dacChannel_1 = 1;
                    }
                }
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as IdxStatus.
        /// </summary>
        internal static class IdxStatus
        {
            internal const int kADV_IDX_RF_OUTPUT_ON_OFF = 5;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as InformationFan.
        /// </summary>
        internal static class InformationFan
        {
            internal const int FAN_RPM = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as OpCodes.
        /// </summary>
        internal static class OpCodes
        {
            /// <summary>
            /// The opcodes run from 0x82 to 0xC4 with gaps. Some equal the codes of
            /// Device_7434672_A00: OPC_INFORMATION matches FirmwareCommands.READ at 0x82,
            /// OPC_FEATURE_CEX matches CexCommands.READ at 0x84, and OPC_INFORMATION_FAN matches
            /// FanCommands.READ at 0xA3.
            /// </summary>
            internal const int OPC_INFORMATION = 0x82;
            internal const int OPC_FEATURE_CEX = 0x84;
            internal const int OPC_FEATURE_TUNING_TIMEOUT = 0x8A;
            internal const int OPC_FEATURE_WATCHDOG = 0x8B;
            internal const int OPC_FEATURE_AE_BUS_TIMEOUT = 0x8C;
            internal const int OPC_FEATURE_MIN_TUNING_FREQ = 0x90;
            internal const int OPC_FEATURE_MAX_TUNING_FREQ = 0x91;
            internal const int OPC_FEATURE_START_TUNING_FREQ = 0x92;
            internal const int OPC_FEATURE_FREQUENCY_MODE = 0x94;
            internal const int OPC_FEATURE_RAMP = 0x97;
            internal const int OPC_FEATURE_RETUNING_THRESHOLD = 0x9E;
            internal const int OPC_FEATURE_TUNE_TIME = 0x9F;
            internal const int OPC_FEATURE_TUNE_DELAY = 0xA0;
            internal const int OPC_FEATURE_FIXED_FREQUENCY = 0xA1;
            internal const int OPC_INFORMATION_PROCESS = 0xA2;
            internal const int OPC_INFORMATION_FAN = 0xA3;
            internal const int OPC_INFORMATION_EXTERNAL_FEEDBACK = 0xA8;
            internal const int OPC_FEATURE_USER_POWER_LIMIT = 0xA9;
            internal const int OPC_FEATURE_USER_REFLECTED_LIMIT = 0xAA;
            internal const int OPC_FEATURE_USER_EXTERNAL_FEEDBACK_LIMIT = 0xAB;
            internal const int OPC_FEATURE_PULSE_GENERATOR = 0xAC;
            internal const int OPC_INFORMATION_POWER_DISSIPATION = 0xAD;
            internal const int OPC_INFORMATION_DAC_OUTPUT = 0xAE;
            internal const int OPC_SPI_BUS_INPUT_LATCH = 0xB4;
            internal const int OPC_SPI_BUS = 0xB5;
            internal const int OPC_MEASUREMENT = 0xB6;
            internal const int OPC_OUTPUT_LATCH = 0xB7;
            internal const int OPC_FEATURE_RECIPE_EDIT = 0xBC;
            internal const int OPC_FEATURE_RECIPE_RUN = 0xBD;
            internal const int OPC_EEPROM_MODULE = 0xBE;
            internal const int OPC_CONTROL_LOOP_OP_MODE = 0xC0;
            internal const int OPC_CONTROL_LOOP_PULSE_GENERATOR = 0xC1;
            /// <summary>
            /// 0xC1 and 0xC4 are also the MCTCommands.PulseFrequency and PulseDutyCycle values of
            /// Device_7434666_B00.
            /// </summary>
            internal const int OPC_CONTROL_LOOP_PULSE_DUTY_CYCLE = 0xC4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as OutboundCommands.
        /// </summary>
        internal static class OutboundCommands
        {
            /// <summary>
            /// The outbound commands count from 1, so 0 has no name in this group.
            /// </summary>
            internal const int CMD_VFP_OFF = 1;
            internal const int CMD_VFP_ON = 2;
            internal const int CMD_VFP_SET_REGULATION_MODE = 3;
            internal const int CMD_VFP_SET_POWER_LIMIT = 4;
            internal const int CMD_VFP_SET_REFLECTED_LIMIT = 5;
            internal const int CMD_VFP_SET_EXTERNAL_LIMIT = 6;
            internal const int CMD_VFP_RESTORE_FACTORY_SETTINGS = 7;
            internal const int CMD_VFP_SET_OUTPUT_POWER_SETPOINT = 8;
            internal const int CMD_VFP_SET_MAX_EXTERNAL_FEEDBACK_VALUE = 9;
            internal const int CMD_VFP_SET_CONTROL_MODE = 0x0E;
            internal const int CMD_VFP_SAVE_RECIPE = 0x15;
            internal const int CMD_VFP_SET_PULSE_SETTINGS = 0x1A;
            internal const int CMD_VFP_LOAD_RECIPE = 0x1C;
            internal const int CMD_VFP_SET_RAMP_SETTINGS = 0x1F;
            internal const int CMD_VFP_SET_CEX_SETTINGS = 0x20;
            /// <summary>
            /// CMD_VFP_SET_TUNING_TIMEOUT has the same value, 0x20, as CMD_VFP_SET_CEX_SETTINGS. A
            /// number compared against either gives the same answer, and C# does not allow both as
            /// case labels in one switch.
            /// </summary>
            internal const int CMD_VFP_SET_TUNING_TIMEOUT = 0x20;
            internal const int CMD_VFP_SET_ARC_SETTINGS = 0x24;
            internal const int CMD_VFP_SET_WATCHDOG_SETTINGS = 0x27;
            internal const int CMD_AE_BUS_TIMEOUT = 0x28;
            internal const int CMD_VFP_SET_MIN_TUNING_FREQ = 0x2C;
            internal const int CMD_VFP_SET_MAX_TUNING_FREQ = 0x2D;
            internal const int CMD_VFP_SET_TUNING_START_FREQUENCY = 0x2E;
            internal const int CMD_VFP_SET_FREQUENCY_MODE = 0x30;
            /// <summary>
            /// 0x3A here and 0x3D for CMD_VFP_SET_FIXED_FREQUENCY equal
            /// Device_7434672_A00.DeviceCommAddr.RETUNING_THRESHOLD and FREQUENCY.
            /// </summary>
            internal const int CMD_VFP_SET_TUNING_THRESHOLD = 0x3A;
            internal const int CMD_VFP_SET_TUNE_DELAY = 0x3C;
            internal const int CMD_VFP_SET_FIXED_FREQUENCY = 0x3D;
            internal const int CMD_VFP_RESET = 0x42;
            internal const int CMD_VFP_SET_SERIAL_PORT_SETTINGS = 0x45;
            internal const int CMD_VFP_SET_TIME = 0x46;
            internal const int CMD_VFP_GET_DIAGNOSTIC_SNAPSHOT = 0xDB;
            internal const int CMD_VFP_GET_LOG_DATA_SNAPSHOT = 0xDE;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PasswordLevel.
        /// </summary>
        internal static class PasswordLevel
        {
            internal const int ENGINEER = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as RTCIndex.
        /// </summary>
        internal static class RTCIndex
        {
            /// <summary>
            /// The indices run from 0 to 6 in a row, so a buffer read through them needs at least
            /// seven entries. IDX_DAY (3) and IDX_DATE (4) are separate slots.
            /// </summary>
            internal const int IDX_SECONDS = 0;
            internal const int IDX_MINUTES = 1;
            internal const int IDX_HOURS = 2;
            internal const int IDX_DAY = 3;
            internal const int IDX_DATE = 4;
            internal const int IDX_MONTH = 5;
            internal const int IDX_YEAR = 6;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as RetCodes.
        /// </summary>
        internal static class RetCodes
        {
            /// <summary>
            /// OK is 0, so a zeroed or default int result reads as OK.
            /// </summary>
            internal const int OK = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as SWEEPCMD.
        /// </summary>
        internal static class SWEEPCMD
        {
            /// <summary>
            /// The sweep selectors are the consecutive values 1, 2 and 3.
            /// </summary>
            internal const int MANINMIDDLE_GETSTEPMIN = 1;
            internal const int MANINMIDDLE_GETSTEPMAX = 2;
            internal const int MANINMIDDLE_GETSTEPUPGAIN = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as VFPCommands.
        /// </summary>
        internal static class VFPCommands
        {
            /// <summary>
            /// These values spread from 0x18 to 0xF9, and several of them equal
            /// CalibrationSubCommand numbers.
            /// </summary>
            internal const int GETDATALOG = 0x18;
            internal const int GETRFDRIVESTATUS = 0x19;
            internal const int GETSWEEPLOG = 0x1B;
            internal const int GETCEXPHASEOFFSETCALIBRATION = 0x1D;
            internal const int GETTHERMISTORRESISTANCECORRECTION = 0x20;
            internal const int GETDCSECTIONFPGAREGISTER = 0x27;
            internal const int GETCEXOUTPUTAMPLITUDESCALEFACTOR = 0x32;
            internal const int GETCEXOUTPUTPHASECALIBRATIONVALUE = 0x33;
            internal const int GETCALIBRATIONMODE = 0xF9;
        }
    }
}
