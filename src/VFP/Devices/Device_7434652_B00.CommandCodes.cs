namespace VFP.Devices
{
    partial class Device_7434652_B00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusCmd.
        /// </summary>
        internal static class AEBusCmd
        {
            internal const int GetDescription = 0x5C;
            internal const int GetVersionList = 0xC6;
            internal const int ArcManagementParameters = 0xC7;
            internal const int NetworkParameters = 0xCC;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AECommProtocol.
        /// </summary>
        internal static class AECommProtocol
        {
            internal static class CommandEx
            {
                internal const int GetAdvancedConfiguration = 0xF8;
            }
            internal static class SubCommand
            {
                internal const int StepDownGain = 4;
                internal const int GammaThresholdHigh = 6;
                internal const int GammaThresholdLow = 7;
                internal const int MaximumNumberOfTuningSteps = 8;
                internal const int IgnitionMode = 0x0F;
                internal const int CEXLockMode = 0x10;
                internal const int ScanStepSize = 0x11;
                internal const int CEXOutputMode = 0x14;
                internal const int GammaThresholdMode = 0x15;
                internal const int TuningStepTime = 0x16;
                internal const int TuningGainDelay = 0x17;
                internal const int CEXOutputPhaseOffset = 0x2C;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AECommandsAdvanced.
        /// </summary>
        internal static class AECommandsAdvanced
        {
            internal const int SetPowerLimit = 4;
            internal const int SetReflectedLimit = 5;
            internal const int SetExternalFeedbackLimit = 6;
            internal const int RestoreFactoryDefaults = 7;
            internal const int SetSetpointRamping = 0x1F;
            internal const int SetCexPhaseOffset = 0x20;
            internal const int SetTuningTimeout = 0x20;
            internal const int SetArcManagementParameters = 0x24;
            internal const int SetWatchdogTimer = 0x27;
            internal const int SetAEBusTimeout = 0x28;
            internal const int SetMinimumTuningFrequency = 0x2C;
            internal const int SetMaximumTuningFrequency = 0x2D;
            internal const int SetTuningStartFrequency = 0x2E;
            internal const int SetFrequencyMode = 0x30;
            internal const int SetRetuningThreshold = 0x3A;
            internal const int SetTuneDelay = 0x3C;
            internal const int SetFixedFrequency = 0x3D;
            internal const int Reset = 0x42;
            internal const int SetSerialPortConfig = 0x45;
            internal const int SetProductTime = 0x46;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AECommandsAer.
        /// </summary>
        internal static class AECommandsAer
        {
            internal const int SetData = 0x15;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AECommandsStandard.
        /// </summary>
        internal static class AECommandsStandard
        {
            internal const int Off = 1;
            internal const int On = 2;
            internal const int SetRegulationMode = 3;
            internal const int SetSetpoint = 8;
            internal const int SetMaxExternalFeedbackValue = 9;
            internal const int SetControlMode = 0x0E;
            internal const int SetMasterSlaveOperation = 0x1A;
            internal const int SetActiveRecipe = 0x1C;
            internal const int GetGeneralSnapshot = 0xDB;
            internal const int Aer_GetSnapshot = 0xDE;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEResponses.
        /// </summary>
        internal static class AEResponses
        {
            internal const int Ok = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ArcManagementCommands.
        /// </summary>
        internal static class ArcManagementCommands
        {
            internal const int ReadArcEventsPerRun = 1;
            internal const int ReadArcEventsPerSecond = 2;
            internal const int ReadArcSuppressionTime = 3;
            internal const int ReadArcReflectedPowerDetectionMode = 4;
            internal const int ReadArcExternalInputMode = 5;
            internal const int ReadArcRFPowerLatchState = 6;
            internal const int ReadArcOutputControlSelectionMode = 7;
            internal const int ReadArcInitialDelayTime = 8;
            internal const int ReadArcSetpointDelayTime = 9;
            internal const int ReadArcNumberOfAttempts = 0x0A;
            internal const int ReadArcReflectionCoefficientWindow = 0x0B;
            internal const int ReadCumulativeArcEvents = 0x0C;
            internal const int ReadArcGammaDetectionMode = 0x0D;
            internal const int ReadArcReflectedPowerThreshold = 0x0E;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CommunicationInterfaceCommand.
        /// </summary>
        internal static class CommunicationInterfaceCommand
        {
            internal const int Read = 0x17;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CommunicationInterfaceParameter.
        /// </summary>
        internal static class CommunicationInterfaceParameter
        {
            internal const int ColdfireHostPortEnabled = 1;
            internal const int ColdfirePortEnabled = 2;
            internal const int EthernetPortEnabled = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DataLoggingCommand.
        /// </summary>
        internal static class DataLoggingCommand
        {
            internal const int Settings = 0x15;
            internal const int Events = 0x16;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DataLoggingSetting.
        /// </summary>
        internal static class DataLoggingSetting
        {
            internal const int InternalLogging = 0;
            internal const int CommunicationLogging = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DataLoggingSettingsSubCommand.
        /// </summary>
        internal static class DataLoggingSettingsSubCommand
        {
            internal const int Enable = 0;
            internal const int Memory = 3;
            internal const int MemoryBuffer = 4;
            internal const int ProcessStatus = 5;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as GetDescriptionSubCommands.
        /// </summary>
        internal static class GetDescriptionSubCommands
        {
            internal const int GetFaultDescription = 1;
            internal const int GetWarningDescription = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as MasterSlaveCommandsAdvanced.
        /// </summary>
        internal static class MasterSlaveCommandsAdvanced
        {
            internal const int SetExplicitEnableMode = 6;
            internal const int SetPulseEnabled = 7;
            internal const int SetSlaveMaxOnTime = 9;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as MasterSlaveCommandsStandard.
        /// </summary>
        internal static class MasterSlaveCommandsStandard
        {
            internal const int SetType = 1;
            internal const int SetOutputOn = 2;
            internal const int SetSyncDelay = 4;
            internal const int SetMemoryMode = 5;
            internal const int SetArcManagementMode = 8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as NetworkParametersSubCommands.
        /// </summary>
        internal static class NetworkParametersSubCommands
        {
            internal const int ReadIPAddress = 0;
            internal const int ReadDefaultGateway = 1;
            internal const int ReadSubnetMask = 2;
            internal const int ReadMACID = 3;
            internal const int ReadPHYStatus = 4;
            internal const int ReadDHCPEnable = 8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Versions.
        /// </summary>
        internal static class Versions
        {
            internal static class CodeList
            {
                internal const int MotherboardFPGAFirmwareRevisionCode = 1;
                internal const int ColdfireBootloaderRevisionCode = 4;
                internal const int ColdfireFGPARevisionCode = 5;
                internal const int CommCardApplicationRevisionCode = 6;
                internal const int CommCardBootloaderRevisonCode = 7;
                internal const int CommCardFPGARevisionCode = 8;
                internal const int DCControlMainFPGARevisionCode = 9;
                internal const int DCControlBoostFPGARevisionCode = 0x0A;
            }
        }
    }
}
