/*
 * Reads settings, counters, revision strings and network status from the device over the AE bus,
 * one request per call. Each getter builds an AEBusCmdData with a command number, writes selector
 * bytes or parameters in a fixed order, runs it through Comm.Execute and returns the status at
 * once if it is nonzero. On success it decodes ReceivedData at fixed offsets with BitConverter,
 * Array.Copy or Encoding.Default. The fault and warning description getters share state through
 * the faultDescriptions and warningDescriptions caches: they fill them on the first successful
 * read and answer later calls from them. Otherwise no call depends on another, so the getters can
 * be called in any order.
 */
using AECommLibrary;
using System;
using System.Linq;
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
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.ConfigFileEditor;

namespace VFP.Devices
{
    partial class Device_7436018_A00 : AEDevice,
        VFP.Forms.Main.IMLPMainControlGroup,
        VFP.Forms.Main.Input.IMLPStateCount,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.IRegulationModeMLP,
        VFP.Forms.Main.Input.ISetpointMLP,
        VFP.Forms.Main.Readout.IPowerReadoutMLP,
        VFP.Forms.Main.Readout.IFrequencyReadoutMLP,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Configuration.IMLPDevice,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMLP,
        VFP.Forms.Configuration.Frequency.ITuningParametersMLP,
        VFP.Forms.Configuration.Frequency.ITuningStartModeMLP,
        VFP.Forms.Configuration.Frequency.IFrequencySkipMLP,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMLPDirection,
        VFP.Forms.Configuration.Frequency.IModelBasedMLP,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersMLP,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelaysMLP,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulseStateDurationControl,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingMLP,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingMLP,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.Limits.IPowerLimitsMinusExternal,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.UserCard.IUserCardConfiguration,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
        VFP.Forms.Technical.PIN.ITemporaryPINEdit,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PIN.IExtendedTemporaryPINEdit,
        VFP.Forms.Technical.PIN.IExtendedPINEdit,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanSmokeDetector2,
        VFP.Forms.Technical.DCSection.IACLine3Phase,
        VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
        VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IUserCardADC,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1,
        VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.DMA.IRegisterEditor32BitMLP,
        VFP.Forms.Technical.DMA.IZynqRegisterSection,
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter,
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
        VFP.Forms.Technical.Thermistor.IAirFlowCFM,
        VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature,
        VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.Logging.IMLPLogging,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.SmithChart.ISmithChartMLP,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Monitor.IMonitorMLP,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLoggingWithStatus,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.DataLogging.ICustomerInternalDataLogging,
        VFP.Forms.SweepLog.ISweepLogWithPSync,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.FastDAQ.IFastDAQThresholdStateTriggersDebug,
        VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug,
        VFP.Forms.FastDAQ.IFastDAQThresholdTriggers,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.FastDAQ.IFastDAQThresholdStateTriggers,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.ConfigFileEditor.IConfigFile
    {
        #region IPerformanceMonitorStatistics
        /// <summary>
        /// get the voltage input to the power estimator 
        /// </summary>
        /// <param name="reflectedQ">the corrected reflected q value</param>
        /// <param name="reflectedI">the corrected reflected i value</param>
        /// <param name="forwardQ">the corrected forward q value</param>
        /// <param name="forwardI">the corrected forward i value</param>
        /// <returns>comm status</returns>
        public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, 
            ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            // The voltage read uses command 182 with selector byte 0x01. The power read below
            // sends the same command with 0x02 and decodes the reply the same way.
            AEBusCmdData dataObj = new AEBusCmdData(182);
            dataObj.WriteByte(0x01);
            // On any nonzero status the method returns immediately and the four ref arguments keep
            // the values the caller passed in. Callers must check the return value before trusting
            // them.
            int status = Comm.Execute(dataObj, true);
            if (status != 0) { return status; }
            // The reply holds four signed 32-bit values packed back to back in host byte order:
            // bytes 0–3 reflected Q, 4–7 reflected I, 8–11 forward Q and 12–15 forward I. At least
            // 16 bytes must arrive for all four reads to succeed.
            reflectedQ = BitConverter.ToInt32(dataObj.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(dataObj.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(dataObj.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(dataObj.ReceivedData, 12);
            return status;
        }

        /// <summary>
        /// get the power estimator results 
        /// </summary>
        /// <param name="reflectedQ">the corrected reflected q value</param>
        /// <param name="reflectedI">the corrected reflected i value</param>
        /// <param name="forwardQ">the corrected forward q value</param>
        /// <param name="forwardI">the corrected forward i value</param>
        /// <returns>comm status</returns>
        public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ,
            ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            // This request matches the voltage request except for selector 0x02. The 16-byte reply
            // is split at offsets 0, 4, 8 and 12 in the same order, so a change to one layout
            // should be checked against the other.
            AEBusCmdData dataObj = new AEBusCmdData(182);
            dataObj.WriteByte(0x02);
            int status = Comm.Execute(dataObj, true);
            if (status != 0) { return status; }
            reflectedQ = BitConverter.ToInt32(dataObj.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(dataObj.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(dataObj.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(dataObj.ReceivedData, 12);
            return status;
        }
        #endregion

        public virtual int GetUserCardOutputLatchData(ref byte data)
        {
            // Both latch readers use command 183 and differ only in the selector byte: 0x00 for
            // the user card latch here and 0x01 for the LED panel latch.
            AEBusCmdData dataObj = new AEBusCmdData(183);
            dataObj.WriteByte(0x00);
            int status = Comm.Execute(dataObj, true);
            if (status != 0) { return status; }
            // Only the first reply byte is used; any further bytes are ignored.
            data = dataObj.ReceivedData[0];
            return status;
        }

        public virtual int GetLEDPanelOutputLatchState(ref byte data)
        {
            AEBusCmdData dataObj = new AEBusCmdData(183);
            // Selector 0x01 picks the LED panel latch. As with the user card read, a failed
            // request leaves the caller's byte unchanged.
            dataObj.WriteByte(0x01);
            int status = Comm.Execute(dataObj, true);
            if (status != 0) { return status; }
            data = dataObj.ReceivedData[0];
            return status;
        }

        #region IEEPROM
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {
            // The EEPROM block request carries three payload bytes in this order: module ID, block
            // offset, then the constant 0x03. Swapping the first two would address a different
            // block.
            AEBusCmdData dataObj = new AEBusCmdData(190);
            dataObj.WriteByte(moduleID);
            dataObj.WriteByte(blockOffset);
            dataObj.WriteByte(0x03);
            int status = Comm.Execute(dataObj, true);
            if (status != 0) { return status; }
            // A new 248-byte array replaces the caller's array, but only after a successful
            // request. On failure, data still refers to whatever the caller passed. The reply must
            // hold at least 248 bytes, because Array.Copy throws when the source is shorter.
            data = new byte[248];
            Array.Copy(dataObj.ReceivedData, data, 248);
            return status;
        }
        #endregion

        #region IMLPDevice
        public virtual int GetLoopControlMode(ref ushort mode)
        {
            // Command 192 with selector 0xC0. The mode is the unsigned 16-bit value in bytes 0–1
            // of the reply.
            AEBusCmdData dataObj = new AEBusCmdData(192);
            dataObj.WriteByte(0xC0);
            int status = Comm.Execute(dataObj, true);
            if (status != 0) { return status; }
            mode = BitConverter.ToUInt16(dataObj.ReceivedData, 0);
            return status;
        }
        #endregion

        #region IUnitInfo
        public virtual int GetBackplaneFirmwareRevisionNumber(ref string revisionNum)
        {
            // Every revision string getter in this group uses command 198 and differs only in the
            // selector byte: 0x01, 0x04, 0x05, 0x06, 0x0F, 0x11 or 0x12. Each one decodes the
            // whole reply as text.
            AEBusCmdData dataObj = new AEBusCmdData(198);
            dataObj.WriteByte(0x01);
            int status = Comm.Execute(dataObj, true);
            if (status != 0) { return status; }
            // Only the first ReceivedDataLength bytes are decoded, so buffer bytes beyond the
            // reply never reach the string. Trim then strips leading and trailing whitespace from
            // the text.
            revisionNum = System.Text.Encoding.Default.GetString(dataObj.ReceivedData, 0,
                dataObj.ReceivedDataLength).Trim();
            return status;
        }

        public virtual int GetBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData dataObj = new AEBusCmdData(198);
            // Selector 0x04 returns the bootloader revision as text, decoded the same way as the
            // backplane revision.
            dataObj.WriteByte(0x04);
            int status = Comm.Execute(dataObj, true);
            if (status != 0) { return status; }
            revisionNum = System.Text.Encoding.Default.GetString(dataObj.ReceivedData, 0, 
                dataObj.ReceivedDataLength).Trim().Trim();
            return status;
        }

        public virtual int GetZynqFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData dataObj = new AEBusCmdData(198);
            // Selector 0x05. A failed request leaves revisionNum as the caller passed it, because
            // the assignment only runs on success.
            dataObj.WriteByte(0x05);
            int status = Comm.Execute(dataObj, true);
            if (status != 0) { return status; }

            revisionNum = System.Text.Encoding.Default.GetString(dataObj.ReceivedData, 0,
                dataObj.ReceivedDataLength).Trim().Trim();
            return status;
        }

        public virtual int GetEtherCATAppRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData dataObj = new AEBusCmdData(198);
            // Selector 0x06 asks for this revision string; the reply length decides the string
            // length.
            dataObj.WriteByte(0x06);
            int status = Comm.Execute(dataObj, true);
            if (status != 0) { return status; }
            revisionNum = System.Text.Encoding.Default.GetString(dataObj.ReceivedData, 0, 
                dataObj.ReceivedDataLength).Trim();
            return status;
        }

        public virtual int GetConfigFileRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData dataObj = new AEBusCmdData(198);
            // Selector 0x0F. The config file revision is decoded as text with Encoding.Default,
            // like the other revision strings.
            dataObj.WriteByte(0x0F);
            int status = Comm.Execute(dataObj, true);
            if (status != 0) { return status; }
            revisionNum = System.Text.Encoding.Default.GetString(dataObj.ReceivedData,
                0, dataObj.ReceivedDataLength).Trim();
            return status;
        }

        public virtual int GetEtherCATConfigRevisionNum(ref string revisionNum)
        {
            AEBusCmdData dataObj = new AEBusCmdData(198);
            // Selector 0x11. This and the 0x12 request below use the same decode path as the other
            // 198 selectors.
            dataObj.WriteByte(0x11);
            int status = Comm.Execute(dataObj, true);
            if (status != 0) { return status; }
            revisionNum = System.Text.Encoding.Default.GetString(dataObj.ReceivedData,
                0, dataObj.ReceivedDataLength).Trim();
            return status;
        }

        public virtual int GetEtherCATESIFileRevisionNum(ref string revisionNum)
        {
            AEBusCmdData dataObj = new AEBusCmdData(198);
            // Selector 0x12. An empty reply yields an empty string after decoding and trimming.
            dataObj.WriteByte(0x12);
            int status = Comm.Execute(dataObj, true);
            if (status != 0) { return status; }
            revisionNum = System.Text.Encoding.Default.GetString(dataObj.ReceivedData,
                0, dataObj.ReceivedDataLength).Trim();
            return status;
        }
        #endregion

        #region IFenneRo
        public virtual int GetArcEventsPerRun(out uint events)
        {
            // An out parameter must be assigned on every path, so events is set to zero before the
            // request. A failed call therefore reports 0 together with the nonzero status, unlike
            // the ref getters, which leave the caller's value alone.
            events = 0;
            // Arc counters and arc settings share command 199, and one selector byte picks the
            // item: 0x01 and 0x02 here, 0x03 through 0x0E in the arc status group below.
            AEBusCmdData data = new AEBusCmdData(199);
            data.WriteByte(0x01);
            int status = Comm.Execute(data, true);
            if (status != 0) { return status; }
            // The per-run event count is the unsigned 32-bit value in bytes 0–3 of the reply.
            events = BitConverter.ToUInt32(data.ReceivedData, 0);
            return status;
        }

        public virtual int GetArcEventsPerSecond(out uint events)
        {
            events = 0;
            AEBusCmdData data = new AEBusCmdData(199);
            // Selector 0x02 returns the per-second count, also decoded as unsigned 32 bits from
            // offset 0.
            data.WriteByte(0x02);
            int status = Comm.Execute(data, true);
            if (status != 0) { return status; }
            events = BitConverter.ToUInt32(data.ReceivedData, 0);
            return status;
        }
        #endregion

        #region IArcStatus
        public virtual int GetArcSuppressionTime(out ushort time)
        {
            // The arc status settings are read as unsigned 16-bit values from bytes 0–1. The event
            // counters at selectors 0x01, 0x02 and 0x0C are read as 32-bit values, so the decode
            // width must match the selector.
            time = 0;
            AEBusCmdData data = new AEBusCmdData(199);
            // Selector 0x03 returns the suppression time as a raw 16-bit count; no scaling is
            // applied.
            data.WriteByte(0x03);
            int status = Comm.Execute(data, true);
            if (status != 0) { return status; }
            time = BitConverter.ToUInt16(data.ReceivedData, 0);
            return status;
        }

        public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData data = new AEBusCmdData(199);
            // Selector 0x04 returns the reflected power detection mode.
            data.WriteByte(0x04);
            int status = Comm.Execute(data, true);
            if (status != 0) { return status; }
            mode = BitConverter.ToUInt16(data.ReceivedData, 0);
            return status;
        }

        public virtual int GetArcExternalInputMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData data = new AEBusCmdData(199);
            // Selector 0x05 returns the external input mode as a raw 16-bit value.
            data.WriteByte(0x05);
            int status = Comm.Execute(data, true);
            if (status != 0) { return status; }
            mode = BitConverter.ToUInt16(data.ReceivedData, 0);
            return status;
        }

        public virtual int GetArcRFPowerLatchState(out ushort state)
        {
            state = 0;
            AEBusCmdData data = new AEBusCmdData(199);
            // Selector 0x06. The latch state is preset to 0 and overwritten only when the request
            // succeeds.
            data.WriteByte(0x06);
            int status = Comm.Execute(data, true);
            if (status != 0) { return status; }
            state = BitConverter.ToUInt16(data.ReceivedData, 0);
            return status;
        }

        public virtual int GetArcOutputSignalControl(out ushort mode)
        {
            mode = 0;
            AEBusCmdData data = new AEBusCmdData(199);
            // Selector 0x07 returns the output signal control mode.
            data.WriteByte(0x07);
            int status = Comm.Execute(data, true);
            if (status != 0) { return status; }
            mode = BitConverter.ToUInt16(data.ReceivedData, 0);
            return status;
        }

        public virtual int GetArcInitialDelayTime(out ushort time)
        {
            time = 0;
            AEBusCmdData data = new AEBusCmdData(199);
            // Selector 0x08 returns the initial delay time as a raw 16-bit count.
            data.WriteByte(0x08);
            int status = Comm.Execute(data, true);
            if (status != 0) { return status; }
            time = BitConverter.ToUInt16(data.ReceivedData, 0);
            return status;
        }

        public virtual int GetArcSetpointDelayTime(out ushort time)
        {
            time = 0;
            AEBusCmdData data = new AEBusCmdData(199);
            // Selector 0x09 returns the setpoint delay time, decoded the same way as the initial
            // delay.
            data.WriteByte(0x09);
            int status = Comm.Execute(data, true);
            if (status != 0) { return status; }
            time = BitConverter.ToUInt16(data.ReceivedData, 0);
            return status;
        }

        public virtual int GetArcNumberOfAttempts(out ushort attempts)
        {
            attempts = 0;
            AEBusCmdData data = new AEBusCmdData(199);
            // Selector 0x0A returns the attempt count.
            data.WriteByte(0x0A);
            int status = Comm.Execute(data, true);
            if (status != 0) { return status; }
            attempts = BitConverter.ToUInt16(data.ReceivedData, 0);
            return status;
        }

        public virtual int GetArcReflectionCoefficientWindow(out ushort window)
        {
            window = 0;
            AEBusCmdData data = new AEBusCmdData(199);
            // Selector 0x0B returns the reflection coefficient window.
            data.WriteByte(0x0B);
            int status = Comm.Execute(data, true);
            if (status != 0) { return status; }
            window = BitConverter.ToUInt16(data.ReceivedData, 0);
            return status;
        }

        public virtual int GetCumulativeArcEvents(out uint events)
        {
            events = 0;
            AEBusCmdData data = new AEBusCmdData(199);
            // Selector 0x0C is a counter. Like the per-run and per-second counts it is read as a
            // 32-bit value; a 16-bit read would truncate counts above 65535.
            data.WriteByte(0x0C);
            int status = Comm.Execute(data, true);
            if (status != 0) { return status; }
            events = BitConverter.ToUInt32(data.ReceivedData, 0);
            return status;
        }

        public virtual int GetArcGammaDetectionMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData data = new AEBusCmdData(199);
            // Selector 0x0D returns the gamma detection mode.
            data.WriteByte(0x0D);
            int status = Comm.Execute(data, true);
            if (status != 0) { return status; }
            mode = BitConverter.ToUInt16(data.ReceivedData, 0);
            return status;
        }

        public virtual int GetArcReflectedPowerThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData data = new AEBusCmdData(199);
            // Selector 0x0E returns the reflected power threshold as a raw 16-bit value.
            data.WriteByte(0x0E);
            int status = Comm.Execute(data, true);
            if (status != 0) { return status; }
            threshold = BitConverter.ToUInt16(data.ReceivedData, 0);
            return status;
        }
        #endregion

        #region INetwork
        public virtual int GetIPAddress(ref byte[] address)
        {
            // Network settings use command 204, and one selector byte picks the item.
            AEBusCmdData dataObject = new AEBusCmdData(204);
            dataObject.WriteByte(0x00);
            // The 4-byte result array is allocated before the request. Even when the request
            // fails, the caller gets a fresh zero-filled array rather than its old contents.
            address = new byte[4];
            int status = Comm.Execute(dataObject, true);
            if (status != 0) { return status; }
            // Exactly four bytes are copied in received order, with reply byte 0 landing in
            // address[0].
            Array.Copy(dataObject.ReceivedData, address, 4);
            return status;
        }

        public virtual int GetDefaultGateway(ref byte[] address)
        {
            AEBusCmdData dataObject = new AEBusCmdData(204);
            // Selector 0x01 returns the gateway with the same 4-byte allocate-then-copy handling
            // as the IP address.
            dataObject.WriteByte(0x01);
            address = new byte[4];
            int status = Comm.Execute(dataObject, true);
            if (status != 0) { return status; }
            Array.Copy(dataObject.ReceivedData, address, 4);
            return status;
        }

        public virtual int GetSubnetMask(ref byte[] address)
        {
            AEBusCmdData dataObject = new AEBusCmdData(204);
            // Selector 0x02 returns the subnet mask, also four bytes.
            dataObject.WriteByte(0x02);
            address = new byte[4];
            int status = Comm.Execute(dataObject, true);
            if (status != 0) { return status; }
            Array.Copy(dataObject.ReceivedData, address, 4);
            return status;
        }

        public virtual int GetMACID(ref byte[] macID)
        {
            AEBusCmdData dataObject = new AEBusCmdData(204);
            dataObject.WriteByte(0x03);
            // A MAC ID is six bytes, so both the new array and the copy length are 6 rather than
            // 4.
            macID = new byte[6];
            int status = Comm.Execute(dataObject, true);
            if (status != 0) { return status; }
            Array.Copy(dataObject.ReceivedData, macID, 6);
            return status;
        }

        public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, 
            ref bool linkDown, ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
        {
            AEBusCmdData dataObject = new AEBusCmdData(204);
            dataObject.WriteByte(0x04);
            int status = Comm.Execute(dataObject, true);
            if (status != 0) { return status; }
            // The whole PHY status is packed into the first reply byte. Bits 0x01 to 0x08 are
            // independent flags, bits 0x10 and 0x20 form a speed code, and bit 0x40 gives the
            // duplex mode.
            byte data = dataObject.ReceivedData[0];

            readFail = ((data & 0x01) == 0x01);
            autoNegotiateFail = ((data & 0x02) == 0x02);
            linkDown = ((data & 0x04) == 0x04);
            remoteFault = ((data & 0x08) == 0x08);

            // Masking with 0x30 keeps the two speed bits. For example, a status byte of 0x54 gives
            // 0x54 & 0x30 = 0x10, so linkSpeed is 100, linkDown is true (0x04 set) and fullDuplex
            // is true (0x40 set).
            byte speed = (byte)(data & 0x30);
            // Code 0x00 means 10, 0x10 means 100 and 0x20 means 1000. The code 0x30 matches no
            // branch, so in that case linkSpeed keeps whatever the caller passed in.
            if (speed == 0x10) { linkSpeed = 100; }
            else if (speed == 0x00) { linkSpeed = 10; }
            else if (speed == 0x20) { linkSpeed = 1000; }

            // Bit 0x80 is not read by this method.
            fullDuplex = ((data & 0x40) == 0x40);

            return status;
        }

        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            AEBusCmdData dataObject = new AEBusCmdData(204);
            dataObject.WriteByte(0x08);
            // enabled is preset to false, so a failed request reports false.
            // BitConverter.ToBoolean treats any nonzero first byte as true.
            enabled = false;
            int status = Comm.Execute(dataObject, true);
            if (status != 0) { return status; }
            enabled = System.BitConverter.ToBoolean(dataObject.ReceivedData, 0);
            return status;
        }
        #endregion

        #region IFaultsWarnings
        public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            // Cached descriptions are returned with status 0 and no bus traffic, so repeated
            // lookups of the same fault code cost one request in total.
            if (faultDescriptions.Keys.Contains<ushort>(faultCode))
            {
                faultDescription = faultDescriptions[faultCode];
                return 0;
            }
            // An uncached fault code is fetched with command 204, selector 0x5C, kind byte 0x01
            // for faults, then the 16-bit code. The warning lookup differs only in its kind byte,
            // 0x02.
            AEBusCmdData dataObject = new AEBusCmdData(204);
            dataObject.WriteByte(0x5C);
            dataObject.WriteByte(0x01);
            dataObject.WriteUShort(faultCode);
            int status = Comm.Execute(dataObject, true);
            if (status != 0) { return status; }
            faultDescription = System.Text.Encoding.Default.GetString(dataObject.ReceivedData,
                0, dataObject.ReceivedDataLength).Trim();
            // The description is stored only after a successful read. Failed lookups are not
            // cached and are retried on the next call, while a cached text stays in place until
            // the dictionary itself is changed.
            faultDescriptions[faultCode] = faultDescription;
            return status;
        }

        public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            // Warnings use their own cache, separate from the fault cache, so a code number shared
            // by a fault and a warning keeps two distinct descriptions.
            if (warningDescriptions.Keys.Contains<ushort>(warningCode))
            {
                warningDescription = warningDescriptions[warningCode];
                return 0;
            }
            AEBusCmdData dataObject = new AEBusCmdData(204);
            dataObject.WriteByte(0x5C);
            // Kind byte 0x02 selects the warning table; the rest of the request matches the fault
            // lookup.
            dataObject.WriteByte(0x02);
            dataObject.WriteUShort(warningCode);
            int status = Comm.Execute(dataObject, true);
            if (status != 0) { return status; }
            warningDescription = System.Text.Encoding.Default.GetString(dataObject.ReceivedData,
                0, dataObject.ReceivedDataLength).Trim();
            // As with faults, only a successful read adds an entry to the warning cache.
            warningDescriptions[warningCode] = warningDescription;
            return status;
        }
        #endregion

        public virtual int GetDomainName(ref string domainName)
        {
            AEBusCmdData dataObject = new AEBusCmdData(204);
            // Selector 0xC8 returns the domain name as text, decoded over ReceivedDataLength bytes
            // and trimmed.
            dataObject.WriteByte(0xC8);
            int status = Comm.Execute(dataObject, true);
            if (status != 0) { return status; }
            domainName = System.Text.Encoding.Default.GetString(dataObject.ReceivedData,
                0, dataObject.ReceivedDataLength).Trim();
            return status;
        }

        public virtual int GetDNSIPAddress(ref byte[] address)
        {
            AEBusCmdData dataObject = new AEBusCmdData(204);
            dataObject.WriteByte(0xCA);
            // The DNS address gets the same pre-allocated 4-byte array as the IP address, so a
            // failure yields all zeros.
            address = new byte[4];
            int status = Comm.Execute(dataObject, true);
            if (status != 0) { return status; }
            Array.Copy(dataObject.ReceivedData, address, 4);
            return status;
        }

        public virtual int GetDNSConfiguration(ref ushort dnsConfig)
        {
            AEBusCmdData dataObject = new AEBusCmdData(204);
            dataObject.WriteByte(0xCB);
            int status = Comm.Execute(dataObject, true);
            if (status != 0) { return status; }
            // The DNS configuration is returned as the raw unsigned 16-bit value in bytes 0–1; no
            // bits are split out here.
            dnsConfig = BitConverter.ToUInt16(dataObject.ReceivedData, 0);
            return status;
        }

        #region IPerformanceMonitorStatistics
        /// <summary>
        /// get the performance monitor statistics
        /// </summary>
        /// <param name="statistics">the process stats</param>
        /// <returns>comm status</returns>
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
            // Command 207 picks its function through the SubCommand property rather than a payload
            // selector byte. SubCommand 4 sends a single 16-bit parameter of 0x01.
            AEBusCmdData dataObj = new AEBusCmdData(207);
            dataObj.SubCommand = 4;
            dataObj.WriteUShort(0x01);
            int status = Comm.Execute(dataObj, true);
            if (status != 0) { return status; }
            // The array is replaced only when it is too small for the reply. For example, a
            // 40-byte reply needs 10 entries; if the caller passes a 16-entry array it is kept,
            // and entries 10 to 15 retain their previous values.
            if (statistics.Length < (dataObj.ReceivedDataLength / 4))
            {
                statistics = new uint[(dataObj.ReceivedDataLength / 4)];
            }
            // The loop walks the reply four bytes at a time, and i/4 maps byte offsets 0, 4, 8 to
            // array slots 0, 1, 2.
            for (int i = 0; i < dataObj.ReceivedDataLength; i += 4)
            {
                statistics[i/4] = BitConverter.ToUInt32(dataObj.ReceivedData, i);
            }
            return status;
        }
        #endregion

        #region IThermistorDCRFColdplateHeatedAmbient
        /// <summary>
        /// for reading memory addresses during engineering testing
        /// </summary>
        /// <param name="address">the memory address</param>
        /// <param name="offset">the offset in the memory address</param>
        /// <param name="value">the unsigned int16 value</param>
        /// <returns>comm status</returns>
        public virtual int GetMemoryAddressValue(UInt32 address, ushort offset, ref UInt16 value)
        {
            AEBusCmdData dataObj = new AEBusCmdData(207);
            // SubCommand 5 takes a 14-byte payload in fixed order: a 16-bit state (0 in this
            // overload), a 32-bit zero, the 32-bit address, the 16-bit offset, then a 16-bit zero.
            dataObj.SubCommand = 5;
            dataObj.WriteUShort(0x00);
            dataObj.WriteUInt(0x00);
            dataObj.WriteUInt(address);
            dataObj.WriteUShort(offset);
            dataObj.WriteUShort(0x00);
            int status = Comm.Execute(dataObj, true);
            if (status != 0) { return status; }
            // This overload reads only the first two reply bytes as an unsigned 16-bit value.
            value = BitConverter.ToUInt16(dataObj.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// for reading memory addresses during engineering testing
        /// </summary>
        /// <param name="address">the memory address</param>
        /// <param name="offset">the offset in the memory address</param>
        /// <param name="value">the unsigned int32 value</param>
        /// <returns>comm status</returns>
        public virtual int GetMemoryAddressValue(UInt32 address, ushort offset, ref uint value)
        {
            // The request is byte-for-byte the same as the 16-bit overload. Only the decode
            // differs, and C# picks the overload from the type of the ref argument.
            AEBusCmdData dataObj = new AEBusCmdData(207);
            dataObj.SubCommand = 5;
            dataObj.WriteUShort(0x00);
            dataObj.WriteUInt(0x00);
            dataObj.WriteUInt(address);
            dataObj.WriteUShort(offset);
            dataObj.WriteUShort(0x00);
            int status = Comm.Execute(dataObj, true);
            if (status != 0) { return status; }
            value = BitConverter.ToUInt32(dataObj.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// for reading memory addresses during engineering testing
        /// </summary>
        /// <param name="state">the state to read</param>
        /// <param name="address">the memory address</param>
        /// <param name="offset">the offset in the memory address</param>
        /// <param name="value">the unsigned int32 value</param>
        /// <returns>comm status</returns>
        public virtual int GetMemoryAddressValue(UInt16 state, UInt32 address, ushort offset, ref uint value)
        {
            AEBusCmdData dataObj = new AEBusCmdData(207);
            // This overload puts the caller's state in the first payload field where the other two
            // send 0, then decodes 32 bits like the previous one.
            dataObj.SubCommand = 5;
            dataObj.WriteUShort(state);
            dataObj.WriteUInt(0x00);
            dataObj.WriteUInt(address);
            dataObj.WriteUShort(offset);
            dataObj.WriteUShort(0x00);
            int status = Comm.Execute(dataObj, true);
            if (status != 0) { return status; }
            value = BitConverter.ToUInt32(dataObj.ReceivedData, 0);
            return status;
        }
        #endregion

        public virtual int GetAirFlow(UInt16 Inverter, ref float airFlow)
        {
            AEBusCmdData dataObj = new AEBusCmdData(207);
            // SubCommand 8 takes the inverter number as a 16-bit parameter.
            dataObj.SubCommand = 8;
            dataObj.WriteUShort(Inverter);
            int status = Comm.Execute(dataObj, true);
            if (status != 0) { return status; }
            // The raw unsigned 16-bit value converts implicitly to float, so the result is always
            // a whole number. For example, a raw 250 becomes 250.0f.
            airFlow = BitConverter.ToUInt16(dataObj.ReceivedData, 0);
            return status;
        }

        #region IACLine3Phase
        public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
        {
            AEBusCmdData dataObj = new AEBusCmdData(207);
            // SubCommand 9 with parameter 0 returns three unsigned 16-bit voltages at offsets 0, 2
            // and 4, so the reply needs at least six bytes.
            dataObj.SubCommand = 9;
            dataObj.WriteUShort(0x0);
            int status = Comm.Execute(dataObj, true);
            if (status != 0) { return status; }
            phase1 = BitConverter.ToUInt16(dataObj.ReceivedData, 0);
            phase2 = BitConverter.ToUInt16(dataObj.ReceivedData, 2);
            phase3 = BitConverter.ToUInt16(dataObj.ReceivedData, 4);
            return status;
        }
        #endregion

        #region IUserCardLowScale
        public virtual int GetUserCardSetpointInputGainOffset(UInt16 source, ref short gain, ref short offset)
        {
            AEBusCmdData dataObj = new AEBusCmdData(207);
            // The user card gain and offset readers use SubCommands 12, 13, 14, 15 and 17. Each
            // sends the source as a 16-bit parameter and reads a signed 16-bit gain from bytes 0–1
            // and a signed offset from bytes 2–3.
            dataObj.SubCommand = 12;
            dataObj.WriteUShort(source);
            int status = Comm.Execute(dataObj, true);
            if (status != 0) { return status; }
            // Both values are signed, so a raw 0xFFFF decodes as -1, not 65535.
            gain = BitConverter.ToInt16(dataObj.ReceivedData, 0);
            offset = BitConverter.ToInt16(dataObj.ReceivedData, 2);
            return status;
        }

        public virtual int GetUserCardForwardPowerGainOffset(UInt16 source, ref short gain, ref short offset)
        {
            AEBusCmdData dataObj = new AEBusCmdData(207);
            // SubCommand 13 is the forward power pair; the decode matches the setpoint pair.
            dataObj.SubCommand = 13;
            dataObj.WriteUShort(source);
            int status = Comm.Execute(dataObj, true);
            if (status != 0) { return status; }
            gain = BitConverter.ToInt16(dataObj.ReceivedData, 0);
            offset = BitConverter.ToInt16(dataObj.ReceivedData, 2);
            return status;
        }

        public virtual int GetUserCardReflectedPowerGainOffset(UInt16 source, ref short gain, ref short offset)
        {
            AEBusCmdData dataObj = new AEBusCmdData(207);
            // SubCommand 14 is the reflected power pair.
            dataObj.SubCommand = 14;
            dataObj.WriteUShort(source);
            int status = Comm.Execute(dataObj, true);
            if (status != 0) { return status; }
            gain = BitConverter.ToInt16(dataObj.ReceivedData, 0);
            offset = BitConverter.ToInt16(dataObj.ReceivedData, 2);
            return status;
        }

        public virtual int GetUserCardDeliveredPowerGainOffset(UInt16 source, ref short gain, ref short offset)
        {
            AEBusCmdData dataObj = new AEBusCmdData(207);
            // SubCommand 15 is the delivered power pair.
            dataObj.SubCommand = 15;
            dataObj.WriteUShort(source);
            int status = Comm.Execute(dataObj, true);
            if (status != 0) { return status; }
            gain = BitConverter.ToInt16(dataObj.ReceivedData, 0);
            offset = BitConverter.ToInt16(dataObj.ReceivedData, 2);
            return status;
        }

        public virtual int GetUserCardDCBiasInputGainOffset(UInt16 source, ref short gain, ref short offset)
        {
            AEBusCmdData dataObj = new AEBusCmdData(207);
            // This reader uses SubCommand 17; the request and decode otherwise match the other
            // gain and offset readers.
            dataObj.SubCommand = 17;
            dataObj.WriteUShort(source);
            int status = Comm.Execute(dataObj, true);
            if (status != 0) { return status; }
            gain = BitConverter.ToInt16(dataObj.ReceivedData, 0);
            offset = BitConverter.ToInt16(dataObj.ReceivedData, 2);
            return status;
        }
        #endregion

        #region IDataLogging
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData dataObj = new AEBusCmdData(207);
            // SubCommand 21 takes two payload bytes. The first is 0x00 for internal logging or
            // 0x01 for communication logging; the second is 0x00 for the enabled flag or 0x03 for
            // the memory mode.
            dataObj.SubCommand = 21;
            dataObj.WriteByte(0x00);
            dataObj.WriteByte(0x00);
            int status = Comm.Execute(dataObj, true);
            if (status != 0) { return status; }
            // ToBoolean reads only byte 0 and returns true for any nonzero value.
            enabled = BitConverter.ToBoolean(dataObj.ReceivedData, 0);
            return status;
        }

        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData dataObj = new AEBusCmdData(207);
            dataObj.SubCommand = 21;
            // First byte 0x01 switches the query to communication logging; the second byte 0x00
            // still asks for the enabled flag.
            dataObj.WriteByte(0x01);
            dataObj.WriteByte(0x00);
            int status = Comm.Execute(dataObj, true);
            if (status != 0) { return status; }
            enabled = BitConverter.ToBoolean(dataObj.ReceivedData, 0);
            return status;
        }

        public virtual int GetInternalLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData dataObj = new AEBusCmdData(207);
            dataObj.SubCommand = 21;
            dataObj.WriteByte(0x00);
            // This request keeps first byte 0x00 like the internal enabled query, but second byte
            // 0x03 asks for the memory mode.
            dataObj.WriteByte(0x03);
            int status = Comm.Execute(dataObj, true);
            if (status != 0) { return status; }
            // The memory mode is decoded as an unsigned 32-bit value from bytes 0–3, wider than
            // the one-byte flags read with the same SubCommand.
            mode = BitConverter.ToUInt32(dataObj.ReceivedData, 0);
            return status;
        }
        #endregion
    }
}
