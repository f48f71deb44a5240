using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using AECommLibrary;
using VFP.Forms;
using VFP.Forms.Technical;
using System.Diagnostics;

namespace VFP.Devices
{
    /// <summary>
    /// Command translations for family 7434725 A00 (EIG-DUAL)
    /// </summary>
    partial class Device_7434725_A00 : AEDevice,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.IBasicViewDualPulsing,
        VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencySkip,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IContinuousSweep,
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulseModulation,
        VFP.Forms.Configuration.Pulsing.IPulseBoost,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.UserCard.IUserCardConfiguration,
        VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.SyncTech.ISyncTech,
        VFP.Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PIN.IExtendedPINEdit,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanSmokeDetector2,
        VFP.Forms.Technical.Fan.IFanAirFlow,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IACLine3Phase,
        VFP.Forms.Technical.DCSection.IDCRailVoltage,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.ControlLoop.ILoopOperation,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
        VFP.Forms.Technical.SPIBusADCData.IUserCardADC,
        VFP.Forms.Technical.SPIBusADCData.IBuckADC,
        VFP.Forms.Technical.SPIBusADCData.IBuckADC25,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
        VFP.Forms.Technical.Thermistor.IBoostThermistor,
        VFP.Forms.Technical.Thermistor.IBuckThermistor,
        VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,
        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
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
        VFP.Forms.ConfigFileEditor.IConfigFile,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLoggingWithStatus,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.DataLogging.ICustomerInternalDataLogging,
        VFP.Forms.SweepLog.ISweepLogWithPSync,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.TuningLog.ITuningLogDualPulsing,
        VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
        VFP.Forms.AutoRun.IAutoRunDualPulsing,
        VFP.Forms.AutoRun.IAutoRun,
        VFP.Forms.EasyButton.IEasyButtonConfigFile,
        VFP.Forms.EasyButton.IEasyButton
    {
        #region Network

        /// <summary>
        /// Gets the IPAddress of the device
        /// </summary>
        /// <param name="address">Array of 4 bytes containing the IP Address of the device</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetIPAddress(ref byte[] address)
        {
            AEBusCmdData cmdExtendedNetworkConfig = new AEBusCmdData((byte)VFP.Commands.CommandList.ExtendedNetworkConfigWithArgs);
            cmdExtendedNetworkConfig.WriteByte((byte)0);

            // The array is replaced before the exchange, so on a communication error the caller
            // gets four zero bytes, not its old array.
            address = new byte[4];

            int ret = Comm.Execute(cmdExtendedNetworkConfig, true);
            if (ret != 0)
                return ret;

            Array.Copy(cmdExtendedNetworkConfig.ReceivedData, address, 4);

            return ret;
        }

        /// <summary>
        /// Gets the configured default gateway
        /// </summary>
        /// <param name="address">Array of 4 bytes containing the address of the gateway</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetDefaultGateway(ref byte[] address)
        {
            AEBusCmdData cmdExtendedNetworkConfig = new AEBusCmdData((byte)VFP.Commands.CommandList.ExtendedNetworkConfigWithArgs);
            cmdExtendedNetworkConfig.WriteByte((byte)1);

            address = new byte[4];

            int ret = Comm.Execute(cmdExtendedNetworkConfig, true);
            if (ret != 0)
                return ret;

            Array.Copy(cmdExtendedNetworkConfig.ReceivedData, address, 4);

            return ret;
        }

        /// <summary>
        /// Gets the configured subnet mask
        /// </summary>
        /// <param name="address">Array of 4 bytes containing the address of the subnet mask</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetSubnetMask(ref byte[] address)
        {
            AEBusCmdData cmdExtendedNetworkConfig = new AEBusCmdData((byte)VFP.Commands.CommandList.ExtendedNetworkConfigWithArgs);
            cmdExtendedNetworkConfig.WriteByte((byte)2);

            address = new byte[4];

            int ret = Comm.Execute(cmdExtendedNetworkConfig, true);
            if (ret != 0)
                return ret;

            Array.Copy(cmdExtendedNetworkConfig.ReceivedData, address, 4);

            return ret;
        }

        /// <summary>
        /// Gets the MAC ID of this device
        /// </summary>
        /// <param name="macID">Array of 6 bytes containing the unique MAC ID of this device</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetMACID(ref byte[] macID)
        {
            AEBusCmdData cmdExtendedNetworkConfig = new AEBusCmdData((byte)VFP.Commands.CommandList.ExtendedNetworkConfigWithArgs);
            cmdExtendedNetworkConfig.WriteByte((byte)3);

            // The MAC array is six bytes rather than four, and it is allocated before the
            // exchange, so a failed read leaves it all zeros.
            macID = new byte[6];

            int ret = Comm.Execute(cmdExtendedNetworkConfig, true);
            if (ret != 0)
                return ret;

            Array.Copy(cmdExtendedNetworkConfig.ReceivedData, macID, 6);

            return ret;
        }

        /// <summary>
        /// Gets the Ethernet PHY status
        /// </summary>
        /// <param name="readFail">True if there has been a failure on the generator reading the interface regs; false otherwise</param>
        /// <param name="autoNegotiateFail">True if the auto-negotiation between VFP interface and other endpoint has failed; false otherwise</param>
        /// <param name="linkDown">True if the link between VFP and other endpoint is down; false otherwise</param>
        /// <param name="remoteFault">True if a far-end device has failed to receive signals from this generator; false otherwise</param>
        /// <param name="linkSpeed">Speed of the link (10 or 100 mbps)</param>
        /// <param name="fullDuplex">True if full duplex; false otherwise</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
        {
            AEBusCmdData cmdExtendedNetworkConfig = new AEBusCmdData((byte)VFP.Commands.CommandList.ExtendedNetworkConfigWithArgs);
            // Read PHY status register
            cmdExtendedNetworkConfig.WriteByte((byte)4);
            int ret = Comm.Execute(cmdExtendedNetworkConfig, true);
            if (ret != 0)
                return ret;

            // Bits 0 to 3 are independent failure flags. Bits 4 and 5 hold the speed code, and bit
            // 6 is duplex.
            byte phyStatus = cmdExtendedNetworkConfig.ReceivedData[0];
            readFail = ((phyStatus & 0x1) == 0x1);
            autoNegotiateFail = ((phyStatus & 0x2) == 0x2);
            linkDown = ((phyStatus & 0x4) == 0x4);
            remoteFault = ((phyStatus & 0x8) == 0x8);

            // Only the speed codes 0x00 and 0x10 are mapped. For 0x20 or 0x30, linkSpeed keeps
            // whatever value the caller passed in.
            byte speed = (byte)(phyStatus & 0x30);
            if (speed == 0x10)
                linkSpeed = 100;
            else if (speed == 0x00)
                linkSpeed = 10;

            fullDuplex = ((phyStatus & 0x40) == 0x40);

            return ret;
        }

        /// <summary>
        /// Gets whether DHCP is enabled or not
        /// </summary>
        /// <param name="enabled">True if DHCP enabled; false otherwise</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            AEBusCmdData cmdExtendedNetworkConfig = new AEBusCmdData((byte)VFP.Commands.CommandList.ExtendedNetworkConfigWithArgs);
            cmdExtendedNetworkConfig.WriteByte((byte)8);
            // The flag is cleared before the exchange, so a failed read returns false. The network
            // address getters follow a similar rule and return a zeroed array on failure.
            enabled = false;

            int ret = Comm.Execute(cmdExtendedNetworkConfig, true);
            if (ret != 0)
                return ret;

            // Only the first reply byte is used. Any nonzero value means enabled.
            enabled = BitConverter.ToBoolean(cmdExtendedNetworkConfig.ReceivedData, 0);

            return ret;
        }

        #endregion Network

        #region Fault Codes

        /// <summary>
        /// Gets the description of a fault code
        /// </summary>
        /// <param name="faultCode">The numeric fault code</param>
        /// <param name="faultDescription">The description of the fault code</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            // If the fault description has been saved already, grab it, otherwise, go to the generator
            if (faultDescriptions.Keys.Contains(faultCode))
            {
                faultDescription = faultDescriptions[faultCode];
                return 0;
            }

            AEBusCmdData cmdGetFaultWarningDescription = new AEBusCmdData((byte)VFP.Commands.CommandList.ExtendedNetworkConfigWithArgs);
            // Selector 92 is shared with warnings. Only the second byte, 1 here and 2 for
            // warnings, tells them apart, so fault and warning codes each have their own cache.
            cmdGetFaultWarningDescription.WriteByte((byte)92); // Fault/warning description
            cmdGetFaultWarningDescription.WriteByte((byte)1); // Get fault description
            cmdGetFaultWarningDescription.WriteUShort((ushort)faultCode);

            int ret = Comm.Execute(cmdGetFaultWarningDescription, true);
            if (ret != 0)
                return ret;

            // The text is decoded with the machine's default ANSI code page over the reply length,
            // and then surrounding whitespace is trimmed. The trimmed text is what gets cached.
            faultDescription = Encoding.Default.GetString(cmdGetFaultWarningDescription.ReceivedData, 0, cmdGetFaultWarningDescription.ReceivedDataLength).Trim();
            faultDescriptions[faultCode] = faultDescription;
            
            return ret;
        }

        /// <summary>
        /// Gets the description of a warning code
        /// </summary>
        /// <param name="warningCode">The numeric warning code</param>
        /// <param name="warningDescription">The description of the warning code</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            // If the warning description has been saved already, grab it, otherwise, go to the generator
            if (warningDescriptions.Keys.Contains(warningCode))
            {
                warningDescription = warningDescriptions[warningCode];
                return 0;
            }

            AEBusCmdData cmdGetFaultWarningDescription = new AEBusCmdData((byte)VFP.Commands.CommandList.ExtendedNetworkConfigWithArgs);
            cmdGetFaultWarningDescription.WriteByte((byte)92); // Fault/warning description
            cmdGetFaultWarningDescription.WriteByte((byte)2); // Get warning description
            cmdGetFaultWarningDescription.WriteUShort((ushort)warningCode);

            int ret = Comm.Execute(cmdGetFaultWarningDescription, true);
            if (ret != 0)
                return ret;

            // Same decoding as for fault text: default code page, then trimmed, then cached.
            warningDescription = Encoding.Default.GetString(cmdGetFaultWarningDescription.ReceivedData, 0, cmdGetFaultWarningDescription.ReceivedDataLength).Trim();
            warningDescriptions[warningCode] = warningDescription;
            
            return ret;
        }

        #endregion Fault Codes

        #region Web

        /// <summary>
        /// Gets the domain name of the device
        /// </summary>
        /// <param name="domainName">Domain name of the device</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetDomainName(ref string domainName)
        {
            AEBusCmdData cmdExtendedNetworkConfig = new AEBusCmdData((byte)VFP.Commands.CommandList.ExtendedNetworkConfigWithArgs);

            // Domain Name
            cmdExtendedNetworkConfig.WriteByte((byte)200);

            int ret = Comm.Execute(cmdExtendedNetworkConfig, true);

            if (ret != 0)
                return ret;

            // The domain name is decoded with the default code page over the reply length and
            // trimmed. It is not cached, unlike the fault and warning texts.
            domainName = Encoding.Default.GetString(cmdExtendedNetworkConfig.ReceivedData, 0, cmdExtendedNetworkConfig.ReceivedDataLength).Trim();

            return ret;
        }

        #endregion Web

        #region DNS

        /// <summary>
        /// Gets the DNS IP address of the device
        /// </summary>
        /// <param name="address">A 4 element array of bytes containing the IP address of the DNS server</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetDNSIPAddress(ref byte[] address)
        {
            AEBusCmdData cmdExtendedNetworkConfig = new AEBusCmdData((byte)VFP.Commands.CommandList.ExtendedNetworkConfigWithArgs);
            cmdExtendedNetworkConfig.WriteByte((byte)202);

            address = new byte[4];

            int ret = Comm.Execute(cmdExtendedNetworkConfig, true);
            if (ret != 0)
                return ret;

            Array.Copy(cmdExtendedNetworkConfig.ReceivedData, address, 4);

            return ret;
        }

        /// <summary>
        /// Gets the DNS configuration of the device
        /// </summary>
        /// <param name="dnsConfig">DNS configuration (BIT 0 = DNS, BIT 1 = DDNS)</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetDNSConfiguration(ref ushort dnsConfig)
        {
            AEBusCmdData cmdExtendedNetworkConfig = new AEBusCmdData((byte)VFP.Commands.CommandList.ExtendedNetworkConfigWithArgs);
            cmdExtendedNetworkConfig.WriteByte((byte)203);

            int ret = Comm.Execute(cmdExtendedNetworkConfig, true);
            if (ret != 0)
                return ret;

            // This is a bit field: bit 0 is DNS and bit 1 is DDNS, so a value of 3 means both are
            // enabled.
            dnsConfig = BitConverter.ToUInt16(cmdExtendedNetworkConfig.ReceivedData, 0);

            return ret;
        }

        #endregion DNS

        #region Tuning Logging

        /// <summary>
        /// Gets the Tuning Log contents
        /// </summary>
        /// <param name="entries">List of TuningLogEntries. This list will be cleared at the beginning of the call.</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetTuningLogContents(ref List<VFP.Forms.TuningLog.TuningLogEntry> entries)
        {
            // The list is emptied before any bus traffic, so on a communication error the caller
            // gets back only the entries decoded before the failing block, not its previous
            // contents.
            entries.Clear();

            ushort blockNum = 0;
            for (blockNum = 0; blockNum < 64; blockNum++) // 64 blocks
            {
                AEBusCmdData cmdExtendedNetworkConfig = new AEBusCmdData((byte)VFP.Commands.CommandList.AEConfigurationTestSetupWithArgs);

                // Read out DAQ tuning log
                cmdExtendedNetworkConfig.SubCommand = (byte)1;
                // Each request carries one block number and the reply is read as 128 bytes, i.e. 8
                // entries of 16 bytes, so 64 blocks give at most 512 entries. Changing the loop
                // bound or the stride without changing both breaks the entry decoding.
                cmdExtendedNetworkConfig.WriteUShort((ushort)blockNum);

                int ret = Comm.Execute(cmdExtendedNetworkConfig, true);

                if (ret != 0)
                    return ret;

                // 16 bytes per entry
                for (int offset = 0; offset < 128; offset += 16)
                {
                    uint trfPhase = BitConverter.ToUInt32(cmdExtendedNetworkConfig.ReceivedData, offset);
                    uint raw = BitConverter.ToUInt32(cmdExtendedNetworkConfig.ReceivedData, offset + 4);

                    // Check for empty entry
                    if (trfPhase == 0 && raw == 0)
                    {
                        // We've hit an empty entry, there are no more
                        return ret;
                    }

                    // The signed 32-bit values are scaled down by 100, so a raw 1234 becomes 12.34
                    // and a raw -250 becomes -2.5.
                    float dcg = ((float)BitConverter.ToInt32(cmdExtendedNetworkConfig.ReceivedData, offset + 8)) / 100;
                    float stepSize = ((float)BitConverter.ToInt32(cmdExtendedNetworkConfig.ReceivedData, offset + 12)) / 100;

                    // Add item to List
                    entries.Add(new VFP.Forms.TuningLog.TuningLogEntry(trfPhase, raw, dcg, stepSize));
                }
            }

            // Reached only when all 64 blocks were full with no empty entry, so the list then
            // holds 512 entries.
            return (0);
        }

        /// <summary>
        /// Gets the Tuning Log contents for a specific state
        /// </summary>
        /// <param name="entries">List of TuningLogEntries. This list will be cleared at the beginning of the call.</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetTuningLogContents(ushort state, ref List<VFP.Forms.TuningLog.TuningLogEntry> entries)
        {
            // The list is emptied first, so a failing block leaves only the entries read so far
            // for this state.
            entries.Clear();

            ushort blockNum = 0;
            // 64 blocks for the requested state
            for (blockNum = 0; blockNum < 64; blockNum++) 
            {
                AEBusCmdData cmdExtendedNetworkConfig = new AEBusCmdData((byte)VFP.Commands.CommandList.AEConfigurationTestSetupWithArgs);

                // Read out DAQ tuning log
                cmdExtendedNetworkConfig.SubCommand = (byte)1;
                cmdExtendedNetworkConfig.WriteUShort((ushort)blockNum);
                // Unlike the stateless overload, the state follows the block number in the
                // request, so the order of these two writes matters to the device.
                cmdExtendedNetworkConfig.WriteUShort((ushort)state);

                int ret = Comm.Execute(cmdExtendedNetworkConfig, true);

                if (ret != 0)
                    return ret;

                // 16 bytes per entry
                for (int offset = 0; offset < 128; offset += 16)
                {
                    uint trfPhase = BitConverter.ToUInt32(cmdExtendedNetworkConfig.ReceivedData, offset + 0);
                    uint raw = BitConverter.ToUInt32(cmdExtendedNetworkConfig.ReceivedData, offset + 4);

                    // Check for empty entry
                    if (trfPhase == 0 && raw == 0)
                    {
                        // We've hit an empty entry, there are no more
                        return ret;
                    }

                    // Same scaling as the stateless overload: a raw 1234 becomes 12.34.
                    float dcg = ((float)BitConverter.ToInt32(cmdExtendedNetworkConfig.ReceivedData, offset + 8)) / 100;
                    float stepSize = ((float)BitConverter.ToInt32(cmdExtendedNetworkConfig.ReceivedData, offset + 12)) / 100;

                    // Add item to List
                    entries.Add(new VFP.Forms.TuningLog.TuningLogEntry(trfPhase, raw, dcg, stepSize));
                }
            }

            return (0);
        }

        #endregion Tuning Logging

        #region Proforma #1 - Device Proforma Section 1
        #region Performance Monitor

        /// <summary>
        /// Performance Monitor Statistics
        /// </summary>
        /// <param name="statistics">The statistics</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
            AEBusCmdData forwardPowerDAC = new AEBusCmdData((byte)VFP.Commands.CommandList.AEConfigurationTestSetupWithArgs);

            // Retrieve Performance Monitor statistics
            forwardPowerDAC.SubCommand = (byte)4;
            forwardPowerDAC.WriteUShort((ushort)1); // First entry

            int ret = Comm.Execute(forwardPowerDAC, true);
            if (ret != 0)
                return ret;

            // The array is replaced only when its length differs from the reply's count of 32-bit
            // words, so a caller passing an array of the right size gets it filled in place. A
            // 40-byte reply gives 10 entries. Any trailing bytes that do not make a full word are
            // dropped by the integer division.
            if (statistics.Length != (forwardPowerDAC.ReceivedDataLength / 4))
                statistics = new uint[forwardPowerDAC.ReceivedDataLength / 4];
            // The loop steps by 4 bytes and writes word i / 4, so byte offset 8 fills element 2.
            for (int i = 0; i < forwardPowerDAC.ReceivedDataLength; i += 4)
                statistics[i / 4] = BitConverter.ToUInt32(forwardPowerDAC.ReceivedData, i);

            return ret;
        }
        #endregion Performance Monitor

        #region Device Diagnostics

        /// <summary>
        /// Memory Address Value
        /// </summary>
        /// <param name="address">Address of value</param>
        /// <param name="offset">Offset of value from the address</param>
        /// <param name="value">Value of memory</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetMemoryAddressValue(uint address, ushort offset, ref ushort value)
        {
            // This overload always reads from state 0, the default location.
            return GetMemoryAddressValue(0, address, offset, ref value);
        }

        /// <summary>
        /// Memory Address Value
        /// </summary>
        /// <param name="state">State to read from, if available. 0 for default location or 1-4 for indiviudal states</param>
        /// <param name="address">Address of value</param>
        /// <param name="offset">Offset of value from the address</param>
        /// <param name="value">Value of memory</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetMemoryAddressValue(ushort state, uint address, ushort offset, ref ushort value)
        {
            AEBusCmdData cmdAEConfigurationTestSetup = new AEBusCmdData((byte)VFP.Commands.CommandList.AEConfigurationTestSetupWithArgs);
            cmdAEConfigurationTestSetup.SubCommand = (byte)5;
            // The request layout is state, a zero word, the address, the offset, and a zero word.
            // The device reads fields by position, so the order and widths of these writes must
            // not change.
            cmdAEConfigurationTestSetup.WriteUShort((ushort)state);
            cmdAEConfigurationTestSetup.WriteUInt((uint)0); // Run
            cmdAEConfigurationTestSetup.WriteUInt((uint)address);
            cmdAEConfigurationTestSetup.WriteUShort(offset);
            cmdAEConfigurationTestSetup.WriteUShort((ushort)0); // Not used

            int ret = Comm.Execute(cmdAEConfigurationTestSetup, true);

            if (ret != 0)
                return ret;

            // Decode response
            value = BitConverter.ToUInt16(cmdAEConfigurationTestSetup.ReceivedData, 0);

            return ret;
        }

        #endregion Device Diagnostics
        #endregion Proforma #1 - Device Proforma Section 1

        #region Proforma #2 - Fan
        #region Fan

        /// <summary>
        /// Gets the air flow reading from the device
        /// </summary>
        /// <param name="airFlow">Air Flow</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetAirFlow(ref float airFlow)
        {
            AEBusCmdData cmdAEConfigurationTestSetup = new AEBusCmdData((byte)VFP.Commands.CommandList.AEConfigurationTestSetupWithArgs);
            cmdAEConfigurationTestSetup.SubCommand = (byte)8;
            cmdAEConfigurationTestSetup.WriteUShort((ushort)0);

            int ret = Comm.Execute(cmdAEConfigurationTestSetup, true);

            if (ret != 0)
                return ret;

            // The 16-bit reading is widened to float with no scaling, so the value is always a
            // whole number from 0 to 65535.
            airFlow = BitConverter.ToUInt16(cmdAEConfigurationTestSetup.ReceivedData, 0);

            return ret;
        }

        #endregion Fan
        #endregion Proforma #2 - Fan

        #region Proforma #3 - DC Section
        #region AC Line

        /// <summary>
        /// Gets the voltages of the 3 phases of the AC line
        /// </summary>
        /// <param name="phase1">AC Line Voltage, Phase 1</param>
        /// <param name="phase2">AC Line Voltage, Phase 2</param>
        /// <param name="phase3">AC Line Voltage, Phase 3</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
        {
            AEBusCmdData cmdACLine = new AEBusCmdData((byte)VFP.Commands.CommandList.AEConfigurationTestSetupWithArgs);

            cmdACLine.SubCommand = (byte)9;
            cmdACLine.WriteUShort((ushort)0); // Defined as reserved

            int ret = Comm.Execute(cmdACLine, true);

            if (ret != 0)
                return ret;

            // decode the response
            phase1 = BitConverter.ToUInt16(cmdACLine.ReceivedData, 0);
            // The three phases are consecutive little-endian 16-bit words at byte offsets 0, 2 and
            // 4, and they are not scaled.
            phase2 = BitConverter.ToUInt16(cmdACLine.ReceivedData, 2);
            phase3 = BitConverter.ToUInt16(cmdACLine.ReceivedData, 4);

            return ret;
        }

        #endregion AC Line
        #endregion Proforma #3 - DC Section

        #region Proforma #5 - CEX
        #region OUTPUTCORRECT

        /// <summary>
        /// Gets the Setpoint Gain+Offset calibration coefficients for User Card inputs
        /// </summary>
        /// <param name="source">Source of the coefficients</param>
        /// <param name="gain">Hardware + user card readback (if any) gain term</param>
        /// <param name="offset">Hardware + user card readback (if any) offset term</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmdUserCard = new AEBusCmdData((byte)VFP.Commands.CommandList.AEConfigurationTestSetupWithArgs);
            cmdUserCard.SubCommand = (byte)12;
            cmdUserCard.WriteUShort((ushort)source);

            int ret = Comm.Execute(cmdUserCard, true);
            if (ret != 0)
                return ret;

            // decode the response
            gain = BitConverter.ToInt16(cmdUserCard.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdUserCard.ReceivedData, 2);

            return (ret);
        }

        /// <summary>
        /// Gets the Forward Power Gain+Offset calibration coefficients for User Card inputs
        /// </summary>
        /// <param name="source">Source of the coefficients</param>
        /// <param name="gain">Hardware + user card readback (if any) gain term</param>
        /// <param name="offset">Hardware + user card readback (if any) offset term</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmdUserCard = new AEBusCmdData((byte)VFP.Commands.CommandList.AEConfigurationTestSetupWithArgs);
            cmdUserCard.SubCommand = (byte)13;
            cmdUserCard.WriteUShort((ushort)source);

            int ret = Comm.Execute(cmdUserCard, true);
            if (ret != 0)
                return ret;

            // decode the response
            gain = BitConverter.ToInt16(cmdUserCard.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdUserCard.ReceivedData, 2);

            return (ret);
        }

        /// <summary>
        /// Gets the Reflected Power Gain+Offset calibration coefficients for User Card inputs
        /// </summary>
        /// <param name="source">Source of the coefficients</param>
        /// <param name="gain">Hardware + user card readback (if any) gain term</param>
        /// <param name="offset">Hardware + user card readback (if any) offset term</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmdUserCard = new AEBusCmdData((byte)VFP.Commands.CommandList.AEConfigurationTestSetupWithArgs);
            cmdUserCard.SubCommand = (byte)14;
            cmdUserCard.WriteUShort((ushort)source);

            int ret = Comm.Execute(cmdUserCard, true);
            if (ret != 0)
                return ret;

            // decode the response
            gain = BitConverter.ToInt16(cmdUserCard.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdUserCard.ReceivedData, 2);

            return (ret);
        }

        /// <summary>
        /// Gets the Delivered Power Gain+Offset calibration coefficients for User Card inputs
        /// </summary>
        /// <param name="source">Source of the coefficients</param>
        /// <param name="gain">Hardware + user card readback (if any) gain term</param>
        /// <param name="offset">Hardware + user card readback (if any) offset term</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmdUserCard = new AEBusCmdData((byte)VFP.Commands.CommandList.AEConfigurationTestSetupWithArgs);
            cmdUserCard.SubCommand = (byte)15;
            cmdUserCard.WriteUShort((ushort)source);

            int ret = Comm.Execute(cmdUserCard, true);
            if (ret != 0)
                return ret;

            // decode the response
            gain = BitConverter.ToInt16(cmdUserCard.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdUserCard.ReceivedData, 2);

            return (ret);
        }

        /// <summary>
        /// Gets the DC Bias Gain+Offset calibration coefficients for User Card inputs
        /// </summary>
        /// <param name="source">Source of the coefficients</param>
        /// <param name="gain">Hardware + user card readback (if any) gain term</param>
        /// <param name="offset">Hardware + user card readback (if any) offset term</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmdUserCard = new AEBusCmdData((byte)VFP.Commands.CommandList.AEConfigurationTestSetupWithArgs);
            // The subcommand jumps from 15 to 17 here, so the numbers cannot be derived from the
            // order of the methods.
            cmdUserCard.SubCommand = (byte)17;
            cmdUserCard.WriteUShort((ushort)source);

            int ret = Comm.Execute(cmdUserCard, true);
            if (ret != 0)
                return ret;

            // decode the response
            gain = BitConverter.ToInt16(cmdUserCard.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdUserCard.ReceivedData, 2);

            return (ret);
        }
        #endregion OUTPUTCORRECT
        #endregion Proforma #5 - CEX

        #region Proforma #7 - Miscellaneous

        #region DATA LOGGING (Internal and External logging)

        #region Configuration

        /// <summary>
        /// Gets Internal Logging Enabled state
        /// </summary>
        /// <param name="enabled">Enabled state</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmdDataLogging = new AEBusCmdData((byte)VFP.Commands.CommandList.AEConfigurationTestSetupWithArgs);
            cmdDataLogging.SubCommand = (byte)21;
            // The first byte selects the log, 0 for internal and 1 for communications. The second
            // selects the item, with 0 meaning the enabled state.
            cmdDataLogging.WriteByte((byte)0);      // 0 = Internal
            cmdDataLogging.WriteByte((byte)0);      // Reading

            int ret = Comm.Execute(cmdDataLogging, true);
            if (ret != 0)
                return ret;

            enabled = BitConverter.ToBoolean(cmdDataLogging.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Gets Communication Logging Enabled state
        /// </summary>
        /// <param name="enabled">Enabled state</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmdDataLogging = new AEBusCmdData((byte)VFP.Commands.CommandList.AEConfigurationTestSetupWithArgs);
            cmdDataLogging.SubCommand = (byte)21;
            cmdDataLogging.WriteByte((byte)1);      // 1 = Communications
            cmdDataLogging.WriteByte((byte)0);      // Reading

            int ret = Comm.Execute(cmdDataLogging, true);
            if (ret != 0)
                return ret;

            enabled = BitConverter.ToBoolean(cmdDataLogging.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Internal Logging Memory Mode
        /// </summary>
        /// <param name="mode">Mode to put Internal Logging into(1 for reduced memory mode, 0 for normal mode)</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetInternalLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData cmdDataLogging = new AEBusCmdData((byte)VFP.Commands.CommandList.AEConfigurationTestSetupWithArgs);
            cmdDataLogging.SubCommand = (byte)21;
            cmdDataLogging.WriteByte((byte)0);      // 0 = Internal
            // Item 3 is the memory mode, read as a 32-bit value where 1 means reduced memory and 0
            // means normal.
            cmdDataLogging.WriteByte((byte)3);      // 3 = Internal Logging Memory Mode

            int ret = Comm.Execute(cmdDataLogging, true);
            if (ret != 0)
                return ret;

            mode = BitConverter.ToUInt32(cmdDataLogging.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Gets Communication Logging Memory Mode
        /// </summary>
        /// <param name="mode">Mode to put Communication Logging into(1 for reduced memory mode, 0 for normal mode)</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData cmdDataLogging = new AEBusCmdData((byte)VFP.Commands.CommandList.AEConfigurationTestSetupWithArgs);
            cmdDataLogging.SubCommand = (byte)21;
            cmdDataLogging.WriteByte((byte)1);      // 1 = Communications
            cmdDataLogging.WriteByte((byte)3);      // 3 = Communication Logging Memory Mode

            int ret = Comm.Execute(cmdDataLogging, true);
            if (ret != 0)
                return ret;

            mode = BitConverter.ToUInt32(cmdDataLogging.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Gets Internal Logging memory buffer mode
        /// </summary>
        /// <param name="mode">0 - Wrap around mode; 1 Stop after the memory buffer is filled</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData cmdDataLogging = new AEBusCmdData((byte)VFP.Commands.CommandList.AEConfigurationTestSetupWithArgs);
            cmdDataLogging.SubCommand = (byte)21;
            cmdDataLogging.WriteByte((byte)0);      // 0 = Internal
            // Item 4 is the buffer mode: 0 wraps around and 1 stops when the buffer is full.
            cmdDataLogging.WriteByte((byte)4);      // 4 = Internal Logging Memory Buffer Mode

            int ret = Comm.Execute(cmdDataLogging, true);
            if (ret != 0)
                return ret;

            mode = BitConverter.ToUInt32(cmdDataLogging.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Gets Communications Logging memory buffer mode
        /// </summary>
        /// <param name="mode">0 - Wrap around mode; 1 Stop after the memory buffer is filled</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData cmdDataLogging = new AEBusCmdData((byte)VFP.Commands.CommandList.AEConfigurationTestSetupWithArgs);
            cmdDataLogging.SubCommand = (byte)21;
            cmdDataLogging.WriteByte((byte)1);      // 1 = Communications
            cmdDataLogging.WriteByte((byte)4);      // 4 = Communication Logging Memory Buffer Mode

            int ret = Comm.Execute(cmdDataLogging, true);
            if (ret != 0)
                return ret;

            mode = BitConverter.ToUInt32(cmdDataLogging.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Gets Internal Logging process status mask
        /// </summary>
        /// <param name="mask">Mask to be AND'd with the process status</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
        {
            AEBusCmdData cmdDataLogging = new AEBusCmdData((byte)VFP.Commands.CommandList.AEConfigurationTestSetupWithArgs);
            cmdDataLogging.SubCommand = (byte)21;
            cmdDataLogging.WriteByte((byte)0);      // 0 = Internal
            cmdDataLogging.WriteByte((byte)5);      // 5 = Internal Logging Process Status Mask

            int ret = Comm.Execute(cmdDataLogging, true);
            if (ret != 0)
                return ret;

            mask = BitConverter.ToUInt32(cmdDataLogging.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Gets Internal Logging Capture Mode
        /// </summary>
        /// <param name="mode">Capture mode: 0 (roll over), 1 (one shot), or 2 (N events)</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetInternalLoggingCaptureMode(ref uint mode)
        {
            AEBusCmdData cmdDataLogging = new AEBusCmdData((byte)VFP.Commands.CommandList.AEConfigurationTestSetupWithArgs);
            cmdDataLogging.SubCommand = (byte)21;
            cmdDataLogging.WriteByte((byte)0);      // 0 = Internal
            // Item 1 is the capture mode, taking the values 0, 1 or 2.
            cmdDataLogging.WriteByte((byte)1);      // 1 = Internal Logging Capture Mode

            int ret = Comm.Execute(cmdDataLogging, true);
            if (ret != 0)
                return ret;

            mode = BitConverter.ToUInt32(cmdDataLogging.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Gets Internal Logging event list
        /// </summary>
        /// <param name="eventList">Internal list of event numbers that are configurable</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            AEBusCmdData cmdDataLogging = new AEBusCmdData((byte)VFP.Commands.CommandList.AEConfigurationTestSetupWithArgs);
            cmdDataLogging.SubCommand = (byte)22;
            cmdDataLogging.WriteUShort((ushort)0); // List
            cmdDataLogging.WriteUShort((ushort)0); // Data Logging Event Number - Unused

            int ret = Comm.Execute(cmdDataLogging, true);
            if (ret != 0)
                return ret;

            // The list is cleared only after a successful exchange, so on error the caller keeps
            // its previous contents.
            eventList.Clear();

            // The reply starts with a 16-bit count, followed by that many one-byte event numbers.
            // For example, a count of 3 means bytes 2 to 4 are read.
            ushort count = BitConverter.ToUInt16(cmdDataLogging.ReceivedData, 0);

            for (int i = 2; i < count + 2; i++)
            {
                eventList.Add(cmdDataLogging.ReceivedData[i]);
            }

            return ret;
        }

        /// <summary>
        /// Gets Internal Logging event configuration
        /// </summary>
        /// <param name="eventNumber">Event configuration to retrieve</param>
        /// <param name="enabled">Enabled</param>
        /// <param name="polarity">0: Polarity is not used, or 1: Trigger on positive change, 2: Trigger on negative change</param>
        /// <param name="timeBase">0: ms, 1: 100's of microseconds, 2: 10's of microseconds</param>
        /// <param name="preTriggerEvents">Number of events prior to trigger event</param>
        /// <param name="postTriggerEvents">Number of events post trigger event</param>
        /// <param name="rfLoggingMode">0: No RF logging</param>
        /// <param name="commands">Specified commands that wil be logged</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber, ref bool enabled, ref byte polarity, 
            ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, 
            ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands)
        {
            AEBusCmdData cmdDataLogging = new AEBusCmdData((byte)VFP.Commands.CommandList.AEConfigurationTestSetupWithArgs);
            cmdDataLogging.SubCommand = (byte)22;
            cmdDataLogging.WriteUShort((ushort)1); // Configuration
            cmdDataLogging.WriteUShort((ushort)eventNumber); // Specified data logging event number

            int ret = Comm.Execute(cmdDataLogging, true);
            if (ret != 0)
                return ret;

            // The fields start at byte 1, so reply byte 0 is not used here.
            enabled = BitConverter.ToBoolean(cmdDataLogging.ReceivedData, 1);
            polarity = cmdDataLogging.ReceivedData[2];
            timeBase = cmdDataLogging.ReceivedData[3];
            preTriggerEvents = cmdDataLogging.ReceivedData[4];
            postTriggerEvents = cmdDataLogging.ReceivedData[5];
            rfLoggingMode = cmdDataLogging.ReceivedData[6];
            byte numCommands = cmdDataLogging.ReceivedData[7];

            // As with the event list, the commands are cleared only after a successful exchange.
            commands.Clear();

            // The command entries begin at byte 8. Each one is a command number, a length byte,
            // and then that many data bytes.
            int index = 8;

            for(int i = 0; i < numCommands; i++)
            {
                byte commandNumber = cmdDataLogging.ReceivedData[index++]; // Identifying command # of the command being logged
                byte numBytes = cmdDataLogging.ReceivedData[index++]; // Number of bytes for the defined command

                // A zero length gives an empty, non-null array, so every tuple carries data.
                byte[] data = new byte[numBytes];
                if (numBytes > 0)
                {
                    Array.Copy(cmdDataLogging.ReceivedData, index, data, 0, numBytes);
                    // The index moves past the data so the next entry's command number is read at
                    // the right place. Entries of lengths 2 and 0 occupy 4 and then 2 bytes.
                    index += numBytes;
                }

                commands.Add(new Tuple<byte, byte[]>(commandNumber, data));
            }

            return ret;
        }

        #endregion Configuration

        #region Communication Interface
        /// <summary>
        /// Gets Communication Interface Coldfire Host Port Enabled status
        /// </summary>
        /// <param name="enabled">Whether the port is enabled</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)VFP.Commands.CommandList.AEConfigurationTestSetupWithArgs);
            cmd.SubCommand = (byte)23;
            // Interface selectors are 1, 2 and 4, which look like single bits, rather than a
            // sequential range.
            cmd.WriteUShort((ushort)1); // Which communication interface (Coldfire Host Port)

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            // Only a reply word of exactly 1 counts as enabled. Any other value, including 2,
            // reads as disabled.
            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0) == 1;

            return ret;
        }

        /// <summary>
        /// Gets Communication interface Coldfire Flash Port Enabled status
        /// </summary>
        /// <param name="enabled">Whether the port is enabled</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)VFP.Commands.CommandList.AEConfigurationTestSetupWithArgs);
            cmd.SubCommand = (byte)23;
            cmd.WriteUShort((ushort)2); // Which communication interface (Coldfire Flash Port)

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0) == 1;

            return ret;
        }

        /// <summary>
        /// Gets Communication interface Ethernet Port Enabled status
        /// </summary>
        /// <param name="enabled">Whether the port is enabled</param>
        /// <returns>0 on success; Comm Error otherwise</returns>
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)VFP.Commands.CommandList.AEConfigurationTestSetupWithArgs);
            cmd.SubCommand = (byte)23;
            cmd.WriteUShort((ushort)4); // Which communication interface (Ethernet Port)

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0) == 1;

            return ret;
        }

        #endregion Communication Interface

        #endregion DATA LOGGING

        #endregion Proforma #7 - Miscellaneous
    }
}
