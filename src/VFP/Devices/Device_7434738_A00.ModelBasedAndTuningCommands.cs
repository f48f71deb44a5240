using System;
using System.Text;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using AECommLibrary;

namespace VFP.Devices
{
    internal partial class Device_7434738_A00 : AEDevice, 
        Forms.Main.Input.IPowerOnOff,
        Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        Forms.Main.Readout.IPhaseReadoutSingleDualPulsing,
        Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation,
        Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnly,
        Forms.Main.Readout.IOutputVoltageCurrentDualPulsingControl,
        Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        Forms.Main.Input.IRegulationMode,
        Forms.Main.Input.IControlMode,
        Forms.Main.Input.ISetpoint,
        Forms.Main.Input.ISetpointDualLevelPulsingCurrentRegulation,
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
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        Forms.Configuration.Limits.IPowerLimits,
        Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        Forms.Configuration.RTC.IRealTimeClock,
        Forms.Configuration.Recipe.IRecipe,
        Forms.Configuration.IEditRecipeDualPulsing,
        Forms.Configuration.IEditRecipe,
        Forms.Configuration.PIN.IPINReadOnly,
        Forms.Configuration.ArcManagement.IArcConfiguration,
        Forms.Configuration.ArcManagement.IArcStatus,
        Forms.Configuration.CEX.ICexControl,
        Forms.Configuration.IMD.IIMDControl,
        Forms.Configuration.CurrentRegulationMode.ICurrentRegModeIgnition,
        Forms.Configuration.SpecialAlgorithms.ILowRealImpedance,
        Forms.Configuration.Pulsing.IPulsingMode,
        Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        Forms.Configuration.Pulsing.IPulsingParameters,
        Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        Forms.Configuration.Pulsing.ISlaveDualPulsing,
        Forms.Configuration.Pulsing.IPulsingOutput,
        Forms.Configuration.Pulsing.IPulsingRamp,
        Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        Forms.Configuration.Pulsing.IPulsingCapabilities,
        Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        Forms.Configuration.Pulsing.IPulseModulation,
        Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        Forms.Configuration.Frequency.IFastIgnitionTuning,
        Forms.Configuration.Frequency.IFastIgnition,
        Forms.Configuration.Frequency.IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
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
        Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencySkip,
        Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenths,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        Forms.Configuration.Frequency.IModelBasedPhaseAngleThreshold,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        Forms.Configuration.UserCard.IUserCardLowScale,
        Forms.Configuration.UserCard.IUserCardConfiguration,
        Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        Forms.Configuration.General.ISetpointChangeMaskTime,
        Forms.Configuration.General.IUnlockedFaultLatchState,
        Forms.Configuration.ConfigFile.IDeviceConfig,
        Forms.Configuration.SyncTech.ISyncTech,
        Forms.SmithChart.ISmithChart,
        Forms.Logging.ILogging,
        Forms.Monitor.IMonitor,
        Forms.Statistics.IStatisticsDisplay,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        Forms.FastDAQ.IFastDAQ,
        Forms.Technical.PIN.IPINEdit, 
        Forms.Technical.ControlLoop.ILoopOperation, 
        Forms.Technical.ControlLoop.IDACSlider,        
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        Forms.Technical.SPIBusADCData.IMainBoostADC,
        Forms.Technical.SPIBusADCData.IBuckADC,
        Forms.Technical.SPIBusADCData.IRFControlADC,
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
        Forms.Technical.Thermistor.IBoostThermistor,
        Forms.Technical.Thermistor.IBuckThermistor,
        Forms.Technical.Thermistor.IRFControlThermistor,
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
        Forms.Technical.DCSection.IDCVoltageCurrent, 
        Forms.Technical.CEX.IPhaseOffsetCalibration,
        Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        Forms.Technical.DCFaultLog.IDCFaultLog,
        Forms.EEPROM.IEEPROMDigitalSignature,
        Forms.EEPROM.IEEPROM,
        Forms.TuningLog.ITuningLogDualPulsing,
        Forms.TuningLog.ITuningLog,
        Forms.SweepLog.ISweepLog,
        Forms.ResetStatistics.IResetStatistics,
        Forms.DataLogging.IDataLogging,
        Forms.DataLogging.IInternalLogging,
        Forms.DataLogging.ILoggingEvent,
        Forms.DataLogging.ICommunicationLogging,
        Forms.ConfigFileEditor.IConfigFile,
        Forms.EasyButton.IEasyButtonConfigFile,
        Forms.EasyButton.IEasyButton,
        Forms.AutoRun.IAutoRunDualPulsing,
        Forms.AutoRun.IAutoRun
    {
        /// <summary>
        /// Set the Model Based Phase Angle Warning Timeout.
        /// </summary>
        /// <param name="state">
        /// The state that the setting should be turned on in for single or dual pulsing. 
        /// A value of -1 for applies to both pulse 1 and pulse 2, a value of 0 is applies to 
        /// pulse 1, a value of +1 is applies to pulse 2.
        /// </param>
        /// <param name="Timeout">The timeout</param>
        /// <returns>0, success, otherwise, failed.</returns>
        public virtual int SetModelBasedPhaseAngleWarningTimeout(int state, uint Timeout)
        {
            // Every setter here starts from command 0x76 and picks the parameter with SubCommand.
            // The bytes after that are the parameter's payload, in the order they are written.
            AEBusCmdData d = new AEBusCmdData(0x76);
            d.SubCommand = 0x59;
            // Selector byte that comes before the pulse selector and the value. Every call to this
            // subcommand sends it.
            d.WriteByte(0x13);

            //state = 0, pulse 1, state = 1, pulse 2
            if (state == 0)
            {
                d.WriteByte(0x02);
            }
            else
            {
                d.WriteByte(0x00);
            }
            // The timeout goes out as a 4-byte unsigned value after the two selector bytes.
            d.WriteUInt(Timeout);
            return Comm.Execute(d, true);
        }

        /// <summary>
        ///  Set the Fixed Frequency Ramp Time.
        /// </summary>
        /// <param name="state">
        /// The state that the setting should be turned on in for single or dual pulsing. 
        /// A value of -1 for applies to both pulse 1 and pulse 2, a value of 0 is applies to 
        /// pulse 1, a value of +1 is applies to pulse 2.
        /// </param>
        /// <param name="time">Fixed Frequency Ramp Time</param>
        /// <returns>0, success, otherwise, failed.</returns>
        public virtual int SetFixedFrequencyRampTime(int state, UInt16 time)
        {
            AEBusCmdData d = new AEBusCmdData(0x76);
            // This payload is a 2-byte pulse selector followed by the 2-byte ramp time.
            d.SubCommand = 0x5D;
            //state = 0, pulse 1, state = 1, pulse 2
            if (state == 0)
            {
                d.WriteShort(0);
            }
            else
            {
                d.WriteShort(1);
            }
            d.WriteUShort(time);
            return Comm.Execute(d, true); ;
        }

        /// <summary>
        ///  Set the Frequency Tuning Mask Time.
        /// </summary>
        /// <param name="state">
        /// The state that the setting should be turned on in for single or dual pulsing. 
        /// A value of -1 for applies to both pulse 1 and pulse 2, a value of 0 is applies to 
        /// pulse 1, a value of +1 is applies to pulse 2.
        /// </param>
        /// <param name="maskTime">Frequency Tuning Mask Time</param>
        /// <returns>0, success, otherwise, failed.</returns>
        public virtual int SetFrequencyTuningMaskTime(int state, UInt16 maskTime)
        {
            AEBusCmdData d = new AEBusCmdData(0x76);
            // Same layout as the ramp time command: a 2-byte selector, then a 2-byte value. State
            // 0 sends 0 and any other state sends 1.
            d.SubCommand = 0x5E;
            //state = 0, pulse 1, state = 1, pulse 2
            if (state == 0)
            {
                d.WriteShort(0);
            }
            else
            {
                d.WriteShort(1);
            }
            d.WriteUShort(maskTime);
            return Comm.Execute(d, true);
        }

        /// <summary>
        /// Set Configurable Ignition Parameters
        /// </summary>
        /// <param name="state">
        /// The state that the setting should be turned on in for single or dual pulsing. 
        /// A value of -1 for applies to both pulse 1 and pulse 2, a value of 0 is applies to 
        /// pulse 1, a value of +1 is applies to pulse 2.
        /// </param>
        /// <param name="stepDirection">Step Direction</param>
        /// <param name="detectionThreshold">Detection Threshold</param>
        /// <param name="stepSize">Step Size</param>
        /// <param name="startFrequency">Start Frequency</param>
        /// <returns>0, success, otherwise, failed.</returns>
        public virtual int SetConfigurableIgnitionParameters(int state, UInt16 stepDirection, UInt16 detectionThreshold, UInt32 stepSize, UInt32 startFrequency)
        {
            AEBusCmdData d = new AEBusCmdData(0x76);
            // The payload is 12 bytes after the selector, in this fixed order: direction (2),
            // threshold (2), step size (4), start frequency (4). Reordering these writes changes
            // what each field means on the device.
            d.SubCommand = 0x6F;
            //state = 0, pulse 1, state = 1, pulse 2
            if (state == 0)
            {
                d.WriteShort(0);
            }
            else
            {
                d.WriteShort(1);
            }
            d.WriteUShort(stepDirection);
            d.WriteUShort(detectionThreshold);
            d.WriteUInt(stepSize);
            d.WriteUInt(startFrequency);
            return Comm.Execute(d, true);
        }        

        /// <summary>
        /// Set the Tuning Delay Mode
        /// </summary>
        /// <param name="mode">Mode</param>
        /// <returns>0, success, otherwise, failed.</returns>
        public virtual int SetTuningDelayMode(UInt16 mode)
        {
            AEBusCmdData d = new AEBusCmdData(0x76);
            // This takes no pulse selector. The mode applies to the unit as a whole.
            d.SubCommand = 0x70;
            d.WriteUShort(mode);
            return Comm.Execute(d, true);
        }
        
        /// <summary>
        /// Set the Pulsing Modulation Frequency (Set for both pulse 1 and pulse 2 always)
        /// </summary>
        /// <param name="frequency">Frequency</param>
        /// <returns>0, success, otherwise, failed.</returns>
        public virtual int SetPulsingModulationFrequency(UInt32 frequency)
        {
            AEBusCmdData d = new AEBusCmdData(0x76);
            // Subcommand 0x72 is shared with the duty cycle setter. Leading selector 1 means
            // frequency (4-byte value) and 2 means duty cycle (2-byte value).
            d.SubCommand = 0x72;
            // Selector 1 marks the frequency field. No pulse selector is sent, so the value covers
            // both pulses.
            d.WriteUShort(1);
            d.WriteUInt(frequency);
            return Comm.Execute(d, true);            
        }

        /// <summary>
        /// Set the Pulsing Modulation Duty Cycle
        /// </summary>
        /// <param name="dutyCycle">Duty Cycle</param>
        /// <returns>0, success, otherwise, failed.</returns>
        public virtual int SetPulsingModulationDutyCycle(UInt16 dutyCycle)
        {
            AEBusCmdData d = new AEBusCmdData(0x76);
            d.SubCommand = 0x72;
            // Selector 2 marks the duty cycle field of subcommand 0x72. The value that follows is
            // 2 bytes, not 4.
            d.WriteUShort(2);
            d.WriteUShort(dutyCycle);
            return Comm.Execute(d, true);
        }

        /// <summary>
        /// Set the Setpoint Change Mask Time
        /// </summary>
        /// <param name="time">Time</param>
        /// <returns>0, success, otherwise, failed.</returns>
        public virtual int SetSetpointChangeMaskTime(UInt16 time)
        {
            AEBusCmdData d = new AEBusCmdData(0x76);
            d.SubCommand = 0x75;
            // Selector 1 chooses the mask time field of subcommand 0x75.
            d.WriteUShort(0x0001);
            d.WriteUShort(time);
            return Comm.Execute(d, true);
        }

        /// <summary>
        /// Set the Pulsing Ramp Time
        /// </summary>
        /// <param name="time">Time</param>
        /// <returns>0, success, otherwise, failed.</returns>
        public virtual int SetPulsingRampTime(UInt16 time)
        {
            AEBusCmdData d = new AEBusCmdData(0x76);
            d.SubCommand = 0x7E;
            d.WriteUShort(time);
            return Comm.Execute(d, true);
        }        
        
        /// <summary>
        /// Set Pulsing Frequency Duty Cycle Combo
        /// </summary>
        /// <param name="frequency">Pulse Modulation Frequency</param>
        /// <param name="duty">Pulse Modulation Duty Cycle</param>
        /// <returns>0, success, otherwise, failed.</returns>
        public virtual int SetPulseFrequencyDutyCycleCombo(UInt32 frequency, UInt16 duty)
        {
            AEBusCmdData d = new AEBusCmdData(0x76);
            // This sends frequency and duty cycle in one request, 4 bytes then 2 bytes, so both
            // change together. Two separate 0x72 writes would set them one at a time.
            d.SubCommand = 0x7F;
            d.WriteUInt(frequency);
            d.WriteUShort(duty);
            return Comm.Execute(d, true);
        }
        
        /// <summary>
        /// Sets the Current Regulation Mode "Overcurrent" Level Setting of Standard Power Limits - member updated only when ACK detected        
        /// </summary>
        /// <param name="limit">Requested Limit</param>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int SetMaximumCurrentOutputLimit(uint limit)
        {
            AEBusCmdData d = new AEBusCmdData(0x76);
            // Subcommand 0x84 with no selector word carries the limit directly. The overcurrent
            // duration setter uses the same subcommand with a leading 1, so the two are told apart
            // by payload layout.
            d.SubCommand = 0x84;
            d.WriteUInt(limit);

            // The second argument is true for every Execute call in this file. The result is 0
            // only when the transaction succeeded.
            int ret = Comm.Execute(d, true);
            //Only update member if ACK has been seen
            if (ret == 0)
            {
                this.MaxCurrentLimit = limit; //Update the member
            }

            return ret;
        }        

        /// <summary>
        /// Sets the duration for which the maximum current limit is applied at Ignition. 0 percent indicated to always apply the maximum limit without time; otherwise
        /// communicates the duration in milliseconds.
        /// </summary>
        /// <param name="duration">Time in ms, maximum of 30000, or 0 indicating to use the limit always.</param>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int SetUserIgnitionOvercurrentDuration(uint duration)
        {
            AEBusCmdData d = new AEBusCmdData(0x76);
            // Same subcommand as SetMaximumCurrentOutputLimit. The leading 1 selects the duration
            // field instead of the limit.
            d.SubCommand = 0x84;
            d.WriteUShort(1);
            // The value is sent as given. The 30000 ms ceiling and the "0 means always" meaning in
            // the summary are not checked here.
            d.WriteUInt(duration);
            return Comm.Execute(d, true);
        }

        /// <summary>
        /// Set the Current Regulation Mode Ignition Setpoint
        /// </summary>
        /// <param name="state">
        /// The state that the setting should be turned on in for single or dual pulsing. 
        /// A value of -1 for applies to both pulse 1 and pulse 2, a value of 0 is applies to 
        /// pulse 1, a value of +1 is applies to pulse 2.
        /// </param>
        /// <param name="setpoint">Ignition Setpoint</param>
        /// <returns>0, success, otherwise failed</returns>        
        public virtual int SetCurrentRegModeIgnitionSetpoint(int state, uint setpoint)
        {
            AEBusCmdData d = new AEBusCmdData(0x76);
            // Subcommand 0x9E uses a combined selector word. Setpoint is 0 or 2 and timer is 1 or
            // 3. The pulse-1 code is the other code plus 2.
            d.SubCommand = 0x9E;
            
            // State 0 gives 2. Any other state, including -1, gives 0.
            d.WriteUShort(state == 0 ? (ushort)2 : (ushort)0);
            d.WriteUInt(setpoint);
            return Comm.Execute(d, true);
        }

        /// <summary>
        /// Set the Current Regulation Mode Ignition Timer
        /// </summary>
        /// <param name="state">
        /// The state that the setting should be turned on in for single or dual pulsing. 
        /// A value of -1 for applies to both pulse 1 and pulse 2, a value of 0 is applies to 
        /// pulse 1, a value of +1 is applies to pulse 2.
        /// </param>
        /// <param name="timer">Time</param>
        /// <returns>0, success, otherwise failed</returns>        
        public virtual int SetCurrentRegModeIgnitionTimer(int state, uint timer)
        {
            AEBusCmdData d = new AEBusCmdData(0x76);
            d.SubCommand = 0x9E;

            // State 0 gives 3. Any other state gives 1.
            d.WriteUShort(state == 0 ? (ushort)3 : (ushort)1);
            d.WriteUInt(timer);
            return Comm.Execute(d, true);
        }

        /// <summary>
        /// Set the Low-R Ignition Real Minimum Threshold
        /// </summary>
        /// <param name="state">
        /// The state that the setting should be turned on in for single or dual pulsing. 
        /// A value of -1 for applies to both pulse 1 and pulse 2, a value of 0 is applies to 
        /// pulse 1, a value of +1 is applies to pulse 2.
        /// </param>
        /// <param name="threshold">Threshold</param>
        /// <returns>0, success, otherwise, failed.</returns>
        public virtual int SetLowRIgnitionRealMinThreshold(int state, uint threshold)
        {           
            AEBusCmdData d = new AEBusCmdData(0x76);
            // Subcommand 0xA0 packs field and pulse into one word. Real minimum, high power
            // setpoint, monitoring duration and setpoint duration are 0 to 3 for any nonzero state
            // and 4 to 7 for state 0. For example, the monitoring duration for pulse 1 is 2 + 4 =
            // 6.
            d.SubCommand = 0xA0;           

            // State 0 gives 4. Any other state, including -1, gives 0.
            d.WriteUShort(state == 0 ? (ushort)4 : (ushort)0);
            d.WriteUInt(threshold);
            return Comm.Execute(d, true);
        }

        /// <summary>
        /// Set the Low-R Ignition High Power Setpoint 
        /// </summary>
        /// <param name="state">
        /// The state that the setting should be turned on in for single or dual pulsing. 
        /// A value of -1 for applies to both pulse 1 and pulse 2, a value of 0 is applies to 
        /// pulse 1, a value of +1 is applies to pulse 2.
        /// </param>
        /// <param name="setpoint">Setpoint</param>
        /// <returns>0, success, otherwise, failed.</returns>
        public virtual int SetLowRIgnitionHighPowerSetpoint(int state, uint setpoint)
        {
            AEBusCmdData d = new AEBusCmdData(0x76);
            d.SubCommand = 0xA0;

            // State 0 gives 5. Any other state gives 1.
            d.WriteUShort(state == 0 ? (ushort)5 : (ushort)1);
            d.WriteUInt(setpoint);            
            return Comm.Execute(d, true);
        }

        /// <summary>
        /// Set the Low-R Ignition Real Monitoring Duration
        /// </summary>
        /// <param name="state">
        /// The state that the setting should be turned on in for single or dual pulsing. 
        /// A value of -1 for applies to both pulse 1 and pulse 2, a value of 0 is applies to 
        /// pulse 1, a value of +1 is applies to pulse 2.
        /// </param>
        /// <param name="duration">Duration</param>
        /// <returns>0, success, otherwise, failed.</returns>
        public virtual int SetLowRIgnitionRealMonitoringDuration(int state, uint duration)
        {
            AEBusCmdData d = new AEBusCmdData(0x76);
            d.SubCommand = 0xA0;

            // State 0 gives 6. Any other state gives 2.
            d.WriteUShort(state == 0 ? (ushort)6 : (ushort)2);
            d.WriteUInt(duration);
            return Comm.Execute(d, true);
        }

        /// <summary>
        /// Set the Low-R Ignition High Power Setpoint Duration
        /// </summary>
        /// <param name="state">
        /// The state that the setting should be turned on in for single or dual pulsing. 
        /// A value of -1 for applies to both pulse 1 and pulse 2, a value of 0 is applies to 
        /// pulse 1, a value of +1 is applies to pulse 2.
        /// </param>
        /// <param name="duration">Duration</param>
        /// <returns>0, success, otherwise, failed.</returns>
        public virtual int SetLowRIgnitionHighPowerSetpointDuration(int state, uint duration)
        {
            AEBusCmdData d = new AEBusCmdData(0x76);
            d.SubCommand = 0xA0;

            // State 0 gives 7. Any other state gives 3.
            d.WriteUShort(state == 0 ? (ushort)7 : (ushort)3);
            d.WriteUInt(duration);
            return Comm.Execute(d, true);
        }

        /// <summary>
        /// Sets the SyncTech Auto Data Enabled State
        /// </summary>
        /// <param name="enabled">True or False</param>
        /// <returns>0 for success, otherwise failed</returns>
        public virtual int SetSyncTechAutoDataEnabled(bool enabled)
        {
            AEBusCmdData d = new AEBusCmdData(0x76);
            // Subcommand 0x12E: selector 1 is auto data enable, 2 is the AnyBus address, 3 is
            // cable termination. Each is followed by a 2-byte value.
            d.SubCommand = 0x12E;
            d.WriteUShort(0x0001);
            // Convert.ToUInt16 turns true into 1 and false into 0.
            d.WriteUShort(Convert.ToUInt16(enabled));
            return (Comm.Execute(d, true));
        }
        
        /// <summary>
        /// Sets the SyncTech AnyBus Address
        /// </summary>
        /// <param name="address">Address</param>
        /// <returns>0 for success, otherwise failed</returns>
        public virtual int SetSyncTechAutoDataAddress(ushort address)
        {
            AEBusCmdData d = new AEBusCmdData(0x76);
            d.SubCommand = 0x12E;
            d.WriteUShort(0x0002);
            d.WriteUShort(address);
            return (Comm.Execute(d, true));
        }
        
        /// <summary>
        /// Sets the SyncTech Cable Termination
        /// </summary>
        /// <param name="on">True or False</param>
        /// <returns>0 for success, otherwise failed</returns>
        public virtual int SetSyncTechCableTermination(bool on)
        {
            AEBusCmdData d = new AEBusCmdData(0x76);
            d.SubCommand = 0x12E;
            d.WriteUShort(0x0003);
            // Termination on is sent as 1 and off as 0.
            d.WriteUShort(Convert.ToUInt16(on));
            return (Comm.Execute(d, true));
        }
        
        /// <summary>
        /// Clear the generator's fault bits in the FPGA - Warnings, Faults, Process Status, Generator Status Register Faults
        /// </summary>
        /// <returns>0 for success</returns>
        public virtual int ClearFaults()
        {
            // Command 0x77 carries no payload. Sending it is the whole request.
            AEBusCmdData d = new AEBusCmdData(0x77);
            return Comm.Execute(d, true);
        }

        /// <summary>
        /// Resets Statistics
        /// </summary>
        /// <param name="index">Index Value</param>
        /// <returns>0, success, otherwise failed</returns>
        public virtual int ResetStatistics(ushort index)
        {
            AEBusCmdData d = new AEBusCmdData(0x7E);
            // The index goes out as a single 2-byte word. Its meaning depends on the device and is
            // not checked here.
            d.WriteUShort(index);            
            return Comm.Execute(d, true);
        }
        
        /// <summary>
        /// Gets the ColdFire Boot Code F/W revision number
        /// </summary>
        /// <param name="firmwareNum">Command Data</param>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData d = new AEBusCmdData(0x82);
            // Command 0x82 reads an identification string. The single byte chooses which one: 0x03
            // to 0x06 are firmware revisions, 0x07 to 0x12 are part numbers. 0x0A to 0x0C are not
            // used in this file.
            d.WriteByte(0x03);
            int status = Comm.Execute(d, true);
            // On failure the ref argument is left exactly as the caller passed it, so a stale
            // value stays visible unless the caller checks the status.
            if (status != 0) return status;
            // Only the first ReceivedDataLength bytes are decoded. Decoding uses the machine's
            // default ANSI code page, and Trim removes leading and trailing whitespace padding
            // from the reply.
            firmwareNum = System.Text.Encoding.Default.GetString(d.ReceivedData, 0, d.ReceivedDataLength).Trim();
            return status;
        }

        /// <summary>
        /// Gets the Communications Card Application F/W revision number
        /// </summary>
        /// <param name="firmwareNum">Command Data</param>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData d = new AEBusCmdData(0x82);
            d.WriteByte(0x04);
            int status = Comm.Execute(d, true);
            if (status != 0) return status;
            // Same decoding as the other 0x82 readers: the reply length bounds the decode, and
            // trimming removes whitespace padding.
            firmwareNum = System.Text.Encoding.Default.GetString(d.ReceivedData, 0, d.ReceivedDataLength).Trim();
            return status;
        }

        /// <summary>
        /// Gets the Communications Card Boot Code F/W revision number
        /// </summary>
        /// <param name="firmwareNum">Command Data</param>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData d = new AEBusCmdData(0x82);
            d.WriteByte(0x05);
            int status = Comm.Execute(d, true);
            if (status != 0) return status;
            firmwareNum = System.Text.Encoding.Default.GetString(d.ReceivedData, 0, d.ReceivedDataLength).Trim();
            return status;
        }

        /// <summary>
        /// Gets the Communications Card FPGA F/W revision number
        /// </summary>
        /// <param name="firmwareNum">Command Data</param>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData d = new AEBusCmdData(0x82);
            d.WriteByte(0x06);
            int status = Comm.Execute(d, true);
            if (status != 0) return status;
            firmwareNum = System.Text.Encoding.Default.GetString(d.ReceivedData, 0, d.ReceivedDataLength).Trim();
            return status;
        }

        /// <summary>
        /// Gets the Main FPGA's Part Number
        /// </summary>
        /// <param name="partNum">Output Data</param>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int GetDCControlMainFPGAPartNumber(ref string partNum)
        {
            AEBusCmdData d = new AEBusCmdData(0x82);
            d.WriteByte(0x07);
            int status = Comm.Execute(d, true);
            if (status != 0) return status;
            partNum = System.Text.Encoding.Default.GetString(d.ReceivedData, 0, d.ReceivedDataLength).Trim();
            return status;
        }

        /// <summary>
        /// Gets the Boost Module FPGA's Part Number
        /// </summary>
        /// <param name="partNum">Output Data</param>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int GetDCControlBoostFPGAPartNumber(ref string partNum)
        {
            AEBusCmdData d = new AEBusCmdData(0x82);
            d.WriteByte(0x08);
            int status = Comm.Execute(d, true);
            if (status != 0) return status;
            partNum = System.Text.Encoding.Default.GetString(d.ReceivedData, 0, d.ReceivedDataLength).Trim();
            return status;
        }

        /// <summary>
        /// Gets the Buck Module FPGA's Part Number
        /// </summary>
        /// <param name="partNum">Output Data</param>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int GetDCControlBuckFPGAPartNumber(ref string partNum)
        {
            AEBusCmdData d = new AEBusCmdData(0x82);
            d.WriteByte(0x09);
            int status = Comm.Execute(d, true);
            if (status != 0) return status;
            partNum = System.Text.Encoding.Default.GetString(d.ReceivedData, 0, d.ReceivedDataLength).Trim();
            return status;
        }

        /// <summary>
        /// Gets the Front Panel Application Part Number
        /// </summary>
        /// <param name="partNum">Output Data</param>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int GetFrontPanelApplicationPartNumber(ref string partNum)
        {
            AEBusCmdData d = new AEBusCmdData(0x82);
            d.WriteByte(0x0D);
            int status = Comm.Execute(d, true);
            if (status != 0) return status;
            partNum = System.Text.Encoding.Default.GetString(d.ReceivedData, 0, d.ReceivedDataLength).Trim();
            return status;
        }

        /// <summary>
        /// Gets the Front Panel Bootloader Part Number
        /// </summary>
        /// <param name="partNum">Output Data</param>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int GetFrontPanelBootloaderPartNumber(ref string partNum)
        {
            AEBusCmdData d = new AEBusCmdData(0x82);
            d.WriteByte(0x0E);
            int status = Comm.Execute(d, true);
            if (status != 0) return status;
            partNum = System.Text.Encoding.Default.GetString(d.ReceivedData, 0, d.ReceivedDataLength).Trim();
            return status;
        }

        /// <summary>
        /// Gets the Config File 1 Part Number
        /// </summary>
        /// <param name="partNum">Output Data</param>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int GetConfigFile1PartNumber(ref string partNum)
        {
            AEBusCmdData d = new AEBusCmdData(0x82);
            d.WriteByte(0x0F);
            int status = Comm.Execute(d, true);
            if (status != 0) return status;
            partNum = System.Text.Encoding.Default.GetString(d.ReceivedData, 0, d.ReceivedDataLength).Trim();
            return status;
        }

        /// <summary>
        /// Gets the Config File 2 Part Number
        /// </summary>
        /// <param name="partNum">Output Data</param>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int GetConfigFile2PartNumber(ref string partNum)
        {
            AEBusCmdData d = new AEBusCmdData(0x82);
            d.WriteByte(0x10);
            int status = Comm.Execute(d, true);
            if (status != 0) return status;
            partNum = System.Text.Encoding.Default.GetString(d.ReceivedData, 0, d.ReceivedDataLength).Trim();
            return status;
        }

        /// <summary>
        /// Gets the Communications Card Config1 Part Number
        /// </summary>
        /// <param name="partNum">Output Data</param>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int GetComCardConfig1PartNum(ref string partNum)
        {
            AEBusCmdData d = new AEBusCmdData(0x82);
            d.WriteByte(0x11);
            int status = Comm.Execute(d, true);
            if (status != 0) return status;
            partNum = System.Text.Encoding.Default.GetString(d.ReceivedData, 0, d.ReceivedDataLength).Trim();
            return status;
        }

        /// <summary>
        /// Gets the Communications Card Config2 Part Number
        /// </summary>
        /// <param name="partNum">Output Data</param>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int GetComCardConfig2FirmwareNum(ref string partNum)
        {
            AEBusCmdData d = new AEBusCmdData(0x82);
            // Selector 0x12 is read, the one after Config1's 0x11. The result goes back through
            // partNum like the other part-number readers.
            d.WriteByte(0x12);
            int status = Comm.Execute(d, true);
            if (status != 0) return status;
            partNum = System.Text.Encoding.Default.GetString(d.ReceivedData, 0, d.ReceivedDataLength).Trim();
            return status;
        }

        /// <summary>
        /// Gets the CEX phase offset
        /// </summary>
        /// <param name="PhaseOffset">Command Data</param>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int GetCexPhaseOffset(ref UInt16 PhaseOffset)
        {            
            AEBusCmdData d = new AEBusCmdData(0x84);
            // Selector 0 of command 0x84 returns the phase offset in the first two reply bytes.
            d.WriteByte(0x00);
            int status = Comm.Execute(d, true);            
            if (status != 0) return status;
            // BitConverter reads in the host's byte order, which is little-endian on the Windows
            // targets of this tool, so the first reply byte is the low byte.
            PhaseOffset = (UInt16)System.BitConverter.ToUInt16(d.ReceivedData, 0);
            return (status);
        }

        /// <summary>
        /// Gets the NV stored tuning timeout value
        /// </summary>
        /// <param name="time">Command Data</param>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int GetTuningTimeout(ref UInt32 time)
        {
            AEBusCmdData d = new AEBusCmdData(0x8A);
            // Selector 0 returns only the timeout. Selector 1, used by GetTuningTimeoutValues,
            // returns the timeout followed by three more words.
            d.WriteByte(0x00);
            int status = Comm.Execute(d, true);
            if (status != 0) return status;
            // Reading as Int32 and casting to UInt32 keeps the bit pattern. A reply of FF FF FF FF
            // gives 4294967295, not -1.
            time = (UInt32)System.BitConverter.ToInt32(d.ReceivedData, 0);
            return (status);
        }
        
        /// <summary>
        /// Gets the NV stored tuning timeout values
        /// </summary>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int GetTuningTimeoutValues(ref UInt32 time, ref UInt16 mode, ref UInt16 state1Gamma, ref UInt16 state0Gamma)
        {
            AEBusCmdData d = new AEBusCmdData(0x8A);
            d.WriteByte(0x01);
            // The reply layout is timeout at bytes 0 to 3, mode at 4 and 5, state 1 gamma at 6 and
            // 7, and state 0 gamma at 8 and 9. That makes 10 bytes in all.
            int status = Comm.Execute(d, true);
            // On failure none of the four ref values are touched.
            if (status != 0) return status;
            time = (UInt32)System.BitConverter.ToInt32(d.ReceivedData, 0);
            // The Int16 read and cast to UInt16 keep the raw bits, so 0xFFFF comes back as 65535.
            mode = (UInt16)System.BitConverter.ToInt16(d.ReceivedData, 4);
            state1Gamma = (UInt16)System.BitConverter.ToInt16(d.ReceivedData, 6);
            // The state 0 gamma sits after the state 1 gamma in the reply, the reverse of the
            // state numbering.
            state0Gamma = (UInt16)System.BitConverter.ToInt16(d.ReceivedData, 8);

            return (status);
        }

        /// <summary>
        /// Gets the Watchdog Timer
        /// </summary>
        /// <param name="timer">Output Parameter</param>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int GetWatchdogTimer(out ushort timer)
        {
            // The out value is set to 0 first, so callers get 0 rather than an unassigned value
            // when the transaction fails.
            timer = 0;
            AEBusCmdData d = new AEBusCmdData(0x8B);
            d.WriteByte(0x00);
            int status = Comm.Execute(d, true);
            if (status != 0) return status;
            // The signed read and cast back to ushort keep all 16 bits. Values above 32767 are not
            // lost.
            timer = (ushort)System.BitConverter.ToInt16(d.ReceivedData, 0);
            return (status);
        }

        /// <summary>
        /// Gets the AEBUS Time Out Timer
        /// </summary>
        /// <param name="time">Output Parameter</param>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int GetAEBusTimeOut(out ushort time)
        {
            time = 0;
            // Command 0x8C sends no selector byte. The timeout is the first two reply bytes.
            AEBusCmdData d = new AEBusCmdData(0x8C);
            int status = Comm.Execute(d, true);
            if (status != 0) return status;
            time = (ushort)System.BitConverter.ToInt16(d.ReceivedData, 0);
            return (status);
        }

        /// <summary>
        /// Gets the Minimum Tuning Frequency
        /// </summary>
        /// <param name="frequency">Output Parameter</param>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int GetMinimumTuningFrequency(ref uint frequency)
        {
            // Commands 0x90 and 0x91 take no payload and return a 4-byte unsigned frequency at
            // offset 0. On failure the ref value is unchanged.
            AEBusCmdData f = new AEBusCmdData(0x90);
            int status = Comm.Execute(f, true);
            if (status != 0) return status;
            frequency = System.BitConverter.ToUInt32(f.ReceivedData, 0);
            return (status);
        }

        /// <summary>
        /// Gets the Maximum Tuning Frequency
        /// </summary>
        /// <param name="frequency">output Parameter</param>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int GetMaximumTuningFrequency(ref uint frequency)
        {
            AEBusCmdData f = new AEBusCmdData(0x91);
            int status = Comm.Execute(f, true);
            if (status != 0) return status;
            frequency = System.BitConverter.ToUInt32(f.ReceivedData, 0);
            return (status);
        }


        /// <summary>
        /// Gets the Tuning Start Frequency
        /// </summary>
        /// <param name="frequency">Output Parameter</param>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int GetTuningStartFrequency(ref UInt32 frequency)
        {
            AEBusCmdData f = new AEBusCmdData(0x92);
            // With no selector byte, 0x92 returns one frequency. The state-based overload sends
            // this same request when state is neither 0 nor 1.
            int status = Comm.Execute(f, true);
            if (status != 0) return status;
            frequency = System.BitConverter.ToUInt32(f.ReceivedData, 0);
            return (status);
        }

        /// <summary>
        /// Gets the Tuning Start Frequency
        /// </summary>
        /// <param name="frequency">Output Parameter</param>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int GetTuningStartFrequency(int state, ref UInt32 frequency)
        {
            AEBusCmdData f = new AEBusCmdData(0x92);
            //state = 0, pulse 1, state = 1, pulse 2, -1 get both settings
            
            if (state == 0)
            {
                f.WriteByte(0x02);
            }
            else if (state == 1)
            {
                f.WriteByte(0x01);
            }
            int status = Comm.Execute(f, true);
            if (status != 0) return status;
            frequency = System.BitConverter.ToUInt32(f.ReceivedData, 0);
            return (status);
        }

        /// <summary>
        /// Gets the Frequency Mode
        /// </summary>
        /// <param name="mode">Output Mode</param>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int GetFrequencyMode(ref ushort mode)
        {            
            AEBusCmdData d = new AEBusCmdData(0x94);
            // Selector 0 is the same byte the state-based overload sends for states other than 0
            // and 1.
            d.WriteByte(0x00);
            int status = Comm.Execute(d, true);
            if (status != 0) return status;
            mode = (ushort)System.BitConverter.ToUInt16(d.ReceivedData, 0);
            return (status);
        }

        /// <summary>
        /// Gets the Frequency Mode
        /// </summary>
        /// <param name="mode">Output Mode</param>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int GetFrequencyMode(int state, ref ushort mode)
        {
            AEBusCmdData d = new AEBusCmdData(0x94);                        
            
            // State 0 sends 0x02 and state 1 sends 0x01. Anything else, including -1, sends 0x00,
            // which is the same request as the overload without a state.
            if (state == 0)
            {
                d.WriteByte(0x02);
            }
            else if (state == 1)
            {
                d.WriteByte(0x01);
            }
            else
            {
                d.WriteByte(0x00);
            }

            int status = Comm.Execute(d, true);
            if (status != 0) return status;
            mode = (ushort)System.BitConverter.ToUInt16(d.ReceivedData, 0);
            return (status);
        }

        /// <summary>
        /// Gets the Ramp Parameters
        /// </summary>
        /// <param name="mode">output parameter</param>
        /// <param name="up">output parameter</param>
        /// <param name="down">output parameter</param>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int GetRampParameters(out UInt16 mode, out UInt16 up, out UInt16 down)
        {
            mode = 0;
            up = 0;
            down = 0;
            AEBusCmdData d = new AEBusCmdData(0x97);            
            // The request without a selector returns mode, up and down at offsets 0, 2 and 4. The
            // selector-based reads below return a leading word first, so their fields start at
            // offset 2.
            int status = Comm.Execute(d, true);
            if (status != 0) return status;
            mode = (UInt16)System.BitConverter.ToUInt16(d.ReceivedData, 0);
            up = (UInt16)System.BitConverter.ToUInt16(d.ReceivedData, 2);
            down = (UInt16)System.BitConverter.ToUInt16(d.ReceivedData, 4);
            return (status);
        }

        /// <summary>
        /// Gets the Ramp Parameters
        /// </summary>
        /// <param name="mode">output parameter</param>
        /// <param name="up">output parameter</param>
        /// <param name="down">output parameter</param>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int GetRampParameters(int state, out UInt16 mode, out UInt16 up, out UInt16 down)
        {
            mode = 0;
            up = 0;
            down = 0;

            AEBusCmdData d = new AEBusCmdData(0x97);
            // State 0 sends selector 4 and any other state sends 1. The reply begins with a 2-byte
            // word that is skipped, so mode is read at offset 2, not 0.
            if (state == 0)
            {
                d.WriteUShort(0x0004);
            }
            else
            {
                d.WriteUShort(0x0001);
            }
            int status = Comm.Execute(d, true);
            if (status != 0) return status;
            // The offsets here are 2, 4 and 6, one word later than the overload without a state.
            // Reusing the other overload's offsets would read the leading word as the mode.
            mode = (UInt16)System.BitConverter.ToUInt16(d.ReceivedData, 2);
            up = (UInt16)System.BitConverter.ToUInt16(d.ReceivedData, 4);
            down = (UInt16)System.BitConverter.ToUInt16(d.ReceivedData, 6);
            return (status);
        }

        /// <summary>
        /// Gets the Ramp Memory Mode
        /// </summary>
        /// <param name="mode">Output Mode</param>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int GetRampMemoryMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData d = new AEBusCmdData(0x97);
            // Selector 2 of command 0x97 asks for the memory mode. The value is at offset 2 after
            // the leading word.
            d.WriteUShort(0x0002);
            int status = Comm.Execute(d, true);
            if (status != 0) return status;
            mode = (ushort)System.BitConverter.ToUInt16(d.ReceivedData, 2);
            return (status);
        }

        /// <summary>
        /// Gets the Ramping Configuration Mode
        /// </summary>
        /// <param name="mode">Output Mode</param>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int GetRampingConfigurationMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData d = new AEBusCmdData(0x97);
            // Selector 5 of command 0x97 asks for the ramping configuration mode. It also skips
            // the leading word of the reply.
            d.WriteUShort(0x0005);
            int status = Comm.Execute(d, true);
            if (status != 0) return status;
            mode = (ushort)System.BitConverter.ToUInt16(d.ReceivedData, 2);
            return (status);
        }

        /// <summary>
        /// Gets the Retuning Threshold
        /// </summary>
        /// <param name="threshold">output parameter</param>
        /// <returns>0 for success, otherwise transaction failed</returns>
        public virtual int GetRetuningThreshold(ref uint threshold)
        {
            // Command 0x9E with no payload reads the threshold. The setters above use 0x9E only as
            // a subcommand of 0x76, which is a different command.
            AEBusCmdData d = new AEBusCmdData(0x9E);
            int status = Comm.Execute(d, true);
            if (status != 0) return status;
            // The threshold is the first four reply bytes, unsigned. On failure the ref value is
            // unchanged.
            threshold = System.BitConverter.ToUInt32(d.ReceivedData, 0);
            return (status);
        }        
    }
}
