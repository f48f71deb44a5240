/*
 * Builds single write commands for the device and sends them. Most setters create an AEBusCmdData
 * for one command number and append a fixed selector, which is a leading byte, a ushort or
 * SubCommand and picks the parameter within that command. They then append the value fields in a
 * fixed order and return Comm.Execute's status unchanged. Many setters share a command number, so
 * within a command each setter's selector must stay distinct. Overloads taking an int state first
 * map it to a selector value. No state is kept between calls; only Reset and Unlock act on the
 * status, raising OnResetting or OnUnlocked when it is 0.
 */
namespace VFP.Devices
{
    using AECommLibrary;
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using VFP;
    using VFP.Forms;
    using VFP.Forms.AutoRun;
    using VFP.Forms.Configuration;
    using VFP.Forms.Configuration.ArcManagement;
    using VFP.Forms.Configuration.ConfigFile;
    using VFP.Forms.Configuration.CurrentRegulationMode;
    using VFP.Forms.Configuration.DualPulsing;
    using VFP.Forms.Configuration.Frequency;
    using VFP.Forms.Configuration.General;
    using VFP.Forms.Configuration.IMD;
    using VFP.Forms.Configuration.Limits;
    using VFP.Forms.Configuration.Network;
    using VFP.Forms.Configuration.PIN;
    using VFP.Forms.Configuration.Pulsing;
    using VFP.Forms.Configuration.Recipe;
    using VFP.Forms.Configuration.RTC;
    using VFP.Forms.Configuration.SerialPort;
    using VFP.Forms.Configuration.SetpointRamping;
    using VFP.Forms.Configuration.SpecialAlgorithms;
    using VFP.Forms.Configuration.SyncTech;
    using VFP.Forms.Configuration.Test;
    using VFP.Forms.Configuration.UserCard;
    using VFP.Forms.Configuration.Watchdog;
    using VFP.Forms.ConfigFileEditor;
    using VFP.Forms.DataLogging;
    using VFP.Forms.EasyButton;
    using VFP.Forms.EEPROM;
    using VFP.Forms.FastDAQ;
    using VFP.Forms.Logging;
    using VFP.Forms.Main.Info;
    using VFP.Forms.Main.Input;
    using VFP.Forms.Main.Readout;
    using VFP.Forms.Monitor;
    using VFP.Forms.ResetStatistics;
    using VFP.Forms.SmithChart;
    using VFP.Forms.Statistics;
    using VFP.Forms.SweepLog;
    using VFP.Forms.Technical.CEX;
    using VFP.Forms.Technical.ControlLoop;
    using VFP.Forms.Technical.DCFaultLog;
    using VFP.Forms.Technical.DCSection;
    using VFP.Forms.Technical.DMA;
    using VFP.Forms.Technical.Fan;
    using VFP.Forms.Technical.LEDPanel;
    using VFP.Forms.Technical.MaskedFaults;
    using VFP.Forms.Technical.Measurement;
    using VFP.Forms.Technical.PerformanceMonitor;
    using VFP.Forms.Technical.PIN;
    using VFP.Forms.Technical.SPIBusADCData;
    using VFP.Forms.Technical.Thermistor;
    using VFP.Forms.Technical.UserCard;

    internal partial class Device_7436029_A00 : AEDevice, IFanSpeed4SingleCommand, ILoopOperation, IPowerOnOff, IPhaseAngleMode, IFrequencyReadoutSingleDualPulsing, IPhaseReadoutSingleDualPulsingTuningPlane, IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164, IPowerReadoutDualPulsingDeliveredOnly, IOutputVoltageCurrentDualPulsingTuningPlaneControl, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpointPowerAndCurrentDLP, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, ISerialPort, INetwork, IWatchdog, IPowerLimitsScorpius, ISetpointRampingDLPCurrentRegModeControl, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, IIMDControl, ICurrentRegModeIgnition, ILowRealImpedanceCurrent, IRFOnDelay, INoPlasmaMonitoringConfiguration, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulseSyncSignals, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelDecoupledMinMaxPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle, IModelBasedMultiLevelPulsingDetuneTenthsIgnition, IModelBasedMultiLevelPulsingDetuneTenths, IModelBasedMultiLevelPulsing, IModelBasedPhaseAngleThreshold, IModelBasedMultiLevelPulsingAE, IUserReadbackFilterConfig, IUserCardLowScale, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IDeviceConfig, ISyncTech, ISleepMode, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQDebugPhaseChannel, IFastDAQDebug, IFastDAQ, IFastDAQPhaseChannel, ITemporaryPINEdit, IPINEdit, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IMeasurementData, IMeasurementCorrectionFactorsDynamic, IPhaseAngleFET, IActualMeasurementDelay, IUserCardBase, IInputLatchData, IOutputLatchData, IColdplateRFDCThermistor, IRegisterEditor32BitDLP, IZynqRegisterSection, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun, IChamberTest, IChamberTestEngineering
    {
        // Command 0x1a with a 16-bit selector chosen by state. State 0 gives 0x13, the same
        // selector value SetState0MaximumOnTime writes, so SetSlaveMaxOnTime(0, t) and
        // SetState0MaximumOnTime(t) build the same selector and value. Any nonzero state gives 9.
        // The time then follows as a 32-bit field.
        public virtual int SetSlaveMaxOnTime(int state, uint time)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x1a);
            if (state == 0)
            {
                writedata.WriteShort(0x13);
            }
            else
            {
                writedata.WriteShort(9);
            }
            writedata.WriteUInt(time);
            return this.Comm.Execute(writedata, true);
        }

        // Selector 10 under command 0x1a. The mode is a 16-bit value, so it needs padding to match
        // the 32-bit values the other 0x1a setters send.
        public virtual int SetPulseSyncOutputMode(ushort mode)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x1a);
            writedata.WriteUShort(10);
            writedata.WriteUShort(mode);
            // Every 0x1a setter writes a two-byte selector followed by four bytes of value. This
            // zero ushort fills out the 16-bit mode to that width, so the frame has the same
            // length as those of the uint setters.
            writedata.WriteUShort(0);
            return this.Comm.Execute(writedata, true);
        }

        // Selector 11, followed by the duty cycle as a 32-bit field. No range check is made here,
        // so any uint value is written as given.
        public virtual int SetPulseSlaveDutyCycle(uint cycle)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x1a);
            writedata.WriteUShort(11);
            writedata.WriteUInt(cycle);
            return this.Comm.Execute(writedata, true);
        }

        // State 0 selects 13 and any other state selects 12. For example, SetPulseSyncDelay(1,
        // 500) sends selector 12 and then 500 as a 32-bit field.
        public virtual int SetPulseSyncDelay(int state, uint delay)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x1a);
            if (state == 0)
            {
                writedata.WriteUShort(13);
            }
            else
            {
                writedata.WriteUShort(12);
            }
            writedata.WriteUInt(delay);
            return this.Comm.Execute(writedata, true);
        }

        // Selector 0x12. The 16-bit timeout is followed by a zero ushort so the value field keeps
        // its four-byte width.
        public virtual int SetPulseSyncInputFaultTimeout(ushort timeout)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x1a);
            writedata.WriteUShort(0x12);
            writedata.WriteUShort(timeout);
            writedata.WriteUShort(0);
            return this.Comm.Execute(writedata, true);
        }

        // Selector 0x13 plus a 32-bit time; the same frame SetSlaveMaxOnTime builds for state 0.
        public virtual int SetState0MaximumOnTime(uint time)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x1a);
            writedata.WriteUShort(0x13);
            writedata.WriteUInt(time);
            return this.Comm.Execute(writedata, true);
        }

        // The three output delay setters use consecutive selectors 20 (0x14), 0x15 and 0x16 for
        // outputs 0, 1 and 2. Each sends its delay as a 32-bit field.
        public virtual int SetPulseSyncOutput0Delay(uint delay)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x1a);
            writedata.WriteUShort(20);
            writedata.WriteUInt(delay);
            return this.Comm.Execute(writedata, true);
        }

        public virtual int SetPulseSyncOutput1Delay(uint delay)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x1a);
            writedata.WriteUShort(0x15);
            writedata.WriteUInt(delay);
            return this.Comm.Execute(writedata, true);
        }

        public virtual int SetPulseSyncOutput2Delay(uint delay)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x1a);
            writedata.WriteUShort(0x16);
            writedata.WriteUInt(delay);
            return this.Comm.Execute(writedata, true);
        }

        // Selectors 0x17, 0x18 and 0x19 set the source for sync outputs 0, 1 and 2. Each 16-bit
        // source is padded with a zero ushort.
        public virtual int SetPulseSync0OutSignalSource(ushort source)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x1a);
            writedata.WriteUShort(0x17);
            writedata.WriteUShort(source);
            writedata.WriteUShort(0);
            return this.Comm.Execute(writedata, true);
        }

        public virtual int SetPulseSync1OutSignalSource(ushort source)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x1a);
            writedata.WriteUShort(0x18);
            writedata.WriteUShort(source);
            writedata.WriteUShort(0);
            return this.Comm.Execute(writedata, true);
        }

        public virtual int SetPulseSync2OutSignalSource(ushort source)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x1a);
            writedata.WriteUShort(0x19);
            writedata.WriteUShort(source);
            writedata.WriteUShort(0);
            return this.Comm.Execute(writedata, true);
        }

        // Selector 0x1a is a selector inside command 0x1a; its equality with the command number
        // has no effect on the frame. The source is padded to four bytes like the other 16-bit
        // 0x1a values.
        public virtual int SetPulseSyncOutIPC(ushort source)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x1a);
            writedata.WriteUShort(0x1a);
            writedata.WriteUShort(source);
            writedata.WriteUShort(0);
            return this.Comm.Execute(writedata, true);
        }

        // Selector 0x1b for the input source, with the same zero padding after the 16-bit value.
        public virtual int SetPulseSyncInSignalSource(ushort source)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x1a);
            writedata.WriteUShort(0x1b);
            writedata.WriteUShort(source);
            writedata.WriteUShort(0);
            return this.Comm.Execute(writedata, true);
        }

        // Command 0x1c carries no selector; the recipe number is the whole payload.
        public virtual int SetActiveRecipe(ushort ActiveRecipe)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x1c);
            writedata.WriteUShort(ActiveRecipe);
            return this.Comm.Execute(writedata, true);
        }

        // Command 0x1f with three ushorts and no selector. The frame therefore differs from the
        // state overload, which puts a selector ahead of mode.
        public virtual int SetRampParameters(ushort mode, ushort up, ushort down)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x1f);
            writedata.WriteUShort(mode);
            writedata.WriteUShort(up);
            writedata.WriteUShort(down);
            return this.Comm.Execute(writedata, true);
        }

        // State 1 writes selector 1 and state 0 writes selector 4 before mode, up and down. Any
        // other state writes no selector, so the frame matches the three-field overload. For
        // example, SetRampParameters(0, 2, 10, 20) sends 4, 2, 10, 20.
        public virtual int SetRampParameters(int state, ushort mode, ushort up, ushort down)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x1f);
            if (state == 1)
            {
                writedata.WriteUShort(1);
            }
            else if (state == 0)
            {
                writedata.WriteUShort(4);
            }
            writedata.WriteUShort(mode);
            writedata.WriteUShort(up);
            writedata.WriteUShort(down);
            return this.Comm.Execute(writedata, true);
        }

        // Selector 2 under command 0x1f, with mode and two zero ushorts. These keep the four-field
        // layout that SetRampParameters(state, …) uses.
        public virtual int SetRampMemoryMode(ushort mode)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x1f);
            writedata.WriteUShort(2);
            writedata.WriteUShort(mode);
            writedata.WriteUShort(0);
            writedata.WriteUShort(0);
            return this.Comm.Execute(writedata, true);
        }

        // Selector 5, with the same four-ushort layout and zero padding as SetRampMemoryMode.
        // Under 0x1f the selectors 1, 2, 4 and 5 are taken.
        public virtual int SetRampingConfigurationMode(ushort mode)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x1f);
            writedata.WriteUShort(5);
            writedata.WriteUShort(mode);
            writedata.WriteUShort(0);
            writedata.WriteUShort(0);
            return this.Comm.Execute(writedata, true);
        }

        // Command 0x24 starts each frame with a one-byte selector followed by a 16-bit value. The
        // arc setters use selectors 0 through 10, one per setter.
        public virtual int SetArcSuppressionTime(ushort time)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x24);
            writedata.WriteByte(0);
            writedata.WriteUShort(time);
            return this.Comm.Execute(writedata, true);
        }

        public virtual int SetArcInitialDelayTime(ushort time)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x24);
            writedata.WriteByte(1);
            writedata.WriteUShort(time);
            return this.Comm.Execute(writedata, true);
        }

        public virtual int SetArcSetpointDelayTime(ushort time)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x24);
            writedata.WriteByte(2);
            writedata.WriteUShort(time);
            return this.Comm.Execute(writedata, true);
        }

        public virtual int SetArcNumberOfAttempts(ushort attempts)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x24);
            writedata.WriteByte(3);
            writedata.WriteUShort(attempts);
            return this.Comm.Execute(writedata, true);
        }

        public virtual int SetArcReflectedPowerDetectionMode(ushort mode)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x24);
            writedata.WriteByte(4);
            writedata.WriteUShort(mode);
            return this.Comm.Execute(writedata, true);
        }

        public virtual int SetArcExternalInputMode(ushort mode)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x24);
            writedata.WriteByte(5);
            writedata.WriteUShort(mode);
            return this.Comm.Execute(writedata, true);
        }

        public virtual int SetArcRFPowerLatchState(ushort state)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x24);
            writedata.WriteByte(6);
            writedata.WriteUShort(state);
            return this.Comm.Execute(writedata, true);
        }

        public virtual int SetArcOutputSignalControl(ushort mode)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x24);
            writedata.WriteByte(7);
            writedata.WriteUShort(mode);
            return this.Comm.Execute(writedata, true);
        }

        public virtual int SetArcReflectionCoefficientWindow(ushort window)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x24);
            writedata.WriteByte(8);
            writedata.WriteUShort(window);
            return this.Comm.Execute(writedata, true);
        }

        // Selector 9 takes no argument. The zero only fills the 16-bit value field that every 0x24
        // frame carries.
        public virtual int ResetCumulativeArcEvents()
        {
            AEBusCmdData writedata = new AEBusCmdData(0x24);
            writedata.WriteByte(9);
            writedata.WriteUShort(0);
            return this.Comm.Execute(writedata, true);
        }

        // Selector 10, the highest selector used under 0x24.
        public virtual int SetArcGammaDetectionMode(ushort mode)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x24);
            writedata.WriteByte(10);
            writedata.WriteUShort(mode);
            return this.Comm.Execute(writedata, true);
        }

        // Command 0x26 has no selector: a 32-bit time, then mode, then the state 1 gamma before
        // the state 0 gamma. Keep this order when the signature changes, since the parameters are
        // written positionally.
        public virtual int SetTuningTimeoutValues(uint time, ushort mode, ushort state1Gamma, ushort state0Gamma)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x26);
            writedata.WriteUInt(time);
            writedata.WriteUShort(mode);
            writedata.WriteUShort(state1Gamma);
            writedata.WriteUShort(state0Gamma);
            return this.Comm.Execute(writedata, true);
        }

        // Command 0x27 with selector byte 0 and a 16-bit timer.
        public virtual int SetWatchdogTimer(ushort timer)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x27);
            writedata.WriteByte(0);
            writedata.WriteUShort(timer);
            return this.Comm.Execute(writedata, true);
        }

        // Command 40 (0x28) sends only the 16-bit timeout, with no selector.
        public virtual int SetAEBusTimeOut(ushort time)
        {
            AEBusCmdData writedata = new AEBusCmdData(40);
            writedata.WriteUShort(time);
            return this.Comm.Execute(writedata, true);
        }

        // State is mapped to a leading byte: 1 gives 1, 0 gives 2, and anything else gives 0. For
        // example, SetMinimumTuningFrequency(0, 2000) sends byte 2 followed by 2000 as a 32-bit
        // field.
        public virtual int SetMinimumTuningFrequency(int state, uint freq)
        {
            byte num;
            AEBusCmdData writedata = new AEBusCmdData(0x2c);
            if (state == 1)
            {
                num = 1;
            }
            else if (state == 0)
            {
                num = 2;
            }
            else
            {
                num = 0;
            }
            writedata.WriteByte(num);
            writedata.WriteUInt(freq);
            return this.Comm.Execute(writedata, true);
        }

        // Command 0x2d uses the same state-to-byte mapping as the minimum setter (1→1, 0→2,
        // other→0). Change both together if one changes.
        public virtual int SetMaximumTuningFrequency(int state, uint freq)
        {
            byte num;
            AEBusCmdData writedata = new AEBusCmdData(0x2d);
            if (state == 1)
            {
                num = 1;
            }
            else if (state == 0)
            {
                num = 2;
            }
            else
            {
                num = 0;
            }
            writedata.WriteByte(num);
            writedata.WriteUInt(freq);
            return this.Comm.Execute(writedata, true);
        }

        // This overload writes no selector byte, so the frame is only the 32-bit frequency. The
        // state overload sends a one-byte-longer frame on the same command.
        public virtual int SetTuningStartFrequency(uint frequency)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x2e);
            writedata.WriteUInt(frequency);
            return this.Comm.Execute(writedata, true);
        }

        // Same mapping as the tuning limits, with the tests in the other order: 0→2, 1→1, any
        // other state→0.
        public virtual int SetTuningStartFrequency(int state, uint freq)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x2e);
            if (state == 0)
            {
                writedata.WriteByte(2);
            }
            else if (state == 1)
            {
                writedata.WriteByte(1);
            }
            else
            {
                writedata.WriteByte(0);
            }
            writedata.WriteUInt(freq);
            return this.Comm.Execute(writedata, true);
        }

        // Command 0x30 with just the mode byte.
        public virtual int SetFrequencyMode(byte mode)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x30);
            writedata.WriteByte(mode);
            return this.Comm.Execute(writedata, true);
        }

        // State 0 writes 2 and state 1 writes 1 before the mode. Any other state writes no
        // selector, so the frame equals SetFrequencyMode(mode).
        public virtual int SetFrequencyMode(int state, byte mode)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x30);
            if (state == 0)
            {
                writedata.WriteByte(2);
            }
            else if (state == 1)
            {
                writedata.WriteByte(1);
            }
            writedata.WriteByte(mode);
            return this.Comm.Execute(writedata, true);
        }

        // Command 0x3a with only the 32-bit threshold and no selector.
        public virtual int SetRetuningThreshold(uint threshold)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x3a);
            writedata.WriteUInt(threshold);
            return this.Comm.Execute(writedata, true);
        }

        // Unlike the other tuning setters, the fallback for a state other than 0 or 1 is 3, not 0.
        // State 0 gives 2 and state 1 gives 1.
        public virtual int SetRetuningThreshold(int state, uint threshold)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x3a);
            if (state == 0)
            {
                writedata.WriteByte(2);
            }
            else if (state == 1)
            {
                writedata.WriteByte(1);
            }
            else
            {
                writedata.WriteByte(3);
            }
            writedata.WriteUInt(threshold);
            return this.Comm.Execute(writedata, true);
        }

        // Command 60 (0x3c) with only the 32-bit time.
        public virtual int SetTuneDelay(uint time)
        {
            AEBusCmdData writedata = new AEBusCmdData(60);
            writedata.WriteUInt(time);
            return this.Comm.Execute(writedata, true);
        }

        // Mapping 0→2, 1→1, any other state→0, followed by the 32-bit delay.
        public virtual int SetTuneDelay(int state, uint delay)
        {
            AEBusCmdData writedata = new AEBusCmdData(60);
            if (state == 0)
            {
                writedata.WriteByte(2);
            }
            else if (state == 1)
            {
                writedata.WriteByte(1);
            }
            else
            {
                writedata.WriteByte(0);
            }
            writedata.WriteUInt(delay);
            return this.Comm.Execute(writedata, true);
        }

        // Command 0x3d with only the 32-bit frequency and no selector.
        public virtual int SetFixedFrequency(uint frequency)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x3d);
            writedata.WriteUInt(frequency);
            return this.Comm.Execute(writedata, true);
        }

        // There is no third case here: state 0 writes 2 and every other value, including 5 or −1,
        // writes 1.
        public virtual int SetFixedFrequency(int state, uint frequency)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x3d);
            if (state == 0)
            {
                writedata.WriteByte(2);
            }
            else
            {
                writedata.WriteByte(1);
            }
            writedata.WriteUInt(frequency);
            return this.Comm.Execute(writedata, true);
        }

        // Shares command 0x3d with SetFixedFrequency but uses selectors 4 (state 0) and 3 (any
        // other state). The four values 1–4 are thus split between the two setters.
        public virtual int SetFixedFrequencyHertz(int state, uint frequency)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x3d);
            if (state == 0)
            {
                writedata.WriteByte(4);
            }
            else
            {
                writedata.WriteByte(3);
            }
            writedata.WriteUInt(frequency);
            return this.Comm.Execute(writedata, true);
        }

        // The user is asked to confirm first. Declining returns 0, the same value a successful
        // send returns, so callers cannot tell the two apart from the result. OnResetting runs
        // only after Execute returns 0.
        public virtual int Reset()
        {
            int returnStatus;
            if (AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
            {
                return 0;
            }
            AEBusCmdData writedata = new AEBusCmdData(0x42);
            writedata.WriteByte(170);
            if ((returnStatus = this.Comm.Execute(writedata, true)) == 0)
            {
                this.OnResetting();
            }
            return returnStatus;
        }

        // Delegates to UnlockAdvanced(4). OnUnlocked is raised only when that call returns 0; any
        // other status is passed back without raising it.
        public override int Unlock()
        {
            int returnStatus = this.UnlockAdvanced(4);
            if (returnStatus == 0)
            {
                this.OnUnlocked();
            }
            return returnStatus;
        }

        // Command 0x45 with fixed selector byte 1, then address, rate and interface as single
        // bytes in that order.
        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x45);
            writedata.WriteByte(1);
            writedata.WriteByte(address);
            writedata.WriteByte(rate);
            writedata.WriteByte(serialInterface);
            return this.Comm.Execute(writedata, true);
        }

        // Seven single-byte fields go out in the order seconds, minutes, hours, day of week, day,
        // month, year. Each RTC member must fit in a byte.
        public virtual int SetTime(RTC Time)
        {
            AEBusCmdData writedata = new AEBusCmdData(70);
            writedata.WriteByte(Time.Seconds);
            writedata.WriteByte(Time.Minutes);
            writedata.WriteByte(Time.Hours);
            writedata.WriteByte(Time.DayOfWeek);
            writedata.WriteByte(Time.Day);
            writedata.WriteByte(Time.Month);
            writedata.WriteByte(Time.Year);
            return this.Comm.Execute(writedata, true);
        }

        // Network settings share command 0x47 and are told apart by the first byte; 0 is the IP
        // address. The address bytes are appended as given, and their count is not checked here.
        public virtual int SetIPAddress(byte[] address)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x47);
            writedata.WriteByte(0);
            writedata.WriteByteArray(address);
            return this.Comm.Execute(writedata, true);
        }

        // Selector 1 on command 0x47, followed by the gateway bytes as given.
        public virtual int SetDefaultGateway(byte[] address)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x47);
            writedata.WriteByte(1);
            writedata.WriteByteArray(address);
            return this.Comm.Execute(writedata, true);
        }

        // Selector 2 on command 0x47, followed by the mask bytes as given.
        public virtual int SetSubnetMask(byte[] address)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x47);
            writedata.WriteByte(2);
            writedata.WriteByteArray(address);
            return this.Comm.Execute(writedata, true);
        }

        // Selector 5 followed by the flag as written by WriteBool.
        public virtual int SetDHCPEnable(bool enabled)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x47);
            writedata.WriteByte(5);
            writedata.WriteBool(enabled);
            return this.Comm.Execute(writedata, true);
        }

        // Takes no arguments and sends four fixed bytes, whose first byte 0x38 is the selector
        // within command 0x47.
        public virtual int SetConfigMode()
        {
            AEBusCmdData writedata = new AEBusCmdData(0x47);
            writedata.WriteByte(0x38);
            writedata.WriteByte(5);
            writedata.WriteByte(1);
            writedata.WriteByte(0);
            return this.Comm.Execute(writedata, true);
        }

        // Selector 200, followed by the name in whatever form WriteString produces.
        public virtual int SetDomainName(string name)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x47);
            writedata.WriteByte(200);
            writedata.WriteString(name);
            return this.Comm.Execute(writedata, true);
        }

        // Selector 0xca, followed by the DNS address bytes.
        public virtual int SetDNSIPAddress(byte[] address)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x47);
            writedata.WriteByte(0xca);
            writedata.WriteByteArray(address);
            return this.Comm.Execute(writedata, true);
        }

        // Selector 0xcb, followed by a 16-bit configuration value rather than a byte array.
        public virtual int SetDNSConfiguration(ushort config)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x47);
            writedata.WriteByte(0xcb);
            writedata.WriteUShort(config);
            return this.Comm.Execute(writedata, true);
        }

        // Command 80 (0x50) with device and channel as single bytes and then the 16-bit DAC value.
        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            AEBusCmdData writedata = new AEBusCmdData(80);
            writedata.WriteByte(device);
            writedata.WriteByte(channel);
            writedata.WriteUShort(value);
            return this.Comm.Execute(writedata, true);
        }

        // The mask flag is written before the fault code, which is the reverse of the parameter
        // order.
        public virtual int SetFaultMasked(ushort code, bool masked)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x52);
            writedata.WriteBool(masked);
            writedata.WriteUShort(code);
            return this.Comm.Execute(writedata, true);
        }

        // Command 0x53 with selector byte 0 for the user card latch and one data byte.
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x53);
            writedata.WriteByte(0);
            writedata.WriteByte(data);
            return this.Comm.Execute(writedata, true);
        }

        // Same command as the user card latch, with selector byte 1 for the LED panel.
        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x53);
            writedata.WriteByte(1);
            writedata.WriteByte(data);
            return this.Comm.Execute(writedata, true);
        }

        // Command 0x57 selects its operation through SubCommand rather than a payload byte.
        // Subcommand 1 carries a single zero ushort.
        public virtual int ResetPerformanceMonitorStatistics()
        {
            AEBusCmdData writedata = new AEBusCmdData(0x57);
            writedata.SubCommand = 1;
            writedata.WriteUShort(0);
            return this.Comm.Execute(writedata, true);
        }

        // Subcommand 2 layout: state ushort (0 here), zero uint, address, offset ushort, zero
        // ushort, value. The ushort value goes through WriteUInt, so the frame is identical to the
        // uint overload's.
        public virtual int SetMemoryAddressValue(uint address, ushort offset, ushort value)
        {
            AEBusCmdData writedata = new AEBusCmdData((byte)0x57);
            writedata.SubCommand = 2;
            writedata.WriteUShort(0);
            writedata.WriteUInt(0);
            writedata.WriteUInt(address);
            writedata.WriteUShort(offset);
            writedata.WriteUShort(0);
            writedata.WriteUInt(value);
            return this.Comm.Execute(writedata, true);
        }

        public virtual int SetMemoryAddressValue(uint address, ushort offset, uint value)
        {
            AEBusCmdData writedata = new AEBusCmdData((byte)0x57);
            writedata.SubCommand = 2;
            writedata.WriteUShort(0);
            writedata.WriteUInt(0);
            writedata.WriteUInt(address);
            writedata.WriteUShort(offset);
            writedata.WriteUShort(0);
            writedata.WriteUInt(value);
            return this.Comm.Execute(writedata, true);
        }

        // Differs from the other two overloads only in that the leading ushort is the caller's
        // state instead of 0.
        public virtual int SetMemoryAddressValue(ushort state, uint address, ushort offset, uint value)
        {
            AEBusCmdData writedata = new AEBusCmdData((byte)0x57);
            writedata.SubCommand = 2;
            writedata.WriteUShort(state);
            writedata.WriteUInt(0);
            writedata.WriteUInt(address);
            writedata.WriteUShort(offset);
            writedata.WriteUShort(0);
            writedata.WriteUInt(value);
            return this.Comm.Execute(writedata, true);
        }

        // Subcommand 14 writes the fan selection and then a flag. The flag is inverted: 0 when
        // enabled is true and 1 when it is false.
        public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
        {
            AEBusCmdData writedata = new AEBusCmdData((byte)0x57);
            writedata.SubCommand = 14;
            writedata.WriteUShort(fanSelection);
            if (enabled)
            {
                writedata.WriteUShort(0);
            }
            else
            {
                writedata.WriteUShort(1);
            }
            return this.Comm.Execute(writedata, true);
        }

        // Subcommand 0x15 writes two zero bytes, then 1 or 0 as a 32-bit field, with 1 meaning
        // enabled.
        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            AEBusCmdData writedata = new AEBusCmdData(0x57);
            writedata.SubCommand = 0x15;
            writedata.WriteByte(0);
            writedata.WriteByte(0);
            if (enabled)
            {
                writedata.WriteUInt(1);
            }
            else
            {
                writedata.WriteUInt(0);
            }
            return this.Comm.Execute(writedata, true);
        }
    }
}
