/*
 * Reads settings and measurements from the generator, one query per public method. Each method
 * builds an AEBusCmdData from a command byte plus selector or argument bytes and sends it with
 * Comm.Execute(busCmd, true). On a zero result it decodes ReceivedData into the ref or out
 * parameters. Methods that use out parameters set them to zero first, while ref parameters keep
 * the caller's value when a non-zero error code is returned unchanged. Apart from Comm, the
 * methods share no state, so they can be called in any order. Multi-byte fields are read with
 * BitConverter, which uses the host's byte order.
 */
using System;

using System.Text;
using System.Data;

using AECommLibrary;
using VFP;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.FastDAQ;
using VFP.Forms.DataLogging;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.SmithChart;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.CEX;


namespace VFP.Devices
{
    internal partial class Device_7434684_A00 : AEDevice,
         // Main
         VFP.Forms.Main.Input.IPowerOnOff,
         VFP.Forms.Main.Input.IControlMode,
             VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
             VFP.Forms.Main.Input.IRegulationMode,
         VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
             VFP.Forms.Main.Input.ISetpoint,
         VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
         VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
         VFP.Forms.Main.Readout.IExternalReadbackBias,
         VFP.Forms.Main.Info.IUnitInfo,
         VFP.Forms.Main.Info.IFenneRo,
         VFP.Forms.Main.Info.IProcessStatus,
         VFP.Forms.Main.Info.IGeneratorReadings,
         VFP.Forms.Main.Info.IFaultsWarnings,
         VFP.Forms.Main.IBasicViewDualPulsing,
         VFP.Forms.Main.IBasicViewStandard,
         // Frequency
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
         VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
         VFP.Forms.Configuration.Frequency.IFastIgnition,
         VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
         VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
         // Pulsing
         VFP.Forms.Configuration.Pulsing.IPulsingMode,
         VFP.Forms.Configuration.Pulsing.IPulsingParameters,
         VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
         VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
         VFP.Forms.Configuration.Pulsing.IPulsingOutput,
         VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
         VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing,
         VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
         VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
         VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
         VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
         VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
         VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
         // Limits
         VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
         VFP.Forms.Configuration.Limits.IPowerLimits,
         // Setpoint Ramping
         VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
         VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
         // ArcManagement
         VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, 
         VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
         VFP.Forms.Configuration.ArcManagement.IArcStatus,
         // SerialPort
         VFP.Forms.Configuration.SerialPort.ISerialPort,
         // Network
         VFP.Forms.Configuration.Network.INetwork,
         // Recipe
         VFP.Forms.Configuration.Recipe.IRecipe,
         VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput,
         VFP.Forms.Configuration.IEditRecipeDualPulsing,
         VFP.Forms.Configuration.IEditRecipe,
         // User
         VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
         VFP.Forms.Configuration.UserCard.IUserCardLowScale,
         VFP.Forms.Configuration.UserCard.IUserCardConfiguration,
         // CEX
         VFP.Forms.Configuration.CEX.ICexControl, // Configuration/User
         // RTC
         VFP.Forms.Configuration.RTC.IRealTimeClock,
         // ReflectedPower
         VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
         // AutoStability
         VFP.Forms.Configuration.AutoStability.IAutoStabilityExtended,
         VFP.Forms.Configuration.AutoStability.IAutoStability,
         // DualPulsing
         VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
         // Watchdog
         VFP.Forms.Configuration.Watchdog.IWatchdog,
         // IMD
         VFP.Forms.Configuration.IMD.IIMDControl,
         // PIN
         VFP.Forms.Configuration.PIN.IPINReadOnly,
         // Technical/Tuner Calibration
         VFP.Forms.Technical.PIN.IPINEdit,
         // Technical/Performance Monitor
         VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
         // Technical/Fan
         VFP.Forms.Technical.Fan.IFanOperation4,
         VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
         VFP.Forms.Technical.Fan.IFanSmokeDetector2,
         // Technical/LED Panel
         VFP.Forms.Technical.LEDPanel.ILEDPanel,
         // Technical/DC Section
         VFP.Forms.Technical.DCSection.IACLine3Phase,
         VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
         VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
         // Technical/CEX
         VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
         VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
         VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
         // Technical/Control Loop
         VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
         VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
         VFP.Forms.Technical.ControlLoop.IDACSlider,
         // Technical/SPIBus/ADC Data
         VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
         VFP.Forms.Technical.SPIBusADCData.IUserCardADC, 
         VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2,
         VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1,
         VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
         // Technical/Measurement
         VFP.Forms.Technical.Measurement.IMeasurementData,
         VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
         // Technical/Faults & Warnings/Masked
         VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
         // Technical/Faults & Warnings/Masked/Non-Volatile
         VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
         // Technical/DMA
         VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
         VFP.Forms.Technical.DMA.IDCSectionFPGA,
         // Configuration/Control Loop Gain
         VFP.Forms.Configuration.ControlLoopGain.IControlLoopGain,
         // Technical/Thermistor
         VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter,
         VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
         VFP.Forms.Technical.Thermistor.IAirFlowCFM,
         VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature,
         VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,
         // Technical/User Card and Setpoint Ramp
         VFP.Forms.Technical.UserCard.IUserCardBase,
         VFP.Forms.Technical.UserCard.IOutputLatchData,
         VFP.Forms.Technical.UserCard.IInputLatchData,
         VFP.Forms.Technical.UserCard.IUserCardSetpointInputUnsignedGain,
         VFP.Forms.Technical.UserCard.IUserCardDCBiasInputUnsignedGain,
         VFP.Forms.Technical.UserCard.IForwardPowerDAC,
         VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
         VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
         // EEPROM
         VFP.Forms.EEPROM.IEEPROMDigitalSignature,
         VFP.Forms.EEPROM.IEEPROM,
         // SmithChart
         VFP.Forms.SmithChart.ISmithChart,
         // Statistics
         VFP.Forms.Statistics.IStatisticsDisplay,
         VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
         // Logging
         VFP.Forms.Logging.ILogging,
         // Monitor
         VFP.Forms.Monitor.IMonitor,
         // DataLogging
         VFP.Forms.DataLogging.IDataLogging,
         VFP.Forms.DataLogging.IInternalLogging,
         VFP.Forms.DataLogging.ILoggingEvent,
         VFP.Forms.DataLogging.ICommunicationLogging,
         // SweepLog
         VFP.Forms.SweepLog.ISweepLogWithPSync,
         VFP.Forms.SweepLog.ISweepLog,
         // TuningLog
         VFP.Forms.TuningLog.ITuningLogDualPulsing,
         VFP.Forms.TuningLog.ITuningLog,
         // FastDAQ
         VFP.Forms.FastDAQ.IFastDAQ,
         // Reset Statistics
         VFP.Forms.ResetStatistics.IResetStatistics,
         // Auto Run
         VFP.Forms.AutoRun.IAutoRun,
        // Easy Button
        VFP.Forms.EasyButton.IEasyButton
    {
      #region BIAS - MOTHERBOARD

      #region Motherboard

      // Returns the reply to command 0xB5 with selector 0x05 as a raw byte array. Its length is
      // whatever the device sent, so callers must check data.Length rather than assume a size.
      public virtual int GetSPIRFCBoardADCData(ref byte[] data)
      {
        AEBusCmdData busCmdData = new AEBusCmdData((byte)0xB5);
        busCmdData.WriteByte((byte)0x05);

        int error = Comm.Execute(busCmdData, true);
        if (error != 0) return error;

        // The array is sized from ReceivedDataLength, not from the ReceivedData buffer, so only
        // the bytes of this reply are copied. When Execute fails, the caller's array reference is
        // left untouched.
        data = new byte[busCmdData.ReceivedDataLength];
        Array.Copy(busCmdData.ReceivedData, data, data.Length);

        return error;
      }

      // Command 0xB6 returns four 32-bit signed values. Selector 0x00 gives the uncorrected
      // voltage readings; the two methods below differ only in selector 0x01 and 0x02. The reply
      // is read as a fixed 16-byte block.
      public virtual int GetUncorrectedVoltageMeasurementData
        (ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
      {
        AEBusCmdData busCmdData = new AEBusCmdData((byte)0xB6);
        busCmdData.WriteByte((byte)0x00);

        int error = Comm.Execute(busCmdData, true);
        if (error != 0) return error;

        reflectedQ = BitConverter.ToInt32(busCmdData.ReceivedData, 0);
        reflectedI = BitConverter.ToInt32(busCmdData.ReceivedData, 4);
        forwardQ = BitConverter.ToInt32(busCmdData.ReceivedData, 8);
        forwardI = BitConverter.ToInt32(busCmdData.ReceivedData, 12);

        return error;
      }

      // Identical request and decoding to GetUncorrectedVoltageMeasurementData except for selector
      // 0x01, so any change to the field order must be made in all three 0xB6 getters.
      public virtual int GetCorrectedVoltageMeasurementData
        (ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
      {
        AEBusCmdData busCmdData = new AEBusCmdData((byte)0xB6);
        busCmdData.WriteByte((byte)0x01);

        int error = Comm.Execute(busCmdData, true);
        if (error != 0) return error;

        reflectedQ = BitConverter.ToInt32(busCmdData.ReceivedData, 0);
        reflectedI = BitConverter.ToInt32(busCmdData.ReceivedData, 4);
        forwardQ = BitConverter.ToInt32(busCmdData.ReceivedData, 8);
        forwardI = BitConverter.ToInt32(busCmdData.ReceivedData, 12);

        return error;
      }

      // Selector 0x02 on the same 0xB6 command. The reply is unpacked into the same four Int32
      // fields in the same order as the two voltage getters.
      public virtual int GetCorrectedPowerMeasurementData
        (ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
      {
        AEBusCmdData busCmdData = new AEBusCmdData((byte)0xB6);
        busCmdData.WriteByte((byte)0x02);

        int error = Comm.Execute(busCmdData, true);
        if (error != 0) return error;

        reflectedQ = BitConverter.ToInt32(busCmdData.ReceivedData, 0);
        reflectedI = BitConverter.ToInt32(busCmdData.ReceivedData, 4);
        forwardQ = BitConverter.ToInt32(busCmdData.ReceivedData, 8);
        forwardI = BitConverter.ToInt32(busCmdData.ReceivedData, 12);

        return error;
      }

      #endregion

      #endregion

      #region User Card

      #region UserCard

      // Reads one status byte with command 0xB7 and selector 0x00. Only ReceivedData[0] is used;
      // any further reply bytes are ignored.
      public virtual int GetUserCardOutputLatchData(ref byte data)
      {
        AEBusCmdData busCmdData = new AEBusCmdData((byte)0xB7);
        busCmdData.WriteByte((byte)0x00);

        int error = Comm.Execute(busCmdData, true);
        if (error != 0) return error;

        data = busCmdData.ReceivedData[0];

        return error;
      }


      #endregion

      #endregion

      #region  LED

      #region LEDPanel

      // Shares command 0xB7 with GetUserCardOutputLatchData and differs only in selector 0x01. It
      // returns the first reply byte unchanged, with no bit decoding.
      public virtual int GetLEDPanelOutputLatchState(ref byte data)
      {
        AEBusCmdData busCmdData = new AEBusCmdData((byte)0xB7);
        busCmdData.WriteByte((byte)0x01);

        int error = Comm.Execute(busCmdData, true);
        if (error != 0) return error;

        data = busCmdData.ReceivedData[0];

        return error;
      }

      #endregion

      #endregion

      #region Recipes

      #region Recipes

      //
      // Number of Steps
      //
      public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
      {
        // Every recipe query uses command 0xBC with a four-byte payload: recipe number, a level
        // byte, a step number and a field selector. Recipe-wide values use level 0x00 with step
        // 0x00, and field 0x00 here selects the step count.
        AEBusCmdData busCmd = new AEBusCmdData((byte)0xBC);
        busCmd.WriteByte(recipe);
        busCmd.WriteByte((byte)0x00);
        busCmd.WriteByte((byte)0x00);
        busCmd.WriteByte((byte)0x00);

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;
      
        // The reply's first four bytes are read as a signed Int32 in host byte order, the same
        // decoding every 0xBC getter in this region uses.
        steps = BitConverter.ToInt32(busCmd.ReceivedData, 0);

        return error;   
      }
      
      //
      // Number of Iterations
      //
      public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
      {
        // Recipe-wide request (level 0x00, step 0x00) with field selector 0x01, decoded as a
        // four-byte Int32 like the step count.
        AEBusCmdData busCmd = new AEBusCmdData((byte)0xBC);
        busCmd.WriteByte(recipe);
        busCmd.WriteByte((byte)0x00);
        busCmd.WriteByte((byte)0x00);
        busCmd.WriteByte((byte)0x01);

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;
      
        iterations = BitConverter.ToInt32(busCmd.ReceivedData, 0);

        return error;   
      }
      
      //
      // Final Output State
      //
      public virtual int GetRecipeFinalOutputState(byte recipe, ref int outputState)
      {
        // Recipe-wide request with field selector 0x02. The state comes back as a raw Int32, with
        // no mapping to named values here.
        AEBusCmdData busCmd = new AEBusCmdData((byte)0xBC);
        busCmd.WriteByte(recipe);
        busCmd.WriteByte((byte)0x00);
        busCmd.WriteByte((byte)0x00);
        busCmd.WriteByte((byte)0x02);

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;
      
        outputState = BitConverter.ToInt32(busCmd.ReceivedData, 0);

        return error;   
      }
      
      //
      // Step Type
      //
      public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
      {
        // Per-step queries switch the level byte to 0x01 and put the step number in the third
        // byte. Field selector 0x00 then asks for the step type; e.g. recipe 2, step 3 sends 02 01
        // 03 00.
        AEBusCmdData busCmd = new AEBusCmdData((byte)0xBC);
        busCmd.WriteByte(recipe);
        busCmd.WriteByte((byte)0x01);
        busCmd.WriteByte((byte)step);
        busCmd.WriteByte((byte)0x00);

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;
      
        stepType = BitConverter.ToInt32(busCmd.ReceivedData, 0);

        return error;   
      }
      
      //
      // Step Duration
      //
      public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
      {
        // Same per-step layout as GetRecipeStepType with field selector 0x01. The duration is
        // returned as the raw Int32 from the device, with no unit conversion.
        AEBusCmdData busCmd = new AEBusCmdData((byte)0xBC);
        busCmd.WriteByte(recipe);
        busCmd.WriteByte((byte)0x01);
        busCmd.WriteByte((byte)step);
        busCmd.WriteByte((byte)0x01);

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;
      
        duration = BitConverter.ToInt32(busCmd.ReceivedData, 0);

        return error;   
      }
      
      //
      // Step Setpoint
      //
      public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
      {
        // Per-step setpoint with field selector 0x02. It matches the dual-pulsing overload's
        // request when that overload is given a non-zero state.
        AEBusCmdData busCmd = new AEBusCmdData((byte)0xBC);
        busCmd.WriteByte(recipe);
        busCmd.WriteByte((byte)0x01);
        busCmd.WriteByte((byte)step);
        busCmd.WriteByte((byte)0x02);

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;
      
        setpoint = BitConverter.ToInt32(busCmd.ReceivedData, 0);

        return error;   
      }
    
      //
      // Step Setpoint - Dual Pulsing
      //
      public virtual int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref int setpoint)
      {
        // Dual-pulsing overload: the level byte is chosen from state instead of being fixed at
        // 0x01. The other three bytes and the Int32 decoding match the single-level version.
        AEBusCmdData busCmd = new AEBusCmdData((byte)0xBC);
        busCmd.WriteByte(recipe);
        // Only state == 0 selects 0x02 (the ON level). Any other value, such as 1 or -1, falls to
        // 0x01, which is the same byte the single-level overload sends, so both return the same
        // setpoint.
        if (state == 0)
          busCmd.WriteByte((byte)0x02); // ON
        else
          busCmd.WriteByte((byte)0x01); // OFF
        busCmd.WriteByte((byte)step);
        busCmd.WriteByte((byte)0x02);

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;
      
        setpoint = BitConverter.ToInt32(busCmd.ReceivedData, 0);

        return error;   
      }
      
      //
      // Step Ramp Mode
      //
      public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
      {
        // Per-step ramp mode with field selector 0x03 under level byte 0x01.
        AEBusCmdData busCmd = new AEBusCmdData((byte)0xBC);
        busCmd.WriteByte(recipe);
        busCmd.WriteByte((byte)0x01);
        busCmd.WriteByte((byte)step);
        busCmd.WriteByte((byte)0x03);

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;
      
        rampMode = BitConverter.ToInt32(busCmd.ReceivedData, 0);

        return error;   
      }
      
      //
      // Step Ramp Mode - Dual Pulsing
      //
      public virtual int GetRecipeStepRampMode(byte recipe, byte step, int state, ref int rampMode)
      {
        // Same state-to-level mapping as the dual-pulsing setpoint getter (0 gives 0x02, anything
        // else gives 0x01), with field selector 0x03.
        AEBusCmdData busCmd = new AEBusCmdData((byte)0xBC);
        busCmd.WriteByte(recipe);
        if (state == 0)
          busCmd.WriteByte((byte)0x02); // ON
        else
          busCmd.WriteByte((byte)0x01); // OFF
        busCmd.WriteByte((byte)step);
        busCmd.WriteByte((byte)0x03);

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;
      
        rampMode = BitConverter.ToInt32(busCmd.ReceivedData, 0);

        return error;   
      }
      
      //
      // Step Ramp Rate
      //
      public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
      {
        // Per-step ramp rate with field selector 0x04. The rate is the device's raw Int32, with no
        // scaling applied.
        AEBusCmdData busCmd = new AEBusCmdData((byte)0xBC);
        busCmd.WriteByte(recipe);
        busCmd.WriteByte((byte)0x01);
        busCmd.WriteByte((byte)step);
        busCmd.WriteByte((byte)0x04);

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;
      
        rampRate = BitConverter.ToInt32(busCmd.ReceivedData, 0);

        return error;   
      }
      
      //
      // Step Ramp Rate - Dual Pulsing
      //
      public virtual int GetRecipeStepRampRate(byte recipe, byte step, int state, ref int rampRate)
      {
        // Dual-pulsing ramp rate: level byte from state as in the other overloads, field selector
        // 0x04.
        AEBusCmdData busCmd = new AEBusCmdData((byte)0xBC);
        busCmd.WriteByte(recipe);
        if (state == 0)
          busCmd.WriteByte((byte)0x02); // ON
        else
          busCmd.WriteByte((byte)0x01); // OFF
        busCmd.WriteByte((byte)step);
        busCmd.WriteByte((byte)0x04);

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;
      
        rampRate = BitConverter.ToInt32(busCmd.ReceivedData, 0);

        return error;   
      }
      
      //
      // Step Freq Mode
      //
      public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
      {
        // Per-step frequency mode with field selector 0x05 under level byte 0x01.
        AEBusCmdData busCmd = new AEBusCmdData((byte)0xBC);
        busCmd.WriteByte(recipe);
        busCmd.WriteByte((byte)0x01);
        busCmd.WriteByte((byte)step);
        busCmd.WriteByte((byte)0x05);

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;
      
        freqMode = BitConverter.ToInt32(busCmd.ReceivedData, 0);

        return error;   
      }
      
      //
      // Step Freq Mode - Dual Pulsing
      //
      public virtual int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref int freqMode)
      {
        // Dual-pulsing frequency mode: level byte from state (0 gives 0x02, otherwise 0x01), field
        // selector 0x05.
        AEBusCmdData busCmd = new AEBusCmdData((byte)0xBC);
        busCmd.WriteByte(recipe);
        if (state == 0)
          busCmd.WriteByte((byte)0x02); // ON
        else
          busCmd.WriteByte((byte)0x01); // OFF
        busCmd.WriteByte((byte)step);
        busCmd.WriteByte((byte)0x05);

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;
      
        freqMode = BitConverter.ToInt32(busCmd.ReceivedData, 0);

        return error;   
      }
      
      //
      // Step Frequency
      //
      public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
      {
        // Per-step frequency with field selector 0x06. The raw Int32 is returned without unit
        // conversion.
        AEBusCmdData busCmd = new AEBusCmdData((byte)0xBC);
        busCmd.WriteByte(recipe);
        busCmd.WriteByte((byte)0x01);
        busCmd.WriteByte((byte)step);
        busCmd.WriteByte((byte)0x06);

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;
      
        frequency = BitConverter.ToInt32(busCmd.ReceivedData, 0);

        return error;   
      }
      
      //
      // Step Frequency - Dual Pulsing
      //
      public virtual int GetRecipeStepFrequency(byte recipe, byte step, int state, ref int frequency)
      {
        // Dual-pulsing frequency: field selector 0x06. The level byte follows state, so passing a
        // non-zero state gives the same request as the single-level overload.
        AEBusCmdData busCmd = new AEBusCmdData((byte)0xBC);
        busCmd.WriteByte(recipe);
        if (state == 0)
          busCmd.WriteByte((byte)0x02); // ON
        else
          busCmd.WriteByte((byte)0x01); // OFF
        busCmd.WriteByte((byte)step);
        busCmd.WriteByte((byte)0x06);

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;
      
        frequency = BitConverter.ToInt32(busCmd.ReceivedData, 0);

        return error;   
      }

      //
      // Recipe Status
      //
      public virtual int GetRecipeStatus(out byte activeRecipe, out ushort recipeIteration, out byte recipeStep, out byte statusFlags)
      {
        // All four outputs are zeroed before the request, so a failed Execute leaves the caller
        // with zeros rather than stale values.
        activeRecipe = 0;
        recipeIteration = 0;
        recipeStep = 0;
        statusFlags = 0;

        // Command 0xBD with selector 0x01 is the same request GetActiveRecipe sends. This method
        // decodes five bytes of the reply where that one reads only the first.
        AEBusCmdData busCmdData = new AEBusCmdData((byte)0xBD);
        busCmdData.WriteByte((byte)0x01);
 
        int error = Comm.Execute(busCmdData, true);
        if (error != 0) return error;


        activeRecipe = busCmdData.ReceivedData[0];
        // Reply layout: byte 0 is the recipe, bytes 1 and 2 are an unsigned 16-bit iteration, byte
        // 3 is the step and byte 4 is the flags. For example, 02 05 00 03 01 on a little-endian
        // host gives recipe 2, iteration 5, step 3, flags 1.
        recipeIteration = BitConverter.ToUInt16(busCmdData.ReceivedData, 1);
        recipeStep = busCmdData.ReceivedData[3];
        statusFlags = busCmdData.ReceivedData[4];

        return error;
      }

      //
      // Active Recipe
      //
      public virtual int GetActiveRecipe(ref byte recipe)
      {
        // Sends the same 0xBD/0x01 request as GetRecipeStatus but keeps only byte 0. Callers
        // needing more than the recipe number should use GetRecipeStatus rather than issue both.
        AEBusCmdData busCmdData = new AEBusCmdData((byte)0xBD);
        busCmdData.WriteByte((byte)0x01);
 
        int error = Comm.Execute(busCmdData, true);
        if (error != 0) return error;


        recipe = busCmdData.ReceivedData[0];

        return error;
      }

      #endregion

      #endregion

      #region  EEPROM

      #region EEPROM

      // Reads one EEPROM block with command 0xBE, addressed by module ID, block offset and the
      // access byte 0x03. Other module and block values are passed through as given.
      public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
      {
        AEBusCmdData busCmd = new AEBusCmdData((byte)0xBE);
        busCmd.WriteByte(moduleID);           // motherboard ID is 0x00
        busCmd.WriteByte(blockOffset);        // motherboard general block ID is 0x00
        busCmd.WriteByte((byte)0x03);         // motherboard block access

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;

        // The copy length is fixed at 248 bytes instead of ReceivedDataLength, unlike
        // GetSPIRFCBoardADCData. The caller always gets a 248-byte array when Execute succeeds.
        data = new byte[248];
        Array.Copy(busCmd.ReceivedData, data, 248);

        return error;
      }


      #endregion

      #endregion

      #region  Control Loop

      #region ControlLoop

      // Reads the control-loop mode as an unsigned 16-bit value from the first two reply bytes.
      public virtual int GetLoopControlMode(ref ushort mode)
      {
        AEBusCmdData busCmd = new AEBusCmdData((byte)0xC0);
        // The payload byte is the same value as the command byte, 0xC0. Both are sent, so the
        // request is two bytes long.
        busCmd.WriteByte((byte)0xC0);

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;

        mode = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

        return error;
      }

      #endregion

      #endregion

      #region  DC Section ADC

      #region PulseFrequency and PulseDutyCycle
      #region PulseFrequency

      // Command 0xC1 is sent with no payload bytes at all; the command byte alone selects the
      // reading.
      public virtual int GetPulseFrequency(out uint freq)
      {
        freq = 0;

        AEBusCmdData busCmd = new AEBusCmdData((byte)0xC1);
 
        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;

        // The first four reply bytes are read as an unsigned 32-bit value, so the result is never
        // negative. freq stays 0 if Execute failed.
        freq = BitConverter.ToUInt32(busCmd.ReceivedData, 0);

        return error;
      }

      #endregion

      #region PulseDutyCycle
      // Command 0xC4, again with no payload. The duty cycle is read as an unsigned 16-bit value
      // from the first two reply bytes.
      public virtual int GetPulseDutyCycle(out ushort dutyCycle)
      {
        dutyCycle = 0;

        AEBusCmdData busCmd = new AEBusCmdData((byte)0xC4);
 
        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;

        dutyCycle = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

        return error;
      }


      #endregion

      #endregion

      #endregion

      #region  Miscellaneous

      #region Miscellaneous

      // Command 0xC6 returns revision text. The selector byte picks which component's revision;
      // the getters below use 0x04 to 0x08 on the same command.
      public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
      {
        AEBusCmdData busCmd = new AEBusCmdData((byte)0xC6);
        busCmd.WriteByte((byte)0x01); // FPGA revision
        
        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;

        // The whole reply is decoded with Encoding.Default, whose code page depends on the runtime
        // and system, so non-ASCII bytes may decode differently between machines. Trim removes
        // only white space at each end.
        revisionNum = Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();
        return error;
      }

      #endregion

      #endregion

      #region  Miscellaneous 2

      #region Miscellaneous 2

      // Same 0xC6 text decoding as the FPGA revision getter, with selector 0x04.
      public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
      {
        AEBusCmdData busCmd = new AEBusCmdData((byte)0xC6);
        busCmd.WriteByte((byte)0x04); // Coldfire | Futier boot loader revision


        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;

        revisionNum = Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim().Trim();
        return error;
      }

      // Selector 0x05 on command 0xC6. The reply is decoded and trimmed like the other revision
      // strings.
      public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
      {
        AEBusCmdData busCmd = new AEBusCmdData((byte)0xC6);
        busCmd.WriteByte((byte)0x05); // Coldfire | Futier FPGA revision


        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;

        revisionNum = Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();
        return error;
      }

      // for control module only
      public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
      {
        // Selector 0x06 on command 0xC6. Decoding is identical to the other revision getters, so a
        // change to the string handling applies to all of them.
        AEBusCmdData busCmd = new AEBusCmdData((byte)0xC6);
        busCmd.WriteByte((byte)0x06); // Comm Card App firmware revision


        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;

        revisionNum = Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();
        return error;
      }

      // Selector 0x07 on command 0xC6, decoded as trimmed text from the full reply length.
      public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
      {
        AEBusCmdData busCmd = new AEBusCmdData((byte)0xC6);
        busCmd.WriteByte((byte)0x07); // Comm Card Xilinx Boot FPGA revision


        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;

        revisionNum = Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();
        return error;
      }

      // Selector 0x08 on command 0xC6, decoded like the other revision strings.
      public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
      {
        AEBusCmdData busCmd = new AEBusCmdData((byte)0xC6);
        busCmd.WriteByte((byte)0x08); // Comm Card Xilinx FPGA revision


        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;

        revisionNum = Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();
        return error;
      }

      #endregion

      #endregion

      #region  Arc Config

      #region ArcConfig

      // Arc settings and counters all use command 0xC7 with one selector byte from 0x01 to 0x0E.
      // Event counts are read as UInt32 and the rest as UInt16. Every output is zeroed first, so a
      // failure yields 0.
      public virtual int GetArcEventsPerRun(out uint events)
      {
        events = 0;

        AEBusCmdData busCmd = new AEBusCmdData((byte)0xC7);
        busCmd.WriteByte((byte)0x01);  // events per run

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;

        // Four bytes are read as UInt32, so counts above 65535 are kept; the 16-bit arc getters
        // would not hold such values.
        events = BitConverter.ToUInt32(busCmd.ReceivedData, 0);

        return error;
      }

      // Selector 0x02, decoded as UInt32 in the same way as events per run.
      public virtual int GetArcEventsPerSecond(out uint events)
      {
        events = 0;

        AEBusCmdData busCmd = new AEBusCmdData((byte)0xC7);
        busCmd.WriteByte((byte)0x02);  // events per second

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;

        events = BitConverter.ToUInt32(busCmd.ReceivedData, 0);

        return error;
      }

      // Selector 0x03, reading only the first two reply bytes as UInt16. Per the existing comment
      // the value is in microseconds, so the largest reading is 65535.
      public virtual int GetArcSuppressionTime(out ushort time)
      {
        time = 0;

        AEBusCmdData busCmd = new AEBusCmdData((byte)0xC7);
        busCmd.WriteByte((byte)0x03);  //  suppression time (uS)

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;

        time = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

        return error;
      }

      // Selector 0x04. The mode is the raw UInt16, with no mapping to named modes here.
      public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
      {
        mode = 0;

        AEBusCmdData busCmd = new AEBusCmdData((byte)0xC7);
        busCmd.WriteByte((byte)0x04);  // reflected power detection mode

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;

        mode = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

        return error;
      }

      // Selector 0x05. It returns the raw UInt16 mode from the first two reply bytes.
      public virtual int GetArcExternalInputMode(out ushort mode)
      {
        mode = 0;

        AEBusCmdData busCmd = new AEBusCmdData((byte)0xC7);
        busCmd.WriteByte((byte)0x05);  // external input mode

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;

        mode = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

        return error;
      }

      // Selector 0x06. The latch state comes back as a UInt16, not a bool, so callers compare it
      // against the device's own values.
      public virtual int GetArcRFPowerLatchState(out ushort state)
      {
        state = 0;

        AEBusCmdData busCmd = new AEBusCmdData((byte)0xC7);
        busCmd.WriteByte((byte)0x06);  // RF power latch state

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;

        state = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

        return error;
      }

      // Selector 0x07, raw UInt16 result.
      public virtual int GetArcOutputSignalControl(out ushort mode)
      {
        mode = 0;

        AEBusCmdData busCmd = new AEBusCmdData((byte)0xC7);
        busCmd.WriteByte((byte)0x07);  // arc output signal control

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;

        mode = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

        return error;
      }

      // Selector 0x08. The delay is a UInt16 in milliseconds as noted on the request, so it is at
      // most 65535 ms.
      public virtual int GetArcInitialDelayTime(out ushort time)
      {
        time = 0;

        AEBusCmdData busCmd = new AEBusCmdData((byte)0xC7);
        busCmd.WriteByte((byte)0x08);  // enable delay before arc management operation (ms)

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;

        time = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

        return error;
      }

      // Selector 0x09, a UInt16 millisecond delay read the same way as the initial delay.
      public virtual int GetArcSetpointDelayTime(out ushort time)
      {
        time = 0;

        AEBusCmdData busCmd = new AEBusCmdData((byte)0xC7);
        busCmd.WriteByte((byte)0x09);  // enable delay on setpoint on/off (ms)

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;

        time = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

        return error;
      }

      // Selector 0x0A, a UInt16 attempt count.
      public virtual int GetArcNumberOfAttempts(out ushort attempts)
      {
        attempts = 0;

        AEBusCmdData busCmd = new AEBusCmdData((byte)0xC7);
        busCmd.WriteByte((byte)0x0A);  // maximum arc attempts

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;

        attempts = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

        return error;
      }

      // Selector 0x0B. Per the request comment, the value is ten times the magnitude, so a reading
      // of 5 corresponds to 0.5; no division is done here.
      public virtual int GetArcReflectionCoefficientWindow(out ushort window)
      {
        window = 0;

        AEBusCmdData busCmd = new AEBusCmdData((byte)0xC7);
        busCmd.WriteByte((byte)0x0B);  // arc reflection coefficient window (10 * mag)

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;

        window = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

        return error;
      }

      // Selector 0x0C. Like the per-run and per-second counts, it is read as UInt32 from four
      // reply bytes.
      public virtual int GetCumulativeArcEvents(out uint events)
      {
        events = 0;

        AEBusCmdData busCmd = new AEBusCmdData((byte)0xC7);
        busCmd.WriteByte((byte)0x0C);  // cumulative arc events

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;

        events = BitConverter.ToUInt32(busCmd.ReceivedData, 0);

        return error;
      }

      // Selector 0x0D, raw UInt16 mode.
      public virtual int GetArcGammaDetectionMode(out ushort mode)
      {
        mode = 0;

        AEBusCmdData busCmd = new AEBusCmdData((byte)0xC7);
        busCmd.WriteByte((byte)0x0D);  // EAI forward/reflected gamma protection mode

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;

        mode = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

        return error;
      }
      
      // Selector 0x0E. The threshold is a UInt16 in watts as the request comment states, with no
      // scaling.
      public virtual int GetArcReflectedPowerThreshold(out ushort threshold)
      {
        threshold = 0;

        AEBusCmdData busCmd = new AEBusCmdData((byte)0xC7);
        busCmd.WriteByte((byte)0x0E);  // arc reflection power threshold (W)

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;

        threshold = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

        return error;
      }

      #endregion

      #endregion

      #region  Network

      #region Network

      // Reads the four address bytes with command 0xCC and selector 0x00.
      public virtual int GetIPAddress(ref byte[] address)
      {
        AEBusCmdData busCmd = new AEBusCmdData((byte)0xCC);
        busCmd.WriteByte((byte)0x00);  // IP address

        // The array is allocated before Execute, so on any error the caller's reference is still
        // replaced, by four zero bytes. The other ref getters in this class leave the argument
        // untouched on error.
        address = new byte[4];

        int error = Comm.Execute(busCmd, true);
        if (error != 0) return error;

        // Exactly four bytes are copied in the order received, with no byte-order conversion, so
        // index 0 is the first byte the device sent.
        Array.Copy(busCmd.ReceivedData, address, 4);

        return error;
      }

      #endregion

      #endregion
    }

}
