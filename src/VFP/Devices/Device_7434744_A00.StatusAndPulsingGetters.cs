using System;
using System.Threading;
using AECommLibrary;
namespace VFP.Devices
{
    internal partial class Device_7434744_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.Readout.IOutputVoltageCurrentDualPulsingControl, VFP.Forms.Main.Readout.IPhaseReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutDev2, VFP.Forms.Main.Readout.IFrequencyReadoutDev2, VFP.Forms.Main.Readout.IOutputVoltageCurrentDev2, VFP.Forms.Main.Readout.IPhaseReadoutSingleDev2, VFP.Forms.Main.Input.IMediumFrequencyInput, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend, VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencySkip, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.UserCard.IUserCardConfiguration, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, VFP.Forms.Configuration.General.ISetpointChangeMaskTime, VFP.Forms.Configuration.General.IUnlockedFaultLatchState, VFP.Forms.Configuration.Match.IMatchControlMode, VFP.Forms.Configuration.Match.IMatchFactoryRestoreControl, VFP.Forms.Configuration.Match.IMatchPinDiode, VFP.Forms.Configuration.Match.IMatchProcessStatus, VFP.Forms.Configuration.Match.IMatchTuningParameters, VFP.Forms.Configuration.Match.IIgnitionPresetPinDiode, VFP.Forms.Configuration.ConfigFile.IDeviceConfig, VFP.Forms.Configuration.SyncTech.ISyncTech, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Logging.ILogging, VFP.Forms.Monitor.IMonitor, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.FastDAQ.IFastDAQDebug, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit, VFP.Forms.Technical.PIN.ITemporaryPINEdit, VFP.Forms.Technical.PIN.IExtendedTemporaryPINEdit, VFP.Forms.Technical.ControlLoop.ILoopOperation, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IMainBoostADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC, VFP.Forms.Technical.SPIBusADCData.IRFControlADC, VFP.Forms.Technical.Measurement.IMeasurementDataADC, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactorsDynamicPIN, VFP.Forms.Technical.Measurement.IInstantaneousCoefficients, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanAirFlow, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCVoltageCurrent, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.DCFaultLog.IDCFaultLog, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.ConfigFileEditor.IConfigFile, VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun
    {

        #region IPowerDevelopment Members

        #region IGeneratorInfo Members
        /// <summary>
        /// Return the generator's maximum frequency
        /// </summary>
        /// <param name="frequency">Maximum frequency</param>
        /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
        /// 
        public virtual int GetMaxFrequency(ref UInt32 frequency)
        {
            // Every getter in this file builds one bus command from a command byte plus selector
            // bytes, runs it with Comm.Execute(cmd, true), and reads the reply only when the
            // return code is zero. On a nonzero code the ref or out value keeps whatever it held
            // before the call, or the default the method set at its top.
            AEBusCmdData cmd = new AEBusCmdData(0xA1);
            cmd.WriteByte(0x02);													// MaxFreq

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            // The reply is read as a four-byte unsigned value from offset 0 in host byte order,
            // which is little-endian on the Windows platforms this tool runs on. A reply shorter
            // than four bytes makes BitConverter throw instead of returning a code.
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Return the generator's minimum frequency
        /// </summary>
        /// <param name="frequency">Minimum frequency</param>
        /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
        /// 
        public virtual int GetMinFrequency(ref UInt32 frequency)
        {
            // Same command byte as GetMaxFrequency. Only the selector differs, 0x03 here against
            // 0x02 there, so swapping the two selectors would quietly swap the two limits.
            AEBusCmdData cmd = new AEBusCmdData(0xA1);
            cmd.WriteByte(0x03);													// MinFreq

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Return the state of all process status bits
        /// </summary>
        /// <param name="processStatus">Process Status bits(bits)
        /// GeneratorOnOffState		= 0x00000001
        /// GeneratorServiceState	= 0x00000002
        /// RFOutputOnOffStat		= 0x00000004
        /// PhaseControl			= 0x00000008
        /// PowerControl			= 0x00000010
        /// FrequencyControl		= 0x00000020
        /// ExternalControl			= 0x00000040
        /// CurrentControl			= 0x00000080
        /// AMControl				= 0x00000100
        /// Tuning					= 0x00000200
        /// AE                      = 0x00000400
        /// PinDiode				= 0x00000800
        /// Ignition				= 0x00001000
        /// InternalFault			= 0x00002000
        /// EStopHardwareFault      = 0x00004000
        /// EStopSoftwareFault      = 0x00008000
        /// ACLineFault				= 0x00010000
        /// VDCHighFault			= 0x00020000
        /// idcHighFault			= 0x00040000
        /// VDClowFault				= 0x00080000
        /// IDcLowFault				= 0x00100000
        /// LoadSupplyRfFault		= 0x00200000
        /// FlowSwitchFault			= 0x00400000
        /// TemperatureFault		= 0x00800000
        /// DeliveredPowerHigh		= 0x01000000
        /// DeliveredVoltageHigh	= 0x02000000
        /// DeliveredCurrentHigh	= 0x04000000
        /// ReflectedPowerHigh		= 0x08000000
        /// DeliveredPowerLow		= 0x10000000
        /// DeliveredVoltageLow		= 0x20000000
        /// DeliveredCurrentLow		= 0x40000000
        /// ArcFault				= 0x80000000
        /// </param>
        /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
        /// 
        public virtual int GetProcessStatus(out byte[] processStatus)
        {
            // The array is allocated before the bus call, so a caller always gets a four-byte
            // array back, all zero when the command fails.
            processStatus = new byte[4];

            AEBusCmdData cmd = new AEBusCmdData(0xA2);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            // Only the first four reply bytes are copied, and they are left as raw bytes in reply
            // order. Matching them against the 32-bit masks in the summary means assembling them
            // as a little-endian word, so byte 0 carries bits 0x01 to 0x80, for example
            // GeneratorOnOffState, and byte 3 carries 0x01000000 to 0x80000000, ending with
            // ArcFault.
            System.Array.Copy(cmd.ReceivedData, processStatus, 4);

            return ret;
        }
        /// <summary>
        /// Get the fan speeds in tach counts
        /// </summary>
        /// <param name="fan1">Fan 1 Speed</param>
        /// <param name="fan2">Fan 2 Speed</param>
        /// <param name="fan3">Fan 3 Speed</param>
        /// <param name="fan4">Fan 4 Speed</param>
        /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
        /// 
        public virtual int GetFanSpeedsTachCounts(ref UInt16 fan1, ref UInt16 fan2, ref UInt16 fan3, ref UInt16 fan4)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xA3);
            // Selector 0 asks command 0xA3 for raw tach counts. GetFanSpeedsRPM sends selector 2
            // on the same command for RPM, and both replies share the same four-fan layout.
            cmd.WriteByte(0);	// Get Tach counts
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            // Four fans packed as consecutive two-byte values at offsets 0, 2, 4 and 6, so the
            // reply must hold at least 8 bytes.
            fan1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(cmd.ReceivedData, 6);

            return ret;
        }
        /// <summary>
        /// Gets the fan speeds in RPMs
        /// </summary>
        /// <param name="fan1">Fan 1 Speed</param>
        /// <param name="fan2">Fan 2 Speed</param>
        /// <param name="fan3">Fan 3 Speed</param>
        /// <param name="fan4">Fan 4 Speed</param>
        /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
        /// 
        public virtual int GetFanSpeedsRPM(ref UInt16 fan1, ref UInt16 fan2, ref UInt16 fan3, ref UInt16 fan4)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xA3);
            // Selector 2 returns RPM in the same eight-byte, four-fan layout as the tach-count
            // request.
            cmd.WriteByte(2);	// Get RPM
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;
            fan1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(cmd.ReceivedData, 6);

            return ret;
        }
        /// <summary>
        /// Return the setpoint and regulation mode for the requested state
        /// </summary>
        /// <param name="state">0 for non pulsing, 1 for pulsing</param>
        /// <param name="setpoint">Active set point</param>
        /// <param name="regMode">Active regulation mode</param>
        /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
        /// 
        public virtual int GetActiveSetpointAndRegMode(int state, out uint setpoint, out byte regMode)
        {
            // The outputs are zeroed up front because they are out parameters and must be assigned
            // even when the bus call fails.
            setpoint = 0;
            regMode = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xA4);
            // Any nonzero state is treated as pulsing. The selector mapping looks inverted at
            // first glance, 0x03 for non-pulsing and 0x02 for pulsing, and the setpoint getters
            // below use the same mapping.
            if (state == 0)
                cmd.WriteByte(0x03);								// Get Non pulsing state setpoint and regulation mode
            else
                cmd.WriteByte(0x02);								// Get Pulsing state setpoint and regulation mode

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            setpoint = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            // The reply carries a four-byte setpoint followed by a one-byte regulation mode at
            // offset 4, so it needs at least 5 bytes.
            regMode = cmd.ReceivedData[4];

            return ret;
        }

        /// <summary>
        /// Return active power setpoint
        /// </summary>
        /// <param name="state">0 for non pulsing, 1 for pulsing</param>
        /// <param name="setpoint">power setpoint</param>
        /// <returns></returns>
        public virtual int GetPowerSetpoint(int state, out uint setpoint)
        {
            setpoint = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xA4);
            if (state == 0)
                cmd.WriteByte(0x03);											// Get Non pulsing state power setpoint
            else
                cmd.WriteByte(0x02);											// Get Pulsing state power setpoint

            // This second byte picks the power setpoint from the state block chosen above. It
            // takes the same value, 0x02, as the pulsing state selector, but the two bytes mean
            // different things.
            cmd.WriteByte(0x02);												// Power setpoint

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            setpoint = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Return active current setpoint
        /// </summary>
        /// <param name="state">0 for non pulsing, 1 for pulsing</param>
        /// <param name="setpoint">current setpoint</param>
        /// <returns></returns>
        public virtual int GetCurrentSetpoint(int state, out uint setpoint)
        {
            setpoint = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xA4);
            if (state == 0)
                cmd.WriteByte(0x03);											// Get Non pulsing state setpoint and regulation mode
            else
                cmd.WriteByte(0x02);											// Get Pulsing state setpoint and regulation mode

            // A second byte of 0x03 picks the current setpoint. The state byte above still carries
            // the same non-pulsing 0x03 or pulsing 0x02 mapping, even though its trailing comment
            // mentions regulation mode.
            cmd.WriteByte(0x03);												// Current setpoint

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            setpoint = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }
        /// <summary>
        /// Get the external ADC feedback value
        /// </summary>
        /// <param name="value">Feedback value</param>
        /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
        /// 
        public virtual int GetExternalFeedback(ref UInt16 value)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xA8);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }
        /// <summary>
        /// Get the user defined power limit
        /// </summary>
        /// <param name="limit">User defined power limit</param>
        /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
        /// 
        public virtual int GetUserPowerLimit(ref UInt16 limit)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xA9);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            limit = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            // Besides returning the limit, this caches it in MaxPower, so calling the getter also
            // updates device-wide state.
            MaxPower = limit;
            return ret;
        }
        /// <summary>
        /// Get the user defined reflected power limit
        /// </summary>
        /// <param name="limit">User defined reflected power limit</param>
        /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
        /// 
        public virtual int GetUserReflectedLimit(ref UInt16 limit)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xAA);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            limit = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            // The limit is cached in ReflectedPowerLimit as a side effect of the read.
            ReflectedPowerLimit = limit;

            return ret;
        }
        /// <summary>
        /// Get the user defined external feedback limit
        /// </summary>
        /// <param name="limit">User defined limit limit</param>
        /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
        /// 
        public virtual int GetUserExternalFeedbackLimit(ref UInt16 limit)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xAB);
            // Selector 0 on command 0xAB reads the user limit. Selector 1 on the same command
            // reads the maximum valid input and caches it, as GetMaxExternalFeedbackValue does.
            cmd.WriteByte(0);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            limit = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Get the maximum valid voltage that can be on the external feedback input (1000mV = 1v)
        /// </summary>
        /// <param name="value">User defined limit limit</param>
        /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
        /// 
        public virtual int GetMaxExternalFeedbackValue(ref UInt16 value)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xAB);
            cmd.WriteByte(1);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            // Cached in MaxExternalLimit. Per the summary the value is in millivolts, so 1000
            // means 1 V.
            MaxExternalLimit = value;
            return ret;
        }
        /// <summary>
        /// Get the current pulse master/slave mode
        /// </summary>
        /// <param name="mode">mode of operation:0 - Non-Pulsing(default)/ 1 - Pulsing Master/ 2 - Pulsing Slave/ 3 - Pulsing Slave - Stand Alone Level 1/ 4 - Pulsing Slave - Stand Alone Level 2",</param>
        /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
        /// 
        public virtual int GetPulseMasterSlaveMode(out UInt16 mode)
        {
            mode = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xAC);
            // Command 0xAC selectors are written as two-byte values, unlike the one-byte selectors
            // of the other commands. Each pulsing getter below differs only in this selector and
            // in the width of the value it reads.
            cmd.WriteShort(0x01); // PulseMasterSlaveMode
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            // The mode is cached in PulseMasterSlaveMode as a side effect of the read.
            PulseMasterSlaveMode = mode;
            return ret;
        }
        /// <summary>
        /// Get the Pulse Sync Output state
        /// </summary>
        /// <param name="onOff">0=off (default), 1=on</param>
        /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
        /// 
        public virtual int GetPulseSyncOutput(out UInt16 onOff)
        {
            onOff = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xAC);
            cmd.WriteShort(0x02);                                   // PulseSyncOutput
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            onOff = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Get the Pulse Sync Input state
        /// </summary>
        /// <param name="delay">delay before considered off</param>
        /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
        /// 
        public virtual int GetPulseSyncInputDelay(ref UInt32 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xAC);
            cmd.WriteShort(0x04);                                   // PulseSyncInputDelay
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Get the Pulse Routing Configuration mode
        /// </summary>
        /// <param name="mode">0=OFF, 1=ON </param>
        /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
        /// 
        public virtual int GetPulseMemoryMode(out UInt16 mode)
        {
            mode = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xAC);
            cmd.WriteShort(0x05);                                   // PulseMemoryMode
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Get the Pulse enable mode
        /// </summary>
        /// <param name="mode">0=off 1=on</param>
        /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
        /// 
        public virtual int GetPulseExplicitEnableMode(out UInt16 mode)
        {
            mode = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xAC);
            cmd.WriteShort(0x06);                                   // PulseExplicitEnableMode
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Returns whether AE Pulsing is enabled
        /// </summary>
        /// <param name="enabled">
        /// False = Pulsing is disabled
        /// True = Pulsing is enabled
        /// </param>
        /// <returns></returns>
        public virtual int GetPulseEnabled(out bool enabled)
        {
            enabled = false;

            AEBusCmdData cmd = new AEBusCmdData(0xAC);
            cmd.WriteShort(0x07);                                   // Pulse Enabled
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            // BitConverter.ToBoolean looks only at byte 0 and gives true for any nonzero value.
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// THIS COMMAND HAS BEEN DEPRECATED AND SHOULD NO LONGER BE USED OR SUPPORTED!
        /// IT IS SUPERSEDED BY COMMAND 86(0x56){171}
        /// Get pulse arc management power reversal state
        /// </summary>
        /// <param name="mode">0=Set output0(default), 1=Reverse Power, 2= Disable R.F. output for arc hold off time, 3=Generate Arm High Signal</param>
        /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
        /// 
        public virtual int GetPulseArcManagementMode(out UInt16 mode)
        {
            mode = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xAC);
            cmd.WriteShort(0x08); // Arc Management mode
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            // The mode is cached in PulseArcMode as a side effect of the read.
            PulseArcMode = mode;
            return ret;
        }
        /// <summary>
        /// Get the slave maximum on time
        /// </summary>
        /// <param name="time">The max on time</param>
        /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
        /// 
        public virtual int GetSlaveMaxOnTime(ref UInt32 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xAC);
            cmd.WriteShort(0x09);                                   // SlaveMaxOnTime
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Get the slave maximum on time
        /// </summary>
        /// <param name="state">0 for non pulsing, 1 for pulsing</param>
        /// <param name="time">The max on time</param>
        /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
        /// 
        public virtual int GetSlaveMaxOnTime(int state, ref UInt32 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xAC);
            // With state 0 this overload uses selector 0x13. Any other state uses 0x09, the same
            // selector the parameterless overload always sends.
            if (state == 0)
                cmd.WriteShort(0x13);                                   // SlaveMaxOnTime
            else
                cmd.WriteShort(0x09);                                   // SlaveMaxOnTime
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Get the Pulse Sync Output Mode
        /// </summary>
        /// <param name="mode">0=Per Command(Default), 1=Normal(Mirror), 2=Inverted</param>
        /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
        /// 
        public virtual int GetPulseSyncOutputMode(out UInt16 mode)
        {
            mode = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xAC);
            cmd.WriteShort(0x0A);                                   // PulseSyncOutputMode
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Get the pulse duty cycle
        /// </summary>
        /// <param name="cycle">the duty cycle</param>
        /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
        /// 
        public virtual int GetPulseSlaveDutyCycle(ref UInt32 cycle)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xAC);
            cmd.WriteShort(0x0B);                                   // PulseSlaveDutyCycle
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            cycle = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Get the pulse sync delay
        /// </summary>
        /// <param name="state">0 for non pulsing, 1 for pulsing</param>
        /// <param name="delay">sync delay before edge of power</param>
        /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
        /// 
        public virtual int GetPulseSyncDelay(int state, ref UInt32 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xAC);
            // Non-pulsing uses selector 0x0D and pulsing uses 0x0C. The pulsing branch calls
            // WriteUShort where the rest of the file uses WriteShort, and both write a two-byte
            // selector.
            if (state == 0)
                cmd.WriteShort(0x0D);
            else
                cmd.WriteUShort(0x0C);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Get the minimum allowed pulse frequency
        /// </summary>
        /// <param name="frequency">min pulsing frequency</param>
        /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
        /// 
        public virtual int GetMinimumPulsingFrequency(out uint frequency)
        {
            frequency = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xAC);
            cmd.WriteShort(0x0E);                                   // MinimumPulsingFrequency
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Get the maximum allowed pulse frequency
        /// </summary>
        /// <param name="frequency">max pulsing frequency</param>
        /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
        /// 
        public virtual int GetMaximumPulsingFrequency(out uint frequency)
        {
            frequency = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xAC);
            cmd.WriteShort(0x0F);                                   // MaximumPulsingFrequency
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Get the min pulsing duty cycle
        /// </summary>
        /// <param name="dutyCycle">min cycle length</param>
        /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
        /// 
        public virtual int GetMinimumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xAC);
            cmd.WriteShort(0x10);                                   // MinimumDutyCycle
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            // Duty-cycle limits come back as two-byte values, while the pulsing frequency limits
            // above are four bytes.
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Get the max pulsing duty cycle
        /// </summary>
        /// <param name="dutyCycle">max cycle length</param>
        /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
        public virtual int GetMaximumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xAC);
            cmd.WriteShort(0x11);                                   // MaximumDutyCycle
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Get how long to wait for a pulse
        /// </summary>
        /// <param name="timeout">inactivity timeout in pulse clock counts</param>
        /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
        /// 
        public virtual int GetPulseSyncInputFaultTimeout(ref UInt16 timeout)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xAC);
            cmd.WriteShort(0x12);                                   // PulseSyncInputFaultTimeout
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            // Per the summary, the timeout is counted in pulse clock counts, not in time units.
            timeout = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Get the AE watt seconds(delivered power integral)
        /// </summary>
        /// <param name="dissipation">Delivered power integral (Watt Seconds)</param>
        /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
        /// 
        public virtual int GetPowerDissipation(ref UInt16 dissipation)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xAD);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            // Only two bytes are read for the watt-second integral, so the value returned is
            // limited to 0 to 65535.
            dissipation = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }
        /// <summary>
        /// Get the state of a DAC.
        /// </summary>
        /// <param name="device">Device whosese DAC is being read</param>
        /// <param name="channel">The DAC channel that we are Getting the state of</param>
        /// <param name="value">The 16 bit DAC value Getted</param>
        /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
        /// 
        public virtual int GetDACState(byte device, byte channel, ref UInt16 value)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xAE);
            // Device and channel are sent to the unit unchecked. Rejecting values the unit does
            // not know is left to the unit, which reports it through the return code.
            cmd.WriteByte(device);
            cmd.WriteByte(channel);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }
        /// <summary>
        /// Get the user card input latch read back data.
        /// </summary>
        /// <param name="data">User card read back data</param>
        /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
        /// 
        public virtual int GetUserCardInputLatchData(ref byte data)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xB4);
            cmd.WriteByte(0x00);						// Input Latch
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            // The latch is a single byte taken from the start of the reply.
            data = cmd.ReceivedData[0];

            return ret;

        }

        /// <summary>
        /// Gets the SPI Bus ADC Data From All Onboard ADCs
        /// </summary>
        /// <param name="data">endpoint to store ADC Data at</param>
        /// <returns></returns>
        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data) 
        {
            AEBusCmdData cmd = new AEBusCmdData(0xB5);
            cmd.WriteByte(0x00);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            // The buffer is sized to the reported reply length rather than a fixed size, so its
            // length can differ from one ADC block to another. It replaces whatever array the
            // caller passed in.
            data = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, data, data.Length);

            return ret;
        }

        /// <summary>
        /// Gets the SPI Bus ADC Data From Onboard Main Boost ADC
        /// </summary>
        /// <param name="data">endpoint to store ADC Data at</param>
        /// <returns></returns>
        public virtual int GetSPIMainBoostADCData(ref byte[] data)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xB5);
            cmd.WriteByte(0x01);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            data = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, data, data.Length);

            return ret;
        }

        /// <summary>
        /// Gets the SPI Bus ADC Data From Onboard Buck ADC
        /// </summary>
        /// <param name="data">endpoint to store ADC Data at</param>
        /// <returns></returns>
        public virtual int GetSPIBuckADCData(ref byte[] data)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xB5);
            // Selector 0x02 is skipped. The methods shown use 0x00 for the motherboard, 0x01 for
            // main boost, 0x03 for buck and 0x04 for RF control.
            cmd.WriteByte(0x03);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            data = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, data, data.Length);

            return ret;
        }

        /// <summary>
        /// Gets the SPI Bus ADC Data From Onboard RF Control ADC
        /// </summary>
        /// <param name="data">endpoint to store ADC Data at</param>
        /// <returns></returns>
        public virtual int GetSPIRFControlADCData(ref byte[] data)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xB5);
            cmd.WriteByte(0x04);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            data = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, data, data.Length);

            return ret;
        }

        /// <summary>
        /// Get the Uncorrected Voltage Measurements.
        /// </summary>
        /// <param name="adc">0=voltage, 1=current, 2=4:1 voltage, 3=4:1 current</param>
        /// <param name="reflectedQ">The signed 19.13 reflected Q Measurement data</param>
        /// <param name="reflectedI">The signed 19.13 reflected I Measurement data</param>
        /// <param name="forwardQ">The signed 19.13 forward Q Measurement data</param>
        /// <param name="forwardI">The signed 19.13 forward I Measurement data</param>
        /// <returns></returns>
        public virtual int GetUncorrectedVoltageMeasurementData(byte adc, ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xB6);
            // The first byte picks the data set: 0x00 uncorrected, 0x01 corrected voltage, 0x02
            // corrected power. The second byte picks the ADC.
            cmd.WriteByte(0x00);						// Uncorrected
            cmd.WriteByte(adc);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            // Four signed 32-bit words hold reflected Q, reflected I, forward Q and forward I, in
            // that order, at offsets 0, 4, 8 and 12. Per the summary they are 19.13 fixed point,
            // so a raw value of 8192 stands for 1.0 and -4096 for -0.5.
            reflectedQ = BitConverter.ToInt32(cmd.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(cmd.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(cmd.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(cmd.ReceivedData, 12);

            return ret;
        }

        /// <summary>
        /// Get the corrected voltage
        /// </summary>
        /// <param name="adc">0=voltage, 1=current, 2=4:1 voltage, 3=4:1 current</param>
        /// <param name="reflectedQ">The signed 19.13 reflected Q Measurement data</param>
        /// <param name="reflectedI">The signed 19.13 reflected I Measurement data</param>
        /// <param name="forwardQ">The signed 19.13 forward Q Measurement data</param>
        /// <param name="forwardI">The signed 19.13 forward I Measurement data</param>
        /// <returns></returns>
        public virtual int GetCorrectedVoltageMeasurementData(byte adc, ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xB6);
            cmd.WriteByte(0x01);						// Corrected
            cmd.WriteByte(adc);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            reflectedQ = BitConverter.ToInt32(cmd.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(cmd.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(cmd.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(cmd.ReceivedData, 12);

            return ret;
    }

    /// <summary>
    /// Get the corrected power
    /// </summary>
    /// <param name="adc">0=voltage, 1=current, 2=4:1 voltage, 3=4:1 current</param>
    /// <param name="reflectedQ">The signed 19.13 reflected Q Measurement data</param>
    /// <param name="reflectedI">The signed 19.13 reflected I Measurement data</param>
    /// <param name="forwardQ">The signed 19.13 forward Q Measurement data</param>
    /// <param name="forwardI">The signed 19.13 forward I Measurement data</param>
    /// <returns></returns>
    public virtual int GetCorrectedPowerMeasurementData(byte adc, ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
                AEBusCmdData cmd = new AEBusCmdData(0xB6);
                // Selector 0x02 picks the corrected power data, even though its trailing comment
                // says only Corrected. Selector 0x01 is corrected voltage.
                cmd.WriteByte(0x02);						// Corrected
                cmd.WriteByte(adc);

                int ret = Comm.Execute(cmd, true);
                if (ret != 0)
                    return ret;

                reflectedQ = BitConverter.ToInt32(cmd.ReceivedData, 0);
                reflectedI = BitConverter.ToInt32(cmd.ReceivedData, 4);
                forwardQ = BitConverter.ToInt32(cmd.ReceivedData, 8);
                forwardI = BitConverter.ToInt32(cmd.ReceivedData, 12);

                return ret;
            }

            /// <summary>
            /// Get the user card output latch data.
            /// </summary>
            /// <param name="data">read back data</param>
            /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
            /// 
            public virtual int GetUserCardOutputLatchData(ref byte data)
            {
                AEBusCmdData cmd = new AEBusCmdData(0xB7);
                // Command 0xB7 with selector 0x00 reads the user card output latch. Selector 0x01
                // on the same command reads the LED panel latch.
                cmd.WriteByte(0x00); // Output Latch
                int ret = Comm.Execute(cmd, true);
                if (ret != 0)
                    return ret;

                data = cmd.ReceivedData[0];

                return ret;
            }

            /// <summary>
            /// Get the LED panel output latch state.
            /// 
            /// This command reads out the state of the LED panel output latch. The bits in the latch are:
            /// 
            /// DevFamilyBit8:15      -- Generic latch output based upon Device Family
            /// driveArmActivePin16   -- TTL out to turn on an light of Drive_Arm.Active
            /// confirmArmPin17
            /// confirmArmCompletePin18
            /// confirmArmHoldoffPin19
            /// confirmArmWillReversePin20
            /// voltageLimitHighPin21
            /// voltageLimitLowPin22
            /// csiLoadSupplyFaultPin23
            /// </summary>
            /// <param name="data">latch output data</param>
            /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
            /// 
            public virtual int GetLEDPanelOutputLatchState(ref byte data)
            {
                AEBusCmdData cmd = new AEBusCmdData(0xB7);
                cmd.WriteByte(0x01); // Output LED


                int ret = Comm.Execute(cmd, true);
                if (ret != 0)
                    return ret;

                // Only one byte is returned, although the summary lists bits numbered up to 23, so
                // the caller sees just this single byte of the latch.
                data = cmd.ReceivedData[0];

                return ret;
            }

            /// <summary>
            /// Get the number of steps for a recipe
            /// </summary>
            /// <param name="recipe">recipe number</param>
            /// <param name="steps">steps in recipe</param>
            /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
            /// 
            public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
            {
                AEBusCmdData cmd = new AEBusCmdData(0xBC);
                // Command 0xBC takes four bytes: recipe, scope, step and field. Scope 0x00
                // addresses the whole recipe, where the step byte is 0, field 0 is the step count
                // and field 1 the iteration count. Scope 0x01 addresses one step, where field 0 is
                // the type, 1 the duration and 2 the setpoint.
                cmd.WriteByte(recipe);
                cmd.WriteByte(0x00);
                cmd.WriteByte(0x00);
                cmd.WriteByte(0x00);

                int ret = Comm.Execute(cmd, true);
                if (ret != 0)
                    return ret;

                steps = BitConverter.ToInt32(cmd.ReceivedData, 0);

                return ret;
            }
            /// <summary>
            /// Get the number of recipe iterations
            /// </summary>
            /// <param name="recipe">recipe number</param>
            /// <param name="iterations">iterations</param>
            /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
            /// 
            public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
            {
                AEBusCmdData cmd = new AEBusCmdData(0xBC);
                cmd.WriteByte(recipe);
                cmd.WriteByte(0x00);
                cmd.WriteByte(0x00);
                cmd.WriteByte(0x01);

                int ret = Comm.Execute(cmd, true);
                if (ret != 0)
                    return ret;

                iterations = BitConverter.ToInt32(cmd.ReceivedData, 0);

                return ret;
            }
            /// <summary>
            /// Get the type of a recipe step.
            /// </summary>
            /// <param name="recipe">recipe number</param>
            /// <param name="step">recipe step number</param>
            /// <param name="stepType">step type</param>
            /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
            /// 
            public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
            {
                AEBusCmdData cmd = new AEBusCmdData(0xBC);
                cmd.WriteByte(recipe);
                cmd.WriteByte(0x01);
                cmd.WriteByte(step);
                cmd.WriteByte(0x00);

                int ret = Comm.Execute(cmd, true);
                if (ret != 0)
                    return ret;

                stepType = BitConverter.ToInt32(cmd.ReceivedData, 0);

                return ret;
            }
            /// <summary>
            /// 
            /// Get the actual recipe step duration in milliseconds.
            /// To get the actual recipe step duration:
            ///    duration = real duration + (1/ ref frequency) * 1000
            /// where the value of 1/ ref frequency is rounded up.For example,
            /// for a frequency setting of 13.560M, (1/ ref frequency) * 1000
            /// is 0.0737463 ms. Let? s say 0.075 ms is the ref frequency
            /// period. The actual duration shown to the user would be the
            /// AEBUS command value plus 0.075 ms.
            /// </summary>
            /// <param name="recipe">recipe number</param>
            /// <param name="step">recipe step number</param>
            /// <param name="duration">Get the actual recipe step duration in milliseconds.</param>
            /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
            /// 
            public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
            {
                AEBusCmdData cmd = new AEBusCmdData(0xBC);
                cmd.WriteByte(recipe);
                cmd.WriteByte(0x01);
                cmd.WriteByte(step);
                cmd.WriteByte(0x01);

                int ret = Comm.Execute(cmd, true);
                if (ret != 0)
                    return ret;

                // This is the raw value from the bus. Per the summary, the duration shown to the
                // user adds one reference-frequency period, rounded up. At 13.56 MHz that period
                // is about 0.0737 ms, used as 0.075 ms. The addition is not done here.
                duration = BitConverter.ToInt32(cmd.ReceivedData, 0);

                return ret;
            }
            /// <summary>
            /// Get the Recipe setpoint in Watts, Amps, or Volts depending on the regulation mode.
            /// </summary>
            /// <param name="recipe">recipe number</param>
            /// <param name="step">recipe step number</param>
            /// <param name="setpoint">setpoint in W/A/V</param>
            /// <returns>See DevLib_ReturnValues.cs for list of return codes</returns>
            /// 
            public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
            {
                AEBusCmdData cmd = new AEBusCmdData(0xBC);
                cmd.WriteByte(recipe);
                cmd.WriteByte(0x01);
                cmd.WriteByte(step);
                cmd.WriteByte(0x02);

                int ret = Comm.Execute(cmd, true);
                if (ret != 0)
                    return ret;

                // The setpoint is a signed four-byte value whose unit, W, A or V, follows the
                // regulation mode and is not reported by this command.
                setpoint = BitConverter.ToInt32(cmd.ReceivedData, 0);

                return ret;
            }
            #endregion
            #endregion
        }
    }
