using AECommLibrary;
using System;
using System.Threading;
using System.Timers;
using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.DataLogging;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Monitor;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Main;
using VFP.Forms.Configuration.General;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.Technical.PIN;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.ConfigFile;

namespace VFP.Devices
{
    #region Generator Definitions
    #region Write Commands

    /// <summary>
    /// Device_7434771_A00 Class
    /// </summary>
    internal partial class Device_7434771_A00 :
        AEDevice,
        IPowerOnOff,
        IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpoint,
        ISetpointDualLevelPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        ISerialPort,
        INetwork,
        IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryMode,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode,
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
        IArcConfiguration,
        IArcStatus,
        ICexControl,
        IIMDControl,
        IPulsingMode,
        IPulsingParametersSimultaneousSend,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersFreqStepDirectionMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IUserCardConfiguration,
        IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        IDeviceConfig,
        ISyncTech,
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQ,
        IPINEdit,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
        IBuckADC,
        IRFControlADC,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IUserCardBase,
        IInputLatchData,
        IOutputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IColdplateWaterThermistor,
        IBoostThermistor,
        IBuckThermistor,
        IRFControlThermistor,
        IRegisterEditor,
        IDCSectionFPGA,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanAirFlow,
        ILEDPanel,
        IACLine3Phase,
        IDCVoltageCurrent,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IDCFaultLog,
        IEEPROMDigitalSignature,
        IEEPROM,
        ITuningLogDualPulsing,
        ITuningLog,
        ISweepLog,
        IResetStatistics,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IConfigFile,
        IEasyButtonConfigFile,
        IEasyButton,
        IAutoRunDualPulsing,
        IAutoRun
    {
        /// <summary>
        /// Set Ramping Configuration Mode (SetRampingConfigurationMode)
        /// </summary>
        /// <param name="mode">Setpoint Ramping Configuration. (0=Disable,1=Enable)</param>
        /// <returns>Return Code</returns>
        public virtual int SetRampingConfigurationMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(0x1F);
            // Command 0x1F takes four words. The first, 5, selects the ramping configuration item,
            // the second carries the mode, and the last two are zero filler that keeps the payload
            // at 8 bytes.
            data.WriteUShort(5);
            data.WriteUShort(mode);
            data.WriteUShort(0);
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set CEX Phase Offset (SetCexPhaseOffset)
        /// </summary>
        /// <param name="PhaseOffset">CEX Phase Offset</param>
        /// <returns>Return Code</returns>
        public virtual int SetCexPhaseOffset(ushort PhaseOffset)
        {
            AEBusCmdData data = new AEBusCmdData(0x20);
            // Selector 0 precedes the 2-byte phase offset.
            data.WriteByte(0);
            data.WriteUShort(PhaseOffset);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Arc Suppression Time (SetArcSuppressionTime)
        /// </summary>
        /// <param name="time">Suppression Time</param>
        /// <returns>Return Code</returns>
        public virtual int SetArcSuppressionTime(ushort time)
        {
            // All the arc setters share command 0x24 and differ only in the leading selector byte
            // (0 to 10), each followed by one 2-byte value.
            AEBusCmdData data = new AEBusCmdData(0x24);
            data.WriteByte(0);
            data.WriteUShort(time);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Arc Initial Delay Time (SetArcInitialDelayTime)
        /// </summary>
        /// <param name="time">Initial Delay Time</param>
        /// <returns>Return Code</returns>
        public virtual int SetArcInitialDelayTime(ushort time)
        {
            AEBusCmdData data = new AEBusCmdData(0x24);
            data.WriteByte(1);
            data.WriteUShort(time);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Arc Set Point Delay Time (SetArcSetpointDelayTime)
        /// </summary>
        /// <param name="time">Setpoint Delay Time</param>
        /// <returns>Return Code</returns>
        public virtual int SetArcSetpointDelayTime(ushort time)
        {
            AEBusCmdData data = new AEBusCmdData(0x24);
            data.WriteByte(2);
            data.WriteUShort(time);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Arc Number of Attempts (SetArcNumberOfAttempts)
        /// </summary>
        /// <param name="attempts">Number of Attempts</param>
        /// <returns>Return Code</returns>
        public virtual int SetArcNumberOfAttempts(ushort attempts)
        {
            AEBusCmdData data = new AEBusCmdData(0x24);
            data.WriteByte(3);
            data.WriteUShort(attempts);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Arc Reflected Power Detection Mode (SetArcReflectedPowerDetectionMode)
        /// </summary>
        /// <param name="mode">Reflected Power Detection Mode</param>
        /// <returns>Return Code</returns>
        public virtual int SetArcReflectedPowerDetectionMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(0x24);
            data.WriteByte(4);
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Arc External Input Mode (SetArcExternalInputMode)
        /// </summary>
        /// <param name="mode">External Input Mode</param>
        /// <returns>Return Code</returns>
        public virtual int SetArcExternalInputMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(0x24);
            data.WriteByte(5);
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Arc RF Power Latch State (SetArcRFPowerLatchState)
        /// </summary>
        /// <param name="state">RF Power Latch State</param>
        /// <returns>Return Code</returns>
        public virtual int SetArcRFPowerLatchState(ushort state)
        {
            AEBusCmdData data = new AEBusCmdData(0x24);
            data.WriteByte(6);
            data.WriteUShort(state);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Arc Output Signal Control (SetArcOutputSignalControl)
        /// </summary>
        /// <param name="mode">Mode</param>
        /// <returns>Return Code</returns>
        public virtual int SetArcOutputSignalControl(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(0x24);
            data.WriteByte(7);
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Arc Reflection Coefficient Window (SetArcReflectionCoefficientWindow)
        /// </summary>
        /// <param name="window">Window</param>
        /// <returns>Return Code</returns>
        public virtual int SetArcReflectionCoefficientWindow(ushort window)
        {
            AEBusCmdData data = new AEBusCmdData(0x24);
            data.WriteByte(8);
            data.WriteUShort(window);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Reset Cumulative Arc Events (ResetCumulativeArcEvents)
        /// </summary>
        /// <returns>Return Code</returns>
        public virtual int ResetCumulativeArcEvents()
        {
            // Selector 9 is a reset action, so its 2-byte value is a fixed zero that only keeps
            // the payload shape.
            AEBusCmdData data = new AEBusCmdData(0x24);
            data.WriteByte(9);
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Enable/Disable Arc Gamma Detection (SetArcGammaDetectionMode)
        /// </summary>
        /// <param name="mode">Gamma Detection Disabled/Enabled</param>
        /// <returns>Return Code</returns>
        public virtual int SetArcGammaDetectionMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(0x24);
            data.WriteByte(10);
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Arc Tuning Timeout Values (SetTuningTimeoutValues)
        /// </summary>
        /// <param name="time">Timeout Time</param>
        /// <param name="mode">Timeout Detection Mode</param>
        /// <param name="state1Gamma">State1 Gamma Threshold Time</param>
        /// <param name="state0Gamma">State0 Gamma Threshold Time</param>
        /// <returns>Return Code</returns>
        public virtual int SetTuningTimeoutValues(uint time, ushort mode, ushort state1Gamma, ushort state0Gamma)
        {
            AEBusCmdData data = new AEBusCmdData(0x26);
            // The timeout is a 4-byte value while the other three fields are 2 bytes each, for 10
            // bytes in this order: time, mode, state1, state0. The state1 threshold is sent before
            // state0.
            data.WriteUInt(time);
            data.WriteUShort(mode);
            data.WriteUShort(state1Gamma);
            data.WriteUShort(state0Gamma);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Watchdog Timer (SetWatchdogTimer)
        /// </summary>
        /// <param name="timer">Watchdog Timer</param>
        /// <returns>Return Code</returns>
        public virtual int SetWatchdogTimer(ushort timer)
        {
            AEBusCmdData data = new AEBusCmdData(0x27);
            // Selector byte 0 comes before the 2-byte timer value.
            data.WriteByte(0);
            data.WriteUShort(timer);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set AEBus Time-Out (SetAEBusTimeOut)
        /// </summary>
        /// <param name="time">AEBus Time-Out</param>
        /// <returns>Return Code</returns>
        public virtual int SetAEBusTimeOut(ushort time)
        {
            AEBusCmdData data = new AEBusCmdData(0x28);
            // This command has no selector; the payload is only the 2-byte timeout.
            data.WriteUShort(time);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Minimum Tuning frequency (SetMinimumTuningFrequency)
        /// </summary>
        /// <param name="freq">Actual Frequency</param>
        /// <returns>Return Code</returns>
        public virtual int SetMinimumTuningFrequency(uint freq)
        {
            AEBusCmdData data = new AEBusCmdData(0x2C);
            // The minimum and maximum limits go out as separate commands, 0x2C and 0x2D, and
            // nothing here checks that min is not greater than max.
            data.WriteUInt(freq);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Maximum Tuning Frequency (SetMaximumTuningFrequency)
        /// </summary>
        /// <param name="freq">Actual Frequency</param>
        /// <returns>Return Code</returns>
        public virtual int SetMaximumTuningFrequency(uint freq)
        {
            AEBusCmdData data = new AEBusCmdData(0x2D);
            data.WriteUInt(freq);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Tuning Start Frequency (SetTuningStartFrequency)
        /// </summary>
        /// <param name="frequency">Tuning Start Frequency</param>
        /// <returns>Return Code</returns>
        public virtual int SetTuningStartFrequency(uint frequency)
        {
            // The single-argument form writes no level selector, only the 4-byte frequency.
            AEBusCmdData data = new AEBusCmdData(0x2E);
            data.WriteUInt(frequency);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Tuning Start Frequency (SetTuningStartFrequency)
        /// </summary>
        /// <param name="state">Pulse level to send frequency to (Dual Pulsing)</param>
        /// <param name="freq">Tuning Start Frequency</param>
        /// <returns>Return Code</returns>
        public virtual int SetTuningStartFrequency(int state, uint freq)
        {
            AEBusCmdData data = new AEBusCmdData(0x2E);
            // Pulse level 0 maps to selector 2 and level 1 to selector 1, so the level number and
            // the selector byte are reversed. Any other level writes selector 0, ahead of the
            // 4-byte frequency.
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else if (state == 1)
            {
                data.WriteByte(1);
            }
            else
            {
                data.WriteByte(0);
            }
            data.WriteUInt(freq);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Frequency Mode (SetFrequencyMode)
        /// </summary>
        /// <param name="mode">Frequency Mode</param>
        /// <returns>Return Code</returns>
        public virtual int SetFrequencyMode(byte mode)
        {
            AEBusCmdData data = new AEBusCmdData(0x30);
            // Without a level selector the payload is the single mode byte.
            data.WriteByte(mode);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Frequency Mode (SetFrequencyMode)
        /// </summary>
        /// <param name="state">Pulse level to send frequency to (Dual Pulsing)</param>
        /// <param name="mode">Frequency Mode</param>
        /// <returns>Return Code</returns>
        public virtual int SetFrequencyMode(int state, byte mode)
        {
            AEBusCmdData data = new AEBusCmdData(0x30);
            // Only levels 0 and 1 write a selector byte (2 and 1, reversed as in the other
            // dual-pulsing setters). Any other level writes none, so the payload is just the mode
            // byte, the same as the single-argument overload.
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else if (state == 1)
            {
                data.WriteByte(1);
            }
            data.WriteByte(mode);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Retuning Threshold (SetRetuningThreshold)
        /// </summary>
        /// <param name="threshold">Tuning Threshold</param>
        /// <returns>Return Code</returns>
        public virtual int SetRetuningThreshold(uint threshold)
        {
            AEBusCmdData data = new AEBusCmdData(0x3A);
            data.WriteUInt(threshold);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Retuning Threshold (SetRetuningThreshold)
        /// </summary>
        /// <param name="state">Pulse level to send frequency to (Dual Pulsing)</param>
        /// <param name="threshold">Tuning Threshold</param>
        /// <returns>Return Code</returns>
        public virtual int SetRetuningThreshold(int state, uint threshold)
        {
            AEBusCmdData data = new AEBusCmdData(0x3A);
            // Level 0 sends selector 2 and level 1 sends selector 1. Unlike the tune delay and
            // start frequency overloads, any other level sends selector 3 here, not 0.
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else if (state == 1)
            {
                data.WriteByte(1);
            }
            else
            {
                data.WriteByte(3);
            }
            data.WriteUInt(threshold);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Tune Delay (SetTuneDelay)
        /// </summary>
        /// <param name="time">Delay Time</param>
        /// <returns>Return Code</returns>
        public virtual int SetTuneDelay(uint time)
        {
            AEBusCmdData data = new AEBusCmdData(0x3C);
            data.WriteUInt(time);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Tune Delay (SetTuneDelay)
        /// </summary>
        /// <param name="state">Pulse level to send frequency to (Dual Pulsing)</param>
        /// <param name="delay">Delay Time</param>
        /// <returns>Return Code</returns>
        public virtual int SetTuneDelay(int state, uint delay)
        {
            AEBusCmdData data = new AEBusCmdData(0x3C);
            // Same level-to-selector mapping as the start frequency overload: 0 goes to 2, 1 goes
            // to 1, and anything else goes to 0, followed by the 4-byte delay.
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else if (state == 1)
            {
                data.WriteByte(1);
            }
            else
            {
                data.WriteByte(0);
            }
            data.WriteUInt(delay);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Fixed Frequency (SetFixedFrequency)
        /// </summary>
        /// <param name="frequency">Fixed Frequency</param>
        /// <returns>Return Code</returns>
        public virtual int SetFixedFrequency(uint frequency)
        {
            AEBusCmdData data = new AEBusCmdData(0x3D);
            data.WriteUInt(frequency);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Fixed Frequency (SetFixedFrequency)
        /// </summary>
        /// <param name="state">Pulse level to send frequency to (Dual Pulsing)</param>
        /// <param name="frequency">Fixed Frequency</param>
        /// <returns>Return Code</returns>
        public virtual int SetFixedFrequency(int state, uint frequency)
        {
            AEBusCmdData data = new AEBusCmdData(0x3D);
            // Only levels 0 and 1 add a selector byte (2 and 1). Any other level sends the bare
            // 4-byte frequency, which matches the single-argument overload on command 0x3D.
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else if (state == 1)
            {
                data.WriteByte(1);
            }
            data.WriteUInt(frequency);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Performs RF Generator Reset (Reset)
        /// </summary>
        /// <returns>Return Code</returns>
        public virtual int Reset()
        {
            // The confirmation dialog runs before anything is sent, so answering No returns 0
            // without touching the bus, and a caller cannot tell that from a reset that went
            // through.
            if (AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, System.Windows.Forms.MessageBoxIcon.None) != System.Windows.Forms.DialogResult.Yes)
            {
                return 0;
            }
            AEBusCmdData data = new AEBusCmdData(0x42);
            data.WriteByte(0xAA);
            int ret = Comm.Execute(data, true);
            // OnResetting is raised only after the unit accepts the command with return code 0; a
            // failed send leaves the reset notifications unfired.
            if (ret == 0)
            {
                OnResetting();
            }
            return ret;
        }

        /// <summary>
        /// Send UNLOCK Command (Unlock)
        /// </summary>
        /// <returns>Return Code</returns>
        public override int Unlock()
        {
            // Unlock only counts as done when UnlockAdvanced returns 0. Only then is OnUnlocked
            // raised, so listeners never see an unlock that failed.
            int returnCode = UnlockAdvanced(0x04);
            if (returnCode == 0)
            {
                OnUnlocked();
            }

            return returnCode;
        }

        /// <summary>
        /// Set RS232/RS485 Serial Port Parameters (SetSerialPortParameters)
        /// </summary>
        /// <param name="serialPort"># of Serial Port to set</param>
        /// <param name="address">Serial Address</param>
        /// <param name="rate">Serial Baudrate</param>
        /// <param name="serialInterface">Serial Interface</param>
        /// <returns>Return Code</returns>
        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            AEBusCmdData data = new AEBusCmdData(0x45);
            // The port selector is always written as 0x01, whatever serialPort holds, so every
            // call targets the same port. The next three bytes are address, rate and interface, in
            // that order.
            data.WriteByte(0x01);
            data.WriteByte(address);
            data.WriteByte(rate);
            data.WriteByte(serialInterface);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Real Time Clock (SetTime)
        /// </summary>
        /// <param name="Time">RTC</param>
        /// <returns>Return Code</returns>
        public virtual int SetTime(Forms.Configuration.RTC.RTC Time)
        {
            AEBusCmdData data = new AEBusCmdData(0x46);
            // The fields are sent seconds first and year last, one byte each, so Year must already
            // fit in a single byte.
            data.WriteByte(Time.Seconds);
            data.WriteByte(Time.Minutes);
            data.WriteByte(Time.Hours);
            data.WriteByte(Time.DayOfWeek);
            data.WriteByte(Time.Day);
            data.WriteByte(Time.Month);
            data.WriteByte(Time.Year);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Ethernet Network IP Address (SetIPAddress)
        /// </summary>
        /// <param name="address">4-byte IP Address</param>
        /// <returns>Return Code</returns>
        public virtual int SetIPAddress(byte[] address)
        {
            AEBusCmdData data = new AEBusCmdData(0x47);
            // Command 0x47 carries every network setting, chosen by the first byte: 0x00 IP, 0x01
            // gateway, 0x02 subnet, 0x05 DHCP, 0xC8 domain name, 0xCA DNS address and 0xCB DNS
            // configuration.
            data.WriteByte(0x00);
            // The array is written as given, with no length check here. The summary calls for 4
            // bytes, and a different length changes the payload size.
            data.WriteByteArray(address);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Ethernet Network Default Gateway (SetDefaultGateway)
        /// </summary>
        /// <param name="address">4-byte Gateway IP Address</param>
        /// <returns>Return Code</returns>
        public virtual int SetDefaultGateway(byte[] address)
        {
            AEBusCmdData data = new AEBusCmdData(0x47);
            data.WriteByte(0x01);
            data.WriteByteArray(address);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Ethernet Network Subnet Mask (SetSubnetMask)
        /// </summary>
        /// <param name="address">4-byte Subnetmask Address</param>
        /// <returns>Return Code</returns>
        public virtual int SetSubnetMask(byte[] address)
        {
            AEBusCmdData data = new AEBusCmdData(0x47);
            data.WriteByte(0x02);
            data.WriteByteArray(address);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Enable/Disable Dynamic Host Configuration Protocol (DHCP) (SetDHCPEnable)
        /// </summary>
        /// <param name="enabled">DHCP State</param>
        /// <returns>Return Code</returns>
        public virtual int SetDHCPEnable(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData(0x47);
            data.WriteByte(0x05);
            // DHCP shares selector 0x05 with the second byte sent by SetConfigMode.
            data.WriteBool(enabled);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Network Configuration Mode (SetConfigMode)
        /// </summary>
        /// <returns>Return Code</returns>
        public virtual int SetConfigMode()
        {
            AEBusCmdData data = new AEBusCmdData(0x47);
            // This sends a fixed four-byte sequence and takes no arguments.
            data.WriteByte(0x38);
            data.WriteByte(0x05);
            data.WriteByte(0x01);
            data.WriteByte(0x00);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Domain Name (SetDomainName)
        /// </summary>
        /// <param name="name">Network Domain Name</param>
        /// <returns>Return Code</returns>
        public virtual int SetDomainName(string name)
        {
            AEBusCmdData data = new AEBusCmdData(0x47);
            data.WriteByte(0xC8);
            // How the string is encoded and whether it is terminated is left to WriteString. A
            // null or empty name is not checked here.
            data.WriteString(name);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set DNS IP Address (SetDNSIPAddress)
        /// </summary>
        /// <param name="address">4-byte DNS IP Address</param>
        /// <returns>Return Code</returns>
        public virtual int SetDNSIPAddress(byte[] address)
        {
            AEBusCmdData data = new AEBusCmdData(0x47);
            data.WriteByte(0xCA);
            data.WriteByteArray(address);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set DNS Configuration (SetDNSConfiguration)
        /// </summary>
        /// <param name="config">DNS Configuration</param>
        /// <returns>Return Code</returns>
        public virtual int SetDNSConfiguration(ushort config)
        {
            AEBusCmdData data = new AEBusCmdData(0x47);
            data.WriteByte(0xCB);
            // Unlike the other network items, the DNS configuration is a 2-byte value.
            data.WriteUShort(config);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets the DAC Device, Channel, And Value (SetDACState)
        /// </summary>
        /// <param name="device">DAC device</param>
        /// <param name="channel">DAC channel</param>
        /// <param name="value">value</param>
        /// <returns>Return Code</returns>
        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            AEBusCmdData data = new AEBusCmdData(0x50);
            // Device and channel are one byte each, followed by the 2-byte DAC value; nothing is
            // range-checked here.
            data.WriteByte(device);
            data.WriteByte(channel);
            data.WriteUShort(value);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Maskable Fault Masked (SetFaultMasked)
        /// </summary>
        /// <param name="code">Maskable Fault Code</param>
        /// <param name="masked">Mask State</param>
        /// <returns>Return Code</returns>
        public virtual int SetFaultMasked(ushort code, bool masked)
        {
            AEBusCmdData data = new AEBusCmdData(0x52);
            // The mask flag goes before the fault code here, the reverse of the parameter order,
            // so the unit reads the bool first and the code second.
            data.WriteBool(masked);
            data.WriteUShort(code);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set User Card Output Latch Data (SetUserCardOutputLatchData)
        /// </summary>
        /// <param name="data">Data</param>
        /// <returns>Return Code</returns>
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x53);
            // Selector 0 targets the user card output latch; SetLEDPanelOutputLatchState uses
            // selector 1 on the same command 0x53.
            cmd.WriteByte(0);
            cmd.WriteByte(data);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set LED Panel Output Latch State (SetLEDPanelOutputLatchState)
        /// </summary>
        /// <param name="data">Data</param>
        /// <returns>Return Code</returns>
        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x53);
            cmd.WriteByte(1);
            cmd.WriteByte(data);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Reset Performance Monitor Statistics (ResetPerformanceMonitorStatistics)
        /// </summary>
        /// <returns>Return Code</returns>
        public virtual int ResetPerformanceMonitorStatistics()
        {
            AEBusCmdData data = new AEBusCmdData(0x57);
            // Command 0x57 takes its selector through SubCommand rather than a leading payload
            // byte. Each sub-command below defines its own payload layout.
            data.SubCommand = 0x01;
            data.WriteUShort(0x0000);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Memory Address Value (SetMemoryAddressValue)
        /// </summary>
        /// <param name="address">Address of Memory</param>
        /// <param name="offset">Offset Value</param>
        /// <param name="value">FPGA Register Value</param>
        /// <returns>Return Code</returns>
        public virtual int SetMemoryAddressValue(uint address, ushort offset, ushort value)
        {
            AEBusCmdData data = new AEBusCmdData(0x57);
            // The payload is 20 bytes: zero word, zero dword, 4-byte address, 2-byte offset, zero
            // word, then value widened from ushort to a 4-byte field. The zero padding keeps the
            // fields at the offsets the unit expects, so do not drop it.
            data.SubCommand = 0x02;
            data.WriteUShort(0x0000);
            data.WriteUInt(0x00000000);
            data.WriteUInt(address);
            data.WriteUShort(offset);
            data.WriteUShort(0x0000);
            // value is a ushort written as a uint, so the upper 16 bits sent are always zero.
            data.WriteUInt(value);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set User Card Setpoint Input Gain/Offset (SetUserCardSetpointInputGainOffset)
        /// </summary>
        /// <param name="destination">Module, Selector, And Channel</param>
        /// <param name="gain">Gain Value</param>
        /// <param name="offset">Offset Value</param>
        /// <returns>Return Code</returns>
        public virtual int SetUserCardSetpointInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData data = new AEBusCmdData(0x57);
            // The user card gain and offset setters differ only in sub-command: 0x05 setpoint,
            // 0x06 forward, 0x07 reflected, 0x08 delivered and 0x0A DC bias. Each sends
            // destination, then signed gain, then signed offset, 2 bytes each.
            data.SubCommand = 0x05;
            data.WriteUShort(destination);
            data.WriteShort(gain);
            data.WriteShort(offset);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set User Card Forward Power Gain/Offset (SetUserCardForwardPowerGainOffset)
        /// </summary>
        /// <param name="destination">Module, Selector, And Channel</param>
        /// <param name="gain">Gain Value</param>
        /// <param name="offset">Offset Value</param>
        /// <returns>Return Code</returns>
        public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData data = new AEBusCmdData(0x57);
            data.SubCommand = 0x06;
            data.WriteUShort(destination);
            data.WriteShort(gain);
            data.WriteShort(offset);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set User Card Reflected Power Gain/Offset (SetUserCardReflectedPowerGainOffset)
        /// </summary>
        /// <param name="destination">Module, Selector, And Channel</param>
        /// <param name="gain">Gain Value</param>
        /// <param name="offset">Offset Value</param>
        /// <returns>Return Code</returns>
        public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData data = new AEBusCmdData(0x57);
            data.SubCommand = 0x07;
            data.WriteUShort(destination);
            data.WriteShort(gain);
            data.WriteShort(offset);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set User Card Delivered Power Gain/Offset (SetUserCardDeliveredPowerGainOffset)
        /// </summary>
        /// <param name="destination">Module, Selector, And Channel</param>
        /// <param name="gain">Gain Value</param>
        /// <param name="offset">Offset Value</param>
        /// <returns>Return Code</returns>
        public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData data = new AEBusCmdData(0x57);
            data.SubCommand = 0x08;
            data.WriteUShort(destination);
            data.WriteShort(gain);
            data.WriteShort(offset);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set User Card DC Bias Input Gain/Offset (SetUserCardDCBiasInputGainOffset)
        /// </summary>
        /// <param name="destination">Module, Selector, And Channel</param>
        /// <param name="gain">Gain Value</param>
        /// <param name="offset">Offset Value</param>
        /// <returns>Return Code</returns>
        public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData data = new AEBusCmdData(0x57);
            data.SubCommand = 0x0A;
            data.WriteUShort(destination);
            data.WriteShort(gain);
            data.WriteShort(offset);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Tuning Log Mode (SetTuningLogMode)
        /// </summary>
        /// <param name="mode">Tuning Log Mode [Disabled, Normal]</param>
        /// <returns>Return Code</returns>
        public virtual int SetTuningLogMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(0x57);
            data.SubCommand = 0x0B;
            // Action 1 only stores the tuning log mode; StartTuneLogging sends the same layout
            // with action 2 to start logging.
            data.WriteUShort(0x01);
            data.WriteUShort(mode);
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Start Tuning Log (StartTuneLogging)
        /// </summary>
        /// <param name="mode">Tuning Log Mode [Disabled, Normal]</param>
        /// <returns>Return Code</returns>
        public virtual int StartTuneLogging(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(0x57);
            data.SubCommand = 0x0B;
            data.WriteUShort(0x02);
            data.WriteUShort(mode);
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Stop Tuning Log (StopTuneLogging)
        /// </summary>
        /// <returns>Return Code</returns>
        public virtual int StopTuneLogging()
        {
            AEBusCmdData data = new AEBusCmdData(0x57);
            // Sub-command 0x0B takes an action word first: 1 sets the mode, 2 starts logging, 3
            // stops. Set and start follow it with a mode word and a zero word, 6 bytes in all.
            // Stop sends a 4-byte zero instead, which keeps the payload at the same 6 bytes.
            data.SubCommand = 0x0B;
            data.WriteUShort(0x03);
            data.WriteUInt(0);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Fans Enabled (SetFansEnabled)
        /// </summary>
        /// <param name="fanSelection">Fan Selection</param>
        /// <param name="enabled">Control Mode</param>
        /// <returns>Return Code</returns>
        public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData(0x57);
            data.SubCommand = 0x0E;
            data.WriteUShort(fanSelection);
            // The wire value is inverted: enabled sends 0 and disabled sends 1. Keep this mapping
            // if the bool is ever passed straight through.
            if (enabled)
            {
                data.WriteUShort(0x00);
            }
            else
            {
                data.WriteUShort(0x01);
            }

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Internal Logging Enabled (SetInternalLoggingEnabled)
        /// </summary>
        /// <param name="enabled">Enable State</param>
        /// <returns>Return Code</returns>
        public virtual int SetInternalLoggingEnabled(bool enabled)
        { 
            AEBusCmdData data = new AEBusCmdData(0x57);
            // Sub-command 0x15 carries a two-byte header and then a 4-byte value. The first byte
            // picks the log, 0 for internal and 1 for communication, as these methods use them.
            // The second byte picks the action: 0 for enable, 1 for clearing RAM or NVSRAM, 2 for
            // restoring defaults, 3 for memory mode, 4 for buffer mode and 5 for the status mask.
            data.SubCommand = 0x15;
            // Log selector 0 is internal and action 0 is enable, so the value 1 turns logging on
            // and 0 turns it off.
            data.WriteByte(0x00);
            data.WriteByte(0x00);
            if (enabled)
            {
                data.WriteUInt(0x00000001);
            }
            else
            {
                data.WriteUInt(0x00000000);
            }
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Communication Logging Enabled (SetCommunicationLoggingEnabled)
        /// </summary>
        /// <param name="enabled">Enable State</param>
        /// <returns>Return Code</returns>
        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData(0x57);
            data.SubCommand = 0x15;
            // Log selector 1 addresses communication logging with the same enable action and
            // values as the internal log.
            data.WriteByte(0x01);
            data.WriteByte(0x00);
            if (enabled)
            {
                data.WriteUInt(0x00000001);
            }
            else
            {
                data.WriteUInt(0x00000000);
            }
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Reset Internal Log Data RAM (ResetInternalLogDataRAM)
        /// </summary>
        /// <returns>Return Code</returns>
        public virtual int ResetInternalLogDataRAM()
        {
            AEBusCmdData data = new AEBusCmdData(0x57);
            data.SubCommand = 0x15;
            // Action 1 with value 0 clears the RAM copy of the internal log. The same action with
            // value 1 (ResetInternalLogDataNVSRAM) clears the NVSRAM copy, so only the trailing
            // value tells the two apart.
            data.WriteByte(0x00);
            data.WriteByte(0x01);
            data.WriteUInt(0x00000000);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Reset Communication Log Data RAM (ResetCommunicationLogDataRAM)
        /// </summary>
        /// <returns>Return Code</returns>
        public virtual int ResetCommunicationLogDataRAM()
        {
            AEBusCmdData data = new AEBusCmdData(0x57);
            data.SubCommand = 0x15;
            // Log selector 1 with action 1 and value 0 clears communication log RAM. Value 1 on
            // the same pair clears NVSRAM instead.
            data.WriteByte(0x01);
            data.WriteByte(0x01);
            data.WriteUInt(0x00000000);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Reset Internal Log Data NVSRAM (ResetInternalLogDataNVSRAM)
        /// </summary>
        /// <returns>Return Code</returns>
        public virtual int ResetInternalLogDataNVSRAM()
        {
            AEBusCmdData data = new AEBusCmdData(0x57);
            data.SubCommand = 0x15;
            data.WriteByte(0x00);
            data.WriteByte(0x01);
            data.WriteUInt(0x00000001);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Reset Communication Log Data NVSRAM (ResetCommunicationLogDataNVSRAM)
        /// </summary>
        /// <returns>Return Code</returns>
        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            AEBusCmdData data = new AEBusCmdData(0x57);
            data.SubCommand = 0x15;
            data.WriteByte(0x01);
            data.WriteByte(0x01);
            data.WriteUInt(0x00000001);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Restore Internal Logging Default Configuration (RestoreInternalLoggingDefaultConfiguration)
        /// </summary>
        /// <returns>Return Code</returns>
        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            AEBusCmdData data = new AEBusCmdData(0x57);
            data.SubCommand = 0x15;
            data.WriteByte(0x00);
            // Action 2 always sends a value of 1. The value is fixed here and is not a flag the
            // caller controls.
            data.WriteByte(0x02);
            data.WriteUInt(0x00000001);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Restore Communication Logging Default Configuration (RestoreCommunicationLoggingDefaultConfiguration)
        /// </summary>
        /// <returns>Return Code</returns>
        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            AEBusCmdData data = new AEBusCmdData(0x57);
            data.SubCommand = 0x15;
            data.WriteByte(0x01);
            data.WriteByte(0x02);
            data.WriteUInt(0x00000001);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Internal Logging Memory Mode (SetInternalLoggingMemoryMode)
        /// </summary>
        /// <param name="mode">Memory Mode</param>
        /// <returns>Return Code</returns>
        public virtual int SetInternalLoggingMemoryMode(uint mode)
        {
            AEBusCmdData data = new AEBusCmdData(0x57);
            data.SubCommand = 0x15;
            data.WriteByte(0x00);
            data.WriteByte(0x03);
            // The caller's mode is passed straight through as the 4-byte value, with no range
            // check on this side.
            data.WriteUInt(mode);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Communication Logging Memory Mode (SetCommunicationLoggingMemoryMode)
        /// </summary>
        /// <param name="mode">Memory Mode</param>
        /// <returns>Return Code</returns>
        public virtual int SetCommunicationLoggingMemoryMode(uint mode)
        {
            AEBusCmdData data = new AEBusCmdData(0x57);
            data.SubCommand = 0x15;
            data.WriteByte(0x01);
            data.WriteByte(0x03);
            data.WriteUInt(mode);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Internal Logging Memory Buffer Mode (SetInternalLoggingMemoryBufferMode)
        /// </summary>
        /// <param name="mode">Memory Buffer Mode</param>
        /// <returns>Return Code</returns>
        public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData data = new AEBusCmdData(0x57);
            data.SubCommand = 0x15;
            data.WriteByte(0x00);
            data.WriteByte(0x04);
            data.WriteUInt(mode);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Communication Logging Memory Buffer Mode (SetCommunicationLoggingMemoryBufferMode)
        /// </summary>
        /// <param name="mode">Memory Buffer Mode</param>
        /// <returns>Return Code</returns>
        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData data = new AEBusCmdData(0x57);
            data.SubCommand = 0x15;
            data.WriteByte(0x01);
            data.WriteByte(0x04);
            data.WriteUInt(mode);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Internal Logging Process Status Mask (SetInternalLoggingProcessStatusMask)
        /// </summary>
        /// <param name="mask">Mask Value</param>
        /// <returns>Return Code</returns>
        public virtual int SetInternalLoggingProcessStatusMask(uint mask)
        {
            AEBusCmdData data = new AEBusCmdData(0x57);
            data.SubCommand = 0x15;
            data.WriteByte(0x00);
            // Action 5 exists only for the internal log in this file; there is no
            // communication-log counterpart here.
            data.WriteByte(0x05);
            data.WriteUInt(mask);
            return Comm.Execute(data, true);
        }
    }
    #endregion
    #endregion
}
