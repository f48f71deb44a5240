#region Namespaces
using AECommLibrary;
using System;
using System.Collections.Generic;
#endregion

namespace VFP.Devices
{
    partial class Device_7434721_A00 : AEDevice,
                               VFP.Forms.Main.Input.IPowerOnOff,
                               VFP.Forms.Main.Input.IControlMode,
                               VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
                               VFP.Forms.Main.Input.IRegulationMode,
                               VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
                               VFP.Forms.Main.Input.ISetpoint,
                               VFP.Forms.Main.Input.ISetpointDurationTableMultiLevelPulsing,
                               VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
                               VFP.Forms.Main.Readout.IPowerReadoutMultiLevelPulsing,
                               VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
                               VFP.Forms.Main.Readout.IFrequencyReadoutQuadPulsing,
                               VFP.Forms.Main.Readout.IExternalReadbackBias,
                               VFP.Forms.Main.Info.IUnitInfo,
                               VFP.Forms.Main.Info.IFenneRo,
                               VFP.Forms.Main.Info.IProcessStatus,
                               VFP.Forms.Main.Info.IGeneratorReadings,
                               VFP.Forms.Main.Info.IFaultsWarnings,
                               VFP.Forms.Main.IBasicViewDualPulsing,
                               VFP.Forms.Main.IBasicViewStandard,
                               VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
                               VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
                               VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
                               VFP.Forms.Configuration.Frequency.IFrequencyBasic,
                               VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
                               VFP.Forms.Configuration.Frequency.IGammaThresholdModeMultiLevelPulsing,
                               VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
                               VFP.Forms.Configuration.Frequency.IIgnitionMode,
                               VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
                               VFP.Forms.Configuration.Frequency.IFrequencyStep,
                               VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
                               VFP.Forms.Configuration.Frequency.ISweepAutoFrequency,
                               VFP.Forms.Configuration.Frequency.IFrequencySkip,
                               VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
                               VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
                               VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
                               VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
                               VFP.Forms.Configuration.Frequency.IFastIgnition,
                               VFP.Forms.Configuration.Frequency.IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
                               VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
                               VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
                               VFP.Forms.Configuration.Frequency.ITuningDelayEvent,
                               VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
                               VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
                               VFP.Forms.Configuration.Pulsing.IPulsingMode,
                               VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
                               VFP.Forms.Configuration.Pulsing.IPulsingParameters,
                               VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
                               VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
                               VFP.Forms.Configuration.Pulsing.IPulsingOutput,
                               VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
                               VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing,
                               VFP.Forms.Configuration.Pulsing.IPulsingRamp,
                               VFP.Forms.Configuration.Pulsing.IPulsingParametersMultiLevelConsolidated,
                               VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
                               VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
                               VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
                               VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
                               VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
                               VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
                               VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
                               VFP.Forms.Configuration.Limits.IPowerLimits,
                               VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
                               VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
                               VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
                               VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
                               VFP.Forms.Configuration.ArcManagement.IArcStatus,
                               VFP.Forms.Configuration.SerialPort.ISerialPort,
                               VFP.Forms.Configuration.Network.INetwork,
                               VFP.Forms.Configuration.Recipe.IRecipe,
                               VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput,
                               VFP.Forms.Configuration.IEditRecipeDualPulsing,
                               VFP.Forms.Configuration.IEditRecipe,
                               VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
                               VFP.Forms.Configuration.UserCard.IUserCardLowScale,
                               VFP.Forms.Configuration.UserCard.IUserCardConfiguration,
                               VFP.Forms.Configuration.CEX.ICexControl,
                               VFP.Forms.Configuration.RTC.IRealTimeClock,
                               VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
                               VFP.Forms.Configuration.AutoStability.IAutoStabilityExtended,
                               VFP.Forms.Configuration.AutoStability.IAutoStability,
                               VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
                               VFP.Forms.Configuration.Watchdog.IWatchdog,
                               VFP.Forms.Configuration.IMD.IIMDControl,
                               VFP.Forms.Configuration.PIN.IPINReadOnly,
                               VFP.Forms.Technical.PIN.IPINEdit,
                               VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
                               VFP.Forms.Technical.Fan.IFanOperation4,
                               VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
                               VFP.Forms.Technical.Fan.IFanSmokeDetector2,
                               VFP.Forms.Technical.LEDPanel.ILEDPanel,
                               VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
                               VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
                               VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
                               VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
                               VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
                               VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
                               VFP.Forms.Technical.ControlLoop.IDACSlider,
                               VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
                               VFP.Forms.Technical.SPIBusADCData.IUserCardADC,
                               VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2,
                               VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1,
                               VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
                               VFP.Forms.Technical.Measurement.IMeasurementData,
                               VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
                               VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
                               VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
                               VFP.Forms.Technical.DMA.IRegisterEditorMultiLevelPulsing,
                               VFP.Forms.Technical.DMA.IDCSectionFPGA,
                               VFP.Forms.Configuration.ControlLoopGain.IControlLoopGain,
                               VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
                               VFP.Forms.Technical.Thermistor.IAirFlowCFM,
                               VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature,
                               VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,
                               VFP.Forms.Technical.UserCard.IUserCardBase,
                               VFP.Forms.Technical.UserCard.IOutputLatchData,
                               VFP.Forms.Technical.UserCard.IInputLatchData,
                               VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
                               VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
                               VFP.Forms.Technical.UserCard.IForwardPowerDAC,
                               VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
                               VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
                               VFP.Forms.EEPROM.IEEPROMDigitalSignature,
                               VFP.Forms.EEPROM.IEEPROM,
                               VFP.Forms.Logging.ILogging,
                               VFP.Forms.SmithChart.ISmithChart,
                               VFP.Forms.Statistics.IStatisticsDisplay,
                               VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
                               VFP.Forms.Monitor.IMonitor,
                               VFP.Forms.DataLogging.IDataLogging,
                               VFP.Forms.DataLogging.IInternalLoggingWithStatus,
                               VFP.Forms.DataLogging.IInternalLogging,
                               VFP.Forms.DataLogging.ILoggingEvent,
                               VFP.Forms.DataLogging.ICommunicationLogging,
                               VFP.Forms.DataLogging.ICustomerInternalDataLogging,
                               VFP.Forms.SweepLog.ISweepLogWithPSync,
                               VFP.Forms.SweepLog.ISweepLog,
                               VFP.Forms.TuningLog.ITuningLog,
                               VFP.Forms.FastDAQ.IFastDAQ,
                               VFP.Forms.ResetStatistics.IResetStatistics,
                               VFP.Forms.EasyButton.IEasyButton
    {
        //## ---------------------------------------------------------
        //## Device specific methods
        //## ---------------------------------------------------------

        public virtual int GetWarningCodeList(ref List<UInt16> warningList)
        {
            // Using pattern of function described in Comm Protocol doc:
            //
            //buff[1] = x0DF, buff[2] = x01, buff[3] = x00 (count)
            //   
            //    The response to this command will have at nine (9), possibly more bytes. 
            //    The first five bytes are the header; the eighth and ninth bytes are the 
            //    number of warning codes supported; and the tenth and eleventh bytes are 
            //    the first warning code.  Each additional warning code is two bytes.  

            // Clear the list and start from the beggining!
            warningList.Clear();

            // Create AEBusCmdData command with hex CMD of x0DF.
            AEBusCmdData cmdData = new AEBusCmdData(0xDF);

            // Write x02 for sub command of WarningCode. (AEBusCmdData class automatically writes x00 for count.)
            cmdData.WriteByte(0x02);

            // Execute(cmdData, int writeFlag); 
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status as reply.
            if (commStatus != 0)
            {
                // Any non-zero bus status is handed straight back to the caller. warningList stays
                // empty, because it was cleared before the command was sent.
                return commStatus;
            }

            // Each iteration, get the next value (stride 2 bytes) and return as uint16 value.
            for (int byte_ = 0; byte_ < (cmdData.ReceivedDataLength - 1); byte_ = byte_ + 2)
            {
                // Codes are read as little-endian 16-bit pairs from offset 0. The loop bound,
                // ReceivedDataLength - 1, leaves out an odd trailing byte, so 7 received bytes
                // yield 3 codes. A reply with zero bytes leaves the list empty.
                warningList.Add(BitConverter.ToUInt16(cmdData.ReceivedData, byte_));
            }

            // Return comm status reply.
            return commStatus;
        }

        // Reads the E4 temperature with type byte 0x00. The raw signed 16-bit value is returned
        // unscaled, and the comment above states its unit as 0.1 degree, so 253 would mean 25.3
        // °C. The ref value is changed only when the bus status is 0.
        public virtual int GetColdplateTemperature(ref Int16 coldplateTemp)
        {
            // Using pattern of function described in Comm Protocol doc:
            //
            //  Supporting function of:
            //  buff[1] = x0E4, buff[2] = x01, buff[3] = x00 (count), buff[4] = 8-bit unsigned value
            //
            //  Reads the Coldplate temperature in degrees Celsius of the generator with a 
            //  temperature range of -20.0 to 100.0 units in 0.1 degrees. 
            //
            //  An additional type byte can be used with this command to allow runtime adjustments 
            //  in the offsets for use with the RF or DC section coldplate thermal connectors depending 
            //  on thermal characteriztion of the chassis. 
            //
            //  The following constants will be provided as enums for ease of development:
            //      0x00 - Coldplate
            //      0x01 - DC Coldplate 
            //      0x02 - RF Coldplate
            //
            //  This function performs only the coldplate measurement of 0x00.


            // Create AEBusCmdData command with hex CMD of x0E4.
            AEBusCmdData cmdData = new AEBusCmdData(0xE4);

            // Write x00 for subcommand of Coldplate.  AEBusCmdData class automatically writes x00 for length.
            cmdData.WriteByte(0x00);

            // Execute(cmdData, int writeFlag); 
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure coldplateTemp keeps whatever value the caller passed in.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            coldplateTemp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;

        }

        // This is the general form of the E4 read. itemNum is sent as the type byte unchecked, so
        // any byte value goes out on the bus. The method returns the signed 16-bit raw reading
        // from reply offset 0.
        public virtual int GetItemTemperature(byte itemNum, ref Int16 temp)
        {
            // Using pattern of function described in Comm Protocol doc:
            //
            //buff[1] = x0E4, buff[2] = x01, buff[3] = x00 (count), buff[4] = 8-bit 
            //          unsigned value
            //
            //  Coldplate Temperature
            //
            //  An additional type byte can be used with this command to allow runtime 
            //  adjustments in the offsets for use with the RF or DC section coldplate 
            //  thermal connectors depending on thermal characteriztion of the chassis. 
            //
            //  Same as above, except here subcommand will be the value parameter 

            // Create AEBusCmdData command with hex CMD of x0E4.
            AEBusCmdData cmdData = new AEBusCmdData(0xE4);

            // Write the item number as sub command.  AEBusCmdData class automatically writes x00 for count.
            cmdData.WriteByte(itemNum);

            // Execute(cmdData, int writeFlag); 
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure temp is left untouched.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;

        }

        // This is the E4 read with the type byte fixed at 0x01. It is equivalent to
        // GetItemTemperature(0x01, ref temp).
        public virtual int GetDCColdplateThermistorTemperature(ref Int16 temp)
	    {
            // Using pattern of function described in Comm Protocol doc:
            //
            //buff[1] = x0E4, buff[2] = x01, buff[3] = x00 (count), buff[4] = 8-bit 
            //          unsigned value
            //
            //  Coldplate Temperature
            //
            //  An additional type byte can be used with this command to allow runtime 
            //  adjustments in the offsets for use with the RF or DC section coldplate 
            //  thermal connectors depending on thermal characteriztion of the chassis. 
            //
            //  Same as above, except here the value is used to select either DC (1) or RF (2)
            //  coldplate temperature.

       

            // Create AEBusCmdData command with hex CMD of x0E4.
            AEBusCmdData cmdData = new AEBusCmdData(0xE4);

            // Write x01 for sub command of DCColdplate.  AEBusCmdData class automatically writes x00 for count.
            cmdData.WriteByte(0x01);

            // Execute(cmdData, int writeFlag); 
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure temp is left untouched.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;

        }

        // This is the E4 read with the type byte fixed at 0x02. It is equivalent to
        // GetItemTemperature(0x02, ref temp).
        public virtual int GetRFColdplateThermistorTemperature(ref Int16 temp)
	    {
            // Using pattern of function described in Comm Protocol doc:
            //
            //buff[1] = x0E4, buff[2] = x01, buff[3] = x00 (count), buff[4] = 8-bit 
            //          unsigned value
            //
            //  Coldplate Temperature
            //
            //  An additional type byte can be used with this command to allow runtime 
            //  adjustments in the offsets for use with the RF or DC section coldplate 
            //  thermal connectors depending on thermal characteriztion of the chassis. 
            //
            //  Same as above, except here the value is used to select either DC (1) or RF (2)
            //  coldplate temperature.

       
            // Create AEBusCmdData command with hex CMD of x0E4.
            AEBusCmdData cmdData = new AEBusCmdData(0xE4);

            // Write x02 for sub command of RFColdplate.  AEBusCmdData class automatically writes x00 for count.
            cmdData.WriteByte(0x02);

            // Execute(cmdData, int writeFlag); 
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure temp is left untouched.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;

        }

        // This is the E4 read with type byte 0x03. It is equivalent to GetItemTemperature(0x03,
        // ref temp).
        public virtual int GetAmbientThermistorTemperature(ref Int16 temp)
        {
            // Using pattern of function described in Comm Protocol doc:
            //
            //buff[1] = x0E4, buff[2] = x01, buff[3] = x00 (count), buff[4] = 8-bit 
            //          unsigned value
            //
            //  Coldplate Temperature
            //
            //  An additional type byte can be used with this command to allow 
            //  runtime adjustments in the offsets for use with the RF or DC section 
            //  coldplate thermal connectors depending on thermal characteriztion of 
            //  the chassis. 
            //
            //  Same as above, except here the value is used to select either 
            //  DC (1) or RF (2) coldplate temperature.

            // Create AEBusCmdData command with hex CMD of x0E4.
            AEBusCmdData cmdData = new AEBusCmdData(0xE4);

            // Write x03 for sub command of AmbientThermistor.  AEBusCmdData class automatically writes x00 for count.
            cmdData.WriteByte(0x03);

            // Execute(cmdData, int writeFlag); 
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure temp is left untouched.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;

        }

        // This is the E4 read with type byte 0x04. It is equivalent to GetItemTemperature(0x04,
        // ref temp).
        public virtual int GetHeatedThermistorTemperature(ref Int16 temp)
	    {
            // Using pattern of function described in Comm Protocol doc:
            //
            //buff[1] = x0E4, buff[2] = x01, buff[3] = x00 (count), buff[4] = 8-bit 
            //          unsigned value
            //
            //  Coldplate Temperature
            //
            //  An additional type byte can be used with this command to allow runtime 
            //  adjustments in the offsets for use with the RF or DC section coldplate 
            //  thermal connectors depending on thermal characteriztion of the chassis. 
            //
            //  Same as above, except here the value is used to select either DC (1) or RF (2)
            //  coldplate temperature.

       
            // Create AEBusCmdData command with hex CMD of x0E4.
            AEBusCmdData cmdData = new AEBusCmdData(0xE4);

            // Write x04 for sub command of Heated Thermistor.  AEBusCmdData class automatically writes x00 for count.
            cmdData.WriteByte(0x04);

            // Execute(cmdData, int writeFlag); 
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure temp is left untouched.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;

        }

        // Reads F8 sub-command 0x01. The reply holds four little-endian bytes, which are decoded
        // as a UInt32.
        public virtual int GetFrequencyStepMinimum(ref UInt32 min)
        {

            // Data Read Example:
            //
            //     CMD: F8
            //     Write Data Count: 01
            //     Write Data: 01
            //     
            //     Reply Data Count: 04
            //     Reply Data: LL LL HH HH 


            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // The sub-command byte alone makes up the one-byte write payload. No further data
            // follows it.
            cmdData.SubCommand = 0x01;  // Step Freq Min

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure min is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            min = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // Reads F8 sub-command 0x02. The reply is four little-endian bytes, decoded as a UInt32.
        public virtual int GetFrequencyStepMaximum(ref UInt32 max)
        {

            // Data Read Example:
            //
            //     CMD: F8
            //     Write Data Count: 01
            //     Write Data: 02
            //     
            //     Reply Data Count: 04
            //     Reply Data: LL LL HH HH 


            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // The 0x02 sub-command is the only payload byte.
            cmdData.SubCommand = 0x02; // Step Freq Max

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure max is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            max = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // Reads F8 sub-command 0x03. The reply is a little-endian UInt16 at offset 0.
        public virtual int GetStepUpGain(ref UInt16 gain)
        {
            // Data Read Example:
            //
            //     CMD: F8
            //     Write Data Count: 01
            //     Write Data: 03
            //     
            //     Reply Data Count: 02
            //     Reply Data: LL HH


            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // The 0x03 sub-command is the only payload byte.
            cmdData.SubCommand = 0x03; // Step Up Gain

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure gain is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            gain = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // Reads F8 sub-command 0x04. The reply is a little-endian UInt16 at offset 0.
        public virtual int GetStepDownGain(ref UInt16 gain)
        {
            // Data Read Example:
            //
            //     CMD: F8
            //     Write Data Count: 01
            //     Write Data: 04
            //     
            //     Reply Data Count: 02
            //     Reply Data: LL HH

            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // The 0x04 sub-command is the only payload byte.
            cmdData.SubCommand = 0x04; // Step Down Gain

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure gain is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            gain = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // Reads F8 sub-command 0x06 with no state selector. The payload is one byte long.
        public virtual int GetGammaThresholdHigh(ref UInt16 threshold)
        {
            // Data Read Example:
            // 
            //    GetGammaThresholdHigh:
            // 
            //        CMD: F8
            //        Write Data Count: 01
            //        Write Data: 06
            //        
            //        Reply Data Count: 02
            //        Reply Data: LL HH
            //     

            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);

            // Sub Cmd gamma threshold high 
            cmdData.SubCommand = 0x06;

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure threshold is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // This overload adds a 16-bit state selector after sub-command 0x06, so the payload grows
        // to three bytes. Caller state 0 is sent as 2, state 1 is sent as 1, and every other value
        // is sent as 3.
        public virtual int GetGammaThresholdHigh(int state, ref UInt16 threshold)
        {
            // Data Read Example:
            // 
            //    GetGammaThresholdHigh:
            // 
            //        CMD: F8
            //        Write Data Count: 01
            //        Write Data: 06
            //        
            //        Reply Data Count: 02
            //        Reply Data: LL HH

            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);

            // Sub Cmd gamma threshold high 
            cmdData.SubCommand = 0x06;

            // The mapping is not an identity: state 0 goes out as selector 2. For example, state 0
            // produces the write data 06 02 00.
            if (state == 0)
            {
                // The selector is written little-endian, as 02 00.
                cmdData.WriteUShort(2);
            }
            else if (state == 1)
            {
                // State 1 produces the write data 06 01 00.
                cmdData.WriteUShort(1);
            }
            else
            {
                // Every other state value, negative numbers included, collapses to selector 3,
                // giving 06 03 00.
                cmdData.WriteUShort(3);
            }

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure threshold is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // Reads F8 sub-command 0x07 with no state selector.
        public virtual int GetGammaThresholdLow(ref UInt16 threshold)
        {
            // Data Read Example:
            //
            // GetGammaThresholdLow:
            //
            //     CMD: F8
            //     Write Data Count: 01
            //     Write Data: 07
            //     
            //     Reply Data Count: 02
            //     Reply Data: LL HH
            //  

            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);

            // Sub Cmd gamma threshold low  
            cmdData.SubCommand = 0x07;

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure threshold is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // This overload uses the same state-to-selector mapping as the high-threshold read, but
        // with sub-command 0x07. State 0 maps to 2, state 1 to 1, and any other value to 3.
        public virtual int GetGammaThresholdLow(int state, ref UInt16 threshold)
        {
            // Data Read Example:
            //
            // GetGammaThresholdLow:
            //
            //     CMD: F8
            //     Write Data Count: 01
            //     Write Data: 07
            //     
            //     Reply Data Count: 02
            //     Reply Data: LL HH
            //  

            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xF8);

            // Sub Cmd gamma threshold low  
            cmdData.SubCommand = 0x07;

            // State 0 goes out as selector 2, giving 07 02 00.
            if (state == 0)
            {
                // The selector is written as a little-endian 16-bit value.
                cmdData.WriteUShort(2);
            }
            else if (state == 1)
            {
                // State 1 produces the write data 07 01 00.
                cmdData.WriteUShort(1);
            }
            else
            {
                // Any other state produces 07 03 00.
                cmdData.WriteUShort(3);
            }

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure threshold is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // Reads F8 sub-command 0x08 with no extra data. The pulsing variant below differs only by
        // a trailing selector.
        public virtual int GetMaxTuningCount(ref UInt16 count)
        {
            // Data Read Example:
            //     CMD: F8
            //     Write Data Count: 01
            //     Write Data: 08
            //     
            //     Reply Data Count: 02
            //     Reply Data: LL HH
            //   

            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // Sub Cmd Max Tuning Count
            cmdData.SubCommand = 0x08;

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure count is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            count = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // Reads the same 0x08 item, followed by a 16-bit selector of 1. The write data is 08 01
        // 00, matching the example above.
        public virtual int GetMaxTuningCountPulsing(ref UInt16 count)
        {
            // Data Read Example:
            //     CMD: F8
            //     Write Data Count: 03
            //     Write Data: 08 01 00
            //     
            //     Reply Data Count: 02
            //     Reply Data: LL HH

            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // Sub Cmd Max Tuning Count
            cmdData.SubCommand = 0x08;

            // WriteShort(1) puts the little-endian bytes 01 00 on the bus. This is what separates
            // this request from the plain GetMaxTuningCount request.
            cmdData.WriteShort(1);

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure count is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            count = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // Reads F8 sub-command 0x0F. The reply is a UInt16 at offset 0.
        public virtual int GetIgnitionMode(ref UInt16 mode)
        {
            // Data Read Example:
            //    
            //     CMD: F8
            //     Write Data Count: 01
            //     Write Data: 0F
            //     
            //     Reply Data Count: 02
            //     Reply Data: LL HH


            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // Sub Cmd Ignition Mode
            cmdData.SubCommand = 0x0F;

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure mode is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // Reads F8 sub-command 0x10. The reply is a UInt16 at offset 0.
        public virtual int GetCexLockMode(ref UInt16 LockMode)
        {
            // Data Read Example:
            //
            //     CMD: F8
            //     Write Data Count: 01
            //     Write Data: 10
            //     
            //     Reply Data Count: 02
            //     Reply Data: LL HH


            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // The 0x10 sub-command is the only payload byte.
            cmdData.SubCommand = 0x10;  // CEX Lock Mode

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure LockMode is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            LockMode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // The example above shows a four-byte reply, and all four bytes are decoded.
        // BitConverter.ToUInt32 reads offsets 0 to 3, so the full 32-bit value is returned.
        public virtual int GetScanStepSize(ref UInt32 stepSize)
        {
            // Data Read Example:
            //
            //     CMD: F8
            //     Write Data Count: 01
            //     Write Data: 11
            //     
            //     Reply Data Count: 04
            //     Reply Data: LL LL HH HH


            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // The 0x11 sub-command is the only payload byte.
            cmdData.SubCommand = 0x11;  // Scan Step Size

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure stepSize is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            stepSize = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // Reads F8 sub-command 0x14. The reply is a UInt16 at offset 0.
        public virtual int GetCexOutputMode(ref UInt16 OutputMode)
        {
            // Data Read Example:
            //    
            //     CMD: F8
            //     Write Data Count: 01
            //     Write Data: 14 
            //     
            //     Reply Data Count: 02
            //     Reply Data: LL HH

            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // The 0x14 sub-command is the only payload byte.
            cmdData.SubCommand = 0x14;  // Output Mode

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure OutputMode is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            OutputMode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // Reads F8 sub-command 0x15. The reply is a UInt16 at offset 0.
        public virtual int GetGammaThresholdMode(ref UInt16 mode)
        {
            // Data Read Example:
            //     CMD: F8
            //     Write Data Count: 01
            //     Write Data: 15
            //     
            //     Reply Data Count: 02
            //     Reply Data: LL HH
            //     

            // Create AEBusCmdData command with hex CMD X0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // The 0x15 sub-command is the only payload byte.
            cmdData.SubCommand = 0x15; // Gamma Threshold Mode

            // Execute(cmdData, true) - must be true so it reads the results
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure mode is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // Reads F8 sub-command 0x16 with no state selector.
        public virtual int GetTuningStepTime(ref UInt16 time)
        {
            // Data Read Example:
            //
            // GetTuningStepTime:
            //
            //     CMD: F8
            //     Write Data Count: 01
            //     Write Data: 16
            //     
            //     Reply Data Count: 02
            //     Reply Data: LL HH
            //    

            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // The 0x16 sub-command is the only payload byte.
            cmdData.SubCommand = 0x16; // Tuning Step Time

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure time is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // This overload uses the same state-to-selector mapping as the gamma threshold reads.
        // State 0 maps to 2, state 1 to 1, and anything else to 3. Each selector is sent as a
        // 16-bit value after 0x16.
        public virtual int GetTuningStepTime(int state, ref UInt16 time)
        {
            // Data Read Example:
            //
            // GetTuningStepTime:
            //
            //     CMD: F8
            //     Write Data Count: 01
            //     Write Data: 16
            //     
            //     Reply Data Count: 02
            //     Reply Data: LL HH
            //    

            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // The 16-bit state selector chosen below follows this sub-command.
            cmdData.SubCommand = 0x16; // Tuning Step Time

            // State 0 produces the write data 16 02 00.
            if (state == 0)
            {
                // The selector is written as little-endian 16 bits.
                cmdData.WriteUShort(2);
            }
            else if (state == 1)
            {
                // State 1 produces the write data 16 01 00.
                cmdData.WriteUShort(1);
            }
            else
            {
                // Any other state produces 16 03 00.
                cmdData.WriteUShort(3);
            }

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure time is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // Reads F8 sub-command 0x17. The reply is a UInt16 at offset 0.
        public virtual int GetTuningGainDelay(ref UInt16 delay)
        {

            // Data Request Example:
            //
            //     CMD: F8
            //     Write Data Count: 01
            //     Write Data: 17
            //     
            //     Reply Data Count: 02
            //     Reply Data: xx xx
            //     

            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // The 0x17 sub-command is the only payload byte.
            cmdData.SubCommand = 0x17; // Tuning Gain Delay

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure delay is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            delay = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // Reads F8 sub-command 0x2B. The reply is a UInt16 at offset 0.
        public virtual int GetIMDFilterFrequency(ref UInt16 IMDFilterFrequency)
        {
             
            // Data Request Example:
            //
            //     CMD: F8
            //     Write Data Count: 01
            //     Write Data: 2B
            //     
            //     Reply Data Count: 02
            //     Reply Data: xx xx

            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // The 0x2B sub-command is the only payload byte.
            cmdData.SubCommand = 0x2B; // IMD Filter Frequency

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure IMDFilterFrequency is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            IMDFilterFrequency = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // Reads F8 sub-command 0x2C. The reply is decoded as an unsigned 16-bit value.
        public virtual int GetCEXOutputPhaseOffset(ref UInt16 OutputPhaseOffset)
	    {
               
            // Data Request Example:
            //
            //     CMD: F8
            //     Write Data Count: 01
            //     Write Data: 2C
            //     
            //     Reply Data Count: 02
            //     Reply Data: xx xx

            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // The 0x2C sub-command is the only payload byte.
            cmdData.SubCommand = 0x2C; // Output Phase Offset

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure OutputPhaseOffset is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            OutputPhaseOffset = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // Reads F8 sub-command 0x2D. Unlike its neighbours, the reply is decoded as signed Int16,
        // so a raw value of 0xFFFF reads as -1.
        public virtual int GetUserPowerCorrectionCoefficient(ref Int16 coeff)
	    {
                
            // Data Request Example:
            //
            //     CMD: F8
            //     Write Data Count: 01
            //     Write Data: 2D
            //     
            //     Reply Data Count: 02
            //     Reply Data: xx xx

            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // The 0x2D sub-command is the only payload byte.
            cmdData.SubCommand = 0x2D; // User Power Correction Coefficient

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure coeff is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            coeff = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // This is the first of the auto-stability reads. Each one sends 0x2F and then a 16-bit
        // item selector, from 1 to 9 across the methods below.
        public virtual int GetAutoStabilityMode(ref UInt16 StabilityMode)
	    {
               
            // Data Request Example:
            //
            //     CMD: F8
            //     Write Data Count: 03
            //     Write Data: 2F 01 00
            //     
            //     Reply Data Count: 02
            //     Reply Data: xx xx

            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // 0x2F is shared by every auto-stability item. The selector written next picks the
            // item.
            cmdData.SubCommand = 0x2F; // AutoStability
            // Selector 1 is written little-endian, giving the write data 2F 01 00.
            cmdData.WriteUShort(0x01); // Subsub command of Autostability Mode.

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure StabilityMode is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            StabilityMode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // This is the auto-stability item 2 read. The reply is a UInt16 at offset 0.
        public virtual int GetAutoStabilityStartDelay(ref UInt16 StartDelay)
	    {

            // Data Request Example:
            //
            //     CMD: F8
            //     Write Data Count: 03
            //     Write Data: 2F 02 00
            //     
            //     Reply Data Count: 02
            //     Reply Data: xx xx
            //     

            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // 0x2F is the shared auto-stability sub-command.
            cmdData.SubCommand = 0x2F; // AutoStability
            // Selector 2 gives the write data 2F 02 00.
            cmdData.WriteUShort(0x02); // Subsub command of Autostability Start Delay.

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure StartDelay is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            StartDelay = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // This is the auto-stability item 3 read. The reply is a UInt16 at offset 0.
        public virtual int GetAutoStabilityEnterThreshold(ref UInt16 EnterThreshold)
	    {

            // Data Request Example:
            //
            //     CMD: F8
            //     Write Data Count: 03
            //     Write Data: 2F 03 00
            //     
            //     Reply Data Count: 02
            //     Reply Data: xx xx
            //     

            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // 0x2F is the shared auto-stability sub-command.
            cmdData.SubCommand = 0x2F; // AutoStability
            // Selector 3 gives the write data 2F 03 00.
            cmdData.WriteUShort(0x03); // Subsub command of Autostability Enter Threshold.

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure EnterThreshold is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            EnterThreshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // This is the auto-stability item 4 read. The reply is a UInt16 at offset 0.
        public virtual int GetAutoStabilityExitThreshold(ref UInt16 ExitThreshold)
	    {
                
            // Data Request Example:
            //
            //     CMD: F8
            //     Write Data Count: 03
            //     Write Data: 2F 04 00
            //     
            //     Reply Data Count: 02
            //     Reply Data: xx xx

            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // 0x2F is the shared auto-stability sub-command.
            cmdData.SubCommand = 0x2F; // AutoStability
            // Selector 4 gives the write data 2F 04 00.
            cmdData.WriteUShort(0x04); // Subsub command of Autostability Exit Threshold.

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure ExitThreshold is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            ExitThreshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // This is the auto-stability item 5 read. The reply is a UInt16 at offset 0.
        public virtual int GetAutoStabilityRampRate(ref UInt16 rampRate)
	    {

            // Data Request Example:
            //
            //     CMD: F8
            //     Write Data Count: 03
            //     Write Data: 2F 05 00
            //     
            //     Reply Data Count: 02
            //     Reply Data: xx xx

            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // 0x2F is the shared auto-stability sub-command.
            cmdData.SubCommand = 0x2F; // AutoStability
            // Selector 5 gives the write data 2F 05 00.
            cmdData.WriteUShort(0x05); // Subsub command of Autostability Ramp Rate.

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure rampRate is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            rampRate = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // This is the auto-stability item 6 read. The reply is a UInt16 at offset 0.
        public virtual int GetAutoStabilityStepSize(ref UInt16 stepSize)
	    {
                
            // Data Request Example:
            //
            //     CMD: F8
            //     Write Data Count: 03
            //     Write Data: 2F 06 00
            //     
            //     Reply Data Count: 02
            //     Reply Data: xx xx
            //     

            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // 0x2F is the shared auto-stability sub-command.
            cmdData.SubCommand = 0x2F; // AutoStability
            // Selector 6 gives the write data 2F 06 00.
            cmdData.WriteUShort(0x06); // Subsub command of Autostability Step Size.

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure stepSize is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            stepSize = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // This is the auto-stability item 7 read. The reply is a UInt16 at offset 0.
        public virtual int GetAutoStabilityTuningThreshold1(ref UInt16 threshold)
	    {
                
            // Data Request Example:
            //
            //     CMD: F8
            //     Write Data Count: 03
            //     Write Data: 2F 07 00
            //     
            //     Reply Data Count: 02
            //     Reply Data: xx xx

            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // 0x2F is the shared auto-stability sub-command.
            cmdData.SubCommand = 0x2F; // AutoStability
            // Selector 7 gives the write data 2F 07 00.
            cmdData.WriteUShort(0x07); // Subsub command of Autostability Tuning Threshold 1.

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure threshold is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // This is the auto-stability item 8 read. The reply is a UInt16 at offset 0.
        public virtual int GetAutoStabilityTuningThreshold2(ref UInt16 threshold)
	    {
                
            // Data Request Example:
            //
            //     CMD: F8
            //     Write Data Count: 03
            //     Write Data: 2F 08 00
            //     
            //     Reply Data Count: 02
            //     Reply Data: xx xx

            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // 0x2F is the shared auto-stability sub-command.
            cmdData.SubCommand = 0x2F; // AutoStability
            // Selector 8 gives the write data 2F 08 00.
            cmdData.WriteUShort(0x08); // Subsub command of Autostability Tuning Threshold 2.

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure threshold is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // This is the auto-stability item 9 read. The reply is a UInt16 at offset 0.
        public virtual int GetAutoStabilityOscillationMonitor(ref UInt16 monitor)
	    {

            // Data Request Example:
            //
            //     CMD: F8
            //     Write Data Count: 03
            //     Write Data: 2F 09 00
            //     
            //     Reply Data Count: 02
            //     Reply Data: xx xx
            //     

            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // 0x2F is the shared auto-stability sub-command.
            cmdData.SubCommand = 0x2F; // AutoStability
            // Selector 9 gives the write data 2F 09 00.
            cmdData.WriteUShort(0x09); // Subsub command of Autostability Oscillation Monitor.

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure monitor is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            monitor = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // Reads F8 sub-command 0x33 with no selector. The reply is a UInt16 at offset 0.
        public virtual int GetFixedFrequencyMemoryMode(ref UInt16 mode)
        {
            // Data Read Example:
            //     CMD: F8
            //     Write Data Count: 01
            //     Write Data: 33
            //     
            //     Reply Data Count: 02
            //     Reply Data: LL HH


            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // The 0x33 sub-command is the only payload byte.
            cmdData.SubCommand = 0x33; // Fixed frequency memory mode

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure mode is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // Sub-command 0x34 takes a 16-bit selector. Selector 0 is read here, and the next method
        // reads selector 1 of the same item.
        public virtual int GetVariableToFixedTuningMode(ref UInt16 mode)
	    {

            // Data Request Example:
            //
            //     CMD: F8
            //     Write Data Count: 03
            //     Write Data: 34 00 00 
            //     
            //     Reply Data Count: 02
            //     Reply Data: yy yy

            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // Sub-command 0x34 is shared with GetFixedToVariableTuningMode. Only the selector that
            // follows tells the two requests apart.
            cmdData.SubCommand = 0x34; // Variable to Fixed Mode
            // Selector 0 gives the write data 34 00 00.
            cmdData.WriteUShort(0x00); // Subsub command of get current variable to fixed setting.

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure mode is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // Reads selector 1 of sub-command 0x34.
        public virtual int GetFixedToVariableTuningMode(ref UInt16 mode)
	    {
                
            // Data Request Example:
            //
            //     CMD: F8
            //     Write Data Count: 03
            //     Write Data: 34 01 00 
            //     
            //     Reply Data Count: 02
            //     Reply Data: yy yy

            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // This is the same 0x34 sub-command as the variable-to-fixed read.
            cmdData.SubCommand = 0x34; // Variable to Fixed Mode
            // Selector 1 gives the write data 34 01 00.
            cmdData.WriteUShort(0x01); // Subsub command of get current fixed transition mode setting.

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure mode is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // Both outputs are out parameters, so they must be assigned on every path. On any bus
        // failure the caller receives 0 for both.
        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out UInt32 UserFilterTimeConstant)
	    {
            // This assignment is required before the early return, because out parameters must be
            // set on every exit.
            UserReadbackDAC = 0;
            // The time constant is likewise reported as 0 when the bus fails.
            UserFilterTimeConstant = 0;
                
            // Data Request Example:
            //  
            //     CMD: F8
            //     Write Data Count: 01
            //     Write Data: 35
            //     
            //     Reply Data Count: 01
            //     Reply Data: xx

            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // The 0x35 sub-command is the only payload byte.
            cmdData.SubCommand = 0x35; // User Readback Filter Config

            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure both outputs stay 0 from the assignments above.
                return commStatus;
            }

            // If everything is alright, return values as reference.
            UserReadbackDAC            = cmdData.ReceivedData[0];
            // The time constant is read little-endian from bytes 1 to 4, directly after the
            // one-byte DAC field. The reply therefore needs at least 5 bytes, even though the
            // example above shows a count of 1.
            UserFilterTimeConstant     = BitConverter.ToUInt32(cmdData.ReceivedData, 1);

            // Return comm status reply.
            return commStatus;
        }

        // This method reads the whole dual-pulsing block in one request and decodes it by fixed
        // offsets. Pulse-wide fields come first at bytes 0 to 7. The state-one group starts at 8
        // and the state-zero group at 32, each 24 bytes long. On a bus failure every ref argument
        // keeps the value the caller passed in.
        public virtual int GetDualPulsingControls(ref UInt16 pulsingEnabled, ref UInt16 pulsingDutyCycle, ref UInt32 pulsingFrequency, ref UInt32 stateOneSyncDelay, ref UInt32 stateOneSetpoint, ref UInt16 stateOneRegulationMode, ref UInt16 stateOneAutoFreqTuning, ref UInt32 stateOneFixedFreq, ref UInt32 stateOneTuningStartFreq, ref UInt32 stateZeroSyncDelay, ref UInt32 stateZeroSetpoint, ref UInt16 stateZeroRegulationMode, ref UInt16 stateZeroAutoFreqTuning, ref UInt32 stateZeroFixedFreq, ref UInt32 stateZeroTuningStartFreq)
	    {
               
            // Data Request Example:
            //
            // Read Pulsing Control:
            //     
            //     CMD: F8
            //     Write Data Count: 03
            //     Write Data: 36 01 00
            //     
            //     Reply Data Count: 41
            //     Reply Data: xx

            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // 0x36 selects the pulsing control block.
            cmdData.SubCommand = 0x36; // Pulsing Control

            // Selector 1 gives the write data 36 01 00.
            cmdData.WriteUShort(0x01); // Subsub command for reading pulsing controls.


            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // No field is written on failure.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            pulsingEnabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            // Offsets step by field size: UInt16 fields at 0 and 2, then UInt32 fields from 4.
            pulsingDutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            // Bytes 4 to 7 are decoded little-endian as a UInt32.
            pulsingFrequency = BitConverter.ToUInt32(cmdData.ReceivedData, 4);
            // The state-one group begins here at offset 8. The state-zero group repeats the same
            // layout 24 bytes later, at offset 32.
            stateOneSyncDelay = BitConverter.ToUInt32(cmdData.ReceivedData, 8);
            // Bytes 12 to 15 are decoded little-endian as a UInt32.
            stateOneSetpoint = BitConverter.ToUInt32(cmdData.ReceivedData, 12);
            // This is a 2-byte field at offset 16.
            stateOneRegulationMode = BitConverter.ToUInt16(cmdData.ReceivedData, 16);
            // Bytes 18 to 21 are skipped and the next field is read at offset 22. State zero skips
            // the matching bytes 42 to 45, at 40 + 2 up to 46.
            stateOneAutoFreqTuning = BitConverter.ToUInt16(cmdData.ReceivedData, 22);
            // Bytes 24 to 27 are decoded little-endian as a UInt32.
            stateOneFixedFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 24);
            // This is the last state-one field, covering bytes 28 to 31.
            stateOneTuningStartFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 28);
            // This is the first state-zero field. It sits at 8 + 24 = 32.
            stateZeroSyncDelay = BitConverter.ToUInt32(cmdData.ReceivedData, 32);
            // This is 12 + 24 = 36.
            stateZeroSetpoint = BitConverter.ToUInt32(cmdData.ReceivedData, 36);
            // This is 16 + 24 = 40.
            stateZeroRegulationMode = BitConverter.ToUInt16(cmdData.ReceivedData, 40);
            // This is 22 + 24 = 46, repeating the state-one gap.
            stateZeroAutoFreqTuning = BitConverter.ToUInt16(cmdData.ReceivedData, 46);
            // This is 24 + 24 = 48.
            stateZeroFixedFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 48);
            // This is 28 + 24 = 52, covering bytes 52 to 55. The reply therefore needs at least 56
            // bytes.
            stateZeroTuningStartFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 52);

            // Return comm status reply.
            return commStatus;
        }

        // This is the first of the Fast DAQ reads. Each sends 0x37 and then a 16-bit selector from
        // 1 to 4.
        public virtual int GetFastDAQMemoryType(ref UInt16 type)
        {
            // Data Read Examples:
            // 
            //    type:
            // 
            //        CMD: F8
            //        Write Data Count: 03
            //        Write Data: 37 01 00
            //        Reply Data Count: 02
            //        Reply Data: LL HH
            //     

            
            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // 0x37 is shared by all Fast DAQ items.
            cmdData.SubCommand = 0x37; // Fast DAQ

            // Selector 1 gives the write data 37 01 00.
            cmdData.WriteUShort(0x01); // Subsub command for configuration of FastDAQ Type.


            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure type is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            type = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // This is the Fast DAQ selector 2 read. The reply is a UInt16 at offset 0.
        public virtual int GetFastDAQTriggerSource(ref UInt16 source)
	    {

            //
            //    trigger source:
            //
            //        CMD: F8
            //        Write Data Count: 03
            //        Write Data: 37 02 00
            //        
            //        Reply Data Count: 02
            //        Reply Data: LL HH

            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // 0x37 is the shared Fast DAQ sub-command.
            cmdData.SubCommand = 0x37; // Fast DAQ
            // Selector 2 gives the write data 37 02 00.
            cmdData.WriteUShort(0x02); // Subsub command for configuration of FastDAQ Trigger Source.


            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure source is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            source = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // This is the Fast DAQ selector 3 read. The reply is a UInt16 at offset 0.
        public virtual int GetFastDAQTriggerPosition(ref UInt16 position)
	    {

            // Data Read Examples:
            // 
            //    position:
            //
            //        CMD: F8
            //        Write Data Count: 03
            //        Write Data: 37 03 00
            //        Reply Data Count: 02
            //        Reply Data: LL HH
            //     

            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // 0x37 is the shared Fast DAQ sub-command.
            cmdData.SubCommand = 0x37; // Fast DAQ
            // Selector 3 gives the write data 37 03 00.
            cmdData.WriteUShort(0x03); // Subsub command for configuration of FastDAQ Trigger Position.


            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure position is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            position = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }

        // This is the Fast DAQ selector 4 read. Unlike the other Fast DAQ items, its reply is four
        // bytes, decoded little-endian as a UInt32.
        public virtual int GetFastDAQSampleRate(ref UInt32 rate)
	    {
                
            // Data Read Examples:
            // 
            //    rate:
            //
            //        CMD: F8
            //        Write Data Count: 03
            //        Write Data: 37 04 00
            //        Reply Data Count: 04
            //        Reply Data: LL LL HH HH
            // 

            // Create AEBusCmdData command with hex CMD of x0F8.
            AEBusCmdData cmdData = new AEBusCmdData(0xf8);

            // 0x37 is the shared Fast DAQ sub-command.
            cmdData.SubCommand = 0x37; // Fast DAQ
            // Selector 4 gives the write data 37 04 00.
            cmdData.WriteUShort(0x04); // Subsub command for configuration of FastDAQ Sample Rate.


            // Execute(cmdData, true) - must be true so it reads the results.
            int commStatus = Comm.Execute(cmdData, true);

            // If something went wrong, exit with comms status reply.
            if (commStatus != 0)
            {
                // On failure rate is left unchanged.
                return commStatus;
            }

            // If everything is alright, return value as reference.
            rate = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            // Return comm status reply.
            return commStatus;
        }
    }
}
