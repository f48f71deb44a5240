using System;
using System.Text;
using AECommLibrary;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;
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
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.DataLogging;
using VFP.Forms.Statistics;
using VFP.Forms.Monitor;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    internal partial class Device_7434729_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, ITuningDelayEvent, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays, ISweepParametersMultiLevelPulsing, IPulsingRamp, IPulsingCapabilities, IPulseWarningFaultStatus, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ISerialPort, INetwork, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IAutoStabilityExtended, IAutoStability, IDualPulsingParamConsolidated, IWatchdog, IIMDControl, IPINReadOnly, IPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, ILEDPanel, IACLine3Phase, 
        IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IDCSectionFPGA, IControlLoopGain, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, ICustomerInternalDataLogging, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLogWithPSync, ISweepLog, ITuningLog, IFastDAQ, IResetStatistics, IAutoRun, IEasyButton
    {
        /** ***********************************************************************
		 * @details Sets user card low scale
		 * @param[in] UserCardLowScale User card low scale
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetUserCardLowScale(ushort UserCardLowScale)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.USER_CARD_LOW_SCALE;
            myCmd.WriteUShort((ushort)UserCardLowScale);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Sets the statistics pulse mask mode
		 * @param[in] mode Mode to set in the control card
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetStatisticsPulseMaskMode(ushort mode)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.STATISTICS_PULSE_MASKING_TIME;
            // Selector 0 on the same subcommand that SetStatisticsPulseMaskTime uses with
            // selectors 1 to 4; here the second word is the mode rather than a time.
            myCmd.WriteUShort(0);	// Disable/Enable/Custom mask Mode
            myCmd.WriteUShort(mode);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Sets the statistics pulse mask time
		 * @param[in] time Time to set in the control card
		 * @param[in] state State the mask time applies to
		 * @param[in] mode Mode to set in the control card
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetStatisticsPulseMaskTime(ushort time, int state, int mode)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.STATISTICS_PULSE_MASKING_TIME;
            // The selector word combines state and mode: state 1 gives 1 or 3, any other state
            // gives 2 or 4; mode 0 picks the plain mask time and any non-zero mode picks the
            // overshoot variant. Example: state 0 and mode 5 send selector 4.
            if (state == 1)
            {
                if (mode == 0)
                {
                    myCmd.WriteUShort(1);	// Power-on mask time
                }
                else
                {
                    myCmd.WriteUShort(3);	// Power-on overshoot mask time
                }
            }
            else
            {
                if (mode == 0)
                {
                    myCmd.WriteUShort(2);	// Power-off mask time
                }
                else
                {
                    myCmd.WriteUShort(4);	// Power-off overshoot mask time
                }
            }
            myCmd.WriteUShort(time);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Sets the statistics sample rate
		 * @param[in] rate Rate to set in the control card
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetStatisticsSampleRate(ushort rate)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.STATISTICS_SAMPLE_COUNT_RATE;
            // Selector 1 picks sample rate on this subcommand.
            myCmd.WriteUShort(1);	// Sample Rate
            myCmd.WriteUShort(rate);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Sets the statistics sample count
		 * @param[in] count Count to set in the control card
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetStatisticsSampleCount(ushort count)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.STATISTICS_SAMPLE_COUNTS;
            // Selector 1 is the steady-state count on STATISTICS_SAMPLE_COUNTS;
            // SetStatisticsPulsingSampleCount uses selector 2 on the same subcommand.
            myCmd.WriteUShort(1);	// steady state sample count
            myCmd.WriteUShort(count);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Sets the statistics pulsing sample count
		 * @param[in] count Count to set in the control card
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetStatisticsPulsingSampleCount(ushort count)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.STATISTICS_SAMPLE_COUNTS;
            myCmd.WriteUShort(2);	// pulsing mode sample count
            myCmd.WriteUShort(count);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Sets the fast ignition start delay
		 * @param[in] delay Delay to set in the control card
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetFastIgnitionStartDelay(uint delay)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.FIGNSTARTDELAYMAXTUNINGCOUNT;
            // One subcommand serves all fast ignition settings: a 16-bit selector (1 start delay,
            // 2 max count, 3 step time, 4 step min, 5 step max) followed by a 4-byte value.
            myCmd.WriteUShort(1);	// start delay
            myCmd.WriteUInt(delay);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Sets the fast ignition maximum tuning count
		 * @param[in] count Count to set in the control card
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetFastIgnitionMaxTuningCount(uint count)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.FIGNSTARTDELAYMAXTUNINGCOUNT;
            myCmd.WriteUShort(2);	// max tuning count
            myCmd.WriteUInt(count);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Sets the fast ignition tuning step time
		 * @param[in] time Time to set in the control card
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetFastIgnitionTuningStepTime(uint time)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.FIGNSTARTDELAYMAXTUNINGCOUNT;
            myCmd.WriteUShort(3);	// tuning step time
            myCmd.WriteUInt(time);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Sets the fast ignition step minimum
		 * @param[in] minimum Minimum to set in the control card
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetFastIgnitionStepMinimum(uint minimum)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.FIGNSTARTDELAYMAXTUNINGCOUNT;
            myCmd.WriteUShort(4);	// step bound minimum
            myCmd.WriteUInt(minimum);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Sets the fast ignition step maximum
		 * @param[in] maximum Maximum to set in the control card
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetFastIgnitionStepMaximum(uint maximum)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.FIGNSTARTDELAYMAXTUNINGCOUNT;
            myCmd.WriteUShort(5);	// step bound maximum
            myCmd.WriteUInt(maximum);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Sets the pulse measurement delays
		 * @param[in] minimum Minimum to set in the control card
		 * @param[in] maximum Maximum to set in the control card
		 * @param[in] inflection Inflection to set in the control card
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetPulsingMeasurementDelays(ushort minimum, ushort maximum, ushort inflection)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.PULSE_MEASURE_DELAY;
            // Three words are sent in the fixed order minimum, maximum, inflection; reordering the
            // arguments changes what the unit reads.
            myCmd.WriteUShort(minimum);
            myCmd.WriteUShort(maximum);
            myCmd.WriteUShort(inflection);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Sets the frequency step direction
		 * @param[in] state State to set in the control card
		 * @param[in] dir Direction to set in the control card
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetFrequencyStepDirection(int state, ushort dir)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.FREQUENCY_STEP_DIRECTION;
            // Only 1 and 0 are mapped individually; every other state value, such as -1 or 2,
            // sends selector 0 and applies to both states.
            if (state == 1)
            {
                myCmd.WriteUShort(1);	// RF On or Pulsing
            }
            else if (state == 0)
            {
                myCmd.WriteUShort(2);	// RF Off or Pulsing
            }
            else
            {
                myCmd.WriteUShort(0);	// Both states
            }
            myCmd.WriteUShort(dir);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Sets the control loop gain
		 * @param[in] gain Gain to set in the control card
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetControlLoopGain(ushort gain)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.CONTROL_LOOP_GAIN;
            myCmd.WriteUShort(gain);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Sets the gamma average mask mode
		 * @param[in] mode Mode to set in the control card
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetGammaAverageMaskMode(ushort mode)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.GAMMA_AVERAGE_MASKING;
            myCmd.WriteUShort(mode);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Sets the sweep skip frequency range
		 * @param[in] minimum Minimum to set in the control card
		 * @param[in] maximum Maximum to set in the control card
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetSweepSkipFrequencyRange(uint minimum, uint maximum)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.SWEEP_SKIP_RANGE;
            // Selector 1 is followed by the two 4-byte bounds, minimum first.
            myCmd.WriteUShort(1);	//Skip Configuration
            myCmd.WriteUInt(minimum);
            myCmd.WriteUInt(maximum);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Sets the statistics acquisition mode
		 * @param[in] mode Mode to set in the control card
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetStatisticsAcquisitionMode(ushort mode)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.STATISTICS_ACQUISITION_MODE;
            myCmd.WriteUShort(mode);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Sets the user card number external feedback inputs for
		 *          manual and auto analog external feedback configurations
		 * @param[in] externalReg Which extRegBits are being configured? Display register read-only on PC communication
		 * @param[in] num The number to set in the hardware
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetUserCardNumberExternalFeedbackInputs(ushort externalReg, uint num)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.USER_CARD_NUMBER_EXT_FDBK_INPUT;
            // The 16-bit register selector precedes the 4-byte count.
            myCmd.WriteUShort(externalReg);
            myCmd.WriteUInt(num);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Set model based tuning configuration mode
		 * @param[in] state state to set in the control card
		 * @param[in] mode mode to set in the control card
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetModelBasedTuningMode(int state, uint mode)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.MODEL_BASED_CONFIG;
            myCmd.WriteByte((byte)AEBusModelBasedParameterIndex.TUNING_MODE);
            // Model-based settings share one layout: a parameter index byte, a pulsing option byte
            // and a 4-byte value. State 0 sends REGARDLESS and any non-zero state sends BOTH.
            if(state == 0)
            {
                myCmd.WriteByte((byte)AEBusModelBasedParameterPulsingOption.REGARDLESS);
            }
            else
            {
                myCmd.WriteByte((byte)AEBusModelBasedParameterPulsingOption.BOTH);
            }
            myCmd.WriteUInt(mode);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Set model based reference angle configuration
		 * @param[in] state state to set in the control card
		 * @param[in] angle angle to set in the control card
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetModelBasedReferenceAngle(int state, uint angle)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.MODEL_BASED_CONFIG;
            myCmd.WriteByte((byte)AEBusModelBasedParameterIndex.REFERENCE_ANGLE);
            // As in SetModelBasedTuningMode, state 0 gives REGARDLESS and any other value gives
            // BOTH.
            if (state == 0)
            {
                myCmd.WriteByte((byte)AEBusModelBasedParameterPulsingOption.REGARDLESS);
            }
            else
            {
                myCmd.WriteByte((byte)AEBusModelBasedParameterPulsingOption.BOTH);
            }
            myCmd.WriteUInt(angle);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Set model based loop coefficient configuration
		 * @param[in] state state to set in the control card
		 * @param[in] coefficient coefficient to set in the control card
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetModelBasedLoopCoefficient(int state, uint coefficient)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.MODEL_BASED_CONFIG;
            myCmd.WriteByte((byte)AEBusModelBasedParameterIndex.LOOP_COEFFICIENT);
            // State 0 gives REGARDLESS and any other value gives BOTH.
            if (state == 0)
            {
                myCmd.WriteByte((byte)AEBusModelBasedParameterPulsingOption.REGARDLESS);
            }
            else
            {
                myCmd.WriteByte((byte)AEBusModelBasedParameterPulsingOption.BOTH);
            }
            myCmd.WriteUInt(coefficient);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Set model based detune angle configuration
		 * @param[in] state state to set in the control card
		 * @param[in] angle angle to set in the control card
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetModelBasedDetuneAngle(int state, int angle)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.MODEL_BASED_CONFIG;
            myCmd.WriteByte((byte)AEBusModelBasedParameterIndex.DETUNE_ANGLE);
            if (state == 0)
            {
                myCmd.WriteByte((byte)AEBusModelBasedParameterPulsingOption.REGARDLESS);
            }
            else
            {
                myCmd.WriteByte((byte)AEBusModelBasedParameterPulsingOption.BOTH);
            }
            // Written as a signed 4-byte value so negative detune angles keep their sign, unlike
            // the unsigned fields next to it.
            myCmd.WriteInt(angle);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Set model based initial gamma threshold configuration
		 * @param[in] state state to set in the control card
		 * @param[in] threshold threshold to set in the control card
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetModelBasedInitialGammaThreshold(int state, uint threshold)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.MODEL_BASED_CONFIG;
            myCmd.WriteByte((byte)AEBusModelBasedParameterIndex.INITIAL_GAMMA_THRESHOLD);
            if (state == 0)
            {
                myCmd.WriteByte((byte)AEBusModelBasedParameterPulsingOption.REGARDLESS);
            }
            else
            {
                myCmd.WriteByte((byte)AEBusModelBasedParameterPulsingOption.BOTH);
            }
            myCmd.WriteUInt(threshold);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Set model based gamma threshold configuration
		 * @param[in] state state to set in the control card
		 * @param[in] point point to set in the control card
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetGammaReferencePoint(int state, uint point)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.MODEL_BASED_CONFIG;
            myCmd.WriteByte((byte)AEBusModelBasedParameterIndex.GAMMA_REFERENCE_POINT);
            if (state == 0)
            {
                myCmd.WriteByte((byte)AEBusModelBasedParameterPulsingOption.REGARDLESS);
            }
            else
            {
                myCmd.WriteByte((byte)AEBusModelBasedParameterPulsingOption.BOTH);
            }
            myCmd.WriteUInt(point);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details Set the complex gamma reference real part
		 * @param[in] reference : The real part of the complex gamma reference
		 * @return 0 if successful in setting complex gamma reference real part successfully.
		 *************************************************************************** */
        public virtual int SetGammaReferenceReal(int state, int reference)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.MODEL_BASED_CONFIG;
            myCmd.WriteByte((byte)AEBusModelBasedParameterIndex.COMPLEX_GAMMA_REFERENCE_REAL);
            if (state == 0)
            {
                myCmd.WriteByte((byte)AEBusModelBasedParameterPulsingOption.REGARDLESS);
            }
            else
            {
                myCmd.WriteByte((byte)AEBusModelBasedParameterPulsingOption.BOTH);
            }
            // Signed, because the real part of the reference may be negative.
            myCmd.WriteInt(reference);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details Set the complex gamma reference imaginary part
		 * @param[in] reference : The imaginary part of the complex gamma reference
		 * @return 0 if successful in setting complex gamma reference imaginary part successfully.
		 *************************************************************************** */
        public virtual int SetGammaReferenceImaginary(int state, int reference)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.MODEL_BASED_CONFIG;
            myCmd.WriteByte((byte)AEBusModelBasedParameterIndex.COMPLEX_GAMMA_REFERENCE_IMAGINARY);
            if (state == 0)
            {
                myCmd.WriteByte((byte)AEBusModelBasedParameterPulsingOption.REGARDLESS);
            }
            else
            {
                myCmd.WriteByte((byte)AEBusModelBasedParameterPulsingOption.BOTH);
            }
            // Signed, because the imaginary part may be negative.
            myCmd.WriteInt(reference);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Set fixed frequency ramp time
		 * @param[in] state state to set in the control card
		 * @param[in] time time to set in the control card
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetFixedFrequencyRampTime(int state, ushort time)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.FIXED_FREQ_RAMP_CONFIG;
            // Any non-zero state enables the ramp; the time word is sent in both cases.
            if (state == 0)
            {
                myCmd.WriteShort((short)0);	// Disable ramp
            }
            else
            {
                myCmd.WriteShort((short)1);	// Enable ramp
            }
            myCmd.WriteUShort(time);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Set the tuning mask time
		 * @param[in] state State to set into the control card
		 * @param[in] maskTime Mask time
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetFrequencyTuningMaskTime(int state, ushort maskTime)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.SWEEP_SETTINGS;
            // The first word is 0 for state 0 and 1 for any other state; the mask time follows it.
            if (state == 0)
            {
                myCmd.WriteShort((short)0);	// set tuning mask time
            }
            else
            {
                myCmd.WriteShort((short)1);	// set tuning mask time
            }
            myCmd.WriteUShort(maskTime);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Set the configurable ignition parameters
		 * @param[in] state State to set into the control card
		 * @param[in] stepDirection Step direction
		 * @param[in] detectionThreshold Detection threshold
		 * @param[in] stepSize Step size
		 * @param[in] startFrequency Start frequency
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetConfigurableIgnitionParameters(int state, ushort stepDirection, ushort detectionThreshold, uint stepSize, uint startFrequency)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.CONFIGURABLE_IGNITION_CFG;
            // Any non-zero state selects the RF-on set. The fields follow in the order direction,
            // threshold, step size, start frequency, with the last two 4 bytes each.
            if (state == 0)
            {
                myCmd.WriteShort((short)0);	// RF Off
            }
            else
            {
                myCmd.WriteShort((short)1);	// Rf On
            }
            myCmd.WriteUShort(stepDirection);
            myCmd.WriteUShort(detectionThreshold);
            myCmd.WriteUInt(stepSize);
            myCmd.WriteUInt(startFrequency);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Set the tuning delay mode
		 * @param[in] mode The tuning delay mode
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetTuningDelayMode(ushort mode)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.TUNING_TIMEOUT;
            myCmd.WriteUShort(mode);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Sets the tuning delay event
		 * @param[in] state State of the event, active/inactive
		 * @param[in] workingState Which state is this delay event associated with: Low/High
		 * @param[in] eventType What kind of event will be used to trigger the delay
		 * @param[in] eventValue Value of the event type
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetTuningDelayEvent(int state, ushort workingState, ushort eventType, uint eventValue)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.TUNING_DELAY_EVENT;
            // A negative or out-of-range state is cast unchecked to 16 bits; -1 goes out as 65535.
            myCmd.WriteUShort((ushort)state);
            myCmd.WriteUShort(workingState);
            myCmd.WriteUShort(eventType);
            myCmd.WriteUInt(eventValue);
            return Comm.Execute(myCmd, true);
        }

        // Forwards to the customer variant so both interface members send the same request.
        public virtual int SetInternalLoggingCaptureMode(uint mode)
        {
            return SetInternalDataLoggingCaptureModeCustomer(mode);
        }

        /**
         * @details  Sets the internal data logging capture mode.
         * @param[in] mode the desired capture mode.
         * @return Function success code
         */
        public virtual int SetInternalDataLoggingCaptureModeCustomer(uint mode)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.INTERNAL_DATA_LOGGING;
            // The index is cast through byte and then widened to a 16-bit word on the wire.
            myCmd.WriteUShort((byte)AEBusInternalDataLogIndex.CAPTURE_MODE);
            myCmd.WriteUInt(mode);
            return Comm.Execute(myCmd, true);
        }

        /**
         * @details  Sets the internal data logging time base.
         * @param[in] timeBase the desired time base.
         * @return Function success code
         */
        public virtual int SetInternalDataLoggingTimeBaseCustomer(uint timeBase)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.INTERNAL_DATA_LOGGING;
            myCmd.WriteUShort((byte)AEBusInternalDataLogIndex.TIME_BASE);
            myCmd.WriteUInt(timeBase);
            return Comm.Execute(myCmd, true);
        }

        /**
         * @details Resets the internal data log.
         * @return Function success code
         */
        public virtual int ResetInternalDataLogCustomer()
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.INTERNAL_DATA_LOGGING;
            myCmd.WriteUShort((byte)AEBusInternalDataLogIndex.RESET);
            // RESET carries no value, but the 4-byte slot is still sent so the payload keeps the
            // same layout as the other logging indexes.
            myCmd.WriteUInt((uint)0);
            return Comm.Execute(myCmd, true);
        }

        /**
         * @details Resets the fault log.
         * @return Function success code
         */
        public virtual int ResetFaultLog()
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.FAULTLOG_RESET;
            // A single zero word; this request carries no other parameter.
            myCmd.WriteUShort((ushort)0);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Sets the pulsing ramp time
		 * @param[in] time Time to set in the control card
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetPulsingRampTime(ushort time)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.PULSING_MODE;
            myCmd.WriteUShort(time);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Sets the values for both pulse frequency and pulse duty
		 * @param[in] frequency The pulse frequency to set in the control card
		 * @param[in] duty The pulse duty to set in the control card
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetPulseFrequencyDutyCycleCombo(uint frequency, ushort duty)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (byte)AEBusCfgReadbackSubCmds.PULSING_PARAMETERS_COMBO_COMMAND;
            // Frequency goes first as 4 bytes, then duty as 2, in one request, so both change
            // together.
            myCmd.WriteUInt(frequency);
            myCmd.WriteUShort(duty);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Sets the RFBias DAC manual mode
		 * @param[in] mode Mode to set in the control card
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetRFBiasDACManualMode(ushort mode)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (ushort)AEBusCfgReadbackSubCmds.RFBIAS_DAC_MODE;
            myCmd.WriteUShort(mode);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details	Sets the RFBias DAC offset
		 * @param[in] offset Offset to set in the analog interface card
		 * @return Function success code
		 *************************************************************************** */
        public virtual int SetRFBiasDACOffset(ushort offset)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_CMD_CFG_READBACK);
            myCmd.SubCommand = (ushort)AEBusCfgReadbackSubCmds.RFBIAS_DAC_OFFSET;
            myCmd.WriteUShort(offset);
            return Comm.Execute(myCmd, true);
        }

        /** ***********************************************************************
		 * @details Clear faults in the control card
		 * @return Function success code
		 *************************************************************************** */
        public virtual int ClearFaults()
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.SYSCMD_CLEAR_FAULT);

            // A zero return only says the request completed, not which faults were cleared.
            return Comm.Execute(myCmd, true); // Successful command, ambiguous return
        }

        /** ***********************************************************************
		 * @details Reset specified statistic
		 * @param[in] index, the set to reset
		 * @return Function success code
		 *************************************************************************** */
        public virtual int ResetStatistics(ushort index)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.SYSCMD_RESET_STATISTICS);
            // The index selects which statistics set is reset; it is sent without any check.
            myCmd.WriteUShort(index);

            return Comm.Execute(myCmd, true); // Successful command, ambiguous return
        }

        /** ***********************************************************************
		 * @details	Retrieves the ColdFire/AMBA bootloader firmware number
		 * @param[out] firmwareNum Firmware Number
		 * @return Function success code
		 *************************************************************************** */
        public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.SYSCMD_GET_FW_NUMBER);
            myCmd.WriteByte((byte)AEBusFirmwareNumberTypes.COLDFIRE_BOOTLOADER);

            int result = Comm.Execute(myCmd, true);

            if (result != 0) return result; // If execute returns non-zero it failed.

            // The reply is decoded with the machine's default ANSI code page, limited to
            // ReceivedDataLength, and trailing padding or whitespace is trimmed. On failure
            // firmwareNum is left as the caller passed it.
            firmwareNum = Encoding.Default.GetString(myCmd.ReceivedData, 0, myCmd.ReceivedDataLength).Trim();

            return result;
        }

        /** ***********************************************************************
		 * @details	Retrieves the CommCard Dualcore App firmware number
		 * @param[out] firmwareNum Firmware Number
		 * @return Function success code
		 *************************************************************************** */
        public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.SYSCMD_GET_FW_NUMBER);
            myCmd.WriteByte((byte)AEBusFirmwareNumberTypes.COMMCARD_APP);

            int result = Comm.Execute(myCmd, true);

            if (result != 0) return result; // If execute returns non-zero it failed.

            firmwareNum = Encoding.Default.GetString(myCmd.ReceivedData, 0, myCmd.ReceivedDataLength).Trim();

            return result;
        }

        /** ***********************************************************************
		 * @details	Retrieves the CommCard Dualcore App bootloader firmware number
		 * @param[out] firmwareNum Firmware Number
		 * @return Function success code
		 *************************************************************************** */
        public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.SYSCMD_GET_FW_NUMBER);
            myCmd.WriteByte((byte)AEBusFirmwareNumberTypes.COMMCARD_APP_BOOTLOADER);

            int result = Comm.Execute(myCmd, true);

            if (result != 0) return result; // If execute returns non-zero it failed.

            firmwareNum = Encoding.Default.GetString(myCmd.ReceivedData, 0, myCmd.ReceivedDataLength).Trim();

            return result;
        }

        /** ***********************************************************************
		 * @details	Retrieves the CommCard Dualcore FPGA firmware number
		 * @param[out] firmwareNum Firmware Number
		 * @return Function success code
		 *************************************************************************** */
        public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.SYSCMD_GET_FW_NUMBER);
            myCmd.WriteByte((byte)AEBusFirmwareNumberTypes.COMMCARD_FPGA);

            int result = Comm.Execute(myCmd, true);

            if (result != 0) return result; // If execute returns non-zero it failed.

            firmwareNum = Encoding.Default.GetString(myCmd.ReceivedData, 0, myCmd.ReceivedDataLength).Trim();

            return result;
        }

        /** ***********************************************************************
		 * @details Gets CEX phase offset
		 * @param[out] PhaseOffset phase offset
		 * @return Function success code
		 *************************************************************************** */
        public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.AEBUS_FACTORY_PHASE_OFFSET);
            myCmd.WriteByte((byte)AEBusPhaseOffsetIndex.READ_PHASE_OFFSET);

            int result = Comm.Execute(myCmd, true);

            if (result != 0) return result; // If execute returns non-zero it failed

            // Only read after a zero result; on failure PhaseOffset keeps the caller's value. The
            // value is the first 2 bytes of the reply.
            PhaseOffset = BitConverter.ToUInt16(myCmd.ReceivedData, 0);

            return result; // If execute returns non-zero it failed.
        }

        /** ***********************************************************************
		 * @details	Gets the tuning timeout value to capture abnormal situation
		 * @param[out] timeout	Timeout value to capture stuck in tuning forever issue
		 * @return Function success code
		 *************************************************************************** */
        public virtual int GetTuningTimeoutValue(ref uint timeout)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.READ_TUNING_TIMEOUT_DELAY);

            int result = Comm.Execute(myCmd, true);

            if (result != 0) return result; // If execute returns non-zero it failed

            // The first 4 bytes of the reply form the timeout; on failure timeout is left
            // unchanged.
            timeout = BitConverter.ToUInt32(myCmd.ReceivedData, 0);

            return result; // If execute returns non-zero it failed.
        }

        /** ***********************************************************************
		 * @details	Gets the tuning timeout values to capture abnormal situation
		 * @param[out] time	Timeout value to capture stuck in tuning forever issue
		 * @param[out] mode	Timeout mode
		 * @param[out] state1Gamma	Gamma threshold for state1
		 * @param[out] state0Gamma	Gamma threshold for state0 when extended gamma threshold is enabled
		 * @return Function success code
		 *************************************************************************** */
        public virtual int GetTuningTimeoutValues(ref uint time, ref ushort mode, ref ushort state1Gamma, ref ushort state0Gamma)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.READ_TUNING_TIMEOUT_DELAY);
            // Index 1 asks for the full parameter block; GetTuningTimeoutValue sends no index and
            // reads only the 4-byte time.
            myCmd.WriteByte(1);	// Read parameters

            int result = Comm.Execute(myCmd, true);

            if (result != 0) return result; // If execute returns non-zero it failed

            // The reply is read as fixed offsets: time as 4 bytes at 0, then mode at 4, state 1
            // gamma at 6 and state 0 gamma at 8, so at least 10 bytes are needed. Example: a reply
            // whose bytes 4..5 hold 02 00 gives mode 2 in the little-endian layout BitConverter
            // uses on Windows.
            time = BitConverter.ToUInt32(myCmd.ReceivedData, 0);
            mode = BitConverter.ToUInt16(myCmd.ReceivedData, 4);
            state1Gamma = BitConverter.ToUInt16(myCmd.ReceivedData, 6);
            state0Gamma = BitConverter.ToUInt16(myCmd.ReceivedData, 8);

            return result; // If execute returns non-zero it failed.
        }

        /** ***********************************************************************
		 * @details	Gets the watchdog timer in units of seconds
		 * @param[out] timer	Watchdog timer	Units seconds
		 * @return Function success code
		 *************************************************************************** */
        public virtual int GetWatchdogTimer(out ushort timer)
        {
            // Zeroed before the request so the early return on failure still leaves the out
            // parameter assigned.
            timer = 0;

            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.WATCH_DOG_TIMER_INIT);
            myCmd.WriteByte(0);	// Read index

            int result = Comm.Execute(myCmd, true);

            if (result != 0) return result; 			// If execute returns non-zero it failed

            // The first 2 bytes of the reply, in seconds per the header.
            timer = BitConverter.ToUInt16(myCmd.ReceivedData, 0);

            return result; // If execute returns non-zero it failed.
        }

        /** ***********************************************************************
		 * @details	Gets the Time Out Value for the AEBus Driver
		 * @param[out] Time Time Out	Units seconds
		 * @return Function success code
		 *************************************************************************** */
        public virtual int GetAEBusTimeOut(out ushort time)
        {
            // Zeroed before the request for the same reason as the watchdog timer: the failure
            // path returns before the reply is read.
            time = 0;

            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.GET_AEBUS_STAUS);

            int result = Comm.Execute(myCmd, true);

            if (result != 0) return result; 			// If execute returns non-zero it failed

            // The first 2 bytes of the status reply are taken as the timeout in seconds.
            time = BitConverter.ToUInt16(myCmd.ReceivedData, 0);

            return result; // If execute returns non-zero it failed.
        }

        /** ***********************************************************************
		 * @details Gets the minimum cold tuning frequency
		 Units: Hz
		 * @param[out] frequency Minimum Tuning Frequency
		 * @return Function success code
		 *************************************************************************** */
        public virtual int GetMinimumTuningFrequency(ref uint frequency)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.GET_MINIMUM_TUNING_FREQ);

            int result = Comm.Execute(myCmd, true);

            if (result != 0) return result; // If execute returns non-zero it failed.

            // The first 4 bytes of the reply, in Hz per the header; unchanged on failure.
            frequency = BitConverter.ToUInt32(myCmd.ReceivedData, 0);

            return result; // If execute returns non-zero it failed.
        }

        /** ***********************************************************************
		 * @details	Gets the maximum cold tuning frequency
		 * UNITS: Hz
		 * @param[out] frequency Maximum tuning frequency
		 * @return Function success code
		 *************************************************************************** */
        public virtual int GetMaximumTuningFrequency(ref uint frequency)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.GET_MAXIMUM_TUNING_FREQ);

            int result = Comm.Execute(myCmd, true);

            if (result != 0) return result; // If execute returns non-zero it failed.

            // The first 4 bytes of the reply, in Hz; unchanged on failure.
            frequency = BitConverter.ToUInt32(myCmd.ReceivedData, 0);

            return result; // If execute returns non-zero it failed.
        }

        /** ***********************************************************************
		 * @details Gets the start frequency from which tuning must begin
		 units: Hz
		 * @param[out] frequency Frequency
		 * @return Function success code
		 *************************************************************************** */
        public virtual int GetTuningStartFrequency(ref uint frequency)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.GET_TUNING_START_FREQUENCY);

            int result = Comm.Execute(myCmd, true);

            if (result != 0) return result; // If execute returns non-zero it failed.

            // The first 4 bytes of the reply, in Hz; unchanged on failure.
            frequency = BitConverter.ToUInt32(myCmd.ReceivedData, 0);

            return result; // If execute returns non-zero it failed.
        }
        
        /** ***********************************************************************
		 * @details	Gets the start frequency from which tuning must begin
		 * UNITS: HZ
		 * @param[out] frequency Frequency
		 * @return Function success code
		 *************************************************************************** */
        public virtual int GetTuningStartFrequency(int state, ref uint frequency)
        {
            // With state 0 the request asks for the SA2 recipe slot and with state 1 for SA1; any
            // other state sends no index byte, so the request matches the parameterless overload.
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.GET_TUNING_START_FREQUENCY);

            // State 0 maps to SA2 and state 1 to SA1, so the low state goes with the second recipe
            // index and the high state with the first; swapping them would read the other state's
            // frequency.
            if (state == 0)
            {
                myCmd.WriteByte((byte)AEBusRecipeIndex.SA2);
            }
            else if (state == 1)
            {
                myCmd.WriteByte((byte)AEBusRecipeIndex.SA1);
            }

            int result = Comm.Execute(myCmd, true);

            if (result != 0) return result; // If execute returns non-zero it failed.

            frequency = BitConverter.ToUInt32(myCmd.ReceivedData, 0);

            return result; // If execute returns non-zero it failed.
        }

        /** ***********************************************************************
		 * @details Gets the frequency mode
		 * @param[out] mode Frequency mode
		 * @return Function success code
		 *************************************************************************** */
        public virtual int GetFrequencyMode(ref ushort mode)
        {
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.GET_FREQUENCY_MODE);
            myCmd.WriteByte(0);	// Read index

            int result = Comm.Execute(myCmd, true);

            if (result != 0) return result; // If execute returns non-zero it failed.

            // The first 2 bytes of the reply hold the mode; unchanged on failure.
            mode = BitConverter.ToUInt16(myCmd.ReceivedData, 0);

            return result; // If execute returns non-zero it failed.
        }

        /** ***********************************************************************
		 * @details Gets the frequency mode
		 * @param[out] mode Frequency mode
		 * @return Function success code
		 *************************************************************************** */
        public virtual int GetFrequencyMode(int state, ref ushort mode)
        {
            // Unlike GetTuningStartFrequency(state, ...), any state other than 0 or 1 still sends
            // an explicit index byte of 0, the same request GetFrequencyMode(ref mode) sends.
            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.GET_FREQUENCY_MODE);
            // State 0 maps to SA2 and state 1 to SA1, the same order GetTuningStartFrequency uses.
            if (state == 0)
            {
                myCmd.WriteByte((byte)AEBusRecipeIndex.SA2);
            }
            else if (state == 1)
            {
                myCmd.WriteByte((byte)AEBusRecipeIndex.SA1);
            }
            else
            {
                myCmd.WriteByte(0);	// Read index
            }
            int result = Comm.Execute(myCmd, true);

            if (result != 0) return result; // If execute returns non-zero it failed.

            mode = BitConverter.ToUInt16(myCmd.ReceivedData, 0);

            return result; // If execute returns non-zero it failed.
        }

        /** ***********************************************************************
		 * @details	Gets the parameters for frequency ramp
		 * @param[out] mode Ramp mode
		 * @param[out] up Up step for ramping
		 * @param[out] down Down step for ramping
		 * @return	Function success code
		 *************************************************************************** */
        public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
        {

            // The out parameters are set to zero first so that a failed transfer returns early
            // with defined values; C# requires them to be assigned before any return.
            mode = 0;
            up = 0;
            down = 0;

            AEBusCmdData myCmd = new AEBusCmdData((byte)AEBusCommands.RAMP_CMDS);

            int result = Comm.Execute(myCmd, true);

            if (result != 0) return result; // If execute returns non-zero it failed.

            // Three consecutive 16-bit fields at offsets 0, 2 and 4; the reply must hold at least
            // 6 bytes.
            mode = BitConverter.ToUInt16(myCmd.ReceivedData, 0);
            up = BitConverter.ToUInt16(myCmd.ReceivedData, 2);
            down = BitConverter.ToUInt16(myCmd.ReceivedData, 4);

            return result; // If execute returns non-zero it failed.
        }
    }
}
