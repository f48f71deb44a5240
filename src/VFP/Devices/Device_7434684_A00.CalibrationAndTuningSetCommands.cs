using System;
using System.Windows.Forms;
using VFP.Lib;
using VFP.Tools;
using AECommLibrary;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.EEPROM;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Forms.Configuration;

namespace VFP.Devices
{
    partial class Device_7434684_A00 : AEDevice,
        IBasicViewStandard,
        IBasicViewDualPulsing,
        IPowerOnOff,
        IControlMode,
        ISetpoint,
        IRegulationMode,
        IRegulationModeMultiLevelPulsing,
        ISetpointDualLevelPulsing,
        IPowerReadoutSingleDualPulsing,
        IFrequencyReadoutSingleDualPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IFenneRo,
        IProcessStatus,
        IGeneratorReadings,
        IFaultsWarnings,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IGammaThresholdModeMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        ISweepAutoFrequency ,
        ISweepParametersMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencySkip,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        IFastIgnitionTuning,
        IFastIgnition,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IPulsingMode,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IPulseWarningFaultStatus,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IPowerLimits,
        IPowerLimitsCorrectionCoeff,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode,
        IArcConfiguration,
        IArcConfigurationReflectedPowerThreshold,
        IArcStatus,
        ISerialPort,
        INetwork,
        IRecipe,
        IEditRecipe,
        IEditRecipeDualPulsing,
        IEditRecipeDualPulsingFinalOutput,
        IUserCardConfiguration,
        IUserCardLowScale,
        IUserReadbackFilterConfig,
        ICexControl,
        IRealTimeClock,
        IReflectedPowerTimer,
        IAutoStability,
        IAutoStabilityExtended,
        IDualPulsingParamConsolidated,
        IWatchdog, 
        IIMDControl,
        IPINReadOnly,
        IPINEdit,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanSmokeDetector2,
        ILEDPanel,
        IACLine3Phase,
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        ILoopOperationRFBiasSecondary,
        ILoopOperationRFBiasDrive,
        IDACSlider,
        IMotherboardOnboardADC,
        IUserCardADC,
        IDCSectionADC2,
        IDCSectionADC1,
        IRFCBoardADCControl,
        IThermistorDCRFColdplateHeatedAmbientDualInverter,
        IThermistorDCRFColdplateHeatedAmbient,
        IAirFlowCFM,
        IThermistorDeltaTemperature,
        IThermistorResistanceCorrection,
        IMaskedFaultsNV,
        IMaskedFaultsNVSetState,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IUserCardBase,
        IOutputLatchData,
        IInputLatchData,
        IUserCardSetpointInputUnsignedGain,
        IUserCardDCBiasInputUnsignedGain,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IRegisterEditorDualPulsing,
        IDCSectionFPGA,
        IControlLoopGain,
        IEEPROMDigitalSignature,
        IEEPROM,
        ISmithChart,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        ILogging,
        IMonitor,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        ISweepLog,
        ISweepLogWithPSync,
        ITuningLog,
        ITuningLogDualPulsing,
        IFastDAQ,
        IResetStatistics,
        IAutoRun,
        IEasyButton
    {
        #region 0.20 New Feature Commands

        /// <summary>
        /// Function to enable or disable the "Coldfire Flash Port" interface
        /// </summary>
        /// <param name="enabled">False/True</param>
        /// <returns>0: No Error</returns>
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            AEBusCmdData oCMD = new AEBusCmdData(87);//0x57
            // Subcommand 23 selects the interface by its first byte, here 2; the second byte is
            // the enable flag.
            oCMD.SubCommand = 23;
            oCMD.WriteByte(2);
            if (enabled == true)
            {
                oCMD.WriteByte(1);
            }
            else
            {
                oCMD.WriteByte(0);
            }
            return this.Comm.Execute(oCMD, true);        
        }

        /// <summary>
        /// Function to enable or disable the "Ethernet" interface
        /// </summary>
        /// <param name="enabled">False/True</param>
        /// <returns>0: No Error</returns>
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            AEBusCmdData oCMD = new AEBusCmdData(87);//0x57
            oCMD.SubCommand = 23;
            // Interface selector 4 picks the Ethernet port within subcommand 23.
            oCMD.WriteByte(4);
            if (enabled == true)
            {
                oCMD.WriteByte(1);
            }
            else
            {
                oCMD.WriteByte(0);
            }
            return this.Comm.Execute(oCMD, true);        
        }
        
        /// <summary>
        /// Function to override the "Drive ON" state even if  the fault is active 
        /// </summary>
        /// <param name="RFDriveStatus">RF drive status to set</param>
        /// <returns>0: No Error</returns>
        public virtual int SetRFDriveStatus(ushort RFDriveStatus)
        {
            AEBusCmdData oCMD = new AEBusCmdData(87);//0x57
            oCMD.SubCommand = 25;
            oCMD.WriteUShort(RFDriveStatus);
            return this.Comm.Execute(oCMD, true);        
        }
                
        /// <summary>
        /// Function to enable or disable the "Sweep Log Freeze" 
        /// </summary>
        /// <param name="freeze">False/True</param>
        /// <returns>0: No Error</returns>
        public virtual int SetSweepLogFreeze(bool freeze)
        {
            AEBusCmdData oCMD = new AEBusCmdData(87);//0x57
            oCMD.SubCommand = 27;
            // Subcommand 27 takes a ushort selector followed by a uint value: 0 freeze, 1 single
            // shot, 2 reset, 3 frequency trigger, 4 PSync trigger.
            oCMD.WriteUShort(0);
            if (freeze == true)
            {
                oCMD.WriteUInt(1);
            }
            else
            {
                oCMD.WriteUInt(0);
            }
            return this.Comm.Execute(oCMD, true);        
        }

        /// <summary>
        /// Function to enable or disable the "Sweep Log Single Shot Mode" 
        /// </summary>
        /// <param name="enabled">False/True</param>
        /// <returns>0: No Error</returns>
        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            AEBusCmdData oCMD = new AEBusCmdData(87);//0x57
            oCMD.SubCommand = 27;
            oCMD.WriteUShort(1);
            if (enabled == true)
            {
                oCMD.WriteUInt(1);
            }
            else
            {
                oCMD.WriteUInt(0);
            }
            return this.Comm.Execute(oCMD, true);        
        }

        /// <summary>
        /// Function to reset the "Sweep Log" 
        /// </summary>
        /// <returns>0: No Error</returns>
        public virtual int ResetSweepLog()
        {
            AEBusCmdData oCMD = new AEBusCmdData(87);//0x57
            oCMD.SubCommand = 27;
            oCMD.WriteUShort(2);
            // Reset carries no argument, but the uint slot is still sent as 0 to keep the frame
            // length.
            oCMD.WriteUInt(0);
            return this.Comm.Execute(oCMD, true);        
        }

        /// <summary>
        /// Function to enable or disable the "Sweep Log Frequency Trigger Mode" 
        /// </summary>
        /// <param name="enabled">False/True</param>
        /// <returns>0: No Error</returns>
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            AEBusCmdData oCMD = new AEBusCmdData(87);//0x57
            oCMD.SubCommand = 27;
            oCMD.WriteUShort(3);
            if (enabled == true)
            {
                oCMD.WriteUInt(1);
            }
            else
            {
                oCMD.WriteUInt(0);
            }
            return this.Comm.Execute(oCMD, true);        

        }
        /// <summary>
        /// Function to enable or disable the "Sweep Log PSync Input Trigger Mode" 
        /// </summary>
        /// <param name="enabled">False/True</param>
        /// <returns>0: No Error</returns>
        public virtual int SetSweepLogPsyncInputTriggerMode(bool enabled)
        {
            AEBusCmdData oCMD = new AEBusCmdData(87);//0x57
            oCMD.SubCommand = 27;
            oCMD.WriteUShort(4);
            if (enabled == true)
            {
                oCMD.WriteUInt(1);
            }
            else
            {
                oCMD.WriteUInt(0);
            }
            return this.Comm.Execute(oCMD, true);        
        }

        /// <summary>
        /// Function to set a value used for calibration of the CEX Output Phase for the specified destination
        /// </summary>
        /// <param name="destination">Output phase offset destination.</param>
        /// <param name="offset">Signed offset value to be used for subsequent measurements. Range +/- 127</param>
        /// <returns></returns>
        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
        {
            AEBusCmdData oCMD = new AEBusCmdData(87);//0x57
            oCMD.SubCommand = 29;
            oCMD.WriteUShort(destination);
            // A zero ushort sits between destination and offset; the offset is sent as a raw
            // ushort, so a negative value must be passed in its two's-complement form.
            oCMD.WriteUShort(0);
            oCMD.WriteUShort(offset);
            return this.Comm.Execute(oCMD, true);
        }


        /// <summary>
        /// Function to set a RF Bias MAX/MIN frequency DAC calibration values
        /// </summary>
        /// <param name="Destination">Output Amplitude destination.
        ///                           0 – RFC Bias DAC1 min. frequency calibration
        ///                           1 – RFC Bias DAC1 max. frequency calibration</param>
        /// <param name="MinFrequency">Min frequency value to be used for subsequent measurements.</param>
        /// <param name="MaxFrequency">Max frequency value to be used for subsequent measurements.</param>
        /// <returns></returns>
        public virtual int SetRFBiasDACCalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
        {
           AEBusCmdData oCMD = new AEBusCmdData(87);//0x57
           oCMD.SubCommand = 30;
           oCMD.WriteUShort(Destination);
           oCMD.WriteUShort(MinFrequency);
           oCMD.WriteUShort(MaxFrequency);
           return this.Comm.Execute(oCMD, true);
        }


        public virtual int SetRFBiasDAC2CalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
        {
           AEBusCmdData oCMD = new AEBusCmdData(87);//0x57
           oCMD.SubCommand = 30;
           // Maps the caller's 0/1 choice to destination codes 2/3 so DAC2 uses its own slots of
           // subcommand 30; any nonzero Destination selects 3.
           if (Destination == 0)
           {
               oCMD.WriteUShort(2);
           }
           else
           {
               oCMD.WriteUShort(3);
           }
           oCMD.WriteUShort(MinFrequency);
           oCMD.WriteUShort(MaxFrequency);
           return this.Comm.Execute(oCMD, true);
        }

        


        /// <summary>
        /// Function to set Resistance Correction value used for measurements for the specified Thermistor.
        /// </summary>
        /// <param name="Destination">Output Power destination.
        ///                             0 - Thermistor 1 RT
        ///                             1 - Thermistor 2 RT</param>
        /// <param name="Thermistor">Thermistor type
        ///                             0 - Digital Supply Thermistor
        ///                             1 - Digital Inverter Thermistor
        ///                             2 - RFC Coldplate 1 Thermistor
        ///                             3 - RFC Coldplate 2 Thermistor
        ///                             4 - RFC Ambient Thermistor</param>
        /// <param name="ResistanceCorrection">Value used to calibrate Thermistor RT</param>
        /// <returns></returns>
        public virtual int SetThermistorResistanceCorrection(ushort Destination,ushort Thermistor, Int16 ResistanceCorrection)
        {
            AEBusCmdData oCMD = new AEBusCmdData(87);
            oCMD.SubCommand = 32;
            oCMD.WriteUShort(Destination);
            oCMD.WriteUShort(Thermistor);
            oCMD.WriteShort(ResistanceCorrection);
            return this.Comm.Execute(oCMD, true);
        }
        


        /// <summary>
        /// Function to set the Thermistor Delta Temperature calibration value.
        /// </summary>
        /// <param name="Destination">Output Power destination.
        ///                             0 - Thermistor to be used for Delta T calculation
        ///                             1 - Thermistor to be used for Delta T calculation</param>
        /// <param name="ThermistorDeltaTemperature">Value used to set the Thermistor Delta T calibration value</param>
        /// <returns></returns>
        public virtual int SetThermistorDeltaTemperature(ushort Destination, float ThermistorDeltaTemperature)
        {
            AEBusCmdData oCMD = new AEBusCmdData(87);//0x57
            oCMD.SubCommand = 33;
            oCMD.WriteUShort(Destination);
            // Converts the float to a fixed-point integer by dividing by 2^8 and multiplying by
            // 65536, a net scale of 256; for example 1.5 becomes 384. Convert.ToInt32 rounds to
            // nearest even and throws on values beyond the Int32 range.
            ThermistorDeltaTemperature /= (float)Math.Pow(2, 8);
            ThermistorDeltaTemperature *= 65536;
            oCMD.WriteInt(Convert.ToInt32(ThermistorDeltaTemperature));
            return this.Comm.Execute(oCMD, true);
        }

        /// <summary>
        /// Function to set a value used for calibration of the Digital Section Voltage Offset for the specified destination
        /// </summary>
        /// <param name="Destination">Voltage offset destination.</param>
        /// <param name="voltageOffset">Signed offset value to be used for subsequent measurements.</param>
        /// <returns></returns>
        public virtual int SetDCVoltageOffset(ushort Destination, float voltageOffset)
        {
            byte[] tempBytes;
            try
            {
                // Encodes the offset as a 2-byte fixed-point value using the 14 argument; if the
                // value cannot be encoded the exception is swallowed and -1 is returned without
                // sending anything.
                tempBytes = ByteTools.FixedPointToByteArray(voltageOffset, 14, 2);
            }
            catch
            {
                return -1;
            }
            AEBusCmdData oCMD = new AEBusCmdData(87);//0x57
            oCMD.SubCommand = 34;
            oCMD.WriteUShort(Destination);
            oCMD.WriteByte(tempBytes[0]);
            oCMD.WriteByte(tempBytes[1]);
            // The trailing ushort of 0 keeps the payload at the length the subcommand expects.
            oCMD.WriteUShort(0); // padding
            return this.Comm.Execute(oCMD, true);
        }


        /// <summary>
        /// Function to set a value used for calibration of the Digital Section Current Offset for the specified destination
        /// </summary>
        /// <param name="Destination">Current offset destination.</param>
        /// <param name="currentOffset">Signed offset value to be used for subsequent measurements.</param>
        /// <returns></returns>
        public virtual int SetDCCurrentOffset(ushort Destination, float currentOffset)
        {
            byte[] tempBytes;
            try
            {
                // Same 2-byte fixed-point encoding as the voltage offset; a failure returns -1 and
                // no command is sent.
                tempBytes = ByteTools.FixedPointToByteArray((float)currentOffset, 14, 2);
            }
            catch
            {
                return -1;
            }
 
            AEBusCmdData oCMD = new AEBusCmdData(87);//0x57
            oCMD.SubCommand = 35;
            oCMD.WriteUShort(Destination);
            oCMD.WriteByte(tempBytes[0]);
            oCMD.WriteByte(tempBytes[1]);
            oCMD.WriteUShort(0); // padding
            return this.Comm.Execute(oCMD, true);
        }


        public virtual int SetDCSectionFPGARegister(UInt16 fpgaSelection, UInt16 offset, UInt16 value)
        {
            AEBusCmdData oCMD = new AEBusCmdData(87);//0x57
            oCMD.SubCommand = 39;
            oCMD.WriteUShort(fpgaSelection);
            oCMD.WriteUShort(offset);
            oCMD.WriteUShort(value);
            return this.Comm.Execute(oCMD, true);
        }
        #endregion

        #region Fault Management Commands


        /// <summary>
        /// Function to clear the Nonvolatile faults in EEPROM
        /// </summary>
        /// <returns>0: No error</returns>
        public virtual int ClearNonVolatileFaults()
        {
            AEBusCmdData oCMD = new AEBusCmdData(87);//0x57
            oCMD.SubCommand = 48;
            oCMD.WriteUShort(0);
            return this.Comm.Execute(oCMD, true);

        }


        /// <summary>
        /// Function to set the state of a fault
        /// </summary>
        /// <param name="code">Fault number starting a 0x4000</param>
        /// <param name="latchState">Fault state 0: Disable(disabled), 1:NotLatched(disabled) or 2:Latched(enabled)</param>
        /// <returns>0: No error</returns>
        public virtual int SetFaultState(ushort code, ushort latchState)
        {
            AEBusCmdData oCMD = new AEBusCmdData(87);//0x57
            oCMD.SubCommand = 49;
            // Selector 0 addresses faults; SetWarningState sends 1 with the same layout.
            oCMD.WriteUShort(0);
            // Order on the bus is selector, latch state, then code, unlike the parameter order.
            oCMD.WriteUShort(latchState);
            oCMD.WriteUShort(code);
            return this.Comm.Execute(oCMD, true);

        }


        /// <summary>
        /// Function to set the state of a warning
        /// </summary>
        /// <param name="code">Warning number starting a 0x6000</param>
        /// <param name="latchState">Warning state 0: Disable, 1:NotLatched(enabled) or 2:Latched(error)</param>
        /// <returns>0: No error</returns>
        public virtual int SetWarningState(ushort code, ushort latchState)
        {
            AEBusCmdData oCMD = new AEBusCmdData(87);//0x57
            oCMD.SubCommand = 49;
            oCMD.WriteUShort(1);
            oCMD.WriteUShort(latchState);
            oCMD.WriteUShort(code);
            return this.Comm.Execute(oCMD, true);

        }

        #endregion
        #region Set Calibration Commands
        /// <summary>
        /// Function to set a value used for calibration of the CEX Output Amplitude for the specified destination
        /// </summary>
        /// <param name="destination">Output amplitude destination.</param>
        /// <param name="scaleFactor">Scale factor to be used for subsequent measurements. Range 0.00 3.99</param>
        /// <returns></returns>
        public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
        {
            AEBusCmdData oCMD = new AEBusCmdData(87);//0x57
            oCMD.SubCommand = 50;
            oCMD.WriteUShort(destination);
            oCMD.WriteUShort(scaleFactor);
            return this.Comm.Execute(oCMD, true);
        }

        /// <summary>
        /// Function to set a value used for calibration of the Output Phase for the specified destination
        /// </summary>
        /// <param name="destination">Output phase destination.</param>
        /// <param name="value">Value to be used for subsequent measurements. Range 0x0 0xFFF</param>
        /// <returns></returns>
        public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value)
        {
            AEBusCmdData oCMD = new AEBusCmdData(87);//0x57
            oCMD.SubCommand = 51;
            oCMD.WriteUShort(destination);
            // A zero ushort sits between destination and value in this frame.
            oCMD.WriteUShort(0);
            oCMD.WriteUShort(value);
            return this.Comm.Execute(oCMD, true);
        }

        #endregion
        #region Miscellaneous Commands

        /// <summary>
        /// Function to clear the DC Latched Fault Log in EEPROM
        /// </summary>
        /// <returns>0: No error</returns>
        public virtual int ClearDCLatchedFaultLog()
        {
            AEBusCmdData oCMD = new AEBusCmdData(87);//0x57
            oCMD.SubCommand = 69;
            oCMD.WriteUShort(0);
            return this.Comm.Execute(oCMD, true);

        }


        /// <summary>
        /// Function to enable or disable calibration mode
        /// </summary>
        /// <param name="mode">0 - ADC mode, 1 - DAC Mode</param>
        /// <returns>0: No Error</returns>
        public virtual int SetCalibrationMode(ushort mode)
        {
            AEBusCmdData oCMD = new AEBusCmdData(87);//0x57
            oCMD.SubCommand = 249;
            oCMD.WriteUShort(mode);
            return this.Comm.Execute(oCMD, true);
        }


        /// <summary>
        /// Function to write data to a module EEPROM
        /// </summary>
        /// <param name="moduleID">Selects EEPROM to read. Valid values: 0x01-UserCardEEPROM
        ///                                                              0x02-RFCBoardEEPROM
        ///                                                              0x03-DCRFDaughterboardEEPROM
        ///                                                              0x10-ProgrammingCodeImageA
        ///                                                              0x11-ProgrammingDataImageA
        ///                                                              0x12-ProgrammingConstantsImageA
        ///                                                              0x13-ProgrammingCodeImageB
        ///                                                              0x14-ProgrammingDataImageB
        ///                                                              0x15-ProgrammingConstantsImageB </param>
        /// <param name="blockOffset">Block to read. Valid value: 0x00</param>
        /// <param name="address">Byte address inside EEPROM where data write should begin</param>
        /// <param name="writeCalibrated">'0' = Write the Production EEPROM Table (EEPROM Block B)
        /// '1' = Write the Calibration EEPROM Table (EEPROM Block A)</param>
        /// <param name="data">Array of data to be written</param>
        /// <returns>0: No Error</returns>
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
        {
            //max bytes in data array is 248, error if more than 248
            if (data.Length > 248) { return -1; }

            // Frame layout is fixed: address, length, 248 data bytes (zero padded), module, block,
            // calibrated flag, then 0x03 and 0x00; the device parses by position, so the payload
            // size must stay 248 even for short data.
            AEBusCmdData oCMD = new AEBusCmdData(90);//0x5A
            oCMD.WriteByte(address);
            // The length byte is safe to cast because data longer than 248 bytes is rejected
            // above; a null data array throws before any bus traffic.
            oCMD.WriteByte((byte)data.Length);
            oCMD.WriteByteArray(data);
            oCMD.WriteZeroFiller(248 - data.Length);
            oCMD.WriteByte(moduleID);
            oCMD.WriteByte(blockOffset);
            oCMD.WriteBool(writeCalibrated);
            oCMD.WriteByte(0x03);
            oCMD.WriteByte(0x00);

            int ret = this.Comm.Execute(oCMD, true);

            return ret;
        }


        /// <summary>
        /// Function to write data to a module EEPROM
        /// </summary>
        /// <param name="moduleID">Selects EEPROM to read. Valid values: 0x01-UserCardEEPROM
        ///                                                              0x02-RFCBoardEEPROM
        ///                                                              0x03-DCRFDaughterboardEEPROM
        ///                                                              0x10-ProgrammingCodeImageA
        ///                                                              0x11-ProgrammingDataImageA
        ///                                                              0x12-ProgrammingConstantsImageA
        ///                                                              0x13-ProgrammingCodeImageB
        ///                                                              0x14-ProgrammingDataImageB
        ///                                                              0x15-ProgrammingConstantsImageB </param>
        /// <param name="blockOffset">Block to read. Valid value: 0x00</param>
        /// <param name="address">Byte address inside EEPROM where data write should begin</param>
        /// <param name="writeCalibrated">'0' = Write the Production EEPROM Table (EEPROM Block B)
        /// '1' = Write the Calibration EEPROM Table (EEPROM Block A)</param>
        /// <param name="data">Array of data to be written</param>
        /// <returns>0: No Error</returns>
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
        {
            //max bytes in data array is 248, error if more than 248
            if (data.Length > 248) { return -1; }

            // Same fixed-size frame as the unsigned WriteEEPROM; the following steps sign the
            // block only if this write succeeds.
            AEBusCmdData oCMD = new AEBusCmdData(90);//0x5A
            oCMD.WriteByte(address);
            oCMD.WriteByte((byte)data.Length);
            oCMD.WriteByteArray(data);
            oCMD.WriteZeroFiller(248 - data.Length);
            oCMD.WriteByte(moduleID);
            oCMD.WriteByte(blockOffset);
            oCMD.WriteBool(writeCalibrated);
            oCMD.WriteByte(0x03);
            oCMD.WriteByte(0x00);

            int ret;

            ret = this.Comm.Execute(oCMD, true);
            if (ret != 0)
            {
                return ret;
            }

            // Get the encryption bytes
            oCMD = new AEBusCmdData(204);//0xCC
            oCMD.WriteByte(3);
            ret = this.Comm.Execute(oCMD, true);
            if (ret != 0)
            {
                return ret;
            }
            byte[] encryptionBytes = new byte[6];
            Array.Copy(oCMD.ReceivedData, encryptionBytes, 6);

            // Reads back the whole block just written (same module and block offset) so the
            // signature is computed over the table as it now stands on the device, not over the
            // caller's partial data.
            oCMD = new AEBusCmdData(190);//0xBE
            oCMD.WriteByte(moduleID);
            oCMD.WriteByte(blockOffset);
            oCMD.WriteByte(0x03);

            ret = this.Comm.Execute(oCMD, true);
            if (ret != 0)
            {
                return ret;
            }
            // The signing step runs only after the data write, the 0xCC read and the 0xBE read all
            // return 0; any nonzero code from those is returned at once, so a failed step leaves
            // the EEPROM with new data but the previous signature.
            ret = AEUtility.SignTab(oCMD.ReceivedData, digitalSignatureAddr, encryptionBytes, 4);
            if (ret != 0)
            {
                return ret;
            }
            byte[] digitalSignatureBytes = new byte[16];
            // The 16 signature bytes are taken from the read-back buffer at digitalSignatureAddr,
            // which SignTab filled in place; the address plus 16 must fit inside ReceivedData or
            // the copy throws.
            Array.Copy(oCMD.ReceivedData, digitalSignatureAddr, digitalSignatureBytes, 0, 16);


            // Second 0x5A write stores only the 16 signature bytes at digitalSignatureAddr, with
            // the length byte 0x10 and 232 zero filler bytes to keep the fixed 248-byte payload.
            oCMD = new AEBusCmdData(90);
            oCMD.WriteByte(digitalSignatureAddr);
            oCMD.WriteByte(0x10);
            oCMD.WriteByteArray(digitalSignatureBytes);
            oCMD.WriteZeroFiller(248 - 16);
            oCMD.WriteByte(moduleID);
            oCMD.WriteByte(blockOffset);
            // This write always sends 0 in the writeCalibrated slot, so the signature goes to the
            // Production table (Block B) whatever table the data went to.
            oCMD.WriteByte(0x00);
            oCMD.WriteByte(0x03);
            oCMD.WriteByte(0x00);


            ret = this.Comm.Execute(oCMD, true);

            return ret;


        }

        /// <summary>
        /// Function to set the loop control mode
        /// </summary>
        /// <param name="mode">Mode : 0000 0000 => OFF

        ///        0000 0001 => ON - DC only. Pulsed
        ///        0010 0000 => ON - BIAS only. Pulsed
        ///        0010 0001 => ON - DC and BIAS. Pulsed
        ///        1000 0011 => ON - DC only. Non-Pulsed. Freq. sync
        ///        1010 0011 => ON - DC only. Non-Pulsed. Freq. sync. Secondary RF
        ///        1010 0000 => ON - BIAS only. Non-Pulsed. Freq sync. Secondary RF
        ///        3010 0001 => ON - DC and Bias.Freq.sync.Secondary RF</param>
        /// <returns>0: No Error</returns>
        public virtual int SetLoopControlMode(byte mode)
        {
            AEBusCmdData oCMD = new AEBusCmdData(92);//0x5C
            oCMD.WriteByte(mode);
            return this.Comm.Execute(oCMD, true);
        }


        /// <summary>
        /// Function sets the fixed operating frequency for the 2MHz unit
        /// </summary>
        /// <param name="freq">Frequency in Hz of the operating frequency</param>
        /// <returns>0: No Error</returns>
        public virtual int SetPulseFrequency(uint freq)
        {
            AEBusCmdData oCMD = new AEBusCmdData(93);//0x5D
            oCMD.WriteUInt(freq);
            return this.Comm.Execute(oCMD, true);
        }


        /// <summary>
        /// Function sets the duty cycle and number of pulses for the 2MHz unit
        /// </summary>
        /// <param name="dutyCycle">High 16 bits (upper word), valid values 15 - 100 (percent); low 16 bits (lower word), valid values 1 - 2047(pulses)</param>
        /// <returns>0: No Error</returns>
        public virtual int SetPulseDutyCycle(ushort dutyCycle)
        {
            AEBusCmdData oCMD = new AEBusCmdData(96);//0x60
            oCMD.WriteUShort(dutyCycle);
            return this.Comm.Execute(oCMD, true);
        }


        /// <summary>
        /// Function to set measurement correction factors 
        /// </summary>
        /// <param name="destination">EEPROM vs. Active Settings : 3 =S ettings active plus write to EEPROM, 2 = Settings active only</param>
        /// <param name="matrix">Selection of matrices addressed : 0 = Delivered, 1 = operating at matched, 2 =  Forward, 3 = Reflected</param>
        /// <param name="realK11">16 bit reg Q-format 1.4.11</param>
        /// <param name="realK12">16 bit reg Q-format 1.3.12</param>
        /// <param name="realK21">16 bit reg Q-format 1.3.12</param>
        /// <param name="realK22">16 bit reg Q-format 1.4.11</param>
        /// <param name="reacK11">16 bit reg Q-format 1.4.11</param>
        /// <param name="reacK12">16 bit reg Q-format 1.3.12</param>
        /// <param name="reacK21">16 bit reg Q-format 1.3.12</param>
        /// <param name="reacK22">16 bit reg Q-format 1.4.11</param>
        /// <returns>0: No Error</returns>
        public virtual int SetMeasurementCorrectionFactors(byte destination,byte matrix, short realK11, short realK12, short realK21, short realK22,
                                                            short reacK11, short reacK12, short reacK21, short reacK22)
        {
            AEBusCmdData oCMD = new AEBusCmdData(98);//0x62
            oCMD.WriteByte(destination);
            oCMD.WriteByte(matrix);
            oCMD.WriteShort(realK11);
            oCMD.WriteShort(realK12);
            oCMD.WriteShort(realK21);
            oCMD.WriteShort(realK22);
            oCMD.WriteShort(reacK11);
            oCMD.WriteShort(reacK12);
            oCMD.WriteShort(reacK21);
            oCMD.WriteShort(reacK22);
            return this.Comm.Execute(oCMD, true);
        }

        /// <summary>
        /// Function to set the PIN number
        /// </summary>
        /// <param name="PIN">New key. As string</param>
        /// <returns>0: No Error</returns>
        public override int SetPINNumber(string PIN)
        {
            AEBusCmdData oCMD = new AEBusCmdData(99);//0x63
            oCMD.WriteString(PIN);
            // Pads the PIN to a fixed 32-byte field; a PIN longer than 32 characters gives a
            // negative filler count.
            oCMD.WriteZeroFiller(32 - PIN.Length);
            return this.Comm.Execute(oCMD, true);
        }

        /// <summary>
        /// Function to set the minimum frequency
        /// </summary>
        /// <param name="min">Minimum value in Hz. Internal limits still applied</param>
        /// <returns>0: No Error</returns>
        public virtual int SetFrequencyStepMinimum(uint min)
        {
            AEBusCmdData oCMD = new AEBusCmdData(118);//0x76
            oCMD.SubCommand = 0x01;
            oCMD.WriteUInt(min);
            return this.Comm.Execute(oCMD, true);
        }


        /// <summary>
        /// Function to set the maximum frequency
        /// </summary>
        /// <param name="max">Maximum value in Hz. Internal limits still applied</param>
        /// <returns>0: No Error</returns>
        public virtual int SetFrequencyStepMaximum(uint max)
        {
            AEBusCmdData oCMD = new AEBusCmdData(118);//0x76
            oCMD.SubCommand = 0x02;
            oCMD.WriteUInt(max);
            return this.Comm.Execute(oCMD, true);
        }


        /// <summary>
        /// Function to set the step up gain
        /// </summary>
        /// <param name="gain">Gain value. 1 - 4000 in 25000ths</param>
        /// <returns>0: No Error</returns>
        public virtual int SetStepUpGain(ushort gain)
        {
            AEBusCmdData oCMD = new AEBusCmdData(118);//0x76
            oCMD.SubCommand = 0x03;
            oCMD.WriteUShort(gain);
            return this.Comm.Execute(oCMD, true);
        }


        /// <summary>
        /// Function to set the step down gain
        /// </summary>
        /// <param name="gain">Gain value. 1 - 4000 in 25000ths</param>
        /// <returns>0: No Error</returns>
        public virtual int SetStepDownGain(ushort gain)
        {
            AEBusCmdData oCMD = new AEBusCmdData(118);//0x76
            oCMD.SubCommand = 0x04;
            oCMD.WriteUShort (gain);
            return this.Comm.Execute(oCMD, true);
        }

        /// <summary>
        /// Function to set the gamma threshold high
        /// </summary>
        /// <param name="threshold">Threshold value. Up to 1000 in 1000ths</param>
        /// <returns>0: No Error</returns>
        public virtual int SetGammaThresholdHigh(ushort threshold)
        {
            AEBusCmdData oCMD = new AEBusCmdData(118);//0x76
            oCMD.SubCommand = 0x06;
            oCMD.WriteUShort(threshold);
            return this.Comm.Execute(oCMD, true);
        }

        /// <summary>
        /// Function to set the gamma threshold high
        /// </summary>
        /// <param name="state">Generator state to set. 0 – Non‐Pulsing ON state, 1 – Pulsing ON state, 2 – Pulse OFF state</param>
        /// <param name="threshold">Threshold value. Up to 1000 in 1000ths</param>
        /// <returns>0: No Error</returns>
        public virtual int SetGammaThresholdHigh(int state, ushort threshold)
        {
            AEBusCmdData oCMD = new AEBusCmdData(118);//0x76
            oCMD.SubCommand = 0x06;
            // The device numbers states differently from the caller: state 0 is sent as 2, state 1
            // as 1, and every other value as 3.
            if(state == 0)
            {
                oCMD.WriteUShort(2);
            }
            else if(state == 1)
            {
                oCMD.WriteUShort(1);
            }
            else
            {
                oCMD.WriteUShort(3);
            }
            oCMD.WriteUShort(threshold);
            return this.Comm.Execute(oCMD, true);
        }

        /// <summary>
        /// Function to set the Gamma Threshold low
        /// </summary>
        /// <param name="threshold">Threshold value. Up to 1000 in 1000ths</param>
        /// <returns>0: No Error</returns>
        public virtual int SetGammaThresholdLow(ushort threshold)
        {
            AEBusCmdData oCMD = new AEBusCmdData(118);//0x76
            oCMD.SubCommand = 0x07;
            oCMD.WriteUShort(threshold);
            return this.Comm.Execute(oCMD, true);
        }

        /// <summary>
        /// Function to set the Gamma Threshold low
        /// </summary>
        /// <param name="state">Generator state to set. 0 – Non‐Pulsing ON state, 1 – Pulsing ON state, 2 – Pulse OFF state</param>
        /// <param name="threshold">Threshold value. Up to 1000 in 1000ths</param>
        /// <returns>0: No Error</returns>
        public virtual int SetGammaThresholdLow(int state, ushort threshold)
        {
            AEBusCmdData oCMD = new AEBusCmdData(118);//0x76
            oCMD.SubCommand = 0x07;
            // Same state mapping as SetGammaThresholdHigh: 0 to 2, 1 to 1, anything else to 3.
            if (state == 0)
            {
                oCMD.WriteUShort(2);
            }
            else if (state == 1)
            {
                oCMD.WriteUShort(1);
            }
            else
            {
                oCMD.WriteUShort(3);
            }
            oCMD.WriteUShort(threshold);
            return this.Comm.Execute(oCMD, true);
        }
        
        
        /// <summary>
        /// Function to set the max tuning count
        /// </summary>
        /// <param name="count">The maximum iterations allowed per setpoint before the match network gives up and enters the 'tuning halt' state</param>
        /// <returns>0: No Error</returns>
        public virtual int SetMaxTuningCount(ushort count)
        {
            AEBusCmdData oCMD = new AEBusCmdData(118);//0x76
            oCMD.SubCommand = 0x08;
            oCMD.WriteUShort(count);
            return this.Comm.Execute(oCMD, true);
        }

        /// <summary>
        /// Function to set the max tuning count
        /// </summary>
        /// <param name="count">The maximum iterations allowed per setpoint before the match network gives up and enters the 'tuning halt' state</param>
        /// <returns>0: No Error</returns>
        public virtual int SetMaxTuningCountPulsing(ushort count)
        {
            AEBusCmdData oCMD = new AEBusCmdData(118);//0x76
            oCMD.SubCommand = 0x08;
            oCMD.WriteUShort(count);
            // The extra trailing short of 1 is the only difference from SetMaxTuningCount and
            // selects the pulsing variant of subcommand 0x08.
            oCMD.WriteShort(1);
            return this.Comm.Execute(oCMD, true);
        }

        /// <summary>
        /// Function to set which ignition mode to use
        /// </summary>
        /// <param name="mode">Ignition mode selection. Values:
        ///                           0x0000 - Sweep auto mode
        ///                           0x0001 - Sweep mode
        ///                           0x0002 - Fast frequency sweep mode
        ///                           0x0003 - Frequency skip mode
        ///                           0x0004 - Model based ignition mode
        ///                           0x0005 - Fixed frequency  mode</param>
        /// <returns>0: No Error</returns>
        public virtual int SetIgnitionMode(ushort mode)
        {
            AEBusCmdData oCMD = new AEBusCmdData(118);//0x76
            oCMD.SubCommand = 0x0F;
            oCMD.WriteUShort(mode);
            return this.Comm.Execute(oCMD, true);
        }
        public virtual int SetCexLockMode(ushort LockMode)
        {
            AEBusCmdData oCMD = new AEBusCmdData(118);//0x76
            oCMD.SubCommand = 0x10;
            oCMD.WriteUShort(LockMode);
            return this.Comm.Execute(oCMD, true);
        }
        

        /// <summary>
        /// Function to set the scan step size
        /// </summary>
        /// <param name="stepSize">The step size is 32-bits long where 0x################ x 1 = Frequency. Hz/step</param>
        /// <returns>0: No Error</returns>
        public virtual int SetScanStepSize(uint stepSize)
        {
            AEBusCmdData oCMD = new AEBusCmdData(118);//0x76
            oCMD.SubCommand = 0x11;
            oCMD.WriteUInt(stepSize);
            return this.Comm.Execute(oCMD, true);
        }



        /// <summary>
        /// Function to set the CEX Output mode
        /// </summary>
        /// <param name="OutputMode">Set to 1 for Sinusoid Output, Set to 0 for Square Wave Output</param>
        /// <returns>0: No Error</returns>
        public virtual int SetCexOutputMode(ushort OutputMode)
        {

            AEBusCmdData oCMD = new AEBusCmdData(118);//0x76
            oCMD.SubCommand = 0x14;
            oCMD.WriteUShort(OutputMode);
            return this.Comm.Execute(oCMD, true);

        }

        /// <summary>
        /// Function to set the Gamma Threshold Mode
        /// </summary>
        /// <param name="mode">Set 0 for Match Alone control, Set 1 for RF Bias power based control</param>
        /// <returns>0: No Error</returns>
        public virtual int SetGammaThresholdMode(ushort mode)
        {
            AEBusCmdData oCMD = new AEBusCmdData(118);//0x76
            oCMD.SubCommand = 0x15;
            oCMD.WriteUShort(mode); 
            return this.Comm.Execute(oCMD, true);
        }

        /// <summary>
        /// Function to set the tuning step time
        /// </summary>
        /// <param name="time">Total step times should take to complete</param>
        /// <returns>0: No Error</returns>
        public virtual int SetTuningStepTime(ushort time)
        {
            AEBusCmdData oCMD = new AEBusCmdData(118);//0x76
            oCMD.SubCommand = 0x16;
            oCMD.WriteUShort(time);
            return this.Comm.Execute(oCMD, true);
        }

        /// <summary>
        /// Function to set the tuning step time
        /// </summary>
        /// <param name="state">Generator state to set. 0 – Non‐Pulsing ON state, 1 – Pulsing ON state, 2 – Pulse OFF state</param>
        /// <param name="time">Total step times should take to complete</param>
        /// <returns>0: No Error</returns>
        public virtual int SetTuningStepTime(int state, ushort time)
        {
            AEBusCmdData oCMD = new AEBusCmdData(118);//0x76
            oCMD.SubCommand = 0x16;
            // Same state mapping as the gamma thresholds: 0 to 2, 1 to 1, anything else to 3.
            if (state == 0)
            {
                oCMD.WriteUShort(2);
            }
            else if (state == 1)
            {
                oCMD.WriteUShort(1);
            }
            else
            {
                oCMD.WriteUShort(3);
            }
            oCMD.WriteUShort(time);
            return this.Comm.Execute(oCMD, true);
        }

        /// <summary>
        /// Function to set the tuning gain delay time
        /// </summary>
        /// <param name="delay">Sets the time after power OK for the tuning steps to return to normal gain levels and timing values</param>
        /// <returns>0: No Error</returns>
        public virtual int SetTuningGainDelay(ushort delay)
        {
            AEBusCmdData oCMD = new AEBusCmdData(118);//0x76
            oCMD.SubCommand = 0x17;
            oCMD.WriteUShort(delay);
            return this.Comm.Execute(oCMD, true);
        }

        /// <summary>
        /// Function to set the IMD filter frequency
        /// </summary>
        /// <param name="frequency">Sets the value used to configure center frequency of IMD filtering.</param>
        /// <returns>0: No Error</returns>
        public virtual int SetIMDFilterFrequency(ushort frequency)
        {
            AEBusCmdData oCMD = new AEBusCmdData(118);//0x76
            oCMD.SubCommand = 0x2B;
            oCMD.WriteUShort(frequency);
            return this.Comm.Execute(oCMD, true);
        }


        /// <summary>
        /// Function to set the Output phase offset to be compensated for
        /// </summary>
        /// <param name="OutputPhaseOffset">The phase offset in degrees to be compensated for</param>
        /// <returns>0: No Error</returns>
        public virtual int SetOutputPhaseOffset(ushort OutputPhaseOffset)
        {
            AEBusCmdData oCMD = new AEBusCmdData(118);//0x76
            oCMD.SubCommand = 0x2C;
            oCMD.WriteUShort(OutputPhaseOffset);
            return this.Comm.Execute(oCMD, true);
        }


        /// <summary>
        /// Function to set the user forward power correction coefficient
        /// </summary>
        /// <param name="coeff">Signed power correction coefficient</param>
        /// <returns>0: No Error</returns>
        public virtual int SetUserPowerCorrectionCoefficient(Int16 coeff)
        {
            AEBusCmdData oCMD = new AEBusCmdData(118);//0x76
            oCMD.SubCommand = 0x2D;
            oCMD.WriteShort(coeff);
            return this.Comm.Execute(oCMD, true);
        }


        /// <summary>
        /// Function to set the Stability mode
        /// </summary>
        /// <param name="StabilityMode">0 - NO STABILIZATION, 1 - COARSE STABILIZATION, 2 - FINE STABILIZATION</param>
        /// <returns>0: No Error</returns>
        public virtual int SetAutoStabilityMode(ushort StabilityMode)
        {
            AEBusCmdData oCMD = new AEBusCmdData(118);//0x76
            oCMD.SubCommand = 0x2F;
            // Subcommand 0x2F takes a selector then a value: 1 mode, 2 start delay, 3 enter
            // threshold, 4 exit threshold, 5 ramp rate, 6 step size, 7 and 8 tuning thresholds.
            oCMD.WriteUShort(0x01);
            oCMD.WriteUShort(StabilityMode);
            return this.Comm.Execute(oCMD, true);
        }


        /// <summary>
        /// Function to set the Stability Start Delay
        /// </summary>
        /// <param name="StartDelay">ms DELAY BEFORE AUTO-STABILITY CAN BE ENABLED</param>
        /// <returns>0: No Error</returns>
        public virtual int SetAutoStabilityStartDelay(ushort StartDelay)
        {
            AEBusCmdData oCMD = new AEBusCmdData(118);//0x76
            oCMD.SubCommand = 0x2F;
            oCMD.WriteUShort(0x02);
            oCMD.WriteUShort(StartDelay);
            return this.Comm.Execute(oCMD, true);
        }

        /// <summary>
        /// Function to set the auto stability enter threshold
        /// </summary>
        /// <param name="EnterThreshold"> VRMS MIN(low trigger) FOR EXECUTION OF COARSE AUTO-STABILITY</param>
        /// <returns>0: No Error</returns>
        public virtual int SetAutoStabilityEnterThreshold(ushort EnterThreshold)
        {
            AEBusCmdData oCMD = new AEBusCmdData(118);//0x76
            oCMD.SubCommand = 0x2F;
            oCMD.WriteUShort(0x03);
            oCMD.WriteUShort(EnterThreshold);
            return this.Comm.Execute(oCMD, true);
        }


        /// <summary>
        /// Function to set the auto stability Exit threshold
        /// </summary>
        /// <param name="ExitThreshold"> votlage HIGH THRESHOLD FOR 'AUTO/FINE STABILITY' LOW TRIGGER</param>
        /// <returns>0: No Error</returns>
        public virtual int SetAutoStabilityExitThreshold(ushort ExitThreshold)
        {
            AEBusCmdData oCMD = new AEBusCmdData(118);//0x76
            oCMD.SubCommand = 0x2F;
            oCMD.WriteUShort(0x04);
            oCMD.WriteUShort(ExitThreshold);
            return this.Comm.Execute(oCMD, true);
        }


        /// <summary>
        /// Function to set the Ramp Rate
        /// </summary>
        /// <param name="rampRate">Hz per second</param>
        /// <returns>0: No Error</returns>
        public virtual int SetAutoStabilityRampRate(ushort rampRate)
        {
            AEBusCmdData oCMD = new AEBusCmdData(118);//0x76
            oCMD.SubCommand = 0x2F;
            oCMD.WriteUShort(0x05);
            oCMD.WriteUShort(rampRate);
            return this.Comm.Execute(oCMD, true);
        }

        /// <summary>
        /// Function to set the Step size
        /// </summary>
        /// <param name="stepSize"> READBACK > THRESHOLD_HIGH ONLY</param>
        /// <returns>0: No Error</returns>
        public virtual int SetAutoStabilityStepSize(ushort stepSize)
        {
            AEBusCmdData oCMD = new AEBusCmdData(118);//0x76
            oCMD.SubCommand = 0x2F;
            oCMD.WriteUShort(0x06);
            oCMD.WriteUShort(stepSize);
            return this.Comm.Execute(oCMD, true);
        }

        
        /// <summary>
        /// Function to set the Auto Stability Tuning Threshold 1
        /// </summary>
        /// <param name="threshold"> READBACK > LIMIT (DIV OF 10 = GAMMA) ONLY</param>
        /// <returns>0: No Error</returns>
        public virtual int SetAutoStabilityTuningThreshold1(ushort threshold)
        {
            AEBusCmdData oCMD = new AEBusCmdData(118);//0x76
            oCMD.SubCommand = 0x2F;
            oCMD.WriteUShort(0x07);
            oCMD.WriteUShort(threshold);
            return this.Comm.Execute(oCMD, true);
        }

        /// <summary>
        /// Function to set the Auto Stability Tuning Threshold 2
        /// </summary>
        /// <param name="threshold"> READBACK > LIMIT (DIV OF 10 = GAMMA) ONLY</param>
        /// <returns>0: No Error</returns>
        public virtual int SetAutoStabilityTuningThreshold2(ushort threshold)
        {
            AEBusCmdData oCMD = new AEBusCmdData(118);//0x76
            oCMD.SubCommand = 0x2F;
            oCMD.WriteUShort(0x08);
            oCMD.WriteUShort(threshold);
            return this.Comm.Execute(oCMD, true);
        }

        /// <summary>
        /// Function to set the Fixed Frequency memory mode
        /// </summary>
        /// <param name="mode"> 0-Only the first Fixed FrequencyMemory parameter is used. 1 ? Sequential Fixed
        ///FrequencyMemory values used</param>
        /// <returns>0: No Error</returns>
        public virtual int SetFixedFrequencyMemoryMode(ushort mode)
        {
            AEBusCmdData oCMD = new AEBusCmdData(118);//0x76
            oCMD.SubCommand = 0x33;
            oCMD.WriteUShort(mode);
            return this.Comm.Execute(oCMD, true);
        }
        #endregion
    }
}
