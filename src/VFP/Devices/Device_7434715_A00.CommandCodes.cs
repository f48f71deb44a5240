namespace VFP.Devices
{
    partial class Device_7434715_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as AECMD.
        /// </summary>
        internal static class AECMD
        {
            internal const int PERIPH_SNAPSHOT = 0xDB;
            internal const int AE_GET_SNAPSHOT = 0xDE;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ControlMode.
        /// </summary>
        internal static class ControlMode
        {
            internal const int Host = 2;
            internal const int User = 4;
            internal const int DeviceNet = 0x10;
            internal const int EtherCAT = 0x20;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as MainCommand.
        /// </summary>
        internal static class MainCommand
        {
            internal const int Read_MemoryMap = 0xCF;
            internal const int MeasurementCorrectionFactors = 0xD0;
            internal const int SerialPortParameters = 0xD4;
            internal const int MaskedFaultsConfigErrorCodeList = 0xD6;
            internal const int RealTimeClockState = 0xD7;
            internal const int LoadBinarySnapshotPeek = 0xDB;
            internal const int LoadBinarySnapshot = 0xDE;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Read_MemoryMap.
        /// </summary>
        internal static class Read_MemoryMap
        {
            internal const int DCSectionFPGA = 0x27;
            internal const int MaskedFaultsNonVolatileMem = 0x30;
            internal const int CEXOutputAmplitudeScaleFactor = 0x32;
            internal const int CEXOutputPhaseCalibrationValue = 0x33;
            internal const int ActualMeasurementDelayTime = 0x34;
            internal const int BuckLEMCurrent = 0x41;
            internal const int DCVoltage = 0x42;
            internal const int DCCurrent = 0x43;
            internal const int DCPower = 0x44;
            internal const int DCLatchedFaultLog = 0x45;
            internal const int ConfigErrorLog = 0xE1;
            internal const int ConfigFileData = 0xE4;
            internal const int ConfigFileLength = 0xE5;
            internal const int ConfigEraseStatus = 0xE6;
            internal const int CalibrationMode = 0xF9;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Response.
        /// </summary>
        internal static class Response
        {
            internal const int RSP_OK = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ReturnCodes.
        /// </summary>
        internal static class ReturnCodes
        {
            internal const int NoError = 0;
        }
    }
}
