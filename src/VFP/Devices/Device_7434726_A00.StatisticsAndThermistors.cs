/*
 * Reads readings, statistics, fault and warning lists, thermistor temperatures and frequency-step
 * limits from the generator. Each method builds an AEBusCmdData around a command byte plus a
 * selector, sub-command or index and sends it through Comm.Execute. A nonzero result is returned
 * to the caller at once, and the reply is otherwise decoded from fixed offsets with BitConverter.
 * A successful call returns 0, and a selector outside the accepted range returns -1 without any
 * bus traffic. GetSnapshot also updates RegulationMode and State0RegulationMode.
 * GetSystemStatisticsDefinition keeps a per-index cache in systemStatisticsDescriptions, and
 * GetRFControlThermistorTemperature relies on PIN already being populated.
 */
namespace VFP.Devices
{
    internal partial class Device_7434726_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly, VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPSyncInMultiplier, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ISweepParametersGammaAvgMask, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime, VFP.Forms.Configuration.General.ISetpointChangeMaskTime, VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Logging.ILogging, VFP.Forms.Monitor.IMonitor, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit,
        VFP.Forms.Technical.ControlLoop.ILoopOperation, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
        VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IBoostIPEMThermistor, VFP.Forms.Technical.Thermistor.IHalfBridgeMasterSlave,
        VFP.Forms.Technical.Thermistor.IAuxControlThermistor, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanAirFlow, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.DCFaultLog.IDCFaultLog, VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton, VFP.Forms.ConfigFileEditor.IConfigFile
    {
        // Fills the caller's dictionary with raw byte slices of one status reply, and the reply
        // layout depends on VFP_MODE. Entries are assigned through the indexer, so existing keys
        // are overwritten, and the dictionary must not be null. No byte order is applied here:
        // each slice keeps the device's byte order for whoever decodes it later.
        public override int GetSnapshot(ref System.Collections.Generic.Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            // AE mode sends command 0xDE with no payload. Every other mode sends 0xDB with a
            // single byte 7, and its reply is laid out differently.
            if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
            {
                AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xDE);
                int err = Comm.Execute(data, true);
                // On a communication error the method returns before touching the dictionary, so
                // it keeps whatever the previous call left in it.
                if (err != 0) return err;

                // AE layout: the live-state fields start at offset 0. Forward, reflected and
                // delivered power and the setpoint are 2 bytes each (0–7). Real impedance,
                // reactive impedance and frequency are 4 bytes each (8–19), and regulation mode is
                // 2 bytes (20–21). Bytes 22–23 are not copied into any named entry.
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                System.Array.Copy(data.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                System.Array.Copy(data.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                System.Array.Copy(data.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                System.Array.Copy(data.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                System.Array.Copy(data.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                System.Array.Copy(data.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                System.Array.Copy(data.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                System.Array.Copy(data.ReceivedData, 20, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // Only the first of the two regulation-mode bytes is kept in the RegulationMode
                // property.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                // The State0 block repeats the same field sizes starting at offset 24 and ends
                // with the State0 regulation mode at 44–45.
                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                System.Array.Copy(data.ReceivedData, 24, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                System.Array.Copy(data.ReceivedData, 26, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                System.Array.Copy(data.ReceivedData, 28, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                System.Array.Copy(data.ReceivedData, 30, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);
                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                System.Array.Copy(data.ReceivedData, 32, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                System.Array.Copy(data.ReceivedData, 36, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                System.Array.Copy(data.ReceivedData, 40, snapshotValues[SnapshotVars.State0Frequency], 0, 4);
                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                System.Array.Copy(data.ReceivedData, 44, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                // Process status occupies bytes 46–49. Control-loop status is taken from 52–53 and
                // control mode from the single byte 55. Bytes 50–51 and 54 are left only in the
                // Full copy.
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                System.Array.Copy(data.ReceivedData, 46, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is bit 5 of the first process-status byte. For example, a first byte of
                // 0x20 gives (0x20 >> 5) & 1 = 1, and 0x1F gives 0.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);
                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                System.Array.Copy(data.ReceivedData, 52, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                System.Array.Copy(data.ReceivedData, 55, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                // Full holds the whole reply, ReceivedDataLength bytes, so callers can decode
                // fields that are not split out above.
                snapshotValues[SnapshotVars.Full] = new byte[data.ReceivedDataLength];
                System.Array.Copy(data.ReceivedData, snapshotValues[SnapshotVars.Full], data.ReceivedDataLength);

                return 0;
            }
            else
            {
                // The non-AE request passes byte 7 as its parameter. In the reply every field is
                // shifted: forward power starts at offset 2 rather than 0.
                AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xDB);
                data.WriteByte(7);
                int err = Comm.Execute(data, true);
                if (err != 0) return err;

                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                System.Array.Copy(data.ReceivedData, 2, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                System.Array.Copy(data.ReceivedData, 4, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                System.Array.Copy(data.ReceivedData, 6, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
                // Setpoint is 4 bytes in this layout (8–11), not 2 as in the AE branch, so the
                // following fields sit at 12–19 for impedance and 20–23 for frequency.
                snapshotValues[SnapshotVars.Setpoint] = new byte[4];
                System.Array.Copy(data.ReceivedData, 8, snapshotValues[SnapshotVars.Setpoint], 0, 4);
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                System.Array.Copy(data.ReceivedData, 12, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                System.Array.Copy(data.ReceivedData, 16, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                System.Array.Copy(data.ReceivedData, 20, snapshotValues[SnapshotVars.Frequency], 0, 4);
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                System.Array.Copy(data.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                // The State0 block runs from 26 to 49, again with a 4-byte State0 setpoint at
                // 32–35.
                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                System.Array.Copy(data.ReceivedData, 26, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                System.Array.Copy(data.ReceivedData, 28, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                System.Array.Copy(data.ReceivedData, 30, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.State0Setpoint] = new byte[4];
                System.Array.Copy(data.ReceivedData, 32, snapshotValues[SnapshotVars.State0Setpoint], 0, 4);
                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                System.Array.Copy(data.ReceivedData, 36, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                System.Array.Copy(data.ReceivedData, 40, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                System.Array.Copy(data.ReceivedData, 44, snapshotValues[SnapshotVars.State0Frequency], 0, 4);
                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                System.Array.Copy(data.ReceivedData, 48, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                // Process status is at 50–53 and control mode at 54. This branch writes no
                // ControlLoopStatus entry, so any value the dictionary already held under that key
                // is left as it was.
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                System.Array.Copy(data.ReceivedData, 50, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                System.Array.Copy(data.ReceivedData, 54, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                snapshotValues[SnapshotVars.Full] = new byte[data.ReceivedDataLength];
                System.Array.Copy(data.ReceivedData, snapshotValues[SnapshotVars.Full], data.ReceivedDataLength);

                return 0;
            }

        }

        // Sends 0xDC with selector 0 and index 0, then reads the reply as consecutive 4-byte
        // unsigned values. The caller's array is replaced only on success.
        public virtual int GetSystemStatistics(ref uint[] stats)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xDC);
            data.WriteUShort(0);
            data.WriteUShort(0);
            int err = Comm.Execute(data, true);
            if (err != 0) return err;

            // Integer division drops a trailing partial value. A 10-byte reply yields two values,
            // and bytes 8–9 are ignored.
            stats = new uint[data.ReceivedDataLength / 4];
            for (int i = 0; i < stats.Length; i++)
            {
                stats[i] = System.BitConverter.ToUInt32(data.ReceivedData, i * 4);
            }

            return err;
        }

        // Collects fault statistics page by page with 0xDC selector 1, using messageIndex as the
        // page number. The list is replaced with a new one first, so on a mid-loop error the
        // caller receives the pages gathered so far together with the error code.
        public virtual int GetFaultStats(ref System.Collections.Generic.List<System.Tuple<ushort, uint>> faultStats)
        {
            faultStats = new System.Collections.Generic.List<System.Tuple<ushort, uint>>();
            ushort messageIndex = 0;
            ushort messageTotal = 0;
            ushort count = 0;
            int index = 0;

            int err = 0;
            do
            {
                // The data object is created fresh for each page, so every request carries only
                // the selector and the current page index.
                AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xDC);
                data.WriteUShort(1);
                data.WriteUShort(messageIndex);
                err = Comm.Execute(data, true);
                if (err != 0) return err;

                // The reply header carries the highest page index at offset 2 and the number of
                // entries in this page at offset 4.
                messageTotal = System.BitConverter.ToUInt16(data.ReceivedData, 2);
                count = System.BitConverter.ToUInt16(data.ReceivedData, 4);

                for (int i = 0; i < count; i++)
                {
                    // Entries are 6 bytes each and start after a 6-byte header: entry 0 occupies
                    // 6–11 and entry 1 occupies 12–17. Each entry holds a 2-byte code followed by
                    // a 4-byte value.
                    index = (i + 1) * 6;
                    faultStats.Add(new System.Tuple<ushort, uint>(System.BitConverter.ToUInt16(data.ReceivedData, index), System.BitConverter.ToUInt32(data.ReceivedData, index + 2)));
                }

                messageIndex++;
            } while (messageIndex <= messageTotal);

            return err;
        }

        // Same paging and entry layout as GetFaultStats, but with selector 2 on 0xDC to read
        // warning statistics.
        public virtual int GetWarningStats(ref System.Collections.Generic.List<System.Tuple<ushort, uint>> warningStats)
        {
            warningStats = new System.Collections.Generic.List<System.Tuple<ushort, uint>>();
            ushort messageIndex = 0;
            ushort messageTotal = 0;
            ushort count = 0;
            int index = 0;

            int err = 0;
            do
            {
                AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xDC);
                data.WriteUShort(2);
                data.WriteUShort(messageIndex);
                err = Comm.Execute(data, true);
                if (err != 0) return err;

                // Because messageTotal is re-read from every page, the last page's header is the
                // one that ends the loop.
                messageTotal = System.BitConverter.ToUInt16(data.ReceivedData, 2);
                count = System.BitConverter.ToUInt16(data.ReceivedData, 4);

                for (int i = 0; i < count; i++)
                {
                    index = (i + 1) * 6;
                    warningStats.Add(new System.Tuple<ushort, uint>(System.BitConverter.ToUInt16(data.ReceivedData, index), System.BitConverter.ToUInt32(data.ReceivedData, index + 2)));
                }

                messageIndex++;
            } while (messageIndex <= messageTotal);

            return err;
        }

        // Sends 0xDC with selector 3 and reads a 4-byte signed maximum temperature at offset 0,
        // followed by a BCD timestamp. All outputs keep their prior values if the command fails.
        public virtual int GetMaximumColdplateTemperatureStats(ref int MaxTemp, ref int Year, ref int Month, ref int Day, ref int Hour, ref int Minute, ref int Second, ref int Milli)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xDC);
            data.WriteUShort(3);
            data.WriteUShort(0);
            int err = Comm.Execute(data, true);
            if (err != 0) return err;

            MaxTemp = System.BitConverter.ToInt32(data.ReceivedData, 0);
            // The timestamp bytes are read out of order: year is 11, month 10, day 9, hour 7,
            // minute 6, second 5 and hundredths 4. Byte 8 is not read. Year is returned as the
            // single byte converts, with no century added.
            Year = VFP.Tools.ByteTools.BCDByteToInt(data.ReceivedData[11]);
            Month = VFP.Tools.ByteTools.BCDByteToInt(data.ReceivedData[10]);
            Day = VFP.Tools.ByteTools.BCDByteToInt(data.ReceivedData[9]);
            Hour = VFP.Tools.ByteTools.BCDByteToInt(data.ReceivedData[7]);
            Minute = VFP.Tools.ByteTools.BCDByteToInt(data.ReceivedData[6]);
            Second = VFP.Tools.ByteTools.BCDByteToInt(data.ReceivedData[5]);
            // Byte 4 counts hundredths of a second, so it is scaled to milliseconds. If
            // BCDByteToInt returns 45 for it, Milli is 450.
            Milli = VFP.Tools.ByteTools.BCDByteToInt(data.ReceivedData[4]) * 10;

            return err;
        }

        // Returns the description for a statistic index, using the cache when it can. A cached
        // index returns 0 with no bus traffic. Only successful decodes are stored, so a failed
        // request is retried on the next call.
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return 0;
            }

            // Uses the same 0xDC selector 4 request as GetIndividualSystemStatistic, but keeps
            // only the text.
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xDC);
            data.WriteUShort(4);
            data.WriteUShort(index);
            int err = Comm.Execute(data, true);
            if (err != 0) return err;

            // The whole reply is decoded with Encoding.Default, then the first eight characters
            // are dropped. With a one-byte-per-character encoding these are the 8 header bytes
            // that GetIndividualSystemStatistic parses as index, last index and value. A decoded
            // string shorter than eight characters makes Substring throw.
            description = System.Text.Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength);
            description = description.Substring(8);
            systemStatisticsDescriptions[index] = description;

            return err;
        }

        // Reads one statistic with 0xDC selector 4. The reply header gives the last valid index at
        // offset 2 and the value at offset 4, and the text from offset 8 onward is the
        // description.
        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xDC);
            data.WriteUShort(4);
            data.WriteUShort(index);
            int err = Comm.Execute(data, true);
            if (err != 0) return err;

            // Replies too short to contain the header return -1 before any output is written.
            if (data.ReceivedDataLength < 8) return -1;

            lastIndex = System.BitConverter.ToUInt16(data.ReceivedData, 2);
            value = System.BitConverter.ToUInt32(data.ReceivedData, 4);
            description = System.Text.Encoding.Default.GetString(data.ReceivedData, 8, data.ReceivedDataLength - 8);

            return err;
        }

        // Requests statistic index 1 with selector 4 and reports the header's last-index field at
        // offset 2 as the statistics count.
        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xDC);
            data.WriteUShort(4);
            data.WriteUShort(1);
            int err = Comm.Execute(data, true);
            if (err != 0) return err;
            StatisticsCount = System.BitConverter.ToUInt16(data.ReceivedData, 2);

            return err;
        }

        // Reads the text for a PIN section with command 0xDD. The result is always at least 31
        // characters.
        public virtual int GetPINNumber(ushort section, ref string pinNum)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xDD);
            data.WriteUShort(section);
            int err = Comm.Execute(data, true);
            if (err != 0)
            {
                // On failure the output is filled with 31 '0' characters, so callers still receive
                // a string of the expected width along with the error.
                pinNum = new string('0', 31);
                return err;
            }
            // NUL characters are removed before right-padding with spaces. A reply of "AB\0\0"
            // becomes "AB" followed by 29 spaces, and text already longer than 31 characters is
            // kept as is.
            pinNum = System.Text.Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Replace("\0", "").PadRight(31);
            return err;
        }

        // Reuses the caller's list instead of replacing it, so the list must not be null. The list
        // is cleared before the request, so a failed command leaves it empty.
        public virtual int GetFaultCodeList(ref System.Collections.Generic.List<ushort> faultList)
        {
            faultList.Clear();

            // Command 0xDF with parameter 1 returns the active fault codes as consecutive 2-byte
            // values.
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xdf);
            data.WriteByte(1);
            int err = Comm.Execute(data, true);
            if (err != 0) return err;

            // The bound ReceivedDataLength - 1 stops before a lone trailing byte. A 5-byte reply
            // yields codes from offsets 0 and 2, and byte 4 is ignored.
            for (int i = 0; i < data.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(System.BitConverter.ToUInt16(data.ReceivedData, i));
            }

            return err;
        }

        // Same pattern as GetFaultCodeList with parameter 2, filling the caller's list with
        // warning codes. The list is emptied even when the command fails.
        public virtual int GetWarningCodeList(ref System.Collections.Generic.List<ushort> warningList)
        {
            warningList.Clear();

            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xdf);
            data.WriteByte(2);
            int err = Comm.Execute(data, true);
            if (err != 0) return err;

            for (int i = 0; i < data.ReceivedDataLength - 1; i += 2)
            {
                warningList.Add(System.BitConverter.ToUInt16(data.ReceivedData, i));
            }

            return err;
        }

        // Every thermistor read is command 0xE4 with a one-byte channel number, and the reply is a
        // signed 2-byte value at offset 0. Channel 0 is the coldplate sensor.
        public virtual int GetColdplateTemperature(ref short coldplateTemp)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xE4);
            data.WriteByte(0);
            int err = Comm.Execute(data, true);
            if (err != 0) return err;
            coldplateTemp = System.BitConverter.ToInt16(data.ReceivedData, 0);
            return err;
        }

        // Channel 1 is the water-in thermistor.
        public virtual int GetWaterInThermistorTemperature(ref short temp)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xE4);
            data.WriteByte(1);
            int err = Comm.Execute(data, true);
            if (err != 0) return err;
            temp = System.BitConverter.ToInt16(data.ReceivedData, 0);
            return err;
        }

        // Channel 2 is the water-out thermistor.
        public virtual int GetWaterOutThermistorTemperature(ref short temp)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xE4);
            data.WriteByte(2);
            int err = Comm.Execute(data, true);
            if (err != 0) return err;
            temp = System.BitConverter.ToInt16(data.ReceivedData, 0);
            return err;
        }

        // Maps the master number to a channel: 1 becomes 8 and 2 becomes 10. Any other value
        // returns -1 before the command is sent, leaving temp unchanged.
        public virtual int GetHalfBridgeMasterThermistorTemperature(byte master, ref short temp)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xE4);
            if ((master == 1))
            {
                data.WriteByte(8);
            }
            else if (((master == 2)))
            {
                data.WriteByte(10);
            }
            else
            {
                return -1;
            }
            int err = Comm.Execute(data, true);
            if (err != 0) return err;

            temp = System.BitConverter.ToInt16(data.ReceivedData, 0);

            return err;
        }

        // Maps the slave number to a channel: 1 becomes 7 and 2 becomes 9. Any other value returns
        // -1 with no bus traffic.
        public virtual int GetHalfBridgeSlaveThermistorTemperature(byte slave, ref short temp)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xE4);
            if ((slave == 1))
            {
                data.WriteByte(7);
            }
            else if (((slave == 2)))
            {
                data.WriteByte(9);
            }
            else
            {
                return -1;
            }
            int err = Comm.Execute(data, true);
            if (err != 0) return err;

            temp = System.BitConverter.ToInt16(data.ReceivedData, 0);

            return err;
        }

        // Accepts sensor numbers 5 through 10 and offsets them by 6, so 5 becomes channel 11 and
        // 10 becomes channel 16. Numbers outside that range return -1.
        public virtual int GetBoostThermistorTemperature(byte T, ref short temp)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xE4);
            if ((T >= 5) && (T <= 10))
            {
                byte i = (byte)(T + 6);
                data.WriteByte(i);
            }
            else
            {
                return -1;
            }
            int err = Comm.Execute(data, true);
            if (err != 0) return err;
            temp = System.BitConverter.ToInt16(data.ReceivedData, 0);
            return err;
        }

        // The auxiliary thermistor is read on fixed channel 17.
        public virtual int GetAuxThermistorTemperature(ref short temp)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xE4);
            data.WriteByte(17);
            int err = Comm.Execute(data, true);
            if (err != 0) return err;
            temp = System.BitConverter.ToInt16(data.ReceivedData, 0);
            return err;
        }

        // The first character of PIN selects the channel map, so PIN must be loaded before this
        // call. With 'B', sensors 1–6 map to channels T + 21, so 1 becomes 22 and 6 becomes 27.
        // Otherwise only sensor 1 (channel 12) and sensor 2 (channel 13) are accepted, and
        // anything else returns -1.
        public virtual int GetRFControlThermistorTemperature(byte T, ref short temp)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xE4);

            if ((PIN[0] == 'B'))
            {
                if ((T >= 1) && (T <= 6))
                {
                    byte i = (byte)(T + 21);
                    data.WriteByte(i);
                }
                else
                {
                    return -1;
                }
            }
            else if (T == 1)
            {
                data.WriteByte(12);
            }
            else if (T == 2)
            {
                data.WriteByte(13);
            }
            else
            {
                return -1;
            }

            int err = Comm.Execute(data, true);
            if (err != 0) return err;
            temp = System.BitConverter.ToInt16(data.ReceivedData, 0);
            return err;
        }

        // The 0xF8 queries select their value through SubCommand rather than payload bytes.
        // Sub-command 1 returns the minimum frequency step as a 4-byte unsigned value at offset 0.
        public virtual int GetFrequencyStepMinimum(ref uint min)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xF8);
            data.SubCommand = 1;
            int err = Comm.Execute(data, true);
            if (err != 0) return err;

            min = System.BitConverter.ToUInt32(data.ReceivedData, 0);

            return err;
        }

        // Sub-command 2 of 0xF8 returns the maximum frequency step in the same 4-byte format.
        public virtual int GetFrequencyStepMaximum(ref uint max)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xF8);
            data.SubCommand = 2;
            int err = Comm.Execute(data, true);
            if (err != 0) return err;

            max = System.BitConverter.ToUInt32(data.ReceivedData, 0);

            return err;
        }

        // Sub-command 3 of 0xF8 returns the step-up gain as a 2-byte unsigned value at offset 0.
        // The gain is left unchanged on error.
        public virtual int GetStepUpGain(ref ushort gain)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xF8);
            data.SubCommand = 3;
            int err = Comm.Execute(data, true);
            if (err != 0) return err;

            gain = System.BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }
    }
}
