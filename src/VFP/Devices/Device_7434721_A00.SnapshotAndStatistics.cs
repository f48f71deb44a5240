/*
 * Reads device state over the bus: each method builds an AEBusCmdData for one command byte, writes
 * any request words, runs it through Comm.Execute and, on a zero result, decodes ReceivedData at
 * fixed offsets into its ref or out parameters, returning a nonzero code unchanged otherwise.
 * Statistics calls all use command 220 and choose the data set with a leading ushort selector (0
 * bulk, 1 and 2 paged fault and warning counts, 3 coldplate peaks, 4 per-index entries).
 * GetSnapshot picks one of two reply layouts from AppStatus.VFP_MODE and also updates the
 * RegulationMode and State0RegulationMode members, while statistic descriptions are cached in
 * systemStatisticsDescriptions.
 */
namespace VFP.Devices
{
    internal partial class Device_7434721_A00:AEDevice,
                                      VFP.Forms.Main.Input.IPowerOnOff,
                                      VFP.Forms.Main.Input.IControlMode,
                                      VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
                                      VFP.Forms.Main.Input.IRegulationMode,
                                      VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
                                      VFP.Forms.Main.Input.ISetpoint,
                                      VFP.Forms.Main.Input.ISetpointDurationTableMultiLevelPulsing,
                                      VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
                                      VFP.Forms.Main.Readout.IPowerReadoutMultiLevelPulsing,
                                      VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
                                      VFP.Forms.Main.Readout.IFrequencyReadoutQuadPulsing,
                                      VFP.Forms.Main.Readout.IExternalReadbackBias,
                                      VFP.Forms.Main.Info.IUnitInfo,
                                      VFP.Forms.Main.Info.IFenneRo,
                                      VFP.Forms.Main.Info.IProcessStatus,
                                      VFP.Forms.Main.Info.IGeneratorReadings,
                                      VFP.Forms.Main.Info.IFaultsWarnings,
                                      VFP.Forms.Main.IBasicViewDualPulsing,
                                      VFP.Forms.Main.IBasicViewStandard,
                                      VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
                                      VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
                                      VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
                                      VFP.Forms.Configuration.Frequency.IFrequencyBasic,
                                      VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
                                      VFP.Forms.Configuration.Frequency.IGammaThresholdModeMultiLevelPulsing,
                                      VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
                                      VFP.Forms.Configuration.Frequency.IIgnitionMode,
                                      VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
                                      VFP.Forms.Configuration.Frequency.IFrequencyStep,
                                      VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
                                      VFP.Forms.Configuration.Frequency.ISweepAutoFrequency,
                                      VFP.Forms.Configuration.Frequency.IFrequencySkip,
                                      VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
                                      VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
                                      VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
                                      VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
                                      VFP.Forms.Configuration.Frequency.IFastIgnition,
                                      VFP.Forms.Configuration.Frequency.IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
                                      VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
                                      VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
                                      VFP.Forms.Configuration.Frequency.ITuningDelayEvent,
                                      VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
                                      VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
                                      VFP.Forms.Configuration.Pulsing.IPulsingMode,
                                      VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
                                      VFP.Forms.Configuration.Pulsing.IPulsingParameters,
                                      VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
                                      VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
                                      VFP.Forms.Configuration.Pulsing.IPulsingOutput,
                                      VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
                                      VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing,
                                      VFP.Forms.Configuration.Pulsing.IPulsingRamp,
                                      VFP.Forms.Configuration.Pulsing.IPulsingParametersMultiLevelConsolidated,
                                      VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
                                      VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
                                      VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
                                      VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
                                      VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
                                      VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
                                      VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
                                      VFP.Forms.Configuration.Limits.IPowerLimits,
                                      VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
                                      VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
                                      VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
                                      VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
                                      VFP.Forms.Configuration.ArcManagement.IArcStatus,
                                      VFP.Forms.Configuration.SerialPort.ISerialPort,
                                      VFP.Forms.Configuration.Network.INetwork,
                                      VFP.Forms.Configuration.Recipe.IRecipe,
                                      VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput,
                                      VFP.Forms.Configuration.IEditRecipeDualPulsing,
                                      VFP.Forms.Configuration.IEditRecipe,
                                      VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
                                      VFP.Forms.Configuration.UserCard.IUserCardLowScale,
                                      VFP.Forms.Configuration.UserCard.IUserCardConfiguration,
                                      VFP.Forms.Configuration.CEX.ICexControl,
                                      VFP.Forms.Configuration.RTC.IRealTimeClock,
                                      VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
                                      VFP.Forms.Configuration.AutoStability.IAutoStabilityExtended,
                                      VFP.Forms.Configuration.AutoStability.IAutoStability,
                                      VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
                                      VFP.Forms.Configuration.Watchdog.IWatchdog,
                                      VFP.Forms.Configuration.IMD.IIMDControl,
                                      VFP.Forms.Configuration.PIN.IPINReadOnly,
                                      VFP.Forms.Technical.PIN.IPINEdit,
                                      VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
                                      VFP.Forms.Technical.Fan.IFanOperation4,
                                      VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
                                      VFP.Forms.Technical.Fan.IFanSmokeDetector2,
                                      VFP.Forms.Technical.LEDPanel.ILEDPanel,
                                      VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
                                      VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
                                      VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
                                      VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
                                      VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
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
                                      VFP.Forms.Technical.DMA.IRegisterEditorMultiLevelPulsing,
                                      VFP.Forms.Technical.DMA.IDCSectionFPGA,
                                      VFP.Forms.Configuration.ControlLoopGain.IControlLoopGain,
                                      VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
                                      VFP.Forms.Technical.Thermistor.IAirFlowCFM,
                                      VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature,
                                      VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,
                                      VFP.Forms.Technical.UserCard.IUserCardBase,
                                      VFP.Forms.Technical.UserCard.IOutputLatchData,
                                      VFP.Forms.Technical.UserCard.IInputLatchData,
                                      VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
                                      VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
                                      VFP.Forms.Technical.UserCard.IForwardPowerDAC,
                                      VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
                                      VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
                                      VFP.Forms.EEPROM.IEEPROMDigitalSignature,
                                      VFP.Forms.EEPROM.IEEPROM,
                                      VFP.Forms.Logging.ILogging,
                                      VFP.Forms.SmithChart.ISmithChart,
                                      VFP.Forms.Statistics.IStatisticsDisplay,
                                      VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
                                      VFP.Forms.Monitor.IMonitor,
                                      VFP.Forms.DataLogging.IDataLogging,
                                      VFP.Forms.DataLogging.IInternalLoggingWithStatus,
                                      VFP.Forms.DataLogging.IInternalLogging,
                                      VFP.Forms.DataLogging.ILoggingEvent,
                                      VFP.Forms.DataLogging.ICommunicationLogging,
                                      VFP.Forms.DataLogging.ICustomerInternalDataLogging,
                                      VFP.Forms.SweepLog.ISweepLogWithPSync,
                                      VFP.Forms.SweepLog.ISweepLog,
                                      VFP.Forms.TuningLog.ITuningLog,
                                      VFP.Forms.FastDAQ.IFastDAQ,
                                      VFP.Forms.ResetStatistics.IResetStatistics,
                                      VFP.Forms.EasyButton.IEasyButton
       {
       

                    /// <summary>
        /// Cmd 0xCF Sub command 0xF9 - get current calibration mode
        /// </summary>
        public virtual int GetCalibrationMode(ref ushort mode)
        {
            // Command 207 is 0xCF, and the sub command set below, 249, is 0xF9, matching the
            // summary; both must be set before Execute because they form the request header.
            AECommLibrary.AEBusCmdData packet = new AECommLibrary.AEBusCmdData(((byte)(207)));
            

            
                packet.SubCommand = ((byte)(249));
            
                // The request carries one zero ushort after the sub command; the reply is read
                // from its start regardless of what was sent here.
                packet.WriteUShort(((ushort)(0)));
            

            // On a nonzero code the method returns at once and mode keeps whatever value the
            // caller passed in, because a ref parameter is only written on success.
            int result = Comm.Execute(packet, true);
            if ((result != 0))
            {
                return result;
            }

            
                // The mode is the first two reply bytes read as an unsigned 16-bit value in host
                // byte order by BitConverter, so the reply must be at least 2 bytes long.
                mode = ((ushort)(System.BitConverter.ToUInt16(packet.ReceivedData,0)));
            

            
            return result;
        }

            
        /// <summary>
        /// Cmd 0xD0 - get current measurement correction factors
        /// </summary>
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref short realK11, ref short realK12, ref short realK21, ref short realK22, ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22)
        {
            // Command 208 is 0xD0; the request is the source byte followed by the matrix byte, in
            // that order, which selects which set of factors the reply holds.
            AECommLibrary.AEBusCmdData packet = new AECommLibrary.AEBusCmdData(((byte)(208)));
            

            
                packet.WriteByte(source);
            
                packet.WriteByte(matrix);
            

            // If Execute fails, all eight ref outputs are left as the caller supplied them.
            int result = Comm.Execute(packet, true);
            if ((result != 0))
            {
                return result;
            }

            
                // The reply is eight signed 16-bit values at even offsets 0 to 14: the four real
                // coefficients first, then the four reactive ones, each set in K11, K12, K21, K22
                // order. For example bytes 6 and 7 form realK22 and bytes 8 and 9 form reacK11, so
                // a reply shorter than 16 bytes cannot fill every output.
                realK11 = ((short)(System.BitConverter.ToInt16(packet.ReceivedData,0)));
            
                realK12 = ((short)(System.BitConverter.ToInt16(packet.ReceivedData,2)));
            
                realK21 = ((short)(System.BitConverter.ToInt16(packet.ReceivedData,4)));
            
                realK22 = ((short)(System.BitConverter.ToInt16(packet.ReceivedData,6)));
            
                reacK11 = ((short)(System.BitConverter.ToInt16(packet.ReceivedData,8)));
            
                reacK12 = ((short)(System.BitConverter.ToInt16(packet.ReceivedData,10)));
            
                reacK21 = ((short)(System.BitConverter.ToInt16(packet.ReceivedData,12)));
            
                reacK22 = ((short)(System.BitConverter.ToInt16(packet.ReceivedData,14)));
            

            
            return result;
        }

            
        /// <summary>
        /// Gets the serial port parameters
        /// </summary>
        /// <param name="serialPort">Serial port (0 = COM1; 1 = COM2)</param>
        /// <param name="address">Serial port address (0-127)</param>
        /// <param name="rate">Serial port rate</param>
        /// <param name="serialInterface">Interface type
        /// 
        ///                   If address = 127, the interface will be Modbus RTU; otherwise it is serial echo.</param>
        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {
            // An out parameter must be assigned on every path, so all three are zeroed first; a
            // caller that sees a nonzero return therefore gets 0 in each, not stale data.
            address = ((byte)(0));
            rate = ((byte)(0));
            serialInterface = ((byte)(0));
            // Command 212 is 0xD4, and its only request byte is the port selector.
            AECommLibrary.AEBusCmdData packet = new AECommLibrary.AEBusCmdData(((byte)(212)));
            

            
                packet.WriteByte(serialPort);
            

            int result = Comm.Execute(packet, true);
            if ((result != 0))
            {
                return result;
            }

            
                // The reply is three single bytes at offsets 0, 1 and 2, copied as raw values; the
                // rate stays a code byte and is not converted to a baud figure here.
                address = ((byte)(packet.ReceivedData[0]));
            
                rate = ((byte)(packet.ReceivedData[1]));
            
                serialInterface = ((byte)(packet.ReceivedData[2]));
            

            
            return result;
        }

            
        /// <summary>
        /// returns the ordered masked fault list.
        /// </summary>
        public virtual int GetMaskedFaultCodeList(ref System.Collections.Generic.List<ushort> faultList)
        {
            // The list is emptied before the request, so on a failed Execute the caller gets an
            // empty list rather than old entries; the caller must pass a non-null list because it
            // is cleared and filled in place, not replaced.
            faultList.Clear();

            // Command 214 is 0xD6 with a single zero data byte as its request.
            AECommLibrary.AEBusCmdData packet = new AECommLibrary.AEBusCmdData(((byte)(214)));
            
                packet.WriteByte(((byte)(0)));
            

            int result = Comm.Execute(packet, true);
            if ((result != 0))
            {
                return result;
            }

            // Codes are read as consecutive 2-byte pairs in received order; the bound length minus
            // 1 keeps i+1 inside the reply, so an odd trailing byte is skipped. For example a
            // 5-byte reply gives codes from offsets 0 and 2 and ignores byte 4, and an empty reply
            // adds nothing.
            for (int i = 0; (i < (packet.ReceivedDataLength - 1));i += 2)
            {
                faultList.Add(((ushort)(System.BitConverter.ToUInt16(packet.ReceivedData,i))));
            }

            

            
            return result;
        }

            
        /// <summary>
        /// gets the current RTC time from the motherboard
        /// </summary>
        public virtual int GetTime(out VFP.Forms.Configuration.RTC.RTC Time)
        {
            // Time is an out parameter, so it starts as the default value with every field zero;
            // that is what the caller sees when Execute fails.
            Time = default(VFP.Forms.Configuration.RTC.RTC);
            // Command 215 is 0xD7 and sends no request data.
            AECommLibrary.AEBusCmdData packet = new AECommLibrary.AEBusCmdData(((byte)(215)));
            
            int result = Comm.Execute(packet, true);
            if ((result != 0))
            {
                return result;
            }

            
                // The reply is seven consecutive bytes at offsets 0 to 6 in the order seconds,
                // minutes, hours, day of week, day, month, year; each is stored as the raw byte,
                // with no BCD conversion, unlike the coldplate timestamps further down.
                Time.Seconds = ((byte)(packet.ReceivedData[0]));
            
                Time.Minutes = ((byte)(packet.ReceivedData[1]));
            
                Time.Hours = ((byte)(packet.ReceivedData[2]));
            
                Time.DayOfWeek = ((byte)(packet.ReceivedData[3]));
            
                Time.Day = ((byte)(packet.ReceivedData[4]));
            
                Time.Month = ((byte)(packet.ReceivedData[5]));
            
                Time.Year = ((byte)(packet.ReceivedData[6]));
            

            
            return result;
        }

            
        /// <summary>
        /// Gets a snapshot of the runtime status returned in the Daily File Format (was 24 bytes and now is 56 bytes).
        /// </summary>
        public override int GetSnapshot(ref System.Collections.Generic.Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            // The dictionary is filled through its indexer, so each key below is added or
            // overwritten; keys not written by the chosen branch keep any value from an earlier
            // call, and the caller must pass a non-null dictionary.
            AECommLibrary.AEBusCmdData packet;
            int result;
            // The reply layout depends on the application mode: AE mode uses command 222 with no
            // request data, and any other mode uses command 219 with sub-selector 7, whose fields
            // sit at different offsets.
            if ((VFP.Lib.AppStatus.VFP_MODE
                        == VFP.Lib.VFPMode.AE))
            {
                // Command 0xDE is used only in ALTEVEL mode. Its layout starts forward power at
                // offset 0, with no leading header.
                packet = new AECommLibrary.AEBusCmdData(((byte)(222)));
                // A failed Execute returns before any key is touched, so the dictionary keeps its
                // previous contents.
                result = Comm.Execute(packet, true);
                if ((result != 0))
                {
                    return result;
                }

                //Forward Power
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                // Every field gets its own new array copied out of ReceivedData, so callers hold
                // data that does not change when the packet is reused or discarded.
                System.Array.Copy(packet.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
                //Reflected Power
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                System.Array.Copy(packet.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
                //Delivered Power
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                System.Array.Copy(packet.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
                //Setpoint
                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                System.Array.Copy(packet.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);
                //Real Impedance
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                System.Array.Copy(packet.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
                //Reactive Impedance
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                System.Array.Copy(packet.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
                //Frequency
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                // State12Frequency is then pointed at this same array, not a copy, so both keys
                // share one buffer and a change through one key shows through the other.
                System.Array.Copy(packet.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);
                // 1&2 Frequency
                snapshotValues[SnapshotVars.State12Frequency] = snapshotValues[SnapshotVars.Frequency];
                //Regulation Mode
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                // Bytes 22 and 23 of the ALTEVEL reply are not mapped to any named field here. The
                // State 0 block therefore starts at offset 24.
                System.Array.Copy(packet.ReceivedData, 20, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // Only the first byte of the two-byte regulation mode is kept in the
                // RegulationMode member, so taking a snapshot also updates that member as a side
                // effect.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
                //State 0 Forward Power
                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                // The State 0 block repeats the top block's field order and sizes (four 2-byte
                // values, three 4-byte values, one 2-byte mode), 22 bytes spanning offsets 24 to
                // 45.
                System.Array.Copy(packet.ReceivedData, 24, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);
                //State 0 Reflected Power
                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                System.Array.Copy(packet.ReceivedData, 26, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);
                //State 0 Delivered Power
                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                System.Array.Copy(packet.ReceivedData, 28, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);
                //State 0 Setpoint
                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                System.Array.Copy(packet.ReceivedData, 30, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);
                //State 0 Real Impedance
                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                System.Array.Copy(packet.ReceivedData, 32, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);
                //State 0 Reactive Impedance
                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                System.Array.Copy(packet.ReceivedData, 36, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);
                //State 0 Frequency
                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                // As with State12Frequency, State34Frequency below is set to this same array
                // instance.
                System.Array.Copy(packet.ReceivedData, 40, snapshotValues[SnapshotVars.State0Frequency], 0, 4);
                // 3&4 Frequency
                snapshotValues[SnapshotVars.State34Frequency] = snapshotValues[SnapshotVars.State0Frequency];
                //State 0 Regulation Mode
                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                System.Array.Copy(packet.ReceivedData, 44, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                // The first byte of the State 0 mode is stored in the State0RegulationMode member,
                // again as a side effect of the snapshot.
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];
                // Process status
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                // The ALTEVEL layout packs regulation mode at 44 to 45 and process status at 46 to
                // 49, with no gap between them.
                System.Array.Copy(packet.ReceivedData, 46, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                // Output on
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is bit 5 of the first process status byte; the shift binds tighter than
                // the mask, so a byte of 0x20 gives (0x20 >> 5) & 1 = 1 and 0x1F gives 0.
                snapshotValues[SnapshotVars.OutputOn][0] = ((byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5 & 1)));
                // Control Loop Status
                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                // Control loop status exists only in the ALTEVEL layout. Bytes 50 and 51 and byte
                // 54 are skipped, and control mode is the single byte at 55, making a 56-byte
                // reply.
                System.Array.Copy(packet.ReceivedData, 52, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);
                //Control Mode
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                // This read at offset 55 means the AE reply must be at least 56 bytes, or the copy
                // throws.
                System.Array.Copy(packet.ReceivedData, 55, snapshotValues[SnapshotVars.ControlMode], 0, 1);
                //Full Snapshot in a single buffer
                snapshotValues[SnapshotVars.Full] = new byte[packet.ReceivedDataLength];
                // Full keeps the whole reply at its received length, so its size and content
                // follow the branch taken; in this branch it starts with forward power at offset
                // 0.
                System.Array.Copy(packet.ReceivedData, snapshotValues[SnapshotVars.Full], packet.ReceivedDataLength);
                // The literal 0 matches result here, since any nonzero code has already been
                // returned.
                return 0;
            }
            // Outside ALTEVEL mode, the snapshot comes from command 0xDB with sub-selector 7. This
            // reply has a 2-byte header, so forward power starts at offset 2.
            packet = new AECommLibrary.AEBusCmdData(((byte)(219)));
            
                // The sub-selector byte 7 is the only request data for command 219.
                packet.WriteByte(((byte)(7)));
            

            // As in the AE branch, a failure here returns before the dictionary is changed.
            result = Comm.Execute(packet, true);
            if ((result != 0))
            {
                return result;
            }

            //Forward Power
            snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
            // Each field in this branch is shifted from the ALTEVEL layout, and bytes 10 and 11
            // are skipped before real impedance at 12.
            System.Array.Copy(packet.ReceivedData, 2, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
            //Reflected Power
            snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
            // The remaining top-block fields follow at 4, 6 and 8, then the three 4-byte values at
            // 12, 16 and 20, which is each AE offset plus 2 up to setpoint and plus 4 from real
            // impedance on.
            System.Array.Copy(packet.ReceivedData, 4, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
            //Delivered Power
            snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
            System.Array.Copy(packet.ReceivedData, 6, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
            //Setpoint
            snapshotValues[SnapshotVars.Setpoint] = new byte[2];
            System.Array.Copy(packet.ReceivedData, 8, snapshotValues[SnapshotVars.Setpoint], 0, 2);
            //Real Impedance
            snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
            System.Array.Copy(packet.ReceivedData, 12, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
            //Reactive Impedance
            snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
            System.Array.Copy(packet.ReceivedData, 16, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
            //Frequency
            snapshotValues[SnapshotVars.Frequency] = new byte[4];
            System.Array.Copy(packet.ReceivedData, 20, snapshotValues[SnapshotVars.Frequency], 0, 4);
            // 1&2 Frequency
            snapshotValues[SnapshotVars.State12Frequency] = snapshotValues[SnapshotVars.Frequency];
            //Regulation Mode
            snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
            System.Array.Copy(packet.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
            // RegulationMode is updated from this branch's offset 24, so the member reflects
            // whichever layout was read last.
            RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
            //State 0 Forward Power
            snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
            // The State 0 block here spans offsets 26 to 49, the same 22-byte layout as in the AE
            // branch, shifted by 2.
            System.Array.Copy(packet.ReceivedData, 26, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);
            //State 0 Reflected Power
            snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
            System.Array.Copy(packet.ReceivedData, 28, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);
            //State 0 Delivered Power
            snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
            System.Array.Copy(packet.ReceivedData, 30, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);
            //State 0 Setpoint
            snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
            System.Array.Copy(packet.ReceivedData, 32, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);
            //State 0 Real Impedance
            snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
            System.Array.Copy(packet.ReceivedData, 36, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);
            //State 0 Reactive Impedance
            snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
            System.Array.Copy(packet.ReceivedData, 40, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);
            //State 0 Frequency
            snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
            System.Array.Copy(packet.ReceivedData, 44, snapshotValues[SnapshotVars.State0Frequency], 0, 4);
            // 3&4 Frequency
            snapshotValues[SnapshotVars.State34Frequency] = snapshotValues[SnapshotVars.State0Frequency];
            //State 0 Regulation Mode
            snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
            System.Array.Copy(packet.ReceivedData, 48, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
            // State0RegulationMode takes the first byte of the mode read at offset 48.
            State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];
            // Process status
            snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
            // Process status directly follows the State 0 mode at offsets 50 to 53; this branch
            // writes no ControlLoopStatus key, so any value already stored under it stays in the
            // dictionary.
            System.Array.Copy(packet.ReceivedData, 50, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
            // Output on
            snapshotValues[SnapshotVars.OutputOn] = new byte[1];
            // Output on is taken from bit 5 of the first process status byte, exactly as in the AE
            // branch.
            snapshotValues[SnapshotVars.OutputOn][0] = ((byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5 & 1)));
            // Control Mode
            snapshotValues[SnapshotVars.ControlMode] = new byte[1];
            // Control mode is the single byte at offset 54, so this reply must be at least 55
            // bytes long.
            System.Array.Copy(packet.ReceivedData, 54, snapshotValues[SnapshotVars.ControlMode], 0, 1);
            // Full Snapshot in a single buffer
            snapshotValues[SnapshotVars.Full] = new byte[packet.ReceivedDataLength];
            // Here Full includes the 2 header bytes before forward power, so offsets inside it
            // match the reads above, not the AE layout.
            System.Array.Copy(packet.ReceivedData, snapshotValues[SnapshotVars.Full], packet.ReceivedDataLength);
            return 0;
        }

            
        /// <summary>
        /// Gets the system statistics.
        /// </summary>
        public virtual int GetSystemStatistics(ref uint[] stats)
        {
            // Command 220 is 0xDC; selector 0 with a second word of 0 asks for the bulk statistics
            // block.
            AECommLibrary.AEBusCmdData packet = new AECommLibrary.AEBusCmdData(((byte)(220)));
            

            
                packet.WriteUShort(((ushort)(0)));
            
                packet.WriteUShort(((ushort)(0)));
            

            // On failure stats is not replaced, so the caller keeps the array it passed in.
            int result = Comm.Execute(packet, true);
            if ((result != 0))
            {
                return result;
            }

            
                // number of statistics returned
                stats =
                        new uint[((System.Int32)(packet.ReceivedDataLength / 4))];

                // read statistics into list
                for (int i = 0; (i < stats.Length); i++)
                {
                    // The array size is the reply length divided by 4 with integer division, and
                    // value i comes from offset i * 4; a 42-byte reply therefore gives 10 values
                    // from offsets 0 to 36 and ignores the last 2 bytes, and an empty reply gives
                    // an empty array.
                    stats[i] = System.BitConverter.ToUInt32(packet.ReceivedData, (i * 4));
                }
            

            
            return result;
        }

            
        /// <summary>
        /// Gets all fault stats from the firmware.
        /// </summary>
        /// <returns>List of Fault Stats (Key=FaultCode, Value=Occurrences)</returns>
        public virtual int GetFaultStats(ref System.Collections.Generic.List<System.Tuple<ushort, uint>> faultStats)
        {
            // The list is replaced at entry and filled as pages arrive, so if a later page fails
            // the caller still holds the entries gathered from earlier pages.
            faultStats =
                    new System.Collections.Generic.List<System.Tuple<ushort, uint>>();
            // Pages are requested by index starting at 0; totalPackets starts at 0 and is
            // refreshed from every reply, so the loop bound comes from the device.
            ushort packetIndex = 0;
            ushort totalPackets = 0;
            ushort faultStatCountCurrentPacket = 0;
            // Entry i starts at (i + 1) * 6: the code is the ushort there and the count is the
            // uint 2 bytes later. For i = 2 the code is at 18 to 19 and the count at 20 to 23;
            // bytes 0 and 1 of each reply are not read.
            int currentByteIndex = 0;
            int result = 0;
            do
            {
                AECommLibrary.AEBusCmdData packet = new AECommLibrary.AEBusCmdData(((byte)(220)));
                

                
                    // Selector 1 picks fault statistics, and the second word is the page index
                    // being requested.
                    packet.WriteUShort(((ushort)(1)));
                
                    packet.WriteUShort(packetIndex);
                

                // A failed page ends the loop at once and returns that code, leaving no further
                // pages requested.
                result =
                        Comm.Execute(packet, true);
                if ((result != 0))
                {
                    return result;
                }

                
                    // get totalPackets
                    totalPackets = System.BitConverter.ToUInt16(packet.ReceivedData, 2);
                    // get number of fault stats in this packet
                    faultStatCountCurrentPacket = System.BitConverter.ToUInt16(packet.ReceivedData, 4);
                    // read each fault stat
                    for (int i = 0; (i < faultStatCountCurrentPacket); i++)
                    {
                        // each entry is 2 bytes for ushort, 4 bytes for uint
                        // first entry starts at byte 6
                        currentByteIndex = (((i + 1) * 6));
                        // read entry
                        faultStats.Add(new System.Tuple<ushort, uint>(System.BitConverter.ToUInt16(packet.ReceivedData, currentByteIndex), System.BitConverter.ToUInt32(packet.ReceivedData, (currentByteIndex + 2))));
                    }
                

                
                // The loop runs while packetIndex is at most totalPackets, so pages 0 through
                // totalPackets are all fetched; a device reporting 2 gets requests for pages 0, 1
                // and 2, and one reporting 0 gets a single request.
                packetIndex +=1;
            }
        while (packetIndex <= totalPackets);

            // Reaching here means every Execute returned 0, so result is 0.
            return result;
        }

            
        /// <summary>
        /// Gets all warning stats from the firmware.
        /// </summary>
        /// <returns>List of Warning Stats (Key=WarningCode, Value=Occurrences)</returns>
        public virtual int GetWarningStats(ref System.Collections.Generic.List<System.Tuple<ushort, uint>> warningStats)
        {
            // The same paging scheme as GetFaultStats is used; the list is replaced at entry, so
            // entries from successful pages remain if a later page fails.
            warningStats =
                    new System.Collections.Generic.List<System.Tuple<ushort, uint>>();
            ushort packetIndex = 0;
            ushort totalPackets = 0;
            ushort warningStatCountCurrentPacket = 0;
            int currentByteIndex = 0;
            int result = 0;
            do
            {
                AECommLibrary.AEBusCmdData packet =
                        new AECommLibrary.AEBusCmdData(((byte)(220)));
                

                
                    // Selector 2 picks warning statistics; the entry layout and offsets in each
                    // reply match the fault pages.
                    packet.WriteUShort(((ushort)(2)));
                
                    packet.WriteUShort(packetIndex);
                

                result =
                        Comm.Execute(packet, true);
                if ((result != 0))
                {
                    return result;
                }

                
                    // get totalPackets
                    totalPackets = System.BitConverter.ToUInt16(packet.ReceivedData, 2);
                    // get number of warning stats in this packet
                    warningStatCountCurrentPacket = System.BitConverter.ToUInt16(packet.ReceivedData, 4);
                    // read each warning stat
                    for (int i = 0; (i < warningStatCountCurrentPacket); i++)
                    {
                        // each entry is 2 bytes for ushort, 4 bytes for uint
                        // first entry starts at byte 6
                        currentByteIndex = (((i + 1) * 6));
                        // read entry
                        warningStats.Add(new System.Tuple<ushort, uint>(System.BitConverter.ToUInt16(packet.ReceivedData, currentByteIndex), System.BitConverter.ToUInt32(packet.ReceivedData, (currentByteIndex + 2))));
                    }
                

                // Pages 0 through the device-reported totalPackets are requested, one Execute per
                // page, in increasing order.
                packetIndex += 1;
            }
            while (packetIndex <= totalPackets);

            // Only a run where every page succeeded reaches this point, so result is 0.
            return result;
        }

            
        /// <summary>
        /// Gets maximum coldplate temperature stats from the firmware.
        /// </summary>
        public virtual int GetMaximumColdplateTemperatureStats(ref int rfMaxTemp, ref int rfYear, ref int rfMonth, ref int rfDay, ref int rfHour, ref int rfMinute, ref int rfSecond, ref int rfMilli, ref int dcMaxTemp, ref int dcYear, ref int dcMonth, ref int dcDay, ref int dcHour, ref int dcMinute, ref int dcSecond, ref int dcMilli)
        {
            AECommLibrary.AEBusCmdData packet =
                    new AECommLibrary.AEBusCmdData(((byte)(220)));
            

            
                // Selector 3 with a second word of 0 asks for the coldplate maximum record; all
                // sixteen ref outputs stay unchanged if Execute fails.
                packet.WriteUShort(((ushort)(3)));
            
                packet.WriteUShort(((ushort)(0)));
            

            int result =
                    Comm.Execute(packet, true);
            if ((result != 0))
            {
                return result;
            }

            
                // The RF block fills bytes 0 to 11: a signed 32-bit temperature at 0 to 3, then
                // timestamp bytes read in reverse, year at 11 down to the sub-second byte at 4;
                // byte 8 is not read.
                rfMaxTemp = System.BitConverter.ToInt32(packet.ReceivedData, 0);
            
                rfYear = VFP.Tools.ByteTools.BCDByteToInt(packet.ReceivedData[11]);
            
                rfMonth = VFP.Tools.ByteTools.BCDByteToInt(packet.ReceivedData[10]);
            
                rfDay = VFP.Tools.ByteTools.BCDByteToInt(packet.ReceivedData[9]);
            
                rfHour =
                        VFP.Tools.ByteTools.BCDByteToInt(packet.ReceivedData[7]);
            
                rfMinute =
                        VFP.Tools.ByteTools.BCDByteToInt(packet.ReceivedData[6]);
            
                rfSecond =
                        VFP.Tools.ByteTools.BCDByteToInt(packet.ReceivedData[5]);
            
                // The value from byte 4 is multiplied by 10 to give milliseconds, so a decoded 12
                // becomes 120.
                rfMilli = VFP.Tools.ByteTools.BCDByteToInt(packet.ReceivedData[4]) * 10;
            
                // The DC block repeats the RF layout 12 bytes later: temperature at 12 to 15, year
                // at 23 down to the sub-second byte at 16, with byte 20 not read, so the reply
                // must be at least 24 bytes.
                dcMaxTemp = System.BitConverter.ToInt32(packet.ReceivedData, 12);
            
                dcYear = VFP.Tools.ByteTools.BCDByteToInt(packet.ReceivedData[23]);
            
                dcMonth = VFP.Tools.ByteTools.BCDByteToInt(packet.ReceivedData[22]);
            
                dcDay = VFP.Tools.ByteTools.BCDByteToInt(packet.ReceivedData[21]);
            
                dcHour = VFP.Tools.ByteTools.BCDByteToInt(packet.ReceivedData[19]);
            
                dcMinute =
                        VFP.Tools.ByteTools.BCDByteToInt(packet.ReceivedData[18]);
            
                dcSecond =
                        VFP.Tools.ByteTools.BCDByteToInt(packet.ReceivedData[17]);
            
                // The DC sub-second byte is scaled by 10 in the same way as rfMilli.
                dcMilli =
                        (VFP.Tools.ByteTools.BCDByteToInt(packet.ReceivedData[16]) * 10);
            

            
            return result;
        }

            
        /// <summary>
        /// Individual Stat By Index
        /// 
        ///               Request:  0xDC (220) 04 WW WW (word index of previous definition -starting with 0x0000)
        ///               Response:  DD  00 XX XX YY YY (2 bytes count - or last index, 4 bytes data)
        /// </summary>
        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {
            AECommLibrary.AEBusCmdData packet =
                    new AECommLibrary.AEBusCmdData(((byte)(220)));
            

            
                // Selector 4 followed by the caller's index asks for one statistic entry.
                packet.WriteUShort(((ushort)(4)));
            
                packet.WriteUShort(index);
            

            int result =
                    Comm.Execute(packet, true);
            if ((result != 0))
            {
                return result;
            }

            
                // A reply under 8 bytes lacks the header and value, so -1 is returned and all
                // three ref outputs stay unchanged.
                if ((packet.ReceivedDataLength < 8))
                {
                    return -1;
                }

                // Bytes 0 and 1 are not read; lastIndex comes from bytes 2 and 3 and the value
                // from bytes 4 to 7.
                lastIndex = System.BitConverter.ToUInt16(packet.ReceivedData, 2);
                // get value
                value = System.BitConverter.ToUInt32(packet.ReceivedData, 4);
                // Everything after byte 8 becomes the description through Encoding.Default; a
                // 20-byte reply gives 12 bytes of text and an 8-byte reply gives an empty string.
                description =
                        System.Text.Encoding.Default.GetString(packet.ReceivedData, 8, packet.ReceivedDataLength - 8);
            

            
            return result;
        }

            
        /// <summary>
        /// Gets the number of available system statistics.
        /// </summary>
        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            AECommLibrary.AEBusCmdData packet = new AECommLibrary.AEBusCmdData(((byte)(220)));
            

            
                // This sends the same request as GetIndividualSystemStatistic with index 1.
                packet.WriteUShort(((ushort)(4)));
            
                packet.WriteUShort(((ushort)(1)));
            

            int result = Comm.Execute(packet, true);
            if ((result != 0))
            {
                return result;
            }

            
                // The count is the ushort at bytes 2 and 3, the same field that
                // GetIndividualSystemStatistic returns as lastIndex; the rest of the reply is
                // ignored.
                StatisticsCount = System.BitConverter.ToUInt16(packet.ReceivedData, 2);
            

            
            return result;
        }

            
        /// <summary>
        /// Gets a string description of a specified system statistic.
        /// </summary>
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            // The cache is keyed by the byte index, so a hit returns 0 with no bus request, and
            // only indexes 0 to 255 can be asked for.
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return 0;
            }

            AECommLibrary.AEBusCmdData packet = new AECommLibrary.AEBusCmdData(((byte)(220)));
            

            
                packet.WriteUShort(((ushort)(4)));
            
                // The byte index is widened to a ushort for the request word.
                packet.WriteUShort(index);
            

            int result = Comm.Execute(packet, true);
            if ((result != 0))
            {
                return result;
            }

            
                // The whole reply, header included, is first decoded as text with
                // Encoding.Default.
                description =
                        System.Text.Encoding.Default.GetString(packet.ReceivedData, 0, packet.ReceivedDataLength);
            

            
                // Substring drops the first 8 characters, not bytes; a reply decoding to fewer
                // than 8 characters makes Substring throw, and then nothing is cached.
                description = description.Substring(8);
            
                // The text is cached only after a successful request, so a failed index is
                // requested again on the next call.
                systemStatisticsDescriptions[index] = description;
            

            
            return result;
        }

            
        /// <summary>
        /// returns the masked Faults
        /// Cmd 0xDF with a data field of 0x01.
        /// </summary>
        public virtual int GetFaultCodeList(ref System.Collections.Generic.List<ushort> faultList)
        {
            // Clearing first means a failed request leaves the caller an empty list; the list must
            // be non-null because it is filled in place.
            faultList.Clear();

            // Command 223 is 0xDF with one data byte of 1, as the summary states.
            AECommLibrary.AEBusCmdData packet = new AECommLibrary.AEBusCmdData(((byte)(223)));
            
                packet.WriteByte(((byte)(1)));
            

            int result = Comm.Execute(packet, true);
            if ((result != 0))
            {
                return result;
            }

            // The reply is read as 2-byte codes in order with the same bound as
            // GetMaskedFaultCodeList, so an odd trailing byte is skipped and an empty reply yields
            // no codes.
            for (int i = 0; (i < (packet.ReceivedDataLength - 1));i += 2)
            {
                faultList.Add(((ushort)(System.BitConverter.ToUInt16(packet.ReceivedData,i))));
            }

            // The literal 0 matches result, since any nonzero code has already returned.
            return (0);
        }
    }
}
