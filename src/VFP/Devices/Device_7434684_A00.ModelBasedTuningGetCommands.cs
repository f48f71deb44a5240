/*
 * Reads tuning, pulsing and RF bias settings from the generator over the bus, one query per
 * method, all in the waveform configuration command family. Each method builds a new AEBusCmdData
 * and sets a subcommand. It writes any selector bytes the query needs, runs the command through
 * Comm.Execute, then decodes bytes from ReceivedData with BitConverter into the caller's ref or
 * out arguments. The returned int is always the status from Comm.Execute. On any status other than
 * NO_ERROR the method returns at once and decodes nothing. No state is kept between calls, so the
 * methods can be called in any order.
 */
using System;
using AECommLibrary;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Logging;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Main.Info;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.EEPROM;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.SmithChart;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Monitor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Statistics;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Main;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    partial class Device_7434684_A00 : AEDevice,
        IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint,
        IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias,
        IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,

        IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
        ITuningParametersDualLevelPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing,
        IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, IFrequencySkip, IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,

        IPulsingMode, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays,
        ISweepParametersMultiLevelPulsing, IPulsingCapabilities, IPulseWarningFaultStatus, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,

        IPowerLimitsCorrectionCoeff, IPowerLimits,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryMode,

        IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ISerialPort, INetwork, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe,
        IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer,
        IAutoStabilityExtended, IAutoStability, IDualPulsingParamConsolidated, IWatchdog, IIMDControl, IPINReadOnly, IPINEdit,
        IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, ILEDPanel, IACLine3Phase,
        IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC,
        IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IDCSectionFPGA, IControlLoopGain,
        IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature,
        IThermistorResistanceCorrection, IUserCardBase, IOutputLatchData, IInputLatchData,
        IUserCardSetpointInputUnsignedGain, IUserCardDCBiasInputUnsignedGain, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IEEPROMDigitalSignature, IEEPROM,
        ISmithChart, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, ILogging, IMonitor,
        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
        ISweepLogWithPSync, ISweepLog, ITuningLogDualPulsing, ITuningLog, IFastDAQ, IResetStatistics, IAutoRun, IEasyButton
    {
        #region Configuration: [Pulsing]
        #region Pulsing
        /// <summary>
        /// Get value current fast ignition tuning step time.
        /// </summary>
        public virtual int GetFastIgnitionTuningStepTime(ref uint time)
        {
            // A new command object per call means one query's request and reply bytes never reach
            // the next; the family byte sends it to waveform configuration handling.
            AEBusCmdData busCmd = new AEBusCmdData((byte)VDF_Communication_DLL.ALL_CMD_FAMILY.WAVEFORM_CONFIG);
            busCmd.SubCommand = (byte)VDF_Communication_DLL.WAVEFORM_COMMANDS.MEMORY_CONFIG; //0x4C;
            // The waveform id goes out as a ushort selector, so the memory configuration query is
            // asked about the fast ignition tuning entry and not another waveform.
            busCmd.WriteUShort((ushort)VDF_Communication_DLL.WAVEFORM_ID.FAST_IGNITION_TUNING);

            // The second argument is passed as true here and in every other query below. The reply
            // is read from ReceivedData only after this call reports NO_ERROR.
            int status = Comm.Execute(busCmd, true);
            // On failure time keeps whatever value the caller passed in, because a ref parameter
            // is only assigned after a successful exchange.
            if (status != VDF_Communication_DLL.NO_ERROR)
            {
                return status;
            }

            // The first four reply bytes are read as an unsigned 32-bit value in host byte order.
            // A reply shorter than four bytes makes BitConverter throw an exception instead of
            // producing a status code.
            time = BitConverter.ToUInt32(busCmd.ReceivedData, 0);

            return status;
        }

        /// <summary>
        /// Get pulsing measurement delay min, max, and inflection point.
        /// </summary>
        public virtual int GetPulsingMeasurementDelays(out ushort minimum, out ushort maximum, out ushort inflection)
        {            
            // Out parameters must be assigned before any return, so all three start at zero; a
            // failed exchange therefore leaves the caller with 0, 0 and 0.
            minimum = 0;
            maximum = 0;
            inflection = 0;

            AEBusCmdData busCmd = new AEBusCmdData((byte)VDF_Communication_DLL.ALL_CMD_FAMILY.WAVEFORM_CONFIG);
            // No selector is written, so the request carries only the subcommand.
            busCmd.SubCommand = (byte)VDF_Communication_DLL.WAVEFORM_COMMANDS.CALIBRATION_CONFIG; //0x4D;

            int status = Comm.Execute(busCmd, true);
            if (status != VDF_Communication_DLL.NO_ERROR)
            {
                return status;
            }

            // The reply is three packed ushorts: bytes 0-1 are the minimum, 2-3 the maximum and
            // 4-5 the inflection point, so at least six bytes are needed. Example on a
            // little-endian host: bytes 0A 00 64 00 32 00 give 10, 100 and 50.
            minimum = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            maximum = BitConverter.ToUInt16(busCmd.ReceivedData, 2);
            inflection = BitConverter.ToUInt16(busCmd.ReceivedData, 4);

            return status;
        }

        /// <summary>
        /// Get value current frequency step direction.
        /// </summary>
        public virtual int GetFrequencyStepDirection(int state, ref ushort dir)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)VDF_Communication_DLL.ALL_CMD_FAMILY.WAVEFORM_CONFIG);
            busCmd.SubCommand = (byte)VDF_Communication_DLL.WAVEFORM_COMMANDS.FREQ_STEP_CONFIG; //0x4E;

            // The caller's state is mapped to a selector. State 1 sends 1, state 0 sends 2, and
            // any other value, such as -1 or 5, sends 0, so changing this mapping changes which
            // direction setting the device reports.
            if (state == 1)
            {
                busCmd.WriteUShort(1);
            }
            else if (state == 0)
            {
                busCmd.WriteUShort(2);
            }
            else
            {
                busCmd.WriteUShort(0);
            }

            int status = Comm.Execute(busCmd, true);
            if (status != VDF_Communication_DLL.NO_ERROR)
            {
                return status;
            }

            // Only the first two reply bytes are used; dir is untouched if the exchange failed.
            dir = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return status;
        }
        #endregion
        #endregion Configuration: [Pulsing]

        // Sends no request payload and stores the first ushort of the reply in gain; gain keeps
        // the caller's value on failure.
        public virtual int GetControlLoopGain(ref ushort gain)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)VDF_Communication_DLL.ALL_CMD_FAMILY.WAVEFORM_CONFIG);
            busCmd.SubCommand = (byte)VDF_Communication_DLL.WAVEFORM_COMMANDS.CONTROL_LOOP_GAIN; //0x4F;

            int status = Comm.Execute(busCmd, true);
            if (status != VDF_Communication_DLL.NO_ERROR)
            {
                return status;
            }

            gain = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return status;
        }

        // Same shape as the gain query: no payload, the first ushort of the reply becomes mode,
        // unchanged if the exchange fails.
        public virtual int GetGammaAverageMaskMode(ref ushort mode)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)VDF_Communication_DLL.ALL_CMD_FAMILY.WAVEFORM_CONFIG);
            busCmd.SubCommand = (byte)VDF_Communication_DLL.WAVEFORM_COMMANDS.GAMMA_AVG_MASK_MODE; //0x51;

            int status = Comm.Execute(busCmd, true);
            if (status != VDF_Communication_DLL.NO_ERROR)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return status;
        }

        // Reads a frequency range as two unsigned 32-bit values; both ref arguments stay as passed
        // in on failure.
        public virtual int GetSweepSkipFrequencyRange(ref uint minimum, ref uint maximum)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)VDF_Communication_DLL.ALL_CMD_FAMILY.WAVEFORM_CONFIG);
            busCmd.SubCommand = (byte)VDF_Communication_DLL.WAVEFORM_COMMANDS.FREQ_FORWARD_SKIP; //0x53;
            // SWEEP_SKIP.ACTUAL is the only selector this method sends, so the device is always
            // asked for that variant of the skip range.
            busCmd.WriteUShort((ushort)VDF_Communication_DLL.SWEEP_SKIP.ACTUAL);

            int status = Comm.Execute(busCmd, true);
            if (status != VDF_Communication_DLL.NO_ERROR)
            {
                return status;
            }

            // Minimum comes from bytes 0-3 and maximum from bytes 4-7, so the reply must hold at
            // least eight bytes.
            minimum = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
            maximum = BitConverter.ToUInt32(busCmd.ReceivedData, 4);

            return status;
        }

        // No payload is sent; the first ushort of the reply becomes mode.
        public virtual int GetStatisticsAcquisitionMode(ref ushort mode)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)VDF_Communication_DLL.ALL_CMD_FAMILY.WAVEFORM_CONFIG);
            busCmd.SubCommand = (byte)VDF_Communication_DLL.WAVEFORM_COMMANDS.STATISTICS_ACQ_MODE; //0x56;

            int status = Comm.Execute(busCmd, true);
            if (status != VDF_Communication_DLL.NO_ERROR)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return status;
        }

        #region RFC User Card
        // externalReg is forwarded unchanged as the ushort request parameter, and the first four
        // reply bytes become num.
        public virtual int GetUserCardNumberExternalFeedbackInputs(ushort externalReg, out uint num)
        {
            // Zeroed first so num reads 0 whenever the exchange fails.
            num = 0;

            AEBusCmdData busCmd = new AEBusCmdData((byte)VDF_Communication_DLL.ALL_CMD_FAMILY.WAVEFORM_CONFIG);
            busCmd.SubCommand = (byte)VDF_Communication_DLL.WAVEFORM_COMMANDS.USER_CARD_NUM_EXT_MONITOR_INPUTS; //0x58;
            busCmd.WriteUShort(externalReg);

            int status = Comm.Execute(busCmd, true);
            if (status != VDF_Communication_DLL.NO_ERROR)
            {
                return status;
            }

            num = BitConverter.ToUInt32(busCmd.ReceivedData, 0);

            return status;
        }
        #endregion

        #region Model Based Tuning
        /// <summary>        
        /// Get value of current mbm sweep start mode.
        /// </summary>
        public virtual int GetModelBasedTuningMode(int state, ref uint mode)
        {
            // The eight model based getters share subcommand MBM_TUNING_PARAMETERS and a two-byte
            // request: a setting id byte, then a selector byte derived from state. They differ
            // only in the setting id and in whether the reply is read as signed or unsigned.
            AEBusCmdData busCmd = new AEBusCmdData((byte)VDF_Communication_DLL.ALL_CMD_FAMILY.WAVEFORM_CONFIG);
            busCmd.SubCommand = (byte)VDF_Communication_DLL.WAVEFORM_COMMANDS.MBM_TUNING_PARAMETERS; //0x59;

            // The setting id must be written before the selector byte, since the request layout is
            // id first, selector second.
            busCmd.WriteByte((byte)VDF_Communication_DLL.MBM_TUNING_SETTING.START_COND_UNIT_MODE);
            // State 0 sends selector 2, and every other state, including 1 or negative values,
            // sends 0. Example: state 1 produces the request bytes START_COND_UNIT_MODE then 0.
            if (state == 0)
            {
                busCmd.WriteByte(2);
            }
            else
            {
                busCmd.WriteByte(0);
            }

            int status = Comm.Execute(busCmd, true);
            if (status != VDF_Communication_DLL.NO_ERROR)
            {
                return status;
            }

            // The mode is the first four reply bytes read as unsigned.
            mode = BitConverter.ToUInt32(busCmd.ReceivedData, 0);

            return status;
        }

        /// <summary>        
        /// Get value of current mbm reference angle.
        /// </summary>
        public virtual int GetModelBasedReferenceAngle(int state, ref uint angle)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)VDF_Communication_DLL.ALL_CMD_FAMILY.WAVEFORM_CONFIG);
            // Same two-byte request as the tuning mode query, with REF_ANGLE as the setting id.
            busCmd.SubCommand = (byte)VDF_Communication_DLL.WAVEFORM_COMMANDS.MBM_TUNING_PARAMETERS; //0x59;

            busCmd.WriteByte((byte)VDF_Communication_DLL.MBM_TUNING_SETTING.REF_ANGLE);
            if (state == 0)
            {
                busCmd.WriteByte(2);
            }
            else
            {
                busCmd.WriteByte(0);
            }

            int status = Comm.Execute(busCmd, true);
            if (status != VDF_Communication_DLL.NO_ERROR)
            {
                return status;
            }

            // The angle is read as unsigned 32-bit, unlike the detune angle below, which is
            // signed.
            angle = BitConverter.ToUInt32(busCmd.ReceivedData, 0);

            return status;
        }

        /// <summary>        
        /// Get value of current mbm loop coefficient.
        /// </summary>
        public virtual int GetModelBasedLoopCoefficient(int state, ref uint coefficient)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)VDF_Communication_DLL.ALL_CMD_FAMILY.WAVEFORM_CONFIG);
            busCmd.SubCommand = (byte)VDF_Communication_DLL.WAVEFORM_COMMANDS.MBM_TUNING_PARAMETERS; //0x59;

            // The setting id is LOOP_COEFFICIENT; the selector mapping is the same as in the other
            // model based getters.
            busCmd.WriteByte((byte)VDF_Communication_DLL.MBM_TUNING_SETTING.LOOP_COEFFICIENT);
            if (state == 0)
            {
                busCmd.WriteByte(2);
            }
            else
            {
                busCmd.WriteByte(0);
            }

            int status = Comm.Execute(busCmd, true);
            if (status != VDF_Communication_DLL.NO_ERROR)
            {
                return status;
            }

            // The coefficient is the first four reply bytes as an unsigned 32-bit value.
            coefficient = BitConverter.ToUInt32(busCmd.ReceivedData, 0);

            return status;
        }

        /// <summary>        
        /// Get value of current mbm detune angle.
        /// </summary>
        public virtual int GetModelBasedDetuneAngle(int state, ref Int32 angle)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)VDF_Communication_DLL.ALL_CMD_FAMILY.WAVEFORM_CONFIG);
            busCmd.SubCommand = (byte)VDF_Communication_DLL.WAVEFORM_COMMANDS.MBM_TUNING_PARAMETERS; //0x59;

            // The setting id is DETUNE_ANGLE; the selector mapping is the same: state 0 sends 2,
            // others send 0.
            busCmd.WriteByte((byte)VDF_Communication_DLL.MBM_TUNING_SETTING.DETUNE_ANGLE);
            if (state == 0)
            {
                busCmd.WriteByte(2);
            }
            else
            {
                busCmd.WriteByte(0);
            }

            int status = Comm.Execute(busCmd, true);
            if (status != VDF_Communication_DLL.NO_ERROR)
            {
                return status;
            }

            // Read with ToInt32, so a reply with the top bit set gives a negative angle; bytes FF
            // FF FF FF give -1 rather than 4294967295.
            angle = BitConverter.ToInt32(busCmd.ReceivedData, 0);

            return status;
        }

        /// <summary>        
        /// Get value of current mbm initial gamma threshold.
        /// </summary>
        public virtual int GetModelBasedInitialGammaThreshold(int state, ref uint threshold)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)VDF_Communication_DLL.ALL_CMD_FAMILY.WAVEFORM_CONFIG);
            busCmd.SubCommand = (byte)VDF_Communication_DLL.WAVEFORM_COMMANDS.MBM_TUNING_PARAMETERS; //0x59;

            // The setting id is INITIAL_GAMMA_THRESHOLD; the request layout is unchanged.
            busCmd.WriteByte((byte)VDF_Communication_DLL.MBM_TUNING_SETTING.INITIAL_GAMMA_THRESHOLD);
            if (state == 0)
            {
                busCmd.WriteByte(2);
            }
            else
            {
                busCmd.WriteByte(0);
            }

            int status = Comm.Execute(busCmd, true);
            if (status != VDF_Communication_DLL.NO_ERROR)
            {
                return status;
            }

            // The threshold is decoded as unsigned 32-bit.
            threshold = BitConverter.ToUInt32(busCmd.ReceivedData, 0);

            return status;
        }

        /// <summary>        
        /// Get value of current mbm gamma reference point.
        /// </summary>
        public virtual int GetGammaReferencePoint(int state, ref uint point)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)VDF_Communication_DLL.ALL_CMD_FAMILY.WAVEFORM_CONFIG);
            busCmd.SubCommand = (byte)VDF_Communication_DLL.WAVEFORM_COMMANDS.MBM_TUNING_PARAMETERS; //0x59;

            // This getter sends GAMMA_REF_REDUCED_POINT as its setting id.
            busCmd.WriteByte((byte)VDF_Communication_DLL.MBM_TUNING_SETTING.GAMMA_REF_REDUCED_POINT);
            if (state == 0)
            {
                busCmd.WriteByte(2);
            }
            else
            {
                busCmd.WriteByte(0);
            }

            int status = Comm.Execute(busCmd, true);
            if (status != VDF_Communication_DLL.NO_ERROR)
            {
                return status;
            }

            // The point is decoded as unsigned 32-bit from the first four reply bytes.
            point = BitConverter.ToUInt32(busCmd.ReceivedData, 0);

            return status;
        }

        /// <summary>        
        /// Get value of current mbm gamma reference real.
        /// </summary>
        public virtual int GetGammaReferenceReal(int state, ref Int32 reference)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)VDF_Communication_DLL.ALL_CMD_FAMILY.WAVEFORM_CONFIG);
            busCmd.SubCommand = (byte)VDF_Communication_DLL.WAVEFORM_COMMANDS.MBM_TUNING_PARAMETERS; //0x59;

            // The real and imaginary getters send different setting ids but otherwise build
            // identical requests for the same state.
            busCmd.WriteByte((byte)VDF_Communication_DLL.MBM_TUNING_SETTING.GAMMA_REFERENCE_REAL);
            if (state == 0)
            {
                busCmd.WriteByte(2);
            }
            else
            {
                busCmd.WriteByte(0);
            }

            int status = Comm.Execute(busCmd, true);
            if (status != VDF_Communication_DLL.NO_ERROR)
            {
                return status;
            }

            // Decoded as signed, so negative real parts come back as negative values.
            reference = BitConverter.ToInt32(busCmd.ReceivedData, 0);

            return status;
        }

        /// <summary>        
        /// Get value of current mbm gamma reference imaginary.
        /// </summary>
        public virtual int GetGammaReferenceImaginary(int state, ref Int32 reference)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)VDF_Communication_DLL.ALL_CMD_FAMILY.WAVEFORM_CONFIG);
            busCmd.SubCommand = (byte)VDF_Communication_DLL.WAVEFORM_COMMANDS.MBM_TUNING_PARAMETERS; //0x59;

            // The setting id is GAMMA_REFERENCE_IMAG; the state-to-selector mapping matches the
            // real-part query.
            busCmd.WriteByte((byte)VDF_Communication_DLL.MBM_TUNING_SETTING.GAMMA_REFERENCE_IMAG);
            if (state == 0)
            {
                busCmd.WriteByte(2);
            }
            else
            {
                busCmd.WriteByte(0);
            }

            int status = Comm.Execute(busCmd, true);
            if (status != VDF_Communication_DLL.NO_ERROR)
            {
                return status;
            }

            // Decoded as signed 32-bit, like the real part.
            reference = BitConverter.ToInt32(busCmd.ReceivedData, 0);

            return status;
        }
        #endregion

        #region Frequency Tuning Mask Time
        /// <summary>
        /// Get value of current requested tuning mask time.
        /// </summary>
        public virtual int GetRequestedTuningMaskTime(int state, ref ushort maskTime)
        {
            // The requested and actual mask time queries share TUNING_MASK_TIMES and differ only
            // in the selector values they send.
            AEBusCmdData busCmd = new AEBusCmdData((byte)VDF_Communication_DLL.ALL_CMD_FAMILY.WAVEFORM_CONFIG);
            busCmd.SubCommand = (byte)VDF_Communication_DLL.WAVEFORM_COMMANDS.TUNING_MASK_TIMES; //0x5E

            // State 0 sends 0 and any other state sends 2. The actual query sends one more for the
            // same state, 1 or 3, so the two queries never overlap.
            if (state == 0)
            {
                // This selector is written with WriteShort, a signed 16-bit write, while most
                // other queries here use WriteUShort.
                busCmd.WriteShort(0);
            }
            else
            {
                busCmd.WriteShort(2);
            }

            int status = Comm.Execute(busCmd, true);
            if (status != VDF_Communication_DLL.NO_ERROR)
            {
                return status;
            }

            // The first two reply bytes become maskTime; it keeps the caller's value on failure.
            maskTime = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return status;
        }

        /// <summary>
        /// Get current value that ALTEVEL is using for tuning mask time.
        /// </summary>
        public virtual int GetActualTuningMaskTime(int state, ref ushort maskTime)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)VDF_Communication_DLL.ALL_CMD_FAMILY.WAVEFORM_CONFIG);
            busCmd.SubCommand = (byte)VDF_Communication_DLL.WAVEFORM_COMMANDS.TUNING_MASK_TIMES; //0x5E

            // State 0 sends 1 and any other state sends 3. Example: for state 0 the requested
            // query sends 0 and this query sends 1.
            if (state == 0)
            {
                busCmd.WriteShort(1);
            }
            else
            {
                busCmd.WriteShort(3);
            }

            int status = Comm.Execute(busCmd, true);
            if (status != VDF_Communication_DLL.NO_ERROR)
            {
                return status;
            }

            // The reply is decoded the same way as the requested mask time: one ushort at offset
            // 0.
            maskTime = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return status;

        }
        #endregion


        #region RF Bias
        #region RF Bias Out
        // No payload is sent; the first ushort of the reply becomes mode.
        public virtual int GetRFBiasDACManualMode(ref ushort mode)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)VDF_Communication_DLL.ALL_CMD_FAMILY.WAVEFORM_CONFIG);
            // The subcommand is cast to ushort rather than byte, which keeps any bits above the
            // low byte that a byte cast would drop.
            busCmd.SubCommand = (ushort)VDF_Communication_DLL.WAVEFORM_COMMANDS.RF_BIAS_DAC_MANUAL_MODE; //0x12C;

            int status = Comm.Execute(busCmd, true);
            if (status != VDF_Communication_DLL.NO_ERROR)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return status;
        }

        // Reads the RF bias DAC offset with no request payload; offset keeps the caller's value on
        // failure.
        public virtual int GetRFBiasDACOffset(ref ushort offset)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)VDF_Communication_DLL.ALL_CMD_FAMILY.WAVEFORM_CONFIG);
            // As with the manual mode query, the ushort cast keeps the full subcommand value.
            busCmd.SubCommand = (ushort)VDF_Communication_DLL.WAVEFORM_COMMANDS.RF_BIAS_OUT_DAC_OFFSET; //0x12D;

            int status = Comm.Execute(busCmd, true);
            if (status != VDF_Communication_DLL.NO_ERROR)
            {
                return status;
            }

            // The first two reply bytes are read as an unsigned offset, so this method cannot
            // report a negative offset.
            offset = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return status;
        }
        #endregion RF Bias Out
        #endregion RF Bias
    }
}
