/*
 * Builds and sends configuration and action commands to the device, one command frame per call.
 * Each setter creates an AECommLibrary.AEBusCmdData for one command number and appends its fields
 * in a fixed order and width. The fields are usually a leading selector, given as a byte, a ushort
 * or the SubCommand property, followed by the caller's values and sometimes zero padding. The
 * frame goes to Comm.Execute, and its int result is returned unchanged. Commands 0x1A, 0x24, 0x47,
 * 0x53 and 0x57 each carry several unrelated settings, told apart only by that selector. Comm is
 * the only state the methods touch, apart from the OnResetting and OnUnlocked notifications that
 * Reset and Unlock raise after a zero result.
 */
using System;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.General;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.TuningLog;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SweepLog;
using VFP.Forms.SmithChart;
using VFP.Forms.DataLogging;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using System.Windows.Forms;


namespace VFP.Devices
{
    internal partial class Device_7434725_A00 : AEDevice,
        IPowerOnOff,IControlMode,IRegulationModeMultiLevelPulsing,IRegulationMode,ISetpointDualLevelPulsing,ISetpoint,
        IPowerReadoutSingleDualPulsing,IFrequencyReadoutSingleDualPulsing,IExternalReadbackBias,
        IUnitInfo,IGeneratorReadings,IFaultsWarnings,IFenneRo,IProcessStatus,
        IBasicViewDualPulsing,IBasicViewStandard,
        ITuningParametersDualLevelPulsing,IGammaThresholdMultiLevelPulsing,IFrequencyBasicMemoryAndRampingMultiLevelPulsing,IFrequencyBasicAndMemoryModeMultiLevelPulsing,IFrequencyBasicMultiLevelPulsing,IFrequencyBasic,IFrequencyBasicMemoryAndRampTime,IFrequencyBasicAndMemoryMode,IIgnitionMode,IFrequencyStepMultiLevelPulsing,IFrequencyStep,IFrequencyStepGain,IFrequencyTuningMode,IFrequencyTuningMaskTimeMultiLevelPulsing,ISweepParametersMultiLevelPulsing,IFrequencySkip,IConfigurableIgnitionMultiLevelPulsing,IContinuousSweep,IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,IFastIgnitionTuningStepBoundsMultiLevelPulsing,IFastIgnitionTuningStepBounds,IFastIgnitionTuning,IFastIgnition,IModelBasedMultiLevelPulsing,IModelBasedMultiLevelPulsingAE,
        IPulsingMode,IPulsingParametersTenthsSimultaneousSend,ISyncDelayDualPulsing,ISlaveDualPulsing,IPulsingOutput,IPulseWarningErrorThreshold,IPulseWarningFaultStatus,IPulseMeasurementDelays,IMeasuredPulsingParameters,IPulsingCapabilities,IPowerEdgeRampingDualPulsing,IFrequencyEdgeRampingDualPulsing,IPulseModulation,IPulseBoost,
        IPowerLimitsCorrectionCoeff,IPowerLimits,
        INetwork,
        IWatchdog,
        IIMDControl,
        ISetPointRampingMultiLevelPulsing,IRampingMemoryMode,
        ISerialPort,
        IRecipe,IEditRecipeDualPulsingFinalOutput,IEditRecipeDualPulsing,IEditRecipe,
        IArcConfigurationReflectedPowerThreshold,IArcConfiguration,IArcStatus,
        ICexControl,
        IUserReadbackFilterConfig,IUserCardLowScale,IUserCardConfiguration,
        IReflectedPowerTimer,
        IRealTimeClock,
        IDualPulsingParamConsolidated,
        IPINReadOnly,IExtendedPINReadOnly,
        ISetpointChangeMaskTime,IUnlockedFaultLatchState,
        ISyncTech,
        IReflectionCoefficient,
        IPINEdit,IExtendedPINEdit,IPerformanceMonitorStatistics,
        IFanOperation4,IFanSpeed4SingleCommand,IFanSmokeDetector2,IFanAirFlow,
        ILEDPanel,
        IACLine3Phase,IDCRailVoltage,
        IPhaseOffsetCalibration,IOutputAmplitudeScaleFactor,IOutputPhaseCalibrationValue,
        ILoopOperation,IDACSlider,
        IMotherboardOnboardADC,IMainBoostADC,IUserCardADC,IBuckADC,IBuckADC25,
        IMeasurementData,IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState,IMaskedFaultsNV,
        IRegisterEditorDualPulsing,IDCSectionFPGA,
        IColdplateWaterThermistor,IBoostThermistor,IBuckThermistor,
        IMeasurementDelayTimeDualPulsing,
        IDCFaultLog,
        IUserCardBase,IOutputLatchData,IInputLatchData,IUserCardSetpointInput,IUserCardDCBiasInput,IForwardPowerDAC,IReflectedPowerDAC,IDeliveredPowerDAC,
        IEEPROMDigitalSignature,IEEPROM,
        IConfigFile,
        ILogging,
        IMonitor,
        IStatisticsDisplay,IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQ,
        IResetStatistics,
        ISweepLogWithPSync,ISweepLog,
        ISmithChart,
        IDataLogging,IInternalLoggingWithStatus,IInternalLogging,ILoggingEvent,ICommunicationLogging,ICustomerInternalDataLogging,
        ITuningLogDualPulsing,ITuningLog,
        IDeviceConfig,
        IAutoRunDualPulsing,IAutoRun,
        IEasyButtonConfigFile,IEasyButton
    {
        // Command 0x1A with a signed 16-bit selector chosen from state, then the 32-bit time.
        // State 0 selects 0x0013, and any other value, including negatives, selects 0x0009. Both
        // constants are positive, so WriteShort puts the same bits on the wire as WriteUShort
        // would.
        public virtual int SetSlaveMaxOnTime(int state, uint time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x1A);

            if(state == 0)
            {
                cmd.WriteShort(0x0013);
            }
            else
            {
                cmd.WriteShort(0x0009);
            }

            cmd.WriteUInt(time);

            return Comm.Execute(cmd, true);
        }

        // Command 0x1A with selector 0x000A, the mode and a trailing zero ushort, six bytes of
        // payload in all. The same padded layout is used by the input fault timeout setter below.
        public virtual int SetPulseSyncOutputMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x1A);
            cmd.WriteUShort(0x000A);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0x0000);

            return Comm.Execute(cmd, true);
        }

        // Selector 0x000B is followed directly by a 32-bit value with no padding, so this payload
        // is also six bytes.
        public virtual int SetPulseSlaveDutyCycle(uint cycle)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x1A);
            cmd.WriteUShort(0x000B);
            cmd.WriteUInt(cycle);

            return Comm.Execute(cmd, true);
        }

        // State 0 selects 0x000D and every other state selects 0x000C. For example, state 1 with
        // delay 500 sends 0x000C and then 500 as a uint.
        public virtual int SetPulseSyncDelay(int state, uint delay)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x1A);
            if(state == 0)
            {
                cmd.WriteUShort(0x000D);
            }
            else
            {
                cmd.WriteUShort(0x000C);
            }
            cmd.WriteUInt(delay);

            return Comm.Execute(cmd, true);
        }

        // Selector 0x0012 followed by the timeout and a zero ushort, the same shape as
        // SetPulseSyncOutputMode.
        public virtual int SetPulseSyncInputFaultTimeout(ushort timeout)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x1A);
            cmd.WriteUShort(0x0012);
            cmd.WriteUShort(timeout);
            cmd.WriteUShort(0x0000);

            return Comm.Execute(cmd, true);
        }

        // Command 0x1C carries only the recipe number as a ushort, with no selector.
        public virtual int SetActiveRecipe(ushort ActiveRecipe)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x1C);
            cmd.WriteUShort(ActiveRecipe);

            return Comm.Execute(cmd, true);
        }

        // Command 0x1F with three ushorts in the order mode, up, down and no leading selector.
        public virtual int SetRampParameters(ushort mode, ushort up, ushort down)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x1F);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(up);
            cmd.WriteUShort(down);

            return Comm.Execute(cmd, true);
        }

        // State 1 prepends selector 0x0001 and state 0 prepends 0x0004. Any other state writes no
        // selector, so the payload becomes exactly the three-ushort frame of the overload above.
        // For example, state 2 sends only mode, up and down.
        public virtual int SetRampParameters(int state, ushort mode, ushort up, ushort down)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x1F);
            if(state == 1)
            {
                cmd.WriteUShort(0x0001);
            }
            else if(state == 0)
            {
                cmd.WriteUShort(0x0004);
            }
            cmd.WriteUShort(mode);
            cmd.WriteUShort(up);
            cmd.WriteUShort(down);

            return Comm.Execute(cmd, true);
        }

        // Also command 0x1F, with selector 0x0002 and the mode, then two zero ushorts. The padding
        // keeps this payload the same four-ushort length as the state overload of
        // SetRampParameters.
        public virtual int SetRampMemoryMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x1F);
            cmd.WriteUShort(0x0002);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0x0000);
            cmd.WriteUShort(0x0000);

            return Comm.Execute(cmd, true);
        }

        // Command 0x20 with a zero selector byte ahead of the 16-bit phase offset.
        public virtual int SetCexPhaseOffset(ushort PhaseOffset)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x20);
            cmd.WriteByte(0x00);
            cmd.WriteUShort(PhaseOffset);

            return Comm.Execute(cmd, true);
        }

        // This and the arc setters below share command 0x24 and a three-byte payload. A selector
        // byte from 0x00 to 0x0B chooses the setting, and a ushort value follows. Here 0x00
        // selects the suppression time.
        public virtual int SetArcSuppressionTime(ushort time)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x24);
            cmd.WriteByte(0x00);
            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }

        // Selector 0x01 of command 0x24, with the time as the ushort value.
        public virtual int SetArcInitialDelayTime(ushort time)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x24);
            cmd.WriteByte(0x01);
            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }

        // Selector 0x02 of command 0x24.
        public virtual int SetArcSetpointDelayTime(ushort time)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x24);
            cmd.WriteByte(0x02);
            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }

        // Selector 0x03 of command 0x24. The attempt count is sent as the raw ushort with no range
        // check here.
        public virtual int SetArcNumberOfAttempts(ushort attempts)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x24);
            cmd.WriteByte(0x03);
            cmd.WriteUShort(attempts);

            return Comm.Execute(cmd, true);
        }

        // Selector 0x04 of command 0x24, carrying the mode value unchanged.
        public virtual int SetArcReflectedPowerDetectionMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x24);
            cmd.WriteByte(0x04);
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        // Selector 0x05 of command 0x24.
        public virtual int SetArcExternalInputMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x24);
            cmd.WriteByte(0x05);
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        // Selector 0x06 of command 0x24. The latch state is passed through as a ushort, not a
        // bool.
        public virtual int SetArcRFPowerLatchState(ushort state)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x24);
            cmd.WriteByte(0x06);
            cmd.WriteUShort(state);

            return Comm.Execute(cmd, true);
        }

        // Selector 0x07 of command 0x24.
        public virtual int SetArcOutputSignalControl(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x24);
            cmd.WriteByte(0x07);
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        // Selector 0x08 of command 0x24, with the window as the ushort value.
        public virtual int SetArcReflectionCoefficientWindow(ushort window)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x24);
            cmd.WriteByte(0x08);
            cmd.WriteUShort(window);

            return Comm.Execute(cmd, true);
        }

        // Selector 0x09 of command 0x24 takes no argument. A zero ushort fills the value field so
        // the payload keeps the three-byte layout of the other arc commands.
        public virtual int ResetCumulativeArcEvents()
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x24);
            cmd.WriteByte(0x09);
            cmd.WriteUShort(0x0000);

            return Comm.Execute(cmd, true);
        }

        // Selector 0x0A of command 0x24.
        public virtual int SetArcGammaDetectionMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x24);
            cmd.WriteByte(0x0A);
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        // Selector 0x0B of command 0x24.
        public virtual int SetArcReflectedPowerThreshold(ushort threshold)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x24);
            cmd.WriteByte(0x0B);
            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }

        // Command 0x26 sends a 32-bit time, then mode, state1Gamma and state0Gamma as ushorts, ten
        // bytes in that order. Note that the state 1 value precedes the state 0 value.
        public virtual int SetTuningTimeoutValues(uint time, ushort mode, ushort state1Gamma, ushort state0Gamma)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x26);
            cmd.WriteUInt(time);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(state1Gamma);
            cmd.WriteUShort(state0Gamma);

            return Comm.Execute(cmd, true);
        }

        // Command 0x27 with selector byte 0x00 and then the 16-bit timer value.
        public virtual int SetWatchdogTimer(ushort timer)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x27);
            cmd.WriteByte(0x00);
            cmd.WriteUShort(timer);

            return Comm.Execute(cmd, true);
        }

        // Command 0x28 carries just the timeout as a ushort.
        public virtual int SetAEBusTimeOut(ushort time)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x28);
            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }

        // Command 0x2C with the frequency as one 32-bit value. The maximum setter uses command
        // 0x2D in the same way, and neither checks the minimum against the maximum.
        public virtual int SetMinimumTuningFrequency(uint freq)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x2C);
            cmd.WriteUInt(freq);

            return Comm.Execute(cmd, true);
        }

        // Command 0x2D, the same single-uint layout as the minimum frequency setter.
        public virtual int SetMaximumTuningFrequency(uint freq)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x2D);
            cmd.WriteUInt(freq);

            return Comm.Execute(cmd, true);
        }

        // Command 0x2E with only the 32-bit frequency. The state overload below adds a leading
        // byte to the same command.
        public virtual int SetTuningStartFrequency(uint frequency)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x2E);
            cmd.WriteUInt(frequency);

            return Comm.Execute(cmd, true);
        }

        // Prepends a state byte: 0 maps to 0x02, 1 maps to 0x01, and any other value maps to 0x00.
        // For example, state 5 with freq 1000 sends 0x00 and then 1000 as a uint.
        public virtual int SetTuningStartFrequency(int state, uint freq)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x2E);

            if(state == 0)
            {
                cmd.WriteByte(0x02);
            }
            else if(state == 1)
            {
                cmd.WriteByte(0x01);
            }
            else
            {
                cmd.WriteByte(0x00);
            }
            cmd.WriteUInt(freq);

            return Comm.Execute(cmd, true);
        }

        // Command 0x30 with the mode as a single byte.
        public virtual int SetFrequencyMode(byte mode)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x30);
            cmd.WriteByte(mode);

            return Comm.Execute(cmd, true);
        }

        // State 0 prepends 0x02 and state 1 prepends 0x01. Any other state writes no prefix, so
        // the frame matches the one-byte overload above.
        public virtual int SetFrequencyMode(int state, byte mode)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x30);

            if(state == 0)
            {
                cmd.WriteByte(0x02);
            }
            else if(state == 1)
            {
                cmd.WriteByte(0x01);
            }
            cmd.WriteByte(mode);

            return Comm.Execute(cmd, true);
        }

        // Command 0x3A with the threshold as one uint.
        public virtual int SetRetuningThreshold(uint threshold)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x3A);
            cmd.WriteUInt(threshold);

            return Comm.Execute(cmd, true);
        }

        // Unlike the other state overloads, the fallback byte here is 0x03, not 0x00 or nothing.
        // State 0 maps to 0x02, 1 maps to 0x01, and anything else maps to 0x03.
        public virtual int SetRetuningThreshold(int state, uint threshold)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x3A);

            if(state == 0)
            {
                cmd.WriteByte(0x02);
            }
            else if(state == 1)
            {
                cmd.WriteByte(0x01);
            }
            else
            {
                cmd.WriteByte(0x03);
            }
            cmd.WriteUInt(threshold);

            return Comm.Execute(cmd, true);
        }

        // Command 0x3C with the delay as one uint.
        public virtual int SetTuneDelay(uint time)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x3C);
            cmd.WriteUInt(time);

            return Comm.Execute(cmd, true);
        }

        // Uses the same state mapping as SetTuningStartFrequency: 0 maps to 0x02, 1 maps to 0x01,
        // and anything else maps to 0x00, followed by the 32-bit delay.
        public virtual int SetTuneDelay(int state, uint delay)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x3C);

            if(state == 0)
            {
                cmd.WriteByte(0x02);
            }
            else if(state == 1)
            {
                cmd.WriteByte(0x01);
            }
            else
            {
                cmd.WriteByte(0x00);
            }
            cmd.WriteUInt(delay);

            return Comm.Execute(cmd, true);
        }

        // Command 0x3D with the frequency as one uint.
        public virtual int SetFixedFrequency(uint frequency)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x3D);
            cmd.WriteUInt(frequency);

            return Comm.Execute(cmd, true);
        }

        // State 0 prepends 0x02 and state 1 prepends 0x01. Other states send the bare uint,
        // identical to the single-argument overload.
        public virtual int SetFixedFrequency(int state, uint frequency)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x3D);
            
            if(state == 0)
            {
                cmd.WriteByte(0x02);
            }
            else if(state == 1)
            {
                cmd.WriteByte(0x01);
            }
            cmd.WriteUInt(frequency);
            return Comm.Execute(cmd, true);
        }

        // Asks the user to confirm before anything is sent. Any answer but Yes returns 0 without
        // contacting the device, so a caller cannot tell a declined prompt from a successful reset
        // by the return value alone. OnResetting is raised only when the command result is 0.
        public virtual int Reset()
        {
            if(AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
            {
                return 0;
            }

            AECommLibrary.AEBusCmdData cmd;
            cmd = new AECommLibrary.AEBusCmdData(0x42);
            // The reset frame is command 0x42 with the single fixed byte 0xAA.
            cmd.WriteByte(0xAA);

            int result = Comm.Execute(cmd, true);

            if(result == 0)
            {
                OnResetting();
            }

            return result;
        }

        // Delegates to UnlockAdvanced with the argument 4, and raises OnUnlocked only when that
        // call returns 0. The nonzero result is passed back unchanged.
        public override int Unlock()
        {
            int result = UnlockAdvanced(4);
            
            if(result == 0)
            {
                OnUnlocked();
            }
            
            return result;
        }

        // Command 0x45 with leading byte 0x01, then the address, rate and serialInterface bytes in
        // that order.
        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x45);
            cmd.WriteByte(0x01);
            cmd.WriteByte(address);
            cmd.WriteByte(rate);
            cmd.WriteByte(serialInterface);
            return Comm.Execute(cmd, true);
        }

        // Command 0x46 with seven bytes ordered from the smallest unit to the largest. The order
        // is seconds, minutes, hours, day of week, day, month and year, and each field is written
        // with WriteByte.
        public virtual int SetTime(VFP.Forms.Configuration.RTC.RTC Time)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x46);
            cmd.WriteByte(Time.Seconds);
            cmd.WriteByte(Time.Minutes);
            cmd.WriteByte(Time.Hours);
            cmd.WriteByte(Time.DayOfWeek);
            cmd.WriteByte(Time.Day);
            cmd.WriteByte(Time.Month);
            cmd.WriteByte(Time.Year);

            return Comm.Execute(cmd, true);
        }

        // Command 0x47 carries the network settings, selected by a first byte. This method and the
        // next two write their array after the selector exactly as passed, with no length check
        // here. Selector 0x00 sets the IP address.
        public virtual int SetIPAddress(byte[] address)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x47);
            cmd.WriteByte(0x00);
            cmd.WriteByteArray(address);
            return Comm.Execute(cmd, true);
        }

        // Selector 0x01 of command 0x47, followed by the raw gateway bytes.
        public virtual int SetDefaultGateway(byte[] address)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x47);
            cmd.WriteByte(0x01);
            cmd.WriteByteArray(address);
            return Comm.Execute(cmd, true);
        }

        // Selector 0x02 of command 0x47, followed by the raw mask bytes.
        public virtual int SetSubnetMask(byte[] address)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x47);
            cmd.WriteByte(0x02);
            cmd.WriteByteArray(address);
            return Comm.Execute(cmd, true);
        }

        // Selector 0x05 of command 0x47, followed by the flag written with WriteBool.
        public virtual int SetDHCPEnable(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x47);
            cmd.WriteByte(0x05);
            cmd.WriteBool(enabled);
            return Comm.Execute(cmd, true);
        }

        // Takes no arguments and always sends the same four bytes, 0x38, 0x05, 0x01 and 0x00,
        // under command 0x47.
        public virtual int SetConfigMode()
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x47);
            cmd.WriteByte(0x38);
            cmd.WriteByte(0x05);
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x00);

            return Comm.Execute(cmd, true);
        }

        // Selector 0xC8 of command 0x47, followed by the name in whatever encoding WriteString
        // produces.
        public virtual int SetDomainName(string name)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x47);
            cmd.WriteByte(0xC8);
            cmd.WriteString(name);
            return Comm.Execute(cmd, true);
        }

        // Selector 0xCA of command 0x47, followed by the address array unchanged.
        public virtual int SetDNSIPAddress(byte[] address)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x47);
            cmd.WriteByte(0xCA);
            cmd.WriteByteArray(address);
            return Comm.Execute(cmd, true);
        }

        // Selector 0xCB of command 0x47. The configuration here is a ushort, where the other
        // network selectors carry bytes or a bool.
        public virtual int SetDNSConfiguration(ushort config)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x47);
            cmd.WriteByte(0xCB);
            cmd.WriteUShort(config);
            return Comm.Execute(cmd, true);
        }

        // Command 0x50 with a device byte, a channel byte and the 16-bit DAC value, in that order.
        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x50);
            cmd.WriteByte(device);
            cmd.WriteByte(channel);
            cmd.WriteUShort(value);
            return Comm.Execute(cmd, true);
        }

        // Command 0x52. The masked flag is written before the fault code, the reverse of the
        // parameter order, so the wire layout is a bool and then a ushort.
        public virtual int SetFaultMasked(ushort code, bool masked)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x52);
            cmd.WriteBool(masked);
            cmd.WriteUShort(code);
            return Comm.Execute(cmd, true);
        }

        // Command 0x53 with selector byte 0x00, followed by the single data byte.
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x53);
            cmd.WriteByte(0x00);
            cmd.WriteByte(data);
            return Comm.Execute(cmd, true);
        }

        // Command 0x53 with selector byte 0x01, otherwise laid out like the user card latch
        // setter.
        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x53);
            cmd.WriteByte(0x01);
            cmd.WriteByte(data);
            return Comm.Execute(cmd, true);
        }

        // Command 0x57 picks its operation through the SubCommand property rather than a payload
        // byte. Subcommand 0x0001 takes no argument, so a zero ushort is sent as the payload.
        public virtual int ResetPerformanceMonitorStatistics()
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x0001;
            cmd.WriteUShort(0x0000);

            return Comm.Execute(cmd, true);
        }

        // Subcommand 0x0002 sends 18 bytes in a fixed layout. The order is state, a zero uint,
        // address, offset, a zero ushort, value and a final zero ushort. The zero fields sit
        // between the caller's values, so their positions must be kept if the layout is edited.
        public virtual int SetMemoryAddressValue(ushort state, uint address, ushort offset, ushort value)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x0002;
            cmd.WriteUShort(state);
            cmd.WriteUInt(0x00000000);
            cmd.WriteUInt(address);
            cmd.WriteUShort(offset);
            cmd.WriteUShort(0x0000);
            cmd.WriteUShort(value);
            cmd.WriteUShort(0x0000);

            return Comm.Execute(cmd, true);
        }

        // Subcommands 0x0005 to 0x0008 and 0x000A share the same payload. It is an unsigned
        // destination followed by a signed gain and a signed offset, so negative gains and offsets
        // are sent in two's complement.
        public virtual int SetUserCardSetpointInputGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x0005;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);

            return Comm.Execute(cmd, true);
        }

        // Subcommand 0x0006, with the same destination, gain and offset layout.
        public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x0006;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);

            return Comm.Execute(cmd, true);
        }

        // Subcommand 0x0007, with the same layout.
        public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x0007;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);

            return Comm.Execute(cmd, true);
        }

        // Subcommand 0x0008, with the same layout.
        public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x0008;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);

            return Comm.Execute(cmd, true);
        }

        // Subcommand 0x000A, with the same layout. Subcommand 0x0009 is not used in this group.
        public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x000A;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);

            return Comm.Execute(cmd, true);
        }

        // Subcommand 0x000B takes an action ushort first: 1 for this method, 2 for
        // StartTuneLogging and 3 for StopTuneLogging. Each payload is six bytes, here the action,
        // the mode and a zero pad.
        public virtual int SetTuningLogMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x000B;
            cmd.WriteUShort(0x0001);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0x0000);

            return Comm.Execute(cmd, true);
        }

        // Action 0x0002 of subcommand 0x000B, with the same six-byte layout as SetTuningLogMode.
        public virtual int StartTuneLogging(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x000B;
            cmd.WriteUShort(0x0002);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0x0000);

            return Comm.Execute(cmd, true);
        }

        // Action 0x0003 of subcommand 0x000B. The zero uint fills the same four bytes that the
        // mode and padding occupy in the other two actions.
        public virtual int StopTuneLogging()
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x000B;
            cmd.WriteUShort(0x0003);
            cmd.WriteUInt(0x00000000);

            return Comm.Execute(cmd, true);
        }

        // Subcommand 0x000E sends the fan selection and then an inverted flag. Enabled true is
        // sent as 0 and false as 1, so flipping this mapping would turn the fans the opposite way.
        public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x000E;
            cmd.WriteUShort(fanSelection);

            if(enabled == true)
            {
                cmd.WriteUShort(0x0000);
            }
            else
            {
                cmd.WriteUShort(0x0001);
            }

            return Comm.Execute(cmd, true);
        }

        // The four subcommand 0x0015 methods differ only in their two leading bytes. The first
        // byte is 0x00 for the internal-log methods and 0x01 for the communication-log methods.
        // The second byte is 0x00 for the enable setters and 0x01 for the resets, and a 32-bit
        // value follows.
        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x0015;
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x00);

            // The flag travels as a full uint, 1 for true and 0 for false, rather than as a single
            // byte.
            if(enabled)
            {
                cmd.WriteUInt(0x00000001);
            }
            else
            {
                cmd.WriteUInt(0x00000000);
            }

            return Comm.Execute(cmd, true);
        }

        // Bytes 0x01 and 0x00 select the communication-log enable, followed by the same 1 or 0
        // uint encoding.
        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x0015;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x00);

            if(enabled)
            {
                cmd.WriteUInt(0x00000001);
            }
            else
            {
                cmd.WriteUInt(0x00000000);
            }

            return Comm.Execute(cmd, true);
        }

        // Bytes 0x00 and 0x01 select the reset of internal log data. The trailing zero uint keeps
        // the payload at six bytes, like the enable setters.
        public virtual int ResetInternalLogDataRAM()
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x0015;
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x01);
            cmd.WriteUInt(0x00000000);

            return Comm.Execute(cmd, true);
        }

        // Bytes 0x01 and 0x01 select the reset of communication log data, again with a zero uint
        // value.
        public virtual int ResetCommunicationLogDataRAM()
        {
            AECommLibrary.AEBusCmdData cmd;

            cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x0015;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x01);
            cmd.WriteUInt(0x00000000);

            return Comm.Execute(cmd, true);
        }
    }
}
