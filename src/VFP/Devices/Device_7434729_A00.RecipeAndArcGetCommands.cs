/*
 * Reads recipe contents and run status, EEPROM blocks, loop and pulsing values, firmware revision
 * strings, arc-management settings and network settings from the generator through the connection
 * held in Comm. Every method follows one pattern: it builds an AEBusCmdData for a fixed command
 * number, appends selector bytes that pick the item, runs it through Comm.Execute, and on a zero
 * result decodes the reply from ReceivedData into the caller's argument. Any nonzero result is
 * returned unchanged and decoding is skipped, so outputs keep what they held before the request:
 * ref outputs keep the caller's value, while out outputs and arrays allocated before the call read
 * as zero. No method here depends on another having run first, and they share nothing but Comm.
 */
using System;
using System.Text;
using AECommLibrary;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Forms.Statistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;

namespace VFP.Devices
{
   partial class Device_7434729_A00 : AEDevice, IPowerOnOff
                                      , IControlMode
                                      , IRegulationModeMultiLevelPulsing
                                      , IRegulationMode
                                      , ISetpointDualLevelPulsing
                                      , ISetpoint
                                      , IPowerReadoutSingleDualPulsing
                                      , IFrequencyReadoutSingleDualPulsing
                                      , IExternalReadbackBias
                                      , IUnitInfo
                                      , IFenneRo
                                      , IProcessStatus
                                      , IGeneratorReadings
                                      , IFaultsWarnings
                                      , IBasicViewDualPulsing
                                      , IBasicViewStandard
                                      , IFrequencyBasicMemoryAndRampingMultiLevelPulsing
                                      , IFrequencyBasicAndMemoryModeMultiLevelPulsing
                                      , IFrequencyBasicMultiLevelPulsing
                                      , IFrequencyBasic
                                      , ITuningParametersDualLevelPulsing
                                      , IGammaThresholdModeMultiLevelPulsing
                                      , IGammaThresholdMultiLevelPulsing
                                      , IIgnitionMode
                                      , IFrequencyStepMultiLevelPulsing
                                      , IFrequencyStep
                                      , IFrequencyStepGain
                                      , ISweepAutoFrequency
                                      , IFrequencySkip
                                      , IFrequencyTuningMode
                                      , IFrequencyTuningMaskTimeMultiLevelPulsing
                                      , IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing
                                      , IConfigurableIgnitionTuneDelayModeMultiLevelPulsing
                                      , IConfigurableIgnitionMultiLevelPulsing
                                      , ITuningDelayEvent
                                      , IFastIgnitionTuningStepBounds
                                      , IFastIgnitionTuning
                                      , IFastIgnition
                                      , IModelBasedMultiLevelPulsing
                                      , IModelBasedMultiLevelPulsingAE
                                      , IPulsingMode
                                      , IPulsingParametersSimultaneousSend
                                      , IPulsingParameters
                                      , ISyncDelayDualPulsing
                                      , ISlaveDualPulsing
                                      , IPulsingOutput
                                      , IPulseMeasurementDelays
                                      , ISweepParametersMultiLevelPulsing
                                      , IPulsingRamp
                                      , IPulsingCapabilities
                                      , IPulseWarningFaultStatus
                                      , IMeasuredPulsingParameters
                                      , IPulseWarningErrorThreshold
                                      , IPowerEdgeRampingDualPulsing
                                      , IFrequencyEdgeRampingDualPulsing
                                      , IPowerLimitsCorrectionCoeff
                                      , IPowerLimits
                                      , ISetPointRampingMultiLevelPulsing
                                      , IRampingMemoryMode
                                      , IArcConfigurationReflectedPowerThreshold
                                      , IArcConfiguration
                                      , IArcStatus
                                      , ISerialPort
                                      , INetwork
                                      , IRecipe
                                      , IEditRecipeDualPulsingFinalOutput
                                      , IEditRecipeDualPulsing
                                      , IEditRecipe
                                      , IUserReadbackFilterConfig
                                      , IUserCardLowScale
                                      , IUserCardConfiguration
                                      , ICexControl
                                      , IRealTimeClock
                                      , IReflectedPowerTimer
                                      , IAutoStabilityExtended
                                      , IAutoStability
                                      , IDualPulsingParamConsolidated
                                      , IWatchdog
                                      , IIMDControl
                                      , IPINReadOnly
                                      , IPINEdit
                                      , IPerformanceMonitorStatistics
                                      , IFanOperation4
                                      , IFanSpeed4SingleCommand
                                      , IFanSmokeDetector2
                                      , ILEDPanel
                                      , IACLine3Phase
                                      , IDCVoltageOffsetCalibration
                                      , IDCCurrentOffsetCalibration
                                      , IPhaseOffsetCalibration
                                      , IOutputAmplitudeScaleFactor
                                      , IOutputPhaseCalibrationValue
                                      , ILoopOperationRFBiasDrive
                                      , IDACSlider
                                      , IMotherboardOnboardADC
                                      , IUserCardADC
                                      , IDCSectionADC2
                                      , IDCSectionADC1
                                      , IRFCBoardADCControl
                                      , IMeasurementData
                                      , IMeasurementCorrectionFactors
                                      , IMaskedFaultsNVSetState
                                      , IMaskedFaultsNV
                                      , IRegisterEditorDualPulsing
                                      , IDCSectionFPGA
                                      , IControlLoopGain
                                      , IThermistorDCRFColdplateHeatedAmbient
                                      , IAirFlowCFM
                                      , IThermistorDeltaTemperature
                                      , IThermistorResistanceCorrection
                                      , IUserCardBase
                                      , IOutputLatchData
                                      , IInputLatchData
                                      , IUserCardSetpointInput
                                      , IUserCardDCBiasInput
                                      , IForwardPowerDAC
                                      , IReflectedPowerDAC
                                      , IDeliveredPowerDAC
                                      , IEEPROMDigitalSignature
                                      , IEEPROM
                                      , ILogging
                                      , ISmithChart
                                      , ICustomerInternalDataLogging
                                      , IStatisticsDisplay
                                      , IStatisticsParametersDualPulsingAcquisitionPercentMode
                                      , IMonitor
                                      , IDataLogging
                                      , IInternalLoggingWithStatus
                                      , IInternalLogging
                                      , ILoggingEvent
                                      , ICommunicationLogging
                                      , ISweepLogWithPSync
                                      , ISweepLog
                                      , ITuningLog
                                      , IFastDAQ
                                      , IResetStatistics
                                      , IAutoRun
                                      , IEasyButton
   {
      // Command 188 takes four selector bytes: the recipe number, a group byte, a step byte and a
      // field index. Every recipe-wide getter sends group 0 with step 0, and field index 0 returns
      // the step count. On a nonzero result steps is not written, so the caller's value survives.
      public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
      {
         AEBusCmdData cmd = new AEBusCmdData((byte)188);
         cmd.WriteByte(recipe);
         cmd.WriteByte(0x00);
         cmd.WriteByte(0x00);
         cmd.WriteByte(0x00);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         // Reads the first four reply bytes as a signed 32-bit integer in the host's byte order;
         // on a little-endian machine bytes 05 00 00 00 give 5.
         steps = BitConverter.ToInt32(cmd.ReceivedData, 0);
         return ret;
         
      }
      // This is the same request as GetRecipeNumSteps except that the last selector byte is 1, and
      // the reply is decoded the same way.
      public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
      {
         AEBusCmdData cmd = new AEBusCmdData((byte)188);
         cmd.WriteByte(recipe);
         cmd.WriteByte(0x00);
         cmd.WriteByte(0x00);
         cmd.WriteByte(0x01);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         iterations = BitConverter.ToInt32(cmd.ReceivedData, 0);
         return ret;

      }
     // Field index 2 of the recipe-wide group. The state comes back as a full 32-bit value, so
     // whatever the device sends is passed through without being reduced to on or off.
     public virtual int GetRecipeFinalOutputState(byte recipe, ref int outputState)
     {
         AEBusCmdData cmd = new AEBusCmdData((byte)188);
         cmd.WriteByte(recipe);
         cmd.WriteByte(0x00);
         cmd.WriteByte(0x00);
         cmd.WriteByte(0x02);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         outputState = BitConverter.ToInt32(cmd.ReceivedData, 0);
         return ret;

      }

     // Step-level getters send group byte 1 and put the step number in the third byte. The fourth
     // byte picks the field, 0 being the step type. Neither recipe nor step is range-checked here,
     // so out-of-range values reach the device as sent.
     public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
      {
         AEBusCmdData cmd = new AEBusCmdData((byte)188);
         cmd.WriteByte(recipe);
         cmd.WriteByte(0x01);
         cmd.WriteByte(step);
         cmd.WriteByte(0x00);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         stepType = BitConverter.ToInt32(cmd.ReceivedData, 0);
         return ret;
      }
      // Same step-level request as GetRecipeStepType, with field index 1 for the duration.
      public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
      {
         AEBusCmdData cmd = new AEBusCmdData((byte)188);
         cmd.WriteByte(recipe);
         cmd.WriteByte(0x01);
         cmd.WriteByte(step);
         cmd.WriteByte(0x01);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         duration = BitConverter.ToInt32(cmd.ReceivedData, 0);
         return ret;

      }
      // Step-level field index 2. This request matches the state overload below when its state is
      // nonzero.
      public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
      {
         AEBusCmdData cmd = new AEBusCmdData((byte)188);
         cmd.WriteByte(recipe);
         cmd.WriteByte(0x01);
         cmd.WriteByte(step);
         cmd.WriteByte(0x02);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         setpoint = BitConverter.ToInt32(cmd.ReceivedData, 0);
         return ret;

      }

      // This overload lets the caller choose the group byte: state 0 sends 2 and any other state
      // sends 1. For recipe 3 and step 4, state 0 sends 03 02 04 02 and state 5 sends 03 01 04 02,
      // which is the request the three-argument GetRecipeStepSetpoint builds.
      public virtual int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref int setpoint)
      {
         AEBusCmdData cmd = new AEBusCmdData((byte)188);

         cmd.WriteByte(recipe);

         // Only zero is tested, so negative states also select group 1.
         if (state == 0)
            cmd.WriteByte(0x02);
         else
            cmd.WriteByte(0x01);

         cmd.WriteByte(step);
         cmd.WriteByte(0x02);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         // Decoding matches the other recipe getters: four bytes, signed, host byte order.
         setpoint = BitConverter.ToInt32(cmd.ReceivedData, 0);
         return ret;
      }

      // Step-level field index 3. This is the same request as the state overload below with a
      // nonzero state.
      public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
      {
         AEBusCmdData cmd = new AEBusCmdData((byte)188);
         cmd.WriteByte(recipe);
         cmd.WriteByte(0x01);
         cmd.WriteByte(step);
         cmd.WriteByte(0x03);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         rampMode = BitConverter.ToInt32(cmd.ReceivedData, 0);
         return ret;

      }

      // Uses the same state mapping as the state overload of GetRecipeStepSetpoint, where 0 sends
      // group 2 and anything else sends group 1, with field index 3.
      public virtual int GetRecipeStepRampMode(byte recipe, byte step, int state, ref int rampMode)
      {
         AEBusCmdData cmd = new AEBusCmdData((byte)188);

         cmd.WriteByte(recipe);

         if (state == 0)
            cmd.WriteByte(0x02);
         else
            cmd.WriteByte(0x01);

         cmd.WriteByte(step);
         cmd.WriteByte(0x03);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         rampMode = BitConverter.ToInt32(cmd.ReceivedData, 0);
         return ret;
      }
      // Step-level field index 4. The rate is returned as the raw 32-bit value with no scaling
      // applied here.
      public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
      {
         AEBusCmdData cmd = new AEBusCmdData((byte)188);
         cmd.WriteByte(recipe);
         cmd.WriteByte(0x01);
         cmd.WriteByte(step);
         cmd.WriteByte(0x04);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         rampRate = BitConverter.ToInt32(cmd.ReceivedData, 0);
         return ret;

      }

      // State overload for field index 4. The second selector byte is 2 when state is 0 and 1
      // otherwise.
      public virtual int GetRecipeStepRampRate(byte recipe, byte step, int state, ref int rampRate)
      {
         AEBusCmdData cmd = new AEBusCmdData((byte)188);

         cmd.WriteByte(recipe);

         if (state == 0)
            cmd.WriteByte(0x02);
         else
            cmd.WriteByte(0x01);

         cmd.WriteByte(step);
         cmd.WriteByte(0x04);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         rampRate = BitConverter.ToInt32(cmd.ReceivedData, 0);
         return ret;
      }

      // Step-level field index 5, decoded like every other recipe field.
      public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
      {
         AEBusCmdData cmd = new AEBusCmdData((byte)188);
         cmd.WriteByte(recipe);
         cmd.WriteByte(0x01);
         cmd.WriteByte(step);
         cmd.WriteByte(0x05);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         freqMode = BitConverter.ToInt32(cmd.ReceivedData, 0);
         return ret;

      }

      // State overload for field index 5, with the same 2-or-1 mapping of state to the group byte.
      public virtual int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref int freqMode)
      {
         AEBusCmdData cmd = new AEBusCmdData((byte)188);

         cmd.WriteByte(recipe);

         if (state == 0)
            cmd.WriteByte(0x02);
         else
            cmd.WriteByte(0x01);

         cmd.WriteByte(step);
         cmd.WriteByte(0x05);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         freqMode = BitConverter.ToInt32(cmd.ReceivedData, 0);
         return ret;
      }
      // Step-level field index 6. The frequency is returned as the raw signed 32-bit reply value.
      public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
      {
         AEBusCmdData cmd = new AEBusCmdData((byte)188);
         cmd.WriteByte(recipe);
         cmd.WriteByte(0x01);
         cmd.WriteByte(step);
         cmd.WriteByte(0x06);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         frequency = BitConverter.ToInt32(cmd.ReceivedData, 0);
         return ret;

      }

      // State overload for field index 6, the last field index used in this group.
      public virtual int GetRecipeStepFrequency(byte recipe, byte step, int state, ref int frequency)
      {
         AEBusCmdData cmd = new AEBusCmdData((byte)188);

         cmd.WriteByte(recipe);

         if (state == 0)
            cmd.WriteByte(0x02);
         else
            cmd.WriteByte(0x01);

         cmd.WriteByte(step);
         cmd.WriteByte(0x06);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         frequency = BitConverter.ToInt32(cmd.ReceivedData, 0);
         return ret;
      }
      // Out parameters must be assigned on every path in C#, so all four are zeroed before the
      // request. That makes a failed call read as recipe 0, iteration 0, step 0, flags 0.
      public virtual int GetRecipeStatus(
                                          out byte activeRecipe
                                        , out ushort recipeIteration
                                        , out byte recipeStep
                                        , out byte statusFlags)
      {
         activeRecipe = 0;
         recipeIteration = 0;
         recipeStep = 0;
         statusFlags = 0;

         // Command 189 with selector 1 returns a five-byte status block. Byte 0 is the recipe,
         // bytes 1 and 2 are the iteration, byte 3 is the step and byte 4 is the flags.
         AEBusCmdData cmd = new AEBusCmdData((byte)189);
         cmd.WriteByte(0x01);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         activeRecipe = cmd.ReceivedData[0];
         // The iteration spans bytes 1 and 2 in host byte order. For a reply of 02 05 01 03 00 on
         // a little-endian machine this gives recipe 2, iteration 0x0105 = 261, step 3 and flags
         // 0.
         recipeIteration = BitConverter.ToUInt16(cmd.ReceivedData, 1);
         recipeStep = cmd.ReceivedData[3];
         statusFlags = cmd.ReceivedData[4];

         return ret;
      }

      // Sends the same request as GetRecipeStatus but keeps only byte 0, so both methods report
      // the same recipe. Because recipe is a ref parameter, it keeps the caller's value on failure
      // rather than becoming 0.
      public virtual int GetActiveRecipe(ref byte recipe)
      {
         AEBusCmdData cmd = new AEBusCmdData((byte)189);
         cmd.WriteByte(0x01);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         recipe = cmd.ReceivedData[0];

         return ret;
      }

      // Command 190 takes the module ID, the block offset and a fixed third byte of 0x03, and the
      // reply is a block of EEPROM bytes.
      public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
      {
         AEBusCmdData cmd = new AEBusCmdData((byte)190);
         cmd.WriteByte(moduleID);
         cmd.WriteByte(blockOffset);
         cmd.WriteByte(0x03);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         // A new 248-byte array replaces the caller's reference only on success, so on failure the
         // caller's old array is untouched. Array.Copy throws if the reply holds fewer than 248
         // bytes.
         data = new byte[248];
         Array.Copy(cmd.ReceivedData, data, 248);

         return ret;
      }
      // Command 192 with a single selector byte. The mode is the first two reply bytes read as an
      // unsigned 16-bit value.
      public virtual int GetLoopControlMode(ref ushort mode)
      {
         AEBusCmdData cmd = new AEBusCmdData((byte)192);
         cmd.WriteByte(0xC0);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
         return ret;
      }
      // Command 193 needs no selector bytes. freq is zeroed first so a failed call yields 0. The
      // reply's first four bytes are read as an unsigned 32-bit value, so values above
      // int.MaxValue stay positive.
      public virtual int GetPulseFrequency(out uint freq)
      {
         freq = 0;

         AEBusCmdData cmd = new AEBusCmdData((byte)193);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         freq = BitConverter.ToUInt32(cmd.ReceivedData, 0);
         return ret;
      }
      // Command 196 also needs no selector. The duty cycle is two bytes read unsigned, in the
      // range 0 to 65535, with no scaling applied here.
      public virtual int GetPulseDutyCycle(out ushort dutyCycle)
      {
         dutyCycle = 0;

         AEBusCmdData cmd = new AEBusCmdData((byte)196);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);
         return ret;
      }

      // Command 198 returns text, and its selector byte picks which revision string is returned.
      // Only ReceivedDataLength bytes are decoded, so leftover buffer contents are not included.
      // Trim strips surrounding whitespace, and padding characters that are not whitespace stay in
      // the string.
      public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
      {
         AEBusCmdData cmd = new AEBusCmdData((byte)198);
         cmd.WriteByte(0x01);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         // Encoding.Default depends on the platform's default encoding, so bytes outside ASCII may
         // decode differently between machines.
         revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
         return ret;
      }

      // Revision text for selector 0x04, decoded the same way as the other revision strings.
      public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
      {
         AEBusCmdData cmd = new AEBusCmdData((byte)198);
         cmd.WriteByte(0x04);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim().Trim();
         return ret;
      }
      // Revision text for selector 0x05, decoded with the received length and trimmed.
      public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
      {
         AEBusCmdData cmd = new AEBusCmdData((byte)198);
         cmd.WriteByte(0x05);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
         return ret;
      }
      // Revision text for selector 0x06. revisionNum keeps its old value if the request fails.
      public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
      {
         AEBusCmdData cmd = new AEBusCmdData((byte)198);
         cmd.WriteByte(0x06);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
         return ret;
      }
      // Revision text for selector 0x07, read by the same path as the others.
      public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
      {
         AEBusCmdData cmd = new AEBusCmdData((byte)198);
         cmd.WriteByte(0x07);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
         return ret;
      }
      // Revision text for selector 0x08, which is the last selector of command 198 used here.
      public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
      {
         AEBusCmdData cmd = new AEBusCmdData((byte)198);
         cmd.WriteByte(0x08);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
         return ret;
      }

      // Command 199 holds the arc-management values, with the selector picking one value. The
      // event counters (selectors 0x01, 0x02 and 0x0C) come back as four-byte unsigned values,
      // while the other values here are two bytes. The out value is zeroed first so a failure
      // reads 0.
      public virtual int GetArcEventsPerRun(out uint events)
      {
         events = 0;

         AEBusCmdData cmd = new AEBusCmdData((byte)199);
         cmd.WriteByte(0x01);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         events = BitConverter.ToUInt32(cmd.ReceivedData, 0);
         return ret;
      }
      // Selector 0x02 returns a four-byte unsigned count, decoded like the per-run counter.
      public virtual int GetArcEventsPerSecond(out uint events)
      {
         events = 0;

         AEBusCmdData cmd = new AEBusCmdData((byte)199);
         cmd.WriteByte(0x02);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         events = BitConverter.ToUInt32(cmd.ReceivedData, 0);
         return ret;
      }
      // Selector 0x03 returns a two-byte unsigned value. For example, bytes 10 27 give 10000 on a
      // little-endian machine. No unit conversion is done here.
      public virtual int GetArcSuppressionTime(out ushort time)
      {
         time = 0;

         AEBusCmdData cmd = new AEBusCmdData((byte)199);
         cmd.WriteByte(0x03);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
         return ret;
      }
      // Selector 0x04 returns a mode as a raw 16-bit value. The caller must interpret it, since no
      // value is mapped or checked here.
      public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
      {
         mode = 0;

         AEBusCmdData cmd = new AEBusCmdData((byte)199);
         cmd.WriteByte(0x04);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
         return ret;
      }
      // Selector 0x05 returns a 16-bit mode, passed through unchanged.
      public virtual int GetArcExternalInputMode(out ushort mode)
      {
         mode = 0;

         AEBusCmdData cmd = new AEBusCmdData((byte)199);
         cmd.WriteByte(0x05);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
         return ret;
      }
      // Selector 0x06 returns a state as a 16-bit value rather than a bool, so any nonzero pattern
      // is preserved.
      public virtual int GetArcRFPowerLatchState(out ushort state)
      {
         state = 0;

         AEBusCmdData cmd = new AEBusCmdData((byte)199);
         cmd.WriteByte(0x06);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         state = BitConverter.ToUInt16(cmd.ReceivedData, 0);
         return ret;
      }
      // Selector 0x07 returns a 16-bit mode, passed through unchanged.
      public virtual int GetArcOutputSignalControl(out ushort mode)
      {
         mode = 0;

         AEBusCmdData cmd = new AEBusCmdData((byte)199);
         cmd.WriteByte(0x07);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
         return ret;
      }
      // Selector 0x08 returns a 16-bit time, raw and unscaled.
      public virtual int GetArcInitialDelayTime(out ushort time)
      {
         time = 0;

         AEBusCmdData cmd = new AEBusCmdData((byte)199);
         cmd.WriteByte(0x08);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
         return ret;
      }
      // Selector 0x09 returns a 16-bit time, decoded the same way as the initial delay.
      public virtual int GetArcSetpointDelayTime(out ushort time)
      {
         time = 0;

         AEBusCmdData cmd = new AEBusCmdData((byte)199);
         cmd.WriteByte(0x09);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
         return ret;
      }
      // Selector 0x0A returns a 16-bit count of attempts.
      public virtual int GetArcNumberOfAttempts(out ushort attempts)
      {
         attempts = 0;

         AEBusCmdData cmd = new AEBusCmdData((byte)199);
         cmd.WriteByte(0x0A);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         attempts = BitConverter.ToUInt16(cmd.ReceivedData, 0);
         return ret;
      }
      // Selector 0x0B returns a 16-bit window value, raw and unscaled.
      public virtual int GetArcReflectionCoefficientWindow(out ushort window)
      {
         window = 0;

         AEBusCmdData cmd = new AEBusCmdData((byte)199);
         cmd.WriteByte(0x0B);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         window = BitConverter.ToUInt16(cmd.ReceivedData, 0);
         return ret;
      }
      // Selector 0x0C is the third counter in this group and, like the others, is read as four
      // unsigned bytes rather than two.
      public virtual int GetCumulativeArcEvents(out uint events)
      {
         events = 0;

         AEBusCmdData cmd = new AEBusCmdData((byte)199);
         cmd.WriteByte(0x0C);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         events = BitConverter.ToUInt32(cmd.ReceivedData, 0);
         return ret;
      }
      // Selector 0x0D returns a 16-bit mode, passed through unchanged.
      public virtual int GetArcGammaDetectionMode(out ushort mode)
      {
         mode = 0;

         AEBusCmdData cmd = new AEBusCmdData((byte)199);
         cmd.WriteByte(0x0D);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
         return ret;
      }
      // Selector 0x0E is the last arc selector used here and returns a 16-bit threshold with no
      // scaling.
      public virtual int GetArcReflectedPowerThreshold(out ushort threshold)
      {
         threshold = 0;

         AEBusCmdData cmd = new AEBusCmdData((byte)199);
         cmd.WriteByte(0x0E);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
         return ret;
      }

      // Command 204 holds the network settings. The output array is replaced with a new
      // zero-filled four-byte array before the request, so on failure the caller sees four zero
      // bytes instead of its old array.
      public virtual int GetIPAddress(ref byte[] address)
      {
         AEBusCmdData cmd = new AEBusCmdData((byte)204);
         cmd.WriteByte(0x00);

         address = new byte[4];

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         // Copies the first four reply bytes in received order, so reply byte i becomes element i
         // without any byte swapping.
         Array.Copy(cmd.ReceivedData, address, 4);

         return ret;

      }
      // Selector 0x01 returns four bytes, using the same allocate-then-copy pattern as
      // GetIPAddress.
      public virtual int GetDefaultGateway(ref byte[] address)
      {
         AEBusCmdData cmd = new AEBusCmdData((byte)204);
         cmd.WriteByte(0x01);

         address = new byte[4];

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         Array.Copy(cmd.ReceivedData, address, 4);

         return ret;
      }
      // Selector 0x02 returns four bytes. A failed request leaves a zero-filled array.
      public virtual int GetSubnetMask(ref byte[] address)
      {
         AEBusCmdData cmd = new AEBusCmdData((byte)204);
         cmd.WriteByte(0x02);

         address = new byte[4];

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         Array.Copy(cmd.ReceivedData, address, 4);

         return ret;
      }
      // Selector 0x03 returns six bytes, copied in received order. A failed request leaves a
      // six-byte zero array.
      public virtual int GetMACID(ref byte[] macID)
      {
         AEBusCmdData cmd = new AEBusCmdData((byte)204);
         cmd.WriteByte(0x03);

         macID = new byte[6];

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         Array.Copy(cmd.ReceivedData, macID, 6);

         return ret;
      }
      // The ref flags are written only on success, so a failed request leaves every argument as
      // the caller passed it.
      public virtual int GetPHYStatus(
															 ref bool readFail
														, ref bool autoNegotiateFail
														, ref bool linkDown
														, ref bool remoteFault
														, ref ushort linkSpeed
														, ref bool fullDuplex)
      {
         AEBusCmdData cmd = new AEBusCmdData((byte)204);
         cmd.WriteByte(0x04);

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         // A single status byte packs everything. Bits 0 to 3 are the four fault flags, bits 4 and
         // 5 encode speed, bit 6 is duplex, and bit 7 is not read.
         byte status = cmd.ReceivedData[0];

         readFail = (status & 0x01) == 0x01;
         autoNegotiateFail = (status & 0x02) == 0x02;
         linkDown = (status & 0x04) == 0x04;
         remoteFault = (status & 0x08) == 0x08;

         // Masks out bits 4 and 5. For a status of 0x54, the flag bits give linkDown true and the
         // other three flags false, the speed bits give 0x10, and bit 6 gives fullDuplex true.
         byte speed = (byte)(status & 0x30);

         // Only the patterns 0x10, which gives 100, and 0x00, which gives 10, are mapped. For 0x20
         // or 0x30, linkSpeed keeps the value the caller passed in.
         if (speed == 0x10)
				linkSpeed = 100;
         else if (speed == 0x00)
				linkSpeed = 10;

         fullDuplex = (status & 0x40) == 0x40;

         return ret;
      }
      // enabled is set to false before the request so that a failed call reports false. ToBoolean
      // treats any nonzero first reply byte as true.
      public virtual int GetDHCPEnabled(ref bool enabled)
      {
         AEBusCmdData cmd = new AEBusCmdData((byte)204);
         cmd.WriteByte(0x08);

         enabled = false;

         int ret = Comm.Execute(cmd, true);
         if (ret != 0)
            return ret;

         enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

         return ret;
      }


   }
}
