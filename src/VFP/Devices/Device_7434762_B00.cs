using System;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.FastDAQ;
using VFP.Forms.Statistics;
using VFP.Lib;
using VFP.Tools;

namespace VFP.Devices
{
    /// <summary>
    /// Extends the A00 device with raw threshold-trigger FastDAQ plots, a debug variant of them,
    /// and burst output delay times in measured pulsing format 2.
    /// </summary>
    internal partial class Device_7434762_B00 : Device_7434762_A00, IFastDAQThresholdTriggersRawData, IFastDAQThresholdTriggersDebugRawData, IMeasuredPulsingParametersPsyncBurstOutputDelayTimesFormat2
    {
        public Device_7434762_B00(AECommLibrary.AEBusComm _comm, Communication.CommunicationParams _commParams) :
            base(_comm, _commParams)
        {
        }

        /// <summary>
        /// ALTEVEL mode gets the debug raw-values form. Every other mode gets the plain raw-values
        /// form.
        /// </summary>
        protected override ElvoZo GetFastDAQForm()
        {
            if (AppStatus.VFP_MODE == VFPMode.AE)
                return new FastDAQThresholdTriggersDebugRawValuesForm(this);
            return new FastDAQThresholdTriggersRawValuesForm(this);
        }

        /// <summary>
        /// Pulse-synchronized statistics combine an impedance display with an averaging max-time
        /// control. Text and FormName are set to the same caption.
        /// </summary>
        protected override ElvoZo GetPulseSynchronizedDataForm()
        {
            return new StatisticsForm(new StatisticsDisplayPulseSyncImpedanceControl(this),
                                      new StatisticsPulseSyncAverageingMaxTimeControl(this))
            {
                Text = "Pulse Synchronized Data",
                FormName = "Pulse Synchronized Data"
            };
        }

        /// <summary>
        /// Builds the pulsing status tab as a top-down flow of half-width panels.
        /// </summary>
        protected override Control GetPulsingStatusSubTabControl()
        {
            ConfigurationAutoRefreshFlowLayoutBase flow = new ConfigurationAutoRefreshFlowLayoutBase
            {
                Flow = FlowDirection.TopDown
            };

            PulseWarningErrorThresholdPSyncBurstControl pws = new PulseWarningErrorThresholdPSyncBurstControl(this);
            flow.AddControl(pws, Forms.Common.WidthAdjust.HalfWidth);

            PSyncExpectedParametersControl pse = new PSyncExpectedParametersControl(this);
            flow.AddControl(pse, Forms.Common.WidthAdjust.HalfWidth);

            MeasuredPulsingParametersPsyncBurstOutputDelayTimesFormat2Control ot = new MeasuredPulsingParametersPsyncBurstOutputDelayTimesFormat2Control(this);
            flow.AddControl(ot, Forms.Common.WidthAdjust.HalfWidth);

            // Forces the remaining status panels into a new column of the top-down flow, keeping
            // the configuration panels grouped apart from the fault status panels.
            flow.AddFlowBreakDummy();

            PulseWarningFaultStatusControl pwf = new PulseWarningFaultStatusControl(this);
            flow.AddControl(pwf, Forms.Common.WidthAdjust.HalfWidth);

            PulseWarningFaultStatusPsyncBurstControl pwfp = new PulseWarningFaultStatusPsyncBurstControl(this);
            flow.AddControl(pwfp, Forms.Common.WidthAdjust.HalfWidth);

            PulsingCapabilitiesControl cap = new PulsingCapabilitiesControl(this);
            flow.AddControl(cap, Forms.Common.WidthAdjust.HalfWidth);

            return flow;
        }

        protected override void SetupFastDAQVariables()
        {
            // The list is rebuilt from scratch, so calling setup again does not duplicate plots.
            FastDAQVariables.Clear();

            int forwardScopeLevel;

            // Picks the lowest scope level (0..19) whose value times ten reaches 120% of MaxPower,
            // so the forward trace peaks below the top of the plot. If no level qualifies, the
            // loop exits with 20.
            for (forwardScopeLevel = 0; forwardScopeLevel < 20; forwardScopeLevel++)
            {
                // Set the level so the plot will usually be near the top 
                // of the plot area
                if (ScopeTools.ScopeLevelToValue(forwardScopeLevel) * 10 >= MaxPower * 1.20)
                    break;
            }

            // Reflected power reuses forwardScopeLevel below, so both power traces share one
            // vertical scale.
            int frequencyScopleLevel;
            // Range and offset are in thousandths of the device frequency unit, with integer
            // division truncating. For example, Min 40,000,000 and Max 60,000,000 give freqRange
            // 20,000 and freqOffset 40,000 - 10,000 = 30,000, which centres the band with half a
            // range of margin below it.
            uint freqRange = (MaxFrequency - MinFrequency) / 1000;
            uint freqOffset = (MinFrequency / 1000) - (freqRange / 2);

            // Picks the lowest level whose value times ten reaches twice the frequency range. If
            // none does, the level ends at 20.
            for (frequencyScopleLevel = 0; frequencyScopleLevel < 20; frequencyScopleLevel++)
            {
                // Set the level so the plot will usually be near the top 
                // of the plot area
                if (ScopeTools.ScopeLevelToValue(frequencyScopleLevel) * 10 >= freqRange * 2)
                    break;
            }

            // HALO devices deliver power as Single shown with precision 0. The others deliver
            // UInt32 with maximum precision. Name, index, colour, group and limits are identical
            // in both branches, so edit both together.
            if (Features.HALO == false)
            {
                FastDAQVariables.Add(new FastDAQRawVariable("Forward Power", // Name of plot
                                                            "Watts", // Units (Watts or 10's of Watts)
                                                            0, // Variable index (position in the data)
                                                            0, // Axis Offset
                                                            forwardScopeLevel, // the default scope level
                                                            new FastDAQVariable.FastDAQGetDataFunction(
                                                                GetForwardPowerFastDAQ), // Data from the device
                                                            new FastDAQVariable.FastDAQGetDataFunction(
                                                                GetForwardPowerFastDAQRaw), // Data for recording
                                                            typeof (System.UInt32),
                                                            Color.DarkBlue,
                                                            AxisSelection.Left,
                                                            -1, // Precision (mantissa length) -1 for the max
                                                            9, // Group 
                                                            0, // min value
                                                            10000)); // max value);

                FastDAQVariables.Add(new FastDAQRawVariable("Reflected Power", // Name of plot
                                                            "Watts", // Units (Watts or 10's of Watts)
                                                            1, // Variable Position
                                                            0, // Axis Offset
                                                            forwardScopeLevel, // the default scope level
                                                            new FastDAQVariable.FastDAQGetDataFunction(
                                                                GetReflectedPowerFastDAQ), // Data from the device
                                                            new FastDAQVariable.FastDAQGetDataFunction(
                                                                GetReflectedPowerFastDAQRaw), // Data for recording
                                                            typeof (System.UInt32),
                                                            Color.DarkGoldenrod,
                                                            AxisSelection.Left, // Which axis
                                                            -1, // Precision (mantissa length) -1 for the max
                                                            9, // Group 
                                                            0, // min value
                                                            10000)); // max value);
            }
            else
            {
                FastDAQVariables.Add(new FastDAQRawVariable("Forward Power", // Name of plot
                                                            "Watts", // Units (Watts or 10's of Watts)
                                                            0, // Variable index (position in the data)
                                                            0, // Axis Offset
                                                            forwardScopeLevel, // the default scope level
                                                            new FastDAQVariable.FastDAQGetDataFunction(
                                                                GetForwardPowerFastDAQ), // Data from the device
                                                            new FastDAQVariable.FastDAQGetDataFunction(
                                                                GetForwardPowerFastDAQRaw), // Data for recording
                                                            typeof (System.Single),
                                                            Color.DarkBlue,
                                                            AxisSelection.Left,
                                                            0, // Precision (mantissa length) -1 for the max
                                                            9, // Group 
                                                            0, // min value
                                                            10000)); // max value);

                FastDAQVariables.Add(new FastDAQRawVariable("Reflected Power", // Name of plot
                                                            "Watts", // Units (Watts or 10's of Watts)
                                                            1, // Variable Position
                                                            0, // Axis Offset
                                                            forwardScopeLevel, // the default scope level
                                                            new FastDAQVariable.FastDAQGetDataFunction(
                                                                GetReflectedPowerFastDAQ), // Data from the device
                                                            new FastDAQVariable.FastDAQGetDataFunction(
                                                                GetReflectedPowerFastDAQRaw), // Data for recording
                                                            typeof (System.Single),
                                                            Color.DarkGoldenrod,
                                                            AxisSelection.Left, // Which axis
                                                            0, // Precision (mantissa length) -1 for the max
                                                            9, // Group 
                                                            0, // min value
                                                            10000)); // max value);
            }

            // The frequency trace uses the computed axis offset and its own group (12), so it
            // scales independently of the power group (9).
            FastDAQVariables.Add(new FastDAQRawVariable("Frequency", // Name of plot
                                                        "kHz", // Units
                                                        2, // Variable index (position in the data)
                                                        freqOffset, // Axis Offset
                                                        frequencyScopleLevel, // the default scope level
                                                        new FastDAQVariable.FastDAQGetDataFunction(
                                                            GetFrequencyFastDAQ), // Data from the device
                                                        new FastDAQVariable.FastDAQGetDataFunction(
                                                            GetFrequencyFastDAQRaw), // Data for recording
                                                        typeof (System.UInt32),
                                                        Color.DarkGreen,
                                                        AxisSelection.Left,
                                                        0, // Precision (mantissa length) -1 for the max
                                                        12, // Group 
                                                        0, // min value
                                                        100000)); // max value);

            // This must test the same mode as GetFastDAQForm. The debug variables are only
            // meaningful on the debug raw-values form.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // Several debug plots share data index 3 or 4 and the same live getter. The
                // boolean (system versus VFP AGC table) together with the range and table index
                // tell them apart. Keep those triples unique within each data index.
                FastDAQVariables.Add(new FastDAQRawDebugVariable("Gamma Real", // Name of plot
                                                                 "", // Units
                                                                 3, // Variable index (position in the data)
                                                                 false, // is it system AGC-table or VFP AGC-Table value
                                                                 1, // corresponds to the VFP PowerCenterRange (gamma_real or magnitude)
                                                                 0, // see VFPTable for predefined indexes (gamma_real = VFP_MAGNITUDE)
                                                                 -1, // Axis Offset
                                                                 -2, // the default scope level
                                                                 new FastDAQVariable.FastDAQGetDataFunction(
                                                                     GetGammaRealFastDAQ), // Data from the device
                                                                 new FastDAQVariable.FastDAQGetDataFunction(
                                                                     GetVFPMagnitudeFastDAQRaw), // Data for recording
                                                                 typeof (System.Single),
                                                                 Color.DarkViolet,
                                                                 AxisSelection.Right,
                                                                 -4, // Precision (mantissa length) -1 for the max
                                                                 0, // Group 
                                                                 -2, // min value
                                                                 2)); // max value);
                FastDAQVariables.Add(new FastDAQRawDebugVariable("Gamma Imaginary", // Name of plot
                                                                 "", // Units
                                                                 4, // Variable index (position in the data)
                                                                 false, // is it system AGC-table or VFP AGC-Table value
                                                                 2, // corresponds to the VFP PowerCenterRange (gamma_imaginary or phase)
                                                                 0, // see VFPTable for predefined indexes (gamma_imaginary = VFP_PHASE)
                                                                 -1, // Axis Offset
                                                                 -2, // the default scope level
                                                                 new FastDAQVariable.FastDAQGetDataFunction(
                                                                     GetGammaImaginaryFastDAQ), // Data from the device
                                                                 new FastDAQVariable.FastDAQGetDataFunction(
                                                                     GetVFPPhaseFastDAQRaw), // Data for recording
                                                                 typeof (System.Single),
                                                                 Color.DarkRed,
                                                                 AxisSelection.Right,
                                                                 -4, // Precision (mantissa length) -1 for the max
                                                                 0, // Group 
                                                                 -2, // min value
                                                                 2)); // max value);

                // This plot and the next two reuse data index 3 and the gamma-real live getter.
                // Only the table flag and table index (0, 1, 3) differ from one another.
                FastDAQVariables.Add(new FastDAQRawDebugVariable("DC Current Meas.", // Name of plot
                                                                 "", // Units
                                                                 3, // Variable index (position in the data)
                                                                 true, // is it system AGC-table or VFP AGC-Table value
                                                                 1, // corresponds to the VFP PowerCenterRange (gamma_real or magnitude)
                                                                 0, // see VFPTable for predefined indexes (gamma_real = VFP_MAGNITUDE)
                                                                 -1, // Axis Offset
                                                                 -2, // the default scope level
                                                                 new FastDAQVariable.FastDAQGetDataFunction(
                                                                     GetGammaRealFastDAQ), // Data from the device
                                                                 new FastDAQVariable.FastDAQGetDataFunction(
                                                                     GetAGCDCFiltCurrentFastDAQRaw), // Data for recording
                                                                 typeof (System.Single),
                                                                 Color.DarkRed,
                                                                 AxisSelection.Right,
                                                                 -4, // Precision (mantissa length) -1 for the max
                                                                 0, // Group 
                                                                 -2, // min value
                                                                 2)); // max value);

                FastDAQVariables.Add(new FastDAQRawDebugVariable("Setpoint Upper 16bits", // Name of plot
                                                                 "", // Units
                                                                 3, // Variable index (position in the data)
                                                                 true, // is it system AGC-table or VFP AGC-Table value
                                                                 1, // corresponds to the VFP PowerCenterRange (gamma_real or magnitude)
                                                                 1, // see VFPTable for predefined indexes (gamma_real = VFP_MAGNITUDE)
                                                                 -1, // Axis Offset
                                                                 -2, // the default scope level
                                                                 new FastDAQVariable.FastDAQGetDataFunction(
                                                                     GetGammaRealFastDAQ), // Data from the device
                                                                 new FastDAQVariable.FastDAQGetDataFunction(
                                                                     GetSetpointUpper16BitsFastDAQRaw), // Data for recording
                                                                 typeof (System.Single),
                                                                 Color.DarkRed,
                                                                 AxisSelection.Right,
                                                                 -4, // Precision (mantissa length) -1 for the max
                                                                 0, // Group 
                                                                 -2, // min value
                                                                 2)); // max value);

                FastDAQVariables.Add(new FastDAQRawDebugVariable("DC Voltage Control", // Name of plot
                                                                 "", // Units
                                                                 3, // Variable index (position in the data)
                                                                 true, // is it system AGC-table or VFP AGC-Table value
                                                                 1, // corresponds to the VFP PowerCenterRange (gamma_real or magnitude)
                                                                 3, // see VFPTable for predefined indexes (gamma_real = VFP_MAGNITUDE)
                                                                 -1, // Axis Offset
                                                                 -2, // the default scope level
                                                                 new FastDAQVariable.FastDAQGetDataFunction(
                                                                     GetGammaRealFastDAQ), // Data from the device
                                                                 new FastDAQVariable.FastDAQGetDataFunction(
                                                                     GetVFPAGCControlFastDAQRaw), // Data for recording
                                                                 typeof (System.Single),
                                                                 Color.DarkRed,
                                                                 AxisSelection.Right,
                                                                 -4, // Precision (mantissa length) -1 for the max
                                                                 0, // Group 
                                                                 -2, // min value
                                                                 2)); // max value);

                // This plot and the next two reuse data index 4 and the gamma-imaginary live
                // getter, with table indexes 0, 1 and 3.
                FastDAQVariables.Add(new FastDAQRawDebugVariable("DC Voltage Meas.", // Name of plot
                                                                 "", // Units
                                                                 4, // Variable index (position in the data)
                                                                 true, // is it system AGC-table or VFP AGC-Table value
                                                                 2, // corresponds to the VFP PowerCenterRange (gamma_imaginary or phase)
                                                                 0, // see VFPTable for predefined indexes (gamma_imaginary = VFP_PHASE)
                                                                 -1, // Axis Offset
                                                                 -2, // the default scope level
                                                                 new FastDAQVariable.FastDAQGetDataFunction(
                                                                     GetGammaImaginaryFastDAQ), // Data from the device
                                                                 new FastDAQVariable.FastDAQGetDataFunction(
                                                                     GetAGCDCFiltVoltageFastDAQRaw), // Data for recording
                                                                 typeof (System.Single),
                                                                 Color.DarkViolet,
                                                                 AxisSelection.Right,
                                                                 -4, // Precision (mantissa length) -1 for the max
                                                                 0, // Group 
                                                                 -2, // min value
                                                                 2)); // max value);

                FastDAQVariables.Add(new FastDAQRawDebugVariable("Setpoint Lower 16bits", // Name of plot
                                                                 "", // Units
                                                                 4, // Variable index (position in the data)
                                                                 true, // is it system AGC-table or VFP AGC-Table value
                                                                 2, // corresponds to the VFP PowerCenterRange (gamma_imaginary or phase)
                                                                 1, // see VFPTable for predefined indexes (gamma_imaginary = VFP_PHASE)
                                                                 -1, // Axis Offset
                                                                 -2, // the default scope level
                                                                 new FastDAQVariable.FastDAQGetDataFunction(
                                                                     GetGammaImaginaryFastDAQ), // Data from the device
                                                                 new FastDAQVariable.FastDAQGetDataFunction(
                                                                     GetSetpointLower16BitsFastDAQRaw), // Data for recording
                                                                 typeof (System.Single),
                                                                 Color.DarkViolet,
                                                                 AxisSelection.Right,
                                                                 -4, // Precision (mantissa length) -1 for the max
                                                                 0, // Group 
                                                                 -2, // min value
                                                                 2)); // max value);

                FastDAQVariables.Add(new FastDAQRawDebugVariable("RF Drive Control", // Name of plot
                                                                 "", // Units
                                                                 4, // Variable index (position in the data)
                                                                 true, // is it system AGC-table or VFP AGC-Table value
                                                                 2, // corresponds to the VFP PowerCenterRange (gamma_imaginary or phase)
                                                                 3, // see VFPTable for predefined indexes (gamma_imaginary = VFP_PHASE)
                                                                 -1, // Axis Offset
                                                                 -2, // the default scope level
                                                                 new FastDAQVariable.FastDAQGetDataFunction(
                                                                     GetGammaImaginaryFastDAQ), // Data from the device
                                                                 new FastDAQVariable.FastDAQGetDataFunction(
                                                                     GetVFPRFDriveControlFastDAQRaw), // Data for recording
                                                                 typeof (System.Single),
                                                                 Color.DarkViolet,
                                                                 AxisSelection.Right,
                                                                 -4, // Precision (mantissa length) -1 for the max
                                                                 0, // Group 
                                                                 -2, // min value
                                                                 2)); // max value);
            }
            else
            {
                // Outside ALTEVEL mode only plain gamma plots exist, on the right axis and fixed
                // to the range -2..2.
                FastDAQVariables.Add(new FastDAQRawVariable("Gamma Real", // Name of plot
                                                            "", // Units
                                                            3, // Variable index (position in the data)
                                                            -1, // Axis Offset
                                                            -2, // the default scope level
                                                            new FastDAQVariable.FastDAQGetDataFunction(
                                                                GetGammaRealFastDAQ), // Data from the device
                                                            new FastDAQVariable.FastDAQGetDataFunction(
                                                                GetGammaRealFastDAQRaw), // Data for recording
                                                            typeof (System.Single),
                                                            Color.DarkViolet,
                                                            AxisSelection.Right,
                                                            -4, // Precision (mantissa length) -1 for the max
                                                            0, // Group 
                                                            -2, // min value
                                                            2)); // max value);
                FastDAQVariables.Add(new FastDAQRawVariable("Gamma Imaginary", // Name of plot
                                                            "", // Units
                                                            4, // Variable index (position in the data)
                                                            -1, // Axis Offset
                                                            -2, // the default scope level
                                                            new FastDAQVariable.FastDAQGetDataFunction(
                                                                GetGammaImaginaryFastDAQ), // Data from the device
                                                            new FastDAQVariable.FastDAQGetDataFunction(
                                                                GetGammaImaginaryFastDAQRaw), // Data for recording
                                                            typeof (System.Single),
                                                            Color.DarkRed,
                                                            AxisSelection.Right,
                                                            -4, // Precision (mantissa length) -1 for the max
                                                            0, // Group 
                                                            -2, // min value
                                                            2)); // max value);
            }
        }

        /// <summary>
        /// Writes the raw-variable selection word. The leading ushort 5 is the same selector that
        /// GetFastDAQRawVariables sends, so a read returns what was written. Returns the Execute
        /// status, where 0 means success.
        /// </summary>
        public virtual int SetFastDAQRawVariables(UInt32 value)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte) AECommLibrary.AECmd.WRITE_SERVICE);
            cmdData.SubCommand = (byte) Device_7434618_A01_Server.subcmd_index_F2B.FASTDAQ_RAW_VARIABLES;
            cmdData.WriteUShort((ushort) 5);
            cmdData.WriteUInt(value);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// On a non-zero status, value stays 0 and the status is returned unchanged.
        /// </summary>
        public virtual int GetFastDAQRawVariables(out UInt32 value)
        {
            value = 0;
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte) AECommLibrary.AECmd.READ_SERVICE);
            cmdData.SubCommand = (byte) Device_7434618_A01_Server.subcmd_index_F2B.FASTDAQ_RAW_VARIABLES;
            cmdData.WriteUShort((ushort) 5);

            int ret = Comm.Execute(cmdData, true);

            if (ret != 0)
                return ret;
            // Reads the first four received bytes in the platform's byte order (little-endian on
            // Windows).
            value = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Both outputs are zeroed first, so a failed request returns 0 delays together with the
        /// error code.
        /// </summary>
        public virtual int GetMeasuredPulsingParametersStateRFOutputDelayTimes(
            out System.UInt32 state1Delay, out System.UInt32 state0Delay)
        {
            state1Delay = 0;
            state0Delay = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte) AECommLibrary.AECmd.READ_SERVICE);
            cmdData.SubCommand =
                (byte) Device_7434618_A01_Server.subcmd_index_F2B.SYNC_PULSE_PULSE_PARAMS_OUTPUT_DELAY_TIMES;
            // The request payload is two ushorts, 4 then 1. The reply is read as two consecutive
            // UInt32 values.
            cmdData.WriteUShort((ushort) 4);
            cmdData.WriteUShort(1);

            int ret = Comm.Execute(cmdData, true);

            if (ret != 0)
                return ret;
            // The reply must hold at least 8 bytes: state 1 delay at offset 0 and state 0 delay at
            // offset 4.
            state1Delay = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            state0Delay = BitConverter.ToUInt32(cmdData.ReceivedData, 4);

            return ret;
        }

        /// <summary>
        /// The caller's buffer is reused and replaced only when it is smaller than the reply. The
        /// parameter is ref so that the caller sees the new array.
        /// </summary>
        public override int GetPulseSynchronizedStatisticsData(ref Byte[] data)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte) AECommLibrary.AECmd.READ_SERVICE);
            cmdData.SubCommand = (byte) Device_7434618_A01_Server.subcmd_index_F2B.PULSE_SYNCHRONIZED_STATISTICS_DATA;
            cmdData.WriteUShort((ushort) 2);

            int ret = Comm.Execute(cmdData, true);

            if (ret != 0)
                return ret;

            // A larger existing buffer is kept as is. Only a shorter one is reallocated to the
            // exact reply length.
            if (data.Length < cmdData.ReceivedDataLength) // Need to increase buffer?
                data = new Byte[cmdData.ReceivedDataLength];
            Array.Copy(cmdData.ReceivedData, data, cmdData.ReceivedDataLength);

            return ret;
        }


        /// <summary>
        /// Raw recording channels are numbered from 1: channel = data index + 1. Forward 1,
        /// reflected 2, frequency 3, index 3 maps to 4, and index 4 maps to 5.
        /// </summary>
        private int GetForwardPowerFastDAQRaw(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            return GetFastDAQData(1, page, ref data, ref maxPage);
        }

        private int GetReflectedPowerFastDAQRaw(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            return GetFastDAQData(2, page, ref data, ref maxPage);
        }

        private int GetFrequencyFastDAQRaw(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            return GetFastDAQData(3, page, ref data, ref maxPage);
        }

        private int GetGammaRealFastDAQRaw(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            return GetFastDAQData(4, page, ref data, ref maxPage);
        }

        private int GetGammaImaginaryFastDAQRaw(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            return GetFastDAQData(5, page, ref data, ref maxPage);
        }

        /// <summary>
        /// Debug recorders on data index 3 all read channel 4, just like gamma real. The channel
        /// content is decided by the device-side table selection, not by this getter.
        /// </summary>
        private int GetVFPMagnitudeFastDAQRaw(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            return GetFastDAQData(4, page, ref data, ref maxPage);
        }

        private int GetVFPPhaseFastDAQRaw(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            return GetFastDAQData(5, page, ref data, ref maxPage);
        }

        private int GetAGCDCFiltCurrentFastDAQRaw(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            return GetFastDAQData(4, page, ref data, ref maxPage);
        }

        private int GetSetpointUpper16BitsFastDAQRaw(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            return GetFastDAQData(4, page, ref data, ref maxPage);
        }

        private int GetVFPAGCControlFastDAQRaw(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            return GetFastDAQData(4, page, ref data, ref maxPage);
        }

        /// <summary>
        /// Debug recorders on data index 4 all read channel 5, just like gamma imaginary.
        /// </summary>
        private int GetAGCDCFiltVoltageFastDAQRaw(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            return GetFastDAQData(5, page, ref data, ref maxPage);
        }

        private int GetSetpointLower16BitsFastDAQRaw(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            return GetFastDAQData(5, page, ref data, ref maxPage);
        }

        private int GetVFPRFDriveControlFastDAQRaw(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            return GetFastDAQData(5, page, ref data, ref maxPage);
        }
    }
}
