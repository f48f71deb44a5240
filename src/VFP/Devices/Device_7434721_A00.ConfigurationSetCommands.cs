/*
 * Sends write commands to the generator over AE Bus, one method per setting. Each method builds an
 * AEBusCmdData for a command number, appends payload fields in a fixed order and width, and
 * returns the status code from Comm.Execute unchanged. Many methods share a command number and are
 * told apart by a leading selector: a 16-bit field for 0x1A and 0x1F, a byte for 0x20, 0x24, 0x27,
 * 0x47 and 0x53, or the SubCommand property for 0x57. Overloads that take a state compare it with
 * Main.TabItem.Pre and Post to pick a selector value. Three methods act on success:
 * SetPulseArcManagementMode stores PulseArcMode, Reset calls OnResetting after a Yes/No prompt,
 * and Unlock calls OnUnlocked.
 */
using System;
using AECommLibrary;
using VFP.Forms;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Fan;
using VFP.Forms.TuningLog;
using VFP.Properties;
using Convert = System.Convert;

namespace VFP.Devices
{
    /// <summary>
    /// Device class for family 7434721_A00.
    /// </summary>
    internal partial class Device_7434721_A00 : AEDevice, Forms.Main.Input.IPowerOnOff, Forms.Main.Input.IControlMode, Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        Forms.Main.Input.IRegulationMode, Forms.Main.Input.ISetpointDualLevelPulsing, Forms.Main.Input.ISetpoint, Forms.Main.Input.ISetpointDurationTableMultiLevelPulsing,
        Forms.Main.Readout.IPowerReadoutSingleDualPulsing, Forms.Main.Readout.IPowerReadoutMultiLevelPulsing, Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, 
        Forms.Main.Readout.IFrequencyReadoutQuadPulsing, Forms.Main.Readout.IExternalReadbackBias,
        Forms.Main.Info.IUnitInfo, Forms.Main.Info.IFenneRo, Forms.Main.Info.IProcessStatus, Forms.Main.Info.IGeneratorReadings, Forms.Main.Info.IFaultsWarnings,
        Forms.Main.IBasicViewDualPulsing, Forms.Main.IBasicViewStandard,
        Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasic,
        Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        Forms.Configuration.Frequency.IGammaThresholdModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, Forms.Configuration.Frequency.IIgnitionMode,
        Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyStep, Forms.Configuration.Frequency.IFrequencyStepGain,
        Forms.Configuration.Frequency.ISweepAutoFrequency,
        Forms.Configuration.Frequency.IFrequencySkip, Forms.Configuration.Frequency.IFrequencyTuningMode,
        Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        Forms.Configuration.Frequency.IFastIgnitionTuning, Forms.Configuration.Frequency.IFastIgnition,
        Forms.Configuration.Frequency.IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
        Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        Forms.Configuration.Frequency.ITuningDelayEvent, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        Forms.Configuration.Pulsing.IPulsingMode, Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        Forms.Configuration.Pulsing.IPulsingParameters,
        Forms.Configuration.Pulsing.ISyncDelayDualPulsing, Forms.Configuration.Pulsing.ISlaveDualPulsing,
        Forms.Configuration.Pulsing.IPulsingOutput
        , Forms.Configuration.Pulsing.IPulseMeasurementDelays, Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing,
        Forms.Configuration.Pulsing.IPulsingRamp,
        Forms.Configuration.Pulsing.IPulsingParametersMultiLevelConsolidated,
        Forms.Configuration.Pulsing.IPulsingCapabilities, Forms.Configuration.Pulsing.IPulseWarningFaultStatus, Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, Forms.Configuration.Limits.IPowerLimits,
        Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, Forms.Configuration.ArcManagement.IArcConfiguration, Forms.Configuration.ArcManagement.IArcStatus,
        Forms.Configuration.SerialPort.ISerialPort,
        Forms.Configuration.Network.INetwork, Forms.Configuration.Recipe.IRecipe, Forms.Configuration.IEditRecipeDualPulsingFinalOutput,
        Forms.Configuration.IEditRecipeDualPulsing, Forms.Configuration.IEditRecipe,
        Forms.Configuration.UserCard.IUserReadbackFilterConfig, Forms.Configuration.UserCard.IUserCardLowScale, Forms.Configuration.UserCard.IUserCardConfiguration,
        Forms.Configuration.CEX.ICexControl, Forms.Configuration.RTC.IRealTimeClock, Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        Forms.Configuration.AutoStability.IAutoStabilityExtended, Forms.Configuration.AutoStability.IAutoStability, Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        Forms.Configuration.Watchdog.IWatchdog,
        Forms.Configuration.IMD.IIMDControl, Forms.Configuration.PIN.IPINReadOnly, Forms.Technical.PIN.IPINEdit,
        Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        Forms.Technical.Fan.IFanOperation4, Forms.Technical.Fan.IFanSpeed4SingleCommand, Forms.Technical.Fan.IFanSmokeDetector2,
        Forms.Technical.LEDPanel.ILEDPanel,
        Forms.Technical.DCSection.IDCVoltageOffsetCalibration, Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        Forms.Technical.CEX.IPhaseOffsetCalibration, Forms.Technical.CEX.IOutputAmplitudeScaleFactor, Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, Forms.Technical.ControlLoop.IDACSlider,
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, Forms.Technical.SPIBusADCData.IUserCardADC,
        Forms.Technical.SPIBusADCData.IDCSectionADC2, Forms.Technical.SPIBusADCData.IDCSectionADC1, Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
        Forms.Technical.Measurement.IMeasurementData, Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        Forms.Technical.DMA.IRegisterEditorMultiLevelPulsing, Forms.Technical.DMA.IDCSectionFPGA,
        Forms.Configuration.ControlLoopGain.IControlLoopGain,
        Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient, 
        Forms.Technical.Thermistor.IAirFlowCFM,
        Forms.Technical.Thermistor.IThermistorDeltaTemperature, Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        Forms.Technical.UserCard.IUserCardBase, Forms.Technical.UserCard.IOutputLatchData,
        Forms.Technical.UserCard.IInputLatchData, Forms.Technical.UserCard.IUserCardSetpointInput,
        Forms.Technical.UserCard.IUserCardDCBiasInput,
        Forms.Technical.UserCard.IForwardPowerDAC, Forms.Technical.UserCard.IReflectedPowerDAC, Forms.Technical.UserCard.IDeliveredPowerDAC, Forms.EEPROM.IEEPROMDigitalSignature,
        Forms.EEPROM.IEEPROM, Forms.Logging.ILogging, Forms.SmithChart.ISmithChart, Forms.Statistics.IStatisticsDisplay,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, Forms.Monitor.IMonitor,
        Forms.DataLogging.IDataLogging, Forms.DataLogging.IInternalLoggingWithStatus, Forms.DataLogging.IInternalLogging, Forms.DataLogging.ILoggingEvent,
        Forms.DataLogging.ICommunicationLogging, Forms.DataLogging.ICustomerInternalDataLogging, Forms.SweepLog.ISweepLogWithPSync, Forms.SweepLog.ISweepLog,
        Forms.TuningLog.ITuningLog, Forms.FastDAQ.IFastDAQ, Forms.ResetStatistics.IResetStatistics,
        Forms.EasyButton.IEasyButton
    {
        #region Commands

        /// <summary>
        /// Pulse Sync Out
        /// </summary>
        public virtual int SetPulseSyncOutput(ushort onOff)
        {
            // Command 0x1A carries pulsing settings, and the first 16-bit field selects which one
            // (2 here). The 16-bit value is followed by a zero field, so the bytes after the
            // selector match the 32-bit writes (selectors 4, 9, 11, 12, 13, 19), which carry a
            // single uint and no padding.
            AEBusCmdData cmd = new AEBusCmdData(0x1a);
            cmd.WriteShort(2);
            cmd.WriteUShort(onOff);
            cmd.WriteShort(0);
            // The int from Comm.Execute is returned as is, so callers compare it with
            // AEErrorCodes.Success. Nothing on this object changes here, whatever the outcome.
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sends the pulse delay.
        /// </summary>
        /// <param name="delay">The delay.</param>
        public virtual int SetPulseSyncInputDelay(uint delay)
        {
            // Selector 4 takes the whole 32-bit delay, so no trailing zero field is written,
            // unlike the 16-bit pulse settings.
            AEBusCmdData cmd = new AEBusCmdData(0x1A);
            cmd.WriteShort(4);
            cmd.WriteUInt(delay);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sends the pulse memory mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        public virtual int SetPulseMemoryMode(ushort mode)
        {
            // Selector 5 follows the 0x1A pattern for 16-bit values: selector, mode, then a zero
            // field, four 16-bit words in all.
            AEBusCmdData cmd = new AEBusCmdData(0x1a);
            cmd.WriteShort(5);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sets the Pulse Explicit Enable Mode
        /// </summary>
        /// <param name="mode"></param>
        public virtual int SetPulseExplicitEnableMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1a);
            // This selector is written with WriteUShort, while the neighbouring methods use
            // WriteShort. For a small non-negative constant such as 6, a short and a ushort have
            // the same bit pattern.
            cmd.WriteUShort(6);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);
            return Comm.Execute(cmd);
        }


        /// <summary>
        /// Enables or disables pulsing.
        /// </summary>
        /// <param name="enabled">Whether or not to enabled pulsing.</param>
        public virtual int SetPulseEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);
            cmd.WriteUShort(7);
            // Convert.ToUInt16 turns true into 1 and false into 0, so selector 7 carries 1 to
            // enable pulsing and 0 to disable it, followed by the usual zero field.
            cmd.WriteUShort(Convert.ToUInt16(enabled));
            cmd.WriteShort(0);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sets the Pulse Arcing Management Mode
        /// </summary>
        /// <param name="mode"></param>
        public virtual int SetPulseArcManagementMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1a);
            // Selector 8 sets the pulse arc management mode with the same selector, value, zero
            // layout as the other 16-bit 0x1A writes.
            cmd.WriteShort(8);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);
            int result = Comm.Execute(cmd);
            // PulseArcMode is updated only after the device accepts the command, so the stored
            // mode follows the last successful write. On a failed write it keeps its previous
            // value and the error code still goes back to the caller.
            if (result == AEErrorCodes.Success) PulseArcMode = mode;
            return result;
        }

        /// <summary>
        /// Slave maximum on time
        /// </summary>
        /// <returns></returns>
        public virtual int SetSlaveMaxOnTime(uint time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1a);
            // Selector 9 with a 32-bit time, the same write the state overload below sends for any
            // state other than Post.
            cmd.WriteShort(9);
            cmd.WriteUInt(time);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Slave maximum on time
        /// </summary>
        /// <returns></returns>
        public virtual int SetSlaveMaxOnTime(int state, uint time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1a);

            // Only Main.TabItem.Post switches to selector 19. Pre and every other state fall back
            // to selector 9, which makes the call identical to the one-argument overload. For
            // example, state Post with time 500 sends 0x1A, 19, 500.
            if (state == (int)Main.TabItem.Post)
                cmd.WriteShort(19);
            else
                cmd.WriteShort(9);

            cmd.WriteUInt(time);
            return Comm.Execute(cmd);
        }


        /// <summary>
        /// Pulse Sync Out Mode
        /// </summary>
        public virtual int SetPulseSyncOutputMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1a);
            // Selector 10 sets the sync output mode. Its trailing zero is written with WriteUShort
            // instead of WriteShort, and both produce the same zero word.
            cmd.WriteUShort(10);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Pulsed RF Slave Duty Cycle
        /// </summary>
        public virtual int SetPulseSlaveDutyCycle(uint cycle)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1a);
            // Selector 11 carries the slave duty cycle as a full 32-bit value with no padding
            // field.
            cmd.WriteUShort(11);
            cmd.WriteUInt(cycle);
            return Comm.Execute(cmd);
        }

        // Post selects sync-delay selector 13, and every other state, Pre included, selects 12.
        // The 32-bit delay follows directly.
        public virtual int SetPulseSyncDelay(int state, uint delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1a);
            if (state == (int)Main.TabItem.Post)
                cmd.WriteUShort(13);
            else
                cmd.WriteUShort(12);
            cmd.WriteUInt(delay);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Pulse Sync Input Fault Timeout
        /// </summary>
        public virtual int SetPulseSyncInputFaultTimeout(ushort timeout)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1a);
            // Selector 18 sets the sync input fault timeout, a 16-bit value followed by a zero
            // field.
            cmd.WriteUShort(18);
            cmd.WriteUShort(timeout);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd);
        }
        
        public virtual int SetActiveRecipe(ushort ActiveRecipe)
        {
            // Command 0x1C has no selector. The payload is just the 16-bit recipe number, and any
            // range check is left to the device.
            AEBusCmdData cmd = new AEBusCmdData(0x1C);
            cmd.WriteUShort(ActiveRecipe);
            return Comm.Execute(cmd);
        }

        public virtual int SetRampParameters(ushort mode, ushort up, ushort down)
        {
            // Command 0x1F without a selector carries three 16-bit fields: mode, then up, then
            // down. The argument order is the wire order, so swapping up and down would swap the
            // ramp rates on the device.
            AEBusCmdData cmd = new AEBusCmdData(0x1f);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(up);
            cmd.WriteUShort(down);
            return Comm.Execute(cmd);
        }

        public virtual int SetRampParameters(int state, ushort mode, ushort up, ushort down)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1f);
            // Pre writes selector 1 and Post writes selector 4 before the three ramp fields. For
            // any other state no selector is written, and the payload matches the three-argument
            // overload exactly.
            if (state == (int)Main.TabItem.Pre)
                cmd.WriteUShort(1);
            else if (state == (int)Main.TabItem.Post)
                cmd.WriteUShort(4);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(up);
            cmd.WriteUShort(down);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sets the ramping memory mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        public virtual int SetRampMemoryMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1f);
            // Selector 2 on 0x1F sets the memory mode. Two zero fields follow, giving four 16-bit
            // words, the same count as the Pre/Post form of SetRampParameters (selector, mode, up,
            // down).
            cmd.WriteUShort(2);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd);
        }

        public virtual int SetCexPhaseOffset(ushort PhaseOffset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x20);
            // Command 0x20 begins with a one-byte selector (0) and then the 16-bit phase offset.
            cmd.WriteByte(0);
            cmd.WriteUShort(PhaseOffset);
            return Comm.Execute(cmd);
        }
        
        public virtual int SetArcSuppressionTime(ushort time)
        {
            // Command 0x24 groups the arc settings: a one-byte selector followed by one 16-bit
            // value. Selectors 0 to 11 are each used by exactly one method here, and 0 is the
            // suppression time.
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            cmd.WriteByte(0);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sets initial arc delay.
        /// </summary>
        /// <param name="time">The time.</param>
        public virtual int SetArcInitialDelayTime(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            // Selector 1 on 0x24 sets the initial arc delay. The time is passed through unscaled.
            cmd.WriteByte(1);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sets setpoint delay
        /// </summary>
        /// <param name="time">The time.</param>
        public virtual int SetArcSetpointDelayTime(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            // Selector 2 on 0x24 sets the arc setpoint delay, with the same byte-plus-16-bit
            // layout.
            cmd.WriteByte(2);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sets the number of restart attempts
        /// </summary>
        /// <param name="attempts">The attempts.</param>
        public virtual int SetArcNumberOfAttempts(ushort attempts)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            // Selector 3 carries the restart attempt count as a 16-bit value. No limit is applied
            // on this side.
            cmd.WriteByte(3);
            cmd.WriteUShort(attempts);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sets the reflected power detection mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        public virtual int SetArcReflectedPowerDetectionMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            // Selector 4 sets the reflected power detection mode. The mode number goes to the
            // device without checking here.
            cmd.WriteByte(4);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sets the external input mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        public virtual int SetArcExternalInputMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            // Selector 5 sets the external input mode for arc handling.
            cmd.WriteByte(5);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd);
        }

        ///<summary>
        /// Switch 'RF Power Latch'
        /// </summary>
        public virtual int SetArcRFPowerLatchState(ushort state)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            // Selector 6 sets the RF power latch state, passed as a raw 16-bit value rather than a
            // bool.
            cmd.WriteByte(6);
            cmd.WriteUShort(state);
            return Comm.Execute(cmd);
        }

        ///<summary>
        /// Switch 'Arc Output Signal Control'
        /// </summary>
        public virtual int SetArcOutputSignalControl(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            // Selector 7 sets arc output signal control.
            cmd.WriteByte(7);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd);

        }

        public virtual int SetArcReflectionCoefficientWindow(ushort window)
        {
            // Selector 8 carries the reflection coefficient window.
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            cmd.WriteByte(8);
            cmd.WriteUShort(window);
            return Comm.Execute(cmd);
        }

        public virtual int ResetCumulativeArcEvents()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            // The reset uses selector 9 and still sends a 16-bit zero, so the command keeps the
            // selector-plus-value shape shared by every 0x24 write.
            cmd.WriteByte(9);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sets the gamma detection mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        public virtual int SetArcGammaDetectionMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            // Selector 10 sets the gamma detection mode.
            cmd.WriteByte(10);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sets the reflected power threshold.
        /// </summary>
        /// <param name="threshold">The threshold.</param>
        /// <returns></returns>
        public virtual int SetArcReflectedPowerThreshold(ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            // Selector 11 carries the reflected power threshold that the threshold interface
            // exposes.
            cmd.WriteByte(11);
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd);
        }

        public virtual int SetTuningTimeoutValues(uint time, ushort mode, ushort state1Gamma, ushort state0Gamma)
        {
            // Command 0x26 has no selector and packs four fields in this order: the 32-bit
            // timeout, the mode, the state 1 gamma, then the state 0 gamma. The state 1 value goes
            // first even though it is the higher-numbered state.
            AEBusCmdData cmd = new AEBusCmdData(0x26);
            cmd.WriteUInt(time);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(state1Gamma);
            cmd.WriteUShort(state0Gamma);
            return Comm.Execute(cmd);
        }

        public virtual int SetWatchdogTimer(ushort timer)
        {
            // Command 0x27 starts with selector byte 0, then the 16-bit watchdog timer value.
            AEBusCmdData cmd = new AEBusCmdData(0x27);
            cmd.WriteByte(0);
            cmd.WriteUShort(timer);
            return Comm.Execute(cmd);
        }


        public virtual int SetAEBusTimeOut(ushort time)
        {
            // Command 0x28 takes the bus timeout as a single 16-bit value with no selector.
            AEBusCmdData cmd = new AEBusCmdData(0x28);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sets the minimum tuning frequency.
        /// </summary>
        /// <param name="freq">The freq.</param>
        public virtual int SetMinimumTuningFrequency(uint freq)
        {
            // Minimum and maximum tuning frequencies use separate commands (0x2C and 0x2D), each a
            // bare 32-bit frequency. No check here keeps the minimum below the maximum.
            AEBusCmdData cmd = new AEBusCmdData(0x2C);
            cmd.WriteUInt(freq);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sets the maximum tuning frequency.
        /// </summary>
        /// <param name="freq">The freq.</param>
        public virtual int SetMaximumTuningFrequency(uint freq)
        {
            // The maximum counterpart of 0x2C, with the same single 32-bit payload.
            AEBusCmdData cmd = new AEBusCmdData(0x2D);
            cmd.WriteUInt(freq);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sets the manual tuning frequency.
        /// </summary>
        /// <param name="frequency">The frequency.</param>
        public virtual int SetTuningStartFrequency(uint frequency)
        {
            // The overload without a state sends no selector byte, only the 32-bit frequency.
            AEBusCmdData cmd = new AEBusCmdData(0x2E);
            cmd.WriteUInt(frequency);
            return Comm.Execute(cmd);
        }

        // The state overloads on 0x2E, 0x30, 0x3A, 0x3C and 0x3D share one mapping: Post gives
        // selector byte 2 and Pre gives 1. They differ only in what an unmatched state sends.
        public virtual int SetTuningStartFrequency(int state, uint freq)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x2E);
            // Here an unmatched state sends selector 0, so this overload always writes a byte and
            // never produces the selector-less payload of the overload above. For example, Pre
            // with 13560000 sends 0x2E, 1, then the uint.
            if (state == (int)Main.TabItem.Post)
                cmd.WriteByte(2);
            else if (state == (int)Main.TabItem.Pre)
                cmd.WriteByte(1);
            else
                cmd.WriteByte(0);
            cmd.WriteUInt(freq);
            return Comm.Execute(cmd);
        }

        public virtual int SetFrequencyMode(byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x30);
            // Without a state, the payload is just the one-byte mode.
            cmd.WriteByte(mode);
            return Comm.Execute(cmd);
        }

        public virtual int SetFrequencyMode(int state, byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x30);
            // An unmatched state writes no selector, leaving only the mode byte. That is the same
            // two-byte-shorter payload as the one-argument SetFrequencyMode.
            if (state == (int)Main.TabItem.Post)
                cmd.WriteByte(2);
            else if (state == (int)Main.TabItem.Pre)
                cmd.WriteByte(1);
            cmd.WriteByte(mode);
            return Comm.Execute(cmd);
        }

        public virtual int SetRetuningThreshold(int state, uint threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x3A);
            // Unlike the other state overloads, an unmatched state here sends selector 3, not 0.
            // For example, state Post with threshold 200 sends 0x3A, 2, 200, while an unmatched
            // state sends 0x3A, 3, 200.
            if (state == (int)Main.TabItem.Post)
                cmd.WriteByte(2);
            else if (state == (int)Main.TabItem.Pre)
                cmd.WriteByte(1);
            else
                cmd.WriteByte(3);
            cmd.WriteUInt(threshold);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sets the retuning threshold.
        /// </summary>
        /// <param name="threshold">The threshold.</param>
        public virtual int SetRetuningThreshold(uint threshold)
        {
            // With no state, the 32-bit threshold is sent without any selector byte.
            AEBusCmdData cmd = new AEBusCmdData(0x3A);
            cmd.WriteUInt(threshold);
            return Comm.Execute(cmd);
        }

        public virtual int SetTuneDelay(uint time)
        {
            // Command 0x3C without a state carries only the 32-bit tune delay.
            AEBusCmdData cmd = new AEBusCmdData(0x3C);
            cmd.WriteUInt(time);
            return Comm.Execute(cmd);
        }

        public virtual int SetTuneDelay(int state, uint delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x3C);
            // An unmatched state sends selector 0, so every call through this overload includes a
            // selector byte before the delay.
            if (state == (int)Main.TabItem.Post)
                cmd.WriteByte(2);
            else if (state == (int)Main.TabItem.Pre)
                cmd.WriteByte(1);
            else
                cmd.WriteByte(0);
            cmd.WriteUInt(delay);
            return Comm.Execute(cmd);
        }

        public virtual int SetFixedFrequency(uint frequency)
        {
            // Command 0x3D without a state sends only the 32-bit fixed frequency.
            AEBusCmdData cmd = new AEBusCmdData(0x3D);
            cmd.WriteUInt(frequency);
            return Comm.Execute(cmd);
        }

        public virtual int SetFixedFrequency(int state, uint frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x3D);
            // As with SetFrequencyMode, an unmatched state sends no selector, which gives the same
            // bytes as the one-argument overload.
            if (state == (int)Main.TabItem.Post)
                cmd.WriteByte(2);
            else if (state == (int)Main.TabItem.Pre)
                cmd.WriteByte(1);
            cmd.WriteUInt(frequency);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Restarts the device.
        /// </summary>
        public virtual int Reset()
        {
            // The user must answer Yes before anything is sent. Any other answer returns 0 without
            // contacting the device or calling OnResetting.
            if (AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, System.Windows.Forms.MessageBoxIcon.None) != System.Windows.Forms.DialogResult.Yes)
                return 0;

            AEBusCmdData cmd = new AEBusCmdData(0x42);
            // The reset command carries this single fixed byte as its whole payload.
            cmd.WriteByte(0xAA);
            int result = Comm.Execute(cmd);
            // OnResetting runs only when the device accepts the reset, so listeners are not told
            // of a restart that did not happen.
            if (result == AEErrorCodes.Success) OnResetting();
            return result;
        }

        /// <summary>
        /// Unlocks the device.
        /// </summary>
        public override int Unlock()
        {
            // The unlock goes through UnlockAdvanced with the value 0x04, and its result decides
            // whether OnUnlocked is raised. The same code is returned whether it succeeded or not.
            int result = UnlockAdvanced(0x04);

			if (result == AEErrorCodes.Success)
				OnUnlocked();

			return result;
        }

        /// <summary>
        /// Sets the serial port.
        /// </summary>
        /// <param name="serialPort">The serial port.</param>
        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x45);
            // The payload is a fixed leading byte 1, then the address, rate and interface bytes in
            // that order, each one byte wide.
            cmd.WriteByte(1);
            cmd.WriteByte(address);
            cmd.WriteByte(rate);
            cmd.WriteByte(serialInterface);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sets the time.
        /// </summary>
        /// <param name="Time">The time.</param>
        public virtual int SetTime(RTC Time)
        {
            // The clock is sent as seven single bytes from the smallest unit to the largest:
            // seconds, minutes, hours, day of week, day, month, year. The order is fixed, and
            // nothing here checks the ranges.
            AEBusCmdData cmd = new AEBusCmdData(0x46);
            cmd.WriteByte(Time.Seconds);
            cmd.WriteByte(Time.Minutes);
            cmd.WriteByte(Time.Hours);
            cmd.WriteByte(Time.DayOfWeek);
            cmd.WriteByte(Time.Day);
            cmd.WriteByte(Time.Month);
            cmd.WriteByte(Time.Year);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Set IP address.
        /// </summary>
        /// <param name="address">The address.</param>
        public virtual int SetIPAddress(byte[] address)
        {
            // Command 0x47 covers the network settings, chosen by a first byte: 0x00 IP address,
            // 0x01 gateway, 0x02 subnet mask, 0x05 DHCP, 0xC8 domain name, 0xCA DNS address, 0xCB
            // DNS configuration. The address array is written as given, and its length is not
            // checked here.
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            cmd.WriteByte(0x00);
            cmd.WriteByteArray(address);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Set Default Gateway.
        /// </summary>
        /// <param name="address">The address.</param>
        public virtual int SetDefaultGateway(byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            // Gateway uses selector 0x01 with the same raw byte array as the IP address write.
            cmd.WriteByte(0x01);
            cmd.WriteByteArray(address);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Set Subnet Mask.
        /// </summary>
        /// <param name="address">The address.</param>
        public virtual int SetSubnetMask(byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            // Subnet mask uses selector 0x02, again as a caller-supplied byte array.
            cmd.WriteByte(0x02);
            cmd.WriteByteArray(address);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sets the DHCP.
        /// </summary>
        /// <param name="enabled">if set to <c>true</c> [enabled].</param>
        public virtual int SetDHCPEnable(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            // DHCP uses selector 0x05 followed by the flag written with WriteBool.
            cmd.WriteByte(0x05);
            cmd.WriteBool(enabled);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sets the name of the domain.
        /// </summary>
        /// <param name="name">The name.</param>
        public virtual int SetDomainName(string name)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            // The domain name uses selector 0xC8, and the string encoding and length handling are
            // left to WriteString.
            cmd.WriteByte(0xC8);
            cmd.WriteString(name);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sets the DNS IP address.
        /// </summary>
        /// <param name="address">The address.</param>
        public virtual int SetDNSIPAddress(byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            // The DNS server address uses selector 0xCA with a raw byte array.
            cmd.WriteByte(0xCA);
            cmd.WriteByteArray(address);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sets the DNS configuration.
        /// </summary>
        /// <param name="config">The configuration.</param>
        public virtual int SetDNSConfiguration(ushort config)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            // DNS configuration uses selector 0xCB with a 16-bit value instead of an address.
            cmd.WriteByte(0xCB);
            cmd.WriteUShort(config);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sets state of a dac channel.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="channel">The channel.</param>
        /// <param name="value">The value.</param>
        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            // Command 0x50 addresses one DAC output with a device byte, then a channel byte, then
            // the 16-bit value to drive.
            AEBusCmdData cmd = new AEBusCmdData(0x50);
            cmd.WriteByte(device);
            cmd.WriteByte(channel);
            cmd.WriteUShort(value);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sets whether or not a fault is masked.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <param name="masked">Whether or not to mask.</param>
        public virtual int SetFaultMasked(ushort code, bool masked)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x52);
            // The mask flag goes before the fault code, which is the reverse of the parameter
            // order. Changing the order of these two writes would change the meaning on the wire.
            cmd.WriteBool(masked);
            cmd.WriteUShort(code);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sets the user card output latch data.
        /// </summary>
        /// <param name="data">The data.</param>
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x53);
            // Command 0x53 picks the latch with its first byte: 0 is the user card output latch
            // and 1 is the LED panel. The data byte follows.
            cmd.WriteByte(0);
            cmd.WriteByte(data);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sets the front panel LEDs
        /// </summary>
        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x53);
            // Selector 1 on 0x53 writes the front panel LED latch byte.
            cmd.WriteByte(0x01);
            cmd.WriteByte(data);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Resets the performance monitor statistics.
        /// </summary>
        public virtual int ResetPerformanceMonitorStatistics()
        {
            // Command 0x57 selects its function through the SubCommand property instead of a
            // payload field. Sub-command 1 resets the performance statistics and still sends one
            // 16-bit zero.
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x01;
            cmd.WriteUShort(0x00);
            return Comm.Execute(cmd);
        }

        public virtual int SetMemoryAddressValue(ushort state, uint address, ushort offset, ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            // Sub-command 2 writes one memory location with a fixed layout: the 16-bit state, a
            // zero uint, the 32-bit address, the 16-bit offset, a zero, the 16-bit value, then a
            // final zero. Removing any of the zero fields would shift every field after it.
            cmd.SubCommand = 0x02;
            cmd.WriteUShort(state);
            cmd.WriteUInt(0);
            cmd.WriteUInt(address);
            cmd.WriteUShort(offset);
            cmd.WriteUShort(0);
            cmd.WriteUShort(value);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sets the user card setpoint input gain offset.
        /// </summary>
        /// <param name="destination">The Destination.</param>
        /// <param name="gain">The gain.</param>
        /// <param name="offset">The offset.</param>
        public virtual int SetUserCardSetpointInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            // Sub-commands 5, 6, 7, 8 and 0x0A share one layout: a 16-bit destination, then a
            // signed gain and a signed offset. Only the sub-command number tells the setpoint,
            // forward, reflected, delivered and DC bias channels apart.
            cmd.SubCommand = 0x05;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sets the user card forward power gain offset.
        /// </summary>
        /// <param name="destination">The Destination.</param>
        /// <param name="gain">The gain.</param>
        /// <param name="offset">The offset.</param>
        public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            // Sub-command 6 applies the same destination, gain, offset layout to forward power.
            cmd.SubCommand = 0x06;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sets the user card reflected power gain offset.
        /// </summary>
        /// <param name="destination">The Destination.</param>
        /// <param name="gain">The gain.</param>
        /// <param name="offset">The offset.</param>
        public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            // Sub-command 7 applies it to reflected power.
            cmd.SubCommand = 0x07;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sets the user card delivered power gain offset.
        /// </summary>
        /// <param name="destination">The Destination.</param>
        /// <param name="gain">The gain.</param>
        /// <param name="offset">The offset.</param>
        public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            // Sub-command 8 applies it to delivered power.
            cmd.SubCommand = 0x08;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sets the user card DC bias input gain offset.
        /// </summary>
        /// <param name="destination">The Destination.</param>
        /// <param name="gain">The gain.</param>
        /// <param name="offset">The offset.</param>
        public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            // Sub-command 0x0A applies it to the DC bias input.
            cmd.SubCommand = 0x0A;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return Comm.Execute(cmd);
        }


        public virtual int SetTuningLogMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            // Sub-command 0x0B drives the tuning log, and its first field picks the action: 1 sets
            // the mode, 2 starts logging and 3 stops it. Actions 1 and 2 send the mode plus a zero
            // field.
            cmd.SubCommand = 0x0B;
            cmd.WriteUShort(0x01);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0x00);
            return Comm.Execute(cmd);
        }

        public virtual int StartTuneLogging(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            // Start uses action 2 with the mode, so a start can carry a different mode from the
            // one set earlier with action 1.
            cmd.SubCommand = 0x0B;
            cmd.WriteUShort(2);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd);
        }

        public virtual int StopTuneLogging()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x0B;
            // Stop writes one 32-bit zero in place of the mode and the padding field, which keeps
            // the same byte count as the start and set-mode payloads.
            cmd.WriteUShort(3);
            cmd.WriteUInt(0);
            return Comm.Execute(cmd);
        }


        public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            // Sub-command 0x0E takes a fan selection value, then a flag that is inverted from the
            // bool: enabled sends 0 and disabled sends 1. For example, SetFansEnabled(sel, false)
            // writes sel, then 1.
            cmd.SubCommand = 0x0E;
            cmd.WriteUShort(fanSelection);
            if (enabled)
                cmd.WriteUShort(0);
            else
                cmd.WriteUShort(1);
            return Comm.Execute(cmd);
        }
        #endregion
    }
}
