/*
 * Builds the list of series the live monitor charts and supplies a getter for each series.
 * SetupMonitorVariables clears MonitorVariables and refills it with one of three sets, chosen by
 * the MultiLevelPulsing, DualPulsing and standard feature flags. Each series is given a getter
 * delegate that fills a ref float and returns 0 on success. Most getters decode raw bytes from the
 * Snapshot dictionary and return -1 when their key is absent, so they only produce data after
 * Snapshot has been filled. The state-1 getters instead query GetStateForwardPower or
 * GetStateReflectedPower and pass back any nonzero code those return.
 */
using System;
using System.Drawing;
using System.Threading;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Technical;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Logging;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using System.Windows.Forms;
using VFP.Forms.FastDAQ;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.EEPROM;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Monitor;
using VFP.Forms.EasyButton;
using VFP.Forms.SmithChart;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Statistics;
using VFP.Forms.Configuration.PIN;

namespace VFP.Devices
{
    partial class Device_7434721_A00 : AEDevice,
    IPowerOnOff, IControlMode,
    IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing,
    ISetpoint, ISetpointDurationTableMultiLevelPulsing,
    IPowerReadoutSingleDualPulsing, IPowerReadoutMultiLevelPulsing, IFrequencyReadoutSingleDualPulsing,
    IFrequencyReadoutQuadPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus,
    IGeneratorReadings, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
    IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
    ITuningParametersDualLevelPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode,
    IFrequencyStepMultiLevelPulsing, IFrequencyStep,
    IFrequencyStepGain, ISweepAutoFrequency, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
    IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
    IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, ITuningDelayEvent,
    IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
    IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput,
    IPulseMeasurementDelays,
    ISweepParametersMultiLevelPulsing, IPulsingRamp, IPulsingParametersMultiLevelConsolidated, IPulsingCapabilities,
    IPulseWarningFaultStatus, IMeasuredPulsingParameters,
    IPulseWarningErrorThreshold, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
    IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode,
    IArcConfigurationReflectedPowerThreshold,
    IArcConfiguration, IArcStatus, ISerialPort, INetwork, IRecipe, IEditRecipeDualPulsingFinalOutput,
    IEditRecipeDualPulsing, IEditRecipe, IUserReadbackFilterConfig, IUserCardLowScale,
    IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IAutoStabilityExtended, IAutoStability,
    IDualPulsingParamConsolidated, IWatchdog, IIMDControl, IPINReadOnly, IPINEdit, IPerformanceMonitorStatistics,
    IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
    IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasDrive, IDACSlider,
    IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData,
    IMeasurementCorrectionFactors,
    IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorMultiLevelPulsing, IDCSectionFPGA, IControlLoopGain,
    IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection,
    IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput,
    IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart,
    IStatisticsDisplay,IStatisticsParametersDualPulsingAcquisitionPercentMode,
    IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging,
    ISweepLogWithPSync, ISweepLog, ITuningLog, IFastDAQ, IResetStatistics, IEasyButton
    {
        #region Monitor variable setup

        // Rebuilds MonitorVariables from scratch. The branches are exclusive and MultiLevelPulsing
        // is tested first, so a device with both pulsing flags gets the four-state set. Entries
        // are added in a fixed order, so list order follows the order of the Add calls. In every
        // branch the boolean argument is true only for forward, delivered and setpoint power of
        // the first listed state and for its frequency series; all other series pass false.
        protected virtual void SetupMonitorVariables()
        {
            // The cast to int applies to the whole midpoint, and the following /1000 is integer
            // division that drops the remainder. For example, Min 13,000,000 and Max 14,121,000
            // give a midpoint of 13,560,500, and middleFreq is 13,560. Only the frequency series
            // use this value, in the position where power and impedance series pass 0.
            int middleFreq = (int)((MaxFrequency - MinFrequency) / 2 + MinFrequency) / 1000;

            // Clearing first lets this method run again without duplicating entries.
            MonitorVariables.Clear();

            // Four-state set: sixteen left-axis power series, four per state, followed by six
            // right-axis series.
            if (Features.MultiLevelPulsing)
            {
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 1", "Watts", true, 0, 1000, MonitorGetForwardPowerState1, Color.Red));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 1", "Watts", false, 0, 1000, MonitorGetReflectedPowerState1, Color.Orange));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 1", "Watts", true, 0, 1000, MonitorGetDeliveredPowerState1, Color.Green));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 1", "Watts", true, 0, 1000, MonitorGetSetpointState1, Color.Blue));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 2", "Watts", false, 0, 1000, MonitorGetForwardPowerState2, Color.DarkRed));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 2", "Watts", false, 0, 1000, MonitorGetReflectedPowerState2, Color.DarkOrange));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 2", "Watts", false, 0, 1000, MonitorGetDeliveredPowerState2, Color.DarkGreen));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 2", "Watts", false, 0, 1000, MonitorGetSetpointState2, Color.DarkBlue));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 3", "Watts", false, 0, 1000, MonitorGetForwardPowerState3, Color.Maroon));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 3", "Watts", false, 0, 1000, MonitorGetReflectedPowerState3, Color.OrangeRed));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 3", "Watts", false, 0, 1000, MonitorGetDeliveredPowerState3, Color.LawnGreen));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 3", "Watts", false, 0, 1000, MonitorGetSetpointState3, Color.CadetBlue));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 4", "Watts", false, 0, 1000, MonitorGetForwardPowerState4, Color.Firebrick));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 4", "Watts", false, 0, 1000, MonitorGetReflectedPowerState4, Color.Tomato));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 4", "Watts", false, 0, 1000, MonitorGetDeliveredPowerState4, Color.SeaGreen));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 4", "Watts", false, 0, 1000, MonitorGetSetpointState4, Color.SteelBlue));
                // If this name is shown in a WinForms control, && displays as a single ampersand.
                // The "State 1 && 2" series reuse the plain frequency and impedance getters. The
                // "State 3 && 4" series use the State0 getters.
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 1 && 2", "Khz", true, middleFreq, 150, MonitorGetFrequency, Color.Orchid));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 1 && 2", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 1 && 2", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 3 && 4", "Khz", false, middleFreq, 150, MonitorGetFrequencyState0, Color.DarkOrchid));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 3 && 4", "Ohms", false, 0, 20, MonitorGetRealImpedanceState0, Color.Magenta));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 3 && 4", "Ohms", false, 0, 20, MonitorGetReactiveImpedanceState0, Color.Brown));
            }
            else if (Features.DualPulsing)
            {
                // Dual-pulsing set: state 1 reads the same snapshot keys as the standard set, and
                // state 0 reads the State0 keys. Unlike the four-state set, the impedance series
                // here pass an extra 0.01 argument.
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 1", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 1", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 1", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 1", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 0", "Watts", false, 0, 1000, MonitorGetForwardPowerState0, Color.DarkRed));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 0", "Watts", false, 0, 1000, MonitorGetReflectedPowerState0, Color.DarkOrange));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 0", "Watts", false, 0, 1000, MonitorGetDeliveredPowerState0, Color.DarkGreen));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 0", "Watts", false, 0, 1000, MonitorGetSetpointState0, Color.DarkBlue));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 1", "Khz", true, middleFreq, 150, MonitorGetFrequency, Color.Orchid));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 1", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 1", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 0", "Khz", false, middleFreq, 150, MonitorGetFrequencyState0, Color.DarkOrchid));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 0", "Ohms", false, 0, 20, MonitorGetRealImpedanceState0, Color.Magenta, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 0", "Ohms", false, 0, 20, MonitorGetReactiveImpedanceState0, Color.Brown, 0.01));
            }
            else
            {
                // Standard set of seven series: four power series on the left axis, and frequency
                // and the two impedance series on the right axis.
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, middleFreq, 150, MonitorGetFrequency, Color.Orchid));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
            }
        }

        // Returns 0 and writes value when the snapshot holds forward power. When the key is
        // missing it returns -1 and leaves value untouched, so callers must check the return code
        // before using value. An entry shorter than two bytes makes BitConverter throw instead of
        // returning -1.
        public virtual int MonitorGetForwardPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                // Reads only the first two bytes as an unsigned 16-bit number, using the machine's
                // byte order (little-endian on common .NET platforms). For example, bytes D2 04
                // give 1234.
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);

                // With HALO set, the raw number is taken as tenths, so 1234 becomes 123.4. Without
                // HALO, it stays 1234.
                if (Features.HALO)
                    value /= 10.0f;

                return 0;
            }
            else
            {
                // value keeps whatever the caller passed in.
                return -1;
            }
        }

        // Same decoding as forward power, applied to the reflected-power entry: unsigned 16-bit,
        // divided by ten under HALO, and -1 when the key is absent.
        public virtual int MonitorGetReflectedPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);

                if (Features.HALO)
                    value /= 10.0f;

                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Same decoding as forward power, applied to the delivered-power entry.
        public virtual int MonitorGetDeliveredPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);

                if (Features.HALO)
                    value /= 10.0f;

                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Same decoding as forward power, applied to the setpoint entry, so a HALO setpoint is
        // also shown in tenths.
        public virtual int MonitorGetSetpoint(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);

                if (Features.HALO)
                    value /= 10.0f;

                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Reads four bytes as an unsigned 32-bit number with no HALO scaling. A float holds
        // integers exactly only up to 16,777,216, so larger raw values are rounded. For example,
        // 40,680,001 becomes 40,680,000.
        public virtual int MonitorGetFrequency(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Frequency))
            {
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);

                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Unlike the power getters, this reads four bytes instead of two and ignores HALO.
        public virtual int MonitorGetRealImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                // Impedance is signed, so reactive and real values can be negative. It is in
                // hundredths of an ohm: raw -250 gives -2.5 Ω.
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100.0f;

                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Reactive impedance uses the same signed 32-bit, hundredths-of-an-ohm encoding as real
        // impedance.
        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100.0f;

                return 0;
            }
            else
            {
                // As in the other snapshot getters, a missing key returns -1 and value is left
                // unchanged.
                return -1;
            }
        }

        // Mirror of MonitorGetForwardPower for the State0 entry: two bytes unsigned, divided by
        // ten under HALO, and -1 when absent.
        public virtual int MonitorGetForwardPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ForwardPower], 0);

                if (Features.HALO)
                    value /= 10.0f;

                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Mirror of MonitorGetReflectedPower for the State0 entry.
        public virtual int MonitorGetReflectedPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ReflectedPower], 0);

                if (Features.HALO)
                    value /= 10.0f;

                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Mirror of MonitorGetDeliveredPower for the State0 entry.
        public virtual int MonitorGetDeliveredPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0DeliveredPower], 0);

                if (Features.HALO)
                    value /= 10.0f;

                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Mirror of MonitorGetSetpoint for the State0 entry.
        public virtual int MonitorGetSetpointState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0Setpoint], 0);

                if (Features.HALO)
                    value /= 10.0f;

                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Mirror of MonitorGetFrequency for the State0 entry: four bytes unsigned with no scaling,
        // so the same float rounding applies above 16,777,216.
        public virtual int MonitorGetFrequencyState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Frequency))
            {
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.State0Frequency], 0);

                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Mirror of MonitorGetRealImpedance for the State0 entry: signed 32-bit hundredths, so raw
        // 1,575 gives 15.75.
        public virtual int MonitorGetRealImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0RealImpedance))
            {
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100.0f;

                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Mirror of MonitorGetReactiveImpedance for the State0 entry, with the same signed
        // hundredths encoding. Raw -40 gives -0.4.
        public virtual int MonitorGetReactiveImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReactiveImpedance))
            {
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100.0f;

                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Does not read Snapshot. It asks GetStateForwardPower for state 1 and converts the uint
        // result, so its success or failure depends entirely on that call.
        public virtual int MonitorGetForwardPowerState1(ref float value)
        {
            // A ref argument must be definitely assigned before the call, hence the initial 0.
            uint tempFP = 0;

            int ret = GetStateForwardPower(1, ref tempFP);

            // Any nonzero code from GetStateForwardPower is returned as is, and value is not
            // written in that case.
            if (ret != 0)
                return ret;

            // The uint is converted to float before scaling. Values above 16,777,216 lose
            // precision, which power readings in this range would not reach unless the device
            // reports them.
            value = (float)tempFP;

            // Same HALO rule as the snapshot getters: a raw 5000 becomes 500.0.
            if (Features.HALO)
                value /= 10.0f;

            return 0;
        }

        // Reflected-power counterpart of MonitorGetForwardPowerState1. It calls
        // GetStateReflectedPower for state 1, passes on its nonzero codes, and applies the same
        // HALO division by ten.
        public virtual int MonitorGetReflectedPowerState1(ref float value)
        {
            uint tempFP = 0;

            int ret = GetStateReflectedPower(1, ref tempFP);

            // A failure code from GetStateReflectedPower is returned unchanged, and value keeps
            // the caller's value.
            if (ret != 0)
                return ret;

            value = (float)tempFP;

            if (Features.HALO)
                value /= 10.0f;

            return 0;
        }

        #endregion
    }
}
