/*
 * Pushes tuning, pulsing, statistics, reflected-power, fast-ignition, model-based, logging and RF
 * bias DAC settings to the device as write frames. Each setter builds an AEBusCmdData for command
 * 118, sets a subcommand, appends its fields in wire order, and returns Comm.Execute's result
 * unchanged. Many subcommands are shared by several setters. In those, a leading selector written
 * before the value tells the device which parameter of the group is meant, so each selector must
 * stay paired with its exact value type and order. The code keeps no state between calls and
 * imposes no call order; one logging setter only forwards to another.
 */
using AECommLibrary;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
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
using VFP.Forms.TuningLog;


namespace VFP.Devices
{
    internal partial class Device_7436016_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelDecoupledMinMaxPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IFrequencyTuningMaxTimeMLP, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, ITuningDelayEvent, IModelBasedMultiLevelPulsingSecondState, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, ISweepParametersMultiLevelPulsing, IPulsingCapabilities, IPulseWarningFaultStatus, IMeasuredPulsingParametersOutputDelaysFormat2, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ISerialPort, INetwork, IDeviceConfig, IEditRecipeDualPulsingFinalOutputFreqDutyDefault, IEditRecipeDualPulsingFinalOutputFreqDuty, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IRecipeOperation, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IAutoStabilityExtended, IAutoStability, IDualPulsingParamConsolidated, IWatchdog, IIMDControl, IPINReadOnly, IPINEdit, ITemporaryPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit, IExtendedPINReadOnly, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, ILEDPanel, IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditor32BitDLP, IZynqRegisterSection, IControlLoopGainZenteno, IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, IThermistorDCRFColdplateHeatedAmbientCombiner, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInputUnsignedGain, IUserCardDCBiasInputUnsignedGain, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, ITuningLogDualPulsing, ITuningLog, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IResetStatistics, IAutoRun, IConfigFile, IEasyButtonConfigFile, IEasyButton
    {
        // Subcommand 66 groups the reflected-power thresholds, timeouts and counter resets. The
        // first ushort is a selector, 2 to 7 across these six methods, and the value after it is a
        // ushort or a uint depending on the selector. Selector 2 carries the fault threshold as a
        // ushort.
        public virtual int SetReflectedFaultThreshold(ushort FaultThreshold)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 66;
            aebusCmdData.WriteUShort(2);
            aebusCmdData.WriteUShort(FaultThreshold);
            return Comm.Execute(aebusCmdData, true);
        }

        // Selector 3 takes a uint rather than a ushort, so this frame is longer than the threshold
        // frames. Writing the timeout with WriteUShort would change the frame layout.
        public virtual int SetReflectedFaultTimeout(uint FaultTimeout)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 66;
            aebusCmdData.WriteUShort(3);
            aebusCmdData.WriteUInt(FaultTimeout);
            return Comm.Execute(aebusCmdData, true);
        }

        // Selector 4 carries the warning timeout as a uint, in the same layout as the fault
        // timeout under selector 3.
        public virtual int SetReflectedWarningTimeout(uint FaultTimeout)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 66;
            aebusCmdData.WriteUShort(4);
            aebusCmdData.WriteUInt(FaultTimeout);
            return Comm.Execute(aebusCmdData, true);
        }

        // Selector 5 sends the warning threshold as a ushort, mirroring selector 2 for the fault
        // threshold.
        public virtual int SetReflectedWarningThreshold(ushort WarningThreshold)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 66;
            aebusCmdData.WriteUShort(5);
            aebusCmdData.WriteUShort(WarningThreshold);
            return Comm.Execute(aebusCmdData, true);
        }

        // Resets keep the selector-plus-value shape of subcommand 66. Selector 6 is followed by a
        // ushort value of 0.
        public virtual int ResetReflectedWarningCount()
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 66;
            aebusCmdData.WriteUShort(6);
            aebusCmdData.WriteUShort(0);
            return Comm.Execute(aebusCmdData, true);
        }

        // Selector 7 clears the fault count and also sends a trailing ushort 0 after the selector.
        public virtual int ResetReflectedFaultCount()
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 66;
            aebusCmdData.WriteUShort(7);
            aebusCmdData.WriteUShort(0);
            return Comm.Execute(aebusCmdData, true);
        }

        // Subcommand 67 takes the mode as its only field, with no selector in front of it.
        public virtual int SetSweepAutoFrequencyMode(ushort mode)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 67;
            aebusCmdData.WriteUShort(mode);
            return Comm.Execute(aebusCmdData, true);
        }

        // Subcommand 69 uses selector 1 for the pulse frequency warning threshold and selector 2
        // for the duty cycle threshold; both values are ushort.
        public virtual int SetPulseFrequencyWarningThreshold(ushort threshold)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 69;
            aebusCmdData.WriteUShort(1);
            aebusCmdData.WriteUShort(threshold);
            return Comm.Execute(aebusCmdData, true);
        }

        // Same frame as the frequency threshold above, differing only in selector 2.
        public virtual int SetPulseDutyCycleWarningThreshold(ushort threshold)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 69;
            aebusCmdData.WriteUShort(2);
            aebusCmdData.WriteUShort(threshold);
            return Comm.Execute(aebusCmdData, true);
        }

        // Subcommand 71 carries the sample count alone, unlike subcommand 75, whose sample counts
        // are preceded by a selector.
        public virtual int SetStatisticsPulseFreqDutySampleCount(ushort count)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 71;
            aebusCmdData.WriteUShort(count);
            return Comm.Execute(aebusCmdData, true);
        }

        // Subcommand 72 sends the low-scale value as a single ushort without a selector.
        public virtual int SetUserCardLowScale(ushort UserCardLowScale)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 72;
            aebusCmdData.WriteUShort(UserCardLowScale);
            return Comm.Execute(aebusCmdData, true);
        }

        // Subcommand 73 shares one selector space across three methods: 0 for the mask mode here,
        // 1 to 4 for the pulse mask times, and 5 and 6 for the reflected-power mask times. Each
        // selector is followed by a ushort value.
        public virtual int SetStatisticsPulseMaskMode(ushort mode)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 73;
            aebusCmdData.WriteUShort(0);
            aebusCmdData.WriteUShort(mode);
            return Comm.Execute(aebusCmdData, true);
        }

        // Maps the two inputs onto selectors 1 to 4. State 1 chooses 1 or 3 and any other state
        // chooses 2 or 4; mode 0 picks the lower of each pair and any nonzero mode the higher. For
        // example, state 0 with mode 2 sends selector 4 and then the time.
        public virtual int SetStatisticsPulseMaskTime(ushort time, int state, int mode)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 73;
            // Only a state of exactly 1 takes this branch; 0, 2 and negative values all fall
            // through to the else path.
            bool flag = state == 1;
            if (flag)
            {
                bool flag2 = mode == 0;
                if (flag2)
                {
                    aebusCmdData.WriteUShort(1);
                }
                else
                {
                    aebusCmdData.WriteUShort(3);
                }
            }
            else
            {
                bool flag3 = mode == 0;
                if (flag3)
                {
                    aebusCmdData.WriteUShort(2);
                }
                else
                {
                    aebusCmdData.WriteUShort(4);
                }
            }
            // The time is appended after whichever selector was chosen, so exactly one selector
            // must be written before it on every path.
            aebusCmdData.WriteUShort(time);
            return Comm.Execute(aebusCmdData, true);
        }

        // Sends selector 5 when state is 1 and selector 6 for every other state, then the mask
        // time. For example, state 2 is treated like state 0 and sends selector 6.
        public virtual int SetStatisticsReflectedPowerPulseMaskTime(ushort time, int state)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 73;
            bool flag = state == 1;
            if (flag)
            {
                aebusCmdData.WriteUShort(5);
            }
            else
            {
                aebusCmdData.WriteUShort(6);
            }
            aebusCmdData.WriteUShort(time);
            return Comm.Execute(aebusCmdData, true);
        }

        // Subcommand 74 writes a fixed selector 1 before the rate.
        public virtual int SetStatisticsSampleRate(ushort rate)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 74;
            aebusCmdData.WriteUShort(1);
            aebusCmdData.WriteUShort(rate);
            return Comm.Execute(aebusCmdData, true);
        }

        // Subcommand 75 uses selector 1 for the general sample count and selector 2 for the
        // pulsing count, each as a ushort.
        public virtual int SetStatisticsSampleCount(ushort count)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 75;
            aebusCmdData.WriteUShort(1);
            aebusCmdData.WriteUShort(count);
            return Comm.Execute(aebusCmdData, true);
        }

        public virtual int SetStatisticsPulsingSampleCount(ushort count)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 75;
            aebusCmdData.WriteUShort(2);
            aebusCmdData.WriteUShort(count);
            return Comm.Execute(aebusCmdData, true);
        }

        // Subcommand 76 holds the fast-ignition settings under selectors 1 to 5, each with a uint
        // value. The selectors do not follow the order of the methods: start delay is 1, max
        // tuning count 2, step time 3, step minimum 4 and step maximum 5.
        public virtual int SetFastIgnitionStartDelay(uint delay)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 76;
            aebusCmdData.WriteUShort(1);
            aebusCmdData.WriteUInt(delay);
            return Comm.Execute(aebusCmdData, true);
        }

        // The minimum and maximum go out in separate frames under selectors 4 and 5, and nothing
        // here compares them before sending.
        public virtual int SetFastIgnitionStepMinimum(uint minimum)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 76;
            aebusCmdData.WriteUShort(4);
            aebusCmdData.WriteUInt(minimum);
            return Comm.Execute(aebusCmdData, true);
        }

        // Selector 5 carries the step maximum as a uint.
        public virtual int SetFastIgnitionStepMaximum(uint maximum)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 76;
            aebusCmdData.WriteUShort(5);
            aebusCmdData.WriteUInt(maximum);
            return Comm.Execute(aebusCmdData, true);
        }

        // Selector 2 sends the maximum tuning count as a uint, even though the method sits after
        // the step bounds.
        public virtual int SetFastIgnitionMaxTuningCount(uint count)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 76;
            aebusCmdData.WriteUShort(2);
            aebusCmdData.WriteUInt(count);
            return Comm.Execute(aebusCmdData, true);
        }

        // Selector 3 sends the tuning step time as a uint.
        public virtual int SetFastIgnitionTuningStepTime(uint time)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 76;
            aebusCmdData.WriteUShort(3);
            aebusCmdData.WriteUInt(time);
            return Comm.Execute(aebusCmdData, true);
        }

        // Subcommand 77 has no selector, so the three ushorts are positional. Minimum, maximum,
        // inflection is the wire order, and swapping arguments changes which value the device
        // receives for each.
        public virtual int SetPulsingMeasurementDelays(ushort minimum, ushort maximum, ushort inflection)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 77;
            aebusCmdData.WriteUShort(minimum);
            aebusCmdData.WriteUShort(maximum);
            aebusCmdData.WriteUShort(inflection);
            return Comm.Execute(aebusCmdData, true);
        }

        // Subcommand 78 turns state into a selector: 1 sends 1, 0 sends 2, and any other value
        // sends 0, followed by the direction. For example, state 5 produces selector 0 and then
        // dir.
        public virtual int SetFrequencyStepDirection(int state, ushort dir)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 78;
            bool flag = state == 1;
            if (flag)
            {
                aebusCmdData.WriteUShort(1);
            }
            else
            {
                bool flag2 = state == 0;
                if (flag2)
                {
                    aebusCmdData.WriteUShort(2);
                }
                else
                {
                    // Reached for any state other than 0 or 1, such as -1.
                    aebusCmdData.WriteUShort(0);
                }
            }
            aebusCmdData.WriteUShort(dir);
            return Comm.Execute(aebusCmdData, true);
        }

        // Subcommand 79 stores control loop gains under selectors 1, 3, 4, 5 and 6, each followed
        // by a ushort gain.
        public virtual int SetControlLoopGainFwdDelPowerDCRail(ushort gain)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 79;
            aebusCmdData.WriteUShort(1);
            aebusCmdData.WriteUShort(gain);
            return Comm.Execute(aebusCmdData, true);
        }

        // Selectors 3 and 4 cover the DC-rail and bias-DAC gains. Selectors 5 and 6 are used by
        // the methods whose names end in EtherCAT.
        public virtual int SetControlLoopGainDCBiasCDCRail(ushort gain)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 79;
            aebusCmdData.WriteUShort(3);
            aebusCmdData.WriteUShort(gain);
            return Comm.Execute(aebusCmdData, true);
        }

        public virtual int SetControlLoopGainDCBiasCBiasDAC(ushort gain)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 79;
            aebusCmdData.WriteUShort(4);
            aebusCmdData.WriteUShort(gain);
            return Comm.Execute(aebusCmdData, true);
        }

        public virtual int SetControlLoopGainDCBiasCDCRailEtherCAT(ushort gain)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 79;
            aebusCmdData.WriteUShort(5);
            aebusCmdData.WriteUShort(gain);
            return Comm.Execute(aebusCmdData, true);
        }

        public virtual int SetControlLoopGainDCBiasCBiasDACEtherCAT(ushort gain)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 79;
            aebusCmdData.WriteUShort(6);
            aebusCmdData.WriteUShort(gain);
            return Comm.Execute(aebusCmdData, true);
        }

        // Subcommand 81 carries the gamma average mask mode alone.
        public virtual int SetGammaAverageMaskMode(ushort mode)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 81;
            aebusCmdData.WriteUShort(mode);
            return Comm.Execute(aebusCmdData, true);
        }

        // Subcommand 83 with selector 1 sends both bounds of the skip range in one frame, minimum
        // first. The two uints are not compared before sending.
        public virtual int SetSweepSkipFrequencyRange(uint minimum, uint maximum)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 83;
            aebusCmdData.WriteUShort(1);
            aebusCmdData.WriteUInt(minimum);
            aebusCmdData.WriteUInt(maximum);
            return Comm.Execute(aebusCmdData, true);
        }

        // Subcommand 86 sends the acquisition mode with no selector.
        public virtual int SetStatisticsAcquisitionMode(ushort mode)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 86;
            aebusCmdData.WriteUShort(mode);
            return Comm.Execute(aebusCmdData, true);
        }

        // Subcommand 88 lets the caller supply the leading ushort. externalReg therefore fills the
        // slot a fixed selector fills elsewhere, and the count follows as a uint.
        public virtual int SetUserCardNumberExternalFeedbackInputs(ushort externalReg, uint num)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 88;
            aebusCmdData.WriteUShort(externalReg);
            aebusCmdData.WriteUInt(num);
            return Comm.Execute(aebusCmdData, true);
        }

        // Subcommand 89 frames use a different layout from the ushort-selector ones above: a byte
        // selector (0 here, for the tuning mode), then a state byte, then the value. The state
        // byte is 2 when state is 0 and 0 for every nonzero state, so state 1 and state 3 produce
        // identical frames.
        public virtual int SetModelBasedTuningMode(int state, uint mode)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 89;
            aebusCmdData.WriteByte(0);
            // The mapping is inverted relative to the input: state 0 becomes byte 2. The state
            // byte must follow the selector byte directly.
            bool flag = state == 0;
            if (flag)
            {
                aebusCmdData.WriteByte(2);
            }
            else
            {
                aebusCmdData.WriteByte(0);
            }
            aebusCmdData.WriteUInt(mode);
            return Comm.Execute(aebusCmdData, true);
        }

        // Selector byte 1 carries the reference angle as a uint, under the same state-byte rule as
        // the tuning mode.
        public virtual int SetModelBasedReferenceAngle(int state, uint angle)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 89;
            aebusCmdData.WriteByte(1);
            bool flag = state == 0;
            if (flag)
            {
                aebusCmdData.WriteByte(2);
            }
            else
            {
                aebusCmdData.WriteByte(0);
            }
            aebusCmdData.WriteUInt(angle);
            return Comm.Execute(aebusCmdData, true);
        }

        // Selector byte 2 sends the loop coefficient as a uint under the same state-byte rule.
        public virtual int SetModelBasedLoopCoefficient(int state, uint coefficient)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 89;
            aebusCmdData.WriteByte(2);
            bool flag = state == 0;
            if (flag)
            {
                aebusCmdData.WriteByte(2);
            }
            else
            {
                aebusCmdData.WriteByte(0);
            }
            aebusCmdData.WriteUInt(coefficient);
            return Comm.Execute(aebusCmdData, true);
        }

        // Selector byte 3 is one of three subcommand 89 entries written with WriteInt. A negative
        // detune angle is therefore sent as a signed value rather than converted to uint.
        public virtual int SetModelBasedDetuneAngle(int state, int angle)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 89;
            aebusCmdData.WriteByte(3);
            bool flag = state == 0;
            if (flag)
            {
                aebusCmdData.WriteByte(2);
            }
            else
            {
                aebusCmdData.WriteByte(0);
            }
            aebusCmdData.WriteInt(angle);
            return Comm.Execute(aebusCmdData, true);
        }

        // Selector byte 4 sends the initial gamma threshold; the second-state threshold uses
        // selector 22 and the threshold timer selector 23.
        public virtual int SetModelBasedInitialGammaThreshold(int state, uint threshold)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 89;
            aebusCmdData.WriteByte(4);
            bool flag = state == 0;
            if (flag)
            {
                aebusCmdData.WriteByte(2);
            }
            else
            {
                aebusCmdData.WriteByte(0);
            }
            aebusCmdData.WriteUInt(threshold);
            return Comm.Execute(aebusCmdData, true);
        }

        // Selectors 10, 11 and 12 form the gamma reference group. The point is sent as a uint,
        // while the real and imaginary parts are signed ints.
        public virtual int SetGammaReferencePoint(int state, uint point)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 89;
            aebusCmdData.WriteByte(10);
            bool flag = state == 0;
            if (flag)
            {
                aebusCmdData.WriteByte(2);
            }
            else
            {
                aebusCmdData.WriteByte(0);
            }
            aebusCmdData.WriteUInt(point);
            return Comm.Execute(aebusCmdData, true);
        }

        // Selector byte 11 writes the real part with WriteInt. For example, state 1 with reference
        // -50 sends selector 11, state byte 0, then -50.
        public virtual int SetGammaReferenceReal(int state, int reference)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 89;
            aebusCmdData.WriteByte(11);
            bool flag = state == 0;
            if (flag)
            {
                aebusCmdData.WriteByte(2);
            }
            else
            {
                aebusCmdData.WriteByte(0);
            }
            aebusCmdData.WriteInt(reference);
            return Comm.Execute(aebusCmdData, true);
        }

        // Selector byte 12 is the imaginary counterpart of selector 11, with the same signed
        // layout.
        public virtual int SetGammaReferenceImaginary(int state, int reference)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 89;
            aebusCmdData.WriteByte(12);
            bool flag = state == 0;
            if (flag)
            {
                aebusCmdData.WriteByte(2);
            }
            else
            {
                aebusCmdData.WriteByte(0);
            }
            aebusCmdData.WriteInt(reference);
            return Comm.Execute(aebusCmdData, true);
        }

        // Selector byte 22 applies the same state-byte rule to the second-state gamma threshold.
        public virtual int SetModelBasedSecondStateGammaThreshold(int state, uint threshold)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 89;
            aebusCmdData.WriteByte(22);
            bool flag = state == 0;
            if (flag)
            {
                aebusCmdData.WriteByte(2);
            }
            else
            {
                aebusCmdData.WriteByte(0);
            }
            aebusCmdData.WriteUInt(threshold);
            return Comm.Execute(aebusCmdData, true);
        }

        // Selector byte 23 sends the initial threshold timer as a uint.
        public virtual int SetModelBasedInitialGammaThresholdTimer(int state, uint timer)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 89;
            aebusCmdData.WriteByte(23);
            bool flag = state == 0;
            if (flag)
            {
                aebusCmdData.WriteByte(2);
            }
            else
            {
                aebusCmdData.WriteByte(0);
            }
            aebusCmdData.WriteUInt(timer);
            return Comm.Execute(aebusCmdData, true);
        }

        // Subcommand 93 writes state as a signed short flag ahead of the ramp time: 0 for state 0
        // and 1 for any other state. Unlike subcommand 89, this mapping is not inverted, so state
        // 0 sends 0.
        public virtual int SetFixedFrequencyRampTime(int state, ushort time)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 93;
            bool flag = state == 0;
            if (flag)
            {
                aebusCmdData.WriteShort(0);
            }
            else
            {
                aebusCmdData.WriteShort(1);
            }
            aebusCmdData.WriteUShort(time);
            return Comm.Execute(aebusCmdData, true);
        }

        // Subcommand 94 uses the same 0-or-1 short flag as subcommand 93, followed by the mask
        // time as a ushort.
        public virtual int SetFrequencyTuningMaskTime(int state, ushort maskTime)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 94;
            bool flag = state == 0;
            if (flag)
            {
                aebusCmdData.WriteShort(0);
            }
            else
            {
                aebusCmdData.WriteShort(1);
            }
            aebusCmdData.WriteUShort(maskTime);
            return Comm.Execute(aebusCmdData, true);
        }

        // Subcommand 111 packs every configurable ignition parameter into one frame after the
        // state flag: two ushorts (step direction, detection threshold), then two uints (step
        // size, start frequency). None of the fields carries a selector, so all five must be
        // written in this order.
        public virtual int SetConfigurableIgnitionParameters(int state, ushort stepDirection, ushort detectionThreshold, uint stepSize, uint startFrequency)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 111;
            bool flag = state == 0;
            if (flag)
            {
                aebusCmdData.WriteShort(0);
            }
            else
            {
                aebusCmdData.WriteShort(1);
            }
            aebusCmdData.WriteUShort(stepDirection);
            aebusCmdData.WriteUShort(detectionThreshold);
            aebusCmdData.WriteUInt(stepSize);
            aebusCmdData.WriteUInt(startFrequency);
            return Comm.Execute(aebusCmdData, true);
        }

        // Subcommand 112 sends the tuning delay mode alone.
        public virtual int SetTuningDelayMode(ushort mode)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 112;
            aebusCmdData.WriteUShort(mode);
            return Comm.Execute(aebusCmdData, true);
        }

        // Subcommand 116 casts state straight to ushort instead of mapping it to a flag. State 3
        // is sent as 3, and in an unchecked context -1 wraps to 65535. The working state and event
        // type follow as ushorts and the event value as a uint.
        public virtual int SetTuningDelayEvent(int state, ushort workingState, ushort eventType, uint eventValue)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 116;
            aebusCmdData.WriteUShort((ushort)state);
            aebusCmdData.WriteUShort(workingState);
            aebusCmdData.WriteUShort(eventType);
            aebusCmdData.WriteUInt(eventValue);
            return Comm.Execute(aebusCmdData, true);
        }

        // Forwards to the customer capture-mode setter, so both entry points produce the same
        // subcommand 120 frame with selector 0.
        public virtual int SetInternalLoggingCaptureMode(uint mode)
        {
            return SetInternalDataLoggingCaptureModeCustomer(mode);
        }

        // Subcommand 120 uses selector 0 for the capture mode, 1 for the time base and 2 for the
        // reset, each followed by a uint.
        public virtual int SetInternalDataLoggingCaptureModeCustomer(uint mode)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 120;
            aebusCmdData.WriteUShort(0);
            aebusCmdData.WriteUInt(mode);
            return Comm.Execute(aebusCmdData, true);
        }

        public virtual int SetInternalDataLoggingTimeBaseCustomer(uint timeBase)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 120;
            aebusCmdData.WriteUShort(1);
            aebusCmdData.WriteUInt(timeBase);
            return Comm.Execute(aebusCmdData, true);
        }

        // The reset still appends a uint 0, so the frame matches the selector-plus-uint layout of
        // the other subcommand 120 writes.
        public virtual int ResetInternalDataLogCustomer()
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 120;
            aebusCmdData.WriteUShort(2);
            aebusCmdData.WriteUInt(0U);
            return Comm.Execute(aebusCmdData, true);
        }

        // Subcommand 123 carries a single ushort 0 and nothing after it.
        public virtual int ResetFaultLog()
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 123;
            aebusCmdData.WriteUShort(0);
            return Comm.Execute(aebusCmdData, true);
        }

        // Subcommand 126 sends the ramp time alone as a ushort.
        public virtual int SetPulsingRampTime(ushort time)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 126;
            aebusCmdData.WriteUShort(time);
            return Comm.Execute(aebusCmdData, true);
        }

        // Subcommand 127 without a selector sends the frequency as a uint, then the duty as a
        // ushort, in one frame, so both values arrive together.
        public virtual int SetPulseFrequencyDutyCycleCombo(uint frequency, ushort duty)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 127;
            aebusCmdData.WriteUInt(frequency);
            aebusCmdData.WriteUShort(duty);
            return Comm.Execute(aebusCmdData, true);
        }

        // The tenths variant reuses subcommand 127 but puts a ushort 2 before the same frequency
        // and duty fields. That leading field is the only difference from the plain combo frame.
        public virtual int SetPulseFrequencyDutyCycleTenthsCombo(uint frequency, ushort duty)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 127;
            aebusCmdData.WriteUShort(2);
            aebusCmdData.WriteUInt(frequency);
            aebusCmdData.WriteUShort(duty);
            return Comm.Execute(aebusCmdData, true);
        }

        // Subcommand 165 collapses state to a ushort of 0 or 1, so any nonzero state such as 2 is
        // sent as 1, followed by the time as a uint.
        public virtual int SetFrequencyTuningMaxTime(int state, uint time)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 165;
            aebusCmdData.WriteUShort((state == 0) ? (ushort)0 : (ushort)1);
            aebusCmdData.WriteUInt(time);
            return Comm.Execute(aebusCmdData, true);
        }

        // Subcommands 300 and 301 each take a single ushort with no selector: the manual mode here
        // and the offset in the next method.
        public virtual int SetRFBiasDACManualMode(ushort mode)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 300;
            aebusCmdData.WriteUShort(mode);
            return Comm.Execute(aebusCmdData, true);
        }

        // The offset is sent unsigned, so only values from 0 to 65535 can be expressed.
        public virtual int SetRFBiasDACOffset(ushort offset)
        {
            AEBusCmdData aebusCmdData = new AEBusCmdData(118);
            aebusCmdData.SubCommand = 301;
            aebusCmdData.WriteUShort(offset);
            return Comm.Execute(aebusCmdData, true);
        }
    }
}
