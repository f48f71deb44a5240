using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using VFP.Lib;
using VFP.Tools;
using VFP.Devices;
using AECommLibrary;

namespace VFP.Devices
{
    /// <summary>
    /// 7434688 A00 VFP OS
    /// </summary>
    partial class Device_7434688_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Logging.ILogging, VFP.Forms.Monitor.IMonitor, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingTimeWindow, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.ControlLoop.ILoopOperation, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IMainBoostADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC25, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IBoostThermistor, VFP.Forms.Technical.Thermistor.IBuckThermistor, VFP.Forms.Technical.DMA.IRegisterEditor, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanAirFlow, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCVoltageCurrent, VFP.Forms.Technical.DCSection.IBuckLEM, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.DCFaultLog.IDCFaultLog, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.EasyButton.IEasyButton
    {
        /// <summary>
        /// Performs a snapshot command, gets a bunch of fast-changing values from the VFP
        /// </summary>
        /// <param name="snapshotValues">Dictionary containing the various values are returned</param>
        /// <returns>AE-bus error code; 0 means OK</returns>
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            AEBusCmdData abcData;
            int err;

            // Full VFP mode
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // Command 222 returns the full snapshot. On error the method returns before any
                // key is written, so the caller's dictionary keeps its previous contents.
                abcData = new AEBusCmdData(222); // Snapshot command
                err = Comm.Execute(abcData, true); // Execute the command on the AE-bus       
                if (err != VFPError.OK) return err; // Stop on error

                // Each value gets a fresh array stored under its key. The dictionary is filled in
                // place, so the caller sees the results even though the ref parameter itself is
                // never reassigned.
                snapshotValues[SnapshotVars.ForwardPower] = new byte[NumBytes.FORWARD_POWER];
                Array.Copy(abcData.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, NumBytes.FORWARD_POWER);

                snapshotValues[SnapshotVars.ReflectedPower] = new byte[NumBytes.REFLECTED_POWER];
                // The offsets in this branch are running sums of the field sizes. Changing one
                // NumBytes size shifts every later field that uses a summed offset, but not the
                // ones below that use literal offsets.
                Array.Copy(abcData.ReceivedData, NumBytes.FORWARD_POWER, snapshotValues[SnapshotVars.ReflectedPower], 0, NumBytes.REFLECTED_POWER);

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[NumBytes.DELIVERED_POWER];
                Array.Copy(abcData.ReceivedData, NumBytes.FORWARD_POWER + NumBytes.REFLECTED_POWER, snapshotValues[SnapshotVars.DeliveredPower], 0, NumBytes.DELIVERED_POWER);

                snapshotValues[SnapshotVars.Setpoint] = new byte[NumBytes.SETPOINT];
                Array.Copy(abcData.ReceivedData, NumBytes.FORWARD_POWER + NumBytes.REFLECTED_POWER + NumBytes.DELIVERED_POWER, snapshotValues[SnapshotVars.Setpoint], 0, NumBytes.SETPOINT);

                snapshotValues[SnapshotVars.RealImpedance] = new byte[NumBytes.REAL_IMPEDANCE];
                // This offset is a literal, not a sum of sizes, so it does not move if the
                // preceding NumBytes constants change.
                Array.Copy(abcData.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, NumBytes.REAL_IMPEDANCE);

                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[NumBytes.REACTIVE_IMPEDANCE];
                Array.Copy(abcData.ReceivedData, NumBytes.FORWARD_POWER + NumBytes.REFLECTED_POWER + NumBytes.DELIVERED_POWER + NumBytes.SETPOINT + NumBytes.REAL_IMPEDANCE, snapshotValues[SnapshotVars.ReactiveImpedance], 0, NumBytes.REACTIVE_IMPEDANCE);

                snapshotValues[SnapshotVars.Frequency] = new byte[NumBytes.FREQUENCY];
                Array.Copy(abcData.ReceivedData, NumBytes.FORWARD_POWER + NumBytes.REFLECTED_POWER + NumBytes.DELIVERED_POWER + NumBytes.SETPOINT + NumBytes.REAL_IMPEDANCE + NumBytes.REACTIVE_IMPEDANCE, snapshotValues[SnapshotVars.Frequency], 0, NumBytes.FREQUENCY);

                snapshotValues[SnapshotVars.RegulationMode] = new byte[NumBytes.REGULATION_MODE];
                Array.Copy(abcData.ReceivedData, NumBytes.FORWARD_POWER + NumBytes.REFLECTED_POWER + NumBytes.DELIVERED_POWER + NumBytes.SETPOINT + NumBytes.REAL_IMPEDANCE + NumBytes.REACTIVE_IMPEDANCE + NumBytes.FREQUENCY, snapshotValues[SnapshotVars.RegulationMode], 0, NumBytes.REGULATION_MODE);
                // Only the first byte is cached in RegulationMode, so a multi-byte REGULATION_MODE
                // would be cut to its low byte here.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                // From here on the State0 fields use fixed byte offsets into the reply. They reuse
                // the size constants of the matching main fields.
                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[NumBytes.FORWARD_POWER];
                Array.Copy(abcData.ReceivedData, 24, snapshotValues[SnapshotVars.State0ForwardPower], 0, NumBytes.FORWARD_POWER);

                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[NumBytes.REFLECTED_POWER];
                Array.Copy(abcData.ReceivedData, 26, snapshotValues[SnapshotVars.State0ReflectedPower], 0, NumBytes.REFLECTED_POWER);

                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[NumBytes.DELIVERED_POWER];
                Array.Copy(abcData.ReceivedData, 28, snapshotValues[SnapshotVars.State0DeliveredPower], 0, NumBytes.DELIVERED_POWER);

                snapshotValues[SnapshotVars.State0Setpoint] = new byte[NumBytes.SETPOINT];
                Array.Copy(abcData.ReceivedData, 30, snapshotValues[SnapshotVars.State0Setpoint], 0, NumBytes.SETPOINT);

                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[NumBytes.REAL_IMPEDANCE];
                Array.Copy(abcData.ReceivedData, 32, snapshotValues[SnapshotVars.State0RealImpedance], 0, NumBytes.REAL_IMPEDANCE);

                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[NumBytes.REACTIVE_IMPEDANCE];
                Array.Copy(abcData.ReceivedData, 36, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, NumBytes.REACTIVE_IMPEDANCE);

                snapshotValues[SnapshotVars.State0Frequency] = new byte[NumBytes.FREQUENCY];
                Array.Copy(abcData.ReceivedData, 40, snapshotValues[SnapshotVars.State0Frequency], 0, NumBytes.FREQUENCY);

                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[NumBytes.REGULATION_MODE];
                Array.Copy(abcData.ReceivedData, 44, snapshotValues[SnapshotVars.State0RegulationMode], 0, NumBytes.REGULATION_MODE);
                // The cached State0 mode, like RegulationMode, is the first byte of the copied
                // field.
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[NumBytes.PROCESS_STATUS];
                Array.Copy(abcData.ReceivedData, 46, snapshotValues[SnapshotVars.ProcessStatus], 0, NumBytes.PROCESS_STATUS);

                snapshotValues[SnapshotVars.OutputOn] = new byte[NumBytes.ON_OFF];
                // OutputOn is taken from bit 5 of the first ProcessStatus byte, not read as its
                // own field. For example, a status byte of 0x20 or 0xE5 gives 1, and 0x1F gives 0.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01); // FPGA output on/off bit

                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[NumBytes.CONTROL_LOOP];
                // ControlLoopStatus is read only in this branch. The base-board reply below does
                // not fill this key, so any value already in the dictionary stays in place.
                Array.Copy(abcData.ReceivedData, 52, snapshotValues[SnapshotVars.ControlLoopStatus], 0, NumBytes.CONTROL_LOOP);

                snapshotValues[SnapshotVars.ControlMode] = new byte[NumBytes.CONTROL_MODE];
                Array.Copy(abcData.ReceivedData, 55, snapshotValues[SnapshotVars.ControlMode], 0, NumBytes.CONTROL_MODE);

                // Copy this value too
                snapshotValues[SnapshotVars.Full] = new byte[abcData.ReceivedDataLength];
                // The raw reply is kept whole, sized to the actual received length, so consumers
                // can read bytes that no named field covers.
                Array.Copy(abcData.ReceivedData, snapshotValues[SnapshotVars.Full], abcData.ReceivedDataLength);

                return VFPError.OK;
            }
            else // Base board only
            {
                // Command 219 with the mode byte below asks for the base-board layout. Every field
                // in this reply sits at a different offset from the full-mode reply.
                abcData = new AEBusCmdData(219); // Base board snapshot command

                // This byte must be written before Execute, because it is part of the request
                // payload.
                abcData.WriteByte((byte)7); // Change this to a 7 to indicate base board only mode

                err = Comm.Execute(abcData, true); // Execute the command on the AE-bus       
                if (err != VFPError.OK) return err; // Stop on error

                snapshotValues[SnapshotVars.ForwardPower] = new byte[NumBytes.FORWARD_POWER];
                // The first fields are shifted by BASE_BOARD_OFFSET, so position 0 of the reply is
                // not forward power in this mode.
                Array.Copy(abcData.ReceivedData, 0 + NumBytes.BASE_BOARD_OFFSET, snapshotValues[SnapshotVars.ForwardPower], 0, NumBytes.FORWARD_POWER);

                snapshotValues[SnapshotVars.ReflectedPower] = new byte[NumBytes.REFLECTED_POWER];
                Array.Copy(abcData.ReceivedData, NumBytes.FORWARD_POWER + NumBytes.BASE_BOARD_OFFSET, snapshotValues[SnapshotVars.ReflectedPower], 0, NumBytes.REFLECTED_POWER);

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[NumBytes.DELIVERED_POWER];
                Array.Copy(abcData.ReceivedData, NumBytes.FORWARD_POWER + NumBytes.REFLECTED_POWER + NumBytes.BASE_BOARD_OFFSET, snapshotValues[SnapshotVars.DeliveredPower], 0, NumBytes.DELIVERED_POWER);

                // In this layout the setpoint is two bytes wider than in full mode, and its array
                // is sized to match. Consumers must not assume NumBytes.SETPOINT for this key.
                snapshotValues[SnapshotVars.Setpoint] = new byte[NumBytes.SETPOINT + 2];
                Array.Copy(abcData.ReceivedData, NumBytes.FORWARD_POWER + NumBytes.REFLECTED_POWER + NumBytes.DELIVERED_POWER + NumBytes.BASE_BOARD_OFFSET, snapshotValues[SnapshotVars.Setpoint], 0, NumBytes.SETPOINT + 2);

                snapshotValues[SnapshotVars.RealImpedance] = new byte[NumBytes.REAL_IMPEDANCE];
                // From here the offsets are literals that assume the wider setpoint that comes
                // before them.
                Array.Copy(abcData.ReceivedData, 12, snapshotValues[SnapshotVars.RealImpedance], 0, NumBytes.REAL_IMPEDANCE);

                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[NumBytes.REACTIVE_IMPEDANCE];
                Array.Copy(abcData.ReceivedData, 16, snapshotValues[SnapshotVars.ReactiveImpedance], 0, NumBytes.REACTIVE_IMPEDANCE);

                snapshotValues[SnapshotVars.Frequency] = new byte[NumBytes.FREQUENCY];
                Array.Copy(abcData.ReceivedData, 20, snapshotValues[SnapshotVars.Frequency], 0, NumBytes.FREQUENCY);

                snapshotValues[SnapshotVars.RegulationMode] = new byte[NumBytes.REGULATION_MODE];
                Array.Copy(abcData.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, NumBytes.REGULATION_MODE);
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[NumBytes.FORWARD_POWER];
                Array.Copy(abcData.ReceivedData, 26, snapshotValues[SnapshotVars.State0ForwardPower], 0, NumBytes.FORWARD_POWER);

                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[NumBytes.REFLECTED_POWER];
                Array.Copy(abcData.ReceivedData, 28, snapshotValues[SnapshotVars.State0ReflectedPower], 0, NumBytes.REFLECTED_POWER);

                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[NumBytes.DELIVERED_POWER];
                Array.Copy(abcData.ReceivedData, 30, snapshotValues[SnapshotVars.State0DeliveredPower], 0, NumBytes.DELIVERED_POWER);

                // The State0 setpoint is also two bytes wider in this layout.
                snapshotValues[SnapshotVars.State0Setpoint] = new byte[NumBytes.SETPOINT + 2];
                Array.Copy(abcData.ReceivedData, 32, snapshotValues[SnapshotVars.State0Setpoint], 0, NumBytes.SETPOINT + 2);

                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[NumBytes.REAL_IMPEDANCE];
                Array.Copy(abcData.ReceivedData, 36, snapshotValues[SnapshotVars.State0RealImpedance], 0, NumBytes.REAL_IMPEDANCE);

                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[NumBytes.REACTIVE_IMPEDANCE];
                Array.Copy(abcData.ReceivedData, 40, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, NumBytes.REACTIVE_IMPEDANCE);

                snapshotValues[SnapshotVars.State0Frequency] = new byte[NumBytes.FREQUENCY];
                Array.Copy(abcData.ReceivedData, 44, snapshotValues[SnapshotVars.State0Frequency], 0, NumBytes.FREQUENCY);

                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[NumBytes.REGULATION_MODE];
                Array.Copy(abcData.ReceivedData, 48, snapshotValues[SnapshotVars.State0RegulationMode], 0, NumBytes.REGULATION_MODE);
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[NumBytes.PROCESS_STATUS];
                Array.Copy(abcData.ReceivedData, 50, snapshotValues[SnapshotVars.ProcessStatus], 0, NumBytes.PROCESS_STATUS);

                snapshotValues[SnapshotVars.OutputOn] = new byte[NumBytes.ON_OFF];
                // The output-on flag is taken from the same bit 5 of the status byte as in full
                // mode.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01); // FPGA output on/off bit

                snapshotValues[SnapshotVars.ControlMode] = new byte[NumBytes.CONTROL_MODE];
                Array.Copy(abcData.ReceivedData, 54, snapshotValues[SnapshotVars.ControlMode], 0, NumBytes.CONTROL_MODE);

                // Copy this value too
                snapshotValues[SnapshotVars.Full] = new byte[abcData.ReceivedDataLength];
                // The whole reply is copied here as well. Its length differs from the full-mode
                // snapshot.
                Array.Copy(abcData.ReceivedData, snapshotValues[SnapshotVars.Full], abcData.ReceivedDataLength);

                return VFPError.OK;
            }
        }


        /// <summary>
        /// Performs stats command
        /// </summary>
        /// <param name="stats">Array containing statistics counter</param>
        /// <returns>AE-bus error code; 0 means OK</returns>
        public virtual int GetSystemStatistics(ref uint[] stats)
        {
            // Create abcData
            AEBusCmdData abcData = new AEBusCmdData(Commands.GET_STATS);

            // Specify the type of stats we want by writing 0
            abcData.WriteUShort(0);


            // Dummy index
            abcData.WriteUShort(0);

            // Execute the command
            int err = Comm.Execute(abcData, true);
            // On error the caller's array is left untouched.
            if (err != VFPError.OK)
                return err;

            // Allocate memory to stats array
            stats = new uint[abcData.ReceivedDataLength / 4];

            // Process response
            for (int i = 0; i < stats.Length; i++)
                stats[i] = BitConverter.ToUInt32(abcData.ReceivedData, i * 4);

            // Return result
            return err;
        }

        /// <summary>
        /// Retrieves fault stats
        /// </summary>
        /// <param name="faultStats">List of faults, where item 1 of tuple contains fault, and item 2 of tuple contains number of occurences</param>
        /// <returns>AE-bus error code; 0 means OK</returns>
        public virtual int GetFaultStats(ref List<Tuple<UInt16, UInt32>> faultStats)
        {
            // Clear previous list
            faultStats = new List<Tuple<ushort, uint>>();

            // idx is the page requested next. idxLast is replaced by each reply, so the loop stops
            // when the device reports that the page just read was the last one.
            ushort idx = 0;
            ushort idxLast = 0;
            ushort numStats = 0;

            // i is the byte offset of the current record inside a page reply.
            int i = 0;
            int err = VFPError.OK;

            // Request pages until the last index has been read
            do
            {

                // Create abcData
                AEBusCmdData abcData = new AEBusCmdData(Commands.GET_STATS);

                // Specify the type of stats we want: 1 = faults
                abcData.WriteUShort(1);

                // Specify the index to start from
                abcData.WriteUShort(idx);


                // Execute the command
                err = Comm.Execute(abcData, true);
                // The list has already been replaced with a new one. A failure on a later page
                // returns with only the earlier pages' entries in it.
                if (err != VFPError.OK)
                    return err;

                // Extract the last index
                idxLast = BitConverter.ToUInt16(abcData.ReceivedData, 2);

                // Extract number of errors
                numStats = BitConverter.ToUInt16(abcData.ReceivedData, 4);

                // Process and add to stats
                for (int j = 0; j < numStats; j++)
                {
                    // i is index of current word in the abcData array
                    i = (j + 1) * 6;
                    // Each page starts with a 6-byte header: the last index is at offset 2 and the
                    // record count at offset 4. Records are 6 bytes each, a 2-byte code followed
                    // by a 4-byte count. For example, record j=0 sits at 6..11 with its count at
                    // 8, and j=1 sits at 12..17.
                    faultStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(abcData.ReceivedData, i), BitConverter.ToUInt32(abcData.ReceivedData, i + 2)));
                }

                // Increment index
                idx++;

            } while (idx <= idxLast);

            // Return result
            return err;
        }

        /// <summary>
        /// Retrieves warning stats
        /// </summary>
        /// <param name="warningStats">List of warnings, where item 1 of tuple contains warning, and item 2 of tuple contains number of occurences</param>
        /// <returns>AE-bus error code; 0 means OK</returns>
        public virtual int GetWarningStats(ref List<Tuple<UInt16, UInt32>> warningStats)
        {
            // Clear previous list
            warningStats = new List<Tuple<ushort, uint>>();

            // Paging works as in GetFaultStats. The do-while always requests page 0 at least once,
            // even when the device reports no entries.
            ushort idx = 0;
            ushort idxLast = 0;
            ushort numStats = 0;

            // i is the byte offset of the current record inside a page reply.
            int i = 0;
            int err = VFPError.OK;

            // Request pages until the last index has been read
            do
            {

                // Create abcData
                AEBusCmdData abcData = new AEBusCmdData(Commands.GET_STATS);

                // Specify the type of stats we want: 2 = warnings
                abcData.WriteUShort(2);

                // Specify the index to start from
                abcData.WriteUShort(idx);


                // Execute the command
                err = Comm.Execute(abcData, true);
                // The list has already been replaced. A failure mid-way leaves only the pages read
                // so far.
                if (err != VFPError.OK)
                    return err;

                // Extract the last index
                idxLast = BitConverter.ToUInt16(abcData.ReceivedData, 2);

                // Extract number of errors
                numStats = BitConverter.ToUInt16(abcData.ReceivedData, 4);

                // Process and add to stats
                for (int j = 0; j < numStats; j++)
                {
                    // i is index of current word in the abcData array
                    i = (j + 1) * 6;
                    // The record layout matches the fault pages: a 6-byte header, then 6-byte
                    // records of a ushort code plus a uint count, with record j at (j+1)*6.
                    warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(abcData.ReceivedData, i), BitConverter.ToUInt32(abcData.ReceivedData, i + 2)));
                }

                // Increment index
                idx++;

            } while (idx <= idxLast);

            // Return result
            return err;
        }

        /// <summary>
        /// Retrieves the maximum coldplate temperature from EEPROM
        /// </summary>
        /// <param name="MaxTemp">Maximum coldplate temperature</param>
        /// <param name="Year">Year</param>
        /// <param name="Month">Month</param>
        /// <param name="Day">Day</param>
        /// <param name="Hour">Hour</param>
        /// <param name="Minute">Minute</param>
        /// <param name="Second">Second</param>
        /// <param name="Milli">Millisecond</param>
        /// <returns>AE-bus error code; 0 means OK</returns>
        public virtual int GetMaximumColdplateTemperatureStats(ref int MaxTemp, ref int Year, ref int Month, ref int Day,
                                                               ref int Hour, ref int Minute, ref int Second, ref int Milli)
        {
            // Create abcData
            AEBusCmdData abcData = new AEBusCmdData(Commands.GET_STATS);

            // We want to get the maximum coldplate temp
            abcData.WriteUShort(3);

            // 2 dummy bytes
            abcData.WriteUShort(0);

            // Execute the command
            int err = Comm.Execute(abcData, true);
            // On error none of the ref outputs are changed.
            if (err != VFPError.OK)
                return err;

            // Maximum temperature is always 4 bytes
            MaxTemp = BitConverter.ToInt32(abcData.ReceivedData, 0);

            // Extract time information
            Year = ByteTools.BCDByteToInt(abcData.ReceivedData[11]);
            // The date and time bytes are BCD and are read in descending order from offset 11 down
            // to 4. Byte 8 is not read.
            Month = ByteTools.BCDByteToInt(abcData.ReceivedData[10]);
            Day = ByteTools.BCDByteToInt(abcData.ReceivedData[9]);
            Hour = ByteTools.BCDByteToInt(abcData.ReceivedData[7]);
            Minute = ByteTools.BCDByteToInt(abcData.ReceivedData[6]);
            Second = ByteTools.BCDByteToInt(abcData.ReceivedData[5]);
            // The lowest time byte holds hundredths in BCD. Multiplying by 10 gives milliseconds,
            // so a byte of 0x45 becomes 45, which becomes 450 ms.
            Milli = ByteTools.BCDByteToInt(abcData.ReceivedData[4]) * 10;

            // return result
            return err;
        }

        // Returns the description of one system statistic, using a per-index cache so that the bus
        // is queried only once per index.
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            // A cached entry is returned without any bus traffic, so a description changed on the
            // device is not seen until the cache is cleared.
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                // On a cache hit no command is sent and OK is returned.
                return VFPError.OK;
            }

            // Create abcData
            AEBusCmdData abcData = new AEBusCmdData(Commands.GET_STATS);

            // We are requesting statistics description
            abcData.WriteUShort(4);

            // Write the index we want
            abcData.WriteUShort(index);

            // Execute the command
            int err = Comm.Execute(abcData, true);
            // On error nothing is cached, so the next call for this index tries the bus again.
            if (err != VFPError.OK)
                return err;

            // Parse string
            description = Encoding.Default.GetString(abcData.ReceivedData, 0, abcData.ReceivedDataLength);
            // The first 8 characters are the reply header (index, last index and value, as parsed
            // in GetIndividualSystemStatistic), so only the text after them is kept.
            // Encoding.Default is the machine's ANSI code page, so one byte maps to one character
            // for single-byte pages.
            description = description.Substring(8);

            // Stored under the byte index, so indexes above 255 cannot be passed to or cached by
            // this method.
            systemStatisticsDescriptions[index] = description;

            // Return result
            return err;
        }

        // Reads one system statistic with subtype 4, returning its value, its description and the
        // last valid index in one reply.
        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {
            // Create abcData
            AEBusCmdData abcData = new AEBusCmdData(Commands.GET_STATS);

            // We are requesting statistics description
            abcData.WriteUShort(4);

            // Write the index we want
            abcData.WriteUShort(index);

            // Execute the command
            int err = Comm.Execute(abcData, true);
            // On a bus error the ref outputs are left unchanged.
            if (err != VFPError.OK)
                return err;

            // Extremely simple sanity check to make sure we actually received data at all
            if (abcData.ReceivedDataLength < 8)
                return -1;

            // Parse lastIndex and value
            lastIndex = BitConverter.ToUInt16(abcData.ReceivedData, 2);
            // Reply layout: last index at offset 2, a 4-byte value at offset 4, and description
            // text from offset 8 to the end of the reply. A reply of exactly 8 bytes gives an
            // empty description.
            value = BitConverter.ToUInt32(abcData.ReceivedData, 4);

            // Parse string
            description = Encoding.Default.GetString(abcData.ReceivedData, 8, abcData.ReceivedDataLength - 8);

            // Return result
            return err;
        }

        // Gets the statistics count from the last-index field (offset 2) of a subtype 4 reply for
        // index 1, so it carries the same value as lastIndex in GetIndividualSystemStatistic.
        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            // Create abcData
            AEBusCmdData abcData = new AEBusCmdData(Commands.GET_STATS);

            // We are requesting statistics description
            abcData.WriteUShort(4);

            // Write the index, don't care, but we cannot actually send 0 as the variable sent to us is const (set to 0), so use 1
            abcData.WriteUShort(1);

            // Execute the command
            int err = Comm.Execute(abcData, true);
            // On error StatisticsCount is left unchanged.
            if (err != VFPError.OK)
                return err;

            // Assign
            StatisticsCount = BitConverter.ToUInt16(abcData.ReceivedData, 2);

            // Return result
            return err;
        }

        // Fills the caller's list with the active fault codes. The list must not be null, because
        // it is cleared in place rather than replaced.
        public virtual int GetFaultCodeList(ref List<UInt16> faultList)
        {
            // Clear the fault list
            faultList.Clear();
 
            // Create abcData
            AEBusCmdData abcData = new AEBusCmdData(Commands.GET_ERROR_CODES);

            // We are requesting fault codes
            abcData.WriteByte(1);

            // Execute the command
            int err = Comm.Execute(abcData, true);
            // The list is already cleared at this point, so an error leaves it empty.
            if (err != VFPError.OK)
                return err;

            // Read each fault code from the data
            for (int i = 0; i < abcData.ReceivedDataLength - 1; i += 2)
                faultList.Add(BitConverter.ToUInt16(abcData.ReceivedData, i));

            // Return OK result
            return err;
        }

        // Same as GetFaultCodeList, with selector 2 for warnings. The list must not be null and is
        // cleared even if the command fails.
        public virtual int GetWarningCodeList(ref List<UInt16> warningList)
        {
            // Clear the warning list
            warningList.Clear();
 
            // Create abcData
            AEBusCmdData abcData = new AEBusCmdData(Commands.GET_ERROR_CODES);

            // We are requesting warning codes
            abcData.WriteByte(2);

            // Execute the command
            int err = Comm.Execute(abcData, true);
            // The list is already cleared at this point, so an error leaves it empty.
            if (err != VFPError.OK)
                return err;

            // Read each warning code from the data
            for (int i = 0; i < abcData.ReceivedDataLength - 1; i += 2)
                warningList.Add(BitConverter.ToUInt16(abcData.ReceivedData, i));

            // Return OK result
            return err;
        }

        // Motherboard ADC channel 0 is returned as a signed 16-bit value, so readings below zero
        // come through as negative.
        public virtual int GetColdplateTemperature(ref short coldplateTemp)
        {
            // Create abcData
            AEBusCmdData abcData = new AEBusCmdData(Commands.GET_MOTHERBOARD_ADC);

            // Specify which value we want
            abcData.WriteByte(0);

            // Execute the command
            int err = Comm.Execute(abcData, true);
            // On error coldplateTemp keeps its previous value.
            if (err != VFPError.OK)
                return err;

            // Assign value
            coldplateTemp = BitConverter.ToInt16(abcData.ReceivedData, 0);

            // Return OK result
            return err;
        }

        // Motherboard ADC channel 1, read as a signed 16-bit value.
        public virtual int GetWaterInThermistorTemperature(ref short temp)
        {
            // Create abcData
            AEBusCmdData abcData = new AEBusCmdData(Commands.GET_MOTHERBOARD_ADC);

            // Specify which value we want
            abcData.WriteByte(1);

            // Execute the command
            int err = Comm.Execute(abcData, true);
            if (err != VFPError.OK)
                return err;

            // Assign value
            temp = BitConverter.ToInt16(abcData.ReceivedData, 0);

            // Return OK result
            return err;
        }

        // Motherboard ADC channel 2, read as a signed 16-bit value.
        public virtual int GetWaterOutThermistorTemperature(ref short temp)
        {
            // Create abcData
            AEBusCmdData abcData = new AEBusCmdData(Commands.GET_MOTHERBOARD_ADC);

            // Specify which value we want
            abcData.WriteByte(2);

            // Execute the command
            int err = Comm.Execute(abcData, true);
            if (err != VFPError.OK)
                return err;

            // Assign value
            temp = BitConverter.ToInt16(abcData.ReceivedData, 0);

            // Return OK result
            return err;
        }

        // Maps thermistor number T to an ADC channel that depends on the first PIN character.
        // Returns -1 without sending anything if T is out of range. PIN must be non-empty.
        public virtual int GetBoostThermistorTemperature(byte T, ref short temp)
        {
            // Create abcData
            AEBusCmdData abcData = new AEBusCmdData(Commands.GET_MOTHERBOARD_ADC);

            // Pick the right command based on the thermistor requested
            // and the PIN

            // Most EM-RFG1000BP
            if (PIN[0] == 'B')
            {
                // For 'B' units T runs from 1 to 6 and maps to channels 7 to 12, so T=1 gives 7
                // and T=6 gives 12.
                if (T >= 1 && T <= 6)
                {
                    // Calculate correct offset
                    byte command = (byte)(T + 6);
                    abcData.WriteByte(command);
                }
                else // Invalid thermistor
                    return -1;
            }
            // Other PINs
            else
            {
                // Other units have only two boost thermistors, on channels 7 and 8.
                if (T == 1)
                    abcData.WriteByte(7);
                else if (T == 2)
                    abcData.WriteByte(8);
                else // Invalid thermistor
                    return -1;
            }

            // Execute the command
            int err = Comm.Execute(abcData, true);
            // A rejected T has already returned -1, which is distinct from any bus error only if
            // the bus never returns -1 itself.
            if (err != VFPError.OK)
                return err;

            // Assign value
            temp = BitConverter.ToInt16(abcData.ReceivedData, 0);

            // Return OK result
            return err;
        }

        // Uses the same scheme as the boost thermistors. For 'B' units T runs from 1 to 3 and maps
        // to channels 13 to 15, which follow the boost range. Other units have only T=1, on
        // channel 9.
        public virtual int GetBoostHalfBridgeThermistorTemperature(byte T, ref short temp)
        {
            // Create abcData
            AEBusCmdData abcData = new AEBusCmdData(Commands.GET_MOTHERBOARD_ADC);

            // Pick the right command based on the thermistor requested
            // and the PIN

            // Most EM-RFG1000BP
            if (PIN[0] == 'B')
            {
                // Example: T=1 gives 13 and T=3 gives 15.
                if (T >= 1 && T <= 3)
                {
                    // Calculate correct offset
                    byte command = (byte)(T + 12);
                    abcData.WriteByte(command);
                }
                else // Invalid thermistor
                    return -1;
            }
            // Other PINs
            else
            {
                // Channel 9 follows the two boost channels 7 and 8 used on these units.
                if (T == 1)
                    abcData.WriteByte(9);
                else // Invalid thermistor
                    return -1;
            }

            // Execute the command
            int err = Comm.Execute(abcData, true);
            if (err != VFPError.OK)
                return err;

            // Assign value
            temp = BitConverter.ToInt16(abcData.ReceivedData, 0);

            // Return OK result
            return err;
        }

        // For 'B' units T runs from 1 to 6 and maps to channels 16 to 21, after the half-bridge
        // range. Other units map T=1 and T=2 to channels 10 and 11. Anything else returns -1.
        public virtual int GetBuckThermistorTemperature(byte T, ref short temp)
        {
            // Create abcData
            AEBusCmdData abcData = new AEBusCmdData(Commands.GET_MOTHERBOARD_ADC);

            // Pick the right command based on the thermistor requested
            // and the PIN

            // Most EM-RFG1000BP
            if (PIN[0] == 'B')
            {
                // Example: T=1 gives 16 and T=6 gives 21.
                if (T >= 1 && T <= 6)
                {
                    // Calculate correct offset
                    byte command = (byte)(T + 15);
                    abcData.WriteByte(command);
                }
                else // Invalid thermistor
                    return -1;
            }
            // Other PINs
            else
            {
                // Channels 10 and 11 follow the half-bridge channel 9 used on these units.
                if (T == 1)
                    abcData.WriteByte(10);
                else if (T == 2)
                    abcData.WriteByte(11);
                else // Invalid thermistor
                    return -1;
            }

            // Execute the command
            int err = Comm.Execute(abcData, true);
            if (err != VFPError.OK)
                return err;

            // Assign value
            temp = BitConverter.ToInt16(abcData.ReceivedData, 0);

            // Return OK result
            return err;
        }

        // Reads the lower frequency-step limit as a 4-byte unsigned value. Only the subcommand is
        // set, with no payload, which makes this a read.
        public virtual int GetFrequencyStepMinimum(ref uint min)
        {
            // Create abcData
            AEBusCmdData abcData = new AEBusCmdData(Commands.GET_SET_FREQUENCY_STEP_PARAMETERS);

            // Specify the command
            abcData.SubCommand = Commands.SFP_MIN;

            // Execute the command
            int err = Comm.Execute(abcData, true);
            if (err != VFPError.OK)
                return err;

            // Assign value
            min = BitConverter.ToUInt32(abcData.ReceivedData, 0);

            // Return OK result
            return err;
        }

        // Reads the upper frequency-step limit, using the same request form as the minimum.
        public virtual int GetFrequencyStepMaximum(ref uint max)
        {
            // Create abcData
            AEBusCmdData abcData = new AEBusCmdData(Commands.GET_SET_FREQUENCY_STEP_PARAMETERS);

            // Specify the command
            abcData.SubCommand = Commands.SFP_MAX;

            // Execute the command
            int err = Comm.Execute(abcData, true);
            if (err != VFPError.OK)
                return err;

            // Assign value
            max = BitConverter.ToUInt32(abcData.ReceivedData, 0);

            // Return OK result
            return err;
        }

        // The gain values are 2 bytes wide, unlike the 4-byte step limits.
        public virtual int GetStepUpGain(ref ushort gain)
        {
            // Create abcData
            AEBusCmdData abcData = new AEBusCmdData(Commands.GET_SET_FREQUENCY_STEP_PARAMETERS);

            // Specify the command
            abcData.SubCommand = Commands.SFP_UP_GAIN;

            // Execute the command
            int err = Comm.Execute(abcData, true);
            if (err != VFPError.OK)
                return err;

            // Assign value
            gain = BitConverter.ToUInt16(abcData.ReceivedData, 0);

            // Return OK result
            return err;
        }

        // Reads the step-down gain with the same 2-byte request and reply form as the step-up
        // gain.
        public virtual int GetStepDownGain(ref ushort gain)
        {
            // Create abcData
            AEBusCmdData abcData = new AEBusCmdData(Commands.GET_SET_FREQUENCY_STEP_PARAMETERS);

            // Specify the command
            abcData.SubCommand = Commands.SFP_DOWN_GAIN;

            // Execute the command
            int err = Comm.Execute(abcData, true);
            if (err != VFPError.OK)
                return err;

            // Assign value
            gain = BitConverter.ToUInt16(abcData.ReceivedData, 0);

            // Return OK result
            return err;
        }

        // Without a state argument no payload is sent, unlike the overload below that selects a
        // state.
        public virtual int GetGammaThresholdHigh(ref ushort threshold)
        {
            // Create abcData
            AEBusCmdData abcData = new AEBusCmdData(Commands.GET_SET_FREQUENCY_STEP_PARAMETERS);

            // Specify the command
            abcData.SubCommand = Commands.SFP_GAMMA_THRESHOLD_HIGH;

            // Execute the command
            int err = Comm.Execute(abcData, true);
            if (err != VFPError.OK)
                return err;

            // Assign value
            threshold = BitConverter.ToUInt16(abcData.ReceivedData, 0);

            // Return OK result
            return err;
        }

        // The state is sent with its own codes: 0 is sent as 2 and 1 is sent as 1. Every other
        // value, including negatives, is sent as 3 (settled).
        public virtual int GetGammaThresholdHigh(int state, ref ushort threshold)
        {
            // Create abcData
            AEBusCmdData abcData = new AEBusCmdData(Commands.GET_SET_FREQUENCY_STEP_PARAMETERS);

            // Specify the command
            abcData.SubCommand = Commands.SFP_GAMMA_THRESHOLD_HIGH;

            // Specify the state
            if (state == 0)
                abcData.WriteUShort(2); // State 0
            else if (state == 1)
                abcData.WriteUShort(1); // State 1
            else
                abcData.WriteUShort(3); // Settled

            // Execute the command
            int err = Comm.Execute(abcData, true);
            if (err != VFPError.OK)
                return err;

            // Assign value
            threshold = BitConverter.ToUInt16(abcData.ReceivedData, 0);

            // Return OK result
            return err;
        }

        // Without a state argument no payload is sent, as for the high threshold.
        public virtual int GetGammaThresholdLow(ref ushort threshold)
        {
            // Create abcData
            AEBusCmdData abcData = new AEBusCmdData(Commands.GET_SET_FREQUENCY_STEP_PARAMETERS);

            // Specify the command
            abcData.SubCommand = Commands.SFP_GAMMA_THRESHOLD_LOW;

            // Execute the command
            int err = Comm.Execute(abcData, true);
            if (err != VFPError.OK)
                return err;

            // Assign value
            threshold = BitConverter.ToUInt16(abcData.ReceivedData, 0);

            // Return OK result
            return err;
        }

        // Uses the same state encoding as GetGammaThresholdHigh(int, ref ushort): 0→2, 1→1, and
        // anything else→3.
        public virtual int GetGammaThresholdLow(int state, ref ushort threshold)
        {
            // Create abcData
            AEBusCmdData abcData = new AEBusCmdData(Commands.GET_SET_FREQUENCY_STEP_PARAMETERS);

            // Specify the command
            abcData.SubCommand = Commands.SFP_GAMMA_THRESHOLD_LOW;

            // Specify the state
            if (state == 0)
                abcData.WriteUShort(2); // State 0
            else if (state == 1)
                abcData.WriteUShort(1); // State 1
            else
                abcData.WriteUShort(3); // Settled

            // Execute the command
            int err = Comm.Execute(abcData, true);
            if (err != VFPError.OK)
                return err;

            // Assign value
            threshold = BitConverter.ToUInt16(abcData.ReceivedData, 0);

            // Return OK result
            return err;
        }

        // Reads the maximum tuning count through the subcommand named SFP_SET_MAX_TUNING_COUNT. It
        // is a read here because no payload is written.
        public virtual int GetMaxTuningCount(ref ushort count)
        {
            // Create abcData
            AEBusCmdData abcData = new AEBusCmdData(Commands.GET_SET_FREQUENCY_STEP_PARAMETERS);

            // Specify the command
            abcData.SubCommand = Commands.SFP_SET_MAX_TUNING_COUNT;

            // Execute the command
            int err = Comm.Execute(abcData, true);
            if (err != VFPError.OK)
                return err;

            // Assign value
            count = BitConverter.ToUInt16(abcData.ReceivedData, 0);

            // Return OK result
            return err;
        }
    }
}
