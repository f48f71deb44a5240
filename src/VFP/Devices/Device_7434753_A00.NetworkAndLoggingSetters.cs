namespace VFP.Devices
{
    internal partial class Device_7434753_A00 : AEDevice,
        Forms.ResetStatistics.IResetStatistics,
        Forms.Main.Input.IPowerOnOff,
        Forms.Main.Input.IControlMode,
        Forms.Main.Input.IRegulationMode,
        Forms.Main.Input.ISetpoint,
        Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        Forms.Main.Readout.IExternalReadbackBias,
        Forms.Main.Info.IUnitInfo,
        Forms.Main.Info.IFenneRo,
        Forms.Main.Info.IProcessStatus,
        Forms.Main.Info.IGeneratorReadings,
        Forms.Main.Info.IFaultsWarnings,
        Forms.Main.IBasicViewStandard,
        Forms.Configuration.Frequency.IFrequencyBasicAndRampTime,
        Forms.Configuration.Frequency.IFrequencyBasic,
        Forms.Configuration.Frequency.ITuningParameters,
        Forms.Configuration.Frequency.IGammaThreshold,
        Forms.Configuration.Frequency.IIgnitionMode,
        Forms.Configuration.Frequency.IFrequencyStep,
        Forms.Configuration.Frequency.IFrequencyStepGain,
        Forms.Configuration.Frequency.ISweepAutoFrequency,
        Forms.Configuration.Frequency.ISweepParameters,
        Forms.Configuration.Frequency.IFrequencySkip,
        Forms.Configuration.Frequency.IFrequencyTuningMode,
        Forms.Configuration.Frequency.IFrequencyTuningMaskTime,
        Forms.Configuration.Pulsing.IPulsingMode,
        Forms.Configuration.Pulsing.IPulsingParameters,
        Forms.Configuration.Pulsing.ISyncDelaySinglePulsing,
        Forms.Configuration.Pulsing.ISlaveSinglePulsing,
        Forms.Configuration.Pulsing.IPulsingOutput,
        Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        Forms.Configuration.Pulsing.IPulsingCapabilities,
        Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        Forms.Configuration.Frequency.IFastIgnitionTuning,
        Forms.Configuration.Frequency.IFastIgnition,
        Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        Forms.Configuration.ControlLoopGain.IControlLoopGain,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        Forms.Configuration.Limits.IPowerLimits,
        Forms.Configuration.SetpointRamping.ISetPointRamping,
        Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
        Forms.Configuration.ArcManagement.IArcConfiguration,
        Forms.Configuration.ArcManagement.IArcStatus,
        Forms.Configuration.Network.INetwork,
        Forms.Configuration.Watchdog.IWatchdog,
        Forms.Configuration.PIN.IPINReadOnly,
        Forms.AutoRun.IAutoRun,
        Forms.Technical.PIN.IPINEdit,
        Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        Forms.Technical.Fan.IFanOperation4,
        Forms.Technical.Fan.IFanSpeed,
        Forms.Technical.Fan.IFanSmokeDetector2,
        Forms.Technical.LEDPanel.ILEDPanel,
        Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
        Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        Forms.Technical.CEX.IPhaseOffsetCalibration,
        Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
        Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
        Forms.Technical.ControlLoop.IDACSlider,
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        Forms.Technical.SPIBusADCData.IUserCardADC,
        Forms.Technical.SPIBusADCData.IDCSectionADC2,
        Forms.Technical.SPIBusADCData.IDCSectionADC1,
        Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
        Forms.Technical.Measurement.IMeasurementData,
        Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        Forms.Technical.DMA.IRegisterEditor,
        Forms.Technical.DMA.IDCSectionFPGA,
        Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter,
        Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
        Forms.Technical.Thermistor.IAirFlowCFM,
        Forms.Technical.Thermistor.IThermistorDeltaTemperature,
        Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        Forms.Technical.UserCard.IUserCardBase,
        Forms.Technical.UserCard.IOutputLatchData,
        Forms.Technical.UserCard.IInputLatchData,
        Forms.Technical.UserCard.IUserCardSetpointInput,
        Forms.Technical.UserCard.IUserCardDCBiasInput,
        Forms.Technical.UserCard.IForwardPowerDAC,
        Forms.Technical.UserCard.IReflectedPowerDAC,
        Forms.Technical.UserCard.IDeliveredPowerDAC,
        Forms.Configuration.IMD.IIMDControl,
        Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        Forms.Configuration.SerialPort.ISerialPort,
        Forms.Configuration.Recipe.IRecipe,
        Forms.Configuration.IEditRecipeFinalOutput,
        Forms.Configuration.IEditRecipe,
        Forms.Configuration.CEX.ICexControl,
        Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        Forms.Configuration.UserCard.IUserCardLowScale,
        Forms.Configuration.RTC.IRealTimeClock,
        Forms.Configuration.AutoStability.IAutoStabilityExtended,
        Forms.Configuration.AutoStability.IAutoStability,
        Forms.EEPROM.IEEPROMDigitalSignature,
        Forms.EEPROM.IEEPROM,
        Forms.Logging.ILogging,
        Forms.SmithChart.ISmithChart,
        Forms.Monitor.IMonitor,
        Forms.DataLogging.IDataLogging,
        Forms.DataLogging.IInternalLogging,
        Forms.DataLogging.ILoggingEvent,
        Forms.DataLogging.ICommunicationLogging,
        Forms.Statistics.IStatisticsDisplay,
        Forms.Statistics.IStatisticsSamplePulseMaskAcquisitionPercentMode,
        Forms.Statistics.IStatisticsSamplePulseMaskAcquisition,
        Forms.Statistics.IStatisticsSamplePulseMask,
        Forms.Statistics.IStatisticsSampleParams,
        Forms.SweepLog.ISweepLog,
        Forms.TuningLog.ITuningLog,
        Forms.EasyButton.IEasyButton
    {
        // Clears the cumulative arc event count with subcommand 9 of the arc configuration
        // command; the ushort 0 that follows selects the non-volatile copy.
        public virtual int ResetCumulativeArcEvents()
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.ARCCONFIGURATION);
            tData.WriteByte(9); // subcommand
            tData.WriteUShort(0); // non-volatile
            return Comm.Execute(tData, true);
        }
        // The arc configuration subcommands in this file all share one layout: a subcommand byte,
        // then a single ushort value.
        public virtual int SetArcGammaDetectionMode(ushort mode)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.ARCCONFIGURATION);
            tData.WriteByte(10); // subcommand
            tData.WriteUShort(mode);
            return Comm.Execute(tData, true);
        }
        public virtual int SetArcReflectedPowerThreshold(ushort threshold)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.ARCCONFIGURATION);
            tData.WriteByte(11); // subcommand
            tData.WriteUShort(threshold);
            return Comm.Execute(tData, true);
        }
        // Frequency and timing values in the tuning setters go out unscaled as 32-bit values; the
        // caller supplies them already in device units.
        public virtual int SetTuningTimeoutValue(uint timeout)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.SETTUNINGTIMEOUTVALUE);
            tData.WriteUInt(timeout);
            return Comm.Execute(tData, true);
        }
        // Subcommand 0 of the watchdog command carries the timer value as a ushort; no range check
        // is made here.
        public virtual int SetWatchdogTimer(ushort timer)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.WATCHDOGTIMERCONFIGURATION);
            tData.WriteByte(0); // subcommand
            tData.WriteUShort(timer);
            return Comm.Execute(tData, true);
        }
        public virtual int SetAEBusTimeOut(ushort time)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.AEBUSINTERFACETIMEOUT);
            tData.WriteUShort(time);
            return Comm.Execute(tData, true);
        }
        public virtual int SetMinimumTuningFrequency(uint freq)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.MINTUNINGFREQUENCY);
            tData.WriteUInt(freq);
            return Comm.Execute(tData, true);
        }
        public virtual int SetMaximumTuningFrequency(uint freq)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.MAXTUNINGFREQUENCY);
            tData.WriteUInt(freq);
            return Comm.Execute(tData, true);
        }
        public virtual int SetTuningStartFrequency(uint frequency)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.STARTTUNINGFREQUENCY);
            tData.WriteUInt(frequency);
            return Comm.Execute(tData, true);
        }
        public virtual int SetFrequencyMode(byte mode)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.FREQUENCYMODE);
            tData.WriteByte(mode);
            return Comm.Execute(tData, true);
        }
        public virtual int SetRetuningThreshold(uint threshold)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.RETUNINGTHRESHOLD);
            tData.WriteUInt(threshold);
            return Comm.Execute(tData, true);
        }
        public virtual int SetTuneDelay(uint time)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.TUNEDELAYVALUE);
            tData.WriteUInt(time);
            return Comm.Execute(tData, true);
        }
        public virtual int SetFixedFrequency(uint frequency)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.FIXEDFREQUENCYSETTING);
            tData.WriteUInt(frequency);
            return Comm.Execute(tData, true);
        }
        // Asks for confirmation before resetting. Answering No returns NoError without sending
        // anything, so a caller cannot tell a declined reset from a successful one by the return
        // code alone.
        public virtual int Reset()
        {
            if (Forms.AEMessageBox.Show("Reset Microprocesser?", Forms.MessageButtons.YesNo, System.Windows.Forms.MessageBoxIcon.None) != System.Windows.Forms.DialogResult.Yes)
                return (int)Errors.NoError;

            // The 0xaa byte is the fixed payload sent with the reset command.
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.CONTROLTRANSFERMICROPROCESSORRESET);
            tData.WriteByte(0xaa);
            var resetResult = Comm.Execute(tData, true);

            // OnResetting is raised only when the device acknowledged the reset, so listeners
            // never see a reset that was rejected or failed on the bus.
            if (resetResult == (int)Errors.NoError)
                OnResetting();

            return resetResult;
        }
        // Unlocks at level 4. OnUnlocked is raised only on NoError; any other code is passed back
        // unchanged.
        public override int Unlock()
        {
            var result = UnlockAdvanced(4);
            if (result == (int)Errors.NoError)
                OnUnlocked();

            return result;
        }
        // The payload is subcommand 1 followed by address, rate and interface, one byte each, in
        // that order.
        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.SERIALPORTCONFIGURATION);

            tData.WriteByte(1); // subcommand
            tData.WriteByte(address);
            tData.WriteByte(rate);
            tData.WriteByte(serialInterface);

            return Comm.Execute(tData, true);
        }
        // The clock is sent as seven single bytes in fixed order: seconds, minutes, hours, day of
        // week, day, month, year. The device reads them by position, so reordering these writes
        // changes which field the device sets.
        public virtual int SetTime(Forms.Configuration.RTC.RTC Time)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.ENETRTC);
            tData.WriteByte(Time.Seconds);            //	0	Seconds	1	0-59	DEC	Current second
            tData.WriteByte(Time.Minutes);            //	1	Minutes	1	0-59	DEC	Current minute
            tData.WriteByte(Time.Hours);            //	2	Hours	1	0-24	12-24HR	Current hour
            tData.WriteByte(Time.DayOfWeek);            //	3	Day of Week	1	1-7	DEC	Current day of week (1=Sunday)
            tData.WriteByte(Time.Day);            //	4	Day	1	0-31	DEC	Current day
            tData.WriteByte(Time.Month);
            tData.WriteByte(Time.Year);
            return Comm.Execute(tData, true);
        }
        // Network settings share one command. A leading selector byte picks the setting (0 IP, 1
        // gateway, 2 subnet mask, 5 DHCP, 200 domain name, 202 DNS address, 203 DNS
        // configuration), and the value follows. The address array is written as given, so its
        // length is not checked here.
        public virtual int SetIPAddress(byte[] address)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.NETWORKCONFIGURATION);

            tData.WriteByte(0);
            tData.WriteByteArray(address);

            return Comm.Execute(tData, true);
        }
        public virtual int SetDefaultGateway(byte[] address)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.NETWORKCONFIGURATION);

            tData.WriteByte(1);
            tData.WriteByteArray(address);

            return Comm.Execute(tData, true);
        }
        public virtual int SetSubnetMask(byte[] address)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.NETWORKCONFIGURATION);

            tData.WriteByte(2);
            tData.WriteByteArray(address);

            return Comm.Execute(tData, true);
        }
        public virtual int SetDHCPEnable(bool enabled)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.NETWORKCONFIGURATION);

            tData.WriteByte(5);
            tData.WriteBool(enabled);

            return Comm.Execute(tData, true);
        }
        // The name is passed straight to WriteString, so its length and encoding are whatever that
        // writer produces.
        public virtual int SetDomainName(string name)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.NETWORKCONFIGURATION);

            tData.WriteByte(200);
            tData.WriteString(name);

            return Comm.Execute(tData, true);
        }
        public virtual int SetDNSIPAddress(byte[] address)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.NETWORKCONFIGURATION);

            tData.WriteByte(202);
            tData.WriteByteArray(address);

            return Comm.Execute(tData, true);
        }
        public virtual int SetDNSConfiguration(ushort config)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.NETWORKCONFIGURATION);

            tData.WriteByte(203);
            tData.WriteUShort(config);

            return Comm.Execute(tData, true);
        }
        // Device and channel bytes precede the 16-bit DAC value.
        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.SETDACSTATE);

            tData.WriteByte(device);
            tData.WriteByte(channel);
            tData.WriteUShort(value);

            return Comm.Execute(tData, true);
        }
        // The mask flag is written before the fault code, unlike most commands here where the
        // selector comes first; the device reads this order, so the two writes must not be
        // swapped.
        public virtual int SetFaultMasked(ushort code, bool masked)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.SETSPECIFICFAULTMASKSTATUS);
            tData.WriteBool(masked);
            tData.WriteUShort(code);
            return Comm.Execute(tData, true);
        }

        // The LATCHES command takes a latch selector byte (0 user card, 1 LED panel) followed by
        // the latch data byte.
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.LATCHES);
            tData.WriteByte(0); // user card latch
            tData.WriteByte(data);
            return Comm.Execute(tData, true);
        }

        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.LATCHES);
            tData.WriteByte(1); // LED panel latch
            tData.WriteByte(data);
            return Comm.Execute(tData, true);
        }
        // Developer commands set SubCommand on the command data rather than writing it as a
        // payload byte. The payload follows it.
        public virtual int ResetPerformanceMonitorStatistics()
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);

            tData.SubCommand = 1;
            tData.WriteUShort(0);
            return Comm.Execute(tData, true);
        }
        /// <summary>
        /// Sets a memory address offset value by adding the memory address to the offset.
        /// The value will be written to this memory. This is a developer only function.
        /// </summary>
        public virtual int SetMemoryAddressValue(uint address, ushort offset, ushort value)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);

            tData.SubCommand = 2;
            // The ushort and uint zeros around the address and value are fixed fields in the
            // developer memory-write layout. Each must keep its width and position, because the
            // device locates address, offset and value by their position.
            tData.WriteUShort(0); // wait
            tData.WriteUInt(0);  // separate space
            tData.WriteUInt(address);
            tData.WriteUShort(offset);
            tData.WriteUShort(0);
            tData.WriteUShort(value);
            tData.WriteUShort(0);

            return Comm.Execute(tData, true);
        }

        // Subcommands 5, 6, 7, 8 and 10 share one layout: a destination ushort, then signed gain
        // and offset. Gain and offset are short, so negative values are sent in two's complement.
        public virtual int SetUserCardSetpointInputGainOffset(ushort destination, short gain, short offset)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);

            tData.SubCommand = 5;
            tData.WriteUShort(destination);
            tData.WriteShort(gain);
            tData.WriteShort(offset);

            return Comm.Execute(tData, true);
        }

        public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);

            tData.SubCommand = 6;
            tData.WriteUShort(destination);
            tData.WriteShort(gain);
            tData.WriteShort(offset);

            return Comm.Execute(tData, true);
        }

        public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);

            tData.SubCommand = 7;
            tData.WriteUShort(destination);
            tData.WriteShort(gain);
            tData.WriteShort(offset);

            return Comm.Execute(tData, true);
        }

        public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);

            tData.SubCommand = 8;
            tData.WriteUShort(destination);
            tData.WriteShort(gain);
            tData.WriteShort(offset);

            return Comm.Execute(tData, true);
        }
        public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, short gain, short offset)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);

            tData.SubCommand = 10;
            tData.WriteUShort(destination);
            tData.WriteShort(gain);
            tData.WriteShort(offset);

            return Comm.Execute(tData, true);
        }
        // Subcommand 11 starts with an operation word: 1 selects the mode, 2 starts logging, 3
        // stops it.
        public virtual int SetTuningLogMode(ushort mode)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);
            tData.SubCommand = 11;
            tData.WriteUShort(1); // mode select
            tData.WriteUShort(mode); // mode
            tData.WriteUShort(0);

            return Comm.Execute(tData, true);
        }
        public virtual int StartTuneLogging(ushort mode)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);
            tData.SubCommand = 11;
            tData.WriteUShort(2); // start
            tData.WriteUShort(mode);
            tData.WriteUShort(0);

            return Comm.Execute(tData, true);
        }
        public virtual int StopTuneLogging()
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);
            tData.SubCommand = 11;
            tData.WriteUShort(3); // stop
            // Stop has no mode, so it sends a single zero uint. This keeps the payload the same
            // four bytes as the mode word plus padding used by the other two operations.
            tData.WriteUInt(0);

            return Comm.Execute(tData, true);
        }
        public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
        {
            var tData = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);

            // write sub-command
            tData.SubCommand = 14;

            // write fan selection to enable fans
            tData.WriteUShort(fanSelection);

            // write 0 to enable fans and 1 to disable fans.  this is opposite
            // from what the user selects through this interface because the
            // way the fans are controlled by the microprocessor.
            if (enabled)
                tData.WriteUShort(0);
            else
                tData.WriteUShort(1);

            return Comm.Execute(tData, true);
        }
        // Subcommand 21 layout: a target byte (0 internal log, 1 communication log), an operation
        // byte, then a 32-bit value. Operations are 0 enable/disable, 1 reset data, 2 restore
        // defaults, 3 memory mode, 4 buffer mode, 5 process status mask.
        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            var data = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);

            data.SubCommand = 21;  // write logging
            data.WriteByte(0);     // write internal logging
            data.WriteByte(0);     // write "enable/disable" operation
            if (enabled)
                data.WriteUInt(1);  // set to enable internal logging
            else
                data.WriteUInt(0); // set to disable internal logging

            return Comm.Execute(data, true);
        }

        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            var data = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);

            data.SubCommand = 21;  // write logging
            data.WriteByte(1);     // write communication logging
            data.WriteByte(0);     // write "enable/disable" operation
            if (enabled)
                data.WriteUInt(1);  // set to enable communication logging
            else
                data.WriteUInt(0); // set to disable communication logging

            return Comm.Execute(data, true);
        }

        public virtual int ResetInternalLogDataRAM()
        {
            var data = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);

            data.SubCommand = 21;  // write logging
            data.WriteByte(0);     // write internal logging
            data.WriteByte(1);     // write "reset data in RAM" operation
            // For the reset operation the 32-bit value picks the store: 0 clears RAM, 1 clears
            // NVSRAM.
            data.WriteUInt(0);     // 0 for RAM, 1 for NVSRAM

            return Comm.Execute(data, true);
        }

        public virtual int ResetCommunicationLogDataRAM()
        {
            var data = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);

            data.SubCommand = 21;  // write logging
            data.WriteByte(1);     // write communication logging
            data.WriteByte(1);     // write "reset data in RAM" operation
            data.WriteUInt(0);     // 0 for RAM, 1 for NVSRAM

            return Comm.Execute(data, true);
        }

        public virtual int ResetInternalLogDataNVSRAM()
        {
            var data = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);

            data.SubCommand = 21;  // write logging
            data.WriteByte(0);     // write internal logging
            data.WriteByte(1);     // write "reset data NVSRAM" operation
            data.WriteUInt(1);     // 0 for RAM, 1 for NVSRAM

            return Comm.Execute(data, true);
        }

        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            var data = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);

            data.SubCommand = 21;  // write logging
            data.WriteByte(1);     // write communication logging
            data.WriteByte(1);     // write "reset data NVSRAM" operation
            data.WriteUInt(1);     // 0 for RAM, 1 for NVSRAM

            return Comm.Execute(data, true);
        }

        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            var data = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);

            data.SubCommand = 21;  // write logging
            data.WriteByte(0);     // write internal logging
            data.WriteByte(2);     // write "restore default configuration" operation
            // The value 1 here makes the restored defaults non-volatile.
            data.WriteUInt(1);     // write whether or not its non-volatile

            return Comm.Execute(data, true);
        }

        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            var data = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);

            data.SubCommand = 21;  // write logging
            data.WriteByte(1);     // write communication logging
            data.WriteByte(2);     // write "restore default configuration" operation
            data.WriteUInt(1);     // write whether or not its non-volatile

            return Comm.Execute(data, true);
        }

        public virtual int SetInternalLoggingMemoryMode(uint mode)
        {
            var data = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);

            data.SubCommand = 21;  // write logging
            data.WriteByte(0);     // write internal logging
            data.WriteByte(3);     // write "memory mode selection" operation
            data.WriteUInt(mode);  // write the memory mode

            return Comm.Execute(data, true);
        }

        public virtual int SetCommunicationLoggingMemoryMode(uint mode)
        {
            var data = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);

            data.SubCommand = 21;  // write logging
            data.WriteByte(1);     // write communication logging
            data.WriteByte(3);     // write "memory mode selection" operation
            data.WriteUInt(mode);  // write the memory mode

            return Comm.Execute(data, true);
        }

        public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
        {
            var data = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);

            data.SubCommand = 21;  // write logging
            data.WriteByte(0);     // write internal logging
            data.WriteByte(4);     // write "memory buffer mode selection" operation
            data.WriteUInt(mode);  // write the memory buffer mode

            return Comm.Execute(data, true);
        }

        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
        {
            var data = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);

            data.SubCommand = 21;  // write logging
            data.WriteByte(1);     // write communication logging
            data.WriteByte(4);     // write "memory buffer mode selection" operation
            data.WriteUInt(mode);  // write the memory buffer mode

            return Comm.Execute(data, true);
        }

        // Only the internal log has a process status mask setter; the mask is passed through as a
        // raw 32-bit value.
        public virtual int SetInternalLoggingProcessStatusMask(uint mask)
        {
            var data = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);

            data.SubCommand = 21;  // write logging
            data.WriteByte(0);     // write internal logging
            data.WriteByte(5);     // write "process status mask" operation
            data.WriteUInt(mask);  // write the process status mask

            return Comm.Execute(data, true);
        }

        public virtual int SetInternalLoggingEvent(byte eventNumber,
                                                    bool enabled,
                                                    byte polarity,
                                                    byte listControl,
                                                    byte timeBase,
                                                    byte preTriggerEvents,
                                                    byte postTriggerEvents,
                                                    byte rfLoggingMode,
                                                    byte commandNumber,
                                                    byte[] commandData)
        {
            // An event can carry at most 16 command bytes. A longer array returns -1 before
            // anything is sent. A null array throws here instead.
            if (commandData.Length > 16)
                return -1;

            var data = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);

            data.SubCommand = 22;           // write logging event
            data.WriteByte(eventNumber);    // write event number
            data.WriteBool(enabled);        // write whether or not the event is enabled
            data.WriteByte(polarity);       // write the polarity selection
            data.WriteByte(listControl);    // write whether or not this event should be list controlled
            data.WriteByte(timeBase);       // write the time base controlled
            data.WriteByte(preTriggerEvents);   // write the number of pre-trigger events
            data.WriteByte(postTriggerEvents);  // write the number of post-trigger events
            data.WriteByte(rfLoggingMode);      // write the rf logging mode
            data.WriteByte(commandNumber);      // write the AEBus command number
            // The length byte must come before the command bytes, because the device uses it to
            // know how many bytes to read. The earlier check guarantees the length fits in one
            // byte.
            data.WriteByte((byte)commandData.Length);   // write the length of the command

            // write the command in
            data.WriteByteArray(commandData);
            return Comm.Execute(data, true);
        }

        // Subcommand 23 takes a port selector byte (1 host port, 2 flash port, 4 ethernet port)
        // and then 1 to enable or 0 to disable.
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            var data = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);

            data.SubCommand = 23;       // write to the communication enable disable
            data.WriteByte(1);          // write the coldfire port
            if (enabled) data.WriteByte(1);
            else data.WriteByte(0);

            return Comm.Execute(data, true);
        }

        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            var data = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);

            data.SubCommand = 23;       // write to the communication enable disable
            data.WriteByte(2);          // write the coldfire flash port
            if (enabled) data.WriteByte(1);
            else data.WriteByte(0);

            return Comm.Execute(data, true);
        }

        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            var data = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);

            data.SubCommand = 23;       // write to the communication enable disable
            data.WriteByte(4);          // write the ethernet port
            if (enabled) data.WriteByte(1);
            else data.WriteByte(0);

            return Comm.Execute(data, true);
        }

        // The status word is sent as given, with no validation.
        public virtual int SetRFDriveStatus(ushort RFDriveStatus) 
        {
            var data = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);
            data.SubCommand = 25; // write to the RF Drive status
            data.WriteUShort(RFDriveStatus);

            return Comm.Execute(data, true);
        }

        #region Sweep Log

        /// <summary>
        /// Enabling or disabling that frequency log will continue to update the recording.
        /// This command is designed to allow the user to "freeze" the log to read the data
        /// without the log continuing to update.  The log will only freeze at the end of a
        /// sweep.  If this mode is set while a sweep is in progress, the log will continue
        /// to update until the sweep is completed.
        /// </summary>
        /// <param name="freeze">if true, freeze will only occur at the end of a
        /// sweep.  else, freezing as soon as possible:
        /// Freeze - Save off the current data at the time the setting is changed.
        /// Unfreeze - Resumes the normal log functionality,
        /// unless it is in single shot mode when this setting is changed.
        /// In that case frequency log will resume in single shot mode.</param>
        public virtual int SetSweepLogFreeze(bool freeze)
        {
            // Subcommand 27 takes a ushort operation selector followed by a 32-bit value: 0
            // freeze, 1 single shot, 2 reset index, 3 frequency change trigger. For the booleans,
            // 1 means on.
            var data = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);
            data.SubCommand = 27; // write to the Sweep Log
            data.WriteUShort(0); // Updated Frequency Log Freeze Mode
            if (freeze) data.WriteUInt(1);
            else data.WriteUInt(0);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Enabling single shot mode will cause the frequency log to freeze after the
        /// next sweep has been completed.  This command only affects the existing frequency log
        /// if single shot mode is enabled. If the unit is not in a sweep when the command
        /// is given, the frequency log will clear out, and single shot mode will be enabled,
        /// capturing the next completed sweep. If the unit is in a sweep when this command
        /// is given, the frequency log will not clear out, and the next completed sweep
        /// will be captured.
        /// </summary>
        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            var data = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);
            data.SubCommand = 27; // write to the Sweep Log
            data.WriteUShort(1); // Updated Frequency Log Single Shot Mode
            if (enabled) data.WriteUInt(1);
            else data.WriteUInt(0);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// This command resets the internal indexes and bookkeeping that the frequency log
        /// uses.  When this command is called the ISR to service the log data in the
        /// log RAM will start at the first sample and will operate independent of any code
        /// execution. This is used primarily when entering a sweep.
        /// </summary>
        public virtual int ResetSweepLog()
        {
            var data = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);
            data.SubCommand = 27; // write to the Sweep Log
            data.WriteUShort(2); // Reset Frequency Log Index
            // The reset carries no setting, but the zero keeps the 32-bit value field the
            // operation layout requires.
            data.WriteUInt(0);
            return Comm.Execute(data, true);
        }
        /// <summary>
        /// This command enables/disables triggering of the Sweep Log based on frequency change.
        /// </summary>
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            var data = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);
            data.SubCommand = 27; // write to the Sweep Log
            data.WriteUShort(3); // Updated Frequency Log Frequency Change Trigger Mode
            if (enabled) data.WriteUInt(1);
            else data.WriteUInt(0);
            return Comm.Execute(data, true);
        }

        #endregion Sweep Log

        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
        {
            var data = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);
            data.SubCommand = 29; // write to the CEX Phase Offset Calibration
            data.WriteUShort(destination);
            // The zero word between destination and offset is a fixed field; the offset must stay
            // in the third position.
            data.WriteUShort(0);
            data.WriteUShort(offset);
            return Comm.Execute(data, true);
        }

        public virtual int SetRFBiasDACCalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
        {
            var data = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);
            data.SubCommand = 30; // write to the RFBias1 and RFBias2 respectively

            data.WriteUShort(Destination);
            data.WriteUShort(MinFrequency);
            data.WriteUShort(MaxFrequency);

            return Comm.Execute(data, true);
        }
        // Unlike SetRFBiasDACCalValues, this method maps the destination itself. A destination of
        // 0 sends selector 2, and every other value sends 3. Both frequency words are always sent
        // whichever selector is chosen.
        public virtual int SetRFBiasDAC2CalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
        {
            var data = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);
            data.SubCommand = 30; // write to the RFBias1 and RFBias2 respectively

            if (Destination == 0) data.WriteUShort(2); // RFBias2 min frequency cal
            else data.WriteUShort(3); // RFBias2 max frequency cal

            data.WriteUShort(MinFrequency);
            data.WriteUShort(MaxFrequency);

            return Comm.Execute(data, true);
        }

        // The thermistor index follows the destination. The correction is signed, so negative
        // corrections are sent in two's complement.
        public virtual int SetThermistorResistanceCorrection(ushort Destination, ushort Thermistor, short ResistanceCorrection)
        {
            var data = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);
            data.SubCommand = 32; // SetThermistorResistanceCorrection

            data.WriteUShort(Destination);
            data.WriteUShort(Thermistor);
            data.WriteShort(ResistanceCorrection);

            return Comm.Execute(data, true);
        }
        public virtual int SetThermistorDeltaTemperature(ushort Destination, float ThermistorDeltaTemperature)
        {
            var data = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);
            data.SubCommand = 33; // SetThermistorDeltaTemperature

            data.WriteUShort(Destination);
            // Together these two lines multiply by 256. For example, 1.5 becomes 1.5 / 256 * 65536
            // = 384. Convert.ToInt32 rounds half to even (2.5 gives 2) and throws
            // OverflowException for values beyond the int range. That exception is not caught
            // here, so it reaches the caller before anything is sent.
            ThermistorDeltaTemperature /= (float)System.Math.Pow(2, 8);
            ThermistorDeltaTemperature *= (float)System.Math.Pow(2, 16);
            data.WriteInt(System.Convert.ToInt32(ThermistorDeltaTemperature));

            return Comm.Execute(data, true);
        }
        public virtual int SetDCVoltageOffset(ushort Destination, float voltageOffset)
        {
            byte[] arr;
            // Any conversion failure is turned into -1, and no command is sent.
            try
            {
                arr = VFP.Tools.ByteTools.FixedPointToByteArray(voltageOffset, 14, 2);
            }
            catch
            {
                return -1;
            }

            var data = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);
            data.SubCommand = 34; // SetDCVoltageOffset

            data.WriteUShort(Destination);
            // Only the first two bytes of the converted array are sent. The trailing zero ushort
            // that follows is a fixed field in the layout.
            data.WriteByte(arr[0]);
            data.WriteByte(arr[1]);
            data.WriteUShort(0);

            return Comm.Execute(data, true);
        }

        public virtual int SetDCCurrentOffset(ushort Destination, float currentOffset)
        {
            byte[] arr;
            try
            {
                arr = VFP.Tools.ByteTools.FixedPointToByteArray(currentOffset, 14, 2);
            }
            catch
            {
                return -1;
            }

            var data = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);
            data.SubCommand = 35; // SetDCCurrentOffset

            data.WriteUShort(Destination);
            data.WriteByte(arr[0]);
            data.WriteByte(arr[1]);
            data.WriteUShort(0);

            return Comm.Execute(data, true);
        }

        // Selection, register offset and value are sent as three ushorts in that order, unchecked.
        public virtual int SetDCSectionFPGARegister(ushort fpgaSelection,
                    ushort offset,
                    ushort value)
        {
            var data = new AECommLibrary.AEBusCmdData((byte)Commands.DEVELOPERCOMMANDS);

            // write sub-command
            data.SubCommand = 39;
            // write fpga selection to use
            data.WriteUShort(fpgaSelection);
            // write offset to write to
            data.WriteUShort(offset);
            // write data 
            data.WriteUShort(value);

            return Comm.Execute(data, true);
        }
    }
}
