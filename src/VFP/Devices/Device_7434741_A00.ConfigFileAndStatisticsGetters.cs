/*
 * Runs read-only queries against the device and turns the raw replies into values for the forms.
 * Each getter builds an AEBusCmdData from a command byte, often 0xCF plus a SubCommand and a
 * 2-byte parameter. It runs the request through Comm.Execute, which fills ReceivedData on that
 * same object, and on a zero status decodes fixed byte offsets into the caller's ref or out
 * parameters. A nonzero status goes straight back to the caller. Three reads are paged: the device
 * echoes the start value and sends the next one back, as with the config file bytes, the config
 * error log and the fault statistics. GetSnapshot also refreshes the shared RegulationMode and
 * State0RegulationMode fields, and its reply layout depends on AppStatus.VFP_MODE.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AECommLibrary;
using System.Windows.Forms;
using VFP.Forms.Configuration.RTC;
using VFP.Lib;

namespace VFP.Devices
{
    // token=class name: Basic
    internal partial class Device_7434741_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelDecoupledMinMaxPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.ISweepAutoFrequency, VFP.Forms.Configuration.Frequency.IFrequencySkip, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaxTimeMLP, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.ITuningDelayEvent, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSecondState, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersOutputDelaysFormat2, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.ConfigFile.IDeviceConfig, VFP.Forms.Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDutyDefault, VFP.Forms.Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDuty, VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.Recipe.IRecipeOperation, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.UserCard.IUserCardConfiguration, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer, VFP.Forms.Configuration.AutoStability.IAutoStabilityExtended, VFP.Forms.Configuration.AutoStability.IAutoStability, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.ITemporaryPINEdit, VFP.Forms.Technical.PIN.IExtendedTemporaryPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanSmokeDetector2, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration, VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1, VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Configuration.ControlLoopGain.IControlLoopGainZenteno, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombiner, VFP.Forms.Technical.Thermistor.IAirFlowCFM, VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature, VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInputUnsignedGain, VFP.Forms.Technical.UserCard.IUserCardDCBiasInputUnsignedGain, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.Logging.ILogging, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.Monitor.IMonitor, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLoggingWithStatus, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.DataLogging.ICustomerInternalDataLogging, VFP.Forms.SweepLog.ISweepLogWithPSync, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug, VFP.Forms.FastDAQ.IFastDAQThresholdTriggers, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.ConfigFileEditor.IConfigFile, VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton
    {
        // function: GetActualMeasurementDelayTime() FuncIndex=194 ManTest=All
        /// <summary>
        /// Gets the actual value of the pulsing delay in microseconds
        /// </summary>
        /// <returns>Returns the status.</returns>
        public virtual int GetActualMeasurementDelayTime(ref uint delay)
        {
            // Command 0xCF carries a sub-command byte, and most getters in this file share it,
            // differing only in SubCommand and in the 2-byte parameter written after it.
            AEBusCmdData request = new AEBusCmdData((byte)0xCF);
            request.SubCommand = 0x34;
            // This query takes no caller input, so a zero fills the 2-byte parameter slot.
            request.WriteUShort(0); 

            // A nonzero status is returned before delay is touched, so the caller's value survives
            // a failed exchange.
            int status = Comm.Execute(request, true);
            if (status != 0) { return status; }
            // The first four reply bytes are read as an unsigned 32-bit value in the host's byte
            // order, as BitConverter reads it; bytes 10 27 00 00 on a little-endian host give
            // 10000.
            delay = System.BitConverter.ToUInt32(request.ReceivedData, 0);

            return status;
        }



        // function: GetDCPower() FuncIndex=208 ManTest=All
        /// <summary>
        /// Gets the DC power
        /// </summary>
        /// <returns>Returns the status.</returns>
        public virtual int GetDCPower(ref ushort power)
        {
            AEBusCmdData request = new AEBusCmdData((byte)0xCF);
            // Sub-command 0x44 with a zero parameter; only the reply's first 16-bit word is used.
            request.SubCommand = 0x44;
            request.WriteUShort(0);

            int status = Comm.Execute(request, true);
            if (status != 0) { return status; }

            // Bytes 0 and 1 become power; any further reply bytes are ignored.
            power = System.BitConverter.ToUInt16(request.ReceivedData, 0);

            return status;
        }



        // function: GetFastDAQDebugMode() FuncIndex=247 ManTest=All
        /// <summary>
        /// Gets mode of fastdaq.
        /// </summary>
        public virtual int GetFastDAQDebugMode(ref ushort mode)
        {
            AEBusCmdData request = new AEBusCmdData((byte)0xCF);
            // Sub-command 0x4E is the same one GetFastDAQDebugChannelVariable uses, so with
            // parameter 0 this request is the same as that method's request for channel 0.
            request.SubCommand = 0x4E;

            request.WriteUShort(0);

            int status = Comm.Execute(request, true);
            if (status != 0) { return status; }

            // The mode is the first 16-bit word of the reply.
            mode = System.BitConverter.ToUInt16(request.ReceivedData, 0);

            return status;
        }



        // function: GetFastDAQDebugChannelVariable() FuncIndex=248 ManTest=All
        /// <summary>
        /// Gets the variable of a fastdaq channel.
        /// </summary>
        public virtual int GetFastDAQDebugChannelVariable(ushort channel, ref ushort variable)
        {
            AEBusCmdData request = new AEBusCmdData((byte)0xCF);
            request.SubCommand = 0x4E;

            // The channel number goes in the parameter slot where GetFastDAQDebugMode sends 0.
            request.WriteUShort(channel);

            int status = Comm.Execute(request, true);
            if (status != 0) { return status; }

            // The channel's variable is read from reply offset 0, the same place
            // GetFastDAQDebugMode reads its mode.
            variable = System.BitConverter.ToUInt16(request.ReceivedData, 0);

            return status;
        }



        // function: GetConfigErrorLog() FuncIndex=265 ManTest=All
        /// <summary>
        /// Host sends a 2-byte start entry number for the response.
        /// Response sends a 2 byte start entry number which is supplied by Host, a 2-byte next entry number and the error log.
        /// </summary>
        /// <param name="startEntry">starting index</param>
        /// <param name="nextEntry">next indexnumber</param>
        public virtual int GetConfigErrorLog(ref List<String> entries, ref ushort startEntry, ref ushort nextEntry)
        {
            // Sub-command 0xE1 reads the error log one block at a time, starting at the caller's
            // startEntry.
            AEBusCmdData request = new AEBusCmdData((byte) 0xCF);
            request.SubCommand = 0xE1;

            request.WriteUShort(startEntry);
            // On failure the method returns before entries is cleared, so the caller's list and
            // both entry numbers keep their old contents.
            int status = Comm.Execute(request, true);
            if (status != 0) { return status; }

            // startEntry is overwritten with the value the device sends at offset 0, and nextEntry
            // comes from offset 4; bytes 2 and 3 are not read.
            startEntry = System.BitConverter.ToUInt16(request.ReceivedData, 0);
            nextEntry = System.BitConverter.ToUInt16(request.ReceivedData, 4);

            entries.Clear();
            // The log text runs from offset 6 to ReceivedDataLength and is decoded with
            // Encoding.Default, so the characters depend on the runtime's default encoding.
            string str = Encoding.Default.GetString(request.ReceivedData, 6, request.ReceivedDataLength - 6);
             
            int nextIndex = 0; 
            // Each pass cuts one entry off the front of str: the text before the first ':' if one
            // exists, otherwise the text before the first '.', trimmed of surrounding whitespace.
            while (true)
            {
                nextIndex = str.IndexOf(':');
                // A separator at index 0 counts as not found, so remaining text that starts with
                // ':' or '.' ends the parse and everything after it is dropped.
                if ( nextIndex > 0 )
                {
                    // Example: "E1: E2. " gives "E1" at the colon and leaves " E2. ". With no
                    // colon left, the period gives "E2", and the remaining " " ends the loop.
                    entries.Add(str.Substring(0, nextIndex).Trim());
                    str = str.Substring(nextIndex + 1);
                    continue;
                } 
                else
                {
                    // The period is searched for only once no colon remains anywhere in str, so
                    // "a.b:c." yields "a.b" first and then "c".
                    nextIndex = str.IndexOf('.');
                    if (nextIndex > 0)
                    {
                        entries.Add(str.Substring(0, nextIndex).Trim());
                        str = str.Substring(nextIndex + 1);
                        continue;
                    }    
                }

                // Trailing text with neither separator is not added as an entry.
                break;
            } 

            return status;
        }



        // function: GetConfigFileData() FuncIndex=268 ManTest=All
        /// <summary>
        /// Requests a configuration file data
        /// </summary>
        public virtual int GetConfigFileData(ref byte[] data, ref ushort startByte, ref ushort pageLength, ref ushort nextByte)
        {
            // The caller's buffer is replaced with a new 248-byte array only when it is shorter
            // than 248 bytes; a longer buffer is kept and written into.
            if (data.Length < 248)
            {
                data = new byte[248];
            }

            AEBusCmdData request = new AEBusCmdData((byte)0xCF);
            request.SubCommand = 0xE4;
            // startByte tells the device which byte offset of the config file to return a page
            // from.
            request.WriteUShort(startByte);

            int status = Comm.Execute(request, true);
            if (status != 0) { return status; }

            // A reply shorter than the 6-byte header returns -1 and leaves data's contents and all
            // three ref values unchanged.
            if (request.ReceivedDataLength < 6) { return -1; }

            // The header is three 16-bit words: the start offset at 0, the page length at 2 and
            // the device's next-byte value at 4.
            startByte = System.BitConverter.ToUInt16(request.ReceivedData, 0);
            pageLength = System.BitConverter.ToUInt16(request.ReceivedData, 2);
            nextByte = System.BitConverter.ToUInt16(request.ReceivedData, 4);
            // Everything after the header goes to the start of data, with the count taken from
            // ReceivedDataLength rather than pageLength; a 106-byte reply copies 100 bytes into
            // data[0..99], and later bytes of data keep earlier contents.
            Array.Copy(request.ReceivedData, 6, data, 0, request.ReceivedDataLength - 6);

            return status;
        }



        // function: GetConfigFileLength() FuncIndex=269 ManTest=All
        /// <summary>
        /// Requests the length of the config file data
        /// </summary>
        public virtual int GetConfigFileLength(ref uint length)
        {
            AEBusCmdData request = new AEBusCmdData((byte)0xCF);
            // Sub-command 0xE5 returns the length as one 32-bit value, unlike the 16-bit words in
            // the paged read's header.
            request.SubCommand = 0xE5;
            request.WriteUShort(0);

            int status = Comm.Execute(request, true);
            if (status != 0) { return status; }

            // The length is the first four reply bytes in host byte order.
            length = System.BitConverter.ToUInt32(request.ReceivedData, 0);

            return status;
        }



        // function: GetConfigEraseStatus() FuncIndex=270 ManTest=All
        /// <summary>
        /// Requests the erase status of the config file data
        /// </summary>
        public virtual int GetConfigEraseStatus(ref ushort status)
        {
            AEBusCmdData request = new AEBusCmdData((byte)0xCF);
            // Sub-command 0xE6 with a zero parameter.
            request.SubCommand = 0xE6;
            request.WriteUShort(0);

            // The local is named resp_status because the ref parameter already uses status: the
            // return value is the exchange result, while the ref parameter receives the device's
            // erase status word.
            int resp_status = Comm.Execute(request, true);
            if (resp_status != 0) { return resp_status; }

            status = System.BitConverter.ToUInt16(request.ReceivedData, 0);
            return resp_status;
        }



        // function: GetCalibrationMode() FuncIndex=286 ManTest=Manufacturing
        public virtual int GetCalibrationMode(ref ushort mode)
        {
            // Sub-command 0xF9 with a zero parameter; the mode is the reply's first 16-bit word,
            // and mode is untouched when the exchange fails.
            AEBusCmdData request = new AEBusCmdData((byte)0xCF);
            request.SubCommand = 0xF9;
            request.WriteUShort(0);

            int status = Comm.Execute(request, true);
            if (status != 0) { return status; }

            mode = System.BitConverter.ToUInt16(request.ReceivedData, 0);
            return status;
        }



        // function: GetMeasurementCorrectionFactors() FuncIndex=287 ManTest=Manufacturing
        /// <summary>
        /// Gets the K Measurement Correction Factor from the FPGA.
        /// </summary>
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref short realK11, ref short realK12, ref short realK21, ref short realK22,
            ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22)
        {
            // Command 0xD0 has no sub-command; the payload is just the source byte followed by the
            // matrix byte.
            AEBusCmdData request = new AEBusCmdData((byte)0xD0);
            request.WriteByte(source);
            request.WriteByte(matrix);

            int status = Comm.Execute(request, true);
            if (status != 0) { return status; }
            // The reply holds eight signed 16-bit values at 2-byte steps: the four real
            // coefficients K11, K12, K21, K22 at offsets 0 to 6, then the four reactive ones in
            // the same order at 8 to 14.
            realK11 = System.BitConverter.ToInt16(request.ReceivedData, 0);
            realK12 = System.BitConverter.ToInt16(request.ReceivedData, 2);
            realK21 = System.BitConverter.ToInt16(request.ReceivedData, 4);
            realK22 = System.BitConverter.ToInt16(request.ReceivedData, 6);
            reacK11 = System.BitConverter.ToInt16(request.ReceivedData, 8);
            reacK12 = System.BitConverter.ToInt16(request.ReceivedData, 10);
            reacK21 = System.BitConverter.ToInt16(request.ReceivedData, 12);
            reacK22 = System.BitConverter.ToInt16(request.ReceivedData, 14);
           
            return status;
        }



        // function: GetSerialPortParameters() FuncIndex=300 ManTest=Manufacturing
        /// <summary>
        /// Gets ALL serial port parameters
        /// </summary>
        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {
            // Out parameters must be assigned on every path, so they are zeroed first; after a
            // failed exchange the caller receives zeros rather than device values.
            address = 0;
            rate = 0;
            serialInterface = 0;

            // Command 0xD4 with the port number as its one-byte payload.
            AEBusCmdData request = new AEBusCmdData((byte)0xD4);
            request.WriteByte(serialPort);

            int status = Comm.Execute(request, true);
            if (status != 0) { return status; }

            // The reply is three single bytes in a fixed order: address, rate, interface.
            address = request.ReceivedData[0];
            rate = request.ReceivedData[1];
            serialInterface = request.ReceivedData[2];

            return status;
        }



        // function: GetMaskedFaultCodeList() FuncIndex=308 ManTest=Manufacturing
        /// <summary>
        /// Gets a list of all masked fault codes
        /// </summary>
        public virtual int GetMaskedFaultCodeList(ref List<UInt16> faultList)
        {
            // The list is cleared before the request, so a failed exchange leaves the caller with
            // an empty list rather than the previous codes.
            faultList.Clear();

            AEBusCmdData request = new AEBusCmdData((byte)0xD6);
            // Command 0xD6 with a single zero byte as payload.
            request.WriteByte((byte)0);
            int status = Comm.Execute(request, true);
            if (status != 0) { return status; }

            // Codes are 16-bit words at even offsets. The bound ReceivedDataLength - 1 makes sure
            // both bytes of each word exist, so a 5-byte reply yields two codes, from offsets 0
            // and 2, and its odd last byte is skipped.
            for (int i = 0; i < (request.ReceivedDataLength - 1); i += 2) { faultList.Add(System.BitConverter.ToUInt16(request.ReceivedData, i)); }

            return status;
        }



        // function: GetTime() FuncIndex=311 ManTest=Manufacturing
        /// <summary>
        /// Send a read command to read the real time clock.
        /// </summary>
        public virtual int GetTime(out RTC Time)
        {
            // Time is created before the request because an out parameter must be assigned on
            // every path; after a failure the caller gets a default RTC.
            Time = new RTC();

            // Command 0xD7 is sent with no payload.
            AEBusCmdData request = new AEBusCmdData((byte)0xD7);
            int status = Comm.Execute(request, true);
            if (status != 0) { return (status); }

            // Seven single-byte fields follow in order: seconds, minutes, hours, day of week, day,
            // month, year. They are copied as raw bytes with no conversion or range check.
            Time.Seconds = request.ReceivedData[0];
            Time.Minutes = request.ReceivedData[1];
            Time.Hours = request.ReceivedData[2];
            Time.DayOfWeek = request.ReceivedData[3];
            Time.Day = request.ReceivedData[4];
            Time.Month = request.ReceivedData[5];
            Time.Year = request.ReceivedData[6];

            return (status);
        }



        // function: GetSnapshot() FuncIndex=316 ManTest=All 
        /// <summary>
        /// Get all variables sent on the sig_dnload even while the firmware is updating
        /// </summary>
        /// <param name="snapshotValues">A list of all the snapshot variable. Each entry in the list contains a byte array associated to a variable name</param>
        /// <returns>A return value of 0 means success, while a non zero value indicates a failure to read all of the variables.</returns> 
        /// <remarks>
        ///	Forward Power: 2 bytes
        ///	Reflected Power: 2 bytes
        ///	Delivered Power: 2 bytes
        ///	Setpoint: 2 bytes
        ///	Real Impedance: 4 bytes
        ///	Imaginary Impedance: 4 bytes
        ///	Frequency: 4 bytes
        ///	Regulation Mode: 2 bytes
        ///	State 0 Forward Power: 2 bytes
        ///	State 0 Reflected Power: 2 bytes
        ///	State 0 Delivered Power: 2 bytes
        ///	State 0 Setpoint: 2 bytes
        ///	State 0 Real Impedance: 4 bytes
        ///	State 0 Imaginary Impedance: 4 bytes
        ///	State 0 Frequency: 4 bytes
        ///	State 0 Regulation Mode: 2 bytes
        ///	Process Status: 4 bytes
        ///  Output On: 1 byte, part of process status
        ///	Control Loop Status: 2 bytes
        ///  Control Mode: 1 byte
        ///	Full: full result of the command.  Used to extract other variables
        /// </remarks>
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            // The reply layout depends on AppStatus.VFP_MODE: the AE branch uses command 0xDE and
            // the other branch uses 0xDB with payload 0x7, with the same variables at different
            // offsets.
            AEBusCmdData request;
            int status;
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                request = new AEBusCmdData((byte)0xDE);
                status = Comm.Execute(request, true);
                if (status != 0) { return status; }

                // Each entry gets a fresh array; the dictionary indexer adds the key or replaces
                // its value, so a reused dictionary is overwritten key by key.
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(request.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(request.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(request.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(request.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(request.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(request.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(request.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);

                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(request.ReceivedData, 20, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // Only the first byte at offset 20 is stored into RegulationMode, shared class
                // state this call refreshes as a side effect; bytes 22 and 23 go into no named
                // entry.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                Array.Copy(request.ReceivedData, 24, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(request.ReceivedData, 26, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(request.ReceivedData, 28, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(request.ReceivedData, 30, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);

                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(request.ReceivedData, 32, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(request.ReceivedData, 36, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(request.ReceivedData, 40, snapshotValues[SnapshotVars.State0Frequency], 0, 4);

                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(request.ReceivedData, 44, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                // State0RegulationMode is likewise refreshed from the first byte at offset 44.
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(request.ReceivedData, 46, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is not a separate field in the reply but bit 5 of the first
                // ProcessStatus byte, so a first byte of 0x20 gives 1 and 0x1F gives 0.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x1);

                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                // Bytes 50 and 51 are skipped; the control loop status is read from 52 and 53, and
                // the control mode from the single byte at 55, leaving 54 unread.
                Array.Copy(request.ReceivedData, 52, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(request.ReceivedData, 55, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                // Full holds the whole reply, ReceivedDataLength bytes, so callers can extract
                // fields this method does not name.
                snapshotValues[SnapshotVars.Full] = new byte[request.ReceivedDataLength];
                Array.Copy(request.ReceivedData, snapshotValues[SnapshotVars.Full], request.ReceivedDataLength);
                // Success returns a literal 0, which equals status since any nonzero status
                // returned earlier.
                return 0;
            }
            else
            {
                // Command 0xDB with payload 0x7; in this layout ForwardPower starts at offset 2
                // rather than 0, and bytes 0 and 1 are not copied to any named entry.
                request = new AEBusCmdData((byte)0xDB);
                request.WriteByte(0x7);
                status = Comm.Execute(request, true);
                if (status != 0) { return status; }

                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(request.ReceivedData, 2, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(request.ReceivedData, 4, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(request.ReceivedData, 6, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(request.ReceivedData, 8, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                // Bytes 10 and 11 are skipped, so the impedance and frequency fields start at 12
                // rather than right after the setpoint at 8.
                Array.Copy(request.ReceivedData, 12, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(request.ReceivedData, 16, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(request.ReceivedData, 20, snapshotValues[SnapshotVars.Frequency], 0, 4);

                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(request.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // As in the AE branch, RegulationMode takes only the first byte of its entry, here
                // offset 24.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                Array.Copy(request.ReceivedData, 26, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(request.ReceivedData, 28, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(request.ReceivedData, 30, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(request.ReceivedData, 32, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);

                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                // Bytes 34 and 35 are skipped before the state-0 real impedance at 36, mirroring
                // the gap in the first block.
                Array.Copy(request.ReceivedData, 36, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(request.ReceivedData, 40, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(request.ReceivedData, 44, snapshotValues[SnapshotVars.State0Frequency], 0, 4);

                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(request.ReceivedData, 48, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                // State0RegulationMode is refreshed from the first byte at offset 48.
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(request.ReceivedData, 50, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn uses the same bit-5 derivation from the first ProcessStatus byte as the
                // AE branch.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x1);

                // This layout has no control loop status, so ControlLoopStatus is not written and
                // a dictionary reused from an AE-mode call keeps its earlier value under that key;
                // control mode is the byte right after ProcessStatus, at 54.
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(request.ReceivedData, 54, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                snapshotValues[SnapshotVars.Full] = new byte[request.ReceivedDataLength];
                Array.Copy(request.ReceivedData, snapshotValues[SnapshotVars.Full], request.ReceivedDataLength);
                return 0;
            }
        }



        // function: GetSystemStatistics() FuncIndex=326 ManTest=All
        public virtual int GetSystemStatistics(ref uint[] stats)
        {
            // Command 0xDC with two zero words; GetFaultStats sends the same command with first
            // word 1 and a page number.
            AEBusCmdData request = new AEBusCmdData((byte)0xDC);
            request.WriteUShort(0);
            request.WriteUShort(0);
            int status = Comm.Execute(request, true);
            // On failure stats keeps the caller's array.
            if (status != 0) { return status; }

            // The array is sized from the reply with one entry per whole 4-byte group; a 10-byte
            // reply gives two values and its last two bytes are dropped.
            stats = new uint[request.ReceivedDataLength / 4];
            for (int i = 0; i < stats.Length; i++)
            {
                // Entry i is the 32-bit value at offset i * 4, so entry 2 starts at byte 8.
                stats[i] = System.BitConverter.ToUInt32(request.ReceivedData, (i * 4));
            }
           
            return status;
        }



        // function: GetFaultStats() FuncIndex=328 ManTest=All
        public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
        {
            // faultStats is replaced by a new list up front; if a later page fails, the caller
            // gets the entries collected from the pages already read.
            faultStats = new List<Tuple<ushort, uint>>();
            AEBusCmdData request;
            ushort next = 0;
            ushort total = 0;
            ushort length = 0;
            int index = 0;
            int status = 0;

            do
            {
                request = new AEBusCmdData((byte)0xDC);
                // The first word is 1 where GetSystemStatistics sends 0; the second word is the
                // page number, starting at 0.
                request.WriteUShort(1);
                request.WriteUShort(next);
                status = Comm.Execute(request, true);
                if (status != 0) { return status; }

                // Each reply gives total at offset 2 and this page's record count at offset 4, and
                // bytes 0 and 1 are not read; total is read again on every page, so the latest
                // reply decides when the loop stops.
                total = System.BitConverter.ToUInt16(request.ReceivedData, 2);
                length = System.BitConverter.ToUInt16(request.ReceivedData, 4);

                for (int i = 0; i < length; i++)
                {
                    // Records are 6 bytes and begin right after the 6-byte header, so record i
                    // starts at (i + 1) * 6 and holds a 16-bit code followed by a 32-bit value:
                    // record 0 at offsets 6 and 8, record 1 at 12 and 14.
                    index = (i + 1) * 6;
                    faultStats.Add(new Tuple<ushort, uint>(
                        System.BitConverter.ToUInt16(request.ReceivedData, index),
                        System.BitConverter.ToUInt32(request.ReceivedData, index + 2)
                    )) ;
                }

                // The loop runs while next <= total, so pages 0 through total inclusive are
                // requested; a total of 2 means three requests, for pages 0, 1 and 2.
                next += 1;

            } while (next <= total);

            return status;
        }
    }
}
