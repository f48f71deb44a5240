/*
 * Reads settings, measurements, recipe contents, firmware revision strings, arc-management values
 * and the network address from the device. Each method builds an AEBusCmdData around one command
 * byte plus optional selector or parameter bytes and runs it through Comm.Execute. Only when that
 * returns 0 does it decode ReceivedData. The methods share no state other than Comm and each needs
 * a single exchange, so they can be called in any order. Out parameters are zeroed before the
 * exchange, while ref parameters are left as the caller passed them when the status is nonzero.
 * SHOW_MSG is file-scoped, as every C# #define is.
 */
#define SHOW_MSG

using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using AECommLibrary;

using VFP.Properties;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;

using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;

using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.PIN;

using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.PerformanceMonitor;

using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.EasyButton;


namespace VFP.Devices
{
    #region Device

    public partial class Device_7434660_A00 : AEDevice,

        // ---------- Reset Statistics ----------
            IResetStatistics,

        // ---------- Basic ---------- 
            // ------- Main -------
                // ------ Input ------
                    IPowerOnOff,
                    IControlMode,
                    IRegulationMode,
                    ISetpoint,
                
                // ------ Readout ------
                    IPowerReadoutSingleDualPulsing,
                    IFrequencyReadoutSingleDualPulsing,
                    IExternalReadbackBias,

                // ------ Info ------
                    IUnitInfo,
                    IFenneRo,
                    IProcessStatus,
                    IGeneratorReadings,
                    IFaultsWarnings,

            IBasicViewStandard,

        // ---------- Configuration ----------
            // ------- Frequency -------
                IFrequencyBasic,
                ITuningParameters,
                IGammaThreshold,
                IIgnitionMode,
                IFrequencyStep,
                IFrequencyStepGain,

            // ------- Pulsing -------
                IPulsingMode,
                IPulsingParameters,
                ISyncDelaySinglePulsing,
                ISlaveSinglePulsing,
                IPulsingOutput,
                IPulsingCapabilities,

            // ------- Limits -------
                IPowerLimitsCorrectionCoeff,
                IPowerLimits,

            // ------- Setpoint Ramping -------
                ISetPointRamping,

            // ------- ArcManagement -------
                IArcConfigurationReflectedPowerThreshold,
                IArcConfiguration,
                IArcStatus,

            // ------- Network -------
                INetwork,

            // ------- IMD -------
                IIMDControl,

            // ------- Watchdog -------
                IWatchdog,

            // ------- Serial Port -------
                ISerialPort,

            // ------- PIN -------
                IPINReadOnly,

            // ------- Auto Run -------
                IAutoRun,

            // ------- Recipe -------
                IRecipe,
                IEditRecipeFinalOutput,
                IEditRecipe,

            // ------- CEX -------
                ICexControl,

            // ------- User Card -------
                IUserReadbackFilterConfig,

            // ------- RTC -------
                IRealTimeClock,

            // ------- Auto Stability -------
                IAutoStability,

        // ---------- EEPROM ---------- 
            IEEPROMDigitalSignature,
            IEEPROM,

        // ---------- Technical ---------- 
            IRampingMemoryMode,

            IPerformanceMonitorStatistics,

            // ------- PIN -------
                IPINEdit,

            // ------- Fan -------
                IFanOperation4,
                IFanSpeed,
                IFanSmokeDetector2,

            // ------- LED Panel -------
                ILEDPanel,

            // ------- DC Section -------
                IDCVoltageOffsetCalibration,
                IDCCurrentOffsetCalibration,

            // ------- CEX -------
                IPhaseOffsetCalibration,
                IOutputAmplitudeScaleFactor,
                IOutputPhaseCalibrationValue,

            // ------- Control Loop -------
                ILoopOperationRFBiasSecondary,
                ILoopOperationRFBiasDrive,
                IDACSlider,

            // ------- SPI Bus ADC Data -------
                IMotherboardOnboardADC,
                IUserCardADC,
                IDCSectionADC2,
                IDCSectionADC1,
                IRFCBoardADCControl,

            // ------- Measurement -------
                IMeasurementData,
                IMeasurementCorrectionFactors,

            // ------- Masked Faults -------
                IMaskedFaultsNV,

            // ------- DMA -------
                IRegisterEditor,
                IDCSectionFPGA,

            // ------- Thermistor -------
                IThermistorDCRFColdplateHeatedAmbientDualInverter,
                IThermistorDCRFColdplateHeatedAmbient,
                IAirFlowCFM,
                IThermistorDeltaTemperature,
                IThermistorResistanceCorrection,

            // ------- User Card -------
                IUserCardBase,
                IOutputLatchData,
                IInputLatchData,
                IUserCardSetpointInputUnsignedGain,
                IUserCardDCBiasInputUnsignedGain,
                IForwardPowerDAC,
                IReflectedPowerDAC,
                IDeliveredPowerDAC,

        // ---------- Software ---------- 
            // ------- Logging -------
                ILogging,

            // ------- SmithChart -------
                ISmithChart,

            // ------- Monitor -------
                IMonitor,

            // ------- Data Logging -------
                IDataLogging,

            // ------- Internal Logging -------
                IInternalLogging,

            // ------- Event Logging -------
                ILoggingEvent,

            // ------- Comm Logging -------
                ICommunicationLogging,

            // ------- Sweep Log -------
                ISweepLog,

            // ------- Tuning Log -------
                ITuningLog,

            // ------- Easy Button -------
            IEasyButton
    {

        // Command 172 with selector 10 returns a two-byte value. BitConverter decodes it in the
        // host's byte order. Because mode is zeroed first, a failed exchange leaves the caller
        // with 0 rather than an unassigned value.
        public virtual int GetPulseSyncOutputMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)172);
            // Command 172 requests carry their selector as a 16-bit value through WriteShort,
            // while commands 181, 182, 183, 189, 198 and 199 use single-byte selectors. In this
            // file, selectors 10, 16, 17 and 18 are decoded as two bytes and 11, 14 and 15 as
            // four.
            cmdData.WriteShort(10);

            // Only status 0 lets decoding go ahead. Any other value is returned unchanged and
            // ReceivedData is never touched, so no partial result is written.
            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            // Only the first two reply bytes are read; anything after them is ignored.
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return status;
        }

        // Unlike the out-parameter readers around it, cycle is taken by ref and is only assigned
        // after a zero status, so the caller's previous value survives a failed exchange. Selector
        // 11 is decoded as a four-byte unsigned value.
        public virtual int GetPulseSlaveDutyCycle(ref uint cycle)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)172);
            cmdData.WriteShort(11);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            cycle = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return status;
        }

        // Selector 14 returns four bytes that are read as an unsigned 32-bit value. On a nonzero
        // status the caller sees frequency = 0.
        public virtual int GetMinimumPulsingFrequency(out uint frequency)
        {
            frequency = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)172);
            cmdData.WriteShort(14);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return status;
        }

        // Selector 15 uses the same four-byte decoding as selector 14. The two readers are
        // independent exchanges, so each has its own status to check.
        public virtual int GetMaximumPulsingFrequency(out uint frequency)
        {
            frequency = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)172);
            cmdData.WriteShort(15);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return status;
        }

        // Selector 16 returns a two-byte unsigned value. dutyCycle is zeroed first, so 0 is what a
        // failed read leaves behind.
        public virtual int GetMinimumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)172);
            cmdData.WriteShort(16);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return status;
        }

        // Selector 17 uses the same two-byte decoding as selector 16. Each call is a separate
        // exchange with its own status.
        public virtual int GetMaximumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)172);
            cmdData.WriteShort(17);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return status;
        }

        // Selector 18 is decoded as two bytes into a ref parameter, so the caller's value stays
        // untouched when the status is nonzero.
        public virtual int GetPulseSyncInputFaultTimeout(ref ushort timeout)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)172);
            cmdData.WriteShort(18);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            timeout = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return status;
        }

        // Command 173 is sent with no parameter bytes, so the request is the command byte alone.
        // The first two reply bytes are read as an unsigned 16-bit value.
        public virtual int GetPowerDissipation(ref ushort dissipation)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)173);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            dissipation = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return status;
        }

        // The device and channel bytes are written in that order as the two parameters of command
        // 174, with no range check here. For example, device 2 and channel 7 go out as the bytes
        // 2, 7, and the first two reply bytes become value.
        public virtual int GetDACState(byte device, byte channel, ref ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)174);
            cmdData.WriteByte(device);
            cmdData.WriteByte(channel);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            value = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return status;
        }

        // Command 180 with selector 0 returns the latch as a single byte, copied from
        // ReceivedData[0] without conversion. Any further reply bytes are ignored.
        public virtual int GetUserCardInputLatchData(ref byte data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)180);
            cmdData.WriteByte(0);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            data = cmdData.ReceivedData[0];

            return status;
        }

        // Command 181 with selector 0 returns a block of raw bytes whose length is set by the
        // reply, not by this method. The four readers below share this body and differ only in
        // selectors 2, 3, 4 and 5.
        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)181);
            cmdData.WriteByte(0);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            // The new array is sized from ReceivedDataLength, so a reply of n bytes gives an
            // n-byte array and an empty reply gives an empty one. Because a fresh array replaces
            // the caller's reference, an array the caller held before is not modified.
            data = new byte[cmdData.ReceivedDataLength];

            // Copying into a separate array means later reuse of cmdData cannot change what the
            // caller received.
            Array.Copy(cmdData.ReceivedData, data, data.Length);

            return status;
        }

        // Selector 2 on command 181 is handled as in the selector-0 reader above: the reply length
        // decides the array size, and a nonzero status leaves the caller's array reference
        // unchanged.
        public virtual int GetSPIUserCardADCData(ref byte[] data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)181);
            cmdData.WriteByte(2);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            data = new byte[cmdData.ReceivedDataLength];

            Array.Copy(cmdData.ReceivedData, data, data.Length);

            return status;
        }

        // Selector 3 on command 181 is handled the same way, with a fresh array sized to the
        // reply.
        public virtual int GetSPIDCSectionADC2Data(ref byte[] data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)181);
            cmdData.WriteByte(3);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            data = new byte[cmdData.ReceivedDataLength];

            Array.Copy(cmdData.ReceivedData, data, data.Length);

            return status;
        }

        // Selector 4 on command 181 is handled the same way. The data ref is only replaced after a
        // zero status.
        public virtual int GetSPIDCSectionADC1Data(ref byte[] data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)181);
            cmdData.WriteByte(4);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            data = new byte[cmdData.ReceivedDataLength];

            Array.Copy(cmdData.ReceivedData, data, data.Length);

            return status;
        }

        // Selector 5 on command 181 is handled the same way: a variable-length reply copied into a
        // newly allocated array.
        public virtual int GetSPIRFCBoardADCData(ref byte[] data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)181);
            cmdData.WriteByte(5);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            data = new byte[cmdData.ReceivedDataLength];

            Array.Copy(cmdData.ReceivedData, data, data.Length);

            return status;
        }

        // Command 182 with selector 0 returns four signed 32-bit values packed back to back, 16
        // bytes in all. None of the four refs is written unless the status is 0. On success all
        // four are written together, so they always come from the same reply.
        public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)182);
            cmdData.WriteByte(0);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            reflectedQ = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(cmdData.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(cmdData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(cmdData.ReceivedData, 12);

            return status;
        }

        // Selector 1 on command 182 uses the same 16-byte layout and the same
        // reflected-then-forward, Q-then-I ordering as selector 0.
        public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)182);
            cmdData.WriteByte(1);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            // The offsets are 0, 4, 8 and 12, exactly as in the selector-0 reader. Keeping them
            // identical lets callers treat the three measurement readers interchangeably.
            reflectedQ = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(cmdData.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(cmdData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(cmdData.ReceivedData, 12);

            return status;
        }

        // Selector 2 on command 182 is decoded with the same four-Int32 layout and parameter names
        // as the voltage readers, even though the method name says power.
        public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)182);
            cmdData.WriteByte(2);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            reflectedQ = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(cmdData.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(cmdData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(cmdData.ReceivedData, 12);

            return status;
        }

        // Command 183 with selector 0 reads one latch byte. The byte is taken as received and only
        // assigned after a zero status.
        public virtual int GetUserCardOutputLatchData(ref byte data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)183);
            cmdData.WriteByte(0);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            data = cmdData.ReceivedData[0];

            return status;
        }

        // Selector 1 on command 183 reads a single byte in the same way as selector 0. Only
        // ReceivedData[0] is used.
        public virtual int GetLEDPanelOutputLatchState(ref byte data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)183);
            cmdData.WriteByte(1);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            data = cmdData.ReceivedData[0];

            return status;
        }

        // Recipe-level reads on command 188 send four bytes: the recipe number, 0, 0 and a field
        // selector. Field 0 gives the step count, 1 the iterations and 2 the final output state.
        // For example, recipe 3 here goes out as 3, 0, 0, 0.
        public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0);
            cmdData.WriteByte(0);
            cmdData.WriteByte(0);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            // The reply is read as a signed 32-bit value even though it is a count. It would only
            // come out negative if the top bit of the fourth byte were set.
            steps = BitConverter.ToInt32(cmdData.ReceivedData, 0);

            return status;
        }

        // This is the same recipe-level request with field 1. GetRecipeNumIterations(3, ...) sends
        // 3, 0, 0, 1, and the first four reply bytes become iterations.
        public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0);
            cmdData.WriteByte(0);
            cmdData.WriteByte(1);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            iterations = BitConverter.ToInt32(cmdData.ReceivedData, 0);

            return status;
        }

        // Field 2 of the recipe-level request returns the final output state as a signed 32-bit
        // value. The ref parameter keeps its old value on failure.
        public virtual int GetRecipeFinalOutputState(byte recipe, ref int outputState)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0);
            cmdData.WriteByte(0);
            cmdData.WriteByte(2);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            outputState = BitConverter.ToInt32(cmdData.ReceivedData, 0);

            return status;
        }

        // Step-level reads switch the second byte to 1 and put the step index third, then add a
        // field selector from 0 to 6. Nothing here checks step against the count from
        // GetRecipeNumSteps, so any byte value is sent as given.
        public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(0);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            stepType = BitConverter.ToInt32(cmdData.ReceivedData, 0);

            return status;
        }

        // Field 1 of the step-level request returns the duration. For recipe 1, step 4 the request
        // bytes are 1, 1, 4, 1.
        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(1);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            duration = BitConverter.ToInt32(cmdData.ReceivedData, 0);

            return status;
        }

        // Field 2 of the step-level request returns the setpoint as a signed 32-bit value from the
        // first four reply bytes.
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(2);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            setpoint = BitConverter.ToInt32(cmdData.ReceivedData, 0);

            return status;
        }

        // Field 3 of the step-level request returns the ramp mode. Like the other step readers, it
        // assigns its ref only after a zero status.
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(3);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            rampMode = BitConverter.ToInt32(cmdData.ReceivedData, 0);

            return status;
        }

        // Field 4 of the step-level request returns the ramp rate. GetRecipeStepRampRate(2, 5,
        // ...) traces to the bytes 2, 1, 5, 4 on command 188.
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(4);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            rampRate = BitConverter.ToInt32(cmdData.ReceivedData, 0);

            return status;
        }

        // Field 5 of the step-level request returns the frequency mode, decoded as a signed 32-bit
        // value.
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(5);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            freqMode = BitConverter.ToInt32(cmdData.ReceivedData, 0);

            return status;
        }

        // Field 6 of the step-level request returns the step frequency. It is read as a signed
        // Int32 here, while GetPulseFrequency and the pulsing limits use UInt32.
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(6);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            frequency = BitConverter.ToInt32(cmdData.ReceivedData, 0);

            return status;
        }

        // Command 189 with selector 1 returns a five-byte status record. All four outs are zeroed
        // first, so a failed exchange reports recipe 0, iteration 0, step 0 and flags 0.
        public virtual int GetRecipeStatus(out byte activeRecipe, out ushort recipeIteration, out byte recipeStep, out byte statusFlags)
        {
            activeRecipe = 0;
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)189);
            cmdData.WriteByte(1);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            activeRecipe = cmdData.ReceivedData[0];
            // The iteration count is two bytes at offset 1, between the one-byte recipe and step
            // fields. On a little-endian host, the reply bytes 02 05 00 03 01 decode as recipe 2,
            // iteration 5, step 3 and flags 1.
            recipeIteration = BitConverter.ToUInt16(cmdData.ReceivedData, 1);
            recipeStep = cmdData.ReceivedData[3];
            statusFlags = cmdData.ReceivedData[4];

            return status;
        }

        // This sends the same request as GetRecipeStatus and keeps only byte 0, so it matches that
        // method's activeRecipe. It still costs a full exchange, and two separate calls can
        // observe different moments.
        public virtual int GetActiveRecipe(ref byte recipe)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)189);
            cmdData.WriteByte(1);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            recipe = cmdData.ReceivedData[0];

            return status;
        }
        
        // Command 190 sends the module ID, the block offset and a constant third byte 0x03.
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)190);
            cmdData.WriteByte(moduleID);
            cmdData.WriteByte(blockOffset);
            cmdData.WriteByte(0x03);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            // The result is always a fixed 248-byte array, whatever the reply length. Extra reply
            // bytes are dropped, and a reply shorter than 248 makes Array.Copy throw rather than
            // return a status.
            data = new byte[248];

            Array.Copy(cmdData.ReceivedData, data, 248);

            return status;
        }

        // Command 192 is sent with the same number, 192, as its single parameter byte. The first
        // two reply bytes are read as an unsigned 16-bit mode.
        public virtual int GetLoopControlMode(ref ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)192);
            cmdData.WriteByte(192);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return status;
        }

        // Command 193 carries no parameters and returns a four-byte unsigned value. This is a
        // different command from the selector-14 and selector-15 pulsing limits on command 172.
        public virtual int GetPulseFrequency(out uint freq)
        {
            freq = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)193);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            freq = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return status;
        }

        // Command 196 carries no parameters and returns a two-byte unsigned value. dutyCycle is
        // zeroed beforehand, so a failed read yields 0.
        public virtual int GetPulseDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)196);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return status;
        }

        #region Firmware

        // Command 198's selector picks which revision string to return; this region uses 1, 4, 5,
        // 6, 7 and 8. The whole reply, as counted by ReceivedDataLength, is turned into text.
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)198);
            cmdData.WriteByte(1);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            // Encoding.Default is the process's default encoding: the system ANSI code page on
            // .NET Framework and UTF-8 on .NET Core. Trim then strips leading and trailing
            // whitespace, so " AB " becomes "AB".
            revisionNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

            return status;
        }

        // Selector 4 on command 198 returns its revision text the same way. The string ref is only
        // replaced after a zero status.
        public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)198);
            cmdData.WriteByte(4);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            revisionNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).
                Trim().Trim();

            return status;
        }

        // Selector 5 on command 198 decodes the full reply with the default encoding and trims
        // surrounding whitespace.
        public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)198);
            cmdData.WriteByte(5);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            revisionNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

            return status;
        }

        // Selector 6 on command 198 uses the same decoding, so an all-whitespace reply becomes an
        // empty string.
        public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)198);
            cmdData.WriteByte(6);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            revisionNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

            return status;
        }

        // Selector 7 on command 198 returns its revision string decoded and trimmed in the same
        // way.
        public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)198);
            cmdData.WriteByte(7);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            revisionNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

            return status;
        }

        // Selector 8 on command 198 uses the same decode-and-trim steps over the full reply
        // length.
        public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)198);
            cmdData.WriteByte(8);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            revisionNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

            return status;
        }
        #endregion

        #region Arc Management

        // Command 199 reads arc-management values, one per single-byte selector from 1 to 14.
        // Selectors 1, 2 and 12 are decoded as four-byte unsigned values and the rest as two-byte
        // ones.
        public virtual int GetArcEventsPerRun(out uint events)
        {
            events = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)199);
            cmdData.WriteByte(1);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            events = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return status;
        }

        // Selector 2 on command 199 returns four bytes read as UInt32. events is zeroed first, so
        // a failure reports 0.
        public virtual int GetArcEventsPerSecond(out uint events)
        {
            events = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)199);
            cmdData.WriteByte(2);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            events = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return status;
        }

        // Selector 3 on command 199 returns a two-byte unsigned time from the first two reply
        // bytes.
        public virtual int GetArcSuppressionTime(out ushort time)
        {
            time = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)199);
            cmdData.WriteByte(3);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return status;
        }

        // Selector 4 on command 199 returns a two-byte mode. Like every arc reader here, it zeroes
        // its out parameter before the exchange.
        public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)199);
            cmdData.WriteByte(4);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return status;
        }

        // Selector 5 on command 199 is decoded as an unsigned 16-bit mode.
        public virtual int GetArcExternalInputMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)199);
            cmdData.WriteByte(5);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return status;
        }

        // Selector 6 on command 199 returns the latch state as two bytes rather than one.
        public virtual int GetArcRFPowerLatchState(out ushort state)
        {
            state = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)199);
            cmdData.WriteByte(6);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            state = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return status;
        }

        // Selector 7 on command 199 returns a two-byte unsigned value.
        public virtual int GetArcOutputSignalControl(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)199);
            cmdData.WriteByte(7);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return status;
        }

        // Selector 8 on command 199 returns a two-byte time. Selector 9 below uses the same width.
        public virtual int GetArcInitialDelayTime(out ushort time)
        {
            time = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)199);
            cmdData.WriteByte(8);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return status;
        }

        // Selector 9 on command 199 returns a two-byte unsigned time. A failed exchange leaves
        // time at 0.
        public virtual int GetArcSetpointDelayTime(out ushort time)
        {
            time = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)199);
            cmdData.WriteByte(9);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return status;
        }

        // Selector 10 on command 199 returns the attempt count as two bytes, so it cannot exceed
        // 65535.
        public virtual int GetArcNumberOfAttempts(out ushort attempts)
        {
            attempts = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)199);
            cmdData.WriteByte(10);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            attempts = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return status;
        }

        // Selector 11 on command 199 returns a two-byte unsigned window value.
        public virtual int GetArcReflectionCoefficientWindow(out ushort window)
        {
            window = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)199);
            cmdData.WriteByte(11);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            window = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return status;
        }

        // Selector 12 on command 199 is the third four-byte arc value, alongside selectors 1 and
        // 2, and is read as UInt32.
        public virtual int GetCumulativeArcEvents(out uint events)
        {
            events = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)199);
            cmdData.WriteByte(12);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            events = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return status;
        }

        // Selector 13 on command 199 returns a two-byte unsigned mode.
        public virtual int GetArcGammaDetectionMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)199);
            cmdData.WriteByte(13);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return status;
        }

        // Selector 14 on command 199 returns the reflected-power threshold as two bytes. It is the
        // highest selector used in this region.
        public virtual int GetArcReflectedPowerThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)199);
            cmdData.WriteByte(14);

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return status;
        }
        #endregion

        #region Network

        public virtual int GetIPAddress(ref byte[] address)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)204);

            cmdData.WriteByte(0);

            // The address array is allocated before Execute runs. On a nonzero status the caller
            // therefore gets a fresh four-byte array of zeros rather than its previous array,
            // unlike the command 181 readers, which leave the reference alone.
            address = new byte[4];

            int status = Comm.Execute(cmdData, true);

            if (status != 0)
                return status;

            // The first four reply bytes are copied in the order received. Any further bytes are
            // ignored, and a shorter reply makes Array.Copy throw.
            Array.Copy(cmdData.ReceivedData, address, 4);

            return status;
        }
        #endregion
    }

    #endregion
}
