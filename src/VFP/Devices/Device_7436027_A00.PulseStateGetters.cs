/*
 * Reads pulse-state values and a configuration checksum from the device over the AE bus. Each
 * method builds a command with command byte 248 and a method-specific subcommand, writes a small
 * payload, and runs it through Comm.Execute. A non-zero status is returned at once, before any
 * reply bytes are read. Only on status 0 is the reply decoded into the caller's variable.
 * GetPulseStateCount also stores its result in the shared PulseStateCount member, so other code
 * sees the latest count.
 */
namespace VFP.Devices {
    using System;
    using System.Threading;
    using AECommLibrary;

    internal partial class Device_7436027_A00 : AEDevice, VFP.Forms.Main.IMLPMainControlGroup, VFP.Forms.Main.Input.IMLPStateCount, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.IRegulationModeMLP, VFP.Forms.Main.Input.ISetpointMLP, VFP.Forms.Main.Readout.IPowerReadoutMLP, VFP.Forms.Main.Readout.IFrequencyReadoutMLP, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Configuration.IMLPDevice, VFP.Forms.Configuration.Frequency.IFrequencyBasicMLP, VFP.Forms.Configuration.Frequency.ITuningParametersMLP, VFP.Forms.Configuration.Frequency.ITuningStartModeMLP, VFP.Forms.Configuration.Frequency.IFrequencySkipMLP, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMLPDirection, VFP.Forms.Configuration.Frequency.IModelBasedMLP, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.Pulsing.IPulsingParametersMLP, VFP.Forms.Configuration.Pulsing.IMeasuredPulseStateDurationControl, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingMLP, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingMLP, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.Limits.IPowerLimitsMinusExternal, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.UserCard.IUserCardConfiguration, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly, VFP.Forms.Technical.PIN.ITemporaryPINEdit, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.IExtendedTemporaryPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanSmokeDetector2, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration, VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1, VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.DMA.IRegisterEditor32BitMLP, VFP.Forms.Technical.DMA.IZynqRegisterSection, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient, VFP.Forms.Technical.Thermistor.IAirFlowCFM, VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature, VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.Logging.IMLPLogging, VFP.Forms.Logging.ILogging, VFP.Forms.SmithChart.ISmithChartMLP, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Monitor.IMonitorMLP, VFP.Forms.Monitor.IMonitor, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLoggingWithStatus, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.DataLogging.ICustomerInternalDataLogging, VFP.Forms.SweepLog.ISweepLogWithPSync, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.FastDAQ.IFastDAQThresholdStateTriggersDebug, VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug, VFP.Forms.FastDAQ.IFastDAQThresholdTriggers, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.FastDAQ.IFastDAQThresholdStateTriggers, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.ConfigFileEditor.IConfigFile {

        // Returns the Comm.Execute status. On failure, neither count nor PulseStateCount changes.
        // Both MASK and DATA are sent as zero.
        public virtual int GetPulseStateCount(ref ushort count) {

            AEBusCmdData AEbusCmdData1 = new AEBusCmdData((byte)248); // PCIeMLP
            AEbusCmdData1.SubCommand = 149;
            AEbusCmdData1.WriteUShort(0);       // MASK
            AEbusCmdData1.WriteUShort(0);       // DATA
            int status = Comm.Execute(AEbusCmdData1, true);

            // ReceivedData is read only after a zero status, so a failed exchange never reaches
            // the decoding below.
            if (status != 0) {
                return status;
            }

            // The count is the first two reply bytes, decoded in host byte order. On a
            // little-endian host, reply bytes 0x04, 0x00 give a count of 4. Storing it in
            // PulseStateCount before copying it to count keeps the shared member and the caller's
            // value equal.
            PulseStateCount = System.BitConverter.ToUInt16(AEbusCmdData1.ReceivedData, 0);
            count = PulseStateCount;

            return status;
        }

        // Subcommand 148 reads back a measured duration for one state. The sibling
        // GetPulseStateDuration uses subcommand 150 instead.
        public virtual int GetMeasuredPulseStateDuration(int state, out UInt32 duration) {

            // An out parameter must be assigned on every path, so a failed call hands the caller 0
            // rather than an old value.
            duration = 0;

            AEBusCmdData AEbusCmdData1 = new AEBusCmdData((byte)248); // PCIeMLP
            AEbusCmdData1.SubCommand = 148;
            // The state index is narrowed to ushort, so values outside 0–65535 wrap. For example,
            // -1 is sent as 65535.
            AEbusCmdData1.WriteUShort((ushort)state);
            AEbusCmdData1.WriteUShort(0);
            int status = Comm.Execute(AEbusCmdData1, true);

            if (status != 0) {
                return status;
            }

            // The duration is the first four reply bytes, read as an unsigned 32-bit value in host
            // byte order.
            duration = System.BitConverter.ToUInt32(AEbusCmdData1.ReceivedData, 0);

            return status;
        }

        // Uses ref rather than out, so a non-zero status leaves the caller's duration exactly as
        // it was passed in.
        public virtual int GetPulseStateDuration(int state, ref UInt32 duration) {

            AEBusCmdData AEbusCmdData1 = new AEBusCmdData((byte)248); // PCIeMLP
            AEbusCmdData1.SubCommand = 150;
            AEbusCmdData1.WriteUShort((ushort)state);
            AEbusCmdData1.WriteUShort(0);       // DATA
            int status = Comm.Execute(AEbusCmdData1, true);

            if (status != 0) {
                return status;
            }

            // Same decoding as the measured duration: the first four reply bytes as a UInt32.
            duration = System.BitConverter.ToUInt32(AEbusCmdData1.ReceivedData, 0);

            return status;
        }

        // The caller must pass a non-null array, because its Length is read before any
        // replacement. The payload is a single zero mask word, unlike the two words the
        // pulse-state getters send.
        public virtual int GetConfigCheckSum(ref byte[] checkSum) {
            
            // Any array that is not exactly 16 bytes is swapped for a new zeroed one. The caller's
            // reference then points at the new array even if the command later fails.
            if (checkSum.Length != 16) {
                checkSum = new byte[16];
            }

            AEBusCmdData AEbusCmdData1 = new AEBusCmdData((byte)248);
            AEbusCmdData1.SubCommand = 227;
            AEbusCmdData1.WriteUShort(0);   // Mask

            int status = Comm.Execute(AEbusCmdData1, true);

            if (status != 0) {
                return status;
            }

            // Copies only as many bytes as the reply holds. If the reply is shorter than 16 bytes,
            // the tail of a reused array keeps its earlier contents, while a freshly created array
            // keeps zeros.
            Array.Copy(AEbusCmdData1.ReceivedData, checkSum, AEbusCmdData1.ReceivedDataLength);

            return status;
        }
    }
}
