/*
 * Holds the AE Bus codes that Device_7434688_A00 uses, grouped in nested static classes under the
 * names its methods use for them, plus a success code in VFP.HAL and Ethernet codes in
 * VFP.Lib.Enumeration. Every member is an internal const int, so the compiler copies each value
 * into the code that uses it, and callers must be rebuilt to see a changed value. Nothing here
 * holds state or needs calls in a set order; the codes are only read. Several numbers repeat
 * across groups, such as 0xF8, 0xCC and 0xBE, so a bare number cannot show which group's code it
 * is.
 */
namespace VFP.Devices
{
    partial class Device_7434688_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusCommands.
        /// </summary>
        internal static class AEBusCommands
        {
            /// <summary>
            /// These codes run from 0xBC to 0xCF, so each fits in one byte (at most 255).
            /// </summary>
            internal const int RecipeSetpoint = 0xBC;
            internal const int RecipeButton = 0xBD;
            /// <summary>
            /// 0xBE is also Enumeration.AEBusAddress.EEPROMDigitalSignature, so a comparison
            /// against either constant accepts the same value.
            /// </summary>
            internal const int ReadEEPROM = 0xBE;
            internal const int LoopControl = 0xC0;
            internal const int PulseFrequency = 0xC1;
            internal const int PulseDutyCycle = 0xC4;
            internal const int FWandFPGARev = 0xC6;
            internal const int ArcManagement = 0xC7;
            /// <summary>
            /// 0xCC is also Enumeration.AEBusAddress.XMLDataTransferKey, while
            /// Enumeration.AEBusAddress.Network is 0x47, so the two Network names give different
            /// codes.
            /// </summary>
            internal const int Network = 0xCC;
            internal const int TuningLog = 0xCF;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AETuningModes.
        /// </summary>
        internal static class AETuningModes
        {
            internal const int DualLevel = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CmdIds.
        /// </summary>
        internal static class CmdIds
        {
            /// <summary>
            /// 0xF8 is also Commands.GET_SET_FREQUENCY_STEP_PARAMETERS, so one switch cannot use
            /// both constants as case labels; C# rejects duplicate case values at compile time.
            /// </summary>
            internal const int Group_GetStatus = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Commands.
        /// </summary>
        internal static class Commands
        {
            /// <summary>
            /// The SFP codes cover 1 to 8 but skip 5, so a received 5 matches no name here.
            /// </summary>
            internal const int SFP_MIN = 1;
            internal const int SFP_MAX = 2;
            internal const int SFP_UP_GAIN = 3;
            internal const int SFP_DOWN_GAIN = 4;
            internal const int SFP_GAMMA_THRESHOLD_HIGH = 6;
            internal const int SFP_GAMMA_THRESHOLD_LOW = 7;
            internal const int SFP_SET_MAX_TUNING_COUNT = 8;
            /// <summary>
            /// These codes sit in the range 0xDC to 0xF8, well above the SFP codes, so the two
            /// ranges cannot be confused.
            /// </summary>
            internal const int GET_STATS = 0xDC;
            internal const int GET_ERROR_CODES = 0xDF;
            internal const int GET_MOTHERBOARD_ADC = 0xE4;
            internal const int GET_SET_FREQUENCY_STEP_PARAMETERS = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Entity.
        /// </summary>
        internal static class Entity
        {
            /// <summary>
            /// Write is the only Entity code, so any other Entity value has no name in this group.
            /// </summary>
            internal const int Write = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Enumeration.
        /// </summary>
        internal static class Enumeration
        {
            /// <summary>
            /// Inside Device_7434688_A00, the name Enumeration binds to this nested class before
            /// VFP.Lib.Enumeration, because C# looks in the enclosing type before it looks in
            /// namespaces.
            /// </summary>
            internal static class AEBusAddress
            {
                /// <summary>
                /// The AEBusAddress values rise from 0x42 to 0xCC, and each fits in one byte.
                /// </summary>
                internal const int Reset = 0x42;
                internal const int HostCommPortConfiguration = 0x45;
                internal const int RealTimeClockSet = 0x46;
                internal const int Network = 0x47;
                internal const int DAC = 0x50;
                internal const int FaultMask = 0x52;
                internal const int OutputLatch = 0x53;
                internal const int SPIBusComponentAccess = 0x57;
                internal const int EEPROM = 0x5A;
                internal const int ControlLoopMode = 0x5C;
                internal const int SetPulsingFrequency = 0x5D;
                internal const int SetPulsingDutyCycle = 0x60;
                internal const int MeasurementCorrectionFactors = 0x62;
                internal const int PIN = 0x63;
                internal const int FrequencyStepControl = 0x76;
                internal const int EEPROMDigitalSignature = 0xBE;
                internal const int XMLDataTransferKey = 0xCC;
            }
            /// <summary>
            /// The values are 1, 2 and 4, each a single bit; 3 is not named.
            /// </summary>
            internal static class CommIntfControlSubCode
            {
                internal const int ColdfireHostPort = 1;
                internal const int ColdfireFlashPort = 2;
                internal const int EthernetPort = 4;
            }
            internal static class OutputLatchByte
            {
                internal const int LEDPanel = 1;
            }
            internal static class OutputLatchType
            {
                internal const int UserCard = 0;
            }
            /// <summary>
            /// The modes are contiguous from 0 to 5, so a value v has a name here exactly when 0
            /// &lt;= v &lt;= 5.
            /// </summary>
            internal static class RFLoggingLogControlMode
            {
                internal const int EnableDisable = 0;
                internal const int ResetData = 1;
                internal const int ResetConfig = 2;
                internal const int MemoryMode = 3;
                internal const int MemoryBufferMode = 4;
                internal const int ProcessStatusMask = 5;
            }
            internal static class RFLoggingType
            {
                internal const int Internal = 0;
                internal const int Communication = 1;
            }
            /// <summary>
            /// 0xAA is the only ResetCode value.
            /// </summary>
            internal static class ResetCode
            {
                internal const int ReInitializeRF = 0xAA;
            }
            internal static class SetOrReadbackConfigCode
            {
                internal const int SetConfigurationCode = 1;
            }
            /// <summary>
            /// The subcommand numbers have gaps (0, 1, 2, 5, 0x38, 0xC8, 0xCA, 0xCB), so a range
            /// test such as v &lt;= 0xCB would also admit unnamed values like 3.
            /// </summary>
            internal static class SubcommandIPAddress
            {
                internal const int IPAddress = 0;
                internal const int GatewayAddress = 1;
                internal const int SubnetMask = 2;
                internal const int DHCPEnable = 5;
                internal const int ConfigurationMode = 0x38;
                internal const int DomainName = 0xC8;
                internal const int DNSIPAddress = 0xCA;
                internal const int DNSConfiguration = 0xCB;
            }
            /// <summary>
            /// The codes are contiguous from 0 to 3.
            /// </summary>
            internal static class SweepLoggingSubCommandCode
            {
                internal const int Freeze = 0;
                internal const int SingleShot = 1;
                internal const int ResetLog = 2;
                internal const int SetFrequencyTriggerMode = 3;
            }
            /// <summary>
            /// These codes start at 1, so 0 has no name here.
            /// </summary>
            internal static class TuningLoggingCode
            {
                internal const int SetMode = 1;
                internal const int StartLoggingData = 2;
                internal const int StopMotherboardFanLogging = 3;
            }
            internal static class UnlockMode
            {
                internal const int HostAccess = 4;
            }
            internal static class XMLDataTransferType
            {
                internal const int EEPROMDigitalSignature = 3;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FastDAQStatusBits.
        /// </summary>
        internal static class FastDAQStatusBits
        {
            /// <summary>
            /// Each status code is a distinct single bit, so a status word can carry several at
            /// once. For example, 0x0C is 4 | 8, which means Triggered and DataAvailable; testing
            /// (status &amp; 8) != 0 checks DataAvailable alone.
            /// </summary>
            internal const int AcquireData = 1;
            internal const int Armed = 2;
            internal const int Triggered = 4;
            internal const int DataAvailable = 8;
            /// <summary>
            /// 0x10 is the highest of the five bits, so the mask 0x1F covers all of them, and any
            /// bit above it has no name here.
            /// </summary>
            internal const int DataOverflow = 0x10;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as GetStatCmdIds.
        /// </summary>
        internal static class GetStatCmdIds
        {
            /// <summary>
            /// These IDs start at 8 and have gaps, for example 0x3B and 0x3D, so not every number
            /// in the range is a defined ID.
            /// </summary>
            internal const int GetMaxTuningCountPulsing = 8;
            internal const int GetIgnitionMode = 0x0F;
            internal const int GetCexLockMode = 0x10;
            internal const int GetScanStepSize = 0x11;
            internal const int GetCEXOutputMode = 0x14;
            internal const int GetTuningStepTime = 0x16;
            internal const int GetTuningGainDelay = 0x17;
            internal const int GetOutputCalPhaseValue = 0x2C;
            internal const int GetPowerCorrectionCoeff = 0x2D;
            internal const int GetFixedFreqMemoryMode = 0x33;
            internal const int GetVarToFixTuningMode = 0x34;
            internal const int GetUserReadbackFilterConfig = 0x35;
            internal const int GetDualPulsingControls = 0x36;
            internal const int GetFastDAQStatusSetting = 0x37;
            internal const int GetFastDAQStatus = 0x38;
            internal const int GetFastDAQData = 0x39;
            internal const int GetRampTime = 0x3A;
            internal const int GetStatisticsData = 0x3C;
            internal const int GetFastIgnitionSweepTime = 0x3E;
            internal const int GetFastIgnitionRampTime = 0x3F;
            internal const int GetFrequencyEdgeRampTime = 0x40;
            internal const int GetMeasuredPulsingParameters = 0x41;
            internal const int GetStatisticsTimeWindow = 0x44;
            internal const int GetPulsingWarnErrThreshold = 0x45;
            internal const int GetMeasuredPulsingWarnErrData = 0x46;
            internal const int GetStatsPulseFreqDutySampleCount = 0x47;
            internal const int GetUserCardLowScale = 0x48;
            internal const int GetStatisticsMaskTime = 0x49;
            internal const int GetStatisticsSampleParams = 0x4A;
            internal const int GetStatisticsSampleCount = 0x4B;
            internal const int GetFastIgnitionParams = 0x4C;
            internal const int GetPulsingMeasurementDelays = 0x4D;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as NumBytes.
        /// </summary>
        internal static class NumBytes
        {
            /// <summary>
            /// These values are byte widths, and several names share a width, so NumBytes.SETPOINT
            /// equals NumBytes.FORWARD_POWER. A 2-byte field holds 65,536 distinct values and a
            /// 4-byte field holds 4,294,967,296.
            /// </summary>
            internal const int CONTROL_MODE = 1;
            internal const int ON_OFF = 1;
            internal const int BASE_BOARD_OFFSET = 2;
            internal const int CONTROL_LOOP = 2;
            internal const int DELIVERED_POWER = 2;
            internal const int FORWARD_POWER = 2;
            internal const int REFLECTED_POWER = 2;
            internal const int REGULATION_MODE = 2;
            internal const int SETPOINT = 2;
            internal const int FREQUENCY = 4;
            internal const int PROCESS_STATUS = 4;
            internal const int REACTIVE_IMPEDANCE = 4;
            internal const int REAL_IMPEDANCE = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulsingState.
        /// </summary>
        internal static class PulsingState
        {
            /// <summary>
            /// Pulsing is 0 and Hi is 1, the same numbers as PulsingStateLevel.Off and On; only the
            /// group shows which meaning a value has.
            /// </summary>
            internal const int Pulsing = 0;
            internal const int Hi = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulsingStateLevel.
        /// </summary>
        internal static class PulsingStateLevel
        {
            internal const int Off = 0;
            internal const int On = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as RecipeButtonSubCommand.
        /// </summary>
        internal static class RecipeButtonSubCommand
        {
            /// <summary>
            /// GetRecipeStatus is the only named subcommand, so other values have no name in this
            /// group.
            /// </summary>
            internal const int GetRecipeStatus = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as SBCA_SubCommand.
        /// </summary>
        internal static class SBCA_SubCommand
        {
            /// <summary>
            /// The subcommands range from 1 to 0xF9 with many unnamed gaps, for example 3, 4 and 9.
            /// </summary>
            internal const int SBCA_SubCommandResetPerformanceMonitorStatistics = 1;
            internal const int SBCA_SubCommandSetMemoryValue = 2;
            internal const int SBCA_SubCommandUserCardSetpointInputGainOffset = 5;
            internal const int SBCA_SubCommandUserCardForwardPowerGainOffset = 6;
            internal const int SBCA_SubCommandUserCardReflectedPowerGainOffset = 7;
            internal const int SBCA_SubCommandUserCardDeliveredPowerGainOffset = 8;
            internal const int SBCA_SubCommandUserCardDCBiasInputGainOffset = 0x0A;
            internal const int SBCA_SubCommandTuningLogging = 0x0B;
            internal const int SBCA_SubCommandMotherboardFanControl = 0x0E;
            internal const int SBCA_SubCommandRFGenLogContrl = 0x15;
            internal const int SBCA_SubCommandRFGenLogEvents = 0x16;
            internal const int SBCA_SubCommandCommunicationInterfaceControl = 0x17;
            internal const int SBCA_SubCommandSweepLogging = 0x1B;
            internal const int SBCA_SubCommandCEXPhaseOffsetCalibration = 0x1D;
            internal const int SBCA_SubCommandFPGARegister = 0x27;
            internal const int SBCA_SubCommandClearNonVolatileFaults = 0x30;
            internal const int SBCA_SubCommandCEXOutputAmplitudeScaleFactor = 0x32;
            internal const int SBCA_SubCommandCEXOutputPhaseCalibration = 0x33;
            internal const int SBCA_SubCommandFaultLogClear = 0x45;
            /// <summary>
            /// 0xF9 is the largest subcommand and still fits in one byte.
            /// </summary>
            internal const int SBCA_SubCommandSetCalibrationMode = 0xF9;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as VFPError.
        /// </summary>
        internal static class VFPError
        {
            /// <summary>
            /// OK is 0, the same value as HAL.ResultCode.SUCCESS, so a zero result matches both.
            /// </summary>
            internal const int OK = 0;
        }
    }
}

namespace VFP
{
    /// <summary>
    /// AE Bus codes of this device that its methods name as HAL.
    /// </summary>
    internal static class HAL
    {
        /// <summary>
        /// HAL is declared directly in the VFP namespace, so code in that namespace reaches it
        /// without a using directive.
        /// </summary>
        internal static class ResultCode
        {
            /// <summary>
            /// SUCCESS is 0, and no other result code is named, so every non-zero value has no name
            /// here.
            /// </summary>
            internal const int SUCCESS = 0;
        }
    }
}

namespace VFP.Lib
{
    /// <summary>
    /// AE Bus codes of this device that its methods name as Enumeration.
    /// </summary>
    internal static class Enumeration
    {
        /// <summary>
        /// This Enumeration is a top-level class in VFP.Lib, separate from the nested
        /// Device_7434688_A00.Enumeration, which wins inside that device class unless this one is
        /// fully qualified.
        /// </summary>
        internal static class Ethernet
        {
            /// <summary>
            /// The named states are 0, 1 and 5, so 2 to 4 have no name here.
            /// </summary>
            internal const int Rebooting = 0;
            internal const int ConfigExitMode = 1;
            internal const int ConfigurationStart = 5;
        }
    }
}
