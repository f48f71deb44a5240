/*
 * Builds and sends device command frames for measurement correction, PIN editing, frequency tuning
 * and ignition, CEX output, dual pulsing, fast data acquisition, edge ramping, statistics,
 * internal logging, fault clearing, and version or readback queries. Every method creates a fresh
 * AEBusCmdData for one command byte, optionally sets a SubCommand, appends its fields with Write
 * calls and passes the frame to Comm.Execute, returning the int status from that call. Most
 * setters share command 0x76 and differ by SubCommand. Several share one SubCommand and differ by
 * a leading 16-bit ID or selector word. The getters send one selector byte and decode ReceivedData
 * only after a zero status. No state is kept between calls apart from the shared Comm object, so
 * the shown methods need no particular call order.
 */
using System;
using System.Text;
using AECommLibrary;
using VFP.Forms.Main;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Input;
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
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.SmithChart;
using VFP.Forms.DataLogging;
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
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;


namespace VFP.Devices
{
    partial class Device_7434699_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing,
                                          IPowerReadoutSingleDualPulsing,
                                          IRegulationModeMultiLevelPulsing,
                                          IRegulationMode, IControlMode, ISetpoint,
                                          ISetpointDualLevelPulsing, IExternalReadbackBias,
                                          IUnitInfo, IGeneratorReadings,
                                          IFenneRo, IProcessStatus,
                                          IFaultsWarnings, IBasicViewDualPulsing,
                                          IBasicViewStandard, ISerialPort, INetwork,
                                          IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode,
                                          IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode,
                                          IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly,
                                          IArcConfigurationReflectedPowerThreshold,
                                          IArcConfiguration, IArcStatus, ICexControl, IUserReadbackFilterConfig,
                                          IUserCardLowScale, IPulsingMode, IPulsingParameters,
                                          ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput,
                                          IPulseMeasurementDelays, IPulsingCapabilities,
                                          IMeasuredPulsingParameters, IPulseWarningErrorThreshold,
                                          IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing,
                                          IFrequencyEdgeRampingDualPulsing, IFastIgnition, IFastIgnitionTuning,
                                          IFrequencyBasicAndMemoryModeMultiLevelPulsing,
                                          IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
                                          ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode,
                                          IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo,
                                          IDualPulsingParamConsolidatedState0MaxOnTime,
                                          ISmithChart, ICustomerInternalDataLogging,
                                          ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode,
                                          IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC,
                                          IMainBoostADC, IBuckADC, IRFControlADC,
                                          IMeasurementData, IMeasurementCorrectionFactors,
                                          IUserCardBase, IInputLatchData, IOutputLatchData,
                                          IUserCardSetpointInput, IUserCardDCBiasInput,
                                          IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
                                          IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor,
                                          IRFControlThermistor, IRegisterEditor, IDCSectionFPGA,
                                          IMaskedFaultsNV, IPerformanceMonitorStatistics,
                                          IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow,
                                          ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM,
                                          IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog,
                                          IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing,
                                          ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent,
                                          ICommunicationLogging,
                                          IAutoRunDualPulsing, IAutoRun, IEasyButton
    {
        //------------------------- Measurement Correction Factors ------------------------------//
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix, short realK11, short realK12, short realK21, short realK22, short reacK11, short reacK12, short reacK21, short reacK22)
        {
            // Sends command 98 with two selector bytes, then eight signed 16-bit coefficients. The
            // four real terms come first in K11, K12, K21, K22 order, then the four reactive terms
            // in the same order. Swapping two Write calls moves a coefficient into another slot of
            // the frame.
            AEBusCmdData cmdData = new AEBusCmdData((byte)98);            //0x62
            cmdData.WriteByte(destination);
            cmdData.WriteByte(matrix);
            cmdData.WriteShort(realK11);
            cmdData.WriteShort(realK12);
            cmdData.WriteShort(realK21);
            cmdData.WriteShort(realK22);
            cmdData.WriteShort(reacK11);
            cmdData.WriteShort(reacK12);
            cmdData.WriteShort(reacK21);
            cmdData.WriteShort(reacK22);
            return Comm.Execute(cmdData, true);            
        }

        //-------------------------------- Edit PIN ---------------------------------------------//
        public override int SetPINNumber(string PIN)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)99);                //0x63
            cmdData.WriteString(PIN);
            // The filler count is 32 minus the PIN's character count, padding the PIN field toward
            // a fixed length of 32. For example, a 4-character PIN is followed by a filler of 28
            // and an 8-character PIN by 24.
            cmdData.WriteZeroFiller(32 - PIN.Length);
            return Comm.Execute(cmdData, true);
        }

        //------------------- Frequency Step - Ignition/Tuning Control --------------------------//
        public virtual int SetFrequencyStepMinimum(uint min)
        {
            // In this section each setter picks its parameter with SubCommand under command 0x76.
            // 0x01 carries the minimum frequency step as one unsigned 32-bit value, and 0x02 in
            // the next method carries the maximum.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x01;
            cmdData.WriteUInt(min);
            return Comm.Execute(cmdData, true);
        }

        // Same layout as SetFrequencyStepMinimum; only SubCommand 0x02 differs, selecting the
        // upper bound.
        public virtual int SetFrequencyStepMaximum(uint max)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x02;
            cmdData.WriteUInt(max);
            return Comm.Execute(cmdData, true);
        }

        // Step gains go out as 16-bit values, unlike the 32-bit step bounds. SubCommand 0x03 is
        // the up gain and 0x04 in the next method is the down gain.
        public virtual int SetStepUpGain(ushort gain)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x03;
            cmdData.WriteUShort(gain);
            return Comm.Execute(cmdData, true);
        }

        // Mirrors SetStepUpGain with SubCommand 0x04 and the same single 16-bit payload.
        public virtual int SetStepDownGain(ushort gain)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x04;
            cmdData.WriteUShort(gain);
            return Comm.Execute(cmdData, true);
        }

        // Sends only the threshold under SubCommand 0x06, without the state selector word the
        // two-argument overload puts in front. The two overloads therefore produce frames of
        // different length for the same subcommand.
        public virtual int SetGammaThresholdHigh(ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x06;
            cmdData.WriteUShort(threshold);
            return Comm.Execute(cmdData, true);
        }

        // Overload that puts a state selector word in front of the threshold under SubCommand
        // 0x06.
        public virtual int SetGammaThresholdHigh(int state, ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x06;
            // Maps state 0 to selector 0x0002 and state 1 to 0x0001. Any other value, such as -1
            // or 5, maps to 0x0003. The same mapping appears in SetGammaThresholdLow(int, ushort)
            // and SetTuningStepTime(int, ushort), so the three stay consistent only if they are
            // changed together.
            if (state == 0)
                cmdData.WriteUShort(0x0002);
            else if (state == 1)
                cmdData.WriteUShort(0x0001);
            else
                cmdData.WriteUShort(0x0003);
            // The threshold is written after the selector. Swapping the two writes would put the
            // threshold where the selector is read.
            cmdData.WriteUShort(threshold);
            return Comm.Execute(cmdData, true);
        }

        // Sends exactly what SetGammaThresholdHigh(ushort) sends: SubCommand 0x06 followed by the
        // threshold alone.
        public virtual int SetGammaThresholdLow(ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x06;                  //This one is not a bug. The LOW one is only available but can only be accessed through the HIGH command
            cmdData.WriteUShort(threshold);
            return Comm.Execute(cmdData, true);
        }

        // Two-argument low-threshold setter. Unlike the one-argument overload, it uses SubCommand
        // 0x07 and places a state selector word before the threshold.
        public virtual int SetGammaThresholdLow(int state, ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x07;
            // Same state-to-selector mapping as SetGammaThresholdHigh(int, ushort): state 0 gives
            // 0x0002, state 1 gives 0x0001, and anything else gives 0x0003.
            if (state == 0)
                cmdData.WriteUShort(0x0002);
            else if (state == 1)
                cmdData.WriteUShort(0x0001);
            else
                cmdData.WriteUShort(0x0003);
            cmdData.WriteUShort(threshold);
            return Comm.Execute(cmdData, true);
        }

        // Sends the tuning count alone as one 16-bit word under SubCommand 0x08.
        public virtual int SetMaxTuningCount(ushort count)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x08;
            cmdData.WriteUShort(count);
            return Comm.Execute(cmdData, true);
        }

        // Shares SubCommand 0x08 with SetMaxTuningCount; only the extra trailing word sets this
        // frame apart.
        public virtual int SetMaxTuningCountPulsing(ushort count)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x08;
            cmdData.WriteUShort(count);
            // Appends a signed 16-bit value of 1 after the count, making this frame one word
            // longer than the one SetMaxTuningCount sends.
            cmdData.WriteShort(0x0001);
            return Comm.Execute(cmdData, true);
        }

        // The ignition mode goes out as a raw 16-bit value with no range check, so any ushort
        // reaches Comm.Execute unchanged.
        public virtual int SetIgnitionMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x0F;
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }

        // Lock mode is sent as a raw 16-bit value under SubCommand 0x10, with no validation in
        // this method.
        public virtual int SetCexLockMode(ushort LockMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x10;
            cmdData.WriteUShort(LockMode);
            return Comm.Execute(cmdData, true);
        }

        // The scan step size is the only 32-bit value among SubCommands 0x0F to 0x11; the other
        // two carry 16-bit words.
        public virtual int SetScanStepSize(uint stepSize)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x11;
            cmdData.WriteUInt(stepSize);
            return Comm.Execute(cmdData, true);
        }

        //----------------------- CEX Control -----------------------------------------------------//
        public virtual int SetCexOutputMode(ushort OutputMode)
        {
            // The CEX output mode is sent as a raw 16-bit value under SubCommand 0x14 of the same
            // 0x76 command used by the tuning setters.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x14;                  //20
            cmdData.WriteUShort(OutputMode);
            return Comm.Execute(cmdData, true);
        }

        // The one-argument form sends the step time alone under SubCommand 0x16.
        public virtual int SetTuningStepTime(ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x16;
            cmdData.WriteUShort(time);
            return Comm.Execute(cmdData, true);
        }

        // The two-argument form puts a state selector word before the time, still under SubCommand
        // 0x16, so its frame is one word longer.
        public virtual int SetTuningStepTime(int state, ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x16;
            // State 0 maps to 0x0002, state 1 to 0x0001, and every other value to 0x0003. For
            // example, state 2 with time 50 sends 0x0003 followed by 50.
            if (state == 0)
                cmdData.WriteUShort(0x0002);
            else if (state == 1)
                cmdData.WriteUShort(0x0001);
            else
                cmdData.WriteUShort(0x0003);
            cmdData.WriteUShort(time);
            return Comm.Execute(cmdData, true);
        }

        // The delay is sent alone as one 16-bit word under SubCommand 0x17.
        public virtual int SetTuningGainDelay(ushort delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x17;
            cmdData.WriteUShort(delay);
            return Comm.Execute(cmdData, true);
        }

        // The phase offset is written as an unsigned 16-bit value. GetCexPhaseOffset reads a value
        // back through command 0x84, also as an unsigned 16-bit number.
        public virtual int SetOutputPhaseOffset(ushort OutputPhaseOffset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x2C;                  //44
            cmdData.WriteUShort(OutputPhaseOffset);
            return Comm.Execute(cmdData, true);
        }

        // The coefficient is written signed through WriteShort, so a negative value such as -5
        // keeps its sign in the frame.
        public virtual int SetUserPowerCorrectionCoefficient(short coeff)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x2D;
            cmdData.WriteShort(coeff);
            return Comm.Execute(cmdData, true);
        }

        // The memory-mode setters for 0x31 and 0x33 each send one raw 16-bit mode word and nothing
        // else.
        public virtual int SetUserLimitMemoryMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x31;                  //49
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }

        // Same layout as SetUserLimitMemoryMode, under SubCommand 0x33.
        public virtual int SetFixedFrequencyMemoryMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x33;
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }

        // The tuning-mode word goes out under SubCommand 0x34, unchanged from the argument.
        public virtual int SetVariableToFixedTuningMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x34;
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }

        // This frame mixes widths: one byte for the readback DAC choice, then a 32-bit filter time
        // constant.
        public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, uint UserFilterTimeConstant)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x35;
            cmdData.WriteByte(UserReadbackDAC);
            cmdData.WriteUInt(UserFilterTimeConstant);
            return Comm.Execute(cmdData, true);
        }

        //------------------------------ Dual Pulsing ---------------------------------------------//
        public virtual int SetDualPulsingControls(UInt16 pulsingEnabled, UInt16 pulsingDutyCycle,
            UInt32 pulsingFrequency, UInt32 state1SyncDelay, UInt32 state1Setpoint,
            UInt16 state1RegulationMode, UInt16 state1AutoFreqTuning, UInt32 state1FixedFreq,
            UInt32 state1TuningStartFreq, UInt32 state0SyncDelay, UInt32 state0Setpoint,
            UInt16 state0RegulationMode, UInt16 state0AutoFreqTuning, UInt32 state0FixedFreq,
            UInt32 state0TuningStartFreq, UInt32 state0MaxOnTime)
        {
            // Packs every dual-pulsing setting into one SubCommand 0x36 frame: an ID word, the
            // shared pulsing header, a state 1 block, a state 0 block with the same field order,
            // and finally the state 0 maximum on-time. Arguments are written in their declared
            // order, except that zero words are inserted after each state's regulation mode.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x36;                 //54
            cmdData.WriteShort(0x0002);         //ID
            cmdData.WriteUShort(pulsingEnabled);
            cmdData.WriteUShort(pulsingDutyCycle);
            cmdData.WriteUInt(pulsingFrequency);
            cmdData.WriteUInt(state1SyncDelay);
            cmdData.WriteUInt(state1Setpoint);
            cmdData.WriteUShort(state1RegulationMode);
            // These two zero words fill the ramp and edge slots so that the auto-tuning word after
            // them stays in place. Dropping them would shift every later state 1 and state 0
            // field.
            cmdData.WriteUShort(0x00);          //Ramp State 1 (not used)
            cmdData.WriteUShort(0x00);          //Edge State 1 (not used)
            cmdData.WriteUShort(state1AutoFreqTuning);
            cmdData.WriteUInt(state1FixedFreq);
            cmdData.WriteUInt(state1TuningStartFreq);
            // The state 0 block starts here and repeats the state 1 layout field for field: sync
            // delay, setpoint, regulation mode, two zero words, auto tuning, fixed frequency and
            // tuning start frequency.
            cmdData.WriteUInt(state0SyncDelay);
            cmdData.WriteUInt(state0Setpoint);
            cmdData.WriteUShort(state0RegulationMode);
            cmdData.WriteUShort(0x00);          //Ramp State 0 (not used)
            cmdData.WriteUShort(0x00);          //Edge State 0 (not used)
            cmdData.WriteUShort(state0AutoFreqTuning);
            cmdData.WriteUInt(state0FixedFreq);
            cmdData.WriteUInt(state0TuningStartFreq);
            // Only state 0 has a maximum on-time field, and it is appended after both state
            // blocks.
            cmdData.WriteUInt(state0MaxOnTime);
            return Comm.Execute(cmdData, true);            
        }

        //------------------------------ Fast DAQ -------------------------------------------------//
        public virtual int SetFastDAQMemoryType(ushort type)
        {
            // SubCommand 0x37 picks a fast DAQ setting by the ID word: 1 is memory type, 2 trigger
            // source, 3 trigger position and 4 sample rate.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x37;                     //55
            cmdData.WriteUShort(0x0001);            //ID=1
            cmdData.WriteUShort(type);
            // The zero word after the 16-bit value makes the payload after the ID as wide as the
            // 32-bit rate sent under ID 4: two 16-bit words against one 32-bit word.
            cmdData.WriteUShort(0x00);
            return Comm.Execute(cmdData, true);            
        }

        // Same ID, value and zero-word layout as SetFastDAQMemoryType, with ID 2.
        public virtual int SetFastDAQTriggerSource(ushort source)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x37;                     //55
            cmdData.WriteUShort(0x0002);            //ID=2
            cmdData.WriteUShort(source);
            cmdData.WriteUShort(0x00);
            return Comm.Execute(cmdData, true);
        }

        // Same ID, value and zero-word layout as SetFastDAQMemoryType, with ID 3.
        public virtual int SetFastDAQTriggerPosition(ushort position)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x37;                     //55
            cmdData.WriteUShort(0x0003);            //ID=3
            cmdData.WriteUShort(position);
            cmdData.WriteUShort(0x00);
            return Comm.Execute(cmdData, true);            
        }

        // The sample rate fills the full 32 bits itself, so no padding word follows it.
        public virtual int SetFastDAQSampleRate(uint rate)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x37;                     //55
            cmdData.WriteUShort(0x0004);            //ID=4
            cmdData.WriteUInt(rate);
            return Comm.Execute(cmdData, true);            
        }

        public virtual int SetFastDAQControl(bool acquireData, bool forceTrigger, bool stopAcquisition)
        {
            // The three control requests share one 16-bit word under SubCommand 0x38, so they can
            // be combined in a single call.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x38;                 //56
            // Starts with no bits set, so calling with all three flags false sends 0x0000.
            ushort x = 0x00;
            // Each flag sets its own bit: acquire 0x01, force trigger 0x02 and stop 0x04. With
            // acquireData and forceTrigger true and stopAcquisition false the word is 0x03; with
            // all three true it is 0x07.
            if (acquireData)
                x |= 0x01;
            if (forceTrigger)
                x |= 0x02;
            if (stopAcquisition)
                x |= 0x04;
            cmdData.WriteUShort(x);
            return Comm.Execute(cmdData, true);            
        }

        //----------------------------- Power Edge Ramping ----------------------------------------//
        public virtual int SetPowerEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            // The state 1 time goes first and the state 0 time second, the same order as the
            // arguments, followed by a zero word.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x3A;                 //58
            cmdData.WriteUShort(state1Time);
            cmdData.WriteUShort(state0Time);
            cmdData.WriteUShort(0x00);          //Always Zero
            return Comm.Execute(cmdData, true);
        }

        //---------------------- Fast Ignition -------------------------------------//
        public virtual int SetFastIgnitionSweepTime(ushort SweepTime)
        {
            // Sweep time and ramp time use adjacent SubCommands, 0x3E and 0x3F, with one 16-bit
            // value each.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x3E;
            cmdData.WriteUShort(SweepTime);
            return Comm.Execute(cmdData, true);
        }

        public virtual int SetFastIgnitionRampTime(ushort RampTime)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x3F;
            cmdData.WriteUShort(RampTime);
            return Comm.Execute(cmdData, true);
        }

        //--------------------------- Edge Frequency Ramping -----------------------------------//
        public virtual int SetFrequencyEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            // Same three-word layout as SetPowerEdgeRampTime (state 1 time, state 0 time, zero),
            // but under SubCommand 0x40.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x40;                 //64
            cmdData.WriteUShort(state1Time);
            cmdData.WriteUShort(state0Time);
            cmdData.WriteUShort(0x00);          //Always Zero
            return Comm.Execute(cmdData, true);
        }

        //---------------------------------------------- Statistics ---------------------------//
        public virtual int SetStatisticsTimeWindow(ushort window)
        {
            // The time window goes out as one 16-bit value under SubCommand 0x44.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x44;                 //68
            cmdData.WriteUShort(window);
            return Comm.Execute(cmdData, true);
        }

        public virtual int SetPulseFrequencyWarningThreshold(ushort threshold)
        {
            // SubCommand 0x45 carries two warning thresholds told apart by the ID word: 1 for
            // pulse frequency here, and 2 for duty cycle in the next method.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x45;                 //69
            cmdData.WriteUShort(0x0001);          //Select Pulse Frequency Threshold with ID=1
            cmdData.WriteUShort(threshold);
            return Comm.Execute(cmdData, true);            
        }

        public virtual int SetPulseDutyCycleWarningThreshold(ushort threshold)
        {
            // Same two-word layout as SetPulseFrequencyWarningThreshold; only the ID changes to 2.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x45;                 //69
            cmdData.WriteUShort(0x0002);          //Select Pulse Duty Cycle Threshold with ID=2
            cmdData.WriteUShort(threshold);
            return Comm.Execute(cmdData, true);           
        }

        public virtual int SetStatisticsPulseFreqDutySampleCount(ushort count)
        {
            // The sample count for pulse frequency and duty statistics goes out as one 16-bit word
            // under SubCommand 0x47.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x47;                 //71
            cmdData.WriteUShort(count);
            return Comm.Execute(cmdData, true);
        }

        public virtual int SetUserCardLowScale(ushort UserCardLowScale)
        {
            // The user card low scale is one 16-bit word under SubCommand 0x48, passed through
            // without a range check.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x48;                 //72
            cmdData.WriteUShort(UserCardLowScale);
            return Comm.Execute(cmdData, true);            
        }

        public virtual int SetStatisticsPulseMaskTime(ushort time, int state, int mode)
        {
            // SubCommand 0x49 uses its first word as a selector. Selector 0 is the mask mode sent
            // by SetStatisticsPulseMaskMode, and selectors 1 to 4 are the four mask times chosen
            // in this method.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x49;                 //73
            // Only a state of exactly 1 reaches the state 1 selectors. Any other state, such as 0
            // or 2, falls into the state 0 branch.
            if (state == 1)
            {
                // Only mode 0 means on-time; any other mode picks the off-time selector. For
                // example, state 1 with mode 2 sends 0x0003, and state 0 with mode 1 sends 0x0004.
                if (mode == 0)
                    cmdData.WriteUShort(0x0001);       //OnTime State 1
                else
                    cmdData.WriteUShort(0x0003);       //OffTime State 1
            }
            else
            {
                if (mode == 0)
                    cmdData.WriteUShort(0x0002);       //OnTime State 0
                else
                    cmdData.WriteUShort(0x0004);       //OffTime State 0
            }
            // The time follows the selector word in every branch, so the payload is always two
            // words.
            cmdData.WriteUShort(time);
            return Comm.Execute(cmdData, true);
        }

        public virtual int SetStatisticsPulseMaskMode(ushort mode)
        {
            // Selector 0 under the same SubCommand 0x49 makes the second word a mode value instead
            // of a mask time.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x49;                 //73
            cmdData.WriteUShort(0x0000);          //Control Mode
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);            
        }

        public virtual int SetStatisticsSampleRate(ushort rate)
        {
            // The sample rate is sent after a fixed 0x0001 word under SubCommand 0x4A.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x4A;                 //74
            cmdData.WriteUShort(0x0001);          //Acquisition Mode
            cmdData.WriteUShort(rate);
            return Comm.Execute(cmdData, true);            
        }

        public virtual int SetStatisticsSampleCount(ushort count)
        {
            // SubCommand 0x4B takes a state word and then a count. This method fixes the state at
            // 1 and SetStatisticsPulsingSampleCount fixes it at 2; the frames are otherwise
            // identical.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x4B;                 //75
            cmdData.WriteUShort(0x0001);          //State=1
            cmdData.WriteUShort(count);
            return Comm.Execute(cmdData, true);            
        }

        public virtual int SetStatisticsPulsingSampleCount(ushort count)
        {
            // Differs from SetStatisticsSampleCount only in the state word, which is 2 here.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x4B;                 //75
            cmdData.WriteUShort(0x0002);          //State=2
            cmdData.WriteUShort(count);
            return Comm.Execute(cmdData, true);
        }

        //------------------------------------- Fast Ignition ---------------------------------//
        public virtual int SetFastIgnitionStartDelay(uint delay)
        {
            // SubCommand 0x4C holds three 32-bit fast-ignition values chosen by ID: 1 is start
            // delay, 2 maximum tuning count and 3 tuning step time.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x4C;                  //76
            cmdData.WriteUShort(0x0001);           //ID=1
            cmdData.WriteUInt(delay);
            return Comm.Execute(cmdData, true);            
        }

        public virtual int SetFastIgnitionMaxTuningCount(uint count)
        {
            // Same ID-plus-32-bit-value layout as SetFastIgnitionStartDelay, with ID 2.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x4C;                  //76
            cmdData.WriteUShort(0x0002);           //ID=2
            cmdData.WriteUInt(count);
            return Comm.Execute(cmdData, true);           
        }

        public virtual int SetFastIgnitionTuningStepTime(uint time)
        {
            // Same ID-plus-32-bit-value layout as SetFastIgnitionStartDelay, with ID 3.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x4C;                  //76
            cmdData.WriteUShort(0x0003);           //ID=3
            cmdData.WriteUInt(time);
            return Comm.Execute(cmdData, true);            
        }

        //--------------------------- Timing Parameters -------------------------------------//
        public virtual int SetPulsingMeasurementDelays(ushort minimum, ushort maximum, ushort inflection)
        {
            // Three delays go out in fixed order (minimum, maximum, inflection) under SubCommand
            // 0x4D. No check relates them, so a minimum above the maximum is sent as given.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x4D;                 //77
            cmdData.WriteUShort(minimum);
            cmdData.WriteUShort(maximum);
            cmdData.WriteUShort(inflection);
            return Comm.Execute(cmdData, true);            
        }

        public virtual int SetStatisticsAcquisitionMode(ushort mode)
        {
            // The acquisition mode goes out as one 16-bit word under SubCommand 0x56.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x56;                      //86
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);           
        }
        
        //----------------------------------------- COMMANDS DataLogging ---------------------------//
        public virtual int SetInternalDataLoggingCaptureModeCustomer(uint mode)
        {
            // SubCommand 0x78 chooses the customer data-log action by ID word: 0 is capture mode,
            // 1 time base and 2 reset. Each is followed by a 32-bit value.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x78;                  //120
            cmdData.WriteUShort(0x0000);                //ID=0
            cmdData.WriteUInt(mode);
            return Comm.Execute(cmdData, true);            
        }

        public virtual int SetInternalDataLoggingTimeBaseCustomer(uint timeBase)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x78;                  //120
            // Same layout as the capture-mode setter, with ID 1 selecting the time base.
            cmdData.WriteUShort(0x0001);                //ID=1
            cmdData.WriteUInt(timeBase);
            return Comm.Execute(cmdData, true);            
        }

        public virtual int ResetInternalDataLogCustomer()
        {
            // Reset takes no parameter but still sends a zero 32-bit value after ID 2, keeping the
            // same frame shape as the two setters under 0x78.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x78;                  //120
            cmdData.WriteUShort(0x0002);                //ID=2
            cmdData.WriteUInt(0x0);
            return Comm.Execute(cmdData, true);           
        }

        //---------------------------------- COMMANDS Fault Log  ------------------------------//
        public virtual int ResetFaultLog()
        {
            // Only ID word 0 follows SubCommand 0x7B; no value word is sent.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);
            cmdData.SubCommand = 0x7B;                  //123
            cmdData.WriteUShort(0x0000);                //ID=0
            return Comm.Execute(cmdData, true);            
        }

        //---------------------------------- Faults Warnings ---------------------------------------//
        public virtual int ClearFaults()
        {
            // Command 0x77 has no SubCommand and no payload, so the command byte alone carries the
            // request.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x77);            //0x77=119
            return Comm.Execute(cmdData, true);
        }

        //------------------------------------COMMANDS Reset Statistics---------------------------------//
        public virtual int ResetStatistics(ushort index)
        {
            // Command 0x7E takes the statistics index as its only 16-bit argument, passed through
            // without a range check.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x7E);            //126
            cmdData.WriteUShort(index);
            return Comm.Execute(cmdData, true);
        }

        //----------------------- COMMANDS Software/Firmware Versions ------------------------------//
        public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
        {
            // Command 0x82 returns a version or part-number string chosen by the selector byte
            // written next. The methods below use selectors 3 to 10 and decode the reply the same
            // way.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x82);              //130
            cmdData.WriteByte(3);
            int retVal = Comm.Execute(cmdData, true);
            // A nonzero status returns before ReceivedData is read, so firmwareNum keeps whatever
            // value the caller passed in.
            if (retVal != 0)
                return retVal;
            // Decodes exactly ReceivedDataLength bytes from offset 0 with the runtime's default
            // text encoding, then Trim removes leading and trailing whitespace such as spaces or
            // line breaks.
            firmwareNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return retVal;
        }

        public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
        {
            // Selector 4; the request, early return and decoding match
            // GetColdFireBootloaderFirmwareNumber.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x82);            //130
            cmdData.WriteByte(4);
            int retVal = Comm.Execute(cmdData, true);
            if (retVal != 0)
                return retVal;
            firmwareNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return retVal;
        }

        public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
        {
            // Selector 5; the request, early return and decoding match
            // GetColdFireBootloaderFirmwareNumber.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x82);            //130
            cmdData.WriteByte(5);
            int retVal = Comm.Execute(cmdData, true);
            if (retVal != 0)
                return retVal;
            firmwareNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return retVal;
        }

        public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
        {
            // Selector 6; the request, early return and decoding match
            // GetColdFireBootloaderFirmwareNumber.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x82);            //130
            cmdData.WriteByte(6);
            int retVal = Comm.Execute(cmdData, true);
            if (retVal != 0)
                return retVal;
            firmwareNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return retVal;
        }

        //----------------------- COMMANDS FPGA Versions ------------------------------//
        public virtual int GetDCControlMainFPGAPartNumber(ref string partNum)
        {
            // The part-number queries reuse command 0x82 with selectors 7 to 10 and return the
            // trimmed text through partNum. A nonzero status leaves partNum unchanged.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x82);            //130
            cmdData.WriteByte(7);
            int retVal = Comm.Execute(cmdData, true);
            if (retVal != 0)
                return retVal;
            partNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return retVal;
        }

        public virtual int GetDCControlBoostFPGAPartNumber(ref string partNum)
        {
            // Selector 8, with the same request and decoding as GetDCControlMainFPGAPartNumber.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x82);            //130
            cmdData.WriteByte(8);
            int retVal = Comm.Execute(cmdData, true);
            if (retVal != 0)
                return retVal;
            partNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return retVal;
        }

        public virtual int GetDCControlBuckFPGAPartNumber(ref string partNum)
        {
            // Selector 9, with the same request and decoding as GetDCControlMainFPGAPartNumber.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x82);            //130
            cmdData.WriteByte(9);
            int retVal = Comm.Execute(cmdData, true);
            if (retVal != 0)
                return retVal;
            partNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return retVal;
        }
        
        public virtual int GetRFControlFPGAPartNumber(ref string partNum)
        {
            // Selector 10, with the same request and decoding as GetDCControlMainFPGAPartNumber.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x82);            //130
            cmdData.WriteByte(10);
            int retVal = Comm.Execute(cmdData, true);
            if (retVal != 0)
                return retVal;
            partNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return retVal;
        }

        //--------------------------  CEX CONTROL -----------------------------------------------//
        public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
        {
            // Sends command 0x84 with one zero byte. A nonzero status returns early and leaves
            // PhaseOffset unchanged.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x84);                            //0x84=132
            cmdData.WriteByte(0x00);
            int retVal = Comm.Execute(cmdData, true);
            if (retVal != 0)
                return retVal;
            // BitConverter reads bytes 0 and 1 in the host's byte order; on a little-endian host,
            // reply bytes 0x34 and 0x12 give 0x1234.
            PhaseOffset = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return retVal;
        }

        //-------------------------- Ignition and Tuning Control--------------------------------//
        public virtual int GetTuningTimeout(ref uint time)
        {
            // Command 0x8A with a zero byte asks for the tuning timeout. A nonzero status returns
            // early and leaves time unchanged.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x8A);            //0x8A=138
            cmdData.WriteByte(0x00);
            int retVal = Comm.Execute(cmdData, true);
            if (retVal != 0)
                return retVal;
            // Reads the first four reply bytes as an unsigned 32-bit value in host byte order; on
            // a little-endian host, bytes 0x10, 0x27, 0x00, 0x00 give 10000.
            time = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return retVal;
        }
    }

}
