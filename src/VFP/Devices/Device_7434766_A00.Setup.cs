/*
 * Gives this device's logic blocks their bus base addresses and fills the device's lookup tables,
 * each of which pairs a numeric code or latch position with display text. Every setup method
 * clears its table first and then adds entries, so running it again rebuilds the table instead of
 * stacking a second copy. The control-mode and ignition-mode tables change with feature flags. The
 * logic-register and latch tables depend on single characters of the PIN string, so the PIN must
 * be filled in before those two methods run. The class also carries a settable logging flag.
 */
namespace VFP.Devices
{
    //ABOUT: 7-434-766-A00

    #region Enums

	/// <summary>
	/// Logic register addresses.
	/// </summary>
	internal enum _7434766_A00RegNames : uint
	{
		/// <summary>
		/// Most blocks sit 0x10000 apart from 0x60010000 upward, and 0x60040000 is left unassigned.
		/// COMSLOTPLD sits at 0x60058000, halfway into the COMSLOTFPGA block. CPUMODULE lies in a
		/// separate region at 0xF0000000. Because the enum's base type is uint, the (uint) casts at
		/// the use sites keep the full values unchanged.
		/// </summary>
		BCLK = 0x60010000,
		USERCARD = 0x60020000,
		ADC = 0x60030000,
		COMSLOTFPGA = 0x60050000,
		COMSLOTPLD = 0x60058000,
		RFCLK = 0x60060000,
		DDS = 0x60070000,
		CPUMODULE = 0xF0000000
	}

    #endregion

    #region Class

    internal partial class Device_7434766_A00 : AEDevice,

        Forms.Main.Input.IPowerOnOff,
        Forms.Main.Input.IControlMode,
        Forms.Main.Input.ISetpointDualLevelPulsing,
        Forms.Main.Input.ISetpoint,
        Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        Forms.Main.Input.IRegulationMode,

        Forms.Main.Info.IUnitInfo,
        Forms.Main.Info.IGeneratorReadings,
        Forms.Main.Info.IFenneRo,
        Forms.Main.Info.IProcessStatus,
        Forms.Main.Info.IFaultsWarnings,

		Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
		Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
		Forms.Main.Readout.IExternalReadbackBias,
              
		Forms.Main.IBasicViewDualPulsing,
        Forms.Main.IBasicViewStandard,

        Forms.Configuration.Watchdog.IWatchdog,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        Forms.Configuration.Limits.IPowerLimits,
        Forms.Configuration.Network.INetwork,
        Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasic,
        Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime,
        Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode,
        Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        Forms.Configuration.Frequency.IIgnitionMode,
        Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyStep,
        Forms.Configuration.Frequency.IFrequencyStepGain,
        Forms.Configuration.Frequency.IFrequencyTuningMode,
        Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencySkip,
        Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        Forms.Configuration.Frequency.IContinuousSweep,
        Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        Forms.Configuration.Frequency.IFastIgnitionTuning,
        Forms.Configuration.Frequency.IFastIgnition,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        Forms.Configuration.Pulsing.IPulsingMode,
        Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
        Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        Forms.Configuration.Pulsing.ISlaveDualPulsing,
        Forms.Configuration.Pulsing.IPulsingOutput,
        Forms.Configuration.Pulsing.IPulseSyncOutputDelay3,
        Forms.Configuration.Pulsing.IPulseSyncOutputDelay1,
        Forms.Configuration.Pulsing.IPulsingRamp,
        Forms.Configuration.Pulsing.IPulseWarningErrorThresholdPSyncBurst,
        Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2,
        Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        Forms.Configuration.Pulsing.IPulseWarningFaultStatusPsyncBurst,
        Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode,
        Forms.Configuration.Pulsing.IPulsingCapabilities,
        Forms.Configuration.Pulsing.IPSyncExpectedParameters,
        Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        Forms.Configuration.Pulsing.IPulseModulation,
        Forms.Configuration.Pulsing.IPulseBoost,

		Forms.Configuration.PIN.IPINReadOnly,
		Forms.Configuration.PIN.IExtendedPINReadOnly,

		Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
		Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
		Forms.Configuration.SetpointRamping.IRampingMemoryMode,

		Forms.Configuration.SerialPort.ISerialPort,
        Forms.Configuration.AutoStability.IAutoStabilityExtendedMinusDAC,
        Forms.Configuration.AutoStability.IAutoStability,
        Forms.Configuration.Recipe.IRecipe,
        Forms.Configuration.IEditRecipeDualPulsingFinalOutput,
        Forms.Configuration.IEditRecipeDualPulsing,
        Forms.Configuration.IEditRecipe,
        Forms.Configuration.IMD.IIMDControl,

        Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
        Forms.Configuration.ArcManagement.IArcConfiguration,
        Forms.Configuration.ArcManagement.IArcStatus,
        Forms.Configuration.ArcManagement.IArcConfigurationCustomExtendedBeforeFault,
        Forms.Configuration.ArcManagement.IArcConfigurationCustomExtended,
        Forms.Configuration.ArcManagement.IArcConfigurationCustom,
        Forms.Configuration.ArcManagement.IArcStatusCumulativeBeforeFault,
        Forms.Configuration.ArcManagement.IArcStatusCumulativeOnly,

        Forms.Configuration.RTC.IRealTimeClock,
        Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        Forms.Configuration.UserCard.IUserCardLowScale,
        Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        Forms.Configuration.CEX.ICexControl,

        Forms.Configuration.ConfigFile.IDeviceConfig,

        Forms.Configuration.General.IUnlockedFaultLatchState,
        Forms.Configuration.General.ISetpointConfigDualPulsingControl,
        Forms.Configuration.General.IStateControlMethodOverride,

        Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime,

        Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient,

        Forms.Configuration.SyncTech.ISyncTech,

        Forms.Logging.ILogging,
        Forms.SmithChart.ISmithChart,
        Forms.Monitor.IMonitor,
        Forms.DataLogging.ICustomerInternalDataLogging,
        Forms.Statistics.IStatisticsDisplay,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        Forms.FastDAQ.IFastDAQThresholdTriggersDebug,
        Forms.FastDAQ.IFastDAQThresholdTriggers,
        Forms.FastDAQ.IFastDAQ,

        Forms.Technical.PIN.IPINEdit,
		Forms.Technical.PIN.IExtendedPINEdit,
		Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
        Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
        Forms.Technical.ControlLoop.IDACSlider,
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        Forms.Technical.SPIBusADCData.IUserCardADC,
        Forms.Technical.SPIBusADCData.IDCSectionADC2,
        Forms.Technical.SPIBusADCData.IDCSectionADC1,
        Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
        Forms.Technical.Measurement.IMeasurementData,
        Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        Forms.Technical.DMA.IRegisterEditorDualPulsing,
        Forms.Technical.UserCard.IUserCardBase,
		Forms.Technical.UserCard.IUserCardSetpointInput,
        Forms.Technical.UserCard.IUserCardDCBiasInput,
        Forms.Technical.UserCard.IForwardPowerDAC,
        Forms.Technical.UserCard.IReflectedPowerDAC,
        Forms.Technical.UserCard.IDeliveredPowerDAC,
        Forms.Technical.UserCard.IOutputLatchData,
        Forms.Technical.UserCard.IInputLatchData,
        Forms.Technical.Thermistor.IColdplateWaterThermistor,
        Forms.Technical.Thermistor.IRFControlThermistor,
        Forms.Technical.Thermistor.IAmbientControlThermistor,
        Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        Forms.Technical.Fan.IFanSpeed4SingleCommand,
        Forms.Technical.Fan.IFanOperation4,
        Forms.Technical.LEDPanel.ILEDPanel,
        Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
        Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        Forms.Technical.CEX.IPhaseOffsetCalibration,
        Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,

        Forms.EEPROM.IEEPROMDigitalSignature,
        Forms.EEPROM.IEEPROM,

        Forms.ConfigFileEditor.IConfigFile,

        Forms.TuningLog.ITuningLogDualPulsing,
        Forms.TuningLog.ITuningLog,
        Forms.SweepLog.ISweepLog,
        Forms.ResetStatistics.IResetStatistics,
        Forms.DataLogging.IInternalLoggingWithStatus,
        Forms.DataLogging.IInternalLogging,
        Forms.DataLogging.ILoggingEvent,
        Forms.DataLogging.ICommunicationLogging,
        Forms.DataLogging.IDataLogging,
        Forms.AutoRun.IAutoRunDualPulsing,
        Forms.AutoRun.IAutoRun,
		Forms.EasyButton.IEasyButtonConfigFile,
		Forms.EasyButton.IEasyButton
	{
        /// <summary>
        /// The set up control modes.
        /// </summary>
        protected virtual void SetupControlModes()
        {
            
            // Clearing first keeps the table from holding leftover or duplicate entries when the
            // method is called again. Entries go in a fixed order: Host, then User, then any
            // network modes.
            ControlModes.Clear();
            ControlModes.Add((byte)M6XX.VFGenManager.VFGenControlMode.Host, "Host");
            ControlModes.Add((byte)M6XX.VFGenManager.VFGenControlMode.User, "User");
            // DeviceNet and EtherCAT are checked separately, so a unit with both features lists
            // four control modes and a unit with neither lists only Host and User.
            if (Features.DeviceNet)
            {
                ControlModes.Add((byte)M6XX.VFGenManager.VFGenControlMode.DeviceNet, "DeviceNet");
            }
            if (Features.EtherCAT)
            {
                ControlModes.Add((byte)M6XX.VFGenManager.VFGenControlMode.EtherCAT, "EtherCAT");
            }
        }

        /// <summary>
        /// The set up ignition modes.
        /// </summary>
        protected virtual void SetupIgnitionModes()
        {
            
            // Keys here are cast to int, while the control-mode keys are cast to byte, matching
            // the different tables they fill.
            IgnitionModes.Clear();
            IgnitionModes.Add((int)M6XX.Ignition.IgnitionMode.Fixed, "Fixed");
            IgnitionModes.Add((int)M6XX.Ignition.IgnitionMode.Variable, "Variable");
            // The Sweep ignition mode is labelled "Scan" for display, so the shown text differs
            // from the enum member name.
            IgnitionModes.Add((int)M6XX.Ignition.IgnitionMode.Sweep, "Scan");
            // Fast is inserted before Configurable only when the feature flag is set. That gives
            // five modes with the flag set and four without it, and Configurable is listed last
            // either way.
            if (Features.FastIgnition)
            {
                IgnitionModes.Add((int)M6XX.Ignition.IgnitionMode.Fast, "Fast");
            }
            IgnitionModes.Add((int)M6XX.Ignition.IgnitionMode.Configurable, "Configurable");

        }

        /// <summary>
        /// The set up logic registers.
        /// </summary>
        protected virtual void SetupLogicRegisters()
        {
            
            // The entries are added in display order, not address order. ADC comes second although
            // USERCARD has the lower address, and the com slot blocks come last.
            LogicRegisters.Clear();
            LogicRegisters.Add((uint)_7434766_A00RegNames.BCLK, "Motherboard FPGA (BCLK)");
            LogicRegisters.Add((uint)_7434766_A00RegNames.ADC, "Motherboard FPGA (ADC)");
            LogicRegisters.Add((uint)_7434766_A00RegNames.RFCLK, "Motherboard FPGA (RFCLK)");
            LogicRegisters.Add((uint)_7434766_A00RegNames.DDS, "Motherboard FPGA (DDS)");
            LogicRegisters.Add((uint)_7434766_A00RegNames.USERCARD, "User Card PLD");
            LogicRegisters.Add((uint)_7434766_A00RegNames.CPUMODULE, "CPU Module FPGA");
            // Either character being anything other than '0' adds both com slot entries. For
            // example, "00" at positions 5 and 6 leaves six registers, while "10", "01" or "21"
            // gives eight. The PIN needs at least seven characters, or this indexing fails.
            if (PIN[5] != '0' || PIN[6] != '0')  // Tenth's Digit & subsequent digit in PIN
            {
                LogicRegisters.Add((uint)_7434766_A00RegNames.COMSLOTFPGA, "Com Slot FPGA");
                LogicRegisters.Add((uint)_7434766_A00RegNames.COMSLOTPLD, "Com Slot PLD");
            }
        }

        /// <summary>
        /// The set up latch entries.
        /// </summary>
        protected virtual void SetupLatchEntries()
        {
            // Both tables are emptied before one option branch fills them, so latch names from an
            // earlier PIN don't carry over. The tables are keyed by latch position, and positions
            // a branch doesn't set stay unnamed.
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();
			// Each branch reads the same options character of the PIN and matches it against one
			// literal. A character that matches none of the six literals leaves both tables empty.
			if (PIN[(int)PinDigit.Options] == '2') // Options 1 - Generator Features
			{
				// In this layout, input positions 3, 4 and 5 and output positions from 4 upward
				// stay unnamed.
				InputLatchEntries[0] = "RF On Enabled";
				InputLatchEntries[1] = "BIAS_PWR_REG";
				InputLatchEntries[2] = "FWD_LOAD_REG";
				InputLatchEntries[6] = "RF_ON";
				OutputLatchEntries[0] = "SETPOINT_STATUS";
				OutputLatchEntries[1] = "OVERTEMP";
				OutputLatchEntries[2] = "FAULT";
				OutputLatchEntries[3] = "CEX_LOCK";
			}
			else if (PIN[(int)PinDigit.Options] == '3') // Options 2 - High Frequency and RF On Status
			{
				// This layout names only input positions 2 and 6. It is the first branch to add
				// RF_ON_STATUS, at output position 4, alongside the same four outputs as the
				// previous branch.
				InputLatchEntries[2] = "FWD_LOAD_REG";
				InputLatchEntries[6] = "RF_ON";
				OutputLatchEntries[0] = "SETPOINT_STATUS";
				OutputLatchEntries[1] = "OVERTEMP";
				OutputLatchEntries[2] = "FAULT";
				OutputLatchEntries[3] = "CEX_LOCK";
				OutputLatchEntries[4] = "RF_ON_STATUS";
			}
			else if (PIN[(int)PinDigit.Options] == '8') // Options 7 - Halo
			{
				// This layout differs from the others. It has no RF_ON input at position 6, uses
				// positions 4 and 5 for pulse-output and frequency-mode selection, and names
				// output positions 0, 1 and 4 with their own signals.
				InputLatchEntries[0] = "RF_ENABLE";
				InputLatchEntries[1] = "LOW_SCALE";
				InputLatchEntries[2] = "FWD_LOAD_REG";
				InputLatchEntries[4] = "PULSE_OUTPUT_SEL";
				InputLatchEntries[5] = "FREQ_MODE_SEL";
				OutputLatchEntries[0] = "HALO_ON";
				OutputLatchEntries[1] = "GEN_STATUS";
				OutputLatchEntries[4] = "RF_ON_STATUS";
			}
			else if (PIN[(int)PinDigit.Options] == '9') // Options 8 - Drive
			{
				
				// Input position 0 is left unnamed here. Output position 3 carries RF_ON_STATUS,
				// where other layouts put CEX_LOCK.
				InputLatchEntries[1] = "BIAS_PWR_REG";
				InputLatchEntries[2] = "FWD_LOAD_REG";
				InputLatchEntries[6] = "RF_ON";
				OutputLatchEntries[0] = "SETPOINT_STATUS";
				OutputLatchEntries[1] = "OVERTEMP";
				OutputLatchEntries[2] = "FAULT";
				OutputLatchEntries[3] = "RF_ON_STATUS";
			}
			else if (PIN[(int)PinDigit.Options] == 'C') // Options 13 - Net/IP
			{
				// Only input position 6 is named. Output positions 0 to 3 carry green and amber
				// module and network status instead of the generator status signals.
				InputLatchEntries[6] = "RF_ON";
				OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
				OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
				OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
				OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
				OutputLatchEntries[4] = "RF_ON_STATUS";
			} else if(PIN[(int)PinDigit.Options] == 'G') // Options 17 - Bi-Directional Setpoint
			{
				// The inputs match the first branch, but output position 2 reports AC_ON where the
				// first branch reports FAULT.
				InputLatchEntries[0] = "RF On Enabled";
				InputLatchEntries[1] = "BIAS_PWR_REG";
				InputLatchEntries[2] = "FWD_LOAD_REG";
				InputLatchEntries[6] = "RF_ON";
				OutputLatchEntries[0] = "SETPOINT_STATUS";
				OutputLatchEntries[1] = "OVERTEMP";
				OutputLatchEntries[2] = "AC_ON";
				OutputLatchEntries[3] = "CEX_LOCK";
			}
		}

		// This is an auto-property, so it starts as false until something sets it. No method here
		// reads it.
		public bool UseTimedSnapshotForLogging
		{
			get;set;
		}
	}

    #endregion
}
