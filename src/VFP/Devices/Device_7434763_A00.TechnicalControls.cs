/*
 * Builds the Windows Forms content for each technical page of this device. Each override creates a
 * layout container, constructs the page's controls with this device passed to each one, and adds
 * them in display order before handing back the finished Control. Some pages vary with a single
 * PIN character: index 0 picks the thermistor control variants, and index 8 can add a delivered
 * power DAC output on the user card page. Pages that hold one control return it directly, with no
 * container.
 */
using System.Windows.Forms;

using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Technical;

using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;

namespace VFP.Devices
{
    internal partial class Device_7434763_A00 : AEDevice
    {
        /// <summary>
        /// Adds four ADC readout controls in a fixed order: motherboard onboard, buck, RF control,
        /// then main boost. The order of the AddControl calls is the order they appear in.
        /// </summary>
        protected override Control GetSPIBusDataTechnicalControl()
        {
            var spiBusData = new AutoRefreshFlowLayoutBase();
            var m = new MotherboardOnboardADCControl(this);
            spiBusData.AddControl(m, WidthAdjust.None);
            var b = new BuckADCControl(this);
            spiBusData.AddControl(b, WidthAdjust.None);
            var r = new RFControlADCControl(this);
            spiBusData.AddControl(r, WidthAdjust.None);
            var am = new MainBoostADCControl(this);
            spiBusData.AddControl(am, WidthAdjust.None);

            return spiBusData;
        }

        /// <summary>
        /// Centred page with the measurement data control added before the correction factors
        /// control.
        /// </summary>
        protected override Control GetMeasurementTechnicalControl()
        {
            var vertical = new TechnicalPageFlowLayout { Alignment = PanelAlignment.Center };

            var measurementData = new MeasurementDataControl(this);
            vertical.AddControl(measurementData, WidthAdjust.None);

            var measurementCorrectionFactors = new MeasurementCorrectionFactorsControl(this);
            vertical.AddControl(measurementCorrectionFactors, WidthAdjust.None);

            return vertical;
        }

        /// <summary>
        /// The latched input and output controls are added at half width. The setpoint and bias
        /// gain controls go to the input section and the DAC controls to the output section, all at
        /// full width.
        /// </summary>
        protected override Control GetUserCardTechnicalControl()
        {
            var userCard = new UserCardBaseControl(this);

            var latchedInputs = new InputLatchDataControl(this);
            userCard.AddLatchedControl(latchedInputs, WidthAdjust.HalfWidth);

            var latchedOutputs = new OutputLatchDataControl(this);
            userCard.AddLatchedControl(latchedOutputs, WidthAdjust.HalfWidth);

            var userCardSetpointInput = new UserCardSetpointInputUnsignedGainControl(this);
            userCard.AddInputControl(userCardSetpointInput, WidthAdjust.FullWidth);

            var userCardBiasInput = new UserCardDCBiasInputUnsignedGainControl(this);
            userCard.AddInputControl(userCardBiasInput, WidthAdjust.FullWidth);

            var forwardPowerDAC = new ForwardPowerDACControl(this);
            userCard.AddOutputControl(forwardPowerDAC, WidthAdjust.FullWidth);

            var reflectedPowerDAC = new ReflectedPowerDACControl(this);
            userCard.AddOutputControl(reflectedPowerDAC, WidthAdjust.FullWidth);

            // The delivered power DAC is added only when index 8 of PIN is '8'; for any other
            // character the output section holds just the forward and reflected power DACs.
            if (PIN[8] == '8')
            {
                var deliveredPowerDAC = new DeliveredPowerDACControl(this);
                userCard.AddOutputControl(deliveredPowerDAC, WidthAdjust.FullWidth);
            }

            return userCard;
        }

        /// <summary>
        /// Centred top-down column with the coldplate water control first, followed by boost, a
        /// flow break dummy, buck and RF control.
        /// </summary>
        protected override Control GetThermistorTechnicalControl()
        {
            var flow = new TechnicalPageFlowLayout();
            flow.Alignment = PanelAlignment.Center;
            flow.FlowDirection = FlowDirection.TopDown;

            var cooling = new ColdplateWaterThermistorControl(this);
            flow.AddControl(cooling, WidthAdjust.None);

            // Index 0 of PIN equal to 'B' selects the '6' variants of the boost, buck and RF
            // control thermistor controls. Any other character, including lowercase 'b', uses the
            // standard ones.
            if (PIN[0] == 'B')
            {
                var boost = new BoostThermistor6HalfBridge3Control(this);
                flow.AddControl(boost, WidthAdjust.None);
                // Both branches place the flow break dummy right after the boost control, so the
                // two layouts differ only in which control classes fill them.
                flow.AddFlowBreakDummy();

                var buck = new BuckThermistor6Control(this);
                flow.AddControl(buck, WidthAdjust.None);

                var rfControl = new RFControlThermistor6Control(this);
                flow.AddControl(rfControl, WidthAdjust.None);
            }
            else
            {
                var boost = new BoostThermistorControl(this);
                flow.AddControl(boost, WidthAdjust.None);
                flow.AddFlowBreakDummy();

                var buck = new BuckThermistorControl(this);
                flow.AddControl(buck, WidthAdjust.None);

                var rfControl = new RFControlThermistorControl(this);
                flow.AddControl(rfControl, WidthAdjust.None);
            }

            return flow;
        }

        /// <summary>
        /// Top-down centred column with the dual-pulsing register editor above the DC section FPGA
        /// control.
        /// </summary>
        protected override Control GetDMATechnicalControl()
        {
            var flowLayout = new TechnicalPageFlowLayout { Alignment = PanelAlignment.Center, FlowDirection = FlowDirection.TopDown };
            var registerEditor = new RegisterEditorControlDualPulsing(this);
            flowLayout.AddControl(registerEditor, WidthAdjust.None);

            var dcSectionFPGA = new DCSectionFPGARFControl(this);
            flowLayout.AddControl(dcSectionFPGA, WidthAdjust.None);

            return flowLayout;
        }

        /// <summary>
        /// Returns the control itself as the whole page.
        /// </summary>
        protected override Control GetMaskedFaultsTechnicalControl()
        {
            return new MaskedFaultsNVSetStateControl(this);
        }

        protected override Control GetPerformanceMonitorTechnicalControl()
        {
            return new PerformanceMonitorStatisticsControl(this);
        }

        /// <summary>
        /// The fan operation control is added on its own, and the speed and smoke detector controls
        /// are grouped in one AutoRefreshGroupBase placed after it in the top-down flow.
        /// </summary>
        protected override Control GetFanTechnicalControl()
        {
            var panel = new TechnicalPageFlowLayout();
            panel.FlowDirection = FlowDirection.TopDown;
            panel.Alignment = PanelAlignment.Center;

            var fanOperation = new FanOperation4Control(this);
            // Anchor is set to None on both the fan operation control and the group, so neither is
            // tied to an edge of its parent.
            fanOperation.Anchor = AnchorStyles.None;

            var group = new AutoRefreshGroupBase();
            group.Anchor = AnchorStyles.None;

            var fanSingleSpeed = new FanSpeed4SingleCommandControl(this);
            group.AddControl(fanSingleSpeed);

            var fanSmokeDetect = new FanSmokeDetector2Control(this);
            group.AddControl(fanSmokeDetect);

            // The group is filled before it is added. The order of these two calls sets the
            // top-down order of the operation control and the group.
            panel.AddControl(fanOperation, WidthAdjust.None);
            panel.AddControl(group, WidthAdjust.None);

            return panel;
        }

        protected override Control GetLEDPanelTechnicalControl()
        {
            return new LEDPanelControl(this);
        }

        /// <summary>
        /// The AC line and DC voltage/current controls come first, and the flow break dummy then
        /// comes before the buck LEM control.
        /// </summary>
        protected override Control GetDCSectionTechnicalControl()
        {
            var dcSection = new AutoRefreshFlowLayoutBase();
            var acLine = new ACLine3PhaseControl(this);
            dcSection.AddControl(acLine, WidthAdjust.None);

            var dcVoltageCurrent = new DCVoltageCurrentControl(this);
            dcSection.AddControl(dcVoltageCurrent, WidthAdjust.None);

            dcSection.AddFlowBreakDummy();
            var buckLEM = new BuckLEMControl(this);
            dcSection.AddControl(buckLEM, WidthAdjust.None);

            return dcSection;
        }

        /// <summary>
        /// Centred panel with the three CEX calibration controls in order: phase offset, output
        /// amplitude scale factor, then output phase value. FlowDirection is left at the
        /// container's default here, unlike the thermistor, DMA and fan pages.
        /// </summary>
        protected override Control GetCEXTechnicalControl()
        {
            var panel = new TechnicalPageFlowLayout();
            panel.Alignment = PanelAlignment.Center;

            var phaseOffsetCalibration = new PhaseOffsetCalibrationControl(this);
            panel.AddControl(phaseOffsetCalibration, WidthAdjust.None);

            var outputAmplitude = new OutputAmplitudeScaleFactorControl(this);
            panel.AddControl(outputAmplitude, WidthAdjust.None);

            var outputPhase = new OutputPhaseCalibrationValueControl(this);
            panel.AddControl(outputPhase, WidthAdjust.None);

            return panel;
        }

        protected override Control GetDCFaultLogTechnicalControl()
        {
            return new DCFaultLogControl(this);
        }
    }
}
