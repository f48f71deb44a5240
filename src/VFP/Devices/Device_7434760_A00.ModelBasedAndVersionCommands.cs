using System;
using System.Drawing;
using System.Drawing.Design;
using System.IO.Compression;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using AECommLibrary;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;

namespace VFP.Devices
{
    partial class Device_7434760_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing,
                                       IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing,
                                       IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus,
                                       IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode,
                                       IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode,
                                       IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe,
                                       IPINReadOnly, IExtendedPINReadOnly, IArcConfiguration, IArcConfigurationCustomExtended, IArcConfigurationCustom, IArcStatus, IArcStatusCumulativeOnly, ICexControl,
                                       IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput,
                                       IPulsingRamp, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulseMeasurementDelaysFreqMode,
                                       IPulsingCapabilities, IMeasuredPulsingParametersPsyncBurstOutputDelays, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsingOffState,
                                       IFrequencyEdgeRampingDualPulsing, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing,
                                       IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,
                                       IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersGammaAvgMask,
                                       IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IUserReadbackFilterConfig,
                                       IUserCardLowScale, IPSyncInMultiplier, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IIMDControl, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor,
                                       IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionTimeWindow, IStatisticsParametersDualPulsingTimeWindow, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ,
                                       IPINEdit, IExtendedPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC,
                                       IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
                                       IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor,
                                       IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4,
                                       IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
                                       IDCFaultLog, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog,
                                       ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun

    {
        #region Frequency Commands

        /// <summary>
        /// Sets the model based tuning mode.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <param name="mode">The mode.</param>
        /// <returns>The result code</returns>
        public virtual int SetModelBasedTuningMode(int state, uint mode)
        {
            // Every model-based tuning setter shares command 0x76, subcommand 0x59; the first
            // payload byte picks the parameter (0x00 here for mode) and must stay unique per
            // setter, or one parameter silently overwrites another on the device.
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x59;
            cmdData.WriteByte(0x00);

            // The state argument is inverted onto the wire: state 0 sends 0x02 and any nonzero
            // state sends 0x00. Callers passing 1, 2 or -1 all get the same 0x00 byte.
            if (state == 0)
            {
                cmdData.WriteByte(0x02);
            }
            else
            {
                cmdData.WriteByte(0x00);
            }

            // The value follows the one-byte selector and one-byte state, so the payload is 6
            // bytes: selector, state, then four bytes of mode.
            cmdData.WriteUInt(mode);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the model based reference angle.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <param name="angle">The angle.</param>
        /// <returns>The result code</returns>
        public virtual int SetModelBasedReferenceAngle(int state, uint angle)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x59;
            // Selector 0x01 addresses the reference angle within subcommand 0x59; the state byte
            // that follows uses the same 0 to 0x02, nonzero to 0x00 mapping as the mode setter.
            cmdData.WriteByte(0x01);

            if (state == 0)
            {
                cmdData.WriteByte(0x02);
            }
            else
            {
                cmdData.WriteByte(0x00);
            }

            cmdData.WriteUInt(angle);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the model based loop coefficient.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <param name="coefficient">The coefficient.</param>
        /// <returns>The result code</returns>
        public virtual int SetModelBasedLoopCoefficient(int state, uint coefficient)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x59;
            // Selector 0x02 addresses the loop coefficient; layout is selector byte, state byte,
            // then a four-byte unsigned value.
            cmdData.WriteByte(0x02);

            if (state == 0)
            {
                cmdData.WriteByte(0x02);
            }
            else
            {
                cmdData.WriteByte(0x00);
            }

            cmdData.WriteUInt(coefficient);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the model based detune angle.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <param name="angle">The angle.</param>
        /// <returns>The result code</returns>
        public virtual int SetModelBasedDetuneAngle(int state, int angle)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x59;
            // Selector 0x03 addresses the detune angle. Unlike its neighbours the angle is written
            // signed, so negative angles reach the device as their two's-complement four-byte
            // form.
            cmdData.WriteByte(0x03);

            if (state == 0)
            {
                cmdData.WriteByte(0x02);
            }
            else
            {
                cmdData.WriteByte(0x00);
            }

            cmdData.WriteInt(angle);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the model based initial gamma threshold.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <param name="threshold">The gamma threshold.</param>
        /// <returns>The result code</returns>
        public virtual int SetModelBasedInitialGammaThreshold(int state, uint threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x59;
            // Selector 0x04 addresses the initial gamma threshold.
            cmdData.WriteByte(0x04);

            if (state == 0)
            {
                cmdData.WriteByte(0x02);
            }
            else
            {
                cmdData.WriteByte(0x00);
            }

            cmdData.WriteUInt(threshold);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the model based steady state gamma threshold.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <param name="threshold">The gamma threshold.</param>
        /// <returns>The result code</returns>
        public virtual int SetModelBasedSteadyStateGammaThreshold(int state, uint threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x59;
            // Selector 0x05 addresses the steady state gamma threshold, kept distinct from the
            // initial threshold at 0x04.
            cmdData.WriteByte(0x05);

            if (state == 0)
            {
                cmdData.WriteByte(0x02);
            }
            else
            {
                cmdData.WriteByte(0x00);
            }

            cmdData.WriteUInt(threshold);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the model based steady state gamma threshold timeout.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <param name="timeout">The gamma timeout.</param>
        /// <returns>The result code</returns>
        public virtual int SetModelBasedSteadyStateGammaThresholdTimeout(int state, uint timeout)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x59;
            // Selector 0x06 addresses the steady state gamma threshold timeout.
            cmdData.WriteByte(0x06);

            if (state == 0)
            {
                cmdData.WriteByte(0x02);
            }
            else
            {
                cmdData.WriteByte(0x00);
            }

            cmdData.WriteUInt(timeout);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the gamma reference point.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <param name="point">The point.</param>
        /// <returns>The result code</returns>
        public virtual int SetGammaReferencePoint(int state, uint point)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x59;
            // Selectors jump from 0x06 to 0x0A here; 0x07 to 0x09 are not sent by any setter in
            // this group.
            cmdData.WriteByte(0x0A);

            if (state == 0)
            {
                cmdData.WriteByte(0x02);
            }
            else
            {
                cmdData.WriteByte(0x00);
            }

            cmdData.WriteUInt(point);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the reference for the gamma reference real portion.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <param name="reference">The reference.</param>
        /// <returns>The result code</returns>
        public virtual int SetGammaReferenceReal(int state, int reference)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x59;
            // Selector 0x0B addresses the real part of the gamma reference; the value is signed so
            // a negative real part keeps its sign.
            cmdData.WriteByte(0x0B);

            if (state == 0)
            {
                cmdData.WriteByte(0x02);
            }
            else
            {
                cmdData.WriteByte(0x00);
            }

            cmdData.WriteInt(reference);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the reference for the gamma reference imaginary portion.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <param name="reference">The reference.</param>
        /// <returns>The result code</returns>
        public virtual int SetGammaReferenceImaginary(int state, int reference)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x59;
            // Selector 0x0C addresses the imaginary part of the gamma reference, also written
            // signed.
            cmdData.WriteByte(0x0C);

            if (state == 0)
            {
                cmdData.WriteByte(0x02);
            }
            else
            {
                cmdData.WriteByte(0x00);
            }

            cmdData.WriteInt(reference);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the fixed frequency ramp time.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <param name="time">The time.</param>
        /// <returns>The result code</returns>
        public virtual int SetFixedFrequencyRampTime(int state, ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            // Subcommand 0x5D uses a two-byte state field rather than the single byte used under
            // 0x59, and the mapping differs: state 0 sends 0 and any nonzero state sends 1.
            cmdData.SubCommand = 0x5D;

            if (state == 0)
            {
                // Payload is four bytes: a two-byte state followed by the two-byte ramp time.
                cmdData.WriteShort(0x0000);
            }
            else
            {
                cmdData.WriteShort(0x0001);
            }

            cmdData.WriteUShort(time);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// This command can be used to set the Frequency Tuning Mask Timer value.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <param name="maskTime">The mask time.</param>
        /// <returns>The result code</returns>
        public virtual int SetFrequencyTuningMaskTime(int state, ushort maskTime)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            // Subcommand 0x5E follows the same two-byte state layout as the ramp time setter, with
            // state 0 sending 0 and nonzero sending 1.
            cmdData.SubCommand = 0x5E;

            if (state == 0)
            {
                cmdData.WriteShort(0x0000);
            }
            else
            {
                cmdData.WriteShort(0x0001);
            }

            cmdData.WriteUShort(maskTime);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the configurable ignition parameters.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <param name="stepDirection">Step direction</param>
        /// <param name="detectionThreshold">Delivered power threshold for detecting initial plasma ignition.</param>
        /// <param name="stepSize">Ignition step size</param>
        /// <param name="startFrequency">Ignition sweeping start frequency</param>
        /// <returns>The result code</returns>
        public virtual int SetConfigurableIgnitionParameters(int state, ushort stepDirection, ushort detectionThreshold, uint stepSize, uint startFrequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            // Subcommand 0x6F carries a 14-byte payload whose field order must match the device:
            // two-byte state, two-byte step direction, two-byte detection threshold, four-byte
            // step size, four-byte start frequency.
            cmdData.SubCommand = 0x6F;

            // State 0 sends 0 and any other value sends 1.
            if (state == 0)
            {
                cmdData.WriteShort(0x0000);
            }
            else
            {
                cmdData.WriteShort(0x0001);
            }

            cmdData.WriteUShort(stepDirection);
            cmdData.WriteUShort(detectionThreshold);
            cmdData.WriteUInt(stepSize);
            cmdData.WriteUInt(startFrequency);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the Set Point Change mask time.
        /// </summary>
        /// <param name="time">The time.</param>
        /// <returns>The result code</returns>
        public virtual int SetSetpointChangeMaskTime(ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            // Subcommand 0x75 takes no state argument; the leading field is always written as 1
            // before the two-byte mask time.
            cmdData.SubCommand = 0x75;

            cmdData.WriteUShort(0x0001);
            cmdData.WriteUShort(time);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the Pulsing Ramp Time.
        /// </summary>
        /// <param name="time">The time.</param>
        /// <returns>The result code</returns>
        public virtual int SetPulsingRampTime(ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            // Subcommand 0x7E carries only the two-byte ramp time, with no state or selector
            // field.
            cmdData.SubCommand = 0x7E;

            cmdData.WriteUShort(time);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the Pulse Frequency and Duty Cycle.
        /// </summary>
        /// <param name="frequency">The frequency.</param>
        /// <param name="duty">The duty.</param>
        /// <returns>The result code</returns>
        public virtual int SetPulseFrequencyDutyCycleCombo(uint frequency, ushort duty)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            // This variant sends 6 bytes: four-byte frequency then two-byte duty, with no leading
            // selector. The tenths variant below uses the same subcommand 0x7F with an extra
            // leading field, so the two are told apart on the device by payload content or length.
            cmdData.SubCommand = 0x7F;

            cmdData.WriteUInt(frequency);
            cmdData.WriteUShort(duty);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the Pulse Frequency and Duty Cycle.  (Tenths of percents)
        /// </summary>
        /// <param name="frequency">The frequency.</param>
        /// <param name="duty">The duty.</param>
        /// <returns>The result code</returns>
        public virtual int SetPulseFrequencyDutyCycleTenthsCombo(uint frequency, ushort duty)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            // Same subcommand 0x7F as the plain combo setter, but prefixed with selector 2, making
            // the payload 8 bytes; the duty value is in tenths of a percent here, so 50.0 % is
            // sent as 500.
            cmdData.SubCommand = 0x7F;

            cmdData.WriteUShort(0x0002);
            cmdData.WriteUInt(frequency);
            cmdData.WriteUShort(duty);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the state fast ignition mode.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <param name="mode">The mode.</param>
        /// <returns>The result code</returns>
        public virtual int SetStateFastIgnitionMode(int state, ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            // Subcommand 0x88 writes the state as an unsigned two-byte field: state 0 sends 0 and
            // any nonzero state sends 1, then the two-byte mode follows.
            cmdData.SubCommand = 0x88;

            if (state == 0)
            {
                cmdData.WriteUShort(0x0000);
            }
            else
            {
                cmdData.WriteUShort(0x0001);
            }

            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the continuous sweep enabled.
        /// </summary>
        /// <param name="enabled">if set to <c>true</c> enable.</param>
        /// <returns>The result code</returns>
        public virtual int SetContinuousSweepEnabled(ushort enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            // The enabled argument is passed through unchanged as a two-byte value, so any value
            // other than 0 or 1 reaches the device as given.
            cmdData.SubCommand = 0x8A;

            cmdData.WriteUShort(enabled);
            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region SyncTech Commands

        /// <summary>
        /// Sets SyncTech Auto data enabled.
        /// </summary>
        /// <param name="enabled">if set to <c>true</c> enable.</param>
        /// <returns>The result code</returns>
        public virtual int SetSyncTechAutoDataEnabled(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            // SyncTech setters share subcommand 0x012E, which needs more than one byte; a two-byte
            // selector follows (1 auto data enable, 2 auto data address, 3 cable termination) and
            // then a two-byte value.
            cmdData.SubCommand = 0x012E;
            cmdData.WriteUShort(0x0001);
            // Convert.ToUInt16 maps false to 0 and true to 1.
            cmdData.WriteUShort(Convert.ToUInt16(enabled));
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets SyncTech Auto data address.
        /// </summary>
        /// <param name="address">The address.</param>
        /// <returns>The result code</returns>
        public virtual int SetSyncTechAutoDataAddress(ushort address)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x012E;
            cmdData.WriteUShort(0x0002);
            cmdData.WriteUShort(address);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets SyncTech cable termination.
        /// </summary>
        /// <param name="on">if set to <c>true</c> enable.</param>
        /// <returns>The result code</returns>
        public virtual int SetSyncTechCableTermination(bool on)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x012E;
            cmdData.WriteUShort(0x0003);
            // Termination on is sent as 1 and off as 0.
            cmdData.WriteUShort(Convert.ToUInt16(on));
            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region Operation Commands

        /// <summary>
        /// Clears the faults.
        /// </summary>
        /// <returns>The result code</returns>
        public virtual int ClearFaults()
        {
            // Command 0x77 is sent with an empty payload.
            AEBusCmdData cmdData = new AEBusCmdData(0x77);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Resets the statistics.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>The result code</returns>
        public virtual int ResetStatistics(ushort index)
        {
            // Statistics reset is a separate command 0x7E, not the 0x76 subcommand 0x7E used for
            // pulsing ramp time; the index selects which statistics are reset.
            AEBusCmdData cmdData = new AEBusCmdData(0x7E);
            cmdData.WriteUShort(index);
            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region Version Commands

        /// <summary>
        /// Gets the power supply size.
        /// </summary>
        /// <param name="powerSize">Variable passed by reference in which the Power Supply size will be returned (ascii format).</param>
        /// <returns>The result code</returns>
        public override int GetPowerSupplySize(ref string powerSize)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x81);
            // A single zero byte is sent as the request argument for the size query.
            cmdData.WriteByte(0);

            // On a nonzero result the ref argument is left untouched, so callers see whatever
            // value they passed in.
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            // The reply is decoded with the system default code page and surrounding whitespace is
            // trimmed, so padded fixed-width fields come back without trailing blanks.
            powerSize = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return result;
        }

        /// <summary>
        /// Gets the Coldfire boot loader firmware number.
        /// </summary>
        /// <param name="firmwareNum">Variable passed by reference in which the Coldfire boot loader firmware number will be returned (ascii format).</param>
        /// <returns>The result code</returns>
        public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x82);
            // Command 0x82 returns a different firmware or part number string for each selector
            // byte; 3 is the Coldfire boot loader. Selectors used in this group are 3 to 10 and 13
            // to 18.
            cmdData.WriteByte(3);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            firmwareNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return result;
        }

        /// <summary>
        /// Gets the comm card application firmware number.
        /// </summary>
        /// <param name="firmwareNum">Variable passed by reference in which the comm card application firmware number will be returned (ascii format).</param>
        public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x82);
            // Selector 4 returns the comm card application firmware number.
            cmdData.WriteByte(4);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            firmwareNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return result;
        }

        /// <summary>
        /// Gets the comm card boot loader firmware number.
        /// </summary>
        /// <param name="firmwareNum">Variable passed by reference in which the comm card boot loader firmware number will be returned (ascii format).</param>
        public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
        {
            // Selector 5 returns the comm card boot loader firmware number.
            AEBusCmdData cmdData = new AEBusCmdData(0x82);
            cmdData.WriteByte(5);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            firmwareNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return result;
        }

        /// <summary>
        /// Gets the comm card FPGA firmware number.
        /// </summary>
        /// <param name="firmwareNum">Variable passed by reference in which the comm card FPGA firmware number will be returned (ascii format).</param>
        public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x82);
            // Selector 6 returns the comm card FPGA firmware number.
            cmdData.WriteByte(6);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            firmwareNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return result;
        }

        /// <summary>
        /// Gets the DC control main FPGA part number.
        /// </summary>
        /// <param name="partNum">Variable passed by reference in which the DC control main FPGA part number will be returned (ascii format).</param>
        public virtual int GetDCControlMainFPGAPartNumber(ref string partNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x82);
            // Selector 7 returns the DC control main FPGA part number.
            cmdData.WriteByte(7);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            partNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return result;
        }

        /// <summary>
        /// Gets the DC control boost FPGA part number.
        /// </summary>
        /// <param name="partNum">Variable passed by reference in which the DC control boost FPGA part number will be returned (ascii format).</param>
        public virtual int GetDCControlBoostFPGAPartNumber(ref string partNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x82);
            // Selector 8 returns the DC control boost FPGA part number.
            cmdData.WriteByte(8);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            partNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return result;
        }

        /// <summary>
        /// Gets the DC control buck FPGA part number.
        /// </summary>
        /// <param name="partNum">Variable passed by reference in which the DC control buck FPGA part number will be returned (ascii format).</param>
        public virtual int GetDCControlBuckFPGAPartNumber(ref string partNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x82);
            // Selector 9 returns the DC control buck FPGA part number.
            cmdData.WriteByte(9);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            partNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return result;
        }

        /// <summary>
        /// Gets the RF control FPGA part number.
        /// </summary>
        /// <param name="partNum">Variable passed by reference in which the RF control FPGA part number will be returned (ascii format).</param>
        public virtual int GetRFControlFPGAPartNumber(ref string partNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x82);
            // Selector 10 returns the RF control FPGA part number; 11 and 12 are skipped by these
            // getters.
            cmdData.WriteByte(10);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            partNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return result;
        }

        /// <summary>
        /// Gets the front panel application part number.
        /// </summary>
        /// <param name="partNum">Variable passed by reference in which the front panel application part number will be returned (ascii format).</param>
        public virtual int GetFrontPanelApplicationPartNumber(ref string partNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x82);
            // Selector 13 returns the front panel application part number.
            cmdData.WriteByte(13);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            partNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return result;
        }

        /// <summary>
        /// Gets the front panel boot loader part number.
        /// </summary>
        /// <param name="partNum">Variable passed by reference in which the front panel boot loader part number will be returned (ascii format).</param>
        public virtual int GetFrontPanelBootloaderPartNumber(ref string partNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x82);
            // Selector 14 returns the front panel boot loader part number.
            cmdData.WriteByte(14);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            partNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return result;
        }

        /// <summary>
        /// Gets the config file 1 part number.
        /// </summary>
        /// <param name="partNum">Variable passed by reference in which the config file 1 part number will be returned (ascii format).</param>
        public virtual int GetConfigFile1PartNumber(ref string partNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x82);
            // Selector 15 returns the config file 1 part number.
            cmdData.WriteByte(15);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            partNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return result;
        }

        /// <summary>
        /// Gets the config file 2 part number.
        /// </summary>
        /// <param name="partNum">Variable passed by reference in which the config file 2 part number will be returned (ascii format).</param>
        public virtual int GetConfigFile2PartNumber(ref string partNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x82);
            // Selector 16 returns the config file 2 part number.
            cmdData.WriteByte(16);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            partNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return result;
        }

        /// <summary>
        /// Gets the comm card config 1 part num.
        /// </summary>
        /// <param name="partNum">Variable passed by reference in which the part number will be returned (ascii format).</param>
        public virtual int GetComCardConfig1PartNum(ref string partNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x82);
            // Selector 17 returns the comm card config 1 part number.
            cmdData.WriteByte(17);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            partNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return result;
        }

        /// <summary>
        /// Gets the comm card config 2 part number.
        /// </summary>
        /// <param name="partNum">Variable passed by reference in which the firmware number will be returned (ascii format).</param>
        public virtual int GetComCardConfig2FirmwareNum(ref string partNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x82);
            // Selector 18 returns the comm card config 2 number.
            cmdData.WriteByte(18);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            partNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return result;
        }

        #endregion

        #region CEX Commands

        /// <summary>
        /// Gets the CEX phase offset.
        /// </summary>
        /// <param name="PhaseOffset">Variable passed by reference in which the CEX phase offset will be returned.</param>
        /// <returns>The result code</returns>
        public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x84);
            cmdData.WriteByte(0x00);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            // The reply is read as a little-endian two-byte value from offset 0 on the usual
            // Windows host, since BitConverter follows host byte order; the reply must hold at
            // least 2 bytes or BitConverter throws.
            PhaseOffset = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        #endregion

        #region Frequency Commands

        /// <summary>
        /// Gets the tuning timeout.
        /// </summary>
        /// <param name="time">Variable passed by reference in which the tuning timeout will be returned.</param>
        public virtual int GetTuningTimeout(ref uint time)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x8A);
            // Selector 0 returns only the four-byte timeout; selector 1 on the same command
            // returns the extended block read by GetTuningTimeoutValues.
            cmdData.WriteByte(0x00);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            time = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the tuning timeout values.
        /// </summary>
        /// <param name="time">Variable passed by reference in which the tuning timeout will be returned.</param>
        /// <param name="mode">Variable passed by reference in which the mode will be returned.</param>
        /// <param name="state1Gamma">Variable passed by reference in which the state 1 gamma setpoint will be returned.</param>
        /// <param name="state0Gamma">Variable passed by reference in which the state 0 gamma setpoint will be returned.</param>
        /// <returns>The result code</returns>
        public virtual int GetTuningTimeoutValues(ref uint time, ref ushort mode, ref ushort state1Gamma, ref ushort state0Gamma)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x8A);
            // Selector 1 returns a 10-byte block: timeout at offset 0 (4 bytes), mode at 4, state
            // 1 gamma at 6 and state 0 gamma at 8 (2 bytes each). A shorter reply makes
            // BitConverter throw.
            cmdData.WriteByte(0x01);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            time = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            // State 1 gamma comes before state 0 gamma in the reply, matching the inverted state
            // order used when sending.
            state1Gamma = BitConverter.ToUInt16(cmdData.ReceivedData, 6);
            state0Gamma = BitConverter.ToUInt16(cmdData.ReceivedData, 8);

            return result;
        }

        #endregion

        #region Watchdog Commands

        /// <summary>
        /// Gets the watchdog timer.
        /// </summary>
        /// <param name="timer">Watchdog timer.</param>
        /// <returns>The result code</returns>
        public virtual int GetWatchdogTimer(out ushort timer)
        {
            // The out value is zeroed first so it is defined even when the command fails.
            timer = 0;
            AEBusCmdData cmdData = new AEBusCmdData(0x8B);
            cmdData.WriteByte(0x00);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            timer = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }


        /// <summary>
        /// Gets the communication timeout.
        /// </summary>
        /// <param name="time">Communications timeout value.</param>
        /// <returns>The result code</returns>
        public virtual int GetAEBusTimeOut(out ushort time)
        {
            time = 0;
            // Command 0x8C is sent with an empty payload; the reply holds a two-byte timeout at
            // offset 0.
            AEBusCmdData cmdData = new AEBusCmdData(0x8C);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        #endregion

        #region Limits Commands

        /// <summary>
        /// Gets the minimum tuning frequency.
        /// </summary>
        /// <param name="frequency">Variable passed by reference in which the minimum tuning frequency will be returned.</param>
        /// <returns>The result code</returns>
        public virtual int GetMinimumTuningFrequency(ref uint frequency)
        {
            // Commands 0x90, 0x91 and 0x92 take no payload and each reply with a four-byte
            // frequency at offset 0.
            AEBusCmdData cmdData = new AEBusCmdData(0x90);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }
            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the maximum tuning frequency.
        /// </summary>
        /// <param name="frequency">Variable passed by reference in which the maximum tuning frequency will be returned.</param>
        /// <returns>The result code</returns>
        public virtual int GetMaximumTuningFrequency(ref uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x91);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }
            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the tuning start frequency.
        /// </summary>
        /// <param name="frequency">Variable passed by reference in which the tuning start frequency will be returned.</param>
        /// <returns>The result code</returns>
        public virtual int GetTuningStartFrequency(ref uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x92);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }
            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the tuning start frequency.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <param name="frequency">Variable passed by reference in which the tuning start frequency will be returned.</param>
        /// <returns>The result code</returns>
        public virtual int GetTuningStartFrequency(int state, ref uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x92);
            // State 0 sends selector 2 and state 1 sends selector 1. Any other state sends no
            // selector byte, which is the same empty request made by the overload without a state.
            if (state == 0)
            {
                cmdData.WriteByte(2);
            }
            else if (state == 1)
            {
                cmdData.WriteByte(1);
            }

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return result;
        }

        #endregion

        #region Frequency Mode Commands

        /// <summary>
        /// Gets the frequency mode.
        /// </summary>
        /// <param name="mode">Variable passed by reference in which the frequency mode will be returned.</param>
        /// <returns>The result code</returns>
        public virtual int GetFrequencyMode(ref ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x94);
            cmdData.WriteByte(0x00);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the frequency mode.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <param name="mode">Variable passed by reference in which the frequency mode will be returned.</param>
        /// <returns>The result code</returns>
        public virtual int GetFrequencyMode(int state, ref ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x94);
            // State 0 sends 2 and state 1 sends 1, following the same inverted mapping as the
            // start frequency overload; any other state falls back to selector 0, the same request
            // the parameterless overload sends.
            if (state == 0)
            {
                cmdData.WriteByte(2);
            }
            else if (state == 1)
            {
                cmdData.WriteByte(1);
            }
            else
            {
                cmdData.WriteByte(0);
            }

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the ramp parameters.
        /// </summary>
        /// <param name="mode">Variable passed by reference in which the ramp mode will be returned.</param>
        /// <param name="up">Variable passed by reference in which the ramp up value will be returned.</param>
        /// <param name="down">Variable passed by reference in which the ramp down value will be returned.</param>
        /// <returns>The result code</returns>
        public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
        {
            // All outputs are zeroed first so they are defined when the command fails.
            mode = 0;
            up = 0;
            down = 0;
            AEBusCmdData cmdData = new AEBusCmdData(0x97);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }
            // The reply is read as three consecutive two-byte fields: mode at offset 0, ramp up at
            // 2 and ramp down at 4, so it must be at least 6 bytes long.
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            up = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            down = BitConverter.ToUInt16(cmdData.ReceivedData, 4);

            return result;
        }

        #endregion
    }
}
