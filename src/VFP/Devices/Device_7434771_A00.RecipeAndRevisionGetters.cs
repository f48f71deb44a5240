/*
 * Reads device state over the AE bus. Each method builds an AEBusCmdData request with a command
 * number, appends selector or argument bytes, and sends it with Comm.Execute(packet, true). The
 * reply in ReceivedData is decoded only when the result equals ERROR_OK. The methods share no
 * state beyond the Comm object and need no order among themselves; each call is a self-contained
 * request and reply. Several command numbers serve many getters through a first argument byte: 181
 * picks an ADC block, 182 a measurement kind, 183 a latch, 188 a recipe field and 198 a firmware
 * or config image. On failure the non-zero code is returned, ref outputs keep the caller's values,
 * and out outputs are zeroed first.
 */
using AECommLibrary;
using System;
using System.Text;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.TuningLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.UserCard;

namespace VFP.Devices
{
    internal partial class Device_7434771_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo,
        IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,
        ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode,
        IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode,
        IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly,
        IArcConfiguration, IArcStatus, ICexControl, IIMDControl, IPulsingMode, IPulsingParametersSimultaneousSend,
        IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp,
        IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing,
        IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo,
        IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing,
        IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing,
        IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated, ISetpointChangeMaskTime,
        IUnlockedFaultLatchState, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC,
        IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase,
        IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC,
        IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor,
        IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditor, IDCSectionFPGA,
        IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4,
        IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM,
        ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
        IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
    {
        #region Inquire

        #region Device Memory/Register Access
        // Sends command 174 with two argument bytes, device first and channel second. It reads the
        // first two reply bytes as an unsigned 16-bit value.
        public virtual int GetDACState(byte device, byte channel, ref UInt16 value)
        {
            AEBusCmdData packet = new AEBusCmdData(174); // DAC state
            packet.WriteByte(device);
            packet.WriteByte(channel);

            // Every getter here passes true as the second argument to Execute. The reply is read
            // only after ERROR_OK, so value keeps whatever the caller passed in when the call
            // fails.
            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            // BitConverter.ToUInt16 reads bytes 0 and 1 in host byte order. On a little-endian
            // host, a reply starting 0x34 0x12 gives 0x1234, which is 4660.
            value = BitConverter.ToUInt16(packet.ReceivedData, 0);

            return result;
        }
        #endregion

        #region User Card
        // Command 180 with sub-command 0 returns the input latch as a single byte taken from
        // offset 0. Any further reply bytes are ignored.
        public virtual int GetUserCardInputLatchData(ref byte data)
        {
            AEBusCmdData packet = new AEBusCmdData(180); // User card
            packet.WriteByte(0); // Get Input Latch Data

            // The data parameter is ref, so a failed call leaves the caller's previous byte in
            // place rather than clearing it.
            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            data = packet.ReceivedData[0];
            return result;
        }
        #endregion

        #region SPI Bus ADC Data
        // Command 181 is shared by four SPI ADC getters, which differ only in the selector byte: 0
        // motherboard onboard, 1 main boost, 3 buck and 4 RF control. Each returns the raw reply
        // bytes without decoding them.
        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
        {
            AEBusCmdData packet = new AEBusCmdData(181); // SPI bus ADC data
            packet.WriteByte(0); // Get Motherboard Onboard ADC Data

            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            // A fresh array sized to ReceivedDataLength is allocated on each success, so the
            // caller's old array is replaced rather than filled. A zero-length reply yields an
            // empty array.
            data = new byte[packet.ReceivedDataLength];
            Array.Copy(packet.ReceivedData, data, data.Length);
            return result;
        }

        // Same request and copy as the motherboard getter, sent with selector 1.
        public virtual int GetSPIMainBoostADCData(ref byte[] data)
        {
            AEBusCmdData packet = new AEBusCmdData(181); // SPI bus ADC data
            packet.WriteByte(1); // Get Main Boost ADC Data

            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            data = new byte[packet.ReceivedDataLength];
            Array.Copy(packet.ReceivedData, data, data.Length);
            return result;
        }

        // Sends selector 3. The buffer is copied the same way, sized by the reply length rather
        // than a fixed count.
        public virtual int GetSPIBuckADCData(ref byte[] data)
        {
            AEBusCmdData packet = new AEBusCmdData(181); // SPI bus ADC data
            packet.WriteByte(3); // Get Buck ADC Data

            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            data = new byte[packet.ReceivedDataLength];
            Array.Copy(packet.ReceivedData, data, data.Length);
            return result;
        }

        // Selector 4 returns the RF control ADC block, copied whole into a new array.
        public virtual int GetSPIRFControlADCData(ref byte[] data)
        {
            AEBusCmdData packet = new AEBusCmdData(181); // SPI bus ADC data
            packet.WriteByte(4); // Get RF ADC Data

            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            data = new byte[packet.ReceivedDataLength];
            Array.Copy(packet.ReceivedData, data, data.Length);
            return result;
        }
        #endregion

        #region Measurement Data
        // Command 182 with selector 0 returns four signed 32-bit values packed back to back, 16
        // bytes in all. The order is reflected Q, reflected I, forward Q, forward I.
        public virtual int GetUncorrectedVoltageMeasurementData(ref Int32 reflectedQ, ref Int32 reflectedI, ref Int32 forwardQ, ref Int32 forwardI)
        {
            AEBusCmdData packet = new AEBusCmdData(182); // Measurement data
            packet.WriteByte(0); // Uncorrected Voltage

            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            // Offsets step by four bytes: 0, 4, 8 and 12. The values are signed, so on a
            // little-endian host a slot holding 0xFF 0xFF 0xFF 0xFF decodes to -1.
            reflectedQ = BitConverter.ToInt32(packet.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(packet.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(packet.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(packet.ReceivedData, 12);
            return result;
        }

        // Same layout as the uncorrected getter; only the selector byte, 1, differs. A change to
        // the reply layout has to be made in all three measurement getters.
        public virtual int GetCorrectedVoltageMeasurementData(ref Int32 reflectedQ, ref Int32 reflectedI, ref Int32 forwardQ, ref Int32 forwardI)
        {
            AEBusCmdData packet = new AEBusCmdData(182); // Measurement data
            packet.WriteByte(1); // Corrected Voltage

            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            reflectedQ = BitConverter.ToInt32(packet.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(packet.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(packet.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(packet.ReceivedData, 12);
            return result;
        }

        public virtual int GetCorrectedPowerMeasurementData(ref Int32 reflectedQ, ref Int32 reflectedI, ref Int32 forwardQ, ref Int32 forwardI)
        {
            AEBusCmdData packet = new AEBusCmdData(182); // Measurement data
            packet.WriteByte(2); // Corrected Power

            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            reflectedQ = BitConverter.ToInt32(packet.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(packet.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(packet.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(packet.ReceivedData, 12);
            return result;
        }
        #endregion

        #region User Card
        // Command 183 serves two latches chosen by the selector byte: 0 for the user card output
        // latch here and 1 for the LED panel. Each reads one byte at offset 0.
        public virtual int GetUserCardOutputLatchData(ref byte data)
        {
            AEBusCmdData packet = new AEBusCmdData(183); // Output latch
            packet.WriteByte(0); // Get User Card Output Latch Data

            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            data = packet.ReceivedData[0];
            return result;
        }
        #endregion

        #region LED Panel
        // Selector 1 on command 183 reads the LED panel latch state as one byte.
        public virtual int GetLEDPanelOutputLatchState(ref byte data)
        {
            AEBusCmdData packet = new AEBusCmdData(183); // Output latch
            packet.WriteByte(1); // Get LED Panel Output Latch State

            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            data = packet.ReceivedData[0];
            return result;
        }
        #endregion

        #region Recipe Configuration
        // Every command 188 request in this file sends four bytes: recipe, action, step and
        // option. Action 0 addresses recipe-level fields and sends step as 0. Option 0 selects the
        // step count, which is read back as a 32-bit integer.
        public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
        {
            AEBusCmdData packet = new AEBusCmdData(188); // Recipe configuration
            packet.WriteByte(recipe);   //[0] = recipe
            packet.WriteByte(0);        //[1] = action
            packet.WriteByte(0);        //[2] = step
            packet.WriteByte(0);        //[3] = option

            // The four bytes go out in the order written, so reordering the WriteByte calls
            // changes which field the device returns.
            int result = Comm.Execute(packet, true);

            if (result != ERROR_OK)
                return result;

            // The count comes from the first four reply bytes as a signed 32-bit integer. Any
            // later bytes are ignored.
            steps = BitConverter.ToInt32(packet.ReceivedData, 0);

            return result;
        }

        // Same recipe-level request as the step count, with option 1 selecting the iteration
        // count.
        public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
        {
            AEBusCmdData packet = new AEBusCmdData(188); // Recipe configuration
            packet.WriteByte(recipe);   //[0] = recipe
            packet.WriteByte(0);        //[1] = action
            packet.WriteByte(0);        //[2] = step
            packet.WriteByte(1);        //[3] = option

            int result = Comm.Execute(packet, true);

            if (result != ERROR_OK)
                return result;

            iterations = BitConverter.ToInt32(packet.ReceivedData, 0);

            return result;
        }

        // Action 1 addresses a single step, and option names the field: 0 type, 1 duration, 2
        // setpoint, 3 ramp mode, 4 ramp rate, 5 frequency mode, 6 frequency. Here option 0 returns
        // the step type as a 32-bit integer.
        public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
        {
            AEBusCmdData packet = new AEBusCmdData(188); // Recipe configuration
            packet.WriteByte(recipe);   //[0] = recipe
            packet.WriteByte(1);        //[1] = action
            packet.WriteByte(step);     //[2] = step
            packet.WriteByte(0);        //[3] = option

            int result = Comm.Execute(packet, true);

            if (result != ERROR_OK)
                return result;

            stepType = BitConverter.ToInt32(packet.ReceivedData, 0);

            return result;
        }

        // Option 1 on a step request returns the duration. The value is passed through without
        // scaling, in whatever units the device reports.
        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
        {
            AEBusCmdData packet = new AEBusCmdData(188); // Recipe configuration
            packet.WriteByte(recipe);   //[0] = recipe
            packet.WriteByte(1);        //[1] = action
            packet.WriteByte(step);     //[2] = step
            packet.WriteByte(1);        //[3] = option

            int result = Comm.Execute(packet, true);

            if (result != ERROR_OK)
                return result;

            duration = BitConverter.ToInt32(packet.ReceivedData, 0);

            return result;
        }

        // Option 2 reads the setpoint with action fixed at 1. This is the same request the
        // overload below sends when its state is non-zero.
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
        {
            AEBusCmdData packet = new AEBusCmdData(188); // Recipe configuration
            packet.WriteByte(recipe);   //[0] = recipe
            packet.WriteByte(1);        //[1] = action
            packet.WriteByte(step);     //[2] = step
            packet.WriteByte(2);        //[3] = option
            
            int result = Comm.Execute(packet, true);

            if (result != ERROR_OK)
                return result;

            setpoint = BitConverter.ToInt32(packet.ReceivedData, 0);

            return result;
        }

        // The state argument picks the action byte: 0 sends action 2, and any other value sends
        // action 1. For recipe 3, step 2 and state 0 the request bytes are 3, 2, 2, 2. With state
        // 5 they become 3, 1, 2, 2, matching the three-argument overload.
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref int setpoint)
        {
            AEBusCmdData packet = new AEBusCmdData(188); // Recipe configuration
            packet.WriteByte(recipe);	//[0] = recipe
            // Only exactly zero selects action 2. Negative values fall through to action 1, just
            // like positive ones.
            if (state == 0)
                packet.WriteByte(2);	//[1] = action
            else
                packet.WriteByte(1);	//[1] = action
            packet.WriteByte(step);     //[2] = step
            packet.WriteByte(2);        //[3] = option
            
            int result = Comm.Execute(packet, true);

            if (result != ERROR_OK)
                return result;

            setpoint = BitConverter.ToInt32(packet.ReceivedData, 0);

            return result;
        }

        // Option 3 reads the step's ramp mode under action 1.
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
        {
            AEBusCmdData packet = new AEBusCmdData(188); // Recipe configuration
            packet.WriteByte(recipe);   //[0] = recipe
            packet.WriteByte(1);        //[1] = action
            packet.WriteByte(step);     //[2] = step
            packet.WriteByte(3);        //[3] = option

            int result = Comm.Execute(packet, true);

            if (result != ERROR_OK)
                return result;

            rampMode = BitConverter.ToInt32(packet.ReceivedData, 0);

            return result;
        }

        // State-aware form of the ramp mode read, with the same rule: state 0 sends action 2,
        // otherwise action 1, and option 3.
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, int state, ref int rampMode)
        {
            AEBusCmdData packet = new AEBusCmdData(188); // Recipe configuration
            packet.WriteByte(recipe);	//[0] = recipe
            if (state == 0)
                packet.WriteByte(2);	//[1] = action
            else
                packet.WriteByte(1);	//[1] = action
            packet.WriteByte(step);     //[2] = step
            packet.WriteByte(3);        //[3] = option

            int result = Comm.Execute(packet, true);

            if (result != ERROR_OK)
                return result;

            rampMode = BitConverter.ToInt32(packet.ReceivedData, 0);

            return result;
        }

        // Option 4 returns the ramp rate as a signed 32-bit integer from the first four reply
        // bytes.
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
        {
            AEBusCmdData packet = new AEBusCmdData(188); // Recipe configuration
            packet.WriteByte(recipe);   //[0] = recipe
            packet.WriteByte(1);        //[1] = action
            packet.WriteByte(step);     //[2] = step
            packet.WriteByte(4);        //[3] = option

            int result = Comm.Execute(packet, true);

            if (result != ERROR_OK)
                return result;

            rampRate = BitConverter.ToInt32(packet.ReceivedData, 0);

            return result;
        }

        // State-aware ramp rate read. It sends option 4, with the action chosen from state as in
        // the setpoint overload.
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, int state, ref int rampRate)
        {
            AEBusCmdData packet = new AEBusCmdData(188); // Recipe configuration
            packet.WriteByte(recipe);	//[0] = recipe
            if (state == 0)
                packet.WriteByte(2);	//[1] = action
            else
                packet.WriteByte(1);	//[1] = action
            packet.WriteByte(step);     //[2] = step
            packet.WriteByte(4);        //[3] = option

            int result = Comm.Execute(packet, true);

            if (result != ERROR_OK)
                return result;

            rampRate = BitConverter.ToInt32(packet.ReceivedData, 0);

            return result;
        }

        // Option 5 reads the step's frequency mode under action 1.
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
        {
            AEBusCmdData packet = new AEBusCmdData(188); // Recipe configuration
            packet.WriteByte(recipe);   //[0] = recipe
            packet.WriteByte(1);        //[1] = action
            packet.WriteByte(step);     //[2] = step
            packet.WriteByte(5);        //[3] = option

            int result = Comm.Execute(packet, true);

            if (result != ERROR_OK)
                return result;

            freqMode = BitConverter.ToInt32(packet.ReceivedData, 0);

            return result;
        }

        // State-aware frequency mode read. A non-zero state makes this request identical to the
        // overload above.
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref int freqMode)
        {
            AEBusCmdData packet = new AEBusCmdData(188); // Recipe configuration
            packet.WriteByte(recipe);	//[0] = recipe
            if (state == 0)
                packet.WriteByte(2);	//[1] = action
            else
                packet.WriteByte(1);	//[1] = action
            packet.WriteByte(step);     //[2] = step
            packet.WriteByte(5);        //[3] = option

            int result = Comm.Execute(packet, true);

            if (result != ERROR_OK)
                return result;

            freqMode = BitConverter.ToInt32(packet.ReceivedData, 0);

            return result;
        }

        // Option 6 reads the step frequency as a 32-bit integer. No scaling is applied here, so
        // any unit conversion is left to callers.
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
        {
            AEBusCmdData packet = new AEBusCmdData(188); // Recipe configuration
            packet.WriteByte(recipe);   //[0] = recipe
            packet.WriteByte(1);        //[1] = action
            packet.WriteByte(step);     //[2] = step
            packet.WriteByte(6);        //[3] = option

            int result = Comm.Execute(packet, true);

            if (result != ERROR_OK)
                return result;

            frequency = BitConverter.ToInt32(packet.ReceivedData, 0);

            return result;
        }

        // State-aware frequency read with option 6. The action byte is 2 for state 0 and 1
        // otherwise.
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, int state, ref int frequency)
        {
            AEBusCmdData packet = new AEBusCmdData(188); // Recipe configuration
            packet.WriteByte(recipe);    	//[0] = recipe
            if (state == 0)
                packet.WriteByte(2);		//[1] = action
            else
                packet.WriteByte(1);		//[1] = action
            packet.WriteByte(step);       	//[2] = step
            packet.WriteByte(6);       		//[3] = option

            int result = Comm.Execute(packet, true);

            if (result != ERROR_OK)
                return result;

            frequency = BitConverter.ToInt32(packet.ReceivedData, 0);

            return result;
        }
        #endregion

        #region Recipe Status
        // Command 189 with selector 1 returns the recipe status block. This getter keeps only byte
        // 0, the active recipe number, and ignores the rest.
        public virtual int GetActiveRecipe(ref byte recipe)
        {
            AEBusCmdData packet = new AEBusCmdData(189); // Recipe status
            packet.WriteByte(1);

            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            recipe = packet.ReceivedData[0];
            return result;
        }

        // Sends the same request as GetActiveRecipe but unpacks a five-byte layout: byte 0 is the
        // active recipe, bytes 1 and 2 the iteration as an unsigned 16-bit value, byte 3 the
        // current step and byte 4 the status flags.
        public virtual int GetRecipeStatus(out byte activeRecipe, out UInt16 recipeIteration, out byte recipeStep, out byte statusFlags)
        {
            // Out parameters must be assigned on every path, so all four are zeroed before the
            // request. A failed call therefore reports zeros alongside the error code.
            activeRecipe = 0;
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;

            AEBusCmdData packet = new AEBusCmdData(189); // Recipe status
            packet.WriteByte(1);
            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            activeRecipe = packet.ReceivedData[0];
            // The iteration starts at offset 1, between the two single-byte fields. With bytes 1
            // and 2 equal to 0x0A 0x00, a little-endian host reads iteration 10.
            recipeIteration = BitConverter.ToUInt16(packet.ReceivedData, 1);
            recipeStep = packet.ReceivedData[3];
            statusFlags = packet.ReceivedData[4];

            return result;
        }
        #endregion

        #region EEPROM
        // Command 190 takes the module ID, the block offset and the operation code 0x03, which the
        // existing comment marks as a read.
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {
            AEBusCmdData packet = new AEBusCmdData(190); // EEPROM command
            packet.WriteByte(moduleID);	// module ID
            packet.WriteByte(blockOffset);	// block	
            packet.WriteByte(0x03);         // read operation
            
            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            // Exactly 248 bytes are copied whatever ReceivedDataLength says, so the reply buffer
            // must hold at least that many. Any bytes past 248 are not returned.
            data = new byte[248];

            Array.Copy(packet.ReceivedData, data, 248);
            return result;
        }
        #endregion

        #region Control Mode
        // Command 192 also sends 192 as its single argument byte. It then reads the mode as an
        // unsigned 16-bit value from offset 0.
        public virtual int GetLoopControlMode(ref UInt16 mode)
        {
            AEBusCmdData packet = new AEBusCmdData(192); // Loop control mode
            packet.WriteByte(192);

            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            mode = BitConverter.ToUInt16(packet.ReceivedData, 0);
            return result;
        }
        #endregion

        #region Pulse Generator Configuration
        // Command 193 is sent with no argument bytes. The frequency is zeroed first so the out
        // value is defined on failure, then read as an unsigned 32-bit value from offset 0.
        public virtual int GetPulseFrequency(out UInt32 freq)
        {
            freq = 0;
            AEBusCmdData packet = new AEBusCmdData(193); // Pulse frequency
            // With nothing written to the packet, the request carries only its command number.
            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            freq = BitConverter.ToUInt32(packet.ReceivedData, 0);
            return result;
        }

        // Command 196 likewise carries no arguments. It returns the duty cycle as an unsigned
        // 16-bit value, or zero when the call fails.
        public virtual int GetPulseDutyCycle(out UInt16 dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData packet = new AEBusCmdData(196); // Pulse duty cycle
            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            dutyCycle = BitConverter.ToUInt16(packet.ReceivedData, 0);
            return result;
        }
        #endregion

        #region Firmware Revision Numbers
        // Command 198 returns a revision as text, and the selector byte names the image. This
        // getter uses 1, for the motherboard FPGA; the getters below use 4 to 11 and 13 to 18. The
        // whole reply of ReceivedDataLength bytes is decoded, with no fixed width.
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref String revisionNum)
        {
            AEBusCmdData packet = new AEBusCmdData(198); // Firmware revision number
            packet.WriteByte(1); // Motherboard FPGA
            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            // Encoding.Default depends on the platform: the system ANSI code page on .NET
            // Framework, UTF-8 on .NET Core and later. Trim then strips leading and trailing
            // whitespace, so a reply of " 1.2 " gives "1.2". NUL characters are not whitespace, so
            // Trim leaves them in the string.
            revisionNum = Encoding.Default.GetString(packet.ReceivedData, 0, packet.ReceivedDataLength).Trim();
            return result;
        }

        // Selector 4 reads the Coldfire bootloader revision, decoded from the full reply length in
        // the same way.
        public virtual int GetColdfireBootloaderRevisionNumber(ref String revisionNum)
        {
            AEBusCmdData packet = new AEBusCmdData(198); // Firmware revision number
            packet.WriteByte(4); // Coldfire bootloader
            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            revisionNum = Encoding.Default.GetString(packet.ReceivedData, 0, packet.ReceivedDataLength).Trim().Trim();
            return result;
        }

        // Selector 5 reads the Coldfire FPGA revision.
        public virtual int GetColdfireFPGARevisionNumber(ref String revisionNum)
        {
            AEBusCmdData packet = new AEBusCmdData(198); // Firmware revision number
            packet.WriteByte(5); // Coldfire FPGA
            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            revisionNum = Encoding.Default.GetString(packet.ReceivedData, 0, packet.ReceivedDataLength).Trim();
            return result;
        }

        // Selectors 6, 7 and 8 cover the comm card application, bootloader and FPGA, in this
        // getter and the next two.
        public virtual int GetCommCardAppRevisionNumber(ref String revisionNum)
        {
            AEBusCmdData packet = new AEBusCmdData(198); // Firmware revision number
            packet.WriteByte(6); // Comm card application
            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            revisionNum = Encoding.Default.GetString(packet.ReceivedData, 0, packet.ReceivedDataLength).Trim();
            return result;
        }

        public virtual int GetCommCardBootloaderRevisionNumber(ref String revisionNum)
        {
            AEBusCmdData packet = new AEBusCmdData(198); // Firmware revision number
            packet.WriteByte(7); // Comm card bootloader
            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            revisionNum = Encoding.Default.GetString(packet.ReceivedData, 0, packet.ReceivedDataLength).Trim();
            return result;
        }

        public virtual int GetCommCardFPGARevisionNumber(ref String revisionNum)
        {
            AEBusCmdData packet = new AEBusCmdData(198); // Firmware revision number
            packet.WriteByte(8); // Comm card FPGA
            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            revisionNum = Encoding.Default.GetString(packet.ReceivedData, 0, packet.ReceivedDataLength).Trim();
            return result;
        }

        // Selectors 9, 10 and 11 read the DC control main, boost and buck FPGA revisions, in this
        // getter and the next two.
        public virtual int GetDCControlMainFPGARevisionNumber(ref String revisionNum)
        {
            AEBusCmdData packet = new AEBusCmdData(198); // Firmware revision number
            packet.WriteByte(9); // DC control main FPGA
            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            revisionNum = Encoding.Default.GetString(packet.ReceivedData, 0, packet.ReceivedDataLength).Trim();
            return result;
        }

        public virtual int GetDCControlBoostFPGARevisionNumber(ref String revisionNum)
        {
            AEBusCmdData packet = new AEBusCmdData(198); // Firmware revision number
            packet.WriteByte(10); // DC control boost FPGA
            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            revisionNum = Encoding.Default.GetString(packet.ReceivedData, 0, packet.ReceivedDataLength).Trim();
            return result;
        }

        public virtual int GetDCControlBuckFPGARevisionNumber(ref String revisionNum)
        {
            AEBusCmdData packet = new AEBusCmdData(198); // Firmware revision number
            packet.WriteByte(11); // DC control buck FPGA
            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            revisionNum = Encoding.Default.GetString(packet.ReceivedData, 0, packet.ReceivedDataLength).Trim();
            return result;
        }

        // Selectors 13 and 14 read the front panel application and bootloader revisions, in this
        // getter and the next.
        public virtual int GetFrontPanelApplicationRevisionNumber(ref String revisionNum)
        {
            AEBusCmdData packet = new AEBusCmdData(198); // Firmware revision number
            packet.WriteByte(13); // Front panel application
            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            revisionNum = Encoding.Default.GetString(packet.ReceivedData, 0, packet.ReceivedDataLength).Trim();
            return result;
        }

        public virtual int GetFrontPanelBootloaderRevisionNumber(ref String revisionNum)
        {
            AEBusCmdData packet = new AEBusCmdData(198); // Firmware revision number
            packet.WriteByte(14); // Front panel bootloader
            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            revisionNum = Encoding.Default.GetString(packet.ReceivedData, 0, packet.ReceivedDataLength).Trim();
            return result;
        }

        // Selectors 15 and 16 return the config file revisions through the same firmware revision
        // command.
        public virtual int GetConfigFile1RevisionNumber(ref String revisionNum)
        {
            AEBusCmdData packet = new AEBusCmdData(198); // Firmware revision number
            packet.WriteByte(15); // Config file 1
            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            revisionNum = Encoding.Default.GetString(packet.ReceivedData, 0, packet.ReceivedDataLength).Trim();
            return result;
        }

        public virtual int GetConfigFile2RevisionNumber(ref String revisionNum)
        {
            AEBusCmdData packet = new AEBusCmdData(198); // Firmware revision number
            packet.WriteByte(16); // Config file 2
            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            revisionNum = Encoding.Default.GetString(packet.ReceivedData, 0, packet.ReceivedDataLength).Trim();
            return result;
        }

        // Selectors 17 and 18 read the comm card configuration revisions. On failure revisionNum
        // keeps whatever the caller passed in.
        public virtual int GetComCardConfig1RevisionNum(ref String revisionNum)
        {
            AEBusCmdData packet = new AEBusCmdData(198); // Firmware revision number
            packet.WriteByte(17); // Comm card config 1
            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            revisionNum = Encoding.Default.GetString(packet.ReceivedData, 0, packet.ReceivedDataLength).Trim();
            return result;
        }

        public virtual int GetComCardConfig2RevisionNum(ref String revisionNum)
        {
            AEBusCmdData packet = new AEBusCmdData(198); // Firmware revision number
            packet.WriteByte(18); // Comm card config 2
            int result = Comm.Execute(packet, true);
            if (result != ERROR_OK)
                return result;

            revisionNum = Encoding.Default.GetString(packet.ReceivedData, 0, packet.ReceivedDataLength).Trim();
            return result;
        }
        #endregion

        #endregion
    }
}
