using System;
using System.Collections.Generic;
using System.Text;
using AECommLibrary;
using VFP.Tools;
using VFP.Forms.DataLogging;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Technical.Fan;
using VFP.Forms.SweepLog;

namespace VFP.Devices
{
    /// <summary>
    /// 7436027_Axx device class for RF Generator.
    /// </summary>
    internal partial class Device_7436027_A00 : AEDevice,
        //This device has the following input controls:
        VFP.Forms.Main.IMLPMainControlGroup,        //AE Multi-Level-Pulsing Main I/O
        VFP.Forms.Main.Input.IMLPStateCount,        //State Count
        VFP.Forms.Main.Input.IPowerOnOff,           //RF Power On/Off
        VFP.Forms.Main.Input.IControlMode,          //Control Mode
        VFP.Forms.Main.Input.IRegulationModeMLP,    //Regulation Mode
        VFP.Forms.Main.Input.ISetpointMLP,          //Multi-Level-Pulsing Power Setpoint

        //This device has the following readout controls:
        VFP.Forms.Main.Readout.IPowerReadoutMLP,            //Multi-Level-Pulsing Power Readout
        VFP.Forms.Main.Readout.IFrequencyReadoutMLP,        //Multi-Level-Pulsing Frequency Readout
        VFP.Forms.Main.Readout.IExternalReadbackBias,       //External Result and Bias Readbacks

        //This device has the following information, statistics, statistical and fault boxes
        VFP.Forms.Main.Info.IUnitInfo,                      //Unit Information Box
        VFP.Forms.Main.Info.IFenneRo,              //AE Mode Statistics
        VFP.Forms.Main.Info.IProcessStatus,                 //Process Status Box
        VFP.Forms.Main.Info.IGeneratorReadings,             //Generator Readings Box
        VFP.Forms.Main.Info.IFaultsWarnings,                //Faults and Warnings

        //This device has the following configuration properties and methods:
        VFP.Forms.Configuration.IMLPDevice,                                         //MLP Device Changes
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMLP,                       //Basic MLP Frequency Control
        VFP.Forms.Configuration.Frequency.ITuningParametersMLP,                     //Tuning Parameters
        VFP.Forms.Configuration.Frequency.ITuningStartModeMLP,                      //Start Mode
        VFP.Forms.Configuration.Frequency.IFrequencySkipMLP,                        //Frequency Skip
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,//Tuning Mask Time
        VFP.Forms.Configuration.Frequency.IModelBasedMLPDirection,                  //Model-Based MLP
        VFP.Forms.Configuration.Frequency.IModelBasedMLP,                           //Model-Based MLP
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,           //Chamber Impedance Memory
        VFP.Forms.Configuration.Pulsing.IPulsingParametersMLP,                      //Multi-Level-Pulsing Parameters
        VFP.Forms.Configuration.Pulsing.IMeasuredPulseStateDurationControl,         //Measured Pulse State Duration
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingMLP,                       //Power Edge Ramping
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingMLP,                   //Frequency Edge Ramping
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,                 //Limits Dialog
        VFP.Forms.Configuration.Limits.IPowerLimits,                                //Limits Dialog
        VFP.Forms.Configuration.Limits.IPowerLimitsMinusExternal,                   //Limits Dialog
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,  //Setpoint-Ramping
        VFP.Forms.Configuration.ArcManagement.IArcStatus,                           //Arc Status
        VFP.Forms.Configuration.SerialPort.ISerialPort,                             //Serial Ports Configuration
        VFP.Forms.Configuration.Network.INetwork,                                   //Ethernet TCP/IP Configuration
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,                 //User Readback Filter Configure/Verify Method 
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,                         //User Readback Low Scale Configure/Verify Method
        VFP.Forms.Configuration.UserCard.IUserCardConfiguration,                    //User Readback Configuration
        VFP.Forms.Configuration.CEX.ICexControl,                                    //CEX Control
        VFP.Forms.Configuration.RTC.IRealTimeClock,                                 //Generator Real Time Clock
        VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,                //Reflected Power Shut Down Timer
        VFP.Forms.Configuration.Watchdog.IWatchdog,                                 //Watchdog
        VFP.Forms.Configuration.IMD.IIMDControl,                                    //IMD Control
        VFP.Forms.Configuration.PIN.IPINReadOnly,                                   //PIN and Interlocks View Dialog
        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,                           //PIN and Interlocks View Dialog
        VFP.Forms.Technical.PIN.ITemporaryPINEdit,                                  //PIN and Interlocks Edit Dialog
        VFP.Forms.Technical.PIN.IPINEdit,                                           //PIN and Interlocks Edit Dialog
        VFP.Forms.Technical.PIN.IExtendedTemporaryPINEdit,                          //PIN and Interlocks Edit Dialog
        VFP.Forms.Technical.PIN.IExtendedPINEdit,                                   //PIN and Interlocks Edit Dialog
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,       //Performance Monitor
        VFP.Forms.Technical.Fan.IFanOperation4,                                     //Fan Operation and Temperature Alarm Thresholds
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,                            //Fan Operation and Temperature Alarm Thresholds and Main I/O
        VFP.Forms.Technical.Fan.IFanSmokeDetector2,                                 //Fan Operation and Temperature Alarm Thresholds and Main I/O
        VFP.Forms.Technical.DCSection.IACLine3Phase,                                //AC-Line Calibration (3 Phase)
        VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration,                  //DC-Section Voltage Offset Calibration
        VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,                  //DC-Section Current Offset Calibration
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,                            //CEX Offset Calibration
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,                        //CEX Calibration
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,                       //CEX Calibration
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,              //RF Bias Drive Loop Transfer Function
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,                  //RF Bias Drive Loop Transfer Function
        VFP.Forms.Technical.ControlLoop.IDACSlider,                                 //DAC Slider
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,                   //Motherboard Onboard ADC Readbacks
        VFP.Forms.Technical.SPIBusADCData.IUserCardADC,                             //User Card ADC Readbacks
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2,                           //DC-Section ADC 2
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1,                           //DC-Section ADC 1
        VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl,                      //RF-Control ADC Readbacks
        VFP.Forms.Technical.Measurement.IMeasurementData,                           //Measurement Data
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,              //Measurement Data
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,                   //Masked Faults
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,                           //Masked Faults
        VFP.Forms.Technical.DMA.IRegisterEditor32BitMLP,                            //1 Phase DMA Register Editor
        VFP.Forms.Technical.DMA.IZynqRegisterSection,                               //Zynq FPGA Register Section
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter,   //Dual Inverter 3 Module Thermistor Resistance Correction Values
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,       //Thermistor Resistance Correction Values
        VFP.Forms.Technical.Thermistor.IAirFlowCFM,                                 //Air Flow (CFM)
        VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature,                 //DC Coldplate Temperature Delta
        VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,             //DC Section Cold Plate Thermistors
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,                    //EEPROM Editor
        VFP.Forms.EEPROM.IEEPROM,                                    //EEPROM Editor

        //This device has the following logging capabilitiies:
        VFP.Forms.Logging.IMLPLogging,              //Customer Logging
        VFP.Forms.Logging.ILogging,                 //Customer Logging
        VFP.Forms.SmithChart.ISmithChartMLP,        //Smith Chart Dialog
        VFP.Forms.Statistics.IStatisticsDisplay,    //Statistics
        VFP.Forms.Monitor.IMonitorMLP,              //Monitor
        VFP.Forms.Monitor.IMonitor,                 //Monitor
        VFP.Forms.DataLogging.IDataLogging,                         //Data Logging
        VFP.Forms.DataLogging.IInternalLoggingWithStatus,           //Data Logging
        VFP.Forms.DataLogging.IInternalLogging,                     //Data Logging
        VFP.Forms.DataLogging.ILoggingEvent,                        //Data Logging
        VFP.Forms.DataLogging.ICommunicationLogging,                //Data Logging
        VFP.Forms.DataLogging.ICustomerInternalDataLogging,         //Data Logging
        VFP.Forms.SweepLog.ISweepLogWithPSync,                      //Sweep Log Dialog
        VFP.Forms.SweepLog.ISweepLog,                               //Sweep Log Dialog
        VFP.Forms.FastDAQ.IFastDAQThresholdStateTriggersDebug,      //Fast DAQ Dialog
        VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug,           //Fast DAQ Dialog
        VFP.Forms.FastDAQ.IFastDAQThresholdTriggers,                //Fast DAQ Dialog
        VFP.Forms.FastDAQ.IFastDAQ,                                 //Fast DAQ Dialog
        VFP.Forms.FastDAQ.IFastDAQThresholdStateTriggers,           //Fast DAQ Dialog

        //This device has the following technical controls:
        VFP.Forms.ResetStatistics.IResetStatistics,     //Reset Statistics and Active Hours

        //This device has the config file editor
        VFP.Forms.ConfigFileEditor.IConfigFile
    {
        /// <summary>
        /// Gets the buffer mode of communication logging memory.
        /// </summary>
        /// <param name="mode">0 - Halt Mode, 1 - Rotation Mode</param>
        /// <returns></returns>
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref UInt32 mode)
        {
            // Requests the communication-logging buffer mode; the reply's first four bytes are
            // read as a little-endian UInt32 mode value.
            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
            executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.InternalCommunicationLoggingControl;
            executeData.WriteByte((byte)0x01);
            executeData.WriteByte((byte)0x04); //Communication Logging Memory Buffer Mode

            // On a non-zero result the method returns at once and the ref argument keeps whatever
            // value the caller passed in.
            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt32(executeData.ReceivedData, 0);

            return (result);
        }

        /// <summary>
        /// Gets the internal data logging process status mask
        /// </summary>
        /// <param name="mask"></param>
        /// <returns></returns>
        public virtual int GetInternalLoggingProcessStatusMask(ref UInt32 mask)
        {

            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
            executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.InternalCommunicationLoggingControl;
            // The leading 0x00 selects a read here; compare the 0x01 used before parameter 0x04 in
            // the buffer-mode query.
            executeData.WriteByte((byte)0x00);
            executeData.WriteByte((byte)0x05); //Process Status Mask for Trigger of Logging

            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            mask = BitConverter.ToUInt32(executeData.ReceivedData, 0);

            return (result);

        }

        /// <summary>
        /// This command reads the list of available event numbers.
        /// </summary>
        /// <param name="eventList">0 with length = 0 -> Not Implemented</param>
        /// <returns></returns>
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {

            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
            executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.InternalEventLoggingControl;
            executeData.WriteUShort(0x0000);// List Available Events
            executeData.WriteUShort(0x0000);//dummy data

            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            // The list is cleared only after a successful exchange, so on failure the caller's
            // list keeps its previous contents.
            eventList.Clear();
            // The reply starts with a two-byte count followed by one byte per event number; a
            // count of 2 reads bytes 2 and 3. A count of zero leaves the list empty.
            UInt16 size = BitConverter.ToUInt16(executeData.ReceivedData, 0);
            // The loop trusts the device count; a count larger than the received data would index
            // past the payload.
            for (int i = 2; i < size + 2; i++)
            {
                eventList.Add(executeData.ReceivedData[i]);
            }

            return result;
        }

        /// <summary>
        /// This command reads the configuration of an event number
        /// </summary>
        /// <param name="eventNumber">the event number to configure</param>
        /// <param name="enabled">of the event is enabled</param>
        /// <param name="polarity">the event polarity: 0 = triggered by 0 (negative edge), 1 = triggered by 1 (positive edge)</param>
        /// <param name="timeBase">the time base: 0 = 100 ms (Log all Events), 1 = 1 s (Log All Events), 2 = 10 ms (Log First Transition), 3 = 100 ms (Log First Transition), 4 = 1 s (Log First Transition)</param>
        /// <param name="preTriggerEvents">0 = no pre-triggers,... n</param>
        /// <param name="postTriggerEvents">0 = no post-triggers,... n</param>
        /// <param name="rfLoggingMode">RF Logging Mode: 0 = Log all Phases, 1 = Log Active Phases only</param>
        /// <param name="commands">List of commands: 1st byte command ID, 2nd byte data length, data</param>
        /// <returns></returns>
        public virtual int GetInternalLoggingEventConfiguration(UInt16 eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands)
        {

            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
            executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.InternalEventLoggingControl;
            executeData.WriteUShort(0x0001);// Event Configuration
            executeData.WriteUShort(eventNumber);//Event Number

            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            // Byte 0 of the reply is skipped; the enabled flag is byte 1, and any non-zero value
            // reads as true.
            enabled = BitConverter.ToBoolean(executeData.ReceivedData, 1);
            polarity = executeData.ReceivedData[2];
            timeBase = executeData.ReceivedData[3];
            preTriggerEvents = executeData.ReceivedData[4];
            postTriggerEvents = executeData.ReceivedData[5];
            rfLoggingMode = executeData.ReceivedData[6];
            // From byte 8 on, each command is encoded as ID byte, length byte, then that many data
            // bytes, repeated count times.
            byte count = executeData.ReceivedData[7];
            commands.Clear();
            int offset = 8;
            for (int i = 0; i < count; i++)
            {
                // Offset advances by 2 plus the data length per command; for example, ID 0x10 with
                // 3 data bytes moves offset from 8 to 13.
                byte cmd = executeData.ReceivedData[offset];
                offset++;
                byte size = executeData.ReceivedData[offset];
                offset++;
                // A zero-length command still gets an empty array rather than null, so consumers
                // can rely on Item2 being non-null.
                byte[] data = new byte[size];
                if (size > 0)
                {
                    Array.Copy(executeData.ReceivedData, offset, data, 0, size);
                    offset += size;
                }

                commands.Add(new Tuple<byte, byte[]>(cmd, data));
            }

            return result;
        }

        /// <summary>
        /// This command reads if the Ethernet Host port is enabled
        /// </summary>
        /// <param name="enabled">0 = Firmware disabled, 1 = Firmware enabled</param>
        /// <returns></returns>
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
            executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.InternalCommunicationInterfaceConfiguration;
            executeData.WriteUShort(0x0001);// ColdFire Host Port Enable

            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            // Only the exact value 1 counts as enabled; any other value, including 2, reads as
            // disabled.
            enabled = BitConverter.ToUInt16(executeData.ReceivedData, 0) == 1;

            return result;
        }

        /// <summary>
        /// This command reads if the Ethernet Flash port is enabled
        /// </summary>
        /// <param name="enabled">0 = Firmware disabled, 1 = Firmware enabled</param>
        /// <returns></returns>
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
            executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.InternalCommunicationInterfaceConfiguration;
            executeData.WriteUShort(0x0002);// ColdFire Flash Port Enable

            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            enabled = BitConverter.ToUInt16(executeData.ReceivedData, 0) == 1;

            return result;
        }

        /// <summary>
        /// This command reads if the Ethernet Port is enabled
        /// </summary>
        /// <param name="enabled">0 = Firmware disabled, 1 = Firmware enabled</param>
        /// <returns></returns>
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
            executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.InternalCommunicationInterfaceConfiguration;
            executeData.WriteUShort(0x0004);// Ethernet/TCP IP Enable

            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            enabled = BitConverter.ToUInt16(executeData.ReceivedData, 0) == 1;

            return result;
        }

        /// <summary>
        /// This command reads the entire internal data log contents
        /// </summary>
        /// <param name="logEntries">An array of readbacks with the same length as the number of columns in Gen2CommLibrary.InternalDataLogging.logContent list</param>
        /// <returns></returns>
        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
        {
            // Pages are fetched from 0 up to the last page that the device reports, and every
            // reply after its 6-byte header is appended to one buffer.
            UInt16 page = 0x0000;
            UInt16 lastPage = 0x0000;
            logEntries.Clear();
            List<byte> combinedResponseData = new List<byte>();
            do
            {
                //re-initialize executeData for next iteration
                AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
                executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.InternalCommunicationInternalDataLogging;
                executeData.WriteUShort(0x0000);// Read Data
                executeData.WriteUShort(page);

                int result = Comm.Execute(executeData, true);
                if (result != 0)
                {
                    // A failure on any page returns at once and drops the pages already gathered;
                    // logEntries stays cleared.
                    return result;
                }

                // The last-page index is re-read from every reply, so the loop follows the device
                // if the count changes between pages.
                lastPage = BitConverter.ToUInt16(executeData.ReceivedData, 2);

                for (int i = 6; i < executeData.ReceivedDataLength; i++)
                {
                    combinedResponseData.Add(executeData.ReceivedData[i]);
                }

                page++;
            } while (page <= lastPage);


            int endIndex = combinedResponseData.Count;
            int currentIndex = 0;
            int nextIndex = 0;

            // 0xFF marks the start of each entry. The search begins one past the current index so
            // the current marker is not matched again.
            logEntries.Clear();
            //Walk through all characters until we hit a 0xFF.  This is the end of that entry
            while (combinedResponseData.Count > 0)
            {
                // List.IndexOf returns -1 when no further marker exists; the remainder up to the
                // end then forms the final entry.
                nextIndex = combinedResponseData.IndexOf(0xFF, currentIndex + 1);
                if (nextIndex > 0)
                {
                    // Each entry spans from its own 0xFF up to the next one; markers at 0 and 10
                    // yield an entry of length 10 starting at 0.
                    logEntries.Add(new DataLogEntry(combinedResponseData, currentIndex, nextIndex - currentIndex));
                }
                else
                {
                    logEntries.Add(new DataLogEntry(combinedResponseData, currentIndex, endIndex - currentIndex));
                    break;
                }

                currentIndex = nextIndex;
            }

            // Returns 0 rather than result because every failing exchange has already returned
            // early.
            return 0;
        }

        /// <summary>
        /// This command reads the entire internal command log buffer contents
        /// </summary>
        /// <param name="logEntries">An array of readbacks with the same length as the number of columns in Gen2CommLibrary.InternalDataLogging.logContent list</param>
        /// <returns></returns>
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            UInt16 page = 0x0000;
            UInt16 lastPage = 0x0000;
            logEntries.Clear();
            List<byte> combinedResponseData = new List<byte>();
            do
            {
                //re-initialize executeData for next iteration
                AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
                executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.InternalCommunicationInternalDataLogging;
                // Differs from the data-log read only in the selector 0x0001; the paging and 0xFF
                // splitting are the same.
                executeData.WriteUShort(0x0001);// Read Data
                executeData.WriteUShort(page);

                int result = Comm.Execute(executeData, true);
                if (result != 0)
                {
                    return result;
                }

                lastPage = BitConverter.ToUInt16(executeData.ReceivedData, 2);

                for (int i = 6; i < executeData.ReceivedDataLength; i++)
                {
                    combinedResponseData.Add(executeData.ReceivedData[i]);
                }

                page++;
            } while (page <= lastPage);


            int endIndex = combinedResponseData.Count;
            int currentIndex = 0;
            int nextIndex = 0;

            logEntries.Clear();
            //Walk through all characters until we hit a 0xFF.  This is the end of that entry
            while (combinedResponseData.Count > 0)
            {
                nextIndex = combinedResponseData.IndexOf(0xFF, currentIndex + 1);
                if (nextIndex > 0)
                {
                    logEntries.Add(new DataLogEntry(combinedResponseData, currentIndex, nextIndex - currentIndex));
                }
                else
                {
                    logEntries.Add(new DataLogEntry(combinedResponseData, currentIndex, endIndex - currentIndex));
                    break;
                }

                currentIndex = nextIndex;
            }

            return 0;
        }

        /// <summary>
        /// This command reads the RF Drive Status bits
        /// </summary>
        /// <param name="RfDriveStatus">RF Drive Status (Bit 0: RF Control DDS Modules Available, Bit 1: DC Section Available, Bit 3: System Standby, Bit 4: Digital Phase Sync Available)</param>
        /// <returns></returns>
        public virtual int GetRFDriveStatus(ref UInt16 RfDriveStatus)
        {
            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
            executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.InternalRFDriveStatus;
            executeData.WriteUShort(0x0000);

            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            RfDriveStatus = BitConverter.ToUInt16(executeData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// This command reads the values in the sweep log
        /// </summary>
        /// <param name="page">Size of data is 986 bytes, 2 byte page, data bytes</param>
        /// <param name="lastPage">the last page of the sweep log</param>
        /// <param name="values"></param>
        /// <returns></returns>
        public virtual int GetSweepLogContents(UInt16 page, ref UInt16 lastPage, ref List<SweepLogEntry> entries)
        {
            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
            executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.InternalCommunicationSweepLog;
            executeData.WriteUShort(page);// Read Data

            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            // The reply holds a page index at 0, the last page at 2, and the payload byte count at
            // 4; entries start at byte 6.
            lastPage = BitConverter.ToUInt16(executeData.ReceivedData, 2);
            int size = BitConverter.ToUInt16(executeData.ReceivedData, 4);
            // size becomes an end index into ReceivedData; a payload of 16 bytes gives size 22 and
            // two 8-byte entries at 6 and 14.
            size += 6;
            int index = 6;
            entries.Clear();


            // Each entry is 8 bytes: a UInt32 frequency tuning word, an Int16 phase, and a UInt16
            // index. A payload that is not a multiple of 8 makes the last read overrun the entry.
            for (; index < size; index += 8)
            {
                // Converts a 32-bit DDS tuning word to frequency as word × DDSClockFrequency /
                // 2^32, rounded to nearest by adding 2^31. For example, word 2^30 gives a quarter
                // of the clock. The Int64 cast keeps the product from overflowing.
                Int64 frequency = ((Int64)BitConverter.ToUInt32(executeData.ReceivedData, index) * DDSClockFrequency + 2147483648L) / 4294967296L;
                // Phase is Q15 signed fixed point: -32768 maps to -1.0, and 16384 maps to 0.5.
                float phase = (float)(BitConverter.ToInt16(executeData.ReceivedData, index + 4) / Math.Pow(2, 15));
                UInt16 index1 = BitConverter.ToUInt16(executeData.ReceivedData, index + 6);

                entries.Add(new SweepLogEntry(frequency, phase, index1));
            }


            return result;
        }

        /// <summary>
        /// This command reads the selected CEX Phase Offset Calibration Value
        /// </summary>
        /// <param name="source">0x0001 = CEX 1, 0x0002=CEX2 (Dual Inverter only)</param>
        /// <param name="offset">Offset in steps of 0.1°</param>
        /// <returns></returns>
        public virtual int GetCEXPhaseOffsetCalibration(UInt16 source, ref UInt16 offset)
        {
            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
            executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.InternalCEXPhaseOffsetCalibration;
            // The two trailing zero words pad the request to the same three-word layout as the
            // calibration write commands.
            executeData.WriteUShort(source);
            executeData.WriteUShort(0x0000);
            executeData.WriteUShort(0x0000);

            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            offset = BitConverter.ToUInt16(executeData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// This command reads the RF Bias DAC Calibration values
        /// </summary>
        /// <param name="MinFrequency">Minimum Frequency value in 0.01 MHz</param>
        /// <param name="MaxFrequency">Maximum Frequency value in 0.01 MHz</param>
        /// <returns></returns>
        public virtual int GetRFBiasDACCalValues(UInt16 source, ref UInt16 MinFrequency, ref UInt16 MaxFrequency)
        {

            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
            executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.InternalRFBiasDACControl;
            executeData.WriteUShort(source);

            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            MinFrequency = BitConverter.ToUInt16(executeData.ReceivedData, 0);
            MaxFrequency = BitConverter.ToUInt16(executeData.ReceivedData, 2);

            return result;

        }

        /// <summary>
        /// This command reads the RF Bias DAC Calibration values
        /// </summary>
        /// <param name="MinFrequency">Minimum Frequency value in 0.01 MHz</param>
        /// <param name="MaxFrequency">Maximum Frequency value in 0.01 MHz</param>
        /// <returns></returns>
        public virtual int GetRFBiasDAC2CalValues(UInt16 source, ref UInt16 MinFrequency, ref UInt16 MaxFrequency)
        {

            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
            executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.InternalRFBiasDACControl;
            // source 0 maps to selector 0x0002 and any other value maps to 0x0003; these are
            // distinct from the values GetRFBiasDACCalValues sends.
            if (source == 0)
            {
                executeData.WriteUShort(0x0002);
            }
            else
            {
                executeData.WriteUShort(0x0003);
            }

            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            MinFrequency = BitConverter.ToUInt16(executeData.ReceivedData, 0);
            MaxFrequency = BitConverter.ToUInt16(executeData.ReceivedData, 2);

            return result;
        }

        /// <summary>
        /// This command reads coldplate thermistor resistance values
        /// </summary>
        /// <param name="Source">Sensor: 0x0001 = RF1, 0x0002 = RF2 (Dual Inverter only), 0x0020 = DC1, 0x0040 = DC2, 0x0100 = RF1 Secondary (Heated Ambient only), 0x0200 = RF2 Secondary (Heated Ambient only and Dual Inverter only, not available for DC1, DC2</param>
        /// <param name="ResistanceCorrection">Resistance Correction Property Values: 0x0001 = Value 1 Thermistor 1, 0x0002 = Value 2 Thermistor 1, 0x0003 = Value 3 Thermistor 1, 0x0004 = Value 1 Thermistor 2, 0x0005 = Value 2 Thermistor 2, 0x0006 = Value 3 Thermistor 2, 0x0007 = Value 1 Thermistor 3, 0x0008 = Value 2 Thermistor 3, 0x0009 = Value 3 Thermistor 3</param>
        /// <returns></returns>
        public virtual int GetThermistorResistanceCorrection(UInt16 Source, UInt16 Thermistor, ref Int16 ResistanceCorrection)
        {

            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
            executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.InternalThermistorCorrection;
            executeData.WriteUShort(Source);
            executeData.WriteUShort(Thermistor);

            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            ResistanceCorrection = BitConverter.ToInt16(executeData.ReceivedData, 0);

            return result;

        }

        /// <summary>
        /// This command reads coldplate temperature deltas
        /// </summary>
        /// <param name="Source">0x0010 = DC-Section Coldplate, 0x0008 = RF-Coldplate Inverter 1, 0x0004 = RF-Coldplate Inverter 1, 0x0001 = Dual Inverter Autotune Board, 0x0001 = Heated Ambient Autotune Board, 0x0004 = RF-Coldplate Autotune Board, 0x0010 = DC-Section Coldplate Autotune Board</param>
        /// <param name="ThermistorDeltaTemperature">ThermistorDeltaTemperature in °C</param>
        /// <returns></returns>
        public virtual int GetThermistorDeltaTemperature(UInt16 Source, ref float ThermistorDeltaTemperature)
        {

            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
            executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.InternalThermistorTemperatureDelta;
            executeData.WriteUShort(Source);

            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            // Reads a signed 32-bit fixed-point value. Dividing by 65536 and then multiplying by
            // 256 means the result equals raw / 256; for example, 1280 gives 5.0 °C.
            ThermistorDeltaTemperature = BitConverter.ToInt32(executeData.ReceivedData, 0);
            ThermistorDeltaTemperature = (ThermistorDeltaTemperature / 65536.0f);
            ThermistorDeltaTemperature = ThermistorDeltaTemperature * (float)Math.Pow(2, 8);

            return result;

        }

        /// <summary>
        /// This command reads the DC voltage offset values
        /// </summary>
        /// <param name="Source"> 0x0001 = Real, 0x0002 = Imaginary, 0x000B = 2nd Inverter Real, 0x000C = 2nd Inverter Imag </param>
        /// <param name="OffsetValue">DC Voltage Offset in V</param>
        /// <returns></returns>
        public virtual int GetDCVoltageOffset(UInt16 Source, ref float OffsetValue)
        {
            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
            executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.InternalDCVoltageOffset;
            executeData.WriteUShort(Source);

            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            // The reply is decoded by ByteTools as fixed point with parameters 14 and 2 across the
            // whole received length.
            OffsetValue = (Single)ByteTools.ByteArrayToFixedPoint(executeData.ReceivedData, 0, executeData.ReceivedDataLength, 14, 2);

            return result;

        }

        /// <summary>
        /// This command reads the DC current offset values
        /// </summary>
        /// <param name="Source">0x0001 = Real, 0x0002 = Imaginary</param>
        /// <param name="OffsetValue">DC Current Offset in V</param>
        /// <returns></returns>
        public virtual int GetDCCurrentOffset(UInt16 Source, ref float OffsetValue)
        {
            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
            executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.InternalDCCurrentOffset;
            executeData.WriteUShort(Source);

            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            OffsetValue = (Single)ByteTools.ByteArrayToFixedPoint(executeData.ReceivedData, 0, executeData.ReceivedDataLength, 14, 2);

            return result;

        }

        /// <summary>
        /// Gets the DC section FPGA register value.
        /// </summary>
        /// <param name="fpgaSelection">the FPGA</param>
        /// <returns></returns>
        public virtual int GetDCSectionFPGARegister(UInt16 fpgaSelection, UInt16 offset, ref UInt16 value)
        {
            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
            executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.InternalDCFPGARegisterReadback;
            executeData.WriteUShort(fpgaSelection);
            executeData.WriteUShort(offset);
            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            value = BitConverter.ToUInt16(executeData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// This command reads the non volatile fault status
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public virtual int GetNonVolatileFaultStatus(ref UInt16 status)
        {
            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
            executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.InternalNonVolatileFault;
            executeData.WriteUShort(0x0000);

            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            status = BitConverter.ToUInt16(executeData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// This command reads both smoke detector 1 and 2 raw values
        /// </summary>
        /// <param name="detector1">A2D counts</param>
        /// <param name="detector2">A2D counts</param>
        /// <returns></returns>
        public virtual int GetSmokeDetectorValues(ref UInt16 detector1, ref UInt16 detector2)
        {
            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
            executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.Internal3100SmokeDetectorReadback;
            executeData.WriteUShort(0x0000);

            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            detector1 = BitConverter.ToUInt16(executeData.ReceivedData, 0);
            detector2 = BitConverter.ToUInt16(executeData.ReceivedData, 2);

            return result;
        }

        /// <summary>
        /// This command reads the CEX Output Amplitude Scale Factors
        /// </summary>
        /// <param name="source">0x0001: CEX 1, 0x0002: CEX 2, 0x0003: CEX 1 and CEX 2</param>
        /// <param name="scaleFactor">scalefactor in Hex or 0-100%</param>
        /// <returns></returns>
        public virtual int GetCEXOutputAmplitudeScaleFactor(UInt16 source, ref UInt16 scaleFactor)
        {
            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
            executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.InternalCEXOutputAmplitudeScaleFactor;
            executeData.WriteUShort(source);
            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            scaleFactor = BitConverter.ToUInt16(executeData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// This command reads CEX Output Phase Calibration Values
        /// </summary>
        /// <param name="source">0x0001: CEX 1, 0x0002: CEX 2</param>
        /// <param name="value">the calibration value in 0.1°</param>
        /// <returns></returns>
        public virtual int GetCEXOutputPhaseCalibrationValue(UInt16 source, ref UInt16 value)
        {
            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
            executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.InternalCEXOutputPhaseCalibrationValue;
            executeData.WriteUShort(source);
            executeData.WriteUShort(0x0000);
            executeData.WriteUShort(0x0000);
            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            value = BitConverter.ToUInt16(executeData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// This command reads the actual measurement delay time
        /// </summary>
        /// <param name="delay">delay in micro seconds</param>
        /// <returns></returns>
        public virtual int GetActualMeasurementDelayTime(ref UInt32 delay)
        {
            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
            executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.InternalMeasurementDelayTime;
            executeData.WriteUShort(0x0000);
            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            delay = BitConverter.ToUInt32(executeData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// This command reads the DC power
        /// </summary>
        /// <param name="power">power in 12.4 format</param>
        /// <returns></returns>
        public virtual int GetDCPower(ref UInt16 power)
        {
            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
            executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.InternalDCPowerReadback;
            executeData.WriteUShort(0x0000);
            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            power = BitConverter.ToUInt16(executeData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// This command reads current value for: Bootloader Mode or Debugglogger Mode 
        /// </summary>
        /// <param name="mode">0x0000 = Bootloader Mode, 0x0001 = Debuglogger Mode</param>
        /// <returns></returns>
        public virtual int GetFastDAQDebugMode(ref UInt16 mode)
        {
            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
            executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.InternalFastDAQDebugMode;
            executeData.WriteUShort(0x0000);
            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(executeData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// This command reads the current FastDAQ variable for one channel in RFG Debugglog Mode
        /// </summary>
        /// <param name="channel">0x0001, 0x0002, 0x0003 and 0x0004 </param>
        /// <param name="variable">Debugglog Variable for one channel in RFG Debugglog Mode</param>
        /// <returns></returns>
        public virtual int GetFastDAQDebugChannelVariable(UInt16 channel, ref UInt16 variable)
        {
            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
            executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.InternalFastDAQDebugMode;
            executeData.WriteUShort(channel);
            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            variable = BitConverter.ToUInt16(executeData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// This command reads up to 16 config error log entries.
        /// </summary>
        /// <param name="entries"></param>
        /// <param name="startEntry"></param>
        /// <param name="nextEntry"></param>
        /// <returns></returns>
        public virtual int GetConfigErrorLog(ref List<string> entries, ref UInt16 startEntry, ref UInt16 nextEntry)
        {
            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
            executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.InternalConfigErrorLog;
            executeData.WriteUShort(startEntry);
            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            // The reply holds the start entry at 0 and the next entry at 4. Bytes 2 and 3 are not
            // read, and the text begins at byte 6.
            startEntry = BitConverter.ToUInt16(executeData.ReceivedData, 0);
            nextEntry = BitConverter.ToUInt16(executeData.ReceivedData, 4);

            string data;
            entries.Clear();
            // Decodes the text with the system ANSI code page, so non-ASCII bytes depend on the
            // host's regional settings.
            data = Encoding.Default.GetString(executeData.ReceivedData, 6, executeData.ReceivedDataLength - 6);
            int pos = 0;
            while (true)
            {
                // Entries are split on ':' first; only once no ':' remains at a position past 0 is
                // '.' used as the separator. Each piece is trimmed.
                pos = data.IndexOf(':');
                // A separator at position 0 counts as "not found", so text beginning with ':' or
                // '.' stops the parsing even if more entries follow.
                if (pos > 0)
                {
                    entries.Add(data.Substring(0, pos).Trim());
                    data = data.Substring(pos + 1);
                }
                else
                {
                    pos = data.IndexOf('.');
                    if (pos > 0)
                    {
                        entries.Add(data.Substring(0, pos).Trim());
                        data = data.Substring(pos + 1);
                    }
                    else
                    {
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// This command reads a page of config file data.
        /// </summary>
        /// <param name="startByte"></param>
        /// <param name="endByte"></param>
        /// <param name="nextByte"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public virtual int GetConfigFileData(ref byte[] data, ref UInt16 startByte, ref UInt16 pageLength, ref UInt16 nextByte)
        {
            // Ensures room for one page of up to 248 bytes; a larger caller array is kept as it
            // is.
            if (data.Length < 248)
            {
                data = new byte[248];
            }
            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
            executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.InternalConfigFileData;
            executeData.WriteUShort(startByte);
            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            startByte = BitConverter.ToUInt16(executeData.ReceivedData, 0);
            pageLength = BitConverter.ToUInt16(executeData.ReceivedData, 2);
            nextByte = BitConverter.ToUInt16(executeData.ReceivedData, 4);

            // Copies the full payload after the 6-byte header; a payload over 248 bytes into a
            // 248-byte array would throw.
            Array.Copy(executeData.ReceivedData, 6, data, 0, executeData.ReceivedDataLength - 6);

            return result;
        }

        /// <summary>
        /// This command reads the config file length.
        /// </summary>
        /// <param name="length">The config file length in bytes</param>
        /// <returns></returns>
        public virtual int GetConfigFileLength(ref UInt32 length)
        {
            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
            executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.InternalConfigFileLength;
            executeData.WriteUShort((UInt16)0x0000);
            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            length = BitConverter.ToUInt32(executeData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// This command reads the status of the RF Config-File Erase process.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public virtual int GetConfigEraseStatus(ref UInt16 status)
        {
            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.HOST_DATA_LOG_MASTER);
            executeData.SubCommand = (byte)AEBusCmdData.SubCommandNr.InternalConfigEraseStatus;
            executeData.WriteUShort((UInt16)0x0000);
            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            status = BitConverter.ToUInt16(executeData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// This command reads the measurement correction factors
        /// </summary>
        /// <param name="source">0x11: Forward Measurement, 0x12: Reflected Measurement</param>
        /// <param name="matrix">0x1B: S-Parameter, 0x2B: Impedance</param>
        /// <param name="realK11">Real Part: K11 factor</param>
        /// <param name="realK12">Real Part: K12 factor</param>
        /// <param name="realK21">Real Part: K21 factor</param>
        /// <param name="realK22">Real Part: K22 factor</param>
        /// <param name="reacK11">Reactive Part: K11 factor</param>
        /// <param name="reacK12">Reactive Part: K12 factor</param>
        /// <param name="reacK21">Reactive Part: K21 factor</param>
        /// <param name="reacK22">Reactive Part: K22 factor</param>
        /// <returns></returns>
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref Int16 realK11, ref Int16 realK12, ref Int16 realK21, ref Int16 realK22, ref Int16 reacK11, ref Int16 reacK12, ref Int16 reacK21, ref Int16 reacK22)
        {
            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.READ_MEASUREMENT_CORRECTION_FACTORS);
            executeData.WriteByte(source);
            executeData.WriteByte(matrix);

            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            realK11 = BitConverter.ToInt16(executeData.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(executeData.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(executeData.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(executeData.ReceivedData, 6);
            reacK11 = BitConverter.ToInt16(executeData.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(executeData.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(executeData.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(executeData.ReceivedData, 14);

            return result;

        }

        /// <summary>
        /// This command reads the serial port configuration parameter.
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="address"></param>
        /// <param name="rate"></param>
        /// <param name="serialInterface"></param>
        /// <returns></returns>
        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {
            // The out parameters are zeroed first so that they are assigned even on the failure
            // return.
            address = 0;
            rate = 0;
            serialInterface = 0;

            AEBusCmdData executeData = new AEBusCmdData((Byte)AEBusCmdData.CommandByte.READ_SERIAL_PORT_PARAMETERS);
            executeData.WriteByte(serialPort);	//Serial port (0 or 1)

            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            address = executeData.ReceivedData[0];
            rate = executeData.ReceivedData[1];
            serialInterface = executeData.ReceivedData[2];


            return result;
        }

        /// <summary>
        /// This command reads the list of detected masked faults.
        /// </summary>
        /// <param name="faultList">  Up to 504 fault codes</param>
        /// <returns></returns>
        public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
        {
            faultList.Clear();
            AEBusCmdData executeData = new AEBusCmdData((byte)AEBusCmdData.CommandByte.READ_MASKED_FAULT_CODE_LIST);
            // A single zero byte is sent as the request argument.
            executeData.WriteByte(0);

            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            // Pairs bytes as UInt16 codes; the "- 1" bound drops a trailing odd byte instead of
            // reading past it. A 6-byte reply yields 3 codes.
            for (int i = 0; i < executeData.ReceivedDataLength - 1; i = i + 2)
            {
                faultList.Add(BitConverter.ToUInt16(executeData.ReceivedData, i));
            }

            return result;
        }

        /// <summary>
        /// This command reads the Real Time Clock
        /// </summary>
        /// <param name="Time"></param>
        /// <returns></returns>
        public virtual int GetTime(out RTC Time)
        {
            // Only seconds, minutes and hours are zeroed before the request; the date fields keep
            // RTC's defaults if the read fails.
            Time = new RTC();
            Time.Seconds = 0;
            Time.Minutes = 0;
            Time.Hours = 0;

            //Send the request
            AEBusCmdData executeData = new AEBusCmdData((byte)AEBusCmdData.CommandByte.READ_REAL_TIME_CLOCK);

            int result = Comm.Execute(executeData, true);
            if (result != 0)
            {
                return result;
            }

            // Bytes 0 to 6 are seconds, minutes, hours, day of week, day, month, and year, copied
            // without conversion.
            Time.Seconds = executeData.ReceivedData[0];
            Time.Minutes = executeData.ReceivedData[1];
            Time.Hours = executeData.ReceivedData[2];
            Time.DayOfWeek = executeData.ReceivedData[3];
            Time.Day = executeData.ReceivedData[4];
            Time.Month = executeData.ReceivedData[5];
            Time.Year = executeData.ReceivedData[6];

            return result;

        }



        /// <summary>
        /// Gets the snapshot.
        /// </summary>
        /// <param name="snapshotValues">The snapshot values.</param>
        /// <returns></returns>
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            // result is never updated, so this method always returns 0; errors from each state
            // read are ignored as intended.
            int result = 0;
            int state = 0;

            //Iterate through states, get snapshot for each state.
            //Do not return error
            do
            {
                //Ensure this state has an entry, if not create one
                if (!StateSnapshots.ContainsKey(state))
                {
                    StateSnapshots[state] = new Dictionary<SnapshotVars, byte[]>();
                }

                // The per-state dictionary is passed by ref; if GetStateSnapshot replaces it, the
                // new instance is not written back into StateSnapshots.
                Dictionary<SnapshotVars, byte[]> tempVals = StateSnapshots[state];
                GetStateSnapshot(state, ref tempVals);

                state++;
            } while (state < pulseStateCount);

            //Snapshot will return data for state 0
            snapshotValues = StateSnapshots[0];

            return (result);
        }

    }
}
