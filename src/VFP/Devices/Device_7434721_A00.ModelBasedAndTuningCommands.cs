/*
 * Sends single commands to the generator over the AE bus and reads replies back. Writes cover
 * model-based tuning, frequency ramping and masking, configurable ignition, pulsing, internal
 * logging, and fault and statistics resets; reads cover firmware numbers, tuning and ramp values,
 * fixed frequencies, process status and fan tach counts. Every method except
 * SetInternalLoggingCaptureMode, which forwards to SetInternalDataLoggingCaptureModeCustomer,
 * builds a fresh AEBusCmdData, appends its payload with Write calls whose order fixes the byte
 * layout the device sees, and passes it to Comm.Execute. A status of 0 means success, and read
 * methods decode ReceivedData only then, so on failure ref arguments keep the caller's values and
 * out arguments keep the defaults set at entry. The methods share no state beyond Comm, and no
 * call order between them is required.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Drawing.Design;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.ControlLoopGain;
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
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.EasyButton;
using AECommLibrary;

namespace VFP.Devices
{
    internal partial class Device_7434721_A00 : AEDevice, IPowerOnOff, IControlMode,
            IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing,
            ISetpoint, ISetpointDurationTableMultiLevelPulsing, IPowerReadoutSingleDualPulsing,
            IPowerReadoutMultiLevelPulsing, IFrequencyReadoutSingleDualPulsing,
            IFrequencyReadoutQuadPulsing, IExternalReadbackBias, IUnitInfo,
            IFenneRo, IProcessStatus, IGeneratorReadings, 
            IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,
            IFrequencyBasicMemoryAndRampingMultiLevelPulsing,IFrequencyBasicAndMemoryModeMultiLevelPulsing,
            IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing,
            IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode,
            IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,
            ISweepAutoFrequency, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
            IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition,
            IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
            IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing,
            ITuningDelayEvent, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, 
            IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters,
            ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput,
            IPulseMeasurementDelays, ISweepParametersMultiLevelPulsing, IPulsingRamp,
            IPulsingParametersMultiLevelConsolidated, IPulsingCapabilities, IPulseWarningFaultStatus,
            IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPowerEdgeRampingDualPulsing,
            IFrequencyEdgeRampingDualPulsing, IPowerLimitsCorrectionCoeff, IPowerLimits,
            ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IArcConfigurationReflectedPowerThreshold,
            IArcConfiguration, IArcStatus, ISerialPort, INetwork, IRecipe, IEditRecipeDualPulsingFinalOutput,
            IEditRecipeDualPulsing, IEditRecipe, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration,
            ICexControl, IRealTimeClock, IReflectedPowerTimer, IAutoStabilityExtended, IAutoStability,
            IDualPulsingParamConsolidated, IWatchdog, IIMDControl, IPINReadOnly, IPINEdit,
            IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2,
            ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration,
            IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
            ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2,
            IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors,
            IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorMultiLevelPulsing, IDCSectionFPGA,
            IControlLoopGain, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM,
            IThermistorDeltaTemperature, IThermistorResistanceCorrection, IUserCardBase,
            IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput,
            IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IEEPROMDigitalSignature,
            IEEPROM, ILogging, ISmithChart, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode,
            IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent,
            ICommunicationLogging, ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog,
            ITuningLog, IFastDAQ, IResetStatistics, IEasyButton

    {
        #region IModelBasedMultiLevelPulsing Members

        /// <summary>
        /// Sets the model based reference angle.
        /// </summary>
        /// <param name="state">The state. 1, 0, or 2</param>
        /// <param name="angle">The angle.</param>
        /// <returns></returns>
        public virtual int SetModelBasedReferenceAngle(int state, uint angle)
        {
            // The seven model-based setters share one layout: sub-command 89, a one-byte selector
            // from WriteTuningFreqLocationParameters naming the value, a one-byte state code, then
            // the value itself. Only the selector tells the device which value this packet
            // carries.
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_WRITE_1_COMMAND_WITH_DATA);
            commData.SubCommand = 89;
            commData.WriteByte((byte)WriteTuningFreqLocationParameters.ReferenceAngle);
            // Only state 0 is special: it is sent as byte 2, while 1, 2 or any other value is sent
            // as byte 0. For example, SetModelBasedReferenceAngle(1, 900) and
            // SetModelBasedReferenceAngle(2, 900) produce identical packets.
            if (state == 0)
            {
                commData.WriteByte(2);
            }
            else
            {
                commData.WriteByte(0);
            }
            // The angle follows the state byte as four unsigned bytes. The returned status comes
            // straight from Comm.Execute, so 0 means the device accepted the write.
            commData.WriteUInt(angle);
            return Comm.Execute(commData, true);
        }

        /// <summary>
        /// Sets the model based loop coefficient.
        /// </summary>
        /// <param name="state">The state. 1, 0, or 2</param>
        /// <param name="coefficient">The coefficient.</param>
        /// <returns></returns>
        public virtual int SetModelBasedLoopCoefficient(int state, uint coefficient)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_WRITE_1_COMMAND_WITH_DATA);
            commData.SubCommand = 89;
            // This differs from the reference-angle write only in the LoopCoefficient selector
            // byte. Swapping selectors would silently store the value in the wrong parameter.
            commData.WriteByte((byte)WriteTuningFreqLocationParameters.LoopCoefficient);
            // State mapping is the same as in the other sub-command 89 setters: 0 becomes byte 2
            // and every other value becomes 0.
            if (state == 0)
            {
                commData.WriteByte(2);
            }
            else
            {
                commData.WriteByte(0);
            }
            commData.WriteUInt(coefficient);
            return Comm.Execute(commData, true);
        }

        /// <summary>
        /// Sets the model based detune angle.
        /// </summary>
        /// <param name="state">The state. 1, 0, or 2</param>
        /// <param name="angle">The angle.</param>
        /// <returns></returns>
        public virtual int SetModelBasedDetuneAngle(int state, int angle)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_WRITE_1_COMMAND_WITH_DATA);
            commData.SubCommand = 89;
            commData.WriteByte((byte)WriteTuningFreqLocationParameters.DetuneAngle);
            if (state == 0)
            {
                commData.WriteByte(2);
            }
            else
            {
                commData.WriteByte(0);
            }
            // The detune angle is signed and written with WriteInt, so a negative angle such as
            // -45 is sent in its four-byte two's-complement form rather than being rejected.
            commData.WriteInt(angle);
            return Comm.Execute(commData, true);
        }

        /// <summary>
        /// Sets the database-based initial gamma threshold.
        /// </summary>
        /// <param name="state">The state. 1, 0, or 2</param>
        /// <param name="threshold">The threshold.</param>
        /// <returns></returns>
        public virtual int SetModelBasedInitialGammaThreshold(int state, uint threshold)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_WRITE_1_COMMAND_WITH_DATA);
            commData.SubCommand = 89;
            // The InitialGammaThreshold selector is followed by the usual state byte and a
            // four-byte unsigned threshold.
            commData.WriteByte((byte)WriteTuningFreqLocationParameters.InitialGammaThreshold);
            if (state == 0)
            {
                commData.WriteByte(2);
            }
            else
            {
                commData.WriteByte(0);
            }
            commData.WriteUInt(threshold);
            return Comm.Execute(commData, true);
        }

        /// <summary>
        /// Sets the real model based reference gamma.
        /// </summary>
        /// <param name="state">The state. 1, 0, or 2</param>
        /// <param name="reference">The real reference.</param>
        /// <returns></returns>
        public virtual int SetGammaReferenceReal(int state, int reference)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_WRITE_1_COMMAND_WITH_DATA);
            commData.SubCommand = 89;
            // The real and imaginary gamma references are separate packets. Setting a complex
            // reference takes one call per part, each sent and answered on its own.
            commData.WriteByte((byte)WriteTuningFreqLocationParameters.GammaReferenceReal);
            if (state == 0)
            {
                commData.WriteByte(2);
            }
            else
            {
                commData.WriteByte(0);
            }
            // The real part is signed, so negative values are sent as four-byte two's-complement
            // integers.
            commData.WriteInt(reference);
            return Comm.Execute(commData, true);
        }

        /// <summary>
        /// Sets the model based imaginary reference gamma.
        /// </summary>
        /// <param name="state">The state. 1, 0, or 2</param>
        /// <param name="reference">The imaginary reference.</param>
        /// <returns></returns>
        public virtual int SetGammaReferenceImaginary(int state, int reference)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_WRITE_1_COMMAND_WITH_DATA);
            commData.SubCommand = 89;
            // This is the imaginary counterpart of SetGammaReferenceReal, with the same signed
            // four-byte value and state mapping.
            commData.WriteByte((byte)WriteTuningFreqLocationParameters.GammaReferenceImaginary);
            if (state == 0)
            {
                commData.WriteByte(2);
            }
            else
            {
                commData.WriteByte(0);
            }
            commData.WriteInt(reference);
            return Comm.Execute(commData, true);
        }

        /// <summary>
        /// Sets the Gamma Database-based reference point.
        /// </summary>
        /// <param name="state">The state. 1, 0, or 2</param>
        /// <param name="point">The reference point.</param>
        /// <returns></returns>
        public virtual int SetGammaReferencePoint(int state, uint point)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_WRITE_1_COMMAND_WITH_DATA);
            commData.SubCommand = 89;
            // The GammaReferencePoint selector is followed by an unsigned four-byte point, unlike
            // the signed real and imaginary reference parts.
            commData.WriteByte((byte)WriteTuningFreqLocationParameters.GammaReferencePoint);
            if (state == 0)
            {
                commData.WriteByte(2);
            }
            else
            {
                commData.WriteByte(0);
            }
            commData.WriteUInt(point);
            return Comm.Execute(commData, true);
        }

        #endregion

        #region IFrequencyBasicMemoryAndRampingMultiLevelPulsing Members

        /// <summary>
        /// Sets the time to ramp to a fixed frequency for multi-level pulsing.
        /// </summary>
        /// <param name="state">The state. 1, 0, or 2</param>
        /// <param name="time">The ramp time.</param>
        /// <returns></returns>
        public virtual int SetFixedFrequencyRampTime(int state, ushort time)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_WRITE_1_COMMAND_WITH_DATA);
            // The fixed-frequency ramp time uses a different state encoding from the sub-command
            // 89 setters. The state is a two-byte word, 0 for state 0 and 1 for any other value,
            // followed by a two-byte time.
            commData.SubCommand = (byte)WriteCommandWithValueSubCmd.SubCommandFixedFrequencyRampTime;
            // For example, SetFixedFrequencyRampTime(2, 50) sends state word 1 and then 50, the
            // same packet as passing state 1.
            if (state == 0)
            {
                commData.WriteShort(0);
            }
            else
            {
                commData.WriteShort(1);
            }
            commData.WriteUShort(time);
            return Comm.Execute(commData, true);
        }

        /// <summary>
        /// Sets the mask time to inhibit the tuning.
        /// </summary>
        /// <param name="state">The state. 1, 0, or 2</param>
        /// <param name="maskTime">The mask time.</param>
        /// <returns></returns>
        public virtual int SetFrequencyTuningMaskTime(int state, ushort maskTime)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_WRITE_1_COMMAND_WITH_DATA);
            // The layout matches SetFixedFrequencyRampTime: a two-byte state word and then the
            // two-byte mask time, four payload bytes in all.
            commData.SubCommand = (byte)WriteCommandWithValueSubCmd.SubCommandFreqTuningMaskTime;
            // State 0 sends word 0, and any other state sends word 1.
            if (state == 0)
            {
                commData.WriteShort(0);
            }
            else
            {
                commData.WriteShort(1);
            }
            commData.WriteUShort(maskTime);
            return Comm.Execute(commData, true);
        }
        #endregion

        #region IConfigurableIgnitionMultiLevelPulsing Members

        /// <summary>
        /// Sets the configurable ignition parameters.
        /// </summary>
        /// <param name="state">The state. 1, 0, or 2</param>
        /// <param name="stepDirection">The direction for the tuning capacitors to move during ignition.</param>
        /// <param name="detectionThreshold">The detection threshold.</param>
        /// <param name="stepSize">The size of a frequency step.</param>
        /// <param name="startFrequency">The frequency to start the sweep</param>
        /// <returns></returns>
        public virtual int SetConfigurableIgnitionParameters(int state, ushort stepDirection, ushort detectionThreshold, uint stepSize, uint startFrequency)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_WRITE_1_COMMAND_WITH_DATA);
            // The payload is a two-byte state word, then step direction and detection threshold as
            // ushorts, then step size and start frequency as uints. That makes 14 bytes, and
            // reordering the Write calls would shift every field the device reads.
            commData.SubCommand = (byte)WriteCommandWithValueSubCmd.SubCommandWriteIgnitionParameters;
            // As in the other word-encoded setters, state 0 becomes 0 and every other value
            // becomes 1.
            if (state == 0)
            {
                commData.WriteShort(0);
            }
            else
            {
                commData.WriteShort(1);
            }
            commData.WriteUShort(stepDirection);
            commData.WriteUShort(detectionThreshold);
            commData.WriteUInt(stepSize);
            commData.WriteUInt(startFrequency);
            return Comm.Execute(commData, true);
        }
        #endregion

        #region IConfigurableIgnitionTuneDelayModeMultiLevelPulsing Members

        /// <summary>
        /// Sets the tuning delay mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        public virtual int SetTuningDelayMode(ushort mode)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_WRITE_1_COMMAND_WITH_DATA);
            // The payload is a bare two-byte mode with no state word, so this write carries no
            // per-state selection.
            commData.SubCommand = (byte)WriteCommandWithValueSubCmd.SubCommandWriteTuneDelayMode;
            commData.WriteUShort(mode);
            return Comm.Execute(commData, true);
        }
        #endregion

        #region IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing Members

        /// <summary>
        /// Sets the tuning delay events.
        /// </summary>
        /// <param name="state">The state. 1, 0, or 2</param>
        /// <param name="workingState">State of the working.</param>
        /// <param name="eventType">Type of the event.</param>
        /// <param name="eventValue">The event value.</param>
        /// <returns></returns>
        public virtual int SetTuningDelayEvent(int state, ushort workingState, ushort eventType, uint eventValue)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_WRITE_1_COMMAND_WITH_DATA);
            // Unlike the other state-aware setters, the state is sent as given rather than mapped,
            // cast to a two-byte word. A negative state such as -1 wraps to 65535.
            commData.SubCommand = (byte)WriteCommandWithValueSubCmd.SubCommandWriteTuningDelayEvent;
            commData.WriteUShort((ushort)state);
            commData.WriteUShort(workingState);
            commData.WriteUShort(eventType);
            // The payload is state, working state and event type as ushorts, then the four-byte
            // event value, ten bytes in total.
            commData.WriteUInt(eventValue);
            return Comm.Execute(commData, true);
        }
        #endregion

        #region ICexControl Members

        /// <summary>
        /// Sets the internal data logging capture mode.  (Customer mode ONLY)
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        public virtual int SetInternalLoggingCaptureMode(uint mode)
        {
            // The call forwards unchanged, so the CEX capture mode and the customer capture mode
            // produce exactly the same packet.
            return SetInternalDataLoggingCaptureModeCustomer(mode);
        }

        #endregion

        #region ICustomerInternalDataLogging Members

        /// <summary>
        /// Sets the internal data logging capture mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        public virtual int SetInternalDataLoggingCaptureModeCustomer(uint mode)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_WRITE_1_COMMAND_WITH_DATA);
            // All three customer logging methods share sub-command 120 and a fixed layout: a
            // two-byte InternalLoggingParameters code naming the setting, then a four-byte value.
            commData.SubCommand = 120;

            commData.WriteUShort((ushort)InternalLoggingParameters.CAPTURE_MODE);
            // The mode is sent as four bytes whatever its magnitude, and no range check is made
            // here.
            commData.WriteUInt(mode);

            int status = Comm.Execute(commData, true);
            return status;
        }

        /// <summary>
        /// Sets the internal data logging time base.
        /// </summary>
        /// <param name="timeBase"> time base ( ushort for customer )</param>
        /// <returns></returns>
        public virtual int SetInternalDataLoggingTimeBaseCustomer(uint timeBase)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_WRITE_1_COMMAND_WITH_DATA);
            commData.SubCommand = 120;

            // Only the parameter code differs from the capture-mode write. The four-byte time base
            // follows.
            commData.WriteUShort((ushort)InternalLoggingParameters.TIME_BASE);
            commData.WriteUInt(timeBase);

            int status = Comm.Execute(commData, true);
            return status;
        }

        /// <summary>
        /// Resets the internal data log.
        /// </summary>
        /// <returns></returns>
        public virtual int ResetInternalDataLogCustomer()
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_WRITE_1_COMMAND_WITH_DATA);
            commData.SubCommand = 120;

            // The reset keeps the code-plus-value layout and fills the value slot with 0, so all
            // sub-command 120 packets have the same length.
            commData.WriteUShort((ushort)InternalLoggingParameters.RESET_LOG);
            commData.WriteUInt(0);
            int status = Comm.Execute(commData, true);
            return status;
        }

        #endregion

        #region IFaultLog Members

        /// <summary>
        /// Resets the fault log.
        /// </summary>
        /// <returns></returns>
        public virtual int ResetFaultLog()
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_WRITE_1_COMMAND_WITH_DATA);
            // The fault log reset is the sub-command followed by a single two-byte word of 0.
            commData.SubCommand = (byte)WriteCommandWithValueSubCmd.SubCommandResetFaultLog;

            //RESET FAULT LOGS.
            commData.WriteUShort(0);

            int status = Comm.Execute(commData, true);
            return status;
        }
        #endregion

        #region IPulsingRamp Members

        /// <summary>
        /// Sets the pulsing ramp time.
        /// </summary>
        /// <param name="time">The pulsing ramp time.</param>
        /// <returns></returns>
        public virtual int SetPulsingRampTime(ushort time)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_WRITE_1_COMMAND_WITH_DATA);
            // The payload is just the sub-command and a two-byte ramp time; no state is sent.
            commData.SubCommand = (byte)WriteCommandWithValueSubCmd.SubCommandPulsingRampTime;
            commData.WriteUShort(time);
            return Comm.Execute(commData, true);
        }
        #endregion

        #region IPulsingParametersMultiLevelConsolidated Members

        /// <summary>
        /// Sets the pulse frequency and duty cycle combination.
        /// </summary>
        /// <param name="frequency">The frequency.</param>
        /// <param name="duty">The duty.</param>
        /// <returns></returns>
        public virtual int SetPulseFrequencyDutyCycleCombo(uint frequency, ushort duty)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_WRITE_1_COMMAND_WITH_DATA);
            // Frequency and duty cycle travel together in one sub-command 127 packet, four bytes
            // of frequency and then two of duty. The device therefore receives the pair in a
            // single write rather than in two separate ones.
            commData.SubCommand = 127;
            commData.WriteUInt(frequency);
            commData.WriteUShort(duty);
            return Comm.Execute(commData, true);
        }
        #endregion

        #region ISetpointDurationTableMultiLevelPulsing

        /// <summary>
        /// Sets the state setpoint and duration.
        /// </summary>
        /// <param name="state">The state1, 2, 3, or 4</param>
        /// <param name="setpoint">The setpoint.</param>
        /// <param name="duration">The duration.</param>
        /// <returns></returns>
        public virtual int SetStateSetpointDuration(ushort state, uint setpoint, uint duration)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_WRITE_1_COMMAND_WITH_DATA);
            // The state is written as passed, with no mapping, followed by setpoint and duration
            // as four-byte values, ten bytes in total.
            commData.SubCommand = (byte)WriteCommandWithValueSubCmd.SubCommandStateSetpointDuration;
            commData.WriteUShort(state);
            commData.WriteUInt(setpoint);
            commData.WriteUInt(duration);
            return Comm.Execute(commData, true);
        }
        #endregion

        #region IRegisterEditorMultiLevelPulsing Members

        /// <summary>
        /// Sets the RF bias DAC Manual mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        public virtual int SetRFBiasDACManualMode(ushort mode)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_WRITE_1_COMMAND_WITH_DATA);
            // SubCommand is assigned from a ushort cast here, while most other setters use a byte
            // cast. The payload is a single two-byte mode.
            commData.SubCommand = (ushort)WriteCommandWithValueSubCmd.SubCommandRFBiasDACManualMode;
            commData.WriteUShort(mode);
            return Comm.Execute(commData, true);
        }

        /// <summary>
        /// Sets the RF bias DAC Manual mode value.
        /// </summary>
        /// <param name="offset">The offset value.</param>
        /// <returns></returns>
        public virtual int SetRFBiasDACOffset(ushort offset)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_WRITE_1_COMMAND_WITH_DATA);
            // This has the same shape as the manual-mode write: the sub-command and then the
            // two-byte offset.
            commData.SubCommand = (ushort)WriteCommandWithValueSubCmd.SubCommandRFBiasDACOffset;
            commData.WriteUShort(offset);
            return Comm.Execute(commData, true);
        }
        #endregion

        #region IMaskedFaultsNV Members

        /// <summary>
        /// Clears the masked and unmasked faults.
        /// </summary>
        /// <returns></returns>
        public virtual int ClearFaults()
        {
            // The command has no payload; the command code alone selects this reset.
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_WRITE_RESET_MASKED_FAULT_CORRECTIONS);
            int status = Comm.Execute(commData, true);
            return status;
        }
        #endregion

        #region IResetStatistics Members

        public virtual int ResetStatistics(ushort index)
        {
            // The two-byte index follows the command code and is passed straight through without
            // any range check.
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_WRITE_RESET_GENERATOR_QUALITY_FACTORY_STAT);
            commData.WriteUShort(index);
            int status = Comm.Execute(commData, true);
            return status;
        }
        #endregion

        #region IUnitInfo Members

        // Reads a firmware identifier as text. It sends the firmware-read command with a one-byte
        // part selector and, on success, decodes the reply with the system default encoding and
        // trims surrounding whitespace.
        public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_READ_EEPROM_FIRMWARE);
            commData.WriteByte((byte)CommParameters.PARAMETER_COLDFIRE_ONBOARD_BOOTLOADER);
            int status = Comm.Execute(commData, true);
            if (status != 0) return status;
            // Decoding stops at ReceivedDataLength rather than the end of the array. Trim removes
            // only leading and trailing whitespace.
            firmwareNum = System.Text.Encoding.Default.GetString(commData.ReceivedData, 0, commData.ReceivedDataLength).Trim();
            return status;
        }

        // This is identical to the ColdFire bootloader read except for the comm-card application
        // selector byte.
        public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_READ_EEPROM_FIRMWARE);
            commData.WriteByte((byte)CommParameters.PARAMETER_COMM_CARD_APPLICATION);
            int status = Comm.Execute(commData, true);
            if (status != 0) return status;
            firmwareNum = System.Text.Encoding.Default.GetString(commData.ReceivedData, 0, commData.ReceivedDataLength).Trim();
            return status;
        }
        
        // This uses the comm-card bootloader selector; the decoding and failure behaviour are the
        // same as the other firmware reads.
        public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_READ_EEPROM_FIRMWARE);
            commData.WriteByte((byte)CommParameters.PARAMETER_COMM_CARD_BOOTLOADER);
            int status = Comm.Execute(commData, true);
            if (status != 0) return status;
            firmwareNum = System.Text.Encoding.Default.GetString(commData.ReceivedData, 0, commData.ReceivedDataLength).Trim();
            return status;
        }

        // This uses the comm-card FPGA selector. On a nonzero status the caller's string is left
        // as it was.
        public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_READ_EEPROM_FIRMWARE);
            commData.WriteByte((byte)CommParameters.PARAMETER_COMM_CARD_FPGA);
            int status = Comm.Execute(commData, true);
            if (status != 0) return status;
            firmwareNum = System.Text.Encoding.Default.GetString(commData.ReceivedData, 0, commData.ReceivedDataLength).Trim();
            return status;
        }
        #endregion

        #region ICexControl Members
        // Reads the CEX PhaseDifferenceOffset value and decodes the first two reply bytes as an
        // unsigned offset in host byte order, which is little-endian on typical Windows machines.
        public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_READ_CEX_PARAMETERS);
            commData.WriteByte((byte)CexReadParameters.PhaseDifferenceOffset);
            int status = Comm.Execute(commData, true);
            if (status != 0) return status;
            PhaseOffset = BitConverter.ToUInt16(commData.ReceivedData, 0);
            return status;
        }
        #endregion

        #region IFrequencyTuningMode Members

        // Sends the tuning-location read with no selector byte and takes the first four reply
        // bytes as the timeout.
        public virtual int GetTuningTimeoutValue(ref uint timeout)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_READ_TUNING_FREQ_LOCATION);
            int status = Comm.Execute(commData, true);
            if (status != 0) return status;
            timeout = BitConverter.ToUInt32(commData.ReceivedData, 0);
            return status;
        }

        // With the TuningTimeoutDataLoggingParameters selector, the reply must hold at least ten
        // bytes: a four-byte time followed by three two-byte words.
        public virtual int GetTuningTimeoutValues(ref uint time, ref ushort mode, ref ushort state1Gamma, ref ushort state0Gamma)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_READ_TUNING_FREQ_LOCATION);
            commData.WriteByte((byte)ReadTuningFreqLocationParameters.TuningTimeoutDataLoggingParameters);
            int status = Comm.Execute(commData, true);
            if (status != 0) return status;
            // BitConverter throws an exception if the reply is too short for a field, so a
            // truncated reply surfaces as an exception rather than as a status.
            time = BitConverter.ToUInt32(commData.ReceivedData, 0); //[0] - [3]
            mode = BitConverter.ToUInt16(commData.ReceivedData, 4); //[4] & [5]
            state1Gamma = BitConverter.ToUInt16(commData.ReceivedData, 6); //[6] & [7]
            state0Gamma = BitConverter.ToUInt16(commData.ReceivedData, 8); //[8] & [9]
            return status;

        }

        #endregion

        #region IWatchdog Members

        public virtual int GetWatchdogTimer(out ushort timer)
        {
            // Out parameters must be assigned before any return, so timer is zeroed first, and a
            // failed read reports 0.
            timer = 0;
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_READ_EMBEDDED_REGS);
            // Reads the embedded registers with the watchdog selector; the first two reply bytes
            // hold the timer.
            commData.WriteByte((byte)ReadEmbeddedRegsSubCmd.EmbeddedRegsWatchdog);
            int status = Comm.Execute(commData, true);
            if (status != 0) return status;
            timer = BitConverter.ToUInt16(commData.ReceivedData, 0);
            return status;
        }
        #endregion

        #region IMotherboardOnboardADC Members

        public virtual int GetAEBusTimeOut(out ushort time)
        {
            time = 0;
            // Uses the raw command code 140 instead of a CommCommand member and sends no payload;
            // the first two reply bytes are taken as the timeout.
            AEBusCmdData commData = new AEBusCmdData(140);
            int status = Comm.Execute(commData, true);
            if (status != 0) return status;
            time = BitConverter.ToUInt16(commData.ReceivedData, 0);
            return status;
        }
        #endregion

        #region IFrequencyBasic Members

        public virtual int GetMinimumTuningFrequency(ref uint frequency)
        {
            // The minimum and maximum thresholds are two separate payload-free reads, each
            // returning a four-byte frequency.
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_READ_TUNING_FREQ_MIN_THRESHOLD);
            int status = Comm.Execute(commData, true);
            if (status != 0) return status;
            frequency = BitConverter.ToUInt32(commData.ReceivedData, 0);
            return status;
        }

        public virtual int GetMaximumTuningFrequency(ref uint frequency)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_READ_TUNING_FREQ_MAX_THRESHOLD);
            int status = Comm.Execute(commData, true);
            if (status != 0) return status;
            frequency = BitConverter.ToUInt32(commData.ReceivedData, 0);
            return status;
        }

        public virtual int GetTuningStartFrequency(ref uint frequency)
        {
            // The parameterless form sends no selector byte.
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_READ_TUNING_START_FREQUENCY);
            int status = Comm.Execute(commData, true);
            
            if (status != 0) return status;
            frequency = BitConverter.ToUInt32(commData.ReceivedData, 0);
            return status;
        }

        public virtual int GetTuningStartFrequency(int state, ref uint frequency)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_READ_TUNING_START_FREQUENCY);
            // State 0 writes WorkingState1 and state 1 writes WorkingState0.
            if (state == 0)
            {
                commData.WriteByte(WorkingStateFreq.WorkingState1);
            }
            else if (state == 1)
            {
                commData.WriteByte(WorkingStateFreq.WorkingState0);
            }

            // Any state other than 0 or 1 sends no selector, so the packet equals the one from the
            // parameterless overload.
            int status = Comm.Execute(commData, true);
            if (status != 0) return status;
            frequency = BitConverter.ToUInt32(commData.ReceivedData, 0);
            return status;
        }

        #endregion

        #region IFrequencyBasicAndMemoryModeMultiLevelPulsing

        /// <summary>
        /// Gets the frequency mode for all states.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        public virtual int GetFrequencyMode(ref ushort mode)
        {
            // The parameterless form always asks with StateFreq.AllStates, which is the same
            // request the state overload sends for any state other than 0 or 1.
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_READ_FREQUENCY_MODE_SMOOTH);
            commData.WriteByte(StateFreq.AllStates);
            int status = Comm.Execute(commData, true);
            if (status != 0) return status;
            mode = BitConverter.ToUInt16(commData.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Gets the state frequency mode.
        /// </summary>
        /// <param name="state">The state. 1, 0, or 2</param>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        public virtual int GetFrequencyMode(int state, ref ushort mode)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_READ_FREQUENCY_MODE_SMOOTH);
            // Here 0 maps to State0 and 1 to State1 directly. Every other value, including 2 and
            // negative numbers, falls back to AllStates.
            if (state == 0)
            {
                commData.WriteByte(StateFreq.State0);
            }
            else if (state == 1)
            {
                commData.WriteByte(StateFreq.State1);
            }
            else
            {
                commData.WriteByte(StateFreq.AllStates);
            }
            int status = Comm.Execute(commData, true);
            if (status != 0) return status;
            mode = BitConverter.ToUInt16(commData.ReceivedData, 0);
            return status;
        }

        #endregion

        #region IFrequencyMultiLevelPulsing
        /// <summary>
        /// Gets the ramp parameters.
        /// </summary>
        /// <param name="mode">The ramp mode.</param>
        /// <param name="up">The ramp up.</param>
        /// <param name="down">The ramp down.</param>
        /// <returns></returns>
        public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
        {
            // All three outs are zeroed first so they are assigned even on the failure return.
            mode = 0;
            up = 0;
            down = 0;
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_READ_RAMPING_MODE);
            int status = Comm.Execute(commData, true);
            if (status != 0) return status;
            // The parameterless reply holds mode, ramp up and ramp down as consecutive two-byte
            // words at offsets 0, 2 and 4.
            mode = BitConverter.ToUInt16(commData.ReceivedData, 0);
            up = BitConverter.ToUInt16(commData.ReceivedData, 2);
            down = BitConverter.ToUInt16(commData.ReceivedData, 4);
            return status;
        }
        /// <summary>
        /// Gets the ramp parameters for a state.
        /// </summary>
        /// <param name="state">The state</param>
        /// <param name="mode">The ramp mode.</param>
        /// <param name="up">The ramp up.</param>
        /// <param name="down">The ramp down.</param>
        /// <returns></returns>
        public virtual int GetRampParameters(int state, out ushort mode, out ushort up, out ushort down)
        {
            mode = 0;
            up = 0;
            down = 0;
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_READ_RAMPING_MODE);
            // State 0 sends the NonRampedRFPowerOff word and any other state sends State1. The
            // selector is two bytes here, not one.
            if (state == 0)
            {
                commData.WriteUShort(RampStateMode.NonRampedRFPowerOff);
            }
            else
            {
                commData.WriteUShort(RampStateMode.State1);
            }
            int status = Comm.Execute(commData, true);
            if (status != 0) return status;
            // With a selector the fields start at offset 2, one word later than in the
            // parameterless reply. The reply must therefore be at least eight bytes, and its first
            // two bytes are not read.
            mode = BitConverter.ToUInt16(commData.ReceivedData, 2);
            up = BitConverter.ToUInt16(commData.ReceivedData, 4);
            down = BitConverter.ToUInt16(commData.ReceivedData, 6);
            return status;
        }

        /// <summary>
        /// Gets the ramp memory mode.
        /// </summary>
        /// <param name="mode">The ramp mode.</param>
        /// <returns></returns>
        public virtual int GetRampMemoryMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_READ_RAMPING_MODE);
            // Memory mode is read through the same ramping command with the RampMemoryMode
            // selector, and, as in the state form, the value comes from offset 2.
            commData.WriteUShort(RampStateMode.RampMemoryMode);
            int status = Comm.Execute(commData, true);
            if (status != 0) return status;
            mode = BitConverter.ToUInt16(commData.ReceivedData, 2);
            return status;
        }
        #endregion

        #region ITuningParametersMultiLevelPulsing Members

        public virtual int GetRetuningThreshold(ref uint threshold)
        {
            // A payload-free read that returns the threshold as four bytes.
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_READ_RETUNING_AMOUNT_WITHIN_TOLERANCE);
            int status = Comm.Execute(commData, true);
            if (status != 0) return status;
            threshold = BitConverter.ToUInt32(commData.ReceivedData, 0);
            return status;

        }


        public virtual int GetRetuningThreshold(int state, ref uint threshold)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_READ_RETUNING_AMOUNT_WITHIN_TOLERANCE);
            // 0 selects WorkingState1, 1 selects WorkingState0 and anything else selects
            // AllWorkingStates. Unlike GetTuneDelay and GetTuningStartFrequency, a selector byte
            // is always sent.
            if (state == 0)
            {
                commData.WriteByte(WorkingStateFreq.WorkingState1);
            }
            else if (state == 1)
            {
                commData.WriteByte(WorkingStateFreq.WorkingState0);
            }
            else
            {
                commData.WriteByte(WorkingStateFreq.AllWorkingStates);
            }


            int status = Comm.Execute(commData, true);
            if (status != 0) return status;
            threshold = BitConverter.ToUInt32(commData.ReceivedData, 0);
            return status;

        }

        public virtual int GetTuneTime(ref uint time)
        {
            // A payload-free read whose first four reply bytes are the tune time.
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_READ_TUNING_AMOUNT_WITHIN_TOLERANCE);
            int status = Comm.Execute(commData, true);
            if (status != 0) return status;
            time = BitConverter.ToUInt32(commData.ReceivedData, 0);
            return status;

        }

        public virtual int GetTuneTime(int state, ref uint time)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_READ_TUNING_AMOUNT_WITHIN_TOLERANCE);
            // The state is cast straight to a byte with no mapping, so 256 is sent as 0 and -1 as
            // 255 in the default unchecked context.
            commData.WriteByte((byte)state);
            int status = Comm.Execute(commData, true);
            if (status != 0) return status;
            time = BitConverter.ToUInt32(commData.ReceivedData, 0);
            return status;
        }

        public virtual int GetTuneDelay(ref uint delay)
        {
            // The parameterless form sends no selector and reads a four-byte delay.
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_READ_FREQ_DELAY);
            int status = Comm.Execute(commData, true);
            if (status != 0) return status;
            delay = BitConverter.ToUInt32(commData.ReceivedData, 0);
            return status;
        }

        public virtual int GetTuneDelay(int state, ref uint delay)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_READ_FREQ_DELAY);
            // Same mapping as GetTuningStartFrequency: 0 sends WorkingState1, 1 sends
            // WorkingState0, and any other value sends nothing.
            if (state == 0)
            {
                commData.WriteByte(WorkingStateFreq.WorkingState1);
            }
            else if (state == 1)
            {
                commData.WriteByte(WorkingStateFreq.WorkingState0);
            }

            int status = Comm.Execute(commData, true);
            if (status != 0) return status;
            delay = BitConverter.ToUInt32(commData.ReceivedData, 0);
            return status;
        }
        #endregion

        #region IFixedFrequencyMultiLevelPulsing Members

        /// <summary>
        /// Gets the fixed frequency for multi-level pulsing.
        /// </summary>
        /// <param name="frequency">The fixed frequency.</param>
        /// <returns></returns>
        public virtual int GetFixedFrequency(ref uint frequency)
        {
            // The parameterless form sends no selector byte.
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_READ_FIXED_FREQUENCY);
            int status = Comm.Execute(commData, true);
            if (status != 0) return status;
            frequency = BitConverter.ToUInt32(commData.ReceivedData, 0);
            return status;
        }

        /// <summary>
        ///  Gets the fixed frequency value with state option.
        /// </summary>
        /// <param name="state">The state. 1, 0, or 2</param>
        /// <param name="frequency">The frequency.</param>
        /// <returns></returns>
        public virtual int GetFixedFrequency(int state, ref uint frequency)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_READ_FIXED_FREQUENCY);
            // 0 maps to FixedFreq.State0State1, 1 to State1, and every other value to Off. In each
            // case the reply is read as a four-byte frequency.
            if (state == 0)
            {
                commData.WriteByte(FixedFreq.State0State1);
            }
            else if (state == 1)
            {
                commData.WriteByte(FixedFreq.State1);
            }
            else
            {
                commData.WriteByte(FixedFreq.Off);
            }
            int status = Comm.Execute(commData, true);
            if (status != 0) return status;
            frequency = BitConverter.ToUInt32(commData.ReceivedData, 0);
            return status;
        }
        #endregion

        #region IControlLoopGain

        /// <summary>
        /// Gets the maximum fixed frequency.
        /// </summary>
        /// <param name="frequency">The maximum fixed frequency.</param>
        /// <returns></returns>
        public virtual int GetMaxFrequency(ref uint frequency)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_READ_FIXED_FREQUENCY);
            // The maximum and minimum frequencies reuse the fixed-frequency read command and are
            // told apart only by the MaxFrequency or MinFrequency selector byte.
            commData.WriteByte(FixedFreq.MaxFrequency);
            int status = Comm.Execute(commData, true);
            if (status != 0) return status;
            frequency = BitConverter.ToUInt32(commData.ReceivedData, 0);
            return status;

        }

        /// <summary>
        /// Gets the minimum fixed frequency.
        /// </summary>
        /// <param name="frequency">The minimum fixed frequency.</param>
        /// <returns></returns>
        public virtual int GetMinFrequency(ref uint frequency)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_READ_FIXED_FREQUENCY);
            // Same as GetMaxFrequency except for the MinFrequency selector; on failure the
            // caller's value is left untouched.
            commData.WriteByte(FixedFreq.MinFrequency);
            int status = Comm.Execute(commData, true);
            if (status != 0) return status;
            frequency = BitConverter.ToUInt32(commData.ReceivedData, 0);
            return status;

        }
        #endregion

        #region IProcessStatus Members

        public virtual int GetProcessStatus(out byte[] processStatus)
        {
            // The array is allocated before sending, so on failure the caller receives four zero
            // bytes rather than null.
            processStatus = new byte[4];
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_READ_PROCESS_STATUS);
            int status = Comm.Execute(commData, true);
            if (status != 0) return status;
            // Copies the first four reply bytes unchanged. Array.Copy throws ArgumentException if
            // fewer than four are available.
            System.Array.Copy(commData.ReceivedData, processStatus, 4);
            return status;
        }
        #endregion

        #region IMD Control Methods
        /// <summary>
        /// Gets the Fan 1, Fan 2, Fan 3, and Fan 4 Speed Tach Counts.
        /// </summary>
        /// <param name="fan1">The fan speed tach count for fan 1.</param>
        /// <param name="fan2">The fan speed tach count for fan 2.</param>
        /// <param name="fan3">The fan speed tach count for fan 3.</param>
        /// <param name="fan4">The fan speed tach count for fan 4.</param>
        /// <returns></returns>
        public virtual int GetFanSpeedsTachCounts(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            AEBusCmdData commData = new AEBusCmdData((byte)CommCommand.CMD_READ_TACH_COUNTS);
            // ReadAllTachs requests every fan in one reply, read back as four consecutive two-byte
            // counts at offsets 0, 2, 4 and 6. Each ref argument is left unchanged on failure.
            commData.WriteByte((byte)TachCountsReadMethod.ReadAllTachs);
            int status = Comm.Execute(commData, true);
            if (status != 0) return status;
            fan1 = BitConverter.ToUInt16(commData.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(commData.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(commData.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(commData.ReceivedData, 6);
            return status;
        }
        #endregion

    }


}
