namespace VFP.Devices
{
    partial class Device_7434753_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as ArcDataIndex.
        /// </summary>
        internal static class ArcDataIndex
        {
            internal const int ArcEventsPerRun = 1;
            internal const int ArcEventsPerSecond = 2;
            internal const int ArcSuppressionTime = 3;
            internal const int ArcReflectedPowerDetectionMode = 4;
            internal const int ArcExternalInputMode = 5;
            internal const int ArcRFLatchState = 6;
            internal const int ArcOutputSignalControl = 7;
            internal const int ArcInitialDelayTime = 8;
            internal const int ArcSetpointDelayTime = 9;
            internal const int ArcNumberOfAttempts = 0x0A;
            internal const int ArcReflectionCoefficientWindow = 0x0B;
            internal const int CumulativeArcEvents = 0x0C;
            internal const int ArcGammaMode = 0x0D;
            internal const int ArcReflectedPowerThreshold = 0x0E;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Commands.
        /// </summary>
        internal static class Commands
        {
            internal const int SETTUNINGTIMEOUTVALUE = 0x20;
            internal const int ARCCONFIGURATION = 0x24;
            internal const int WATCHDOGTIMERCONFIGURATION = 0x27;
            internal const int AEBUSINTERFACETIMEOUT = 0x28;
            internal const int MINTUNINGFREQUENCY = 0x2C;
            internal const int MAXTUNINGFREQUENCY = 0x2D;
            internal const int STARTTUNINGFREQUENCY = 0x2E;
            internal const int FREQUENCYMODE = 0x30;
            internal const int RETUNINGTHRESHOLD = 0x3A;
            internal const int TUNEDELAYVALUE = 0x3C;
            internal const int FIXEDFREQUENCYSETTING = 0x3D;
            internal const int CONTROLTRANSFERMICROPROCESSORRESET = 0x42;
            internal const int SERIALPORTCONFIGURATION = 0x45;
            internal const int ENETRTC = 0x46;
            internal const int NETWORKCONFIGURATION = 0x47;
            internal const int SETDACSTATE = 0x50;
            internal const int SETSPECIFICFAULTMASKSTATUS = 0x52;
            internal const int LATCHES = 0x53;
            internal const int DEVELOPERCOMMANDS = 0x57;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DigitalStatusType.
        /// </summary>
        internal static class DigitalStatusType
        {
            internal const int UserCardOutputLatchData = 0;
            internal const int LEDPanelOutputLatch = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as EST_NameTypes.
        /// </summary>
        internal static class EST_NameTypes
        {
            internal const int Name_Type_FaultDescription = 1;
            internal const int Name_Type_WarningDescription = 2;
            internal const int Name_Read_Cmd_Inner_Code = 0x5C;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as EST_PHYStatus.
        /// </summary>
        internal static class EST_PHYStatus
        {
            internal const int Read_Fail = 1;
            internal const int Auto_Negotiate_Fail = 2;
            internal const int Link_Down = 4;
            internal const int Remote_Fault = 8;
            internal const int Link_Speed = 0x30;
            internal const int Full_Duplex = 0x40;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as EST_TCPAttributes.
        /// </summary>
        internal static class EST_TCPAttributes
        {
            internal const int IPAddress = 0;
            internal const int GatewayAddress = 1;
            internal const int SubnetMask = 2;
            internal const int MACID = 3;
            internal const int PHYStatus = 4;
            internal const int DHCP = 8;
            internal const int DomainName = 0xC8;
            internal const int DNSIPAddress = 0xCA;
            internal const int DNSConfig = 0xCB;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Errors.
        /// </summary>
        internal static class Errors
        {
            internal const int NoError = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Globals.
        /// </summary>
        internal static class Globals
        {
            internal const int VFP_NO_ERROR = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as MeasDataIndex.
        /// </summary>
        internal static class MeasDataIndex
        {
            internal const int AllPowerData = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as VARIABLE.
        /// </summary>
        internal static class VARIABLE
        {
            internal const int MaxTuningCountPulsing = 8;
            internal const int IgnitionMode = 0x0F;
            internal const int CexLockMode = 0x10;
            internal const int ScanStepSize = 0x11;
            internal const int CexOutputMode = 0x14;
            internal const int GammaThresholdMode = 0x15;
            internal const int TuningStepTime = 0x16;
            internal const int TuningGainDelay = 0x17;
            internal const int IMDFilterFrequency = 0x2B;
            internal const int CEXOutputPhaseOffset = 0x2C;
            internal const int PowerCorrectionCoefficient = 0x2D;
            internal const int AutoStabilitySettings = 0x2F;
            internal const int FixedToVariableTuningMode = 0x34;
            internal const int VariableToFixedTuningMode = 0x34;
            internal const int UserReadbackFilterConfiguration = 0x35;
            internal const int StatisticsData = 0x3C;
            internal const int FastIgnitionSweepTime = 0x3E;
            internal const int FastIgnitionRampTime = 0x3F;
            internal const int MeasuredPulsingParameters = 0x41;
            internal const int ReflectedFaultParameters = 0x42;
            internal const int SweepAutoFrequencyMode = 0x43;
            internal const int PulseMeasurementWarningThreshold = 0x45;
            internal const int PulsingMeasurementErrorsAndWarnings = 0x46;
            internal const int UserCardLowScaleValue = 0x48;
            internal const int StatisticsPulseMask = 0x49;
            internal const int StatisticsSample = 0x4A;
            internal const int StatisticsSampleCount = 0x4B;
            internal const int FastIgnitionStartTuningSettings = 0x4C;
            internal const int PulsingMeasurementDelays = 0x4D;
            internal const int FrequencyStepDirection = 0x4E;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as of.
        /// </summary>
        internal static class of
        {
            internal const int ERR_OK = 0;
            internal const int QUERY_CORRECTD_PWR_MEAS = 0xB6;
            internal const int QUERY_DIGITAL_OUTPUT = 0xB7;
            internal const int RECIPE_DATA_ACCESS = 0xBC;
            internal const int QUERY_RECIPE_STATUS = 0xBD;
            internal const int QUERY_EEPROM_DATA = 0xBE;
            internal const int QUERY_LOOP_CONTROL = 0xC0;
            internal const int QUERY_PULSE_FREQUENCY = 0xC1;
            internal const int QUERY_PULSE_DUTY_CYCLE = 0xC4;
            internal const int QUERY_FIRMWARE_REVISION = 0xC6;
            internal const int QUERY_ARC_CONFIGURATION_DATA = 0xC7;
            internal const int EST_QUERY_NETWORK_CONFIG = 0xCC;
        }
    }
}
