using System;
using System.Collections.Generic;
using System.Linq;
using AECommLibrary;

namespace VFP.Devices
{
    internal partial class Device_7434726_A00 :
        AEDevice,
        Forms.Main.Input.IPowerOnOff,
        Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        Forms.Main.Input.IRegulationMode,
        Forms.Main.Input.IControlMode,
        Forms.Main.Input.ISetpoint,
        Forms.Main.Input.ISetpointDualLevelPulsing,
        Forms.Main.Readout.IExternalReadbackBias,
        Forms.Main.Info.IUnitInfo,
        Forms.Main.Info.IGeneratorReadings,
        Forms.Main.Info.IFenneRo,
        Forms.Main.Info.IProcessStatus,
        Forms.Main.Info.IFaultsWarnings,
        Forms.Main.IBasicViewDualPulsing,
        Forms.Main.IBasicViewStandard,
        Forms.Configuration.SerialPort.ISerialPort,
        Forms.Configuration.Network.INetwork,
        Forms.Configuration.Watchdog.IWatchdog,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        Forms.Configuration.Limits.IPowerLimits,
        Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        Forms.Configuration.RTC.IRealTimeClock,
        Forms.Configuration.Recipe.IRecipe,
        Forms.Configuration.IEditRecipeDualPulsing,
        Forms.Configuration.IEditRecipe,
        Forms.Configuration.PIN.IPINReadOnly,
        Forms.Configuration.PIN.IExtendedPINReadOnly,
        Forms.Configuration.ArcManagement.IArcConfiguration,
        Forms.Configuration.ArcManagement.IArcStatus,
        Forms.Configuration.CEX.ICexControl,
        Forms.Configuration.Pulsing.IPulsingMode,
        Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        Forms.Configuration.Pulsing.IPulsingParameters,
        Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        Forms.Configuration.Pulsing.ISlaveDualPulsing,
        Forms.Configuration.Pulsing.IPulsingOutput,
        Forms.Configuration.Pulsing.IPulsingRamp,
        Forms.Configuration.Pulsing.IPSyncInMultiplier,
        Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        Forms.Configuration.Pulsing.IPulsingCapabilities,
        Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState,
        Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        Forms.Configuration.Frequency.IFastIgnitionTuning,
        Forms.Configuration.Frequency.IFastIgnition,
        Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasic,
        Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        Forms.Configuration.Frequency.IIgnitionMode,
        Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyStep,
        Forms.Configuration.Frequency.IFrequencyStepGain,
        Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        Forms.Configuration.Frequency.IFrequencyTuningMode,
        Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        Forms.Configuration.Frequency.ISweepParametersGammaAvgMask,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        Forms.Configuration.UserCard.IUserCardLowScale,
        Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime,
        Forms.Configuration.General.ISetpointChangeMaskTime,
        Forms.Configuration.General.IUnlockedFaultLatchState,
        Forms.SmithChart.ISmithChart,
        Forms.Logging.ILogging,
        Forms.Monitor.IMonitor,
        Forms.Statistics.IStatisticsDisplay,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        Forms.FastDAQ.IFastDAQ,
        Forms.Technical.PIN.IPINEdit,
        Forms.Technical.PIN.IExtendedPINEdit,
        Forms.Technical.ControlLoop.ILoopOperation,
        Forms.Technical.ControlLoop.IDACSlider,
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        Forms.Technical.SPIBusADCData.IMainBoostADC,
        Forms.Technical.Measurement.IMeasurementData,
        Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        Forms.Technical.UserCard.IUserCardBase,
        Forms.Technical.UserCard.IInputLatchData,
        Forms.Technical.UserCard.IOutputLatchData,
        Forms.Technical.UserCard.IUserCardSetpointInput,
        Forms.Technical.UserCard.IUserCardDCBiasInput,
        Forms.Technical.UserCard.IForwardPowerDAC,
        Forms.Technical.UserCard.IReflectedPowerDAC,
        Forms.Technical.UserCard.IDeliveredPowerDAC,
        Forms.Technical.Thermistor.IColdplateWaterThermistor,
        Forms.Technical.Thermistor.IBoostIPEMThermistor,
        Forms.Technical.Thermistor.IHalfBridgeMasterSlave,
        Forms.Technical.Thermistor.IAuxControlThermistor,
        Forms.Technical.DMA.IRegisterEditorDualPulsing,
        Forms.Technical.DMA.IDCSectionFPGA,
        Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        Forms.Technical.Fan.IFanOperation4,
        Forms.Technical.Fan.IFanSpeed4SingleCommand,
        Forms.Technical.Fan.IFanAirFlow,
        Forms.Technical.LEDPanel.ILEDPanel,
        Forms.Technical.DCSection.IACLine3Phase,
        Forms.Technical.CEX.IPhaseOffsetCalibration,
        Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        Forms.Technical.DCFaultLog.IDCFaultLog,
        Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,
        Forms.EEPROM.IEEPROMDigitalSignature,
        Forms.EEPROM.IEEPROM,
        Forms.SweepLog.ISweepLog,
        Forms.ResetStatistics.IResetStatistics,
        Forms.DataLogging.IDataLogging,
        Forms.DataLogging.IInternalLogging,
        Forms.DataLogging.ILoggingEvent,
        Forms.DataLogging.ICommunicationLogging,
        Forms.AutoRun.IAutoRunDualPulsing,
        Forms.AutoRun.IAutoRun,
        Forms.EasyButton.IEasyButtonConfigFile,
        Forms.EasyButton.IEasyButton,
        Forms.ConfigFileEditor.IConfigFile
    {
        public virtual int GetArcSuppressionTime(out UInt16 time)
        {
            // The out value is zeroed first so that it is defined when the bus call fails. A
            // failure is reported through the nonzero status.
            time = 0;

            // Command 0xC7 reads arc settings. The single selector byte picks which setting comes
            // back, and this selector returns a 16-bit value.
            AEBusCmdData cmd = new AEBusCmdData(0xC7);
            cmd.WriteByte(3);

            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        public virtual int GetArcReflectedPowerDetectionMode(out UInt16 mode)
        {
            mode = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xC7);
            cmd.WriteByte(4);

            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        public virtual int GetArcExternalInputMode(out UInt16 mode)
        {
            mode = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xC7);
            cmd.WriteByte(5);

            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        public virtual int GetArcRFPowerLatchState(out UInt16 state)
        {
            state = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xC7);
            cmd.WriteByte(6);

            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            state = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        public virtual int GetArcOutputSignalControl(out UInt16 mode)
        {
            mode = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xC7);
            cmd.WriteByte(7);

            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        public virtual int GetArcInitialDelayTime(out UInt16 time)
        {
            time = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xC7);
            cmd.WriteByte(8);

            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        public virtual int GetArcSetpointDelayTime(out UInt16 time)
        {
            time = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xC7);
            cmd.WriteByte(9);

            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }
        public virtual int GetArcNumberOfAttempts(out UInt16 attempts)
        {
            attempts = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xC7);
            cmd.WriteByte(10);

            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            attempts = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }
        public virtual int GetArcReflectionCoefficientWindow(out UInt16 window)
        {
            window = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xC7);
            cmd.WriteByte(11);

            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            window = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }
        // Selector 12 is the only arc query here that returns a 32-bit value, since it holds a
        // running count.
        public virtual int GetCumulativeArcEvents(out UInt32 events)
        {
            events = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xC7);
            cmd.WriteByte(12);

            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return status;
        }

        public virtual int GetArcGammaDetectionMode(out UInt16 mode)
        {
            mode = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xC7);
            cmd.WriteByte(13);

            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        #region Device Configuration

        /// <summary>
        /// Get the IP address of the device read only
        /// </summary>
        /// <param name="address">The IP address of the device</param>
        /// <returns>Returns an integer indicating the success or failure of the command</returns>
        public virtual int GetIPAddress(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCC);

            cmd.WriteByte(0);

            // A fresh 4-byte array is always assigned before the call, so on failure the caller
            // gets zeros instead of its old array.
            address = new byte[4];

            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            // Only the first 4 bytes are used. Any further reply bytes are ignored.
            Array.Copy(cmd.ReceivedData, address, 4);

            return status;
        }

        /// <summary>
        /// Get the default gateway address read only
        /// </summary>
        /// <param name="address">The default gateway address</param>
        /// <returns>Returns an integer indicating the success or failure of the command</returns>
        public virtual int GetDefaultGateway(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCC);

            cmd.WriteByte(1);

            address = new byte[4];

            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            Array.Copy(cmd.ReceivedData, address, 4);

            return status;
        }

        /// <summary>
        /// Get the subnet mask of the device read only
        /// </summary>
        /// <param name="address">The subnet mask address</param>
        /// <returns>Returns an integer indicating the success or failure of the command</returns>
        public virtual int GetSubnetMask(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCC);

            cmd.WriteByte(2);

            address = new byte[4];

            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            Array.Copy(cmd.ReceivedData, address, 4);

            return status;
        }

        #endregion

        #region PHY Communication Status

        /// <summary>
        /// Get the MAC identifier of the device read only
        /// </summary>
        /// <param name="macID">Output MAC identifier</param>
        /// <returns>Returns an integer indicating the success or failure of the command</returns>
        public virtual int GetMACID(ref byte[] macID)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCC);

            cmd.WriteByte(3);

            // A MAC address is 6 bytes, unlike the 4-byte IPv4 addresses read above.
            macID = new byte[6];

            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            Array.Copy(cmd.ReceivedData, macID, 6);

            return status;
        }

        /// <summary>
        /// Read PHY status
        /// </summary>
        public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault,
                                        ref UInt16 linkSpeed, ref bool fullDuplex)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCC);

            cmd.WriteByte(4);

            // None of the ref flags is reset before this call, so when the command fails every one
            // of them keeps the caller's previous value.
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            // The whole PHY state comes back packed into a single byte. Bits 0 to 3 are failure
            // flags and bit 6 is duplex.
            byte statusByte = cmd.ReceivedData[0];

            readFail = ((statusByte & 0x1) == 0x1);
            autoNegotiateFail = ((statusByte & 0x2) == 0x2);
            linkDown = ((statusByte & 0x4) == 0x4);
            remoteFault = ((statusByte & 0x8) == 0x8);

            // Bits 4 and 5 hold the speed. 0x10 means 100 and 0x00 means 10. For the other
            // patterns linkSpeed keeps the caller's value.
            byte speed = (byte)(statusByte & 0x30);

            if (speed == 0x10) // 100 Mb/s
            {
                linkSpeed = 100;
            }
            else if (speed == 0) // 10 Mb/s
            {
                linkSpeed = 10;
            }

            fullDuplex = ((statusByte & 0x40) == 0x40);

            return status;
        }

        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCC);

            cmd.WriteByte(8);

            // This defaults to false, so a failed read reports DHCP as disabled.
            enabled = false;

            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

            return status;
        }

        #endregion

        #region Fault/Warning Descriptions

        /// <summary>
        /// Gets a description of a fault
        /// </summary>
        /// <param name="faultCode">The fault code to get the description for</param>
        /// <param name="faultDescription">ref The requested description string</param>
        /// <returns>Returns an integer indicating the success or failure of the command</returns>
        public virtual int GetFaultDescription(UInt16 faultCode, ref string faultDescription)
        {
            // Descriptions are cached per code, so each fault text is fetched over the bus only
            // once. A hit returns 0 and sends no command at all.
            if (faultDescriptions.Keys.Contains(faultCode))
            {
                faultDescription = faultDescriptions[faultCode];
                return 0;
            }

            AEBusCmdData cmd = new AEBusCmdData(0xCC);

            // Subcommand 92 takes a second byte that chooses the table: 1 for faults, 2 for
            // warnings. The 16-bit code follows it.
            cmd.WriteByte(92);
            cmd.WriteByte(1); // Faults subcommand
            cmd.WriteUShort(faultCode);

            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            // The reply is the raw text with no length prefix. It is decoded with the machine's
            // ANSI code page, using exactly ReceivedDataLength bytes.
            faultDescription = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);

            faultDescription = faultDescription.Trim();

            // Only successful reads are cached. A failed read is retried on the next call, and the
            // stored text is already trimmed.
            faultDescriptions[faultCode] = faultDescription;

            return status;
        }

        /// <summary>
        /// Gets a description of a warning
        /// </summary>
        /// <param name="warningCode">The warning code to get the description for</param>
        /// <param name="warningDescription">ref The requested description string</param>
        /// <returns>Returns an integer indicating the success or failure of the command</returns>
        public virtual int GetWarningDescription(UInt16 warningCode, ref string warningDescription)
        {
            // This is the same per-code caching as for faults, kept in a separate dictionary
            // because fault and warning codes are independent numbers.
            if (warningDescriptions.Keys.Contains(warningCode))
            {
                warningDescription = warningDescriptions[warningCode];
                return 0;
            }

            AEBusCmdData cmd = new AEBusCmdData(0xCC);

            cmd.WriteByte(92);
            cmd.WriteByte(2); // Warnings subcommand
            cmd.WriteUShort(warningCode);

            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            warningDescription = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);

            warningDescription = warningDescription.Trim();

            warningDescriptions[warningCode] = warningDescription;

            return status;
        }

        #endregion
        #region DNS Configuration
        /// <summary>
        /// Gets the domain name configured on the instrument
        /// </summary>
        /// <param name="domainName">The configured Domain Name</param>
        /// <returns>Returns an integer indicating the success or failure of the command</returns>
        public virtual int GetDomainName(ref string domainName)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCC);
            cmd.WriteByte(200);

            int status = Comm.Execute(cmd, true);

            if (status != 0)
            {
                return status;
            }

            // On failure domainName keeps the caller's value, because it is not cleared
            // beforehand.
            domainName = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);

            domainName = domainName.Trim();

            return status;
        }

        /// <summary>
        /// Gets the IP Address of the DNS Server
        /// </summary>
        /// <param name="address">The address of the DNS Server</param>
        /// <returns>Returns an integer indicating the success or failure of the command</returns>
        public virtual int GetDNSIPAddress(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCC);
            cmd.WriteByte(202);

            address = new byte[4];
            int status = Comm.Execute(cmd, true);

            if (status != 0)
            {
                return status;
            }

            Array.Copy(cmd.ReceivedData, address, 4);

            return status;
        }

        /// <summary>
        /// Gets the DHCP/DNS interaction setting configured on the instrument
        /// </summary>
        /// <param name="dnsConfig">Bits 0 and 1 identify the setting of the interaction between DHCP and DNS</param>
        /// <returns>Returns an integer indicating the success or failure of the command</returns>
        public virtual int GetDNSConfiguration(ref UInt16 dnsConfig)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCC);
            cmd.WriteByte(203);

            int status = Comm.Execute(cmd, true);

            if (status != 0)
            {
                return status;
            }

            // Only bits 0 and 1 carry the DHCP/DNS interaction setting. The other bits are passed
            // through unmasked.
            dnsConfig = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        #endregion

        #region Performance Monitor

        /// <summary>
        /// Retrieves the performance monitor statistics.
        /// </summary>
        /// <param name="statistics">Output array containing the performance monitor statistics</param>
        /// <returns>Returns an integer indicating the success or failure of the command</returns>
        public virtual int GetPerformanceMonitorStatistics(ref UInt32[] statistics)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);

            cmd.SubCommand = 4;

            // Parameter 1 is sent with subcommand 4. The reply's length decides how many
            // statistics come back.
            cmd.WriteUShort(1);

            int status = Comm.Execute(cmd, true);

            if (status != 0)
            {
                return status;
            }

            // The reply holds one UInt32 for every 4 bytes. A 40-byte reply needs 10 slots, and a
            // smaller array is replaced before the copy loop.
            if (statistics.Length < cmd.ReceivedDataLength / 4)
            {
                // This allocates ReceivedDataLength elements, which is four times as many as the
                // loop fills, so the entries past ReceivedDataLength / 4 stay zero.
                statistics = new UInt32[cmd.ReceivedDataLength];
            }

            // The loop steps i by 4 bytes, and i / 4 gives the slot index. If the length is not a
            // multiple of 4, the last step reads past the data that was received.
            for (int i = 0; i < cmd.ReceivedDataLength; i += 4)
            {
                statistics[i / 4] = BitConverter.ToUInt32(cmd.ReceivedData, i);
            }

            return status;
        }

        #endregion
        #region Debug Memory Reads

        public virtual int GetMemoryAddressValue(UInt16 state, UInt32 address, UInt16 offset, ref UInt16 value)
        {
            // Unlike the other readers, this returns only the first 16-bit word at the given
            // location.
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 5;

            cmd.WriteUShort(state);

            // The request layout is fixed at 14 bytes: state (2), an extension that is always zero
            // (4), address (4), offset (2) and zero padding (2). The device reads fields by
            // position, so the order of these writes must not change.
            cmd.WriteUInt(0); // state extension

            cmd.WriteUInt(address);

            cmd.WriteUShort(offset);

            // This padding brings the request to a 4-byte multiple.
            cmd.WriteUShort(0); // alignment

            int status = Comm.Execute(cmd, true);

            if (status != 0)
            {
                return status;
            }

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        #endregion

        #region Fan

        /// <summary>
        /// Gets the fan air flow
        /// </summary>
        /// <param name="airFlow">The fan speed (flow) in percent read by the tach</param>
        /// <returns>Returns an integer indicating the success or failure of the command</returns>
        public virtual int GetAirFlow(ref float airFlow)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 8;

            cmd.WriteUShort(0);

            int status = Comm.Execute(cmd, true);

            if (status != 0)
            {
                return status;
            }

            // The tach reading comes back as a whole-number UInt16 and is widened to float, so it
            // never has a fractional part.
            airFlow = (float)BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        #endregion
        #region AC Line

        public virtual int GetACLineVoltages(ref UInt16 phase1, ref UInt16 phase2, ref UInt16 phase3)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);

            cmd.SubCommand = 9;

            cmd.WriteUShort(0);

            int status = Comm.Execute(cmd, true);

            if (status != 0)
            {
                return status;
            }

            // The reply holds three consecutive UInt16 values, one for each phase, at byte offsets
            // 0, 2 and 4.
            phase1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            phase2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            phase3 = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return status;
        }

        #endregion

        #region User Card User Readback Calibration
        #region User Card Setpoint Input

        /// <summary>
        /// Gets the gain & offset of the user card setpoint for the specified source
        /// </summary>
        /// <param name="source">The setpoint source</param>
        /// <param name="gain">The gain output parameter</param>
        /// <param name="offset">The offset output parameter</param>
        /// <returns>Returns an integer indicating the success or failure of the command</returns>
        public virtual int GetUserCardSetpointInputGainOffset(UInt16 source, ref Int16 gain, ref Int16 offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);

            cmd.SubCommand = 12;

            cmd.WriteUShort(source);

            int status = Comm.Execute(cmd, true);

            if (status != 0)
            {
                return status;
            }

            // Gain and offset are signed 16-bit values at bytes 0 and 2. The same layout is used
            // by subcommands 12 to 15 and 17, which differ only in the subcommand number.
            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return status;
        }

        #endregion

        #region User Card Output Calibration

        #region Forward Power Measurement

        /// <summary>
        /// Gets the gain & offset of the user card forward power for the specified source
        /// </summary>
        /// <param name="source">The forward power source</param>
        /// <param name="gain">The gain output parameter</param>
        /// <param name="offset">The offset output parameter</param>
        /// <returns>Returns an integer indicating the success or failure of the command</returns>
        public virtual int GetUserCardForwardPowerGainOffset(UInt16 source, ref Int16 gain, ref Int16 offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);

            cmd.SubCommand = 13;

            cmd.WriteUShort(source);

            int status = Comm.Execute(cmd, true);

            if (status != 0)
            {
                return status;
            }

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return status;
        }



        #endregion

        #region Reflected Power Measurement

        /// <summary>
        /// Gets the gain & offset of the user card reflected power for the specified source
        /// </summary>
        /// <param name="source">The reflected power source</param>
        /// <param name="gain">The gain output parameter</param>
        /// <param name="offset">The offset output parameter</param>
        /// <returns>Returns an integer indicating the success or failure of the command</returns>
        public virtual int GetUserCardReflectedPowerGainOffset(UInt16 source, ref Int16 gain, ref Int16 offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);

            cmd.SubCommand = 14;

            cmd.WriteUShort(source);

            int status = Comm.Execute(cmd, true);

            if (status != 0)
            {
                return status;
            }

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return status;
        }

        #endregion
        #region Delivered Power Measurement

        /// <summary>
        /// Gets the gain & offset of the user card delivered power for the specified source
        /// </summary>
        /// <param name="source">The delivered power source</param>
        /// <param name="gain">The gain output parameter</param>
        /// <param name="offset">The offset output parameter</param>
        /// <returns>Returns an integer indicating the success or failure of the command</returns>
        public virtual int GetUserCardDeliveredPowerGainOffset(UInt16 source, ref Int16 gain, ref Int16 offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);

            cmd.SubCommand = 15;

            cmd.WriteUShort(source);

            int status = Comm.Execute(cmd, true);

            if (status != 0)
            {
                return status;
            }

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return status;
        }

        #endregion

        #endregion

        #region User Card Input Bias Calibration

        /// <summary>
        /// Gets the user card bias gain & offset for the specified source
        /// </summary>
        /// <param name="source">The bias source</param>
        /// <param name="gain">The gain output parameter</param>
        /// <param name="offset">The offset output parameter</param>
        /// <returns>Returns an integer indicating the success or failure of the command</returns>
        public virtual int GetUserCardDCBiasInputGainOffset(UInt16 source, ref Int16 gain, ref Int16 offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);

            cmd.SubCommand = 17;

            cmd.WriteUShort(source);

            int status = Comm.Execute(cmd, true);

            if (status != 0)
            {
                return status;
            }

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return status;
        }

        #endregion

        #endregion
        #region Logging

        /// <summary>
        /// Gets the logging enable state
        /// </summary>
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);

            cmd.SubCommand = 21;

            // The first byte picks the log, where 0 is internal and 1 is communication. The second
            // byte picks the query, where 0 reads the enable state.
            cmd.WriteByte(0);
            cmd.WriteByte(0);

            int status = Comm.Execute(cmd, true);

            if (status != 0)
            {
                return status;
            }

            // Any nonzero first byte reads as true.
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

            return status;
        }

        /// <summary>
        /// Gets the logging enable state
        /// </summary>
        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);

            cmd.SubCommand = 21;

            cmd.WriteByte(1);
            cmd.WriteByte(0);

            int status = Comm.Execute(cmd, true);

            if (status != 0)
            {
                return status;
            }

            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

            return status;
        }


        /// <summary>
        /// Gets the memory allocation mode
        /// </summary>
        /// <param name="mode">Output memory allocation mode</param>
        /// <returns>Returns an integer indicating the success or failure of the command</returns>
        public virtual int GetInternalLoggingMemoryMode(ref UInt32 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);

            cmd.SubCommand = 21;

            cmd.WriteByte(0); // Internal logging
            cmd.WriteByte(3); // Get memory mode

            int status = Comm.Execute(cmd, true);

            if (status != 0)
            {
                return status;
            }

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return status;
        }

        /// <summary>
        /// Gets the memory allocation mode
        /// </summary>
        /// <param name="mode">Output memory allocation mode</param>
        /// <returns>Returns an integer indicating the success or failure of the command</returns>
        public virtual int GetCommunicationLoggingMemoryMode(ref UInt32 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);

            cmd.SubCommand = 21;

            cmd.WriteByte(1); // Communication logging
            cmd.WriteByte(3); // Get memory mode

            int status = Comm.Execute(cmd, true);

            if (status != 0)
            {
                return status;
            }

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return status;
        }

        /// <summary>
        /// Gets the memory buffer mode
        /// </summary>
        /// <param name="mode">Output memory buffer mode</param>
        /// <returns>Returns an integer indicating the success or failure of the command</returns>
        public virtual int GetInternalLoggingMemoryBufferMode(ref UInt32 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);

            cmd.SubCommand = 21;

            cmd.WriteByte(0); // Internal logging
            cmd.WriteByte(4); // Get buffer mode

            int status = Comm.Execute(cmd, true);

            if (status != 0)
            {
                return status;
            }

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return status;
        }

        /// <summary>
        /// Gets the memory buffer mode
        /// </summary>
        /// <param name="mode">Output memory buffer mode</param>
        /// <returns>Returns an integer indicating the success or failure of the command</returns>
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref UInt32 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);

            cmd.SubCommand = 21;

            cmd.WriteByte(1); // Communication logging
            cmd.WriteByte(4); // Get buffer mode

            int status = Comm.Execute(cmd, true);

            if (status != 0)
            {
                return status;
            }

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return status;
        }

        /// <summary>
        /// Gets the process status bits to log
        /// </summary>
        /// <param name="mask">Output mask</param>
        /// <returns>Returns an integer indicating the success or failure of the command</returns>
        public virtual int GetInternalLoggingProcessStatusMask(ref UInt32 mask)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);

            cmd.SubCommand = 21;

            cmd.WriteByte(0); // Internal logging
            cmd.WriteByte(5); // Get process stats logging mask

            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            mask = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return status;
        }

        /// <summary>
        /// Gets the list of events specified for logging
        /// </summary>
        /// <param name="eventList">The list of event numbers</param>
        /// <returns>Returns an integer indicating the success or failure of the command</returns>
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);

            cmd.SubCommand = 22;

            // Action 0 lists the configured events, so the event-number field is unused and sent
            // as 0.
            cmd.WriteUShort(0); // action type
            cmd.WriteUShort(0); // event to perform action on

            int status = Comm.Execute(cmd, true);

            if (status != 0)
            {
                return status;
            }

            // The caller's list is cleared only after a successful exchange, so on a bus error it
            // keeps whatever it held before.
            eventList.Clear();

            ushort listCnt = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            // The first two bytes hold the entry count and each event number that follows is one
            // byte, so a count of 3 reads bytes 2, 3 and 4. The loop trusts that count and does
            // not check it against ReceivedDataLength.
            for (int i = 2; i < (listCnt + 2); i++)
            {
                eventList.Add(cmd.ReceivedData[i]);
            }

            return status;
        }

        /// <summary>
        /// Gets the event configuration for an event specified by event number
        /// </summary>
        /// <returns>Returns an integer indicating the success or failure of the command</returns>
        public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber,
                                                        ref bool enabled,
                                                        ref byte polarity,
                                                        ref byte timeBase,
                                                        ref byte preTriggerEvents,
                                                        ref byte postTriggerEvents,
                                                        ref byte rfLoggingMode,
                                                        ref List<Tuple<byte, byte[]>> commands)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);

            cmd.SubCommand = 22;

            // Action 1 reads the configuration of the one event given in the next field.
            cmd.WriteUShort(1); // action type
            cmd.WriteUShort(eventNumber); // event to perform action on

            int status = Comm.Execute(cmd, true);

            if (status != 0)
            {
                return status;
            }

            // Byte 0 of the reply is skipped here. Parsing starts at byte 1, and bytes 1 to 7 are
            // single fields in a fixed order.
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 1);
            polarity = cmd.ReceivedData[2];
            timeBase = cmd.ReceivedData[3];
            preTriggerEvents = cmd.ReceivedData[4];
            postTriggerEvents = cmd.ReceivedData[5];
            rfLoggingMode = cmd.ReceivedData[6];
            byte cmdCnt = cmd.ReceivedData[7];

            // This clear also happens only after success. A failed read leaves the caller's
            // command list untouched.
            commands.Clear();

            // The variable part starts at byte 8. Each command is a type byte, a length byte, then
            // that many data bytes, so a command with length 3 moves the pointer on by 5.
            int dataPtr = 8;

            for (int i = 0; i < cmdCnt; i++)
            {
                byte type = cmd.ReceivedData[dataPtr];
                dataPtr++;
                byte dataLng = cmd.ReceivedData[dataPtr];
                dataPtr++;
                byte[] data = new byte[dataLng];

                // A zero-length command still gets an empty array, so every entry in the list has
                // a non-null data array.
                if (dataLng > 0)
                {
                    Array.Copy(cmd.ReceivedData, dataPtr, data, 0, dataLng);
                    dataPtr += dataLng;
                }
                commands.Add(new Tuple<byte, byte[]>(type, data));
            }

            return status;
        }

        #endregion
        #region Communication Interface

        /// <summary>
        /// Gets the enabled state of the Coldfire host port
        /// </summary>
        /// <param name="enabled">Output enabled state of the host port</param>
        /// <returns>Returns an integer indicating the success or failure of the command</returns>
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);

            cmd.SubCommand = 23;

            // The port selector values go 1, 2, 4, like bit positions, rather than a running
            // index.
            cmd.WriteUShort(1); // Coldfire Host Port

            int status = Comm.Execute(cmd, true);

            if (status != 0)
            {
                return status;
            }

            // Only an exact value of 1 counts as enabled. Any other reply value, including 2,
            // reads as disabled.
            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0) == 1;

            return status;
        }

        /// <summary>
        /// Gets the enabled state of the Coldfire flash port
        /// </summary>
        /// <param name="enabled">Output enabled state of the flash port</param>
        /// <returns>Returns an integer indicating the success or failure of the command</returns>
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);

            cmd.SubCommand = 23;

            cmd.WriteUShort(2); // Coldfire Flash Port

            int status = Comm.Execute(cmd, true);

            if (status != 0)
            {
                return status;
            }

            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0) == 1;

            return status;
        }

        /// <summary>
        /// Gets the enabled state of the Ethernet port
        /// </summary>
        /// <param name="enabled">Output enabled state of the Ethernet port</param>
        /// <returns>Returns an integer indicating the success or failure of the command</returns>
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);

            cmd.SubCommand = 23;

            cmd.WriteUShort(4); // Ethernet Port

            int status = Comm.Execute(cmd, true);

            if (status != 0)
            {
                return status;
            }

            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0) == 1;

            return status;
        }

        #endregion
    }
}
