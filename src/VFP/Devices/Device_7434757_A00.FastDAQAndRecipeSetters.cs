using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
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
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.ConfigFileEditor;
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
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Lib;
using VFP.Tools;

namespace VFP.Devices
{
    partial class Device_7434757_A00 : AEDevice,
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
        /// Sets up the fast DAQ variables after connecting to the AE server.
        /// </summary>
        protected override void SetupFastDAQVariables()
        {
            // The list is rebuilt from scratch on each call, so calling this again after
            // reconnecting does not duplicate channels.
            FastDAQVariables.Clear();

            // This finds the smallest scope level (0..19) whose value times 10 reaches twice
            // MaxPower. Both power channels use it as their initial scale. If no level is large
            // enough, the loop ends with i == 20, and that out-of-table level is passed on as is.
            // MaxPower tracks the last accepted SetUserPowerLimit, so the scale follows the user
            // limit in force when this runs.
            int i;
            for (i = 0; i < 20; i++)
            {
                if (ScopeTools.ScopeLevelToValue(i) * 10 >= (MaxPower * 2))
                    break;
            }

            int j;
            // The frequency span is converted to kHz, the unit of the Frequency channel. For
            // example, Min = 400000 and Max = 600000 give range = 200. This is unsigned
            // arithmetic, so MaxFrequency below MinFrequency would wrap to a huge value.
            uint range = (MaxFrequency - MinFrequency) / 1000;
            // The initial minimum is placed half a span below MinFrequency so the trace starts
            // centred lower. Using the numbers above, 400 - 100 = 300 kHz. This is uint
            // arithmetic: if range / 2 is larger than MinFrequency / 1000, the result wraps
            // instead of going negative.
            uint initialMinimum = (MinFrequency / 1000) - (range / 2);
            // This is the same search as for power, but against twice the frequency span. For
            // example, range = 200 needs a level whose value times 10 is at least 400. The result
            // stays 20 if nothing fits.
            for (j = 0; j < 20; j++)
            {
                if (ScopeTools.ScopeLevelToValue(j) * 10 >= (range * 2))
                    break;
            }

            // HALO units get float power channels with a non-negative range, because the getters
            // convert them to float watts. Other units keep raw UInt32 power with a range that
            // reaches below zero.
            if (Features.HALO)
            {

                FastDAQVariables.Add(new FastDAQVariable("Forward Power",
                                                        "Watts",
                                                        0,
                                                        i,
                                                        new FastDAQVariable.FastDAQGetDataFunction(this.GetForwardPowerFastDAQ),
                                                        typeof(float),
                                                        System.Drawing.Color.DarkBlue,
                                                        AxisSelection.Left,
                                                        0,
                                                        9,
                                                        0,
                                                        10000));

                FastDAQVariables.Add(new FastDAQVariable("Reflected Power",
                                                        "Watts",
                                                        0,
                                                        i,
                                                        new FastDAQVariable.FastDAQGetDataFunction(this.GetReflectedPowerFastDAQ),
                                                        typeof(float),
                                                        System.Drawing.Color.DarkGoldenrod,
                                                        AxisSelection.Left,
                                                        0,
                                                        9,
                                                        0,
                                                        10000));

                FastDAQVariables.Add(new FastDAQVariable("Frequency",
                                                        "kHz",
                                                        initialMinimum,
                                                        j,
                                                        new FastDAQVariable.FastDAQGetDataFunction(this.GetFrequencyFastDAQ),
                                                        typeof(uint),
                                                        System.Drawing.Color.DarkGreen,
                                                        AxisSelection.Left,
                                                        0,
                                                        12,
                                                        0,
                                                        200000));

                // Gamma is plotted on the right axis with a fixed starting minimum of -1 and level
                // -2, independent of device limits, so the real and imaginary traces share one
                // scale.
                FastDAQVariables.Add(new FastDAQVariable("Gamma Real",
                                                        "",
                                                        -1.0f,
                                                        -2,
                                                        new FastDAQVariable.FastDAQGetDataFunction(this.GetGammaRealFastDAQ),
                                                        typeof(float),
                                                        System.Drawing.Color.DarkViolet,
                                                        AxisSelection.Right,
                                                        -6,
                                                        -1,
                                                        -2,
                                                        2));

                FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary",
                                                        "",
                                                        -1.0f,
                                                        -2,
                                                        new FastDAQVariable.FastDAQGetDataFunction(this.GetGammaImaginaryFastDAQ),
                                                        typeof(float),
                                                        System.Drawing.Color.DarkRed,
                                                        AxisSelection.Right,
                                                        -6,
                                                        -1,
                                                        -2,
                                                        2));
            }
            else
            {
                // Non-HALO power channels are left as UInt32, because their getters return the raw
                // bus data without rescaling.
                FastDAQVariables.Add(new FastDAQVariable("Forward Power",
                                                        "Watts",
                                                        0,
                                                        i,
                                                        new FastDAQVariable.FastDAQGetDataFunction(this.GetForwardPowerFastDAQ),
                                                        typeof(UInt32),
                                                        System.Drawing.Color.DarkBlue,
                                                        AxisSelection.Left,
                                                        -1,
                                                        9,
                                                        -5000,
                                                        10000));

                FastDAQVariables.Add(new FastDAQVariable("Reflected Power",
                                                        "Watts",
                                                        0,
                                                        i,
                                                        new FastDAQVariable.FastDAQGetDataFunction(this.GetReflectedPowerFastDAQ),
                                                        typeof(UInt32),
                                                        System.Drawing.Color.DarkGoldenrod,
                                                        AxisSelection.Left,
                                                        -1,
                                                        9,
                                                        -5000,
                                                        10000));

                FastDAQVariables.Add(new FastDAQVariable("Frequency",
                                                        "kHz",
                                                        initialMinimum,
                                                        j,
                                                        new FastDAQVariable.FastDAQGetDataFunction(this.GetFrequencyFastDAQ),
                                                        typeof(UInt32),
                                                        System.Drawing.Color.DarkGreen,
                                                        AxisSelection.Left,
                                                        0,
                                                        12,
                                                        0,
                                                        200000));

                FastDAQVariables.Add(new FastDAQVariable("Gamma Real",
                                                        "",
                                                        -1.0f,
                                                        -2,
                                                        new FastDAQVariable.FastDAQGetDataFunction(this.GetGammaRealFastDAQ),
                                                        typeof(float),
                                                        System.Drawing.Color.DarkViolet,
                                                        AxisSelection.Right,
                                                        -4,
                                                        0,
                                                        -2,
                                                        2));

                FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary",
                                                        "",
                                                        -1.0f,
                                                        -2,
                                                        new FastDAQVariable.FastDAQGetDataFunction(this.GetGammaImaginaryFastDAQ),
                                                        typeof(float),
                                                        System.Drawing.Color.DarkRed,
                                                        AxisSelection.Right,
                                                        -4,
                                                        0,
                                                        -2,
                                                        2));
            }
        }

        /// <summary>
        /// Gets the forward power for the fast DAQ to display.
        /// </summary>
        /// <param name="page">
        /// The reply page number.
        /// </param>
        /// <param name="data">
        /// The data to send.
        /// </param>
        /// <param name="maxPage">
        /// The maximum page number.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int GetForwardPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            // Channel 1 of the fast DAQ is forward power. A nonzero status is passed back without
            // touching the buffer.
            int ret = GetFastDAQData(1, page, ref data, ref maxPage);

            if ((ret == 0) && Features.HALO)
            {
                // Only HALO units get the buffer rewritten: each 4-byte raw count becomes a float
                // equal to count / 10, written back in place. For example, a raw count of 12345
                // becomes 1234.5f. This is why the HALO Forward Power channel in
                // SetupFastDAQVariables is declared as float while the other branch keeps UInt32.
                // The step of 4 assumes the buffer length is a multiple of 4; a shorter tail would
                // make ToUInt32 throw.
                for (int i = 0; i < data.Length; i += 4)
                {
                    Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10.0f), 0, data, i, 4);
                }
            }

            return ret;
        }

        /// <summary>
        /// Gets the reflected power for the fast DAQ to display.
        /// </summary>
        /// <param name="page">
        /// The reply page number.
        /// </param>
        /// <param name="data">
        /// The data to send.
        /// </param>
        /// <param name="maxPage">
        /// The maximum page number.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int GetReflectedPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            // Channel 2 of the fast DAQ is reflected power. It gets the same HALO rescale as
            // forward power, so the channel type set in SetupFastDAQVariables has to stay float on
            // HALO.
            int ret = GetFastDAQData(2, page, ref data, ref maxPage);

            if ((ret == 0) && Features.HALO)
            {
                for (int i = 0; i < data.Length; i += 4)
                {
                    // The raw count is divided by 10 and written over the same 4 bytes as a float.
                    // For example, 500 becomes 50.0f.
                    Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10.0f), 0, data, i, 4);
                }
            }

            return ret;
        }

        /// <summary>
        /// Gets the frequency for the fast DAQ to display.
        /// </summary>
        /// <param name="page">
        /// The reply page number.
        /// </param>
        /// <param name="data">
        /// The data to send.
        /// </param>
        /// <param name="maxPage">
        /// The maximum page number.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int GetFrequencyFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            // Channel 3 of the fast DAQ is frequency. It is returned raw with no HALO conversion,
            // which matches the uint/UInt32 type in both branches of the setup.
            return GetFastDAQData(3, page, ref data, ref maxPage);
        }

        /// <summary>
        /// Gets the gamma real part for the fast DAQ to display.
        /// </summary>
        /// <param name="page">
        /// The reply page number.
        /// </param>
        /// <param name="data">
        /// The data to send.
        /// </param>
        /// <param name="maxPage">
        /// The maximum page number.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int GetGammaRealFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            // Channel 4 of the fast DAQ is the real part of gamma. It is returned unconverted, and
            // the float channel type in the setup assumes the device already sends floats.
            return GetFastDAQData(4, page, ref data, ref maxPage);
        }

        /// <summary>
        /// Gets the gamma imaginary part for the fast DAQ to display.
        /// </summary>
        /// <param name="page">
        /// The reply page number.
        /// </param>
        /// <param name="data">
        /// The data to send.
        /// </param>
        /// <param name="maxPage">
        /// The maximum page number.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int GetGammaImaginaryFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            // Channel 5 of the fast DAQ is the imaginary part of gamma. Like the real part, it is
            // returned unconverted.
            return GetFastDAQData(5, page, ref data, ref maxPage);
        }

        /// <summary>
        /// Gets the time bases for a logging event parameter
        /// </summary>
        public virtual List<Tuple<byte, string>> TimeBases
        {
            get
            {
                return timeBases;
            }
        }

        /// <summary>
        /// Gets the logging events available in the firmware.
        /// </summary>
        public virtual List<Tuple<string, byte>> LoggingEvents
        {
            get
            {
                return loggingEvents;
            }
        }

        /// <summary>
        /// Sends the turn off AE Bus command.
        /// </summary>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int Off()
        {
            // Command 1 is output off. There is no payload, and no cached state is changed here.
            AEBusCmdData cmd = new AEBusCmdData((byte)1);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the turn on AE Bus command.
        /// </summary>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int On()
        {
            // Command 2 is output on. There is no payload.
            AEBusCmdData cmd = new AEBusCmdData((byte)2);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the regulation mode AE Bus command.
        /// </summary>
        /// <param name="mode">
        /// The regulation mode.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetRegulationMode(byte mode)
        {
            // Command 3 sends a single mode byte. The cached RegulationMode is updated only when
            // the command succeeds, so a failed send leaves the cache matching the device.
            AEBusCmdData cmd = new AEBusCmdData((byte)3);
            cmd.WriteByte(mode);

            int ret = Comm.Execute(cmd, true);

            if (ret == 0)
            {
                RegulationMode = mode;
            }

            return ret;
        }

        /// <summary>
        /// Sets the regulation mode AE Bus command with a state.
        /// </summary>
        /// <param name="state">
        /// The multilevel pulsing state.
        /// </param>
        /// <param name="mode">
        /// The regulation mode.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetRegulationMode(int state, byte mode)
        {
            // This form of command 3 puts a state selector byte before the mode. State 0 is sent
            // as 2, state 1 as 1, and any other state as 0.
            AEBusCmdData cmd = new AEBusCmdData((byte)3);

            if (state == 0)
            {
                cmd.WriteByte((byte)2);
            }
            else if (state == 1)
            {
                cmd.WriteByte((byte)1);
            }
            else
            {
                cmd.WriteByte((byte)0);
            }

            cmd.WriteByte(mode);

            int ret = Comm.Execute(cmd, true);

            if (ret == 0)
            {
                // Only state 0 has its own cache. Every other state, including ones that were sent
                // as selector 0, updates the shared RegulationMode.
                if (state == 0)
                {
                    State0RegulationMode = mode;
                }
                else
                {
                    RegulationMode = mode;
                }
            }

            return ret;
        }

        /// <summary>
        /// Sends the user power limit AE Bus command.
        /// </summary>
        /// <param name="limit">
        /// The power limit in watts.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetUserPowerLimit(ushort limit)
        {
            // Command 4 carries the limit as an unsigned 16-bit value, so limits above 65535 W
            // cannot be expressed.
            AEBusCmdData cmd = new AEBusCmdData((byte)4);
            cmd.WriteUShort(limit);

            int ret = Comm.Execute(cmd, true);

            if (ret == 0)
            {
                // MaxPower is updated only when the device accepts the limit. It also drives the
                // power scope scale the next time SetupFastDAQVariables runs.
                MaxPower = limit;
            }

            return ret;
        }

        /// <summary>
        /// Sends the user reflected power limit AE Bus command.
        /// </summary>
        /// <param name="limit">
        /// The reflected power limit in watts.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetUserReflectedLimit(ushort limit)
        {
            // Command 5 sets the reflected limit as a 16-bit value. The cache is updated only on
            // success.
            AEBusCmdData cmd = new AEBusCmdData((byte)5);

            cmd.WriteUShort(limit);
            int ret = Comm.Execute(cmd, true);

            if (ret == 0)
            {
                ReflectedPowerLimit = limit;
            }

            return ret;
        }

        /// <summary>
        /// Sends the user external feedback limit AE Bus command.
        /// </summary>
        /// <param name="limit">
        /// The external feedback limit value.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetUserExternalFeedbackLimit(ushort limit)
        {
            // Command 6 is sent without any local caching, so nothing here reflects the new limit.
            AEBusCmdData cmd = new AEBusCmdData((byte)6);
            cmd.WriteUShort(limit);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the restore factory defaults AE Bus command.
        /// </summary>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int RestoreFactoryDefaults()
        {
            // Command 7 is built before the prompt but is only sent if the user answers Yes or No.
            AEBusCmdData cmd = new AEBusCmdData((byte)7);

            // Yes sends 1 and No sends 0, which selects whether network settings are restored
            // along with the other factory settings.
            DialogResult result = AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS, MessageButtons.YesNoCancel, MessageBoxIcon.None);

            if (result == DialogResult.Yes)
            {
                cmd.WriteShort(1);
            }
            else if (result == DialogResult.No)
            {
                cmd.WriteShort(0);
            }
            else
            {
                // Cancel returns 0, the success status, even though nothing was sent, so callers
                // cannot tell a cancel from a completed reset.
                return 0;
            }

            int ret = Comm.Execute(cmd, true);

            if (ret == 0)
            {
                // OnResetting is raised only after the device has accepted the reset, and before
                // the success message is shown.
                OnResetting();
                AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK, MessageBoxIcon.None);
            }

            return ret;
        }

        /// <summary>
        /// Sends the setpoint AE Bus command.
        /// </summary>
        /// <param name="setpoint">
        /// The setpoint.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetSetpoint(ushort setpoint)
        {
            // Command 8 carries a 16-bit setpoint in this form. The stateful overload sends 32
            // bits instead.
            AEBusCmdData cmd = new AEBusCmdData((byte)8);
            cmd.WriteUShort(setpoint);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the setpoint AE Bus command.
        /// </summary>
        /// <param name="state">
        /// The multilevel pulsing state.
        /// </param>
        /// <param name="setpoint">
        /// The setpoint.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetSetpoint(int state, uint setpoint)
        {
            // This is the same command 8 with a state selector in front. State 0 is sent as 3,
            // state 1 as 2, and any other state as 1. The selector mapping differs from command
            // 3's, so the two cannot be shared.
            AEBusCmdData cmd = new AEBusCmdData((byte)8);

            if (state == 0)
            {
                cmd.WriteByte((byte)3);
            }
            else if (state == 1)
            {
                cmd.WriteByte((byte)2);
            }
            else
            {
                cmd.WriteByte((byte)1);
            }

            // This form sends a 32-bit setpoint after the selector byte.
            cmd.WriteUInt(setpoint);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the maximum external feedback value AE Bus command.
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetMaxExternalFeedbackValue(ushort value)
        {
            // The trailing zero byte is part of the command-9 payload and has to be kept even
            // though it carries no value.
            AEBusCmdData cmd = new AEBusCmdData((byte)9);
            cmd.WriteUShort(value);
            cmd.WriteByte(0);

            int ret = Comm.Execute(cmd, true);

            if (ret == 0)
            {
                // MaxExternalLimit is cached only on success.
                MaxExternalLimit = value;
            }

            return ret;
        }

        /// <summary>
        /// Sends the control mode AE Bus command.
        /// </summary>
        /// <param name="mode">
        /// The control mode.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetControlMode(byte mode)
        {
            // Command 14 is sent without local caching.
            AEBusCmdData cmd = new AEBusCmdData((byte)14);

            cmd.WriteByte(mode);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the set recipe number of steps AE Bus command.
        /// </summary>
        /// <param name="recipe">
        /// The recipe.
        /// </param>
        /// <param name="NumSteps">
        /// The number of steps.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
        {
            // Command 21 covers all recipe edits. The payload is recipe, scope, step, field, then
            // a 32-bit value. Scope 0 with step 0 addresses the recipe as a whole, and field 0 is
            // the number of steps.
            AEBusCmdData cmd = new AEBusCmdData((byte)21);

            cmd.WriteByte(recipe);
            cmd.WriteByte(0);
            cmd.WriteByte(0);
            cmd.WriteByte(0);
            cmd.WriteInt(NumSteps);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the set recipe number of iterations AE Bus command.
        /// </summary>
        /// <param name="recipe">
        /// The recipe.
        /// </param>
        /// <param name="iterations">
        /// The recipe iterations.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetRecipeNumIterations(byte recipe, int iterations)
        {
            // This uses recipe scope with field 1, the iteration count.
            AEBusCmdData cmd = new AEBusCmdData((byte)21);

            cmd.WriteByte(recipe);
            cmd.WriteByte(0);
            cmd.WriteByte(0);
            cmd.WriteByte(1);
            cmd.WriteInt(iterations);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the set recipe step type AE Bus command.
        /// </summary>
        /// <param name="recipe">
        /// The recipe.
        /// </param>
        /// <param name="step">
        /// The step.
        /// </param>
        /// <param name="stepType">
        /// The number of steps.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
        {
            // This uses step scope (scope byte 1) with field 0, the step type. For step fields,
            // field codes 0 to 6 are type, duration, setpoint, ramp mode, ramp rate, frequency
            // mode and frequency.
            AEBusCmdData cmd = new AEBusCmdData((byte)21);

            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(0);
            cmd.WriteInt(stepType);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the set recipe step duration AE Bus command.
        /// </summary>
        /// <param name="recipe">
        /// The recipe.
        /// </param>
        /// <param name="step">
        /// The step.
        /// </param>
        /// <param name="duration">
        /// The duration.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
        {
            // This is step scope with field 1, the duration.
            AEBusCmdData cmd = new AEBusCmdData((byte)21);

            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(1);
            cmd.WriteInt(duration);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the set recipe step setpoint AE Bus command.
        /// </summary>
        /// <param name="recipe">
        /// The recipe.
        /// </param>
        /// <param name="step">
        /// The step.
        /// </param>
        /// <param name="setpoint">
        /// The setpoint.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
        {
            // This is step scope with field 2, the setpoint.
            AEBusCmdData cmd = new AEBusCmdData((byte)21);

            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(2);
            cmd.WriteInt(setpoint);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the set recipe step setpoint with a state AE Bus command.
        /// </summary>
        /// <param name="recipe">
        /// The recipe.
        /// </param>
        /// <param name="step">
        /// The step.
        /// </param>
        /// <param name="state">
        /// The state of the step.
        /// </param>
        /// <param name="setpoint">
        /// The setpoint.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int state, int setpoint)
        {
            // In the stateful form, the scope byte doubles as the state selector: state 0 is sent
            // as 2, and any other state as 1, the same as the stateless step form.
            AEBusCmdData cmd = new AEBusCmdData((byte)21);

            cmd.WriteByte(recipe);

            if (state == 0)
            {
                cmd.WriteByte((byte)2);
            }
            else
            {
                cmd.WriteByte((byte)1);
            }

            cmd.WriteByte(step);
            cmd.WriteByte(2);
            cmd.WriteInt(setpoint);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the set recipe step ramping mode AE Bus command.
        /// </summary>
        /// <param name="recipe">
        /// The recipe.
        /// </param>
        /// <param name="step">
        /// The step.
        /// </param>
        /// <param name="rampMode">
        /// The ramping mode.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
        {
            // This is step scope with field 3, the ramp mode.
            AEBusCmdData cmd = new AEBusCmdData((byte)21);

            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(3);
            cmd.WriteInt(rampMode);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the set recipe step ramping mode AE Bus command.
        /// </summary>
        /// <param name="recipe">
        /// The recipe.
        /// </param>
        /// <param name="step">
        /// The step.
        /// </param>
        /// <param name="state">
        /// The state of the step.
        /// </param>
        /// <param name="rampMode">
        /// The ramping mode.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int state, int rampMode)
        {
            // State 0 selects scope 2. Every other state falls back to the ordinary step scope 1.
            AEBusCmdData cmd = new AEBusCmdData((byte)21);

            cmd.WriteByte(recipe);

            if (state == 0)
            {
                cmd.WriteByte((byte)2);
            }
            else
            {
                cmd.WriteByte((byte)1);
            }

            cmd.WriteByte(step);
            cmd.WriteByte(3);
            cmd.WriteInt(rampMode);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the set recipe step ramping rate AE Bus command.
        /// </summary>
        /// <param name="recipe">
        /// The recipe.
        /// </param>
        /// <param name="step">
        /// The step.
        /// </param>
        /// <param name="rampRate">
        /// The ramping rate.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
        {
            // This is step scope with field 4, the ramp rate.
            AEBusCmdData cmd = new AEBusCmdData((byte)21);

            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(4);
            cmd.WriteInt(rampRate);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the set recipe step ramping rate AE Bus command.
        /// </summary>
        /// <param name="recipe">
        /// The recipe.
        /// </param>
        /// <param name="step">
        /// The step.
        /// </param>
        /// <param name="state">
        /// The state of the step.
        /// </param>
        /// <param name="rampRate">
        /// The ramping rate.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int state, int rampRate)
        {
            // State 0 selects scope 2. Every other state falls back to scope 1.
            AEBusCmdData cmd = new AEBusCmdData((byte)21);

            cmd.WriteByte(recipe);

            if (state == 0)
            {
                cmd.WriteByte((byte)2);
            }
            else
            {
                cmd.WriteByte((byte)1);
            }

            cmd.WriteByte(step);
            cmd.WriteByte(4);
            cmd.WriteInt(rampRate);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the set recipe step frequency mode AE Bus command.
        /// </summary>
        /// <param name="recipe">
        /// The recipe.
        /// </param>
        /// <param name="step">
        /// The step.
        /// </param>
        /// <param name="freqMode">
        /// The frequency mode.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
        {
            // This is step scope with field 5, the frequency mode.
            AEBusCmdData cmd = new AEBusCmdData((byte)21);

            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(5);
            cmd.WriteInt(freqMode);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the set recipe step frequency mode AE Bus command.
        /// </summary>
        /// <param name="recipe">
        /// The recipe.
        /// </param>
        /// <param name="step">
        /// The step.
        /// </param>
        /// <param name="state">
        /// The state of the step.
        /// </param>
        /// <param name="freqMode">
        /// The frequency mode.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int state, int freqMode)
        {
            // State 0 selects scope 2. Every other state falls back to scope 1.
            AEBusCmdData cmd = new AEBusCmdData((byte)21);

            cmd.WriteByte(recipe);

            if (state == 0)
            {
                cmd.WriteByte((byte)2);
            }
            else
            {
                cmd.WriteByte((byte)1);
            }

            cmd.WriteByte(step);
            cmd.WriteByte(5);
            cmd.WriteInt(freqMode);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the set recipe step frequency AE Bus command.
        /// </summary>
        /// <param name="recipe">
        /// The recipe.
        /// </param>
        /// <param name="step">
        /// The step.
        /// </param>
        /// <param name="frequency">
        /// The frequency.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
        {
            // This is step scope with field 6, the frequency.
            AEBusCmdData cmd = new AEBusCmdData((byte)21);

            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(6);
            cmd.WriteInt(frequency);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the set recipe step frequency with state AE Bus command.
        /// </summary>
        /// <param name="recipe">
        /// The recipe.
        /// </param>
        /// <param name="step">
        /// The step.
        /// </param>
        /// <param name="state">
        /// The state of the step.
        /// </param>
        /// <param name="frequency">
        /// The frequency.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int state, int frequency)
        {
            // State 0 selects scope 2. Every other state falls back to scope 1.
            AEBusCmdData cmd = new AEBusCmdData((byte)21);

            cmd.WriteByte(recipe);

            if (state == 0)
            {
                cmd.WriteByte((byte)2);
            }
            else
            {
                cmd.WriteByte((byte)1);
            }

            cmd.WriteByte(step);
            cmd.WriteByte(6);
            cmd.WriteInt(frequency);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the set pulse master slave mode AE Bus command.
        /// </summary>
        /// <param name="mode">
        /// The mode.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetPulseMasterSlaveMode(ushort mode)
        {
            // Command 26 is the pulsing command. It starts with a 16-bit subcommand followed by a
            // value. Values that fit in 16 bits are padded with a zero short so the payload stays
            // the same length as the 32-bit subcommands. Subcommand 1 is master/slave mode, which
            // is cached on success.
            AEBusCmdData cmd = new AEBusCmdData((byte)26);

            cmd.WriteShort(1);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);

            int ret = Comm.Execute(cmd, true);

            if (ret == 0)
            {
                PulseMasterSlaveMode = mode;
            }

            return ret;
        }

        /// <summary>
        /// Sends the set pulse sync output AE Bus command.
        /// </summary>
        /// <param name="onOff">
        /// On or Off.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetPulseSyncOutput(ushort onOff)
        {
            // Subcommand 2 is the sync output on/off setting, padded with a trailing zero short.
            AEBusCmdData cmd = new AEBusCmdData((byte)26);

            cmd.WriteShort(2);
            cmd.WriteUShort(onOff);
            cmd.WriteShort(0);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the set pulse sync input delay AE Bus command.
        /// </summary>
        /// <param name="delay">
        /// The delay.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetPulseSyncInputDelay(uint delay)
        {
            // Subcommand 4 sends a 32-bit delay, so no padding is needed.
            AEBusCmdData cmd = new AEBusCmdData((byte)26);

            cmd.WriteShort(4);
            cmd.WriteUInt(delay);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the set pulse memory mode AE Bus command.
        /// </summary>
        /// <param name="mode">
        /// The mode.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetPulseMemoryMode(ushort mode)
        {
            // Subcommand 5 is the pulse memory mode.
            AEBusCmdData cmd = new AEBusCmdData((byte)26);

            cmd.WriteShort(5);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the set pulse explicit enable mode AE Bus command.
        /// </summary>
        /// <param name="mode">
        /// The mode.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetPulseExplicitEnableMode(ushort mode)
        {
            // Subcommand 6 is the explicit enable mode.
            AEBusCmdData cmd = new AEBusCmdData((byte)26);

            cmd.WriteUShort(6);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the set pulse enabled AE Bus command.
        /// </summary>
        /// <param name="enabled">
        /// The mode.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetPulseEnabled(bool enabled)
        {
            // Subcommand 7 sends the flag as 0 or 1.
            AEBusCmdData cmd = new AEBusCmdData((byte)26);

            cmd.WriteUShort(7);
            cmd.WriteUShort(Convert.ToUInt16(enabled));
            cmd.WriteShort(0);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the set pulse arc mode AE Bus command.
        /// </summary>
        /// <param name="mode">
        /// The mode.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetPulseArcManagementMode(ushort mode)
        {
            // Subcommand 8 is the arc management mode. PulseArcMode is cached only on success.
            AEBusCmdData cmd = new AEBusCmdData((byte)26);

            cmd.WriteShort(8);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);

            int ret = Comm.Execute(cmd, true);

            if (ret == 0)
            {
                PulseArcMode = mode;
            }

            return ret;
        }

        /// <summary>
        /// Sends the set slave maximum on time AE Bus command.
        /// </summary>
        /// <param name="time">
        /// The time.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetSlaveMaxOnTime(uint time)
        {
            // Subcommand 9 is the slave maximum on-time. It is 32 bits, so there is no padding.
            AEBusCmdData cmd = new AEBusCmdData((byte)26);

            cmd.WriteShort(9);
            cmd.WriteUInt(time);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the set slave maximum on time AE Bus command
        /// </summary>
        /// <param name="state">
        /// The state.
        /// </param>
        /// <param name="time">
        /// The time.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetSlaveMaxOnTime(int state, uint time)
        {
            // State 0 uses subcommand 19, and every other state uses the same subcommand 9 as the
            // stateless form.
            AEBusCmdData cmd = new AEBusCmdData((byte)26);

            if (state == 0)
            {
                cmd.WriteShort(19);
            }
            else
            {
                cmd.WriteShort(9);
            }

            cmd.WriteUInt(time);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the set pulse sync output mode AE Bus command.
        /// </summary>
        /// <param name="mode">
        /// The mode.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetPulseSyncOutputMode(ushort mode)
        {
            // Subcommand 10 is the sync output mode, padded to 32 bits.
            AEBusCmdData cmd = new AEBusCmdData((byte)26);

            cmd.WriteUShort(10);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the set pulse slave duty cycle AE Bus command.
        /// </summary>
        /// <param name="cycle">
        /// The cycle.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetPulseSlaveDutyCycle(uint cycle)
        {
            // Subcommand 11 is the slave duty cycle, sent as a 32-bit value.
            AEBusCmdData cmd = new AEBusCmdData((byte)26);

            cmd.WriteUShort(11);
            cmd.WriteUInt(cycle);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the set pulse synchronization delay AE Bus command.
        /// </summary>
        /// <param name="state">
        /// The state.
        /// </param>
        /// <param name="delay">
        /// The delay.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetPulseSyncDelay(int state, uint delay)
        {
            // State 0 uses subcommand 13, and any other state uses 12.
            AEBusCmdData cmd = new AEBusCmdData((byte)26);

            if (state == 0)
            {
                cmd.WriteUShort(13);
            }
            else
            {
                cmd.WriteUShort(12);
            }

            cmd.WriteUInt(delay);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the set pulse synchronization input fault timeout AE Bus command.
        /// </summary>
        /// <param name="timeout">
        /// The input fault timeout value.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetPulseSyncInputFaultTimeout(ushort timeout)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)26);

            // Subcommand 18 is the sync input fault timeout, padded to 32 bits.
            cmd.WriteUShort(18);
            cmd.WriteUShort(timeout);
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the set active recipe AE Bus command.
        /// </summary>
        /// <param name="ActiveRecipe">
        /// The active recipe number.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetActiveRecipe(ushort ActiveRecipe)
        {
            // Command 28 selects the active recipe by 16-bit number.
            AEBusCmdData cmd = new AEBusCmdData((byte)28);

            cmd.WriteUShort(ActiveRecipe);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the set ramp parameters AE Bus command.
        /// </summary>
        /// <param name="mode">
        /// The ramping mode.
        /// </param>
        /// <param name="up">
        /// The ramp up rate.
        /// </param>
        /// <param name="down">
        /// The ramp down rate.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetRampParameters(ushort mode, ushort up, ushort down)
        {
            // Command 31 in this form sends mode, up rate and down rate as three shorts, with no
            // state selector in front.
            AEBusCmdData cmd = new AEBusCmdData((byte)31);

            cmd.WriteUShort(mode);
            cmd.WriteUShort(up);
            cmd.WriteUShort(down);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the set ramp parameters with state AE Bus command.
        /// </summary>
        /// <param name="state">
        /// The ramping state.
        /// </param>
        /// <param name="mode">
        /// The ramping mode.
        /// </param>
        /// <param name="up">
        /// The ramping up rate.
        /// </param>
        /// <param name="down">
        /// The ramping down rate.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetRampParameters(int state, ushort mode, ushort up, ushort down)
        {
            // Only states 0 and 1 get a selector: 4 for state 0 and 1 for state 1. Any other state
            // sends no selector, which shifts the payload to the three-value layout of the
            // stateless overload.
            AEBusCmdData cmd = new AEBusCmdData((byte)31);

            if (state == 1)
            {
                cmd.WriteUShort(1);
            }
            else if (state == 0)
            {
                cmd.WriteUShort(4);
            }

            cmd.WriteUShort(mode);
            cmd.WriteUShort(up);
            cmd.WriteUShort(down);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the set ramp memory mode AE Bus command.
        /// </summary>
        /// <param name="mode">
        /// The ramping memory mode.
        /// </param>
        /// <returns>
        /// The AEBus command status.
        /// </returns>
        public virtual int SetRampMemoryMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)31);

            // This selector 2 form of command 31 sets memory mode. The two trailing zeros keep the
            // payload at four shorts, the same as the stateful ramp form.
            cmd.WriteUShort(2);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }
    }
}
