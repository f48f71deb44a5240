/*
 * Reads logs, statistics, calibration values and hardware readings from the device over the AE
 * bus. Each method builds an AEBusCmdData for command 207 with its own sub-command (or command 208
 * or 212), writes the request fields in order, and runs it through Comm.Execute. A nonzero result
 * from Execute is handed straight back to the caller, and on that path ref results are left as
 * they were or only partly filled. On success the reply bytes are decoded with BitConverter at
 * fixed offsets into the ref or out parameters, and the method returns 0. The tuning log and both
 * data-log readers loop over pages internally, while the sweep log returns one page per call and
 * leaves paging to the caller through lastPage.
 */
using System;
using System.Collections.Generic;

using AECommLibrary;

using System.Windows.Forms;

using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EEPROM;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.Technical;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.SmithChart;
using VFP.Forms.AutoRun;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Statistics;
using VFP.Forms.Logging;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.DataLogging;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.DCSection;



using System;
using System.Collections.Generic;
using System.Diagnostics;



using VFP.Devices;
using VFP.Forms.Configuration.PIN;
using System.Collections.Generic;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.DataLogging;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using System;
using System.Collections.Generic;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.RTC;
using System;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using System.Collections.Generic;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.ResetStatistics;
using AECommLibrary;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Main.Info;
using AECommLibrary;
using VFP.Forms.EEPROM;
using VFP.Forms.Technical;

namespace VFP.Devices
{
    partial class Device_7434687_B00 : VFP.Devices.AEDevice,
                               VFP.Forms.Main.Input.IPowerOnOff,
                               VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
                               VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
                               VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
                               VFP.Forms.Main.Input.IRegulationMode,
                               VFP.Forms.Main.Input.IControlMode,
                               VFP.Forms.Main.Input.ISetpoint,
                               VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
                               VFP.Forms.Main.Readout.IExternalReadbackBias,
                               VFP.Forms.Main.Info.IUnitInfo,
                               VFP.Forms.Main.Info.IGeneratorReadings,
                               VFP.Forms.Main.Info.IFenneRo,
                               VFP.Forms.Main.Info.IProcessStatus,
                               VFP.Forms.Main.Info.IFaultsWarnings,
                               VFP.Forms.Main.IBasicViewDualPulsing,
                               VFP.Forms.Main.IBasicViewStandard,
                               VFP.Forms.Configuration.SerialPort.ISerialPort,
                               VFP.Forms.Configuration.Network.INetwork,
                               VFP.Forms.Configuration.Watchdog.IWatchdog,
                               VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
                               VFP.Forms.Configuration.Limits.IPowerLimits,
                               VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
                               VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
                               VFP.Forms.Configuration.RTC.IRealTimeClock,
                               VFP.Forms.Configuration.Recipe.IRecipe,
                               VFP.Forms.Configuration.IEditRecipeDualPulsing,
                               VFP.Forms.Configuration.IEditRecipe,
                               VFP.Forms.Configuration.PIN.IPINReadOnly,
                               VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
                               VFP.Forms.Configuration.ArcManagement.IArcStatus,
                               VFP.Forms.Configuration.CEX.ICexControl,
                               VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
                               VFP.Forms.Configuration.UserCard.IUserCardLowScale,
                               VFP.Forms.Configuration.Pulsing.IPulsingMode,
                               VFP.Forms.Configuration.Pulsing.IPulsingParameters,
                               VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
                               VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
                               VFP.Forms.Configuration.Pulsing.IPulsingOutput,
                               VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
                               VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
                               VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
                               VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
                               VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
                               VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
                               VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
                               VFP.Forms.Configuration.Frequency.IFastIgnition,
                               VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
                               VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
                               VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
                               VFP.Forms.Configuration.Frequency.IFrequencyBasic,
                               VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
                               VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
                               VFP.Forms.Configuration.Frequency.IIgnitionMode,
                               VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
                               VFP.Forms.Configuration.Frequency.IFrequencyStep,
                               VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
                               VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
                               VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
                               VFP.Forms.SmithChart.ISmithChart,
                               VFP.Forms.DataLogging.ICustomerInternalDataLogging,
                               VFP.Forms.Logging.ILogging,
                               VFP.Forms.Monitor.IMonitor,
                               VFP.Forms.Statistics.IStatisticsDisplay,
                               VFP.Forms.Statistics.IStatisticsParametersDualPulsingTimeWindow,
                               VFP.Forms.FastDAQ.IFastDAQ,
                               VFP.Forms.Technical.PIN.IPINEdit,
                               VFP.Forms.Technical.ControlLoop.ILoopOperation,
                               VFP.Forms.Technical.ControlLoop.IDACSlider,
                               VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
                               VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
                               VFP.Forms.Technical.SPIBusADCData.IBuckADC,
                               VFP.Forms.Technical.SPIBusADCData.IRFControlADC,
                               VFP.Forms.Technical.Measurement.IMeasurementData,
                               VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
                               VFP.Forms.Technical.UserCard.IUserCardBase,
                               VFP.Forms.Technical.UserCard.IInputLatchData,
                               VFP.Forms.Technical.UserCard.IOutputLatchData,
                               VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
                               VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
                               VFP.Forms.Technical.UserCard.IForwardPowerDAC,
                               VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
                               VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
                               VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
                               VFP.Forms.Technical.Thermistor.IBoostThermistor,
                               VFP.Forms.Technical.Thermistor.IBuckThermistor,
                               VFP.Forms.Technical.Thermistor.IRFControlThermistor,
                               VFP.Forms.Technical.DMA.IRegisterEditor,
                               VFP.Forms.Technical.DMA.IDCSectionFPGA,
                               VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
                               VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
                               VFP.Forms.Technical.Fan.IFanOperation4,
                               VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
                               VFP.Forms.Technical.Fan.IFanAirFlow,
                               VFP.Forms.Technical.LEDPanel.ILEDPanel,
                               VFP.Forms.Technical.DCSection.IACLine3Phase,
                               VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
                               VFP.Forms.Technical.DCSection.IBuckLEM,
                               VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
                               VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
                               VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
                               VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
                               VFP.Forms.EEPROM.IEEPROMDigitalSignature,
                               VFP.Forms.EEPROM.IEEPROM,
                               VFP.Forms.TuningLog.ITuningLogDualPulsing,
                               VFP.Forms.TuningLog.ITuningLog,
                               VFP.Forms.SweepLog.ISweepLog,
                               VFP.Forms.ResetStatistics.IResetStatistics,
                               VFP.Forms.DataLogging.IDataLogging,
                               VFP.Forms.DataLogging.IInternalLogging,
                               VFP.Forms.DataLogging.ILoggingEvent,
                               VFP.Forms.DataLogging.ICommunicationLogging,
                               VFP.Forms.AutoRun.IAutoRunDualPulsing,
                               VFP.Forms.AutoRun.IAutoRun,
                               VFP.Forms.EasyButton.IEasyButton

    {
        // === TUNING LOG ===
        public virtual int GetTuningLogContents(ref List<TuningLogEntry> entries)
        {
            // The list is cleared before any request is sent. If a page fails partway through, the
            // caller gets the error code and a list holding the entries from the pages that were
            // already read.
            entries.Clear();

            // 512 / 8 gives 64 requests, with offsets 0 to 63. Each reply is read as eight 16-byte
            // records, so at most 64 × 8 = 512 entries can be collected.
            for (UInt16 offset = 0; offset < 512 / 8; offset++)
            {
                AEBusCmdData busCommand = new AEBusCmdData(207);
                busCommand.SubCommand = 1; // Data entries
                // The loop counter is the only request field, so each pass asks the device for the
                // next block of records.
                busCommand.WriteUShort(offset);

                int err = Comm.Execute(busCommand, true);
                if (err != 0)
                    return err;

                // Each 16-byte record holds c at bytes 0-3 and f at bytes 4-7 as unsigned values,
                // then p at bytes 8-11 and q at bytes 12-15 as signed values scaled by 100. The
                // loop steps i through 0, 16, …, 112.
                for (int i = 0; i < 128; i += 16)
                {
                    UInt32 c = BitConverter.ToUInt32(busCommand.ReceivedData, i);
                    UInt32 f = BitConverter.ToUInt32(busCommand.ReceivedData, i + 4);
                    // A record whose first two fields are both zero ends the whole read, not just
                    // this block. err is 0 at this point, so the caller sees success with only the
                    // entries gathered so far.
                    if (c == 0 && f == 0) // no more data
                        return err;
                    // p and q are fixed-point values with two decimals. For example, a raw Int32
                    // of -250 becomes -2.5f and 1234 becomes 12.34f.
                    float p = (float)BitConverter.ToInt32(busCommand.ReceivedData, i + 8) / 100.0f;
                    float q = (float)BitConverter.ToInt32(busCommand.ReceivedData, i + 12) / 100.0f;
                    entries.Add(new TuningLogEntry(c, f, p, q));
                }

            }
            // This is reached only when every one of the 64 blocks was full and no all-zero
            // terminator was seen.
            return 0;
        }


        // This overload works the same way as the one above. The only difference is that state is
        // sent after the offset in every request, so the reply can depend on it.
        public virtual int GetTuningLogContents(UInt16 state, ref List<TuningLogEntry> entries)
        {
            entries.Clear();


            for (UInt16 offset = 0; offset < 512 / 8; offset++)
            {
                AEBusCmdData busCommand = new AEBusCmdData(207);
                busCommand.SubCommand = 1; // Data entries
                busCommand.WriteUShort(offset);
                // state is written after the offset. This order is the request layout, so swapping
                // the two writes would change what the device receives.
                busCommand.WriteUShort(state);

                int err = Comm.Execute(busCommand, true);
                if (err != 0)
                    return err;



                for (int i = 0; i < 128; i += 16)
                {
                    UInt32 c = BitConverter.ToUInt32(busCommand.ReceivedData, i);
                    UInt32 f = BitConverter.ToUInt32(busCommand.ReceivedData, i + 4);
                    if (c == 0 && f == 0) // no more data
                        return err;
                    float p = (float)BitConverter.ToInt32(busCommand.ReceivedData, i + 8) / 100.0f;
                    float q = (float)BitConverter.ToInt32(busCommand.ReceivedData, i + 12) / 100.0f;
                    entries.Add(new TuningLogEntry(c, f, p, q));
                }
            }
            return 0;
        }

        // === PERFORMANCE MONITOR STATISTICS ===        
        public virtual int GetPerformanceMonitorStatistics(ref UInt32[] statistics)
        {
            // get data
            AEBusCmdData busCommand = new AEBusCmdData(207);
            // Sub-command 4 with a first field of 1 requests the statistics block.
            busCommand.SubCommand = 4;
            busCommand.WriteUShort(1);   // Statistics Sub Command

            int err = Comm.Execute(busCommand, true);
            if (err != 0)
                return err;

            // resize
            if (statistics.Length < busCommand.ReceivedDataLength / 4)
                statistics = new UInt32[busCommand.ReceivedDataLength];

            // assign
            for (int i = 0; i < busCommand.ReceivedDataLength; i += 4)
                statistics[i / 4] = BitConverter.ToUInt32(busCommand.ReceivedData, i);

            // statistics receives one UInt32 for every four reply bytes, starting at index 0. If
            // the caller's array is already large enough it is reused, and elements past the
            // received count keep their earlier values.
            return err;
        }

        // === REGISTER EDITOR DIALOG ===        
        public virtual int GetMemoryAddressValue(UInt32 address, UInt16 offset, ref UInt16 value)
        {
            // The request is a 16-bit mode of 0, a value field of 0, the address, and then the
            // offset. The offset is a UInt16 but is written with WriteUInt, the same call used for
            // the address.
            AEBusCmdData busCommand = new AEBusCmdData(207);
            busCommand.SubCommand = 5;  // Memory Write
            busCommand.WriteUShort(0); // Byte Mode
            busCommand.WriteUInt(0); // value
            busCommand.WriteUInt(address); // Address
            busCommand.WriteUInt(offset);

            int err = Comm.Execute(busCommand, true);
            if (err != 0)
                return err;

            // Only the first two reply bytes are decoded, so value is a 16-bit word even though
            // the address and offset fields are wider.
            value = BitConverter.ToUInt16(busCommand.ReceivedData, 0);

            return err;
        }





        ////////////////////////////////////////////       
        // Fan
        ////////////////////////////////////////////
        public virtual int GetAirFlow(ref float airFlow)
        {
            AEBusCmdData busCommand = new AEBusCmdData(207);
            busCommand.SubCommand = 8; // Get AirFlow

            busCommand.WriteUShort(0);           // Do not adjust the high limit

            int err = Comm.Execute(busCommand, true);
            if (err != 0) // communications error with embedded code
                return err;

            // The reading comes from a UInt16 with no scaling, so airFlow always holds a whole
            // number between 0 and 65535 despite being a float.
            airFlow = BitConverter.ToUInt16(busCommand.ReceivedData, 0);
            return err;
        }



        ////////////////////////////////////////////
        // DCSection
        ////////////////////////////////////////////
        public virtual int GetACLineVoltages(ref UInt16 phase1, ref UInt16 phase2, ref UInt16 phase3)
        {
            AEBusCmdData busCommand = new AEBusCmdData(207);
            busCommand.SubCommand = 9; // AC Line Voltage Phase 1
            // The request carries a single zero field. All three phases come back in one reply.
            busCommand.WriteUShort(0);           // Unused

            int err = Comm.Execute(busCommand, true);
            if (err != 0) // communications error with embedded code
                return err;

            // The reply holds three consecutive UInt16 values: phase 1 at bytes 0-1, phase 2 at
            // bytes 2-3 and phase 3 at bytes 4-5.
            phase1 = BitConverter.ToUInt16(busCommand.ReceivedData, 0);
            phase2 = BitConverter.ToUInt16(busCommand.ReceivedData, 2);
            phase3 = BitConverter.ToUInt16(busCommand.ReceivedData, 4);
            return err;
        }



        // The five user-card gain/offset getters share one request and reply layout and differ
        // only in sub-command: 12 for setpoint input, 13 forward, 14 reflected, 15 delivered, 17
        // DC bias. source is sent as the only request field.
        public virtual int GetUserCardSetpointInputGainOffset(UInt16 source, ref Int16 gain, ref Int16 offset)
        {
            AEBusCmdData busCommand = new AEBusCmdData(207);
            busCommand.SubCommand = 12;
            busCommand.WriteUShort(source);
            int err = Comm.Execute(busCommand, true);
            if (err != 0)
                return err;

            // gain (bytes 0-1) and offset (bytes 2-3) are signed 16-bit values, so a reply of FF
            // FF in either field reads as -1.
            gain = BitConverter.ToInt16(busCommand.ReceivedData, 0);
            offset = BitConverter.ToInt16(busCommand.ReceivedData, 2);
            return err;
        }

        public virtual int GetUserCardForwardPowerGainOffset(UInt16 source, ref Int16 gain, ref Int16 offset)
        {
            AEBusCmdData busCommand = new AEBusCmdData(207);
            // This uses the same layout as GetUserCardSetpointInputGainOffset, with sub-command
            // 13.
            busCommand.SubCommand = 13;
            busCommand.WriteUShort(source);
            int err = Comm.Execute(busCommand, true);
            if (err != 0)
                return err;

            gain = BitConverter.ToInt16(busCommand.ReceivedData, 0);
            offset = BitConverter.ToInt16(busCommand.ReceivedData, 2);
            return err;
        }

        public virtual int GetUserCardReflectedPowerGainOffset(UInt16 source, ref Int16 gain, ref Int16 offset)
        {
            AEBusCmdData busCommand = new AEBusCmdData(207);
            // This uses the same layout as GetUserCardSetpointInputGainOffset, with sub-command
            // 14.
            busCommand.SubCommand = 14;
            busCommand.WriteUShort(source);
            int err = Comm.Execute(busCommand, true);
            if (err != 0)
                return err;

            gain = BitConverter.ToInt16(busCommand.ReceivedData, 0);
            offset = BitConverter.ToInt16(busCommand.ReceivedData, 2);
            return err;
        }

        public virtual int GetUserCardDeliveredPowerGainOffset(UInt16 source, ref Int16 gain, ref Int16 offset)
        {
            AEBusCmdData busCommand = new AEBusCmdData(207);
            // This uses the same layout as GetUserCardSetpointInputGainOffset, with sub-command
            // 15.
            busCommand.SubCommand = 15;
            busCommand.WriteUShort(source);
            int err = Comm.Execute(busCommand, true);
            if (err != 0)
                return err;

            gain = BitConverter.ToInt16(busCommand.ReceivedData, 0);
            offset = BitConverter.ToInt16(busCommand.ReceivedData, 2);
            return err;
        }

        public virtual int GetUserCardDCBiasInputGainOffset(UInt16 source, ref Int16 gain, ref Int16 offset)
        {
            AEBusCmdData busCommand = new AEBusCmdData(207);
            // This uses the same layout as GetUserCardSetpointInputGainOffset, with sub-command
            // 17; sub-command 16 is not used by this group.
            busCommand.SubCommand = 17;
            busCommand.WriteUShort(source);
            int err = Comm.Execute(busCommand, true);
            if (err != 0)
                return err;

            gain = BitConverter.ToInt16(busCommand.ReceivedData, 0);
            offset = BitConverter.ToInt16(busCommand.ReceivedData, 2);
            return err;
        }



        // Data Logging
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData busCommand = new AEBusCmdData(207);
            // Sub-command 21 serves every logging getter below. The first byte picks internal (0)
            // or communication (1) logging, and the second byte picks the parameter: 0 enable, 3
            // memory mode, 4 memory buffer mode, 5 process status mask.
            busCommand.SubCommand = 21;

            busCommand.WriteByte(0); // 0: internal logging, 1: communication
            busCommand.WriteByte(0); // Enable/Disable Command

            int err = Comm.Execute(busCommand, true);
            if (err != 0)
                return err;

            // BitConverter.ToBoolean reads only byte 0, and any nonzero value gives true.
            enabled = BitConverter.ToBoolean(busCommand.ReceivedData, 0);

            return err;
        }


        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData busCommand = new AEBusCmdData(207);
            // This is the same request as GetInternalLoggingEnabled with the target byte set to 1.
            busCommand.SubCommand = 21;

            busCommand.WriteByte(1); // 0: internal logging, 1: communication
            busCommand.WriteByte(0); // Enable/Disable Command

            int err = Comm.Execute(busCommand, true);
            if (err != 0)
                return err;

            enabled = BitConverter.ToBoolean(busCommand.ReceivedData, 0);

            return err;
        }

        public virtual int GetInternalLoggingMemoryMode(ref UInt32 mode)
        {
            AEBusCmdData busCommand = new AEBusCmdData(207);
            busCommand.SubCommand = 21;

            busCommand.WriteByte(0); // 0: internal logging, 1: communication
            // Parameter 3 returns a 4-byte value, read from bytes 0-3 of the reply.
            busCommand.WriteByte(3); // Memory Mode

            int err = Comm.Execute(busCommand, true);
            if (err != 0)
                return err;

            mode = BitConverter.ToUInt32(busCommand.ReceivedData, 0);

            return err;
        }

        public virtual int GetCommunicationLoggingMemoryMode(ref UInt32 mode)
        {
            AEBusCmdData busCommand = new AEBusCmdData(207);
            busCommand.SubCommand = 21;

            // Target 1 with parameter 3 reads the communication-logging memory mode, using the
            // same 4-byte reply as the internal version.
            busCommand.WriteByte(1); // 0: internal logging, 1: communication
            busCommand.WriteByte(3); // Memory Mode

            int err = Comm.Execute(busCommand, true);
            if (err != 0)
                return err;

            mode = BitConverter.ToUInt32(busCommand.ReceivedData, 0);

            return err;
        }

        public virtual int GetInternalLoggingMemoryBufferMode(ref UInt32 mode)
        {
            AEBusCmdData busCommand = new AEBusCmdData(207);
            busCommand.SubCommand = 21;

            busCommand.WriteByte(0); // 0: internal logging, 1: communication
            // Parameter 4 selects the memory buffer mode, which is also returned as a UInt32 at
            // byte 0.
            busCommand.WriteByte(4); // Memory Buffer Mode

            int err = Comm.Execute(busCommand, true);
            if (err != 0)
                return err;

            mode = BitConverter.ToUInt32(busCommand.ReceivedData, 0);

            return err;
        }

        public virtual int GetCommunicationLoggingMemoryBufferMode(ref UInt32 mode)
        {
            AEBusCmdData busCommand = new AEBusCmdData(207);
            busCommand.SubCommand = 21;

            busCommand.WriteByte(1); // 0: internal logging, 1: communication
            // Target 1 with parameter 4 reads the communication-logging memory buffer mode.
            busCommand.WriteByte(4); // Memory Buffer Mode

            int err = Comm.Execute(busCommand, true);
            if (err != 0)
                return err;

            mode = BitConverter.ToUInt32(busCommand.ReceivedData, 0);

            return err;
        }

        public virtual int GetInternalLoggingProcessStatusMask(ref UInt32 mask)
        {
            AEBusCmdData busCommand = new AEBusCmdData(207);
            busCommand.SubCommand = 21;

            busCommand.WriteByte(0); // 0: internal logging, 1: communication
            // Parameter 5 returns a 32-bit mask for internal logging. The methods here have no
            // communication-logging counterpart for it.
            busCommand.WriteByte(5); // Process Status Mask

            int err = Comm.Execute(busCommand, true);
            if (err != 0)
                return err;

            mask = BitConverter.ToUInt32(busCommand.ReceivedData, 0);

            return err;
        }



        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            AEBusCmdData busCommand = new AEBusCmdData(207);
            // Sub-command 22 with a first field of 0 asks for the list of configured events. The
            // second field is padding.
            busCommand.SubCommand = 22;

            busCommand.WriteUShort(0); // Event List
            busCommand.WriteUShort(0); // Unused Bytes

            int err = Comm.Execute(busCommand, true);
            if (err != 0)
                return err;

            // The list is cleared only after a successful exchange, so on a communication error
            // the caller's previous contents remain untouched.
            eventList.Clear(); // clear the list before assigning the newly received one

            // Bytes 0-1 give the list length, and the event bytes start at offset 2. For example,
            // a length of 3 copies reply bytes 2, 3 and 4.
            UInt16 eventListLength = BitConverter.ToUInt16(busCommand.ReceivedData, 0);

            for (int i = 2; i < eventListLength + 2; i++)
            {
                eventList.Add((byte)busCommand.ReceivedData[i]);
            }


            return err;
        }



        public virtual int GetInternalLoggingEventConfiguration(UInt16 eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands)
        {
            AEBusCmdData busCommand = new AEBusCmdData(207);
            // This is the same sub-command 22 as the event list, but a first field of 1 plus
            // eventNumber requests one event's configuration.
            busCommand.SubCommand = 22;

            busCommand.WriteUShort(1); // Config Event Number
            busCommand.WriteUShort(eventNumber);

            int err = Comm.Execute(busCommand, true);
            if (err != 0)
                return err;

            // Byte 0 of the reply is not decoded here. The fixed fields run from byte 1 (enabled,
            // nonzero meaning true) through byte 6 (RF logging mode).
            enabled = BitConverter.ToBoolean(busCommand.ReceivedData, 1);
            polarity = busCommand.ReceivedData[2];
            timeBase = busCommand.ReceivedData[3];
            preTriggerEvents = busCommand.ReceivedData[4];
            postTriggerEvents = busCommand.ReceivedData[5];
            rfLoggingMode = busCommand.ReceivedData[6];

            // Byte 7 gives the number of variable-length command records that start at byte 8.
            // Each record is a command-number byte, a data-length byte, and then that many data
            // bytes.
            byte commandCount = busCommand.ReceivedData[7];
            // commands is cleared only after a successful exchange, so a failed call leaves the
            // caller's list as it was.
            commands.Clear();

            // commandNumberIndex walks the records. For example, with count 2 and bytes
            // 5,2,a,b,7,0 from offset 8, it reads command 5 with data {a,b}, moves to 12, reads
            // command 7 with no data, and ends at 14.
            int commandNumberIndex = 8;
            for (int i = 0; i < commandCount; i++)
            {
                byte commNum = busCommand.ReceivedData[commandNumberIndex];
                commandNumberIndex++;
                byte dataByteCount = busCommand.ReceivedData[commandNumberIndex];
                commandNumberIndex++;

                byte[] bytes = new byte[dataByteCount];
                // A zero length still yields an empty array rather than null, so every tuple
                // carries a usable byte[].
                if (dataByteCount > 0)
                {
                    Array.Copy(busCommand.ReceivedData, commandNumberIndex, bytes, 0, dataByteCount);
                    commandNumberIndex += dataByteCount;
                }

                commands.Add(new Tuple<byte, byte[]>(commNum, bytes));
            }

            return err;
        }





        /////////////////////////
        //
        //     COMMUNICATION INTERFACE LOGGING
        // 
        ////////////////////////

        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            AEBusCmdData busCommand = new AEBusCmdData(207);
            // Sub-command 23 takes a port selector: 1 for the Coldfire host port, 2 for the
            // Coldfire flash port, 4 for the Ethernet port. The reply is a 16-bit flag.
            busCommand.SubCommand = 23;

            busCommand.WriteUShort(1); // Coldfire Host Port

            int err = Comm.Execute(busCommand, true);
            if (err != 0)
                return err;

            // enabled is true only when the reply is exactly 1. Any other value, such as 2, reads
            // as false.
            enabled = BitConverter.ToUInt16(busCommand.ReceivedData, 0) == 1;

            return err;
        }

        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            AEBusCmdData busCommand = new AEBusCmdData(207);
            busCommand.SubCommand = 23;

            // This is the same request as the host-port getter with selector 2.
            busCommand.WriteUShort(2); // Coldfire Flash Port

            int err = Comm.Execute(busCommand, true);
            if (err != 0)
                return err;

            enabled = BitConverter.ToUInt16(busCommand.ReceivedData, 0) == 1;

            return err;
        }


        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            AEBusCmdData busCommand = new AEBusCmdData(207);
            busCommand.SubCommand = 23;

            // This is the same request as the host-port getter with selector 4.
            busCommand.WriteUShort(4); // Ethernet Port

            int err = Comm.Execute(busCommand, true);
            if (err != 0)
                return err;

            enabled = BitConverter.ToUInt16(busCommand.ReceivedData, 0) == 1;

            return err;
        }



        // == GENERAL OPERATION ==               

        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
        {
            // collect all the data into a single buffer;
            UInt16 currentPageNum = 0;
            // lastPageNum is refreshed from every reply, so the device's latest answer decides
            // when paging stops.
            UInt16 lastPageNum = 0;

            logEntries.Clear();

            List<byte> unprocessedBuffer = new List<byte>();
            // The do-while always requests page 0 first, even if the log turns out to be empty.
            // For example, if the replies report a last page of 2, pages 0, 1 and 2 are fetched,
            // which is three requests.
            do
            {
                AEBusCmdData busCommand = new AEBusCmdData(207);
                busCommand.SubCommand = 24; // Internal Data Logging

                // A first field of 0 selects the internal log under sub-command 24.
                // GetCommunicationLogContents sends 1 instead.
                busCommand.WriteUShort(0); // Internal Logging
                busCommand.WriteUShort(currentPageNum); // Page Number

                int err = Comm.Execute(busCommand, true);
                if (err != 0) // communications error with embedded code
                    return err;

                // Bytes 2-3 of each reply give the last page number. Log data starts at byte 6,
                // and the bytes before it are not kept.
                lastPageNum = BitConverter.ToUInt16(busCommand.ReceivedData, 2);

                // The page data is appended in request order, so entries can span page boundaries
                // once the pages are joined.
                for (int i = 6; i < busCommand.ReceivedDataLength; i++)
                {
                    unprocessedBuffer.Add(busCommand.ReceivedData[i]);
                }

                currentPageNum++;

            } while (currentPageNum <= lastPageNum);

            // process the buffer into data entries until the end of the buffer
            int indexStart = 0;
            int indexStop = 0;

            logEntries.Clear();
            // When no data bytes arrive at all, the result is an empty list and success.
            if (unprocessedBuffer.Count == 0)
                return 0;

            // The buffer is cut at 0xFF bytes, and each cut stays with the entry that follows it.
            // The first entry starts at index 0 whatever its value. For example, FF 01 02 FF 03
            // gives entries (start 0, length 3) and (start 3, length 2).
            while (true)
            {
                // The search starts one past indexStart so the 0xFF that opens the current entry
                // is not found again. When indexStart is the last index, the search starts at
                // Count and returns -1.
                indexStop = unprocessedBuffer.IndexOf(0xff, indexStart + 1);
                // IndexOf returns -1 when nothing is found. Any match is at least 1 here, so
                // testing > 0 is the same as testing for a match.
                if (indexStop > 0)
                    logEntries.Add(new DataLogEntry(unprocessedBuffer, indexStart, indexStop - indexStart));
                else
                {
                    // The final entry runs from the last 0xFF to the end of the buffer, so a
                    // trailing 0xFF becomes a one-byte entry.
                    logEntries.Add(new DataLogEntry(unprocessedBuffer, indexStart, unprocessedBuffer.Count - indexStart));
                    break;
                }
                indexStart = indexStop;
            }

            return 0;
        }

        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            // collect all the data into a single buffer;
            UInt16 currentPageNum = 0;
            UInt16 lastPageNum = 0;

            logEntries.Clear();

            List<byte> unprocessedBuffer = new List<byte>();
            do
            {
                AEBusCmdData busCommand = new AEBusCmdData(207);
                busCommand.SubCommand = 24; // Internal Data Logging

                // This is the only request difference from GetInternalDataLogContents. Paging,
                // header skipping and 0xFF splitting follow the same steps there.
                busCommand.WriteUShort(1); // Communication Logging
                busCommand.WriteUShort(currentPageNum); // Page Number

                int err = Comm.Execute(busCommand, true);
                if (err != 0) // communications error with embedded code
                    return err;

                // Bytes 2-3 give the last page number for the communication log, as in the
                // internal reader.
                lastPageNum = BitConverter.ToUInt16(busCommand.ReceivedData, 2);

                for (int i = 6; i < busCommand.ReceivedDataLength; i++)
                {
                    unprocessedBuffer.Add(busCommand.ReceivedData[i]);
                }

                currentPageNum++;

            } while (currentPageNum <= lastPageNum);

            // process the buffer into data entries until the end of the buffer
            int indexStart = 0;
            int indexStop = 0;

            logEntries.Clear();
            if (unprocessedBuffer.Count == 0)
                return 0;

            while (true)
            {
                // Entries are split on 0xFF the same way as in GetInternalDataLogContents.
                indexStop = unprocessedBuffer.IndexOf(0xff, indexStart + 1);
                if (indexStop > 0)
                    logEntries.Add(new DataLogEntry(unprocessedBuffer, indexStart, indexStop - indexStart));
                else
                {
                    logEntries.Add(new DataLogEntry(unprocessedBuffer, indexStart, unprocessedBuffer.Count - indexStart));
                    break;
                }
                indexStart = indexStop;
            }

            return 0;
        }








        //************************* SWEEP LOG ******************

        public virtual int GetSweepLogContents(UInt16 page, ref UInt16 lastPage, ref List<SweepLogEntry> entries)
        {
            // get data
            AEBusCmdData busCommand = new AEBusCmdData(207);
            // Sub-command 27 returns one page, chosen by page. The caller repeats calls up to the
            // returned lastPage to read the whole sweep log.
            busCommand.SubCommand = 27;
            busCommand.WriteUShort(page);

            int err = Comm.Execute(busCommand, true);
            if (err != 0)
                return err;

            // lastPage is assigned as soon as the exchange succeeds, before any entries are
            // decoded.
            lastPage = BitConverter.ToUInt16(busCommand.ReceivedData, 2); // Last Page for Storage - 1
            // Bytes 4-5 give the count of valid data bytes. Adding 6 turns that count into an end
            // index because records start at byte 6. For example, a count of 16 gives an end of 22
            // and records at bytes 6 and 14.
            UInt16 counter = BitConverter.ToUInt16(busCommand.ReceivedData, 4); // Valid Bytes in the Storage
            counter += 6;

            int address = 6;
            entries.Clear();
            // Each 8-byte record is a 32-bit frequency word, a signed 16-bit value and 16-bit
            // flags. A count that is not a multiple of 8 still starts a record at the last start
            // position below the end index.
            for (; address < counter; address = address + 8)
            {
                // f scales the 32-bit word by DDSClockFrequency / 2^32, and adding 2^31 before the
                // division rounds to the nearest integer. For example, with a clock of 100000000,
                // a word of 0x40000000 gives 25000000.
                long f = (((long)(BitConverter.ToUInt32(busCommand.ReceivedData, address)) * DDSClockFrequency) + 0x80000000) / 0x100000000;
                // p is a Q15 fraction: the signed value divided by 32768. For example, 16384 gives
                // 0.5 and -32768 gives -1.0, so p always lies in [-1, 1).
                float p = (float)(BitConverter.ToInt16(busCommand.ReceivedData, address + 4) / Math.Pow(2, 15));
                // Bytes 6-7 of each record are passed through as raw flags without interpretation.
                UInt16 flags = BitConverter.ToUInt16(busCommand.ReceivedData, address + 6);
                entries.Add(new SweepLogEntry(f, p, flags));
            }

            return err;
        }











        //////////////////////////////////
        ////// CEX
        /////////////////////////////////
        public virtual int GetCEXPhaseOffsetCalibration(UInt16 source, ref UInt16 offset)
        {
            // get data
            AEBusCmdData busCommand = new AEBusCmdData(207);
            // Sub-command 29 takes source followed by two zero fields. Only the first two reply
            // bytes are used.
            busCommand.SubCommand = 29;
            busCommand.WriteUShort(source);
            busCommand.WriteUShort(0);
            busCommand.WriteUShort(0);

            int err = Comm.Execute(busCommand, true);
            if (err != 0)
                return err;

            offset = BitConverter.ToUInt16(busCommand.ReceivedData, 0);

            return err;
        }

        //////////////////////////////
        //// DC Section FPGAs
        /////////////////////////////
        public virtual int GetDCSectionFPGARegister(UInt16 fpgaSelection, UInt16 offset, ref UInt16 value)
        {
            AEBusCmdData busCommand = new AEBusCmdData(207);

            // Sub-command 39 takes the FPGA selector and then the register offset, in that order,
            // and returns one 16-bit register value.
            busCommand.SubCommand = 39;
            busCommand.WriteUShort(fpgaSelection);
            busCommand.WriteUShort(offset);

            int err = Comm.Execute(busCommand, true);
            if (err != 0)
                return err;

            value = BitConverter.ToUInt16(busCommand.ReceivedData, 0);
            return 0;
        }






        //////////////////////
        //// Fault Management
        /////////////////////
        public virtual int GetNonVolatileFaultStatus(ref UInt16 status)
        {
            AEBusCmdData busCommand = new AEBusCmdData(207);

            // Sub-command 48 takes one unused zero field and returns a 16-bit status word.
            busCommand.SubCommand = 48;
            busCommand.WriteUShort(0); // Unused

            int err = Comm.Execute(busCommand, true);
            if (err != 0)
                return err;

            status = BitConverter.ToUInt16(busCommand.ReceivedData, 0);
            return 0;
        }

        public virtual int GetCEXOutputAmplitudeScaleFactor(UInt16 source, ref UInt16 scaleFactor)
        {
            // get data
            AEBusCmdData busCommand = new AEBusCmdData(207);
            // Unlike sub-commands 29 and 51, sub-command 50 sends only source, with no trailing
            // zero fields.
            busCommand.SubCommand = 50;
            busCommand.WriteUShort(source);

            int err = Comm.Execute(busCommand, true);
            if (err != 0)
                return err;

            scaleFactor = BitConverter.ToUInt16(busCommand.ReceivedData, 0);

            return err;
        }

        public virtual int GetCEXOutputPhaseCalibrationValue(UInt16 source, ref UInt16 value)
        {
            // get data
            AEBusCmdData busCommand = new AEBusCmdData(207);
            // Sub-command 51 uses the same request layout as GetCEXPhaseOffsetCalibration: source
            // and then two zero fields.
            busCommand.SubCommand = 51;
            busCommand.WriteUShort(source);
            busCommand.WriteUShort(0);
            busCommand.WriteUShort(0);

            int err = Comm.Execute(busCommand, true);
            if (err != 0)
                return err;

            value = BitConverter.ToUInt16(busCommand.ReceivedData, 0);

            return err;
        }

        public virtual int GetBuckLEMCurrent(UInt16 lem, ref UInt16 current)
        {
            AEBusCmdData busCommand = new AEBusCmdData(207);
            // lem is sent as the only request field and selects which current is read. The reply
            // is a raw, unscaled UInt16.
            busCommand.SubCommand = 65;
            busCommand.WriteUShort(lem);

            int err = Comm.Execute(busCommand, true);
            if (err != 0)
                return err;

            current = BitConverter.ToUInt16(busCommand.ReceivedData, 0);
            return err;
        }

        public virtual int GetDCVoltage(ref UInt16 voltage)
        {
            AEBusCmdData busCommand = new AEBusCmdData(207);
            // Sub-commands 66, 67 and 68 each take one zero field and return a raw UInt16 from
            // bytes 0-1, with no scaling applied here.
            busCommand.SubCommand = 66;
            busCommand.WriteUShort(0);

            int err = Comm.Execute(busCommand, true);
            if (err != 0)
                return err;

            voltage = BitConverter.ToUInt16(busCommand.ReceivedData, 0);
            return 0;
        }
        public virtual int GetDCCurrent(ref UInt16 current)
        {
            AEBusCmdData busCommand = new AEBusCmdData(207);
            busCommand.SubCommand = 67;
            busCommand.WriteUShort(0);

            int err = Comm.Execute(busCommand, true);
            if (err != 0)
                return err;

            current = BitConverter.ToUInt16(busCommand.ReceivedData, 0);

            return 0;
        }

        public virtual int GetDCPower(ref UInt16 power)
        {
            AEBusCmdData busCommand = new AEBusCmdData(207);
            busCommand.SubCommand = 68;
            busCommand.WriteUShort(0);

            int err = Comm.Execute(busCommand, true);
            if (err != 0)
                return err;

            power = BitConverter.ToUInt16(busCommand.ReceivedData, 0);
            return 0;
        }


        public virtual int GetDCLatchedFaultLog(ref UInt16[] data)
        {
            AEBusCmdData busCommand = new AEBusCmdData(207);
            // Sub-command 69 returns a block of 16-bit words whose length is set by the reply.
            busCommand.SubCommand = 69;
            busCommand.WriteUShort(0); // Unused

            int err = Comm.Execute(busCommand, true);
            if (err != 0)
                return err;

            // A new array is always allocated, replacing the caller's array instead of reusing it.
            // Its length is half the reply length rounded down, so a 9-byte reply gives 4 values
            // and the odd byte is ignored.
            data = new UInt16[busCommand.ReceivedDataLength / 2];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = BitConverter.ToUInt16(busCommand.ReceivedData, i * 2);
            }


            return err;
        }



        public virtual int GetCalibrationMode(ref UInt16 mode)
        {
            AEBusCmdData busCommand = new AEBusCmdData(207);
            // Sub-command 249 with one zero field returns the mode as a UInt16 from bytes 0-1.
            busCommand.SubCommand = 249;
            busCommand.WriteUShort(0);

            int err = Comm.Execute(busCommand, true);
            if (err != 0)  // communications error with embedded code
                return err;

            mode = BitConverter.ToUInt16(busCommand.ReceivedData, 0);
            return err;
        }





        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref Int16 realK11, ref Int16 realK12, ref Int16 realK21, ref Int16 realK22,
                                                            ref Int16 reacK11, ref Int16 reacK12, ref Int16 reacK21, ref Int16 reacK22)
        {

            // Command 208 is used here rather than 207 and takes no sub-command. The request is
            // just the source byte followed by the matrix byte.
            AEBusCmdData busCommand = new AEBusCmdData(208);
            busCommand.WriteByte(source);
            busCommand.WriteByte(matrix);
            int err = Comm.Execute(busCommand, true);
            if (err != 0)  // communications error with embedded code
                return err;

            // The reply holds eight consecutive signed 16-bit values: the real K11, K12, K21, K22
            // at bytes 0-7, then the reactive set in the same order at bytes 8-15.
            realK11 = BitConverter.ToInt16(busCommand.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(busCommand.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(busCommand.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(busCommand.ReceivedData, 6);
            reacK11 = BitConverter.ToInt16(busCommand.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(busCommand.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(busCommand.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(busCommand.ReceivedData, 14);

            return err;
        }




        // Serial Port
        public virtual int GetSerialPortParameters(byte serialPort,
                                        out byte address,
                                        out byte rate,
                                        out byte serialInterface)
        {

            // All three out parameters are zeroed first, because C# requires out parameters to be
            // assigned on every return path, including the error return below.
            address = 0;
            rate = 0;
            serialInterface = 0;

            // Command 212 takes the port number as a single byte and has no sub-command.
            AEBusCmdData busCommand = new AEBusCmdData(212);
            busCommand.WriteByte(serialPort);

            int err = Comm.Execute(busCommand, true);
            if (err != 0)  // communications error with embedded code
                return err;

            // The reply is three single bytes: address at 0, rate at 1 and interface at 2.
            address = busCommand.ReceivedData[0];
            rate = busCommand.ReceivedData[1];
            serialInterface = busCommand.ReceivedData[2];
            return err;
        }














    }
}
