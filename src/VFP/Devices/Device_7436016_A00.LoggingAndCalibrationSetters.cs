/*
 * Sends setter and control requests to the device, one request per method. Each method builds a
 * fresh AEBusCmdData for command 87 and picks the operation with SubCommand. It then writes the
 * arguments, plus any fixed selector or padding fields, in the order they appear in the frame, and
 * returns whatever Comm.Execute reports. The methods read no state other than Comm, and nothing
 * here ties one call to another or requires an order. Four of them check their input first and
 * return -1 without sending, and WriteEEPROM uses command 90 with a fixed-size data block instead.
 */
using System;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Input;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.DataLogging;
using VFP.Forms.TuningLog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.UserCard; 
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Monitor;
using VFP.Forms.Configuration;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.SweepLog;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Logging;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.EEPROM;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.SmithChart;
using VFP.Forms.EasyButton;
using VFP.Forms.ResetStatistics;
using VFP.Tools;


namespace VFP.Devices
{
    /// <summary>
    /// Special check point for 7 Hardware Effective.  Contains RF Bias and Zynq DMA Functionality
    /// </summary>
    partial class Device_7436016_A00 : AEDevice,                        
                                IPowerOnOff,
                                IControlMode,

                                IRegulationModeMultiLevelPulsing,
                                IRegulationMode,

                                ISetpointDualLevelPulsing,
                                ISetpoint,                                

                                IPowerReadoutSingleDualPulsing, 
                                IFrequencyReadoutSingleDualPulsing,
                                IExternalReadbackBias,
            
                                IUnitInfo, 
                                IFenneRo,
                                IProcessStatus,
                                IGeneratorReadings, 
                                IFaultsWarnings,                            
                                
                                IBasicViewDualPulsing,
                                IBasicViewStandard,

                                IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
                                IFrequencyBasicAndMemoryModeMultiLevelPulsing,
                                IFrequencyBasicMultiLevelPulsing,
                                IFrequencyBasic,
                                ITuningParametersDualLevelDecoupledMinMaxPulsing,
                                IGammaThresholdModeMultiLevelPulsing,
                                IGammaThresholdMultiLevelPulsing,
                                IIgnitionMode,                                
                                IFrequencyStepMultiLevelPulsing,
                                IFrequencyStep,
                                IFrequencyStepGain,
                                ISweepAutoFrequency,
                                IFrequencySkip,
                                IFrequencyTuningMode,
                                IFrequencyTuningMaskTimeMultiLevelPulsing,
                                IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
                                IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
                                IConfigurableIgnitionMultiLevelPulsing,
                                IFrequencyTuningMaxTimeMLP,
                                IFastIgnitionTuningStepBounds,
                                IFastIgnitionTuning,
                                IFastIgnition,
                                ITuningDelayEvent,
                                IModelBasedMultiLevelPulsingSecondState,
                                IModelBasedMultiLevelPulsing,                                                                
                                IModelBasedMultiLevelPulsingAE,

                                IPulsingMode,
                                IPulsingParametersTenthsSimultaneousSend,
                                ISyncDelayDualPulsing,
                                ISlaveDualPulsing,
                                IPulsingOutput,
                                IPulsingRamp,
                                IPulseMeasurementDelays,  
                                ISweepParametersMultiLevelPulsing,
                                IPulsingCapabilities,
                                IPulseWarningFaultStatus,
                                IMeasuredPulsingParametersOutputDelaysFormat2,
                                IMeasuredPulsingParameters,
                                IPulseWarningErrorThreshold,
                                IPowerEdgeRampingDualPulsingOffState,
                                IFrequencyEdgeRampingDualPulsing,
                                
                                IPowerLimitsCorrectionCoeff,
                                IPowerLimits,

                                ISetPointRampingMultiLevelPulsing,
                                IRampingMemoryMode,

                                IArcConfigurationReflectedPowerThreshold,
                                IArcConfiguration, 
                                IArcStatus,

                                ISerialPort,
                                INetwork,
                                IDeviceConfig,
                                IEditRecipeDualPulsingFinalOutputFreqDutyDefault,
                                IEditRecipeDualPulsingFinalOutputFreqDuty,
                                IEditRecipeDualPulsingFinalOutput,
                                IEditRecipeDualPulsing,
                                IEditRecipe,
                                IRecipeOperation, //Recipe

                                IUserReadbackFilterConfig,
                                IUserCardLowScale,
                                IUserCardConfiguration,

                                ICexControl,
                                IRealTimeClock,
                                IReflectedPowerTimer,
                                IAutoStabilityExtended,
                                IAutoStability,
                                IDualPulsingParamConsolidated,
                                IWatchdog,

                                IIMDControl,

                                IPINReadOnly,   //PIN
                                IPINEdit,
                                ITemporaryPINEdit,
                                IExtendedTemporaryPINEdit,
                                IExtendedPINEdit,
                                IExtendedPINReadOnly,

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
                                
                                IMeasurementData,
                                IMeasurementCorrectionFactors,

                                IMaskedFaultsNVSetState,
                                IMaskedFaultsNV,                                
                                IControlLoopGainZenteno,
                                IRegisterEditor32BitDLP,
                                IZynqRegisterSection,
                                
                                IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,                                
                                IThermistorDCRFColdplateHeatedAmbientCombiner,
                                IAirFlowCFM,
                                IThermistorDeltaTemperature, 
                                IThermistorResistanceCorrection,
                                
                                IUserCardBase,
                                IOutputLatchData,
                                IInputLatchData,                                
                                IUserCardSetpointInputUnsignedGain,
                                IUserCardDCBiasInputUnsignedGain,
                                IForwardPowerDAC,
                                IReflectedPowerDAC,
                                IDeliveredPowerDAC,

                                IEEPROMDigitalSignature,
                                IEEPROM,
                                ILogging,

                                ISmithChart,
                                IStatisticsDisplay,
                                IStatisticsParametersDualPulsingAcquisitionPercentMode, 

                                IMonitor,

                                IDataLogging, 
                                IInternalLoggingWithStatus,
                                IInternalLogging, 
                                ILoggingEvent, 
                                ICommunicationLogging, 
                                ICustomerInternalDataLogging,                              
                                ISweepLogWithPSync, 
                                ISweepLog, 
                                ITuningLogDualPulsing,
                                ITuningLog, 

                                IFastDAQThresholdTriggersDebug,
                                IFastDAQThresholdTriggers,
                                IFastDAQ,

                                IResetStatistics,

                                IAutoRun,

                                IConfigFile,

                                IEasyButtonConfigFile,
                                IEasyButton
    {
        // Subcommand 7 writes the destination, then a signed gain and a signed offset. The
        // delivered-power setter below uses the same layout with subcommand 8, so the subcommand
        // number is the only difference between them.
        public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 7;
            data.WriteUShort(destination);
            data.WriteShort(gain);
            data.WriteShort(offset);
            return Comm.Execute(data, true);
        }        

        // Same three-field layout as the reflected-power setter, under subcommand 8.
        public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 8;
            data.WriteUShort(destination);
            data.WriteShort(gain);
            data.WriteShort(offset);
            return Comm.Execute(data, true);
        }

        // Subcommand 10 differs from subcommands 7 and 8 because it writes the gain as an unsigned
        // ushort. Gains above 32767 can therefore be sent here, while the offset stays signed.
        public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, ushort gain, short offset)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 10;
            data.WriteUShort(destination);
            data.WriteUShort(gain);
            data.WriteShort(offset);
            return Comm.Execute(data, true);
        }

        // Subcommand 11 carries an action code, a mode and a trailing zero ushort. Action 1 used
        // here sets the mode, 2 starts tune logging and 3 stops it, so the three tune-log methods
        // differ mainly in that first field.
        public virtual int SetTuningLogMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 11;
            data.WriteUShort(1);
            data.WriteUShort(mode);
            // The trailing zero is fixed filler and carries no caller value.
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }

        // Action 2 of subcommand 11, so the mode travels in the same frame as the start request.
        // Otherwise the frame is the same as the one SetTuningLogMode builds.
        public virtual int StartTuneLogging(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 11;
            data.WriteUShort(2);
            data.WriteUShort(mode);
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }        
        
        // Action 3 takes no mode. A single zero uint is written where the other two tune-log calls
        // write the mode and filler ushorts.
        public virtual int StopTuneLogging()
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 11;
            data.WriteUShort(3);
            data.WriteUInt(0);
            return Comm.Execute(data, true);
        }

        // The flag is inverted on the wire: enabled sends 0 and disabled sends 1. For example,
        // fanSelection 2 with true writes 2 followed by 0. Keep this mapping when changing the
        // method.
        public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 14;
            data.WriteUShort(fanSelection);
            if (enabled)
            {
                data.WriteUShort(0);
            }
            else
            {
                data.WriteUShort(1);
            }
            return Comm.Execute(data, true);
        }

        // All subcommand 21 frames share one layout: a logger byte (0 in the internal-logging
        // calls, 1 in the communication-logging calls), an action byte, then a uint value. Action
        // 0 used here is enable, with the uint set to 1 for true and 0 for false.
        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 21;
            data.WriteByte(0);
            data.WriteByte(0);
            if (enabled)
            {
                data.WriteUInt(1);
            }
            else
            {
                data.WriteUInt(0);
            }
            return Comm.Execute(data, true);
        }

        // Logger byte 1 with action 0. Apart from that first byte, the frame matches
        // SetInternalLoggingEnabled.
        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 21;
            data.WriteByte(1);
            data.WriteByte(0);
            if (enabled)
            {
                data.WriteUInt(1);
            }
            else
            {
                data.WriteUInt(0);
            }
            return Comm.Execute(data, true);
        }
        // Action 1 is a reset, and the uint picks the memory. It is 0 for the RAM reset here and 1
        // in the NVSRAM variants below.
        public virtual int ResetInternalLogDataRAM()
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 21;
            data.WriteByte(0);
            data.WriteByte(1);
            data.WriteUInt(0);
            return Comm.Execute(data, true);
        }

        // Logger 1, action 1, memory selector 0.
        public virtual int ResetCommunicationLogDataRAM()
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 21;
            data.WriteByte(1);
            data.WriteByte(1);
            data.WriteUInt(0);
            return Comm.Execute(data, true);
        }

        // Same frame as ResetInternalLogDataRAM except that the uint is 1, the value both NVSRAM
        // resets use.
        public virtual int ResetInternalLogDataNVSRAM()
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 21;
            data.WriteByte(0);
            data.WriteByte(1);
            data.WriteUInt(1);
            return Comm.Execute(data, true);
        }

        // Logger 1, action 1, memory selector 1.
        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 21;
            data.WriteByte(1);
            data.WriteByte(1);
            data.WriteUInt(1);
            return Comm.Execute(data, true);
        }
        // Action 2 restores the default configuration. The uint is fixed at 1 and takes no caller
        // value.
        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 21;
            data.WriteByte(0);
            data.WriteByte(2);
            data.WriteUInt(1);
            return Comm.Execute(data, true);
        }

        // Communication-logger form of the default restore, differing only in logger byte 1.
        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 21;
            data.WriteByte(1);
            data.WriteByte(2);
            data.WriteUInt(1);
            return Comm.Execute(data, true);
        }

        // Action 3 passes the mode through unchanged as a uint. No range check is done before
        // sending.
        public virtual int SetInternalLoggingMemoryMode(uint mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 21;
            data.WriteByte(0);
            data.WriteByte(3);
            data.WriteUInt(mode);
            return Comm.Execute(data, true);
        }

        // Logger 1, action 3, with the mode sent as given.
        public virtual int SetCommunicationLoggingMemoryMode(uint mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 21;
            data.WriteByte(1);
            data.WriteByte(3);
            data.WriteUInt(mode);
            return Comm.Execute(data, true);
        }

        // Action 4 sets the buffer mode, and the value is sent as given without checking.
        public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 21;
            data.WriteByte(0);
            data.WriteByte(4);
            data.WriteUInt(mode);
            return Comm.Execute(data, true);
        }

        // Logger 1, action 4, with the mode sent as given.
        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 21;
            data.WriteByte(1);
            data.WriteByte(4);
            data.WriteUInt(mode);
            return Comm.Execute(data, true);
        }

        // Action 5 sends the full 32-bit mask as given, addressed to logger byte 0.
        public virtual int SetInternalLoggingProcessStatusMask(uint mask)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 21;
            data.WriteByte(0);
            data.WriteByte(5);
            data.WriteUInt(mask);
            return Comm.Execute(data, true);
        }

        // Builds a subcommand 22 frame of nine one-byte settings, then a length byte, then the
        // command bytes. commandData is limited to 16 bytes; longer arrays return -1, and a null
        // array throws when Length is read.
        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData)
        {
            // The check runs before the frame is built, so a rejected call sends nothing to the
            // device.
            if (commandData.Length > 16)
            {
                return -1;
            }
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 22;
            data.WriteByte(eventNumber);
            data.WriteBool(enabled);
            data.WriteByte(polarity);
            data.WriteByte(listControl);
            data.WriteByte(timeBase);
            data.WriteByte(preTriggerEvents);
            data.WriteByte(postTriggerEvents);
            data.WriteByte(rfLoggingMode);
            data.WriteByte(commandNumber);
            // The cast to byte keeps the full value because the check above caps the length at 16.
            // A 5-byte array, for example, writes 5 and then those five bytes.
            data.WriteByte((byte)commandData.Length);
            data.WriteByteArray(commandData);
            return Comm.Execute(data, true);
        }

        // Subcommand 23 frames carry a port selector byte and an on/off byte. The three port
        // setters use selectors 1, 2 and 4, and unlike SetFansEnabled they send 1 for enabled and
        // 0 for disabled.
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 23;
            data.WriteByte(1);
            if (enabled)
            {
                data.WriteByte(1);
            }
            else
            {
                data.WriteByte(0);
            }
            return Comm.Execute(data, true);
        }

        // Selector 2; otherwise the frame matches the host port setter.
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 23;
            data.WriteByte(2);
            if (enabled)
            {
                data.WriteByte(1);
            }
            else
            {
                data.WriteByte(0);
            }
            return Comm.Execute(data, true);
        }

        // Selector 4; otherwise the frame matches the other two port setters.
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 23;
            data.WriteByte(4);
            if (enabled)
            {
                data.WriteByte(1);
            }
            else
            {
                data.WriteByte(0);
            }
            return Comm.Execute(data, true);
        }

        // Subcommand 25 carries only the caller's status word, with no selector or padding.
        public virtual int SetRFDriveStatus(ushort RFDriveStatus)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 25;
            data.WriteUShort(RFDriveStatus);
            return Comm.Execute(data, true);
        }

        // Subcommand 27 frames hold a ushort selector and a uint flag. The selectors are 0 for
        // freeze, 1 for single shot, 2 for reset, 3 for the frequency-change trigger and 4 for the
        // PSync input trigger, and here true writes 1 and false writes 0.
        public virtual int SetSweepLogFreeze(bool freeze)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 27;
            data.WriteUShort(0);
            if (freeze)
            {
                data.WriteUInt(1);
            }
            else
            {
                data.WriteUInt(0);
            }
            return Comm.Execute(data, true);
        }

        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 27;
            data.WriteUShort(1);
            if (enabled)
            {
                data.WriteUInt(1);
            }
            else
            {
                data.WriteUInt(0);
            }
            return Comm.Execute(data, true);
        }

        // Selector 2 takes no argument, so the uint is fixed at 0.
        public virtual int ResetSweepLog()
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 27;
            data.WriteUShort(2);
            data.WriteUInt(0);
            return Comm.Execute(data, true);
        }

        // Selector 3, with the same 1/0 flag encoding as the freeze setter.
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 27;
            data.WriteUShort(3);
            if (enabled)
            {
                data.WriteUInt(1);
            }
            else
            {
                data.WriteUInt(0);
            }
            return Comm.Execute(data, true);
        }

        // Selector 4, with the same 1/0 flag encoding.
        public virtual int SetSweepLogPsyncInputTriggerMode(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 27;
            data.WriteUShort(4);
            if (enabled)
            {
                data.WriteUInt(1);
            }
            else
            {
                data.WriteUInt(0);
            }
            return Comm.Execute(data, true);
        }

        // Subcommand 29 puts a zero ushort between the destination and the offset.
        // SetCEXOutputPhaseCalibrationValue uses the same three-field shape under subcommand 51.
        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 29;
            data.WriteUShort(destination);
            data.WriteUShort(0);
            data.WriteUShort(offset);
            return Comm.Execute(data, true);
        }

        // Subcommand 30 sends the destination unchanged, then the two frequency values.
        // SetRFBiasDAC2CalValues reuses this subcommand but maps its destination onto 2 or 3.
        public virtual int SetRFBiasDACCalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 30;
            data.WriteUShort(Destination);
            data.WriteUShort(MinFrequency);
            data.WriteUShort(MaxFrequency);
            return Comm.Execute(data, true);
        }
        // Destination 0 becomes 2 and any other value becomes 3, so Destination 1 or 7 both write
        // 3. The min and max values follow in the same order as in SetRFBiasDACCalValues, and
        // nothing checks that min is below max.
        public virtual int SetRFBiasDAC2CalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 30;
            if (Destination == 0)
            {
                data.WriteUShort(2);
            }
            else
            {
                data.WriteUShort(3);
            }
            data.WriteUShort(MinFrequency);
            data.WriteUShort(MaxFrequency);
            return Comm.Execute(data, true);
        }

        // Subcommand 32 sends the destination, the thermistor index and a signed correction, all
        // as given.
        public virtual int SetThermistorResistanceCorrection(ushort Destination, ushort Thermistor, short ResistanceCorrection)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 32;
            data.WriteUShort(Destination);
            data.WriteUShort(Thermistor);
            data.WriteShort(ResistanceCorrection);
            return Comm.Execute(data, true);
        }

        // Subcommand 33 converts the float by dividing by 2^8 and then multiplying by 65536, a net
        // scale of 256. For example, 1.5 / 256 = 0.005859375, and times 65536 that gives 384,
        // which is sent as a 32-bit int.
        public virtual int SetThermistorDeltaTemperature(ushort Destination, float ThermistorDeltaTemperature)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 33;
            data.WriteUShort(Destination);
            ThermistorDeltaTemperature = ThermistorDeltaTemperature / (float)(System.Math.Pow(2, 8));
            ThermistorDeltaTemperature = ThermistorDeltaTemperature * (  65536);
            // Convert.ToInt32 rounds to the nearest integer, with ties going to the even value. It
            // throws OverflowException when the scaled result falls outside the int range, which
            // happens for inputs beyond roughly ±8388608, and it also throws for NaN.
            data.WriteInt(Convert.ToInt32(ThermistorDeltaTemperature));
            return Comm.Execute(data, true);
        }

        // Subcommand 34 converts the offset with ByteTools.FixedPointToByteArray using the
        // arguments 14 and 2. Only the first two bytes of the result are written, followed by a
        // zero ushort.
        public virtual int SetDCVoltageOffset(ushort Destination, float voltageOffset)
        {
            byte[] voltageOffsetFixed;
            try
            {
                voltageOffsetFixed = ByteTools.FixedPointToByteArray(voltageOffset, 14, 2);
            }
            catch
            {
                // Any exception from the conversion ends the call with -1 before a frame is built,
                // so nothing is sent for an offset the conversion rejects.
                return -1;
            }
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 34;
            data.WriteUShort(Destination);
            data.WriteByte(voltageOffsetFixed[0]);
            data.WriteByte(voltageOffsetFixed[1]);
            // A zero ushort completes the frame after the two offset bytes.
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }

        // Same conversion and frame layout as SetDCVoltageOffset, under subcommand 35.
        public virtual int SetDCCurrentOffset(ushort Destination, float currentOffset)
        {
            byte[] currentOffsetFixed;
            try
            {
                currentOffsetFixed = ByteTools.FixedPointToByteArray(currentOffset, 14, 2);
            }
            catch
            {
                // As in the voltage setter, a conversion failure returns -1 without sending
                // anything.
                return -1;
            }
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 35;
            data.WriteUShort(Destination);
            data.WriteByte(currentOffsetFixed[0]);
            data.WriteByte(currentOffsetFixed[1]);
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }

        // Subcommand 39 sends the FPGA selection, the register offset and the value as given, with
        // no range checks.
        public virtual int SetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ushort value)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 39;
            data.WriteUShort(fpgaSelection);
            data.WriteUShort(offset);
            data.WriteUShort(value);
            return Comm.Execute(data, true);
        }
        // Subcommand 48 takes a single zero ushort as its only field.
        public virtual int ClearNonVolatileFaults()
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 48;
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }

        // Subcommand 49 frames start with 0 for faults or 1 for warnings. They put latchState
        // before code even though the parameter list names code first, so keep that order when
        // editing.
        public virtual int SetFaultState(ushort code, ushort latchState)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 49;
            data.WriteUShort(0);
            data.WriteUShort(latchState);
            data.WriteUShort(code);
            return Comm.Execute(data, true);
        }

        // Warning form of SetFaultState, differing only in the leading 1.
        public virtual int SetWarningState(ushort code, ushort latchState)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 49;
            data.WriteUShort(1);
            data.WriteUShort(latchState);
            data.WriteUShort(code);
            return Comm.Execute(data, true);
        }

        // Subcommand 50 sends the destination and the scale factor with no padding between them.
        public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 50;
            data.WriteUShort(destination);
            data.WriteUShort(scaleFactor);
            return Comm.Execute(data, true);
        }
        // Subcommand 51 uses the same destination, zero, value layout as
        // SetCEXPhaseOffsetCalibration.
        public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 51;
            data.WriteUShort(destination);
            data.WriteUShort(0);
            data.WriteUShort(value);
            return Comm.Execute(data, true);
        }

        // Subcommand 69 takes a single zero ushort, like ClearNonVolatileFaults.
        public virtual int ClearDCLatchedFaultLog()
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 69;
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }
        // Subcommand 78 writes a channel followed by a value, and the mode is sent in channel slot
        // 0. SetFastDAQDebugChannelVariable called with channel 0 therefore builds the same frame
        // as this method.
        public virtual int SetFastDAQDebugMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 78;
            data.WriteUShort(0);
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        // The variable selection goes to the given channel. Channel 0 shares its slot with the
        // debug mode set above.
        public virtual int SetFastDAQDebugChannelVariable(ushort channel, ushort variableSelect)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 78;
            data.WriteUShort(channel);
            data.WriteUShort(variableSelect);
            return Comm.Execute(data, true);
        }

        // Subcommand 99 carries newline-terminated text, and this call sends M0.
        public virtual int SetMuxSelect()
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 99;
            data.WriteString("M0\n");
            return Comm.Execute(data, true);
        }

        // Sends R followed by a newline under subcommand 99.
        public virtual int ResetConfigAddressPointer()
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 99;
            data.WriteString("R\n");
            return Comm.Execute(data, true);
        }

        // Sends EC followed by a newline. EraseConfig2 differs only in sending ED.
        public virtual int EraseConfig1()
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 99;
            data.WriteString("EC\n");
            return Comm.Execute(data, true);
        }

        // Sends ED followed by a newline under subcommand 99.
        public virtual int EraseConfig2()
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 99;
            data.WriteString("ED\n");
            return Comm.Execute(data, true);
        }

        // Writes P, the caller's text and a newline as three consecutive strings, so a record ABC
        // goes out as PABC followed by a newline. The text itself is not checked before sending.
        public virtual int ProgramHexRecord(string hexString)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 99;
            data.WriteString("P");
            data.WriteString(hexString);
            data.WriteString("\n");
            return Comm.Execute(data, true);
        }

        // Same framing as ProgramHexRecord, with V instead of P as the leading letter.
        public virtual int VerifyHexRecord(string hexString)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 99;
            data.WriteString("V");
            data.WriteString(hexString);
            data.WriteString("\n");
            return Comm.Execute(data, true);
        }
        // Subcommand 249 sends only the mode word.
        public virtual int SetCalibrationMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)87);
            data.SubCommand = 249;
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        // Uses command 90 with no subcommand and a fixed-size data area. The frame holds the
        // address, a length byte, the data and zero filler up to 248 bytes, followed by the module
        // ID, block offset, calibrated flag and the constant bytes 3 and 0. Arrays longer than 248
        // bytes return -1 before any frame is built, and a null array throws when Length is read.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
        {
            if (data.Length > 248)
            {
                return -1;
            }

            AEBusCmdData cmd = new AEBusCmdData((byte)90);
            cmd.WriteByte(address);
            // The cast keeps the full length because the check above caps it at 248.
            cmd.WriteByte((byte)data.Length);
            cmd.WriteByteArray(data);
            // Padding by 248 minus the length keeps the trailing fields at the same position on
            // every call. A 10-byte array gets 238 zero bytes, and a 248-byte array gets none.
            cmd.WriteZeroFiller(248 - data.Length);
            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            cmd.WriteBool(writeCalibrated);
            // The last two bytes are constants written on every call.
            cmd.WriteByte(3);
            cmd.WriteByte(0);
            int returnValue = Comm.Execute(cmd, true);
            return returnValue;
        }
    }
}
