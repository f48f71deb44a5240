namespace VFP.Devices
{
    partial class Device_7434666_B00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as ACPointValue.
        /// </summary>
        internal static class ACPointValue
        {
            internal const int ReadValue = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEComm.
        /// </summary>
        internal static class AEComm
        {
            internal static class Err
            {
                internal const int ERR_NONE = 0;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ArcConfigurationCommands.
        /// </summary>
        internal static class ArcConfigurationCommands
        {
            internal const int ArcEventsPerRun = 1;
            internal const int ArcEventsPerSecond = 2;
            internal const int ArcSuppressionTime = 3;
            internal const int ReflectedPowerDetectedMode = 4;
            internal const int ExternalArcDetectedMode = 5;
            internal const int ArcRFOffLatch = 6;
            internal const int ArcOutputControlMode = 7;
            internal const int ArcReleaseTime = 8;
            internal const int ArcRestoreRampTime = 9;
            internal const int MaximumArcRestoreAttempts = 0x0A;
            internal const int ReflectionCoeffcientWindow = 0x0B;
            internal const int CumulativeArcEvents = 0x0C;
            internal const int GammaArcDetectionMode = 0x0D;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as BlockSizes.
        /// </summary>
        internal static class BlockSizes
        {
            internal const int EEPROM_BLOCK_SIZE = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DMALoadOption.
        /// </summary>
        internal static class DMALoadOption
        {
            internal const int Load = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DNSCommands.
        /// </summary>
        internal static class DNSCommands
        {
            internal const int GetDomainName = 0xC8;
            internal const int GetDNSAddress = 0xCA;
            internal const int GetDNSConfigurationSetting = 0xCB;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ErrorCode.
        /// </summary>
        internal static class ErrorCode
        {
            internal const int Result_OK = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as InformationCommands.
        /// </summary>
        internal static class InformationCommands
        {
            internal const int FaultWarning = 0x5C;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as MCTCommands.
        /// </summary>
        internal static class MCTCommands
        {
            internal const int MotherboardFPGAFirmwareRevisionNumber = 1;
            internal const int ColdfireBootloaderRevisionNumber = 4;
            internal const int ColdfireFPGARevisionNumber = 5;
            internal const int CommCardAppRevisionNumber = 6;
            internal const int CommCardBootloaderRevisionNumber = 7;
            internal const int CommCardFPGARevisionNumber = 8;
            internal const int DCControlMainFPGARevisionNumber = 9;
            internal const int DCControlBoostFPGARevisionNumber = 0x0A;
            internal const int DCControlBuckFPGARevisionNumber = 0x0B;
            internal const int RFControlFPGARevisionNumber = 0x0C;
            internal const int StoreRecallRecipe = 0xBD;
            internal const int EEPROM = 0xBE;
            internal const int ControlLoopMode = 0xC0;
            internal const int PulseFrequency = 0xC1;
            internal const int PulseDutyCycle = 0xC4;
            internal const int FirmwareRevision = 0xC6;
            internal const int ArcConfiguration = 0xC7;
            internal const int DNS = 0xCC;
            internal const int Information = 0xCC;
            internal const int Network = 0xCC;
            internal const int Frequency = 0xCF;
            internal const int Monitor = 0xCF;
            internal const int PerformanceMonitor = 0xCF;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as MonitorSubCommands.
        /// </summary>
        internal static class MonitorSubCommands
        {
            internal const int DMA = 5;
            internal const int AirFlow = 8;
            internal const int ACLineVolts = 9;
            internal const int UserCardSetpointInput = 0x0C;
            internal const int UserCardForwardPower = 0x0D;
            internal const int UserCardReflectedPower = 0x0E;
            internal const int UserCardDeliveredPower = 0x0F;
            internal const int UserCardDCBiasInput = 0x11;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as NetworkCommands.
        /// </summary>
        internal static class NetworkCommands
        {
            internal const int IPAddress = 0;
            internal const int Gateway = 1;
            internal const int SubnetMask = 2;
            internal const int MACID = 3;
            internal const int PHYStatus = 4;
            internal const int DHCPEnabled = 8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as NetworkLinkSpeed.
        /// </summary>
        internal static class NetworkLinkSpeed
        {
            internal const int LINK_SPEED_10M_BIT = 0;
            internal const int LINK_SPEED_100M_BIT = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as NetworkValues.
        /// </summary>
        internal static class NetworkValues
        {
            internal const int IPAddressSize = 4;
            internal const int MACAddressSize = 6;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PHYStatusInformation.
        /// </summary>
        internal static class PHYStatusInformation
        {
            internal const int READ_FAIL = 1;
            internal const int AUTONEG_FAIL = 2;
            internal const int LINK_DOWN = 3;
            internal const int REMOTE_FAULT = 3;
            internal const int SPEED_START = 4;
            internal const int FULLDUPLEX = 6;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PerformanceMonitorSubCommands.
        /// </summary>
        internal static class PerformanceMonitorSubCommands
        {
            internal const int Read = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ReadInformationSubMsgID.
        /// </summary>
        internal static class ReadInformationSubMsgID
        {
            internal const int ERROR_DESCRIPTION = 1;
            internal const int WARNING_DESCRIPTION = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as TuningLogOffsetValues.
        /// </summary>
        internal static class TuningLogOffsetValues
        {
            internal const int SECONDS_OFFSET = 0;
            internal const int MILLISECONDS_OFFSET = 4;
            internal const int TI_OFFSET = 8;
            internal const int C0_OFFSET = 0x0C;
            internal const int ENTRY_SIZE = 0x10;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as TuningSubCommands.
        /// </summary>
        internal static class TuningSubCommands
        {
            internal const int ReadLogContents = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as VFPError.
        /// </summary>
        internal static class VFPError
        {
            internal const int NoError = 0;
        }
    }
}

namespace VFP.Forms.TuningLog
{
    /// <summary>
    /// AE Bus codes of this device that its methods name as MessageConstants.
    /// </summary>
    internal static class MessageConstants
    {
        internal const int TUNING_LOG_SIZE = 0x40;
    }
}
