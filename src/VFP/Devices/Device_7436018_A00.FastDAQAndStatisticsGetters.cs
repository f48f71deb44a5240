/*
 * Reads settings, status and captured data from the MLP device over the AE bus, one command
 * exchange per call. Each getter builds an AEBusCmdData with command byte 0xF8 and a sub-command,
 * appends selector words that pick one item within that sub-command, runs Comm.Execute, and
 * decodes fixed byte offsets of ReceivedData with BitConverter only when the status equals
 * ErrorCodes.OK. The status is returned unchanged, so callers test it before trusting outputs. Out
 * parameters are zeroed first, while ref parameters keep the caller's value when the exchange
 * fails. The two paged readers, GetFastDAQData and GetInternalDataLogContentsCustomer, use the
 * last page number from each reply to decide how far to read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AECommLibrary;
using VFP;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Technical;
using VFP.Forms.EEPROM;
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
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using static System.BitConverter;
using static System.DateTime;


namespace VFP.Devices
{
    // *********************************************************
    // *                 Device 7436018-A00   MLP              *
    // *********************************************************
    internal partial class Device_7436018_A00 : AEDevice, IMLPMainControlGroup, IMLPStateCount, IPowerOnOff, 
        IControlMode, IRegulationModeMLP, ISetpointMLP, IPowerReadoutMLP, IFrequencyReadoutMLP, IExternalReadbackBias,
        IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IMLPDevice,
        IFrequencyBasicMLP, ITuningParametersMLP, ITuningStartModeMLP, IFrequencySkipMLP,  IFrequencyTuningMaskTimeMultiLevelPulsing, 
        IModelBasedMLPDirection, IModelBasedMLP, IModelBasedMultiLevelPulsingAE, IPulsingParametersMLP, IPulseMeasurementDelaysMLP,
        IMeasuredPulseStateDurationControl, IPowerEdgeRampingMLP, IFrequencyEdgeRampingMLP, IPowerLimitsCorrectionCoeff, IPowerLimits, 
        IPowerLimitsMinusExternal, ISetPointRampingMultiLevelPulsing, IArcStatus, ISerialPort, INetwork, IUserReadbackFilterConfig,
        IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IWatchdog, IIMDControl, IPINReadOnly, 
        IExtendedPINReadOnly, ITemporaryPINEdit, IPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit, IPerformanceMonitorStatistics, 
        IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, 
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, 
        ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
        IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditor32BitMLP, IZynqRegisterSection, 
        IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, 
        IThermistorResistanceCorrection, IEEPROMDigitalSignature, IEEPROM, IMLPLogging, ILogging, ISmithChartMLP, IStatisticsDisplay, IMonitorMLP, 
        IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging,
        ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, IFastDAQThresholdStateTriggersDebug, IFastDAQThresholdTriggersDebug, 
        IFastDAQThresholdTriggers, IFastDAQ, IFastDAQThresholdStateTriggers, IResetStatistics, IConfigFile
    {


        #region Main Controls - MLP

        #region Interface methods

        #region Power on / off

        // *****************************************************************
        // * Method:	GetUserReadbackFilterConfig/8003             
        // * Comments:	Gets the current user readback filter configuration.
        // *****************************************************************

        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out uint UserFilterTimeConstant)
        {
            // Both outputs are set to 0 before any bus traffic, so on a failed exchange the caller
            // gets zeros rather than a stale reading; the reply is decoded only on OK.
            UserReadbackDAC = 0;
            UserFilterTimeConstant = 0;

            // The request carries only command 0xF8 and sub-command 0x35, with no selector words,
            // so the reply layout is fixed: one byte followed by a 32-bit value.
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x35;
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                UserReadbackDAC = cmdData.ReceivedData[0];
                // The 32-bit value starts at offset 1, directly after the single byte, so the
                // reply must hold at least five bytes; on a little-endian host, reply bytes 01 10
                // 27 00 00 give UserReadbackDAC 1 and UserFilterTimeConstant 0x00002710 = 10000.
                UserFilterTimeConstant = ToUInt32(cmdData.ReceivedData, 1);
            }
            // The raw status is passed back whether or not the read worked; the outputs mean
            // something only when it equals ErrorCodes.OK.
            return status;
        }

        #endregion


        #endregion

        #endregion


        #region Fast DAQ

        // *****************************************************************
        // * Method:    GetFastDAQMemoryType/8005           *
        // * Comments:  Returns the Fast DAQ memory type.                  *
        // *****************************************************************

        public virtual int GetFastDAQMemoryType(ref ushort type)
        {
            // The Fast DAQ settings getters all use sub-command 0x37 and differ only in the first
            // selector word: 1 for memory type here, 2 for trigger source, 3 for trigger position
            // and 4 for sample rate.
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x37;
            cmdData.WriteUShort(1);
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                // Because type is a ref parameter and is assigned only on OK, a failed call leaves
                // whatever value the caller passed in.
                type = ToUInt16(cmdData.ReceivedData, 0);
            }
            return status;
        }

        // *****************************************************************
        // * Method:    GetFastDAQTriggerSource/8005           *
        // * Comments:  Returns the Fast DAQ trigger source.               *
        // *****************************************************************

        public virtual int GetFastDAQTriggerSource(ref ushort source)
        {
            // Selector 2 returns the trigger source as a 16-bit value at offset 0; any further
            // reply bytes are ignored here.
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x37;
            cmdData.WriteUShort(2);
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                source = ToUInt16(cmdData.ReceivedData, 0);
            }
            return status;
        }

        // *****************************************************************
        // * Method:    GetFastDAQThresholdTriggerSource/8005      *
        // * Comments:  Returns the Fast DAQ threshold/debug              *
        // *             trigger source, and threshold.                    *
        // *****************************************************************

        public virtual int GetFastDAQThresholdTriggerSource(ref ushort source, ref ushort threshold)
        {
            // Sends the same sub-command and selector 2 as GetFastDAQTriggerSource but decodes two
            // 16-bit words from the reply: the source at offset 0 and the threshold at offset 2.
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x37;
            cmdData.WriteUShort(2);
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                source = ToUInt16(cmdData.ReceivedData, 0);
                // The threshold is the second word of the reply, so reply bytes 03 00 E8 03 give
                // source 3 and threshold 0x03E8 = 1000 on a little-endian host.
                threshold = ToUInt16(cmdData.ReceivedData, 2);
            }
            return status;
        }

        // *****************************************************************
        // * Method:    GetFastDAQTriggerPosition/8005           *
        // * Comments:  Returns the Fast DAQ trigger position.             *
        // *****************************************************************

        public virtual int GetFastDAQTriggerPosition(ref ushort position)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x37;
            // Selector 3 reads the trigger position as one 16-bit word at offset 0.
            cmdData.WriteUShort(3);
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                position = ToUInt16(cmdData.ReceivedData, 0);
            }
            return status;
        }

        // *****************************************************************
        // * Method:    GetFastDAQSampleRate/8005           *
        // * Comments:  Returns the Fast DAQ sample rate.             *
        // *****************************************************************

        public virtual int GetFastDAQSampleRate(ref uint rate)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x37;
            // Selector 4 is the only item in this group decoded as 32 bits, so its reply must
            // carry at least four bytes; the caller's rate is kept on failure.
            cmdData.WriteUShort(4);
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                rate = ToUInt32(cmdData.ReceivedData, 0);
            }
            return status;
        }

        // *****************************************************************
        // * Method:    GetFastDAQStatus/8005               *
        // * Comments:  Returns the Fast DAQ status.                  *
        // *****************************************************************

        public virtual int GetFastDAQStatus(ref bool acquireData, ref bool armed, ref bool triggered, ref bool dataAvailable, ref bool dataOverflow)
        {
            // Status is a separate sub-command, 0x38, with no selector word, and unlike the other
            // getters here it passes false as the second argument of Comm.Execute.
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x38;
            int status = Comm.Execute(cmdData, false);
            if (status == (int)ErrorCodes.OK)
            {
                // The whole status is one byte. Each flag masks one bit and compares it with that
                // same mask, so the flags are independent: 0x0B gives acquireData, armed and
                // dataAvailable true, and triggered and dataOverflow false. Bits above 0x10 are
                // not read.
                byte data = cmdData.ReceivedData[0];
                acquireData = (data & 0x01) == 1;
                armed = (data & 0x02) == 2;
                triggered = (data & 0x04) == 4;
                dataAvailable = (data & 0x08) == 8;
                dataOverflow = (data & 0x10) == 0x10;
            }
            return status;
        }

        // *****************************************************************
        // * Method:    GetFastDAQData/8005           *
        // * Comments:  Returns the Fast DAQ data.                 *
        // *****************************************************************

        public virtual int GetFastDAQData(ushort channel, ushort pageNum, ref byte[] data, ref ushort lastPageNum)
        {
            // Reads one page of Fast DAQ data for one channel under sub-command 0x39, with the
            // channel word first and the page number second. Reading a full capture takes one call
            // per page, and lastPageNum from the reply tells the caller where to stop.
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x39;
            cmdData.WriteUShort(channel);
            cmdData.WriteUShort(pageNum);
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                // The reply starts with a header: the last page number at offset 2, this page's
                // payload length in bytes at offset 4, and the payload from offset 8. Bytes 0–1
                // and 6–7 are not read.
                lastPageNum = ToUInt16(cmdData.ReceivedData, 2);
                ushort dataLen = ToUInt16(cmdData.ReceivedData, 4);
                // On each successful call a new array of exactly dataLen bytes replaces the
                // caller's reference, so the array passed in is never written to, and dataLen 0
                // gives an empty array. If the reply is shorter than 8 plus dataLen, Array.Copy
                // throws ArgumentException instead of returning a status.
                data = new byte[dataLen];
                Array.Copy(cmdData.ReceivedData, 8, data, 0, dataLen);
            }
            return status;
        }

        #endregion

        #region Power Edge Ramping

        // *****************************************************************
        //  * Method:     GetPowerEdgeRampTime/8006                            *
        //  * Comments:   For E references, gets the power edge ramp time by   *
        //  *              state.                                             *
        //  *****************************************************************

        public virtual int GetPowerEdgeRampTime(int state, out ushort time)
        {
            // Power edge ramp requests carry three words: the state, 0, and a selector that is 0
            // for the requested time here and 1 for the actual time in GetActualPowerEdgeRampTime.
            // Frequency edge ramping (0x40) and tuning mask time (0x5E) use the same layout.
            time = 0;

            //  set up the command
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x3A;
            // The cast keeps only the low 16 bits of state, so -1 goes out as 65535 and 65536 as
            // 0; the device receives whatever the truncation produces.
            cmdData.WriteUShort((ushort)state);
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(0);

            //  execute the command
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                time = ToUInt16(cmdData.ReceivedData, 0);
            }
            return status;
        }

        // *****************************************************************
        //  * Method:     GetActualPowerEdgeRampTime/8006                      *
        //  * Comments:   For E references, gets the actual power edge ramp    *
        //  *              time by state.                                     *
        //  *****************************************************************

        public virtual int GetActualPowerEdgeRampTime(int state, out ushort time)
        {
            time = 0;

            //  set up the command
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x3A;
            cmdData.WriteUShort((ushort)state);
            cmdData.WriteUShort(0);
            // A third word of 1 instead of 0 is the only difference from GetPowerEdgeRampTime; the
            // reply decodes the same way, as one 16-bit word at offset 0.
            cmdData.WriteUShort(1);

            //  execute the command
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                time = ToUInt16(cmdData.ReceivedData, 0);
            }
            return status;
        }

        #endregion


        #region Statistics Data

        // *****************************************************************
        // * Method:    GetStatisticsData/8007           *
        // * Comments:  Returns the statistics data.                  *
        // *****************************************************************

        public virtual int GetStatisticsData(ref byte[] data)
        {
            // Sub-command 0x3C with selector 2 returns a raw statistics block that is copied
            // without decoding; its length comes from ReceivedDataLength, not from a header field.
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x3C;
            cmdData.WriteUShort(2);
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                // data must be non-null because its Length is read first. A buffer that is too
                // short is replaced, not resized: a 16-byte caller buffer with a 40-byte reply is
                // swapped for a new 40-byte array, and the original array is left as it was.
                if (data.Length < cmdData.ReceivedDataLength)
                    data = new byte[cmdData.ReceivedDataLength];
                // The copy length is the reply length, not data.Length, so a caller buffer larger
                // than the reply gets only the received bytes.
                Array.Copy(cmdData.ReceivedData, data, cmdData.ReceivedDataLength);
            }
            return status;
        }

        #endregion 
        
        #region Frequency Edge Ramping

        //  *****************************************************************
        //  * Method:     GetFrequencyEdgeRampTime/8008                        *
        //  * Comments:   Gets the edge ramp time by state.                    *
        //  *****************************************************************

        public virtual int GetFrequencyEdgeRampTime(int state, out ushort time)
        {
            time = 0;

            //  set up the command
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            // Frequency edge ramp time uses sub-command 0x40 with the same state, 0, selector
            // layout as power edge ramping under 0x3A; a third word of 0 reads the requested time.
            cmdData.SubCommand = 0x40;
            cmdData.WriteUShort((ushort)state);
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(0);

            //  execute the command
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                time = ToUInt16(cmdData.ReceivedData, 0);
            }
            return status;
        }

        // *****************************************************************
        //  * Method:     GetActualFrequencyEdgeRampTime/8008                             *
        //  * Comments:   Gets the actual edge ramp time by state.                         *
        //  *****************************************************************

        public virtual int GetActualFrequencyEdgeRampTime(int state, out ushort time)
        {
            time = 0;

            //  set up the command
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x40;
            cmdData.WriteUShort((ushort)state);
            cmdData.WriteUShort(0);
            // A third word of 1 reads the actual frequency edge ramp time for the state; otherwise
            // the request matches GetFrequencyEdgeRampTime.
            cmdData.WriteUShort(1);

            //  execute the command
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                time = ToUInt16(cmdData.ReceivedData, 0);
            }
            return status;
        }

        #endregion



        #region Reflected Power Timer
        // /**********************************************************
        //  * Method:	GetReflectedFaultThreshold/8042
        //  * Comments:	Gets the reflected power threshold for Fault.
        //  */
        public virtual int GetReflectedFaultThreshold(out ushort FaultThreshold)
        {
            // The reflected power getters share sub-command 0x42 and send one selector word: 2
            // fault threshold, 3 fault timeout, 4 warning timeout, 5 warning threshold, 6 warning
            // count, 7 fault count. Thresholds decode as 16 bits, while timeouts and counts decode
            // as 32 bits.
            FaultThreshold = 0;

            //  set up the command
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x42;
            cmdData.WriteUShort(2);

            //  execute
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                // Threshold replies are read as one 16-bit word at offset 0.
                FaultThreshold = ToUInt16(cmdData.ReceivedData, 0);
            }

            return status;
        }

        // /**********************************************************
        //  * Method:	GetReflectedFaultTimeout/8042
        //  * Comments:	Gets the reflected power timeout for Fault.
        //  */
        public virtual int GetReflectedFaultTimeout(out uint FaultTimeout)
        {
            FaultTimeout = 0;

            //  set up the command
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x42;
            cmdData.WriteUShort(3);

            //  execute
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                // The fault timeout is 32 bits wide, unlike the 16-bit thresholds, so the reply
                // must hold four bytes.
                FaultTimeout = ToUInt32(cmdData.ReceivedData, 0);
            }

            return status;
        }

        // /**********************************************************
        //  * Method:	GetReflectedWarningTimeout/8042
        //  * Comments:	Gets the reflected power timeout for Warning.
        //  */
        public virtual int GetReflectedWarningTimeout(out uint WarningTimeout)
        {
            WarningTimeout = 0;

            //  set up the command
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x42;
            cmdData.WriteUShort(4);

            //  execute
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                // Selector 4 reads the warning timeout, decoded as 32 bits like the fault timeout.
                WarningTimeout = ToUInt32(cmdData.ReceivedData, 0);
            }

            return status;
        }

        // /**********************************************************
        //  * Method:	GetReflectedWarningThreshold/8042
        //  * Comments:	Gets the reflected power threshold for Warning.
        //  */
        public virtual int GetReflectedWarningThreshold(out ushort WarningThreshold)
        {
            WarningThreshold = 0;

            //  set up the command
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x42;
            cmdData.WriteUShort(5);

            //  execute
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                // Selector 5 reads the warning threshold as a 16-bit word, the same width as the
                // fault threshold.
                WarningThreshold = ToUInt16(cmdData.ReceivedData, 0);
            }

            return status;
        }

        /**********************************************************
         * Method:	GetReflectedWarningCount/8042
         * Comments:	Gets the Reflected Power warning count.
         */

        public virtual int GetReflectedWarningCount(out uint WarningCount)
        {
            WarningCount = 0;

            //  set up the command
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x42;
            cmdData.WriteUShort(6);

            //  execute
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                // Selector 6 reads the warning count as 32 bits; WarningCount stays 0 if the
                // exchange fails.
                WarningCount = ToUInt32(cmdData.ReceivedData, 0);
            }

            return status;
        }

        /**********************************************************
         * Method:	GetReflectedFaultCount/8042
         * Comments:	Gets the Reflected Power fault count.
         */

        public virtual int GetReflectedFaultCount(out uint FaultCount)
        {
            FaultCount = 0;

            //  set up the command
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x42;
            cmdData.WriteUShort(7);

            //  execute
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                // Selector 7 reads the fault count as 32 bits; FaultCount stays 0 if the exchange
                // fails.
                FaultCount = ToUInt32(cmdData.ReceivedData, 0);
            }

            return status;
        }
        #endregion

        #region  User Card Low Scale

        // /**********************************************
        //  * Method:	GetUserCardLowScale/8048
        //  * Comments:	Gets the User Card Low scale.
        //  */

        public virtual int GetUserCardLowScale(out ushort lowScale)
        {

            lowScale = 0;

            //  create the UDP command
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            // Sub-command 0x48 is sent with no selector word, and the low scale comes back as one
            // 16-bit word at offset 0.
            cmdData.SubCommand = 0x48;

            //  execute the command
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                //  set the data
                lowScale = ToUInt16(cmdData.ReceivedData, 0);
            }

            return status;
        }
        #endregion

        #region Statistics

        // /**********************************************************
        //  * Method:	GetStatisticsPulseMaskMode/8049
        //  * Comments:	Gets the statistsics pulse mask mode.
        //  */
        public virtual int GetStatisticsPulseMaskMode(ref ushort mode)
        {
            //  create the UDP command
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            // Sub-command 0x49 serves both the mode and the mask times: selector 0 reads the pulse
            // mask mode, and selectors 1 through 8 read mask times, as chosen in the two methods
            // below.
            cmdData.SubCommand = 0x49;
            cmdData.WriteUShort(0);

            //  execute the command
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                //  set the data 
                mode = ToUInt16(cmdData.ReceivedData, 0);
            }

            //  return the status
            return status;
        }

        // /**********************************************************
        //  * Method:	GetRequestedStatisticsPulseMaskTime/8049
        //  * Comments:	Gets the input statistics pulse mask time.
        //  */
        public virtual int GetRequestedStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            //  create the UDP command
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            // The selector comes from state and mode. For the requested time: On with Single gives
            // 1, On with any other mode gives 5, any other state with Single gives 3, and any
            // other state with any other mode gives 7.
            cmdData.SubCommand = 0x49;

            //  add the data
            if (state == (int)PulseState.On)
            {
                // Only the exact value of PulseState.On takes the first branch; every other state,
                // including values the enum does not define, uses the off-state selectors.
                // Likewise, any mode other than PulseMode.Single picks the second value.
                if (mode == (int)PulseMode.Single)
                    cmdData.WriteUShort(1);
                else
                    cmdData.WriteUShort(5);
            }
            else
            {
                if (mode == (int)PulseMode.Single)
                    cmdData.WriteUShort(3);
                else
                    cmdData.WriteUShort(7);
            }

            //  execute the command
            int status = Comm.Execute(cmdData, true);
            // time is a ref parameter and is written only on OK, so a failed read keeps the
            // caller's previous value.
            if (status == (int)ErrorCodes.OK)
            {
                //  get the data
                time = ToUInt16(cmdData.ReceivedData, 0);
            }

            //  return the status
            return status;
        }

        // /**********************************************************
        //  * Method:	GetActualStatisticsPulseMaskTime/8049
        //  * Comments:	Gets the actual statistics pulse mask time.
        //  */
        public virtual int GetActualStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            //  create the UDP command
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            // The actual-time selectors are each one higher than the requested ones: 2, 6, 4 and
            // 8. For example, state Off with a non-Single mode sends 8, against 7 in
            // GetRequestedStatisticsPulseMaskTime.
            cmdData.SubCommand = 0x49;

            //  add the data
            if (state == (int)PulseState.On)
            {
                if (mode == (int)PulseMode.Single)
                    cmdData.WriteUShort(2);
                else
                    cmdData.WriteUShort(6);
            }
            else
            {
                if (mode == (int)PulseMode.Single)
                    cmdData.WriteUShort(4);
                else
                    cmdData.WriteUShort(8);
            }

            //  execute the command
            int status = Comm.Execute(cmdData, true);
            // The reply is decoded the same way as the requested time, one 16-bit word at offset
            // 0.
            if (status == (int)ErrorCodes.OK)
            {
                //  get the data
                time = ToUInt16(cmdData.ReceivedData, 0);
            }

            //  return the status
            return status;
        }
        /**********************************************************
         * Method:	GetStatisticsSampleRate/8050
         * Comments:	Gets the statistics Sample Rate.
         */

        public virtual int GetStatisticsSampleRate(ref ushort rate)
        {
            //  create the UDP command
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            // Sub-command 0x4A with selector 1 reads the statistics sample rate as a 16-bit value.
            cmdData.SubCommand = 0x4A;
            cmdData.WriteUShort(1);

            //  execute the command
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                //  set the data 
                rate = ToUInt16(cmdData.ReceivedData, 0);
            }
            return status;
        }
        /**********************************************************
         * Method:	GetStatisticsSampleCount/8051
         * Comments:	Gets the statistics Sample count.
         */

        public virtual int GetStatisticsSampleCount(ref ushort count)
        {
            //  create the UDP command
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            // Sub-command 0x4B carries two counts: selector 1 here reads the sample count, and
            // selector 2 in GetStatisticsPulsingSampleCount reads the sampling periods per pulsing
            // period.
            cmdData.SubCommand = 0x4B;
            cmdData.WriteUShort(1);

            //  execute the command
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                //  set the data 
                count = ToUInt16(cmdData.ReceivedData, 0);
            }
            return status;
        }

        // /**********************************************************
        //  * Method:	GetStatisticsPulsingSampleCount/8051	
        //  * Comments:	Gets the statistics sampling periods per pulsing period.
        //  */
        public virtual int GetStatisticsPulsingSampleCount(ref ushort count)
        {
            //  create the UDP command
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x4B;
            // Selector 2 under 0x4B returns the count of sampling periods per pulsing period,
            // decoded as 16 bits like the sample count.
            cmdData.WriteUShort(2);

            //  execute the command
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                //  set the data 
                count = ToUInt16(cmdData.ReceivedData, 0);
            }

            //  return the status
            return status;
        }
        #endregion

        #region Pulsing Measurement Delays

        // /**********************************************************
        //  * Method:	GetPulsingMeasurementDelays/8053
        //  * Comments:	Gets the pulsing measurement delays by state.
        //  */
        public virtual int GetPulsingMeasurementDelays(int state, out ushort minimum, out ushort maximum, out ushort inflection)
        {
            minimum = 0;
            maximum = 0;
            inflection = 0;

            //  create the UDP command
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            // Sub-command 0x4D is sent with the state and a 0 word, and the reply carries three
            // 16-bit values in a fixed order.
            cmdData.SubCommand = 0x4D;
            cmdData.WriteUShort((ushort)state);
            cmdData.WriteUShort(0);

            //  execute the command
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                //  set the data 
                minimum = ToUInt16(cmdData.ReceivedData, 0);
                // The reply needs at least six bytes: 0A 00 64 00 32 00 gives minimum 10, maximum
                // 100 and inflection 50 on a little-endian host.
                maximum = ToUInt16(cmdData.ReceivedData, 2);
                inflection = ToUInt16(cmdData.ReceivedData, 4);
            }

            return status;
        }
        #endregion

        #region Sweep Skip Frequency Range

        // /**********************************************
        //  * Method:	GetSweepSkipFrequencyRange/8053
        //  * Comments:	Gets the sweep skip frequency range.
        //  */
        public virtual int GetSweepSkipFrequencyRange(int state, ref uint minimum, ref uint maximum)
        {
            //  create the UDP command
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            // Sub-command 0x53 uses the same state and 0 layout as the measurement delays, but
            // returns two 32-bit frequencies instead of 16-bit times.
            cmdData.SubCommand = 0x53;
            cmdData.WriteUShort((ushort)state);
            cmdData.WriteUShort(0);

            //  execute the command
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                //  set the data 
                minimum = ToUInt32(cmdData.ReceivedData, 0);
                // The maximum starts at offset 4, right after the 32-bit minimum, so the reply
                // must hold eight bytes; both ref outputs keep the caller's values on failure.
                maximum = ToUInt32(cmdData.ReceivedData, 4);
            }

            return status;
        }

        #endregion

        #region  Statistics Acquisitiom Mode

        /**********************************************************
         * Method:	GetStatisticsAcquisitionMode/8056
         * Comments:	Gets the statistics Acquisition mode.
         */

        public virtual int GetStatisticsAcquisitionMode(ref ushort mode)
        {
            //  create the UDP command
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            // Sub-command 0x56 is sent with no selector word, and the acquisition mode comes back
            // as one 16-bit word.
            cmdData.SubCommand = 0x56;

            //  execute the command
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                //  set the data 
                mode = ToUInt16(cmdData.ReceivedData, 0);
            }
            return status;
        }

        #endregion

        #region User Card

        /**********************************************
         * Method:	GetUserCardNumberExternalFeedbackInputs/8058	
         * Comments:	Gets the number of external feedback inputs.
         */

        public virtual int GetUserCardNumberExternalFeedbackInputs(ushort externalReg, out uint num)
        {
            num = 0;

            //  create the UDP command
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x58;
            // externalReg is passed through unchanged as the only request word; the count is
            // decoded as 32 bits and stays 0 on failure.
            cmdData.WriteUShort(externalReg);

            //  execute the command
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                num = ToUInt32(cmdData.ReceivedData, 0);
            }

            return status;

        }
        #endregion User Card

        #region Model Based Tuning

        /**********************************************
         * Method:	GetModelBasedTuningMode/8059
         * Comments:	Gets the Model Based tuning mode.
         */
        public virtual int GetModelBasedTuningMode(int state, ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x59;
            // Unlike the other model-based getters, this request carries two single bytes instead
            // of 16-bit words: 0, then 2 when state equals PulseState.Off and 0 for every other
            // state.
            cmdData.WriteByte(0);
            if (state == (int)PulseState.Off)
                cmdData.WriteByte(2);
            else
                cmdData.WriteByte(0);
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                // The mode is decoded as an unsigned 32-bit value at offset 0.
                mode = ToUInt32(cmdData.ReceivedData, 0);
            }

            return status;
        }

        /**********************************************
         * Method:	GetModelBasedReferenceAngle/8059
         * Comments:	Gets the Model Based angle.
         */
        public virtual int GetModelBasedReferenceAngle(int state, ref uint angle)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x59;
            // The model-based item getters share sub-command 0x59 with the words state, 0 and an
            // item selector: 1 reference angle, 2 loop coefficient, 3 detune angle, 10, 11 and 12
            // for the gamma point, real and imaginary parts, and 20 and 21 for the direction
            // threshold and frequency.
            cmdData.WriteUShort((ushort)state);
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(1);
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                angle = ToUInt32(cmdData.ReceivedData, 0);
            }

            return status;
        }

        /**********************************************
         * Method:	GetModelBasedLoopCoefficient/8059
         * Comments:	Gets the Model Based coefficient.
         */
        public virtual int GetModelBasedLoopCoefficient(int state, ref uint coefficient)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x59;
            cmdData.WriteUShort((ushort)state);
            cmdData.WriteUShort(0);
            // Selector 2 reads the loop coefficient as an unsigned 32-bit value.
            cmdData.WriteUShort(2);
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                coefficient = ToUInt32(cmdData.ReceivedData, 0);
            }

            return status;
        }

        /**********************************************
         * Method:	GetModelBasedDetuneAngle/8059
         * Comments:	Gets the Model Based angle.
         */
        public virtual int GetModelBasedDetuneAngle(int state, ref int angle)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x59;
            cmdData.WriteUShort((ushort)state);
            cmdData.WriteUShort(0);
            // Selector 3 reads the detune angle, which is returned through an int rather than a
            // uint.
            cmdData.WriteUShort(3);
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                // ToInt32 reads the four bytes as signed, so FF FF FF FF becomes -1 here, while
                // the unsigned getters in this group would return 4294967295 for the same bytes.
                angle = ToInt32(cmdData.ReceivedData, 0);
            }

            return status;
        }


        /**********************************************
         * Method:	GetGammaReferencePoint/8059
         * Comments:	Gets the Gamma reference point.
         */
        public virtual int GetGammaReferencePoint(int state, ref uint point)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x59;
            cmdData.WriteUShort((ushort)state);
            cmdData.WriteUShort(0);
            // Selector 10 reads the gamma reference point as an unsigned value, unlike the signed
            // real and imaginary parts read with selectors 11 and 12.
            cmdData.WriteUShort(10);
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                point = ToUInt32(cmdData.ReceivedData, 0);
            }

            return status;
        }

        /**********************************************
         * Method:	GetGammaReferenceReal/8059
         * Comments:	Gets the Gamma Real reference.
         */
        public virtual int GetGammaReferenceReal(int state, ref int reference)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x59;
            cmdData.WriteUShort((ushort)state);
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(11);
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                // The real part is decoded as signed, so negative references come through with
                // their sign.
                reference = ToInt32(cmdData.ReceivedData, 0);
            }

            return status;
        }

        /**********************************************
         * Method:	GetGammaReferenceImaginary/8059
         * Comments:	Gets the Gamma Imaginary reference.
         */
        public virtual int GetGammaReferenceImaginary(int state, ref int reference)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x59;
            cmdData.WriteUShort((ushort)state);
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(12);
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                // The imaginary part is decoded as signed in the same way as the real part; only
                // selector 12 differs.
                reference = ToInt32(cmdData.ReceivedData, 0);
            }

            return status;
        }

        /**********************************************
         * Method:	GetModelBasedDirectionThreshold/8059	
         * Comments:	Get the direction threshold.
         */
        public virtual int GetModelBasedDirectionThreshold(int state, ref uint threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x59;
            cmdData.WriteUShort((ushort)state);
            cmdData.WriteUShort(0);
            // Selector 20 reads the direction threshold as an unsigned 32-bit value.
            cmdData.WriteUShort(20);
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                threshold = ToUInt32(cmdData.ReceivedData, 0);
            }

            return status;
        }

        /**********************************************
         * Method:	GetModelBasedDirectionFrequency/8059
         * Comments:	Get the timeout frequency.
         */
        public virtual int GetModelBasedDirectionFrequency(int state, ref uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x59;
            cmdData.WriteUShort((ushort)state);
            cmdData.WriteUShort(0);
            // Selector 21 reads the direction frequency; the reply layout is the same as for the
            // threshold.
            cmdData.WriteUShort(21);
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                frequency = ToUInt32(cmdData.ReceivedData, 0);
            }

            return status;

        }
        #endregion

        #region  Fixed Frequency Mode

        // /**********************************************
        //  * Method:	GetFixedFrequencyRampTime/8063
        //  * Comments:	Gets the Fixed frequency ramp time.
        //  */
        public virtual int GetFixedFrequencyRampTime(int state, ref ushort time)
        {
            //  create the UDP command
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            // Sub-command 0x5D is sent with the state and a 0 word, and the ramp time comes back
            // as one 16-bit word.
            cmdData.SubCommand = 0x5D;
            cmdData.WriteUShort((ushort)state);
            cmdData.WriteUShort(0);

            //  execute the command
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                //  set the data 
                time = ToUInt16(cmdData.ReceivedData, 0);
            }

            //  return the status
            return status;
        }
        #endregion

        #region Tuning Mask Time

        // *****************************************************************
        //  * Method:  GetRequestedTuningMaskTime/8064                        *
        //  * Comments:    For E references, gets the requested tuning mask time   *
        //  *              by state.                                          *
        //  *****************************************************************

        public virtual int GetRequestedTuningMaskTime(int state, ref ushort maskTime)
        {
            //  create the UDP command
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            // Tuning mask time uses the state, 0, selector layout of the edge ramp getters under
            // sub-command 0x5E; a third word of 0 reads the requested time.
            cmdData.SubCommand = 0x5E;
            cmdData.WriteUShort((ushort)state);
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(0);

            //  execute the command
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                //  set the data 
                maskTime = ToUInt16(cmdData.ReceivedData, 0);
            }

            //  return the status
            return status;
        }

        // *****************************************************************
        //  * Method:  GetActualTuningMaskTime/8064                            *
        //  * Comments:    For E references, gets the actual tuning mask time       *
        //  *              by state.                                          *
        //  *****************************************************************

        public virtual int GetActualTuningMaskTime(int state, ref ushort maskTime)
        {
            //  create the UDP command
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x5E;
            cmdData.WriteUShort((ushort)state);
            cmdData.WriteUShort(0);
            // A third word of 1 reads the actual mask time instead of the requested one.
            cmdData.WriteUShort(1);

            //  execute the command
            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                //  set the data 
                maskTime = ToUInt16(cmdData.ReceivedData, 0);
            }

            //  return the status
            return status;
        }

        #endregion

        #region  Internal Data Logging


        /**********************************************
         * Method:	GetInternalLoggingCaptureMode/8078
         * Comments:	Gets the Internal Data Logging capture mode.
         */
        public virtual int GetInternalLoggingCaptureMode(ref uint mode)
        {
            // Forwards to the customer variant, so both entry points send the same request and
            // return the same status and mode.
            return GetInternalDataLoggingCaptureModeCustomer(ref mode);
        }

        /**********************************************
         * Method:	GetInternalDataLoggingCaptureModeCustomer/8078
         * Comments:	Gets the Internal Data Logging capture mode for Customer
         */
        public virtual int GetInternalDataLoggingCaptureModeCustomer(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x78;
            // The internal logging getters share sub-command 0x78 with one selector word: 0
            // capture mode here, 1 time base, and 10 status.
            cmdData.WriteUShort((ushort)0);

            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                mode = ToUInt32(cmdData.ReceivedData, 0);
            }

            return status;
        }

        /**********************************************
         * Method:	GetInternalDataLoggingTimeBaseCustomer/8078
         * Comments:	Gets the Internal Data Logging command time basefor Customer.
         */
        public virtual int GetInternalDataLoggingTimeBaseCustomer(ref uint timeBase)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x78;
            // Selector 1 reads the time base as an unsigned 32-bit value.
            cmdData.WriteUShort((ushort)1);

            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                timeBase = ToUInt32(cmdData.ReceivedData, 0);
            }

            return status;
        }

        /**********************************************
         * Method:	GetDataLoggingStatus/8078
         * Comments:	Gets the Data Logging status.
         */
        public virtual int GetDataLoggingStatus(ref bool enabled, ref bool armed, ref bool triggered, ref bool dataAvailable)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);
            cmdData.SubCommand = 0x78;
            // Selector 10 returns a status byte with four flags, one fewer than the Fast DAQ
            // status, which adds an overflow bit.
            cmdData.WriteUShort(10);

            int status = Comm.Execute(cmdData, true);
            if (status == (int)ErrorCodes.OK)
            {
                // Each flag is one masked bit compared with its own mask: 0x05 gives enabled and
                // triggered true, and armed and dataAvailable false.
                byte data = cmdData.ReceivedData[0];
                enabled = (data & 0x01) == 1;
                armed = (data & 0x02) == 2;
                triggered = (data & 0x04) == 4;
                dataAvailable = (data & 0x08) == 8;
            }

            return status;
        }

        /**********************************************
         * Method:	GetInternalDataLogContentsCustomer/8078
         * Comments:	Gets the Internal data log for Customer.
         */
        public virtual int GetInternalDataLogContentsCustomer(ref List<DataLogEntry> logEntries)
        {
            //  Data Logging page numbers are 0 through n, where higher numbered pages
            //  are newer than lower numbered pages
            ushort pageID = 0;
            // This starting value matters only before the first reply; each page's reply
            // overwrites it, so the loop bound follows the device's latest answer.
            ushort lastPageID = 0;

            // The list is cleared before any request, so a failure part-way leaves it empty
            // instead of mixing old entries with partial new ones.
            logEntries.Clear();
            List<byte> bytes = new List<byte>();

            //  repeatedly call DAT internal logging command to get logging pages
            do
            {
                // Each page gets a fresh AEBusCmdData with sub-command 0x79, a 0 word and the page
                // number, so no earlier reply data carries into the next request.
                AEBusCmdData cmdData = new AEBusCmdData(0xF8);
                cmdData.SubCommand = 0x79;
                cmdData.WriteUShort((ushort)0);
                cmdData.WriteUShort(pageID);

                int status = Comm.Execute(cmdData, true);
                // The first failing page ends the whole read with that page's status; bytes
                // already gathered are dropped and logEntries stays empty.
                if (status != (int)ErrorCodes.OK)
                    return status;

                lastPageID = ToUInt16(cmdData.ReceivedData, 2);
                // The reply payload starts at offset 6, and everything up to ReceivedDataLength is
                // appended, so pages are joined in page order into one byte stream.
                for (int i = 6; i < cmdData.ReceivedDataLength; ++i)
                {
                    bytes.Add(cmdData.ReceivedData[i]);
                }

                // The do-while always requests page 0, then continues while pageID is at most
                // lastPageID; lastPageID 2 gives three requests, for pages 0, 1 and 2.
                ++pageID;

            } while (pageID <= lastPageID);

            // The joined bytes are split at each 0xFF byte. For bytes A B FF C D FF E, the entries
            // are (0,2) = A B, then (2,3) = FF C D, then (5,2) = FF E. Each entry after the first
            // therefore begins with its delimiter.
            int lastIndex = 0;
            int currentIndex = 0;

            logEntries.Clear();
            while (bytes.Count > 0)
            {
                // The search starts one past the previous delimiter so that delimiter is not found
                // again. Since the start is at least 1, a hit is never 0, so the test greater than
                // 0 only separates a hit from -1, meaning not found.
                currentIndex = bytes.IndexOf((byte)'\xFF', lastIndex + 1);
                if (currentIndex > 0)
                {
                    // Each entry is given the shared byte list, its start index and its length,
                    // which runs up to but not including the next delimiter.
                    logEntries.Add(new DataLogEntry(bytes, lastIndex, currentIndex - lastIndex));
                }
                else
                {
                    // The tail after the last delimiter becomes the final entry.
                    logEntries.Add(new DataLogEntry(bytes, lastIndex, bytes.Count - lastIndex));
                    // bytes never shrinks inside this loop, so this break is the only way out once
                    // data exists; when no bytes were received at all, the loop is skipped and the
                    // list stays empty.
                    break;
                }

                lastIndex = currentIndex;
            }
            
            // OK is returned only after every page has been read and split, so a caller sees
            // either the full parsed log or a failure status with an empty list.
            return (int)ErrorCodes.OK;
        }
        #endregion
    }
}
