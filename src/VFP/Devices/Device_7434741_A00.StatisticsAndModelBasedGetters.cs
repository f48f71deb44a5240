namespace VFP.Devices
{
    /// <summary>
    /// This is a child class and will extend the base modified base class
    /// Add additional methods, properties, etc. and override existing methods here.
    /// </summary>
    partial class Device_7434741_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelDecoupledMinMaxPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.ISweepAutoFrequency, VFP.Forms.Configuration.Frequency.IFrequencySkip, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaxTimeMLP, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.ITuningDelayEvent, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSecondState, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersOutputDelaysFormat2, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.ConfigFile.IDeviceConfig, VFP.Forms.Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDutyDefault, VFP.Forms.Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDuty, VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.Recipe.IRecipeOperation, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.UserCard.IUserCardConfiguration, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer, VFP.Forms.Configuration.AutoStability.IAutoStabilityExtended, VFP.Forms.Configuration.AutoStability.IAutoStability, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.ITemporaryPINEdit, VFP.Forms.Technical.PIN.IExtendedTemporaryPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanSmokeDetector2, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration, VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1, VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Configuration.ControlLoopGain.IControlLoopGainZenteno, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombiner, VFP.Forms.Technical.Thermistor.IAirFlowCFM, VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature, VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInputUnsignedGain, VFP.Forms.Technical.UserCard.IUserCardDCBiasInputUnsignedGain, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.Logging.ILogging, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.Monitor.IMonitor, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLoggingWithStatus, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.DataLogging.ICustomerInternalDataLogging, VFP.Forms.SweepLog.ISweepLogWithPSync, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug, VFP.Forms.FastDAQ.IFastDAQThresholdTriggers, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.ConfigFileEditor.IConfigFile, VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton
    {
        /// <summary>
        /// Device_7434741_A00 customer specific functions
        /// Get pulsing measurement errors and warnings.
        /// </summary>
        /// <param name="freqError">Frequency Error</param>
        /// <param name="dutyError">Duty Cycle Error</param>
        /// <param name="freqWarning">Frequency Warning</param>
        /// <param name="dutyWarning">Duty Cycle Warning</param>
        /// <param name="freqFault">Frequency Fault</param>
        /// <param name="dutyFault">Duty Cycle Fault</param>
        /// <param name="hiPowerFault">Hi Power Fault</param>
        virtual public int GetPulsingMeasurementErrorsAndWarnings(out ushort freqError, out ushort dutyError, out byte freqWarning, out byte dutyWarning, out byte freqFault, out byte dutyFault, out byte hiPowerFault)
        {
            //set default values
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;

            //fetch data
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            // Sub-command 0x46 carries a single 16-bit selector of 1. The reply is a packed 9-byte
            // block: two 16-bit errors followed by five single-byte flags.
            cmd.SubCommand = 0x46;//sub-command
            // The selector is written before Execute because the request payload is built up in
            // write order. Adding a write after this one would send extra bytes the device must
            // accept.
            cmd.WriteUShort(1);
            int status = Comm.Execute(cmd, true);
            // On a non-zero status every out value keeps the zero set above, so callers can read
            // them without checking status first. The device's own zeros and a failed read look
            // the same, so callers must still test status.
            if (status != 0)
                return status;

            //extract data from message
            freqError   = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            dutyError   = System.BitConverter.ToUInt16(cmd.ReceivedData, 2);
            // The byte flags start at offset 4 because the two 16-bit errors take offsets 0 to 3.
            // Changing the width of either error field shifts every later offset.
            freqWarning = cmd.ReceivedData[4];
            dutyWarning = cmd.ReceivedData[5];
            freqFault   = cmd.ReceivedData[6];
            dutyFault   = cmd.ReceivedData[7];
            // Offset 8 is the last byte read, so the reply needs at least 9 bytes of data.
            hiPowerFault = cmd.ReceivedData[8];

            return status;
        }
        /// <summary>
        /// Returns user defined statistics frequency / duty cycle mask sample count
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="count">Statistics frequency / duty cycle mask sample count</param>
        virtual public int GetStatisticsPulseFreqDutySampleCount(ref ushort count)
        {
            // Unlike most sub-commands here, 0x47 sends no selector payload at all. Adding one
            // would change the request the device receives.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            cmd.SubCommand = 0x47;//sub-command
            int status = Comm.Execute(cmd, true);
            // count is passed by ref, so on failure it keeps whatever value the caller passed in.
            // This differs from the out-parameter methods, which reset their outputs to zero.
            if (status != 0)
                return status;
            count = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }
        /// <summary>
        /// Returns user REFDAC 24-10 (16bit) scale.
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="lowScale">REFDAC low scale (24-10)</param>
        virtual public int GetUserCardLowScale(out ushort lowScale)
        {
            // An out parameter must be assigned on every path, including the early error return
            // below. This is why it is zeroed before the bus call.
            lowScale = 0;

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            // Sub-command 0x48 sends no selector; the reply's first two bytes are the scale.
            cmd.SubCommand = 0x48;//sub-command
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            lowScale = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Returns statistics pulse mask mode
        ///  0 Statistics Pulse Mask Low State
        ///  1 Statistics Pulse Mask High State
        ///  2 Statistics Pulse Mask Both States
        ///  3 Statistics Pulse Mask User Defined
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="mode">mode</param>
        virtual public int GetStatisticsPulseMaskMode(ref ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            // Sub-command 0x49 is shared by every statistics mask read in this class. The 16-bit
            // selector picks the field: 0 = mask mode; 1/2 and 5/6 = high-state requested/actual
            // times; 3/4 and 7/8 = low-state times; 9/10 and 11/12 = reflected power high/low
            // requested/actual. Each actual selector is its requested selector plus one.
            cmd.SubCommand = 0x49;
            // Selector 0 returns the mask mode itself (0 to 3 per the summary), not a time. Any
            // new selector must not reuse this value.
            cmd.WriteUShort(0);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            // mode keeps the caller's value when the read fails, because it is a ref parameter.
            mode = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }
        /// <summary>
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="time">Requested statistics pulse mask time, in msec</param>
        /// <param name="state">Pulse state</param>
        /// <param name="mode">Mode</param>
        virtual public int GetRequestedStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            cmd.SubCommand = 0x49;
            // Only HighState takes the high branch. Any other state value, including an unexpected
            // one, is treated as the low state, so a bad state never produces an error status.
            if (state == (int)VFP.Globals.PulsingState.HighState)
            {
                // Range mode uses the low selector pair (1 for high, 3 for low). Every other mask
                // mode uses the pair four above (5 and 7). Example: high state, non-Range mode
                // sends 5.
                if (mode == (int)VFP.Globals.StatisticsPulseMaskMode.Range)
                    cmd.WriteUShort(1);
                else
                    cmd.WriteUShort(5);
            }
            else
            {
                // The low-state selectors sit two above the high-state ones: 3 versus 1, and 7
                // versus 5.
                if (mode == (int)VFP.Globals.StatisticsPulseMaskMode.Range)
                    cmd.WriteUShort(3);
                else
                    cmd.WriteUShort(7);
            }
            // The requested and actual readers must stay paired: each selector here has its actual
            // counterpart one higher in GetActualStatisticsPulseMaskTime.
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            time = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }
        /// <summary>
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="time">Actual pulsing statistics pulse mask time, in msec</param>
        /// <param name="state">Pulse state</param>
        /// <param name="mode">Mode</param>
        virtual public int GetActualStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            cmd.SubCommand = 0x49;
            // This follows the same state and mode rules as the requested reader, with each
            // selector one higher: 2/6 for high, 4/8 for low.
            if (state == (int)VFP.Globals.PulsingState.HighState)
            {
                // Example: low state in Range mode sends 4, which pairs with requested selector 3.
                if (mode == (int)VFP.Globals.StatisticsPulseMaskMode.Range)
                    cmd.WriteUShort(2);
                else
                    cmd.WriteUShort(6);
            }
            else
            {
                if (mode == (int)VFP.Globals.StatisticsPulseMaskMode.Range)
                    cmd.WriteUShort(4);
                else
                    cmd.WriteUShort(8);
            }
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            time = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;

        }
        /// <summary>
        /// Get the statistics parameter mask requested time
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="time">The max time we want to ignore the data</param>
        /// <param name="state">Pulse state</param>
        virtual public int GetRequestedStatisticsReflectedPowerPulseMaskTime(ref ushort time, int state)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            cmd.SubCommand = 0x49;
            // Reflected power mask times ignore the mask mode. High state sends 9 and any other
            // state sends 11.
            if (state == (int)VFP.Globals.PulsingState.HighState)
                cmd.WriteUShort(9);
            else
                cmd.WriteUShort(11);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            time = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }
        /// <summary>
        /// Get the statistics parameter mask actual time
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="time">The max time we will ignore data</param>
        /// <param name="state">Pulse state</param>
        virtual public int GetActualStatisticsReflectedPowerPulseMaskTime(ref ushort time, int state)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            cmd.SubCommand = 0x49;
            // Actual reflected times use 10 and 12, one above the requested selectors 9 and 11.
            if (state == (int)VFP.Globals.PulsingState.HighState)
                cmd.WriteUShort(10);
            else
                cmd.WriteUShort(12);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            time = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }
        /// <summary>
        /// Get the statistics sample rate
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="rate">Statistics sample rate in us</param>
        virtual public int GetStatisticsSampleRate(ref ushort rate)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            // Sub-command 0x4A selects the rate source through its payload. This method always
            // asks for source 1; source 2 is not read anywhere in this class.
            cmd.SubCommand = 0x4A;//sub-command
            cmd.WriteUShort(1);//1 = statistics, 2 = pulamp fast dac

            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            rate = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }
        /// <summary>
        /// Get the statistics sample count
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="count">Statistics sample count in us</param>
        virtual public int GetStatisticsSampleCount(ref ushort count)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            // Sub-command 0x4B is shared with GetStatisticsPulsingSampleCount. The two methods
            // differ only in this selector, 1 versus 2.
            cmd.SubCommand = 0x4B;//sub-command
            cmd.WriteUShort(1);//1 = statistics, 2 = pulsing statistics

            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            count = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Get the pulsing statistics sample count
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="count">Statistics sample count in us</param>
        virtual public int GetStatisticsPulsingSampleCount(ref ushort count)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            // Selector 2 reads the pulsing statistics count. Selector 1 is used by
            // GetStatisticsSampleCount.
            cmd.SubCommand = 0x4B;//sub-command
            cmd.WriteUShort(2);//1 = statistics, 2 = pulsing statistics

            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            count = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }
        /// <summary>
        /// Get the fast ignition start delay
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="delay">Fast Ignition Start Delay in us</param>
        /// <returns>Return status</returns>
        virtual public int GetFastIgnitionStartDelay(ref uint delay)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            // Sub-command 0x4C is shared by all fast ignition reads. Its selector picks the field,
            // and the field width differs: selectors 1 to 3 are read as 32-bit values, selectors 4
            // and 5 as 16-bit values.
            cmd.SubCommand = 0x4C;//sub-command
            cmd.WriteUShort(1);//1 = start delay, 2 = max tuning count, 3 = step time, 4 = step minimum, 5 = step maximum, 6 = step action

            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            // The start delay is a 4-byte value, so the reply must hold at least 4 bytes. Example:
            // bytes 0x10, 0x27, 0x00, 0x00 give 10000 us.
            delay = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return status;
        }
        /// <summary>
        /// Get the fast ignition maximum tuning count
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="count">Fast ignition maximum tuning count</param>
        /// <returns>Return status</returns>
        virtual public int GetFastIgnitionMaxTuningCount(ref uint count)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            cmd.SubCommand = 0x4C;//sub-command
            cmd.WriteUShort(2);//1 = start delay, 2 = max tuning count, 3 = step time, 4 = step minimum, 5 = step maximum, 6 = step action

            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            // The count is read as 32 bits, like the start delay and step time.
            count = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return status;
        }
        /// <summary>
        /// Get the fast ignition tuning step time
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="time">Fast ignition time in us</param>
        /// <returns>Return status</returns>
        virtual public int GetFastIgnitionTuningStepTime(ref uint time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            cmd.SubCommand = 0x4C;//sub-command
            cmd.WriteUShort(3);//1 = start delay, 2 = max tuning count, 3 = step time, 4 = step minimum, 5 = step maximum, 6 = step action

            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            // The step time is a 32-bit read in microseconds.
            time = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return status;
        }
        /// <summary>
        /// Get the fast ignition step minimum
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="minimum">Fast ignition mimimum in Hz</param>
        /// <returns>Return status</returns>
        virtual public int GetFastIgnitionStepMinimum(ref uint minimum)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            cmd.SubCommand = 0x4C;//sub-command
            cmd.WriteUShort(4);//1 = start delay, 2 = max tuning count, 3 = step time, 4 = step minimum, 5 = step maximum, 6 = step action

            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            minimum = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return status;
        }
        /// <summary>
        /// Get the fast ignition step maximum
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="maximum">Fast ignition maximum, in Hz</param>
        /// <returns>Return status</returns>
        virtual public int GetFastIgnitionStepMaximum(ref uint maximum)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            cmd.SubCommand = 0x4C;//sub-command
            cmd.WriteUShort(5);//1 = start delay, 2 = max tuning count, 3 = step time, 4 = step minimum, 5 = step maximum, 6 = step action

            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            maximum = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return status;
        }
        /// <summary>
        /// Read the pulse measurement controller pulse_params measurement delays.
        /// status:
        ///    Success                          0x0000
        ///    Error_RxTimeout                  0x0010
        ///    Error_DecodeMessage              0x0011
        ///    Error_MessageCheckSum            0x0018
        ///    Error_ModuleTransmitCheckSum     0x0012
        ///    Error_ModuleTransmitAcknowledge  0x0013
        ///    Error_ModuleReceiveCheckSum      0x0014
        ///    Error_ModuleReceiveAcknowledge   0x0015
        ///    Error_ModuleFailed_to_Respond    0x0016
        ///    Error_Invalid_size_blocked       0x0017
        /// </summary>
        /// <param name="minimum">Minimum measurement delay, in us</param>
        /// <param name="maximum">Maximum measurement delay, in us</param>
        /// <param name="inflection">Delay at which measurement delay switches to maximum delay, in us</param>
        virtual public int GetPulsingMeasurementDelays(out ushort minimum, out ushort maximum, out ushort inflection)
        {
            // Outputs are zeroed so that all three are defined when the read fails.
            minimum = 0;
            maximum = 0;
            inflection = 0;

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            // Sub-command 0x4D sends no selector. The reply is three consecutive 16-bit values:
            // minimum, maximum and inflection.
            cmd.SubCommand = 0x4D;//sub-command
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;

            minimum = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            maximum = System.BitConverter.ToUInt16(cmd.ReceivedData, 2);
            // The inflection field sits at offset 4, so the reply needs at least 6 bytes.
            inflection = System.BitConverter.ToUInt16(cmd.ReceivedData, 4);
            return status;
        }
        /// <summary>
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="state">High State OR Low State</param>
        /// <param name="dir">Direction 1:Down 0:Up</param>
        virtual public int GetFrequencyStepDirection(int state, ref ushort dir)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            cmd.SubCommand = 0x4E;
            // High state sends 1 and low state sends 2. Any other state falls through to selector
            // 0, as the existing comment on that branch says.
            if (state == (int)VFP.Globals.PulsingState.HighState)
                cmd.WriteUShort(1);//high state
            else if (state == (int)VFP.Globals.PulsingState.LowState)
                cmd.WriteUShort(2);//low state
            else
                cmd.WriteUShort(0);//wrong state param -> will return no error but dir variable will have default 0 value
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            // Per the parameter doc, 1 means down and 0 means up. The raw value is returned
            // without any check.
            dir = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        // Returns a 16-bit control loop gain read through sub-command 0x4F with selector 1. On
        // failure, gain keeps the caller's value.
        virtual public int GetControlLoopGainFwdDelPowerDCRail(ref ushort gain)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            cmd.SubCommand = 0x4F;//sub-command
            // The selectors used in this class are 1, 3, 4, 5 and 6. Selector 2 is not read here.
            cmd.WriteUShort(1);//1 = Get Control Loop Gain Fwd/Del Power DCRail, 3 = Get Control Loop Gain DCBias C DCRail, 4 = Get Control Loop Gain DCBias C Bias DAC

            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            gain = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        // Reads the DC bias C DC rail gain through sub-command 0x4F, selector 3.
        virtual public int GetControlLoopGainDCBiasCDCRail(ref ushort gain)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            cmd.SubCommand = 0x4F;//sub-command
            cmd.WriteUShort(3);

            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            gain = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        // Reads the DC bias C bias DAC gain through sub-command 0x4F, selector 4.
        virtual public int GetControlLoopGainDCBiasCBiasDAC(ref ushort gain)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            cmd.SubCommand = 0x4F;//sub-command
            cmd.WriteUShort(4);

            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            gain = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        // The EtherCAT variant of the DC rail gain uses selector 5, two above its non-EtherCAT
        // counterpart (3).
        virtual public int GetControlLoopGainDCBiasCDCRailEtherCAT(ref ushort gain)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            cmd.SubCommand = 0x4F;//sub-command
            cmd.WriteUShort(5);

            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            gain = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        // The EtherCAT variant of the bias DAC gain uses selector 6, two above its counterpart
        // (4).
        virtual public int GetControlLoopGainDCBiasCBiasDACEtherCAT(ref ushort gain)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            cmd.SubCommand = 0x4F;//sub-command
            cmd.WriteUShort(6);

            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            gain = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Get the gamma average mask mode
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="mode">Gamma mask mode</param>
        virtual public int GetGammaAverageMaskMode(ref ushort mode)
        {
            //fetch the gamma average mask mode
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            // Sub-command 0x51 takes no payload; the first two reply bytes are the mode.
            cmd.SubCommand = 0x51;//sub-command
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            mode = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }
        /// <summary>
        /// Get the sweep skip frequency
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="minimum">Sweep skip minimum frequency</param>
        /// <param name="maximum">Sweep skip maximum frequency</param>
        virtual public int GetSweepSkipFrequencyRange(ref uint minimum, ref uint maximum)
        {
            //fetch the sweep skip frequency range
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            cmd.SubCommand = 0x53;//sub-command
            // Only selector 1 (range) is read here. The range reply is two 32-bit values, minimum
            // at offset 0 and maximum at offset 4, so at least 8 bytes are needed.
            cmd.WriteUShort(1);//1 = sweep skip frequency range, 2 = sweep skip frequency mode
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            // Neither value is compared with the other, so a reply with minimum above maximum is
            // passed on as is.
            minimum = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            maximum = System.BitConverter.ToUInt32(cmd.ReceivedData, 4);
            return status;
        }
        /// <summary>
        /// Get the statistics parameter acquisition
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="mode">acquisition</param>
        virtual public int GetStatisticsAcquisitionMode(ref ushort mode)
        {
            //fetch
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            // Sub-command 0x56 takes no payload.
            cmd.SubCommand = 0x56;//sub-command
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            mode = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        // Reads a 32-bit count from sub-command 0x58 for the register number the caller supplies.
        // num is zeroed first, so it is 0 whenever status is non-zero.
        virtual public int GetUserCardNumberExternalFeedbackInputs(ushort externalReg, out uint num)
        {
            num = 0;

            //fetch the external readback register
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            cmd.SubCommand = 0x58;//sub-command
            // The caller's register value is sent unchanged with no range check. Whether a
            // register is valid is decided by the device.
            cmd.WriteUShort(externalReg);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            num = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return status;
        }
        /// <summary>
        /// Get the model based tuning mode
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="state">Pulse state, 0: Low state, 1: High state</param>
        /// <param name="mode">Tuning mode</param>
        virtual public int GetModelBasedTuningMode(int state, ref uint mode)
        {
            //fetch the model based tuning mode
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            // Sub-command 0x59 takes two single bytes: first a field selector, then a state byte.
            // The state byte is 2 for LowState and 0 for anything else.
            cmd.SubCommand = 0x59;//sub-command
            cmd.WriteByte(0);//0:Tuning Mode, 1: Reference Angle, 2: Loop Coefficient 
            // Only LowState maps to 2, so any other value, including 1 or an unknown state, reads
            // the high state. The parameter doc's 0/1 numbering is not what goes on the wire.
            if (state == (int)VFP.Globals.PulsingState.LowState)
                cmd.WriteByte(2);//0:High State, 2: Low State
            else
                cmd.WriteByte(0);//0:High State, 2: Low State
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            // The mode is a 4-byte unsigned reply.
            mode = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return status;
        }
        /// <summary>
        /// Get the model based tuning reference angle
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="state">Pulse state, 0: Low state, 1: High state</param>
        /// <param name="angle">Reference angle</param>
        virtual public int GetModelBasedReferenceAngle(int state, ref uint angle)
        {
            //fetch the model based reference angle
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            cmd.SubCommand = 0x59;//sub-command
            // Selector 1 picks the reference angle. It is read as unsigned, unlike the detune
            // angle, which is signed.
            cmd.WriteByte(1);//0:Tuning Mode, 1: Reference Angle, 2: Loop Coefficient 
            if (state == (int)VFP.Globals.PulsingState.LowState)
                cmd.WriteByte(2);//0:High State, 2: Low State
            else
                cmd.WriteByte(0);//0:High State, 2: Low State
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            angle = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return status;
        }
        /// <summary>
        /// Get the model based tuning loop coefficient
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="state">Pulse state, 0: Low state, 1: High state</param>
        /// <param name="coefficient">Loop coefficient</param>
        virtual public int GetModelBasedLoopCoefficient(int state, ref uint coefficient)
        {
            //fetch the model based loop coefficient
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            cmd.SubCommand = 0x59;//sub-command
            // Selector 2 picks the loop coefficient, a 32-bit unsigned value.
            cmd.WriteByte(2);//0:Tuning Mode, 1: Reference Angle, 2: Loop Coefficient 
            if (state == (int)VFP.Globals.PulsingState.LowState)
                cmd.WriteByte(2);//0:High State, 2: Low State
            else
                cmd.WriteByte(0);//0:High State, 2: Low State
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            coefficient = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return status;
        }
        /// <summary>
        /// Get the model based tuning detune angle
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="state">Pulse state, 0: Low state, 1: High state</param>
        /// <param name="angle">Detune angle</param>
        virtual public int GetModelBasedDetuneAngle(int state, ref int angle)
        {
            //fetch the model based detune angle
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            cmd.SubCommand = 0x59;//sub-command
            // Selector 3 picks the detune angle.
            cmd.WriteByte(3);//0:Tuning Mode, 1: Reference Angle, 2: Loop Coefficient, 3: Model Base Detune Angle
            if (state == (int)VFP.Globals.PulsingState.LowState)
                cmd.WriteByte(2);//0:High State, 2: Low State
            else
                cmd.WriteByte(0);//0:High State, 2: Low State
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            // The detune angle is read as a signed Int32, so negative angles survive. Example:
            // bytes FF FF FF FF give -1, not 4294967295.
            angle = System.BitConverter.ToInt32(cmd.ReceivedData, 0);
            return status;
        }
        /// <summary>
        /// Get the model based initial gamma threshold
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="state">Pulse state, 0: Low state, 1: High state</param>
        /// <param name="threshold">Initial gamma threshold</param>
        virtual public int GetModelBasedInitialGammaThreshold(int state, ref uint threshold)
        {
            //fetch the model based initial gamma threshold
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            cmd.SubCommand = 0x59;//sub-command
            // From here on the field selector comes from the ModelBasedTuningMode enum rather than
            // a literal. The enum's numeric value is what goes on the wire, so renumbering the
            // enum changes the request.
            cmd.WriteByte((byte)VFP.Globals.ModelBasedTuningMode.InitialGammaThreshold);//4: Model Base Initial gamma threshold
            if (state == (int)VFP.Globals.PulsingState.LowState)
                cmd.WriteByte(2);//0:High State, 2: Low State
            else
                cmd.WriteByte(0);//0:High State, 2: Low State
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            threshold = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return status;
        }
        /// <summary>
        /// Get the gamma threshold Post Ignition Average Complex Point
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="state">Pulse state, 0: Low state, 1: High state</param>
        /// <param name="point">The post ignition average point</param>
        virtual public int GetGammaReferencePoint(int state, ref uint point)
        {
            //fetch the gamma reference point
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            cmd.SubCommand = 0x59;//sub-command
            // The reference point is read as unsigned. Its real and imaginary parts below are read
            // as signed.
            cmd.WriteByte((byte)VFP.Globals.ModelBasedTuningMode.GammaReferencePoint);//10: post ignition complex average point
            if (state == (int)VFP.Globals.PulsingState.LowState)
                cmd.WriteByte(2);//0:High State, 2: Low State
            else
                cmd.WriteByte(0);//0:High State, 2: Low State
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            point = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return status;
        }
        /// <summary>
        /// Get the gamma threshold post ignition average real
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="state">Pulse state, 0: Low state, 1: High state</param>
        /// <param name="reference">Get the post ignition average real reference</param>
        virtual public int GetGammaReferenceReal(int state, ref int reference)
        {
            //fetch the gamma reference real part
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            cmd.SubCommand = 0x59;//sub-command
            cmd.WriteByte((byte)VFP.Globals.ModelBasedTuningMode.GammaReferenceReal);//11: post ignition real
            if (state == (int)VFP.Globals.PulsingState.LowState)
                cmd.WriteByte(2);//0:High State, 2: Low State
            else
                cmd.WriteByte(0);//0:High State, 2: Low State
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            // The real part is signed because it can be negative.
            reference = System.BitConverter.ToInt32(cmd.ReceivedData, 0);
            return status;
        }
        /// <summary>
        /// Get the gamma threshold post ignition average imaginary
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="state">Pulse state, 0: Low state, 1: High state</param>
        /// <param name="reference">Get the post ignition average imaginary reference</param>
        virtual public int GetGammaReferenceImaginary(int state, ref int reference)
        {
            //fetch the gamma reference imaginary part
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            cmd.SubCommand = 0x59;//sub-command
            cmd.WriteByte((byte)VFP.Globals.ModelBasedTuningMode.GammaReferenceImaginary);//12: post ignition imaginary
            if (state == (int)VFP.Globals.PulsingState.LowState)
                cmd.WriteByte(2);//0:High State, 2: Low State
            else
                cmd.WriteByte(0);//0:High State, 2: Low State
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            // The imaginary part is read as a signed Int32, like the real part.
            reference = System.BitConverter.ToInt32(cmd.ReceivedData, 0);
            return status;
        }
        /// <summary>
        /// Get the model based second state gamma threshold
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="state">Pulse state, 0: Low state, 1: High state</param>
        /// <param name="threshold">Model based second state gamma threshold</param>
        virtual public int GetModelBasedSecondStateGammaThreshold(int state, ref uint threshold)
        {
            //fetch the model based second state gamma threshold
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            cmd.SubCommand = 0x59;//sub-command
            // This uses the same state byte rule as the other 0x59 reads: 2 for low, 0 otherwise.
            cmd.WriteByte((byte)VFP.Globals.ModelBasedTuningMode.SecondStateGammaThreshold);//22: Model based second state gamma threshold
            if (state == (int)VFP.Globals.PulsingState.LowState)
                cmd.WriteByte(2);//0:High State, 2: Low State
            else
                cmd.WriteByte(0);//0:High State, 2: Low State
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            threshold = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return status;
        }
        /// <summary>
        /// Get the model based initial gamma threshold timer
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="state">Pulse state, 0: Low state, 1: High state</param>
        /// <param name="threshold">Initial gamma threshold timer</param>
        virtual public int GetModelBasedInitialGammaThresholdTimer(int state, ref uint threshold)
        {
            //fetch the model based initial gamma threshold timer
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            cmd.SubCommand = 0x59;//sub-command
            // The timer is returned as an unsigned 32-bit value through the parameter named
            // threshold.
            cmd.WriteByte((byte)VFP.Globals.ModelBasedTuningMode.InitialGammaThresholdTimer);//23: Model base Initial gamma threshold timer
            if (state == (int)VFP.Globals.PulsingState.LowState)
                cmd.WriteByte(2);//0:High State, 2: Low State
            else
                cmd.WriteByte(0);//0:High State, 2: Low State
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            threshold = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return status;
        }
        /// <summary>
        /// Get the fixed frequency ramp time
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="state">Pulse state, 0: Low state, 1: High state</param>
        /// <param name="time">Ramp time in us</param>
        virtual public int GetFixedFrequencyRampTime(int state, ref ushort time)
        {
            //fetch the ramp time
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            // Sub-command 0x5D uses a different state encoding from 0x59: a 16-bit value, 0 for
            // low and 1 for high.
            cmd.SubCommand = 0x5D;//sub-command
            // Only LowState sends 0. Every other state value reads the high-state ramp time.
            if (state == (int)VFP.Globals.PulsingState.LowState)
                cmd.WriteShort(0);//0:Low State, 1: High State
            else
                cmd.WriteShort(1);//0:Low State, 1: High State
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            time = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }
        /// <summary>
        /// Get the requested tuning mask time
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="state">Pulse state, 0: Low state, 1: High state</param>
        /// <param name="maskTime">Tuning mask requested time in us</param>
        virtual public int GetRequestedTuningMaskTime(int state, ref ushort maskTime)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            // Sub-command 0x5E mixes state and requested/actual into one 16-bit selector: 0 and 2
            // are the low and high requested times, 1 and 3 the actual times. Each actual selector
            // is its requested selector plus one.
            cmd.SubCommand = 0x5E;//sub-command
            // Any state other than LowState reads the high-state value.
            if (state == (int)VFP.Globals.PulsingState.LowState)
                cmd.WriteShort(0);//0:Low Request, 2: High Request
            else
                cmd.WriteShort(2);//0:Low Request, 2: High Request
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            maskTime = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }
        /// <summary>
        /// Get the actual tuning mask time
        /// status:
        ///    Success                           0x0000
        ///    Error_RxTimeout                   0x0010
        ///    Error_DecodeMessage               0x0011
        ///    Error_MessageCheckSum             0x0018
        ///    Error_ModuleTransmitCheckSum      0x0012
        ///    Error_ModuleTransmitAcknowledge   0x0013
        ///    Error_ModuleReceiveCheckSum       0x0014
        ///    Error_ModuleReceiveAcknowledge    0x0015
        ///    Error_ModuleFailed_to_Respond     0x0016
        ///    Error_Invalid_size_blocked        0x0017
        /// </summary>
        /// <param name="state">Pulse state, 0: Low state, 1: High state</param>
        /// <param name="maskTime">Tuning mask actual time in us</param>
        virtual public int GetActualTuningMaskTime(int state, ref ushort maskTime)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AE.Cmd.CUSTOMER);
            cmd.SubCommand = 0x5E;//sub-command
            // Actual values use the odd selectors: 1 for low, 3 for any other state.
            if (state == (int)VFP.Globals.PulsingState.LowState)
                cmd.WriteShort(1);//1:Low Actual, 3: High Actual
            else
                cmd.WriteShort(3);//1:Low Actual, 3: High Actual
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            // The mask time is a 16-bit value in microseconds. On failure, maskTime keeps the
            // caller's value.
            maskTime = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }
    }
}
