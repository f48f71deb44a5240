using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using AECommLibrary;
using VFP.Forms.Configuration;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.Technical;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.AutoRun;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.TuningLog;
using VFP.Forms.EasyButton;
using VFP.Forms.SmithChart;

namespace VFP.Devices
{
    /// <summary>Device declaration for 7434771 A00.</summary>
    internal partial class Device_7434771_A00 : AEDevice,
    // Required global interfaces
    VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
    VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
    VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.ISetpoint,
    VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias,
    VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo,
    VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing,
    VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork,
    VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
    VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits,
    VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
    VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.RTC.IRealTimeClock,
    VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe,
    VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
    VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.IMD.IIMDControl,
    VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
    VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
    VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput,
    VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
    VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
    VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
    VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
    VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
    VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
    VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
    VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
    VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
    VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode,
    VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep,
    VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
    VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
    VFP.Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencySkip,
    VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
    VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale,
    VFP.Forms.Configuration.UserCard.IUserCardConfiguration, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
    VFP.Forms.Configuration.General.ISetpointChangeMaskTime, VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
    VFP.Forms.Configuration.ConfigFile.IDeviceConfig, VFP.Forms.Configuration.SyncTech.ISyncTech, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Logging.ILogging, IMonitor,
    VFP.Forms.Statistics.IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
    IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.ControlLoop.ILoopOperation,
    VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
    VFP.Forms.Technical.SPIBusADCData.IMainBoostADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC, VFP.Forms.Technical.SPIBusADCData.IRFControlADC,
    VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
    VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IOutputLatchData,
    VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
    VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
    VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IBoostThermistor, VFP.Forms.Technical.Thermistor.IBuckThermistor,
    VFP.Forms.Technical.Thermistor.IRFControlThermistor, VFP.Forms.Technical.DMA.IRegisterEditor, VFP.Forms.Technical.DMA.IDCSectionFPGA,
    VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
    VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
    VFP.Forms.Technical.Fan.IFanAirFlow, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase,
    VFP.Forms.Technical.DCSection.IDCVoltageCurrent, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
    VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.DCFaultLog.IDCFaultLog, VFP.Forms.EEPROM.IEEPROMDigitalSignature,
    VFP.Forms.EEPROM.IEEPROM, VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog, ISweepLog,
    IResetStatistics, IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent,
    VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.ConfigFileEditor.IConfigFile, VFP.Forms.EasyButton.IEasyButtonConfigFile,
    VFP.Forms.EasyButton.IEasyButton, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun
    {
        #region Public Methods
        /// <summary>Gets the step down gain.</summary>
        /// <param name="gain">The gain.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetStepDownGain(ref ushort gain)
        {
            // Declare and initialize the command data object
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);     // add Command 248 to the command data object
            // Every read in this class uses command 248 and is told apart only by the subcommand
            // and any selector data written after it.
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_FREQ_STEP_K_DOWN;                       // add Subcommand 4 to the command data object

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                // On failure the output keeps the value the caller passed in; it is set only after
                // a successful reply.
                return retVal;
            }

            // Get command responses
            gain = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>Gets the gamma threshold high.</summary>
        /// <param name="threshold">The threshold.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetGammaThresholdHigh(ref ushort threshold)
        {
            // Declare and initialize the command data object
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);         // add Command 248 to the command data object
            // Without a state word the device returns the threshold for its default state; the
            // overload below selects a state explicitly.
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_FREQ_GAMMA_HIGH_THRESH;                       // add Subcommand 6 to the command data object

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            threshold = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>Gets the gamma threshold high.</summary>
        /// <param name="state">0 = Both, 1 = State 1, 2 = State 0.</param>
        /// <param name="threshold">The threshold.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetGammaThresholdHigh(int state, ref ushort threshold)
        {
            // Declare and initialize the command data object
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);         // add Command 248 to the command data object
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_FREQ_GAMMA_HIGH_THRESH;                       // add Subcommand 6 to the command data object

            // State 0 sends 2, state 1 sends 1, and any other value, including 2 and negatives,
            // sends 3. The device reads this word as its state selector, so the values sent differ
            // from the state numbers in the parameter documentation.
            if (state == 0)
            {
                // Write the LSB and MSB command data portion to set the state to both
                commandData.WriteUShort(2);
            }
            else if (state == 1)
            {
                // Write the LSB and MSB command data portion to set the state to one
                commandData.WriteUShort(1);
            }
            else
            {
                // Write the LSB and MSB command data portion to set the state to zero
                commandData.WriteUShort(3);
            }

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            threshold = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>Gets the gamma threshold low.</summary>
        /// <param name="threshold">The threshold.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetGammaThresholdLow(ref ushort threshold)
        {
            // Declare and initialize the command data object
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);         // add Command 248 to the command data object
            // Without a state word the device returns the low threshold for its default state; the
            // overload below selects a state explicitly.
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_FREQ_GAMMA_LOW_THRESH;                       // add Subcommand 7 to the command data object

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            threshold = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>Gets the gamma threshold low.</summary>
        /// <param name="state">0 = Both, 1 = State 1, 2 = State 0.</param>
        /// <param name="threshold">The threshold.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetGammaThresholdLow(int state, ref ushort threshold)
        {
            // Declare and initialize the command data object
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);         // add Command 248 to the command data object
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_FREQ_GAMMA_LOW_THRESH;                       // add Subcommand 7 to the command data object

            // State 0 sends 2, state 1 sends 1, and any other value sends 3. This is the same
            // mapping as the high-threshold overload, so keep the two in step if the selector
            // coding changes.
            if (state == 0)
            {
                // Write the LSB and MSB command data portion to set the state to both
                commandData.WriteUShort(2);
            }
            else if (state == 1)
            {
                // Write the LSB and MSB command data portion to set the state to one
                commandData.WriteUShort(1);
            }
            else
            {
                // Write the LSB and MSB command data portion to set the state to zero
                commandData.WriteUShort(3);
            }

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            threshold = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>Gets the maximum tuning count.</summary>
        /// <param name="count">The count.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetMaxTuningCount(ref ushort count)
        {
            // Declare and initialize the command data object          
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);         // add Command 248 to the command data object
            // No extra data is sent, which makes the device return the non-pulsing count. The
            // pulsing variant adds a selector word.
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_FREQ_MAX_TUNE_COUNT;                         // Subcommand 8, SubCommand 248, Get Runtime Configuration

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            count = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>Gets the maximum tuning count pulsing.</summary>
        /// <param name="count">The count.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetMaxTuningCountPulsing(ref ushort count)
        {
            // Declare and initialize the command data object          
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);         // add Command 248 to the command data object
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_FREQ_MAX_TUNE_COUNT;                         // Subcommand 8, SubCommand 248, Get Runtime Configuration
            // The extra word 1 makes the same subcommand return the pulsing tuning count; without
            // it the device returns the non-pulsing count read by GetMaxTuningCount.
            commandData.WriteShort(1);                                                                               // extra data to make it pulsing

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            count = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>Gets the ignition mode.</summary>
        /// <param name="mode">The mode.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetIgnitionMode(ref ushort mode)
        {
            // Declare and initialize the command data object
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);         // Command 248, SubCommand 248, Get Runtime 
            // The mode is returned as a raw 16-bit code and not mapped to any named value here.
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_FREQ_IGNITION_MODE;                          // Subcommand 15, SubCommand 248, Get Runtime Configuration

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            mode = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>Gets the CEX lock mode.</summary>
        /// <param name="LockMode">The lock mode.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetCexLockMode(ref ushort LockMode)
        {
            // Declare and initialize the command data object
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);           // Command 248, SubCommand 248, Get Runtime 
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_FREQ_CEX_LOCK_MODE;                            // Subcommand 16, SubCommand 248, Get Runtime Configuration

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            LockMode = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>Gets the scan step size.</summary>
        /// <param name="stepSize">Size of the step.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetScanStepSize(ref uint stepSize)
        {
            // Declare and initialize the command data object
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);           // Command 248, SubCommand 248, Get Runtime 
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_FREQ_CEX_STEP_SIZE;                            // Subcommand 17, SubCommand 248, Get Runtime Configuration

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            stepSize = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>Gets the CEX output mode.</summary>
        /// <param name="OutputMode">The output mode.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetCexOutputMode(ref ushort OutputMode)
        {
            // Declare and initialize the command data object 
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);           // add Command 248 to the command data object
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_FREQ_CEX_MODE;                                 // Subcommand 20, SubCommand 248, Get Runtime Configuration

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            OutputMode = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>Gets the tuning step time.</summary>
        /// <param name="time">The time.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetTuningStepTime(ref ushort time)
        {
            // Declare and initialize the command data object   
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);           // add Command 248 to the command data object
            // Without a state word the device returns the step time for its default state; the
            // overload below selects a state explicitly.
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_FREQ_TRIM_TIME;                                // Subcommand 22, SubCommand 248, Get Runtime Configuration

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return with the return value
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            time = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>Gets the tuning step time.</summary>
        /// <param name="state">0 = Both, 1 = State 1, 2 = State 0.</param>
        /// <param name="time">The time.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetTuningStepTime(int state, ref ushort time)
        {
            // Declare and initialize the command data object   
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);           // add Command 248 to the command data object
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_FREQ_TRIM_TIME;                                // Subcommand 22, SubCommand 248, Get Runtime Configuration

            // State 0 sends 2, state 1 sends 1, and any other value sends 3. This matches the
            // gamma threshold overloads, which share the same state selector coding.
            if (state == 0)
            {
                // Write the LSB and MSB command data portion to set the state to both
                commandData.WriteUShort(2);
            }
            else if (state == 1)
            {
                // Write the LSB and MSB command data portion to set the state to one
                commandData.WriteUShort(1);
            }
            else
            {
                // Write the LSB and MSB command data portion to set the state to zero
                commandData.WriteUShort(3);
            }

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return with the return value
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            time = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>Gets the tuning gain delay.</summary>
        /// <param name="delay">The delay.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetTuningGainDelay(ref ushort delay)
        {
            // Declare and initialize the command data object          
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);           // add Command 248 to the command data object
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_FREQ_TRIM_DELAY;                               // Subcommand 23, SubCommand 248, Get Runtime Configuration

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            delay = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>Gets the IMD filter frequency.</summary>
        /// <param name="IMDFilterFrequency">The IMD filter frequency.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetIMDFilterFrequency(ref ushort IMDFilterFrequency)
        {
            // Declare and initialize the command data object          
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);               // add Command 248 to the command data object
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_FREQ_IMD_FILTER_FREQ;                              // Subcommand 43, SubCommand 248, Get Runtime Configuration

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            IMDFilterFrequency = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>Gets the CEX output phase offset.</summary>
        /// <param name="OutputPhaseOffset">The output phase offset.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetCEXOutputPhaseOffset(ref ushort OutputPhaseOffset)
        {
            // Declare and initialize the command data object
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);                  
            // Same runtime command as the other reads, with the phase offset subcommand and no
            // extra data.
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_FREQ_CEX_PHASE_OFFSET;

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            OutputPhaseOffset = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>Gets the user power correction coefficient.</summary>
        /// <param name="coeff">The coefficient.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetUserPowerCorrectionCoefficient(ref short coeff)
        {
            // Declare and initialize the command data object         
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);                   // add Command 248 to the command data object
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_CDCR_COEFFICIENT;                                       // Subcommand 45, SubCommand 248, Get Runtime Configuration
            
            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            coeff = BitConverter.ToInt16(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>Gets the user limit memory mode.</summary>
        /// <param name="mode">The mode.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetUserLimitMemoryMode(ref ushort mode)
        {
            // Declare and initialize the command data object         
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);                   // add Command 248 to the command data object
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_POWER_LIMIT_MEMORY_MODE;                    // Subcommand 49, SubCommand 248, Get Runtime Configuration

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return with the return value
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            mode = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>Gets the fixed frequency memory mode.</summary>
        /// <param name="mode">The mode.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetFixedFrequencyMemoryMode(ref ushort mode)
        {
            // Declare and initialize the command data object          
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);                  // add Command 248 to the command data object
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_FREQ_FIXED_MEMORY_MODE;                    // Subcommand 51, SubCommand 248, Get Runtime Configuration

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            mode = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return retVal;
        }


        /// <summary>Gets the variable to fixed tuning mode.</summary>
        /// <param name="mode">The mode.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetVariableToFixedTuningMode(ref ushort mode)
        {
            // Declare and initialize the command data object          
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);         // add Command 248 to the command data object
            // With no extra data this subcommand returns the variable-to-fixed direction;
            // GetFixedToVariableTuningMode sends a selector word for the other direction.
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_FREQ_FIXED_TUNE_MODE;          // Subcommand 52, SubCommand 248, Get Runtime Configuration

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            mode = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>Gets the fixed to variable tuning mode.</summary>
        /// <param name="mode">The mode.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetFixedToVariableTuningMode(ref ushort mode)
        {
            // Declare and initialize the command data object          
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);         // add Command 248 to the command data object
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_FREQ_FIXED_TUNE_MODE;          // Subcommand 52, SubCommand 248, Get Runtime Configuration
            // Subcommand 52 without extra data returns the variable-to-fixed mode. The extra word
            // 1 selects the fixed-to-variable direction instead, so the two methods differ only by
            // this word.
            commandData.WriteUShort(1);

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            mode = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return retVal;
        }


        /// <summary>Gets the user readback filter configuration.</summary>
        /// <param name="UserReadbackDAC">The user readback DAC.</param>
        /// <param name="UserFilterTimeConstant">The user filter time constant.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out uint UserFilterTimeConstant)
        {
            // Initialize results to default values
            UserReadbackDAC = 0;
            // Both outputs are zeroed first so that they are defined when the method returns early
            // on a failed command.
            UserFilterTimeConstant = 0;

            // Create the Runtime Configuration command object
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_USER_READBACK_CONFIG;

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            UserReadbackDAC = commandData.ReceivedData[0];
            // The DAC selector is a single byte at offset 0, so the 32-bit time constant starts at
            // the odd offset 1 and not 2. The reply must be at least 5 bytes.
            UserFilterTimeConstant = BitConverter.ToUInt32(commandData.ReceivedData, 1);

            return retVal;
        }

        /// <summary>Gets the dual pulsing controls.</summary>
        /// <param name="pulsingEnabled">The pulsing enabled.</param>
        /// <param name="pulsingDutyCycle">The pulsing duty cycle.</param>
        /// <param name="pulsingFrequency">The pulsing frequency.</param>
        /// <param name="stateOneSyncDelay">The state one synchronize delay.</param>
        /// <param name="stateOneSetpoint">The state one setpoint.</param>
        /// <param name="stateOneRegulationMode">The state one regulation mode.</param>
        /// <param name="stateOneAutoFreqTuning">The state one automatic frequency tuning.</param>
        /// <param name="stateOneFixedFreq">The state one fixed frequency.</param>
        /// <param name="stateOneTuningStartFreq">The state one tuning start frequency.</param>
        /// <param name="stateZeroSyncDelay">The state zero synchronize delay.</param>
        /// <param name="stateZeroSetpoint">The state zero setpoint.</param>
        /// <param name="stateZeroRegulationMode">The state zero regulation mode.</param>
        /// <param name="stateZeroAutoFreqTuning">The state zero automatic frequency tuning.</param>
        /// <param name="stateZeroFixedFreq">The state zero fixed frequency.</param>
        /// <param name="stateZeroTuningStartFreq">The state zero tuning start frequency.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetDualPulsingControls(ref ushort pulsingEnabled,
                                                  ref ushort pulsingDutyCycle,
                                                  ref uint   pulsingFrequency,
                                                  ref uint   stateOneSyncDelay,
                                                  ref uint   stateOneSetpoint,
                                                  ref ushort stateOneRegulationMode,
                                                  ref ushort stateOneAutoFreqTuning,
                                                  ref uint   stateOneFixedFreq,
                                                  ref uint   stateOneTuningStartFreq,
                                                  ref uint   stateZeroSyncDelay,
                                                  ref uint   stateZeroSetpoint,
                                                  ref ushort stateZeroRegulationMode,
                                                  ref ushort stateZeroAutoFreqTuning,
                                                  ref uint   stateZeroFixedFreq,
                                                  ref uint   stateZeroTuningStartFreq)
        {
            // Declare and initialize the command data object          
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);          // add Command 248 to the command data object
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_DP_UI;                                                  // Subcommand 54, SubCommand 248, Get Runtime Configuration
            // Word 1 selects which dual pulsing data set the device returns; the layout parsed
            // below depends on that selection.
            commandData.WriteUShort(1);

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            pulsingEnabled = BitConverter.ToUInt16(commandData.ReceivedData, 0);
            // The reply is a fixed layout read at byte offsets: enable word at 0, duty cycle at 2,
            // pulse frequency at 4, then a 20-byte block for state one starting at 8 and a 20-byte
            // block for state zero starting at 32. The last field ends at byte 55, so the reply
            // must hold at least 56 bytes.
            pulsingDutyCycle = BitConverter.ToUInt16(commandData.ReceivedData, 2);
            pulsingFrequency = BitConverter.ToUInt32(commandData.ReceivedData, 4);
            stateOneSyncDelay = BitConverter.ToUInt32(commandData.ReceivedData, 8);
            stateOneSetpoint = BitConverter.ToUInt32(commandData.ReceivedData, 12);
            // Within the state one block, the regulation mode word sits at 16 and the tuning flag
            // at 22. Bytes 18 to 21 are not read, so the tuning flag starts six bytes after the
            // mode rather than two.
            stateOneRegulationMode = BitConverter.ToUInt16(commandData.ReceivedData, 16);
            stateOneAutoFreqTuning = BitConverter.ToUInt16(commandData.ReceivedData, 22);
            stateOneFixedFreq = BitConverter.ToUInt32(commandData.ReceivedData, 24);
            stateOneTuningStartFreq = BitConverter.ToUInt32(commandData.ReceivedData, 28);
            stateZeroSyncDelay = BitConverter.ToUInt32(commandData.ReceivedData, 32);
            stateZeroSetpoint = BitConverter.ToUInt32(commandData.ReceivedData, 36);
            // The state zero block repeats the state one layout shifted by 24 bytes: 40 pairs with
            // 16, 46 with 22, 48 with 24 and 52 with 28. Bytes 42 to 45 are not read.
            stateZeroRegulationMode = BitConverter.ToUInt16(commandData.ReceivedData, 40);
            stateZeroAutoFreqTuning = BitConverter.ToUInt16(commandData.ReceivedData, 46);
            stateZeroFixedFreq = BitConverter.ToUInt32(commandData.ReceivedData, 48);
            stateZeroTuningStartFreq = BitConverter.ToUInt32(commandData.ReceivedData, 52);

            return retVal;
        }

        /// <summary>Gets the fast daq memory type.</summary>
        /// <param name="type">The type.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetFastDAQMemoryType(ref ushort type)
        {
            // Declare and initialize the command data object          
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);       // add Command 248 to the command data object
            // Selector 1 of subcommand 55 returns the memory type.
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_FDAQ_PARAMS;                           // Subcommand 55,SubCommand 248,Get Runtime Configuration
            // Subcommand 55 carries one selector word per fast data capture parameter: 1 memory
            // type, 2 trigger source, 3 trigger position, 4 sample rate. Each call reads one
            // parameter.
            commandData.WriteUShort(1);

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            type = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>Gets the fast daq trigger source.</summary>
        /// <param name="source">The source.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetFastDAQTriggerSource(ref ushort source)
        {
            // Declare and initialize the command data object          
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);           // add Command 248 to the command data object
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_FDAQ_PARAMS;                           // Subcommand 55,SubCommand 248,Get Runtime Configuration
            // Selector 2 of subcommand 55 returns the trigger source.
            commandData.WriteUShort(2);

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            source = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>Gets the fast daq trigger position.</summary>
        /// <param name="position">The position.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetFastDAQTriggerPosition(ref ushort position)
        {
            // Declare and initialize the command data object          
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);           // add Command 248 to the command data object
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_FDAQ_PARAMS;                           // Subcommand 55,SubCommand 248,Get Runtime Configuration
            // Selector 3 of subcommand 55 returns the trigger position.
            commandData.WriteUShort(3);

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            position = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>Gets the fast daq sample rate.</summary>
        /// <param name="rate">The rate.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetFastDAQSampleRate(ref uint rate)
        {
            // Declare and initialize the command data object          
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);           // add Command 248 to the command data object
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_FDAQ_PARAMS;                           // Subcommand 55,SubCommand 248, Get Runtime Configuration
            // Selector 4 returns the sample rate as a 32-bit value, unlike the 16-bit replies for
            // selectors 1 to 3.
            commandData.WriteUShort(4);

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            rate = BitConverter.ToUInt32(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>Gets the fast daq status.</summary>
        /// <param name="acquireData">if set to <c>true</c> [acquire data].</param>
        /// <param name="armed">if set to <c>true</c> [armed].</param>
        /// <param name="triggered">if set to <c>true</c> [triggered].</param>
        /// <param name="dataAvailable">if set to <c>true</c> [data available].</param>
        /// <param name="dataOverflow">if set to <c>true</c> [data overflow].</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetFastDAQStatus(ref bool acquireData, ref bool armed, ref bool triggered, ref bool dataAvailable, ref bool dataOverflow)
        {
            // Declare and initialize the command data object          
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);   // add Command 248 to the command data object
            // The status is a bit field in one byte, decoded below.
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_FDAQ_STATUS;                   // Subcommand 56,SubCommand 248, Get Runtime Configuration

            // Execute the command
            int retVal = Comm.Execute(commandData, false);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            byte reply = commandData.ReceivedData[0];
            // Each status flag is one bit of the first reply byte: bit 0 acquire, bit 1 armed, bit
            // 2 triggered, bit 3 data available, bit 4 overflow. For example, a reply of 0x0A sets
            // armed and dataAvailable and clears the rest. Bits 5 to 7 are ignored.
            acquireData = ((reply & (byte)0x01) == 0x01);
            armed = ((reply & (byte)0x02) == 0x02);
            triggered = ((reply & (byte)0x04) == 0x04);
            dataAvailable = ((reply & (byte)0x08) == 0x08);
            dataOverflow = ((reply & (byte)0x10) == 0x10);

            return retVal;
        }

        /// <summary>Gets the fast daq data.</summary>
        /// <param name="channel">The channel.</param>
        /// <param name="pageNum">The page number.</param>
        /// <param name="data">The data.</param>
        /// <param name="lastPageNum">The last page number.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetFastDAQData(ushort channel, ushort pageNum, ref byte[] data, ref ushort lastPageNum)
        {
            // Declare and initialize the command data object          
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);   // add Command 248 to the command data object
            // Subcommand 57 returns one page of captured data per call.
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_FDAQ_DATA;                    // Subcommand 57,SubCommand 248,Get Runtime Configuration
            // Channel and page are sent as two consecutive words in this order. The device pages
            // captured data, and the reply reports the last page so the caller knows where to
            // stop.
            commandData.WriteUShort(channel);
            commandData.WriteUShort(pageNum);

            // Execute the command
            int retVal = Comm.Execute(commandData, false);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            lastPageNum = BitConverter.ToUInt16(commandData.ReceivedData, 2);
            ushort numBytes = BitConverter.ToUInt16(commandData.ReceivedData, 4);
            // The caller's array is always replaced, sized from the count the device reports. A
            // count of 0 yields an empty array. A count of 200 copies ReceivedData[8] through
            // ReceivedData[207].
            data = new byte[numBytes];
            Array.Copy(commandData.ReceivedData, 8, data, 0, numBytes);

            return retVal;
        }

        /// <summary>Gets the power edge ramp time.</summary>
        /// <param name="state1Time">The state1 time.</param>
        /// <param name="state0Time">The state0 time.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            // Initalize results to default values
            state1Time = 0;
            // Outputs are zeroed first so they are defined if the command fails and the method
            // returns early.
            state0Time = 0;

            // Declare and initialize the command data object          
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);       // add Command 248 to the command data object
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_POWER_EDGE_RAMP;          // Subcommand 58,SubCommand 248, Get Runtime Configuration
            // A single byte is sent here, not a word as with the other selectors in this class;
            // the request length must stay one byte.
            commandData.WriteByte(1);

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            state1Time = BitConverter.ToUInt16(commandData.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(commandData.ReceivedData, 2);

            return retVal;
        }

        /// <summary>Gets the statistics data.</summary>
        /// <param name="data">The data.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetStatisticsData(ref byte[] data)
        {
            // Declare and initialize the command data object          
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);       // add Command 248 to the command data object
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_STATISTICS_DATA;              // Subcommand 60,SubCommand 248,Get Runtime Configuration
            // Word 2 selects the statistics data set that the device returns for this subcommand.
            commandData.WriteUShort(2);

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            if (data.Length < commandData.ReceivedDataLength)
            {
                data = new byte[commandData.ReceivedDataLength];
            }
            // The copy length is the received length, not the buffer's length. After the resize
            // above the two are equal; with a reused, larger buffer they differ.
            Array.Copy(commandData.ReceivedData, data, commandData.ReceivedDataLength);
            
            return retVal;
        }

        /// <summary>Gets the fast ignition sweep time.</summary>
        /// <param name="CurrentSweepTime">The current sweep time.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetFastIgnitionSweepTime(ref ushort CurrentSweepTime)
        {
            // Declare and initialize the command data object 
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);   // add Command 248 to the command data object
            // Subcommand 62 returns the current sweep time as one 16-bit word.
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_SWEEP_TIME_X;             // Subcommand 62, SubCommand 248, Get Runtime Configuration

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            CurrentSweepTime = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>Gets the fast ignition ramp time.</summary>
        /// <param name="CurrentRampTime">The current ramp time.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetFastIgnitionRampTime(ref ushort CurrentRampTime)
        {
            // Declare and initialize the command data object  
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);    // add Command 248 to the command data object
            // Subcommand 63 returns the current ramp time as one 16-bit word.
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_RAMP_TIME_X;              // Subcommand 63, SubCommand 248, Get Runtime Configuration

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            CurrentRampTime = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>Gets the frequency edge ramp time.</summary>
        /// <param name="state1Time">The state1 time.</param>
        /// <param name="state0Time">The state0 time.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetFrequencyEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            // Initalize results to default values
            state1Time = 0;
            // Outputs are zeroed first so they hold a defined value on an early return.
            state0Time = 0;

            // Declare and initialize the command data object          
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);       // add Command 248 to the command data object
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_FREQ_EDGE_RAMP;          // Subcommand 64,SubCommand 248,Get Runtime Configuration
            // As with the power edge ramp, the selector is one byte, not a word.
            commandData.WriteByte(1);

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            state1Time = BitConverter.ToUInt16(commandData.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(commandData.ReceivedData, 2);

            return retVal;
        }

        /// <summary>Gets the measured pulsing parameters p synchronize in.</summary>
        /// <param name="frequency">The frequency.</param>
        /// <param name="dutyCycle">The duty cycle.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetMeasuredPulsingParametersPSyncIn(out uint frequency, out ushort dutyCycle)
        {
            // Initalize results to default values
            frequency = 0;
            // Outputs are zeroed first so they are defined when the command fails.
            dutyCycle = 0;

            // Declare and initialize the command data object          
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);     // add Command 248 to the command data object
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_MEAS_PULSING_PARAM;         // subcommand 65, subcommand 248,get runtime configuration
            // Subcommand 65 takes a selector word: 0 PSync input, 1 RF output, 2 PSync input
            // burst, 3 per-state RF output delays. Selectors 0 to 2 share one reply layout.
            commandData.WriteUShort(0);

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            frequency = BitConverter.ToUInt32(commandData.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(commandData.ReceivedData, 4);

            return retVal;
        }

        /// <summary>Gets the measured pulsing parameters rf output.</summary>
        /// <param name="frequency">The frequency.</param>
        /// <param name="dutyCycle">The duty cycle.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetMeasuredPulsingParametersRFOutput(out uint frequency, out ushort dutyCycle)
        {
            //Initalize results to default values
            frequency = 0;
            dutyCycle = 0;

            // Declare and initialize the command data object          
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);   // add Command 248 to the command data object
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_MEAS_PULSING_PARAM;      // subcommand 65, subcommand 248,get runtime configuration
            // Selector 1 of subcommand 65 returns the measured values at the RF output.
            commandData.WriteUShort(1);

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            frequency = BitConverter.ToUInt32(commandData.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(commandData.ReceivedData, 4);

            return retVal;
        }

        /// <summary>Gets the measured pulsing parameters p synchronize in burst.</summary>
        /// <param name="frequency">The frequency.</param>
        /// <param name="dutyCycle">The duty cycle.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetMeasuredPulsingParametersPSyncInBurst(out uint frequency, out ushort dutyCycle)
        {
            // Initalize results to default values
            frequency = 0;
            dutyCycle = 0;

            // Declare and initialize the command data object
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);     // add Command 248 to the command data object
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_MEAS_PULSING_PARAM;         // Subcommand 65, SubCommand 248, Get Runtime Configuration
            // Selector 2 of subcommand 65 returns the burst measurement at the PSync input.
            commandData.WriteUShort(2);

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            frequency = BitConverter.ToUInt32(commandData.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(commandData.ReceivedData, 4);

            return retVal;
        }

        /// <summary>Gets the measured pulsing parameters state rf output delays.</summary>
        /// <param name="state1Delay">The state1 delay.</param>
        /// <param name="state0Delay">The state0 delay.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetMeasuredPulsingParametersStateRFOutputDelays(out ushort state1Delay, out ushort state0Delay)
        {
            // Initalize results to default values
            state1Delay = 0;
            state0Delay = 0;

            // Declare and initialize the command data object          
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);   // add Command 248 to the command data object
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_MEAS_PULSING_PARAM;      // Subcommand 65, SubCommand 248, Get Runtime Configuration
            // Selector 3 changes the reply layout to two 16-bit delays, state one at offset 0 and
            // state zero at offset 2.
            commandData.WriteUShort(3);

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            state1Delay = BitConverter.ToUInt16(commandData.ReceivedData, 0);
            state0Delay = BitConverter.ToUInt16(commandData.ReceivedData, 2);

            return retVal;
        }

        /// <summary>Gets the statistics time window.</summary>
        /// <param name="window">The window.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetStatisticsTimeWindow(ref ushort window)
        {
            // Declare and initialize the command data object 
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);   // add Command 248 to the command data object
            // Subcommand 68 returns the time window as one 16-bit word, with no selector data
            // sent.
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_PULSING_AVG;              // Subcommand 68, SubCommand 248, Get Runtime Configuration

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            window = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>Gets the pulse frequency warning threshold.</summary>
        /// <param name="threshold">The threshold.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetPulseFrequencyWarningThreshold(out ushort threshold)
        {
            // Initalize results to default values
            threshold = 0;

            // Declare and initialize the command data object          
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);   // add Command 248 to the command data object
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_PULSING_WF_THRESHOLD;    // subcommand 69, subcommand 248,get runtime configuration
            // Subcommand 69 selects the threshold by word: 1 frequency warning threshold, 2 duty
            // cycle warning threshold.
            commandData.WriteUShort(1);

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            threshold = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>Gets the pulse duty cycle warning threshold.</summary>
        /// <param name="threshold">The threshold.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetPulseDutyCycleWarningThreshold(out ushort threshold)
        {
            // Initalize results to default values
            threshold = 0;

            // Declare and initialize the command data object          
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);   // add Command 248 to the command data object
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_PULSING_WF_THRESHOLD;    // Subcommand 69, SubCommand 248, Get Runtime Configuration
            // Selector 2 of subcommand 69 returns the duty cycle warning threshold.
            commandData.WriteUShort(2);

            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            threshold = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>Gets the pulsing measurement errors and warnings.</summary>
        /// <param name="freqError">The frequency error.</param>
        /// <param name="dutyError">The duty error.</param>
        /// <param name="freqWarning">The frequency warning.</param>
        /// <param name="dutyWarning">The duty warning.</param>
        /// <param name="freqFault">The frequency fault.</param>
        /// <param name="dutyFault">The duty fault.</param>
        /// <param name="hiPowerFault">The hi power fault.</param>
        /// <returns>VFP Common Error.</returns>
        public virtual int GetPulsingMeasurementErrorsAndWarnings(out ushort freqError,
                                                                  out ushort dutyError,
                                                                  out byte freqWarning,
                                                                  out byte dutyWarning,
                                                                  out byte freqFault,
                                                                  out byte dutyFault,
                                                                  out byte hiPowerFault)
        {
            // Initiazize results to default values
            freqError = 0;
            // Every output is zeroed first so all seven are defined if the method returns early on
            // a failed command.
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;

            // Declare and initialize the command data object          
            AEBusCmdData commandData = new AEBusCmdData((byte)CommandCode.E_GENERATOR_CFG_GET_RUNTIME_GAIN);   // add Command 248 to the command data object
            commandData.SubCommand = (byte)SubCommandCodes.E_GENVAR_GET_PULSING_ERROR_WARN;      // Subcommand 70, SubCommand 248, Get Runtime Configuration
            // Word 1 selects the error and warning data set for subcommand 70.
            commandData.WriteUShort(1);
            // Execute the command
            int retVal = Comm.Execute(commandData);

            // If the command failed, return
            if (retVal != (int)VFPError.NONE)
            {
                return retVal;
            }

            // Get command responses
            freqError = BitConverter.ToUInt16(commandData.ReceivedData, 0);
            dutyError = BitConverter.ToUInt16(commandData.ReceivedData, 2);
            freqWarning = commandData.ReceivedData[4];
            dutyWarning = commandData.ReceivedData[5];
            freqFault = commandData.ReceivedData[6];
            dutyFault = commandData.ReceivedData[7];
            hiPowerFault = commandData.ReceivedData[8];

            return retVal;
        }
        #endregion
    }
}
