using System;
using System.Drawing;
using System.Numerics;
using System.Windows.Forms;
using System.Collections.Generic;

using AECommLibrary;
using VFP.Lib;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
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
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;
using VFP.Tools;

namespace VFP.Devices
{
    /// <summary>
    /// Implements the 7434760_A00 device.
    /// </summary>
    internal partial class Device_7434760_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing,
		IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IControlMode, ISetpointDualLevelPulsing,
		IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
		IBasicViewDualPulsing, ISerialPort, INetwork,
		IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, ISetPointRampingMultiLevelPulsing,
		IRampingMemoryConfigurationMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing,
		IPINReadOnly, IExtendedPINReadOnly, IArcConfigurationCustomExtended, IArcStatusCumulativeOnly,
		ICexControl, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing,
		IPulsingOutput, IPulsingRamp, IPulseSyncOutputDelay3, IPulseMeasurementDelaysFreqMode,
		IPulsingCapabilities, IMeasuredPulsingParametersPsyncBurstOutputDelays, IPulseWarningErrorThreshold,
		IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing,
		IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionTuningStepBoundsMultiLevelPulsing,
		IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyStepMultiLevelPulsing, IFrequencyTuningModeVarToFixedSolo,
		IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersGammaAvgMask,
		IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IModelBasedMultiLevelPulsingAE, IGammaThresholdMultiLevelPulsing, IDualPulsingParamConsolidated,
		IUserReadbackFilterConfig, IUserCardLowScale, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IIMDControl, IPSyncInMultiplier,
		IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingTimeWindow, IFastDAQThresholdTriggersDebug, IPINEdit, IExtendedPINEdit,
		ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors,
		IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
		IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA,
		IMaskedFaultsNVSetState, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand,
		IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor,
		IOutputPhaseCalibrationValue, IDCFaultLog, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing,
		ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing
    {
        #region Protected Variables

        /// <summary>
        /// Setup the FastDAQ variables.
        /// </summary>
        protected override void SetupFastDAQVariables()
        {
            // The list is rebuilt from scratch on every call, so repeated setup never duplicates
            // variables.
            FastDAQVariables.Clear();

            UInt32 maxPowerExp;

            //Get the exponent of the power level that is greater than MaxPower*1.2
            for (maxPowerExp = 0; maxPowerExp < 20; maxPowerExp++)
            {
                // Picks the smallest scope level whose ten-division span covers MaxPower with 20%
                // headroom. If no level reaches it, the loop ends with maxPowerExp at 20, which is
                // then passed on as the scale.
                if (ScopeTools.ScopeLevelToValue((int)maxPowerExp) * 10 >= MaxPower * 1.2)
                    break;
            }

            int freq_exp;

            // Frequencies are held in Hz and the range is worked in kHz. Integer division drops
            // any remainder, so a 13,560,000 to 13,570,000 Hz band gives a freq_range of 10.
            UInt32 freq_range = (MaxFrequency - MinFrequency) / 1000;
            // This subtracts half the range from the minimum, so the value falls below
            // MinFrequency rather than at the band's midpoint. Because the values are unsigned, a
            // MinFrequency in kHz smaller than half the range wraps around to a very large number.
            UInt32 centerFreqKHz = (MinFrequency / 1000) - freq_range / 2;

            //choose a good scale factor for frequency
            for (freq_exp = 0; freq_exp < 20; freq_exp++)
            {
                // Picks the smallest scope level whose ten-division span covers twice the
                // frequency range. As with power, the loop ends at 20 if no level qualifies.
                if (ScopeTools.ScopeLevelToValue(freq_exp) * 10 >= freq_range * 2)
                    break;
            }

            // HALO units report power as float Watts, because their raw traces are rescaled in
            // GetForwardPowerFastDAQ and GetReflectedPowerFastDAQ. The data type and decimal
            // setting given here must match that conversion.
            if (Features.HALO)
            {
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, (int)maxPowerExp, GetForwardPowerFastDAQ,
                    typeof(float), Color.DarkBlue, AxisSelection.Left, 0, 9, 0, 20000));

                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, (int)maxPowerExp, GetReflectedPowerFastDAQ,
                    typeof(float), Color.DarkGoldenrod, AxisSelection.Left, 0, 9, 0, 20000));
            }
            else
            {
                // Other units report raw UInt32 Watts, so these entries use an integer data type
                // and a different decimal setting.
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, (int)maxPowerExp, GetForwardPowerFastDAQ,
                    typeof(UInt32), Color.DarkBlue, AxisSelection.Left, -1, 9, 0, 20000));

                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, (int)maxPowerExp, GetReflectedPowerFastDAQ,
                    typeof(UInt32), Color.DarkGoldenrod, AxisSelection.Left, -1, 9, 0, 20000));
            }

            FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", centerFreqKHz, freq_exp, GetFrequencyFastDAQ,
                typeof(UInt32), Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));

            // In ALTEVEL mode the gamma traces are registered as debug variables, together with
            // two extra debug channels.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                FastDAQVariables.Add(new FastDAQDebugVariable("Gamma Real", "", false, 1, 0, -1, -2, GetGammaRealFastDAQ,
                    typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));

                FastDAQVariables.Add(new FastDAQDebugVariable("Gamma Imaginary", "", false, 2, 0, -1, -2, GetGammaImaginaryFastDAQ,
                    typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));

                // This channel and the next reuse the gamma-real getter, so they plot data from
                // FastDAQ channel 4.
                FastDAQVariables.Add(new FastDAQDebugVariable("Power Control DAC", "", true, 1, 0, -1, -2, GetGammaRealFastDAQ,
                    typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));

                FastDAQVariables.Add(new FastDAQDebugVariable("DC Power", "", true, 2, 0, -1, -2, GetGammaRealFastDAQ,
                    typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
            }
            else
            {
                FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ,
                    typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));

                FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ,
                    typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
            }
        }

        /// <summary>
        /// Get Forward Power for FastDAQ.
        /// </summary>
        /// <param name="page">Page to obtain.</param>
        /// <param name="data">Data returned from unit.</param>
        /// <param name="maxPage">Last page in the series.</param>
        /// <returns></returns>
        public virtual int GetForwardPowerFastDAQ(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            // Channel 1 is the forward power trace. rc is non-zero on failure, and in that case
            // the buffer is left untransformed.
            int rc = GetFastDAQData(1, page, ref data, ref maxPage);

            if (rc == 0 && Features.HALO)
            {
                // The buffer is converted in place, one 4-byte word at a time. This assumes
                // data.Length is a multiple of 4; otherwise ToUInt32 throws on the trailing bytes.
                for (int index = 0; index < data.Length; index += 4)
                {
                    // Each word is read as a UInt32 in tenths of a Watt and overwritten by a float
                    // of the same size. For example, a raw value of 1234 becomes 123.4f. The float
                    // is written with the platform's byte order, as BitConverter does.
                    Array.Copy(BitConverter.GetBytes(((float)BitConverter.ToUInt32(data, index) / 10)), 0, data, index, 4);
                }
            }

            return rc;
        }

        /// <summary>
        /// Get Reflected Power for FastDAQ.
        /// </summary>
        /// <param name="page">Page to obtain.</param>
        /// <param name="data">Data returned from unit.</param>
        /// <param name="maxPage">Last page in the series.</param>
        public virtual int GetReflectedPowerFastDAQ(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            // Channel 2 is the reflected power trace. It gets the same HALO tenths-to-float
            // conversion as forward power.
            int rc = GetFastDAQData(2, page, ref data, ref maxPage);

            if (rc == 0 && Features.HALO)
            {
                for (int index = 0; index < data.Length; index += 4)
                {
                    // The in-place conversion matches forward power: a raw 57 becomes 5.7f.
                    Array.Copy(BitConverter.GetBytes(((float)BitConverter.ToUInt32(data, index) / 10)), 0, data, index, 4);
                }
            }

            return rc;
        }

        /// <summary>
        /// Get Frequency for FastDAQ.
        /// </summary>
        /// <param name="page">Page to obtain.</param>
        /// <param name="data">Data returned from unit.</param>
        /// <param name="maxPage">Last page in the series.</param>
        public virtual int GetFrequencyFastDAQ(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            // Channel 3 is the frequency trace, returned raw as UInt32 values.
            return GetFastDAQData(3, page, ref data, ref maxPage);
        }

        /// <summary>
        /// Get Gamma Real for FastDAQ.
        /// </summary>
        /// <param name="page">Page to obtain.</param>
        /// <param name="data">Data returned from unit.</param>
        /// <param name="maxPage">Last page in the series.</param>
        public virtual int GetGammaRealFastDAQ(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
			// Channel 4 is the gamma real trace. It is also used for the ALTEVEL-mode debug
			// channels "Power Control DAC" and "DC Power".
			return GetFastDAQData(4, page, ref data, ref maxPage);
        }

        /// <summary>
        /// Get Gamma Imaginary for FastDAQ.
        /// </summary>
        /// <param name="page">Page to obtain.</param>
        /// <param name="data">Data returned from unit.</param>
        /// <param name="maxPage">Last page in the series.</param>
        public virtual int GetGammaImaginaryFastDAQ(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
			// Channel 5 is the gamma imaginary trace.
			return GetFastDAQData(5, page, ref data, ref maxPage);
        }

        /// <summary>
        /// Time bases for the FastDAQ.
        /// </summary>
        public virtual List<Tuple<byte, string>> TimeBases
        {
            get
            {
                return timeBases;
            }
        }

        /// <summary>
        /// Logging events.
        /// </summary>
        public virtual List<Tuple<string, byte>> LoggingEvents
        {
            get
            {
                return loggingEvents;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Turn the power output off.
        /// </summary>
        /// <returns>0 for success, non-zero for failure.</returns>
        public virtual int Off()
        {
            // Command 1 turns output off. It carries no payload.
            AEBusCmdData dataToSend = new AEBusCmdData((byte)1);
            return Comm.Execute(dataToSend, true);
        }

        /// <summary>
        /// Turn the power output on.
        /// </summary>
        /// <returns>0 for success, non-zero for failure.</returns>
        public virtual int On()
        {
            // Command 2 turns output on. It carries no payload.
            AEBusCmdData dataToSend = new AEBusCmdData((byte)2);
            return Comm.Execute(dataToSend, true);
        }

        /// <summary>
        /// Set the regulation mode for the generator.
        /// </summary>
        /// <param name="mode">One of the "POWER_LOOP" values.</param>
        /// <returns>0 for success, non-zero for failure.</returns>
        public virtual int SetRegulationMode(byte mode)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)3);

            dataToSend.WriteByte(mode);
            // The cached RegulationMode is updated only after the device accepts the change, so on
            // a failure the cache keeps the previous value.
            int rc = Comm.Execute(dataToSend, true);
            if (rc == 0)
            {
                RegulationMode = mode;
            }

            return rc;
        }

        /// <summary>
        /// Set the regulation mode for the generator.
        /// </summary>
        /// <param name="state">The state to set (0, 1, or CURRENT_SELECTED).</param>
        /// <param name="mode">One of the "POWER_LOOP" values.</param>
        /// <returns>0 for success, non-zero for failure.</returns>
        public virtual int SetRegulationMode(int state, byte mode)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)3);

            // On the wire the state selector is reversed: state 0 is sent as 2 and state 1 as 1.
            // Any other state is sent as 0, which the parameter description gives as
            // CURRENT_SELECTED.
            if (state == 0)
            {
                dataToSend.WriteByte(0x02);
            }
            else if (state == 1)
            {
                dataToSend.WriteByte(0x01);
            }
            else
            {
                dataToSend.WriteByte(0x00);
            }

            dataToSend.WriteByte(mode);
            int rc = Comm.Execute(dataToSend, true);

            if (rc == 0)
            {
                // State 0 has its own cache. Every other state, including the current-selected
                // one, updates RegulationMode.
                if (state == 0)
                    State0RegulationMode = mode;
                else
                    RegulationMode = mode;
            }

            return rc;
        }

        /// <summary>
        /// Set the user power limit.
        /// </summary>
        /// <param name="limit">Power limit in Watts.</param>
        /// <returns>0 for success, non-zero for failure.</returns>
        public virtual int SetUserPowerLimit(UInt16 limit)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)4);

            dataToSend.WriteUShort(limit);
            int rc = Comm.Execute(dataToSend, true);
            if (rc == 0)
            {
                // A successful power limit also becomes MaxPower, which sets the power scale the
                // next time SetupFastDAQVariables runs.
                MaxPower = limit;
            }

            return rc;
        }

        /// <summary>
        /// Set the user reflected power limit.
        /// </summary>
        /// <param name="limit">Reflected power limit in Watts.</param>
        /// <returns>0 for success, non-zero for failure.</returns>
        public virtual int SetUserReflectedLimit(UInt16 limit)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)5);

            dataToSend.WriteUShort(limit);
            int rc = Comm.Execute(dataToSend, true);
            if (rc == 0)
            {
                ReflectedPowerLimit = limit;
            }

            return rc;
        }

        /// <summary>
        /// Set the user external feedback limit: must be &lt;= to 4095.
        /// </summary>
        /// <param name="limit">User readback limit in ADC counts: max is 4095.</param>
        /// <returns>0 for success, non-zero for failure.</returns>
        public virtual int SetUserExternalFeedbackLimit(UInt16 limit)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)6);

            // The value is sent as given; the 4095 ceiling is not checked in this code.
            dataToSend.WriteUShort(limit);
            return Comm.Execute(dataToSend, true);
        }

        /// <summary>
        /// Restore the factory defaults, optionally including the network settings.
        /// </summary>
        /// <returns>0 for success or cancel, non-zero for failure.</returns>
        public virtual int RestoreFactoryDefaults()
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)7);

            // Yes means reset including the network settings, No means keep them, and Cancel sends
            // nothing and returns 0. Callers therefore cannot tell a cancel from a success.
            DialogResult answer = AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS,
                MessageButtons.YesNoCancel, MessageBoxIcon.None);

            if (answer == DialogResult.Yes) dataToSend.WriteShort(1);
            else if (answer == DialogResult.No) dataToSend.WriteShort(0);
            else return 0;

            int rc = Comm.Execute(dataToSend, true);

            if (rc == 0)
            {
                // OnResetting runs only after the device confirms the restore, and it runs before
                // the success message is shown.
                OnResetting();

                AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK, MessageBoxIcon.None);
            }

            return rc;
        }

        /// <summary>
        /// Set the Active Setpoint for the generator.
        /// </summary>
        /// <param name="setpoint">The setpoint value in power (W).</param>
        /// <returns>0 for success, non-zero for failure.</returns>
        public virtual int SetSetpoint(UInt16 setpoint)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)8);

            // This single-state form sends a bare UShort. The per-state overload below instead
            // sends a selector byte followed by a UInt.
            dataToSend.WriteUShort(setpoint);
            return Comm.Execute(dataToSend, true);
        }

        /// <summary>
        /// Set the setpoint for the generator.
        /// </summary>
        /// <param name="state">The state to change.</param>
        /// <param name="setpoint">The setpoint value in power (W).</param>
        /// <returns>0 for success, non-zero for failure.</returns>
        public virtual int SetSetpoint(int state, uint setpoint)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)8);

            // Here the state selector maps 0 to 3, 1 to 2, and anything else to 1. This differs
            // from the mapping used by the regulation mode command.
            if (state == 0)
            {
                dataToSend.WriteByte(3);
            }
            else if (state == 1)
            {
                dataToSend.WriteByte(2);
            }
            else
            {
                dataToSend.WriteByte(1);
            }

            dataToSend.WriteUInt(setpoint);
            return Comm.Execute(dataToSend, true);
        }

        /// <summary>
        /// Set the maximum external limit.
        /// </summary>
        /// <param name="value">The value in ADC counts (max is 4095).</param>
        /// <returns>0 for success, non-zero for failure.</returns>
        public virtual int SetMaxExternalFeedbackValue(UInt16 value)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)9);

            dataToSend.WriteUShort(value);
            // A trailing zero byte is always appended after the value.
            dataToSend.WriteByte(0);
            int rc = Comm.Execute(dataToSend, true);

            if (rc == 0)
            {
                MaxExternalLimit = value;
            }

            return rc;
        }

        /// <summary>
        /// Set the generator control mode to internal or external.
        /// </summary>
        /// <param name="mode">Set the control mode: Internal or External.</param>
        public virtual int SetControlMode(byte mode)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)14);

            dataToSend.WriteByte(mode);

            return Comm.Execute(dataToSend, true);
        }

        /// <summary>
        /// Set the number of steps for the given recipe.
        /// </summary>
        /// <param name="recipe">Recipe to set.</param>
        /// <param name="NumSteps">Number of steps to set it to.</param>
        public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)21);

            // Command 21 payload layout: recipe, scope (0 = recipe-wide, 1 or 2 = step), step
            // index, field index, then a 4-byte value.
            dataToSend.WriteByte(recipe);
            // In recipe-wide scope the step byte is 0 and the field index is 0 for the step count.
            dataToSend.WriteByte(0);
            dataToSend.WriteByte(0);
            dataToSend.WriteByte(0);
            dataToSend.WriteInt(NumSteps);

            return Comm.Execute(dataToSend, true);
        }

        /// <summary>
        /// Set the number of iterations for the given recipe.
        /// </summary>
        /// <param name="recipe">Recipe to set.</param>
        /// <param name="iterations">Number of iterations to set it to.</param>
        public virtual int SetRecipeNumIterations(byte recipe, int iterations)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)21);

            dataToSend.WriteByte(recipe);
            dataToSend.WriteByte(0);
            dataToSend.WriteByte(0);
            // Field 1 in recipe-wide scope is the iteration count.
            dataToSend.WriteByte(1);
            dataToSend.WriteInt(iterations);

            return Comm.Execute(dataToSend, true);
        }

        /// <summary>
        /// Set the step type of a particular step for a given recipe.
        /// </summary>
        /// <param name="recipe">Recipe to set.</param>
        /// <param name="step">Step Number to set.</param>
        /// <param name="stepType">Step type to change it to.</param>
        public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)21);

            dataToSend.WriteByte(recipe);
            // Scope 1 addresses one step. The field index then selects which property of that step
            // is set: 0 = type, 1 = duration, 2 = setpoint, 3 = ramp mode, 4 = ramp rate, 5 =
            // frequency mode, 6 = frequency.
            dataToSend.WriteByte(1);
            dataToSend.WriteByte(step);
            dataToSend.WriteByte(0);
            dataToSend.WriteInt(stepType);

            return Comm.Execute(dataToSend, true);
        }

        /// <summary>
        /// Set the step duration of a particular step for a given recipe.
        /// </summary>
        /// <param name="recipe">Recipe to set.</param>
        /// <param name="step">Step Number to set.</param>
        /// <param name="duration">Time to set the step for: 13 bits of milliseconds and 3 bits of microseconds.</param>
        public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)21);

            dataToSend.WriteByte(recipe);
            dataToSend.WriteByte(1);
            dataToSend.WriteByte(step);
            dataToSend.WriteByte(1);
            dataToSend.WriteInt(duration);

            return Comm.Execute(dataToSend, true);
        }

        /// <summary>
        /// Set the step setpoint of a particular step for a given recipe.
        /// </summary>
        /// <param name="recipe">Recipe to set.</param>
        /// <param name="step">Step Number to set.</param>
        /// <param name="setpoint">Setpoint value to set (in Watts).</param>
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)21);

            dataToSend.WriteByte(recipe);
            dataToSend.WriteByte(1);
            dataToSend.WriteByte(step);
            dataToSend.WriteByte(2);
            dataToSend.WriteInt(setpoint);

            return Comm.Execute(dataToSend, true);
        }

        /// <summary>
        /// Set the step setpoint of a particular step for a given recipe.
        /// </summary>
        /// <param name="recipe">Recipe to set.</param>
        /// <param name="step">Step Number to set.</param>
        /// <param name="state">State to set.</param>
        /// <param name="setpoint">Setpoint value to set (in Watts).</param>
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int state, int setpoint)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)21);

            dataToSend.WriteByte(recipe);

            // In the recipe step overloads, state 0 uses scope byte 2. Every other state falls
            // back to 1, the same value as the stateless form.
            if (state == 0)
            {
                dataToSend.WriteByte(0x02);
            }
            else
            {
                dataToSend.WriteByte(0x01);
            }

            dataToSend.WriteByte(step);
            dataToSend.WriteByte(2);
            dataToSend.WriteInt(setpoint);

            return Comm.Execute(dataToSend, true);
        }

        /// <summary>
        /// Set the step ramp mode of a particular step for a given recipe.
        /// </summary>
        /// <param name="recipe">Recipe to set.</param>
        /// <param name="step">Step Number to set.</param>
        /// <param name="rampMode">Ramp mode to set: 0 = Ramp Off, 1 = Time Mode, 2 = Rate Mode.</param>
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)21);

            dataToSend.WriteByte(recipe);
            dataToSend.WriteByte(1);
            dataToSend.WriteByte(step);
            dataToSend.WriteByte(3);
            dataToSend.WriteInt(rampMode);

            return Comm.Execute(dataToSend, true);
        }

        /// <summary>
        /// Set the step ramp mode of a particular step for a given recipe.
        /// </summary>
        /// <param name="recipe">Recipe to set.</param>
        /// <param name="step">Step Number to set.</param>
        /// <param name="state">State to set.</param>
        /// <param name="rampMode">Ramp mode to set: 0 = Ramp Off, 1 = Time Mode, 2 = Rate Mode.</param>
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int state, int rampMode)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)21);

            dataToSend.WriteByte(recipe);

            if (state == 0)
            {
                dataToSend.WriteByte(0x02);
            }
            else
            {
                dataToSend.WriteByte(0x01);
            }

            dataToSend.WriteByte(step);
            dataToSend.WriteByte(3);
            dataToSend.WriteInt(rampMode);

            return Comm.Execute(dataToSend, true);
        }

        /// <summary>
        /// Set the step ramp rate of a particular step for a given recipe.
        /// </summary>
        /// <param name="recipe">Recipe to set.</param>
        /// <param name="step">Step Number to set.</param>
        /// <param name="rampRate">Ramp rate: 15 bits of milliseconds, 1 bit milliseconds/microseconds resolution.</param>
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)21);

            dataToSend.WriteByte(recipe);
            dataToSend.WriteByte(1);
            dataToSend.WriteByte(step);
            dataToSend.WriteByte(4);
            dataToSend.WriteInt(rampRate);

            return Comm.Execute(dataToSend, true);
        }

        /// <summary>
        /// Set the step ramp rate of a particular step for a given recipe.
        /// </summary>
        /// <param name="recipe">Recipe to set.</param>
        /// <param name="step">Step Number to set.</param>
        /// <param name="state">State to set.</param>
        /// <param name="rampRate">Ramp rate: 15 bits of milliseconds, 1 bit milliseconds/microseconds resolution.</param>
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int state, int rampRate)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)21);

            dataToSend.WriteByte(recipe);

            if (state == 0)
            {
                dataToSend.WriteByte(0x02);
            }
            else
            {
                dataToSend.WriteByte(0x01);
            }

            dataToSend.WriteByte(step);
            dataToSend.WriteByte(4);
            dataToSend.WriteInt(rampRate);

            return Comm.Execute(dataToSend, true);
        }

        /// <summary>
        /// Set the step frequency mode of a particular step for a given recipe.
        /// </summary>
        /// <param name="recipe">Recipe to set.</param>
        /// <param name="step">Step Number to set.</param>
        /// <param name="freqMode">Frequency mode to set: fixed versus tuned..</param>
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)21);

            dataToSend.WriteByte(recipe);
            dataToSend.WriteByte(1);
            dataToSend.WriteByte(step);
            dataToSend.WriteByte(5);
            dataToSend.WriteInt(freqMode);

            return Comm.Execute(dataToSend, true);
        }

        /// <summary>
        /// Set the step frequency mode of a particular step for a given recipe.
        /// </summary>
        /// <param name="recipe">Recipe to set.</param>
        /// <param name="step">Step Number to set.</param>
        /// <param name="state">State to set.</param>
        /// <param name="freqMode">Frequency mode to set: fixed versus tuned..</param>
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int state, int freqMode)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)21);

            dataToSend.WriteByte(recipe);

            if (state == 0)
            {
                dataToSend.WriteByte(0x02);
            }
            else
            {
                dataToSend.WriteByte(0x01);
            }

            dataToSend.WriteByte(step);
            dataToSend.WriteByte(5);
            dataToSend.WriteInt(freqMode);

            return Comm.Execute(dataToSend, true);
        }

        /// <summary>
        /// Set the step frequency of a particular step for a given recipe.
        /// </summary>
        /// <param name="recipe">Recipe to set.</param>
        /// <param name="step">Step Number to set.</param>
        /// <param name="frequency">Frequency to set: value in Hz (when set to fixed mode).</param>
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)21);

            dataToSend.WriteByte(recipe);
            dataToSend.WriteByte(1);
            dataToSend.WriteByte(step);
            dataToSend.WriteByte(6);
            dataToSend.WriteInt(frequency);

            return Comm.Execute(dataToSend, true);
        }

        /// <summary>
        /// Set the step frequency of a particular step for a given recipe.
        /// </summary>
        /// <param name="recipe">Recipe to set.</param>
        /// <param name="step">Step Number to set.</param>
        /// <param name="state">State to set.</param>
        /// <param name="frequency">Frequency to set: value in Hz (when set to fixed mode).</param>
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int state, int frequency)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)21);

            dataToSend.WriteByte(recipe);
            if (state == 0)
            {
                dataToSend.WriteByte(0x02);
            }
            else
            {
                dataToSend.WriteByte(0x01);
            }
            dataToSend.WriteByte(step);
            dataToSend.WriteByte(6);
            dataToSend.WriteInt(frequency);

            return Comm.Execute(dataToSend, true);
        }

        /// <summary>
        /// Set the Pulse Master Slave mode.
        /// </summary>
        /// <param name="mode">Master, Slave, Slave with fallback to Master, Master with fallback to slave.</param>
        public virtual int SetPulseMasterSlaveMode(UInt16 mode)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)26);

            // Command 26 starts with a 2-byte sub-command: 1 = master/slave mode, 2 = sync output,
            // 4 = sync input delay, 5 = memory mode, 6 = explicit enable, 7 = enable, 8 = arc
            // mode, 9 = slave Tmax, 10 = sync output mode. 16-bit values are followed by a zero
            // short pad, while 32-bit values have no pad.
            dataToSend.WriteShort((short)1);
            dataToSend.WriteUShort(mode);
            dataToSend.WriteShort((short)0);
            int rc = Comm.Execute(dataToSend, true);

            if (rc == 0)
            {
                // The cached mode changes only once the device has accepted the command.
                PulseMasterSlaveMode = mode;
            }

            return rc;
        }

        /// <summary>
        /// Set the Pulse Sync Output state to on or off.
        /// </summary>
        /// <param name="onOff">On/Off.</param>
        public virtual int SetPulseSyncOutput(UInt16 onOff)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)26);

            dataToSend.WriteShort((short)2);
            dataToSend.WriteUShort(onOff);
            dataToSend.WriteShort((short)0);

            return Comm.Execute(dataToSend, true);
        }

        /// <summary>
        /// Set the Pulse Sync Input delay.
        /// </summary>
        /// <param name="delay">Input delay in microseconds.</param>
        public virtual int SetPulseSyncInputDelay(UInt32 delay)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)26);

            dataToSend.WriteShort((short)4);
            // A 32-bit delay fills the slot taken by a value and pad in the 16-bit sub-commands,
            // so no pad is sent.
            dataToSend.WriteUInt(delay);

            return Comm.Execute(dataToSend, true);
        }

        /// <summary>
        /// Set the Pulse Memory mode.
        /// </summary>
        /// <param name="mode">Disable/Single/Dual level.</param>
        public virtual int SetPulseMemoryMode(UInt16 mode)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)26);

            dataToSend.WriteShort((short)5);
            dataToSend.WriteUShort(mode);
            dataToSend.WriteShort((short)0);

            return Comm.Execute(dataToSend, true);
        }

        /// <summary>
        /// Set the Pulse Explicit Enable mode.
        /// </summary>
        /// <param name="mode">Disabled/Power Off 0/Power Off 1 or Power Off 0/Power Off 1 state.</param>
        public virtual int SetPulseExplicitEnableMode(UInt16 mode)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)26);

            dataToSend.WriteUShort((ushort)6);
            dataToSend.WriteUShort(mode);
            dataToSend.WriteShort((short)0);

            return Comm.Execute(dataToSend, true);
        }

        /// <summary>
        /// Set whether pulsing is enabled.
        /// </summary>
        /// <param name="enabled">Whether pulsing is enabled.</param>
        public virtual int SetPulseEnabled(bool enabled)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)26);

            dataToSend.WriteUShort((ushort)7);
            // Convert.ToUInt16 maps true to 1 and false to 0.
            dataToSend.WriteUShort(Convert.ToUInt16(enabled));
            dataToSend.WriteShort((short)0);

            return Comm.Execute(dataToSend, true);
        }

        /// <summary>
        /// Set the arc mode.
        /// </summary>
        /// <param name="mode">Arc mode value.</param>
        public virtual int SetPulseArcManagementMode(UInt16 mode)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)26);

            dataToSend.WriteShort((short)8);
            dataToSend.WriteUShort(mode);
            dataToSend.WriteShort((short)0);

            int rc = Comm.Execute(dataToSend, true);

            if (rc == 0)
            {
                PulseArcMode = mode;
            }

            return rc;
        }

        /// <summary>
        /// Set the Tmax setting for slave power.
        /// </summary>
        /// <param name="time">Time in microseconds.</param>
        public virtual int SetSlaveMaxOnTime(UInt32 time)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)26);

            dataToSend.WriteShort((short)9);
            dataToSend.WriteUInt(time);

            return Comm.Execute(dataToSend, true);
        }

        /// <summary>
        /// Set the Tmax setting for slave power.
        /// </summary>
        /// <param name="state">The state to set.</param>
        /// <param name="time">Time in microseconds.</param>
        public virtual int SetSlaveMaxOnTime(int state, UInt32 time)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)26);

            // State 0 uses its own sub-command, 19, for slave Tmax. Every other state uses 9, the
            // same as the stateless overload.
            if (state == 0)
            {
                dataToSend.WriteShort((short)19);
            }
            else
            {
                dataToSend.WriteShort((short)9);
            }

            dataToSend.WriteUInt(time);

            return Comm.Execute(dataToSend, true);
        }

        /// <summary>
        /// Set the Pulse Sync Output delay relative mode.
        /// </summary>
        /// <param name="mode">Relative to rising or falling edge.</param>
        public virtual int SetPulseSyncOutputMode(UInt16 mode)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)26);

            dataToSend.WriteUShort((UInt16)10);
            dataToSend.WriteUShort(mode);
            dataToSend.WriteUShort(0);

            return Comm.Execute(dataToSend, true);
        }

        #endregion
    }
}
