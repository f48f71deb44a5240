/*
 * Each method builds one bus command for the device, sends it, and returns the status that
 * Comm.Execute reports. Most setters share command 0x76 and pick a parameter group with
 * SubCommand. Inside a group, a leading selector word, selector byte or state-derived field picks
 * the exact parameter, and the value follows it. The getters at the end send command 0x82 with a
 * one-byte selector and decode the reply bytes into a string. No state is kept between calls:
 * every method creates its own AEBusCmdData, so calls can come in any order and each one stands
 * alone.
 */
using System;
using System.Text;
using AECommLibrary;

namespace VFP.Devices
{
    /// <summary>
    /// Auto-Generated partial device class.
    /// </summary>
    internal partial class Device_7434757_A00 : AEDevice,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.IBasicViewDualPulsing,
        VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencySkip,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.UserCard.IUserCardConfiguration,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
        VFP.Forms.Configuration.SyncTech.ISyncTech,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.ControlLoop.ILoopOperation,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
        VFP.Forms.Technical.SPIBusADCData.IBuckADC,
        VFP.Forms.Technical.SPIBusADCData.IRFControlADC,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
        VFP.Forms.Technical.Thermistor.IBoostThermistor,
        VFP.Forms.Technical.Thermistor.IBuckThermistor,
        VFP.Forms.Technical.Thermistor.IRFControlThermistor,
        VFP.Forms.Technical.DMA.IRegisterEditor,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanAirFlow,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IACLine3Phase,
        VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.TuningLog.ITuningLogDualPulsing,
        VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.ConfigFileEditor.IConfigFile,
        VFP.Forms.EasyButton.IEasyButtonConfigFile,
        VFP.Forms.EasyButton.IEasyButton,
        VFP.Forms.AutoRun.IAutoRunDualPulsing,
        VFP.Forms.AutoRun.IAutoRun
    {
        // Subcommand 0x37 is shared by three setters, and the first word picks the parameter:
        // 0x0002 here, 0x0003 for trigger position and 0x0004 for sample rate. Trigger source and
        // trigger position each send three words: selector, value, then a zero word.
        public virtual int SetFastDAQTriggerSource(ushort source)
        {
            #region 0x76 0x37
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x37;
            Cmd.WriteUShort( 0x0002 );
            Cmd.WriteUShort( source );
            // The zero word makes the payload three words long. SetFastDAQTriggerPosition sends
            // the same layout, while SetFastDAQSampleRate sends no trailing word.
            Cmd.WriteUShort( 0x00 );
            // The status from Comm.Execute is passed back unchanged. Every setter in this class
            // ends the same way, so callers test the int result rather than catching exceptions
            // here.
            return Comm.Execute( Cmd, true );
            #endregion
        }
        public virtual int SetFastDAQTriggerPosition(ushort position)
        {
            #region 0x76 0x37
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x37;
            Cmd.WriteUShort( 0x0003 );
            Cmd.WriteUShort( position );
            Cmd.WriteUShort( 0x00 );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // The rate is a uint written with WriteUInt, so values above 65535 fit. The selector word
        // 0x0004 comes first, as in the other 0x37 setters.
        public virtual int SetFastDAQSampleRate(uint rate)
        {
            #region 0x76 0x37
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x37;
            Cmd.WriteUShort( 0x0004 );
            Cmd.WriteUInt( rate );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // The three flags are folded into one bitmap word under subcommand 0x38, and the flags are
        // independent. For example, acquireData and stopAcquisition both true gives 0x01 | 0x04 =
        // 0x05, and all three true gives 0x07.
        public virtual int SetFastDAQControl(bool acquireData, bool forceTrigger, bool stopAcquisition)
        {
            #region 0x76 0x38
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x38;
            // The bitmap starts at zero, so passing all false sends 0x0000 and sets no bit.
            ushort bitmapValue = 0;
            if (acquireData) bitmapValue |= ( 0x01 );
            if (forceTrigger) bitmapValue |= ( 0x02 );
            if (stopAcquisition) bitmapValue |= ( 0x04 );
            Cmd.WriteUShort( bitmapValue );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // The payload is the state-1 time, then the state-0 time, then a zero word.
        // SetFrequencyEdgeRampTime uses the same three-word layout under subcommand 0x40, so
        // swapping the arguments swaps which state each time applies to.
        public virtual int SetPowerEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            #region 0x76 0x3A
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x3A;
            Cmd.WriteUShort( state1Time );
            Cmd.WriteUShort( state0Time );
            Cmd.WriteUShort( 0x0000 );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // Subcommands 0x3E here and 0x3F in the next method each carry a single word and have no
        // selector.
        public virtual int SetFastIgnitionSweepTime(ushort SweepTime)
        {
            #region 0x76 0x3E
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x3E;
            Cmd.WriteUShort( SweepTime );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        public virtual int SetFastIgnitionRampTime(ushort RampTime)
        {
            #region 0x76 0x3F
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x3F;
            Cmd.WriteUShort( RampTime );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // This uses the same layout as SetPowerEdgeRampTime, only under subcommand 0x40: state-1
        // time, state-0 time, then a zero word.
        public virtual int SetFrequencyEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            #region 0x76 0x40
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x40;
            Cmd.WriteUShort( state1Time );
            Cmd.WriteUShort( state0Time );
            Cmd.WriteUShort( 0x0000 );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // This is a single-word payload under subcommand 0x44, with no selector.
        public virtual int SetStatisticsTimeWindow(ushort window)
        {
            #region 0x76 0x44
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x44;
            Cmd.WriteUShort( window );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // Subcommand 0x45 holds two thresholds told apart by the first word. Selector 0x0001 here
        // is the frequency threshold and 0x0002 in the next method is the duty-cycle threshold.
        public virtual int SetPulseFrequencyWarningThreshold(ushort threshold)
        {
            #region 0x76 0x45 0x0001
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x45;
            Cmd.WriteUShort( 0x0001 );
            Cmd.WriteUShort( threshold );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // This shares subcommand 0x45 with SetPulseFrequencyWarningThreshold, and only the
        // selector word 0x0002 differs.
        public virtual int SetPulseDutyCycleWarningThreshold(ushort threshold)
        {
            #region 0x76 0x45 0x0002
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x45;
            Cmd.WriteUShort( 0x0002 );
            Cmd.WriteUShort( threshold );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // Subcommands 0x47 here and 0x48 in SetUserCardLowScale each send one word with no
        // selector.
        public virtual int SetStatisticsPulseFreqDutySampleCount(ushort count)
        {
            #region 0x76 0x47
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x47;
            Cmd.WriteUShort( count );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        public virtual int SetUserCardLowScale(ushort UserCardLowScale)
        {
            #region 0x76 0x48
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x48;
            Cmd.WriteUShort( UserCardLowScale );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // Subcommand 0x49 is shared with SetStatisticsPulseMaskTime. Selector 0x0000 is used only
        // here for the mode, and selectors 0x0001 to 0x0004 carry the mask times.
        public virtual int SetStatisticsPulseMaskMode(ushort mode)
        {
            #region 0x76 0x49 0x0000
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x49;
            Cmd.WriteUShort( 0x0000 );
            Cmd.WriteUShort( mode );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // The selector word is chosen from the state and mode pair, and the time follows it.
        // Traced examples: state 1 with mode 0 gives 0x0001, state 1 with mode 1 gives 0x0003,
        // state 0 with mode 0 gives 0x0002, and state 0 with mode 1 gives 0x0004.
        public virtual int SetStatisticsPulseMaskTime(ushort time, int state, int mode)
        {
            #region 0x76 0x49
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x49;

            // Only state 1 takes the high branch. Any other value, such as 0, 2 or -1, is treated
            // as low.
            if (state == 1 ) //High || mode 0 -> RF
            {
                // Only mode 0 selects the RF code. Any nonzero mode, for example 5, selects the
                // pulsing code, so state 0 with mode 5 sends 0x0004.
                if (mode == 0)
                {
                    Cmd.WriteUShort( 0x0001 ); //RFGenRFOnHighTime
                }
                else //mode 1 -> Pulsing
                {
                    Cmd.WriteUShort( 0x0003 ); //RFGenPulsingOnHighTime
                }
            }
            else //Low
            {
                if( mode == 0)
                {
                    Cmd.WriteUShort( 0x0002 ); //RFGenRFOnLowTime
                }
                else
                {
                    Cmd.WriteUShort( 0x0004 ); //RFGenPulsingOnLowTime
                }
            }

            // The time goes after the selector word in both branches, so the payload is always two
            // words.
            Cmd.WriteUShort( time );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // Subcommand 0x4A with selector 0x0001 carries the sample rate as one word after the
        // selector.
        public virtual int SetStatisticsSampleRate(ushort rate)
        {
            #region 0x76 0x4A 0x0001
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x4A;
            Cmd.WriteUShort( 0x0001 );
            Cmd.WriteUShort( rate );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // Subcommand 0x4B holds two counts told apart by the selector word: 0x0001 here and 0x0002
        // in SetStatisticsPulsingSampleCount.
        public virtual int SetStatisticsSampleCount(ushort count)
        {
            #region 0x76 0x4B 0x0001
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x4B;
            Cmd.WriteUShort( 0x0001 );
            Cmd.WriteUShort( count );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // This shares subcommand 0x4B with SetStatisticsSampleCount, and only the selector word
        // 0x0002 differs.
        public virtual int SetStatisticsPulsingSampleCount(ushort count)
        {
            #region 0x76 0x4B 0x0002
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x4B;
            Cmd.WriteUShort( 0x0002 );
            Cmd.WriteUShort( count );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // Subcommand 0x4C groups five parameters with selectors 0x0001 to 0x0005: start delay, max
        // tuning count, step time, step minimum and step maximum. Each sends the selector word
        // followed by a uint.
        public virtual int SetFastIgnitionStartDelay(uint delay)
        {
            #region 0x76 0x4C 0x0001
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x4C;
            Cmd.WriteUShort( 0x0001 );
            Cmd.WriteUInt( delay );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // Selector 0x0002 under 0x4C. The count is a uint, unlike the word-sized counts under
        // subcommand 0x4B.
        public virtual int SetFastIgnitionMaxTuningCount(uint count)
        {
            #region 0x76 0x4C 0x0002
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x4C;
            Cmd.WriteUShort( 0x0002 );
            Cmd.WriteUInt( count );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // Selector 0x0003 under 0x4C, followed by the time as a uint.
        public virtual int SetFastIgnitionTuningStepTime(uint time)
        {
            #region 0x76 0x4C 0x0003
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x4C;
            Cmd.WriteUShort( 0x0003 );
            Cmd.WriteUInt( time );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // Selector 0x0004 under 0x4C. The minimum and maximum are sent by separate commands, so
        // changing both takes two calls, and no check between them is made here.
        public virtual int SetFastIgnitionStepMinimum(uint minimum)
        {
            #region 0x76 0x4C 0x0004
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x4C;
            Cmd.WriteUShort( 0x0004 );
            Cmd.WriteUInt( minimum );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // Selector 0x0005 under 0x4C, the counterpart of SetFastIgnitionStepMinimum.
        public virtual int SetFastIgnitionStepMaximum(uint maximum)
        {
            #region 0x76 0x4C 0x0005
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x4C;
            Cmd.WriteUShort( 0x0005 );
            Cmd.WriteUInt( maximum );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // All three delays go in one command, in the fixed order minimum, maximum, inflection. The
        // values are sent as given, with no comparison between them here.
        public virtual int SetPulsingMeasurementDelays(ushort minimum, ushort maximum, ushort inflection)
        {
            #region 0x76 0x4D
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x4D;
            Cmd.WriteUShort( minimum );
            Cmd.WriteUShort( maximum );
            Cmd.WriteUShort( inflection );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // The first word is chosen from state: 1 gives 0x0001 and 0 gives 0x0002. The direction
        // word follows it.
        public virtual int SetFrequencyStepDirection(int state, ushort dir)
        {
            #region 0x076 0x4E
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x4E;
            if (state == 1) //High
            {
                Cmd.WriteUShort( 0x0001 ); //RFGenFrequencyStepInSpeedHigh
            }
            else if (state == 0) //Low
            {
                Cmd.WriteUShort( 0x0002 ); //RFGenFrequencyStepInSpeedLow
            }
            else
            {
                // Any state other than 0 or 1, for example 2 or -1, lands here and writes 0x0000.
                // The dir word is still sent after it.
                Cmd.WriteUShort( 0x0000 ); //RFGenFrequencyStepErr Not used;
            }

            Cmd.WriteUShort( dir );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // Subcommand 0x51 is a single-word payload with no selector.
        public virtual int SetGammaAverageMaskMode(ushort mode)
        {
            #region 0x76 0x51
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x51;
            Cmd.WriteUShort( mode );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // Selector 0x0001 under 0x53 is followed by the lower and then the upper bound, both as
        // uint. No ordering between the two is checked here.
        public virtual int SetSweepSkipFrequencyRange(uint minimum, uint maximum)
        {
            #region 0x76 0x53 0x0001
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x53;
            Cmd.WriteUShort( 0x0001 );
            Cmd.WriteUInt( minimum );
            Cmd.WriteUInt( maximum );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // Subcommand 0x56 is a single-word payload.
        public virtual int SetStatisticsAcquisitionMode( ushort mode )
        {
            #region 0x76 0x56
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x56;
            Cmd.WriteUShort( mode );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // The register word comes first and the count follows as a uint. Both are passed through
        // without changes.
        public virtual int SetUserCardNumberExternalFeedbackInputs(ushort externalReg, uint num)
        {
            #region 0x76 0x58
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x58;
            Cmd.WriteUShort(externalReg);
            Cmd.WriteUInt(num);
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // Subcommand 0x59 is shared by eight setters. Each writes a parameter byte (0x00 to 0x04,
        // or 0x0A to 0x0C), then a range byte taken from state, then a four-byte value. The first
        // byte 0x00 here selects the mode.
        public virtual int SetModelBasedTuningMode(int state, uint mode)
        {
            #region 0x76 0x59
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x59;
            Cmd.WriteByte( 0x00 ); //mode
            // Only state 0 writes 0x02. Every other state, including 1, writes 0x00, and the same
            // rule is repeated in each 0x59 setter.
            if (state == 0) //Low
            {
                Cmd.WriteByte( 0x02 ); //LOWSetpointRange
            }
            else
            {
                Cmd.WriteByte( 0x00 ); //Err not used
            }
            // The mode value is written as a uint after the two bytes.
            Cmd.WriteUInt( mode ); //mode
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // Parameter byte 0x01 under 0x59, with the same state rule for the second byte and an
        // unsigned angle.
        public virtual int SetModelBasedReferenceAngle(int state, uint angle)
        {
            #region 0x76 0x59
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x59;
            Cmd.WriteByte( 0x01 ); //reference angle
            if (state == 0) //Low
            {
                Cmd.WriteByte( 0x02 ); //LOWSetpointRange
            }
            else
            {
                Cmd.WriteByte( 0x00 ); //Err not used
            }
            Cmd.WriteUInt( angle );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // Parameter byte 0x02 under 0x59. The coefficient is written unsigned.
        public virtual int SetModelBasedLoopCoefficient(int state, uint coefficient)
        {
            #region 0x76 0x59
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x59;
            Cmd.WriteByte( 0x02 ); //Loop Coefficient
            if (state == 0) //Low
            {
                Cmd.WriteByte( 0x02 ); //LOWSetpointRange
            }
            else
            {
                Cmd.WriteByte( 0x00 ); //Err not used
            }
            Cmd.WriteUInt( coefficient );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // Parameter byte 0x03 under 0x59. Unlike the reference angle, this angle is an int written
        // with WriteInt, so negative values can be sent.
        public virtual int SetModelBasedDetuneAngle(int state, int angle)
        {
            #region 0x76 0x59
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x59;
            Cmd.WriteByte( 0x03 ); //detuning angle
            if (state == 0) //Low
            {
                Cmd.WriteByte( 0x02 ); //LOWSetpointRange
            }
            else
            {
                Cmd.WriteByte( 0x00 ); //Err not used
            }
            Cmd.WriteInt( angle );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // Parameter byte 0x04 under 0x59, with an unsigned threshold.
        public virtual int SetModelBasedInitialGammaThreshold(int state, uint threshold)
        {
            #region 0x76 0x59
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x59;
            Cmd.WriteByte( 0x04 ); //gamma threshold
            if (state == 0) //Low
            {
                Cmd.WriteByte( 0x02 ); //LOWSetpointRange
            }
            else
            {
                Cmd.WriteByte( 0x00 ); //Err not used
            }
            Cmd.WriteUInt( threshold );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // Parameter byte 0x0A under 0x59, with an unsigned value.
        public virtual int SetGammaReferencePoint(int state, uint point)
        {
            #region 0x76 0x59
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x59;
            Cmd.WriteByte( 0x0A ); //reference point
            if (state == 0) //Low
            {
                Cmd.WriteByte( 0x02 ); //LOWSetpointRange
            }
            else
            {
                Cmd.WriteByte( 0x00 ); //Err not used
            }
            Cmd.WriteUInt( point );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // Parameter byte 0x0B under 0x59. The real part is signed and written with WriteInt.
        public virtual int SetGammaReferenceReal(int state, int reference)
        {
            #region 0x76 0x59
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x59;
            Cmd.WriteByte( 0x0B ); //gamma real
            if (state == 0) //Low
            {
                Cmd.WriteByte( 0x02 ); //LOWSetpointRange
            }
            else
            {
                Cmd.WriteByte( 0x00 ); //Err not used
            }
            Cmd.WriteInt( reference );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // Parameter byte 0x0C under 0x59. This is the signed imaginary counterpart of
        // SetGammaReferenceReal, so setting a full reference takes two calls.
        public virtual int SetGammaReferenceImaginary(int state, int reference)
        {
            #region 0x76 0x59
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x59;
            Cmd.WriteByte( 0x0C ); //gamma imaginary
            if (state == 0) //Low
            {
                Cmd.WriteByte( 0x02 ); //LOWSetpointRange
            }
            else
            {
                Cmd.WriteByte( 0x00 ); //Err not used
            }
            Cmd.WriteInt( reference );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // State is reduced to a signed short: 0 stays 0 and any other value becomes 1. So state 1
        // and state 7 send the same payload, followed by the time word.
        public virtual int SetFixedFrequencyRampTime(int state, ushort time)
        {
            #region 0x76 0x5D
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x5D;
            if (state == 0) //CW mode
            {
                Cmd.WriteShort( 0 );
            }
            else
            {
                Cmd.WriteShort( 1 );
            }
            Cmd.WriteUShort( time );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // This uses the same state-to-short rule as SetFixedFrequencyRampTime, under subcommand
        // 0x5E, followed by the mask time.
        public virtual int SetFrequencyTuningMaskTime(int state, ushort maskTime)
        {
            #region 0x76 0x5E
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x5E;
            if (state == 0) //CW mode
            {
                Cmd.WriteShort( 0 );
            }
            else
            {
                Cmd.WriteShort( 1 );
            }
            Cmd.WriteUShort( maskTime );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // The state short is built as in the previous two setters. Then come the step direction
        // and detection threshold as words, and the step size and start frequency as uint. The
        // order of these writes sets the field order of the payload.
        public virtual int SetConfigurableIgnitionParameters(int state, ushort stepDirection, ushort detectionThreshold, uint stepSize, uint startFrequency)
        {
            #region 0x76 0x6F
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x6F;
            if (state == 0) //CW mode
            {
                Cmd.WriteShort( 0 );
            }
            else
            {
                Cmd.WriteShort( 1 );
            }
            Cmd.WriteUShort( stepDirection );
            Cmd.WriteUShort( detectionThreshold );
            Cmd.WriteUInt( stepSize );
            Cmd.WriteUInt( startFrequency );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // Subcommand 0x70 is a single-word payload.
        public virtual int SetTuningDelayMode(ushort mode)
        {
            #region 0x76 0x70
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x70;
            Cmd.WriteUShort( mode );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // Selector 0x0001 under 0x75 is followed by the time word.
        public virtual int  SetSetpointChangeMaskTime(ushort time)
        {
            #region 0x76 0x75
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x75;
            Cmd.WriteUShort( 0x0001 );
            Cmd.WriteUShort( time );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // This uses subcommand 0x7E of command 0x76. It is distinct from ResetStatistics, which
        // uses 0x7E as the command itself.
        public virtual int SetPulsingRampTime(ushort time)
        {
            #region 0x76 0x7E
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x7E;
            Cmd.WriteUShort( time );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // Frequency (uint) and duty (word) go in one command, so both change together instead of
        // through two separate sends.
        public virtual int SetPulseFrequencyDutyCycleCombo(uint frequency, ushort duty)
        {
            #region 0x76 0x7F
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x7F;
            Cmd.WriteUInt( frequency );
            Cmd.WriteUShort( duty );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // Subcommand 0x012E groups three parameters with selectors 0x0001 to 0x0003.
        // Convert.ToUInt16 turns true into 1 and false into 0.
        public virtual int  SetSyncTechAutoDataEnabled(bool enabled)
        {
            #region 0x76 0x12E
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x012E;
            Cmd.WriteUShort( 0x0001 );
            Cmd.WriteUShort( Convert.ToUInt16( enabled ) );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // Selector 0x0002 under 0x012E, followed by the address word.
        public virtual int SetSyncTechAutoDataAddress(ushort address)
        {
            #region 0x76 0x12E
            AEBusCmdData Cmd = new AEBusCmdData( 0x76 );
            Cmd.SubCommand = 0x012E;
            Cmd.WriteUShort( 0x0002 );
            Cmd.WriteUShort( address );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // Selector 0x0003 under 0x012E. The bool is converted to 1 or 0 as in
        // SetSyncTechAutoDataEnabled.
        public virtual int SetSyncTechCableTermination(bool on)
        {
            #region 0x76 0x12E
            AEBusCmdData Cmd = new AEBusCmdData(0x76);
            Cmd.SubCommand = 0x012E;
            Cmd.WriteUShort(0x0003);
            Cmd.WriteUShort(Convert.ToUInt16(on));
            return Comm.Execute(Cmd, true);
            #endregion
        }
        // Command 0x77 is sent with no subcommand and no payload.
        public virtual int ClearFaults()
        {
            #region 0x77
            AEBusCmdData Cmd = new AEBusCmdData( 0x77 );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // Command 0x7E carries only the index word, with no subcommand.
        public virtual int ResetStatistics(ushort index)
        {
            #region 0x7E
            AEBusCmdData Cmd = new AEBusCmdData( 0x7E );
            Cmd.WriteUShort( index );
            return Comm.Execute( Cmd, true );
            #endregion
        }
        // The 0x82 getters send one selector byte with WriteByte rather than setting SubCommand,
        // and they read the reply from Cmd. Selector 0x03 is used here.
        public virtual int GetColdFireBootloaderFirmwareNumber( ref string firmwareNum )
        {
            #region 0x82 0x03 
            AEBusCmdData Cmd = new AEBusCmdData(0x82);
            Cmd.WriteByte(0x03);
            int result = Comm.Execute(Cmd, true);
            // A nonzero status is returned at once and the ref string is not assigned, so the
            // caller keeps whatever value it passed in.
            if (result != 0) return (result);
            // Exactly ReceivedDataLength bytes from offset 0 are decoded with Encoding.Default,
            // which depends on the runtime and system. Trim strips only white space at both ends.
            // An empty reply yields an empty string.
            firmwareNum = System.Text.Encoding.Default.GetString(Cmd.ReceivedData, 0, Cmd.ReceivedDataLength).Trim();
            return (result);
            #endregion
        }
        // Selector 0x04, with the same send, check, decode and Trim steps as
        // GetColdFireBootloaderFirmwareNumber.
        public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
        {
            #region 0x82 0x04 
            AEBusCmdData Cmd = new AEBusCmdData( 0x82 );
            Cmd.WriteByte( 0x04 );
            int result = Comm.Execute( Cmd, true );
            if (result != 0) return (result);
            firmwareNum = System.Text.Encoding.Default.GetString( Cmd.ReceivedData, 0, Cmd.ReceivedDataLength ).Trim();
            return (result);
            #endregion
        }
        // Selector 0x05, with the same status check and decoding as the other 0x82 getters.
        public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
        {
            #region 0x82 0x05 
            AEBusCmdData Cmd = new AEBusCmdData( 0x82 );
            Cmd.WriteByte( 0x05 );
            int result = Comm.Execute( Cmd, true );
            if (result != 0) return (result);
            firmwareNum = System.Text.Encoding.Default.GetString( Cmd.ReceivedData, 0, Cmd.ReceivedDataLength ).Trim();
            return (result);
            #endregion
        }
        // Selector 0x06. On failure firmwareNum is left untouched.
        public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
        {
            #region 0x82 0x06 
            AEBusCmdData Cmd = new AEBusCmdData( 0x82 );
            Cmd.WriteByte( 0x06 );
            int result = Comm.Execute( Cmd, true );
            if (result != 0) return (result);
            firmwareNum = System.Text.Encoding.Default.GetString( Cmd.ReceivedData, 0, Cmd.ReceivedDataLength ).Trim();
            return (result);
            #endregion
        }
        // Selector 0x07. This is the same getter pattern, with the result written into partNum.
        public virtual int GetDCControlMainFPGAPartNumber(ref string partNum)
        {
            #region 0x82 0x07 
            AEBusCmdData Cmd = new AEBusCmdData( 0x82 );
            Cmd.WriteByte( 0x07 );
            int result = Comm.Execute( Cmd, true );
            if (result != 0) return (result);
            partNum = System.Text.Encoding.Default.GetString( Cmd.ReceivedData, 0, Cmd.ReceivedDataLength ).Trim();
            return (result);
            #endregion
        }
        // Selector 0x08, decoded and trimmed like the other part-number getters.
        public virtual int GetDCControlBoostFPGAPartNumber(ref string partNum)
        {
            #region 0x82 0x08 
            AEBusCmdData Cmd = new AEBusCmdData( 0x82 );
            Cmd.WriteByte( 0x08 );
            int result = Comm.Execute( Cmd, true );
            if (result != 0) return (result);
            partNum = System.Text.Encoding.Default.GetString( Cmd.ReceivedData, 0, Cmd.ReceivedDataLength ).Trim();
            return (result);
            #endregion
        }
        // Selector 0x09. A nonzero status skips decoding.
        public virtual int GetDCControlBuckFPGAPartNumber(ref string partNum)
        {
            #region 0x82 0x09 
            AEBusCmdData Cmd = new AEBusCmdData( 0x82 );
            Cmd.WriteByte( 0x09 );
            int result = Comm.Execute( Cmd, true );
            if (result != 0) return (result);
            partNum = System.Text.Encoding.Default.GetString( Cmd.ReceivedData, 0, Cmd.ReceivedDataLength ).Trim();
            return (result);
            #endregion
        }
        // Selector 0x0D. The 0x82 selectors used here are 0x03 to 0x09 and 0x0D to 0x10.
        public virtual int GetFrontPanelApplicationPartNumber(ref string partNum)
        {
            #region 0x82 0x0D 
            AEBusCmdData Cmd = new AEBusCmdData( 0x82 );
            Cmd.WriteByte( 0x0D );
            int result = Comm.Execute( Cmd, true );
            if (result != 0) return (result);
            partNum = System.Text.Encoding.Default.GetString( Cmd.ReceivedData, 0, Cmd.ReceivedDataLength ).Trim();
            return (result);
            #endregion
        }
        // Selector 0x0E, with the same decode-and-trim steps.
        public virtual int GetFrontPanelBootloaderPartNumber(ref string partNum)
        {
            #region 0x82 0x0E 
            AEBusCmdData Cmd = new AEBusCmdData( 0x82 );
            Cmd.WriteByte( 0x0E );
            int result = Comm.Execute( Cmd, true );
            if (result != 0) return (result);
            partNum = System.Text.Encoding.Default.GetString( Cmd.ReceivedData, 0, Cmd.ReceivedDataLength ).Trim();
            return (result);
            #endregion
        }
        // Selector 0x0F. The reply bytes are decoded into partNum only when the status is 0.
        public virtual int GetConfigFile1PartNumber(ref string partNum)
        {
            #region 0x82 0x0F 
            AEBusCmdData Cmd = new AEBusCmdData( 0x82 );
            Cmd.WriteByte( 0x0F );
            int result = Comm.Execute( Cmd, true );
            if (result != 0) return (result);
            partNum = System.Text.Encoding.Default.GetString( Cmd.ReceivedData, 0, Cmd.ReceivedDataLength ).Trim();
            return (result);
            #endregion
        }
        // Selector 0x10, the last of the 0x82 getters, using the same status check and decoding.
        public virtual int GetConfigFile2PartNumber(ref string partNum)
        {
            #region 0x82 0x10 
            AEBusCmdData Cmd = new AEBusCmdData( 0x82 );
            Cmd.WriteByte( 0x10 );
            int result = Comm.Execute( Cmd, true );
            if (result != 0) return (result);
            partNum = System.Text.Encoding.Default.GetString( Cmd.ReceivedData, 0, Cmd.ReceivedDataLength ).Trim();
            return (result);
            #endregion
        }
    }
}
