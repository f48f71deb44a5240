/*
 * Builds the technical window of the advanced menu. Each Get...TechnicalControl method checks
 * whether the device itself implements the interface or interfaces its page needs; if it does, it
 * returns a control bound to the device, and if not it returns null. GetTechnicalForm calls these
 * methods in tab order and passes each result through AddPage, which skips nulls and counts the
 * tabs it adds. The Pulsing, LED Panel and CEX methods are called only when their feature flag
 * from the PIN is set. If no tab was added, the window is disposed and null is returned, and
 * GetAdvancedToolForms drops that null from its list. Because every page method is virtual, a
 * derived class can replace or drop a single tab by overriding that method.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Technical;
using VFP.Forms.Technical.CEX;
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
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;

namespace VFP.Devices
{
    public abstract partial class AEDevice
    {
        #region Technical Window

        partial void AddTechnicalForms(List<ElvoZo> forms)
        {
            // This may add null when the device has no technical pages; GetAdvancedToolForms
            // removes null entries after the advanced tool forms are added.
            forms.Add(GetTechnicalForm());
        }

        /// <summary>
        /// The technical window (AE mode) with one page for each technical interface this device
        /// implements; pages that the device has none for are left out.
        /// </summary>
        protected virtual ElvoZo GetTechnicalForm()
        {
            TechnicalForm form = new TechnicalForm();
            // The count of added tabs, not the form itself, decides whether the window is kept.
            int pages = 0;
            // The order of these calls is the tab order. The last argument is passed to AddTab as
            // its center flag.
            pages += AddPage(form, "PIN", GetPINTechnicalControl(), false);
            pages += AddPage(form, "Control Loop", GetControlLoopTechnicalControl(), true);
            pages += AddPage(form, "SPI Bus ADC Data", GetSPIBusDataTechnicalControl(), false);
            pages += AddPage(form, "Measurement", GetMeasurementTechnicalControl(), false);
            pages += AddPage(form, "User Card", GetUserCardTechnicalControl(), false);
            pages += AddPage(form, "Thermistor", GetThermistorTechnicalControl(), false);
            pages += AddPage(form, "DMA", GetDMATechnicalControl(), false);
            // Features is filled from the PIN by GetEnabledFeatures; DualPulsing needs the Pulsing
            // option '2'. With the flag off, the page method is not called at all, so the tab
            // stays out even when the device implements the interface.
            if (Features.DualPulsing)
            {
                pages += AddPage(form, "Pulsing", GetPulsingTechnicalControl(), false);
            }
            pages += AddPage(form, "Masked Faults", GetMaskedFaultsTechnicalControl(), true);
            pages += AddPage(form, "Performance Monitor", GetPerformanceMonitorTechnicalControl(), true);
            pages += AddPage(form, "Fan", GetFanTechnicalControl(), false);
            if (Features.LED)
            {
                pages += AddPage(form, "LED Panel", GetLEDPanelTechnicalControl(), true);
            }
            if (Features.CEX)
            {
                pages += AddPage(form, "CEX", GetCEXTechnicalControl(), false);
            }
            pages += AddPage(form, "DC Section", GetDCSectionTechnicalControl(), false);
            pages += AddPage(form, "DC Fault Log", GetDCFaultLogTechnicalControl(), true);
            // A device that has none of the pages gets no window.
            if (pages == 0)
            {
                // The form is built before anyone knows whether it will have tabs, so it must be
                // disposed here, because nobody else gets a reference to it.
                form.Dispose();
                return null;
            }
            return form;
        }

        /// <summary>
        /// Returns 1 for an added tab and 0 for a null page, so the caller can sum the results. A
        /// null page means the device lacks the page's interface.
        /// </summary>
        private static int AddPage(TechnicalForm form, string name, Control page, bool center)
        {
            if (page == null)
            {
                return 0;
            }
            form.AddTab(name, page, center);
            return 1;
        }

        protected virtual Control GetPINTechnicalControl()
        {
            // This pattern repeats for each single-interface page: a type test on this, then a
            // control built over the device cast to that interface.
            return this is IPINEdit ? new PINControl((IPINEdit)this) : null;
        }

        protected virtual Control GetControlLoopTechnicalControl()
        {
            return this is ILoopOperation ? new LoopOperationControl((ILoopOperation)this) : null;
        }

        protected virtual Control GetSPIBusDataTechnicalControl()
        {
            return this is IMotherboardOnboardADC ? new MotherboardOnboardADCControl((IMotherboardOnboardADC)this) : null;
        }

        /// <summary>
        /// The measurement data above the measurement correction factors.
        /// </summary>
        protected virtual Control GetMeasurementTechnicalControl()
        {
            // A combined page needs every one of its interfaces. If only one is implemented, the
            // whole tab is left out rather than shown half filled.
            if (!(this is IMeasurementData) || !(this is IMeasurementCorrectionFactors))
            {
                return null;
            }
            TechnicalPageFlowLayout layout = new TechnicalPageFlowLayout();
            // Both controls take the full width, one after the other in the layout.
            layout.AddControl(new MeasurementDataControl((IMeasurementData)this), WidthAdjust.FullWidth);
            layout.AddControl(new MeasurementCorrectionFactorsControl((IMeasurementCorrectionFactors)this), WidthAdjust.FullWidth);
            return layout;
        }

        /// <summary>
        /// The input and output latch data of the user card.
        /// </summary>
        protected virtual Control GetUserCardTechnicalControl()
        {
            if (!(this is IInputLatchData) || !(this is IOutputLatchData))
            {
                return null;
            }
            TechnicalPageFlowLayout layout = new TechnicalPageFlowLayout();
            // Left to right with HalfWidth controls, so the input and output latch controls are
            // laid out next to each other.
            layout.FlowDirection = FlowDirection.LeftToRight;
            layout.AddControl(new InputLatchDataControl((IInputLatchData)this), WidthAdjust.HalfWidth);
            layout.AddControl(new OutputLatchDataControl((IOutputLatchData)this), WidthAdjust.HalfWidth);
            return layout;
        }

        protected virtual Control GetThermistorTechnicalControl()
        {
            return this is IColdplateWaterThermistor ? new ColdplateWaterThermistorControl((IColdplateWaterThermistor)this) : null;
        }

        protected virtual Control GetDMATechnicalControl()
        {
            // The DMA tab is backed by the register editor interface.
            return this is IRegisterEditor ? new RegisterEditorControl((IRegisterEditor)this) : null;
        }

        protected virtual Control GetPulsingTechnicalControl()
        {
            // Reached only when Features.DualPulsing is set.
            return this is IMeasurementDelayTimeDualPulsing ? new MeasurementDelayTimeDualPulsingControl((IMeasurementDelayTimeDualPulsing)this) : null;
        }

        protected virtual Control GetMaskedFaultsTechnicalControl()
        {
            return this is IMaskedFaultsNVSetState ? new MaskedFaultsNVSetStateControl((IMaskedFaultsNVSetState)this) : null;
        }

        protected virtual Control GetPerformanceMonitorTechnicalControl()
        {
            return this is IPerformanceMonitorStatistics ? new PerformanceMonitorStatisticsControl((IPerformanceMonitorStatistics)this) : null;
        }

        /// <summary>
        /// The fan operation and the fan speed.
        /// </summary>
        protected virtual Control GetFanTechnicalControl()
        {
            // Both fan interfaces are required; as with the user card, the two controls go left to
            // right at half width.
            if (!(this is IFanOperation4) || !(this is IFanSpeed4SingleCommand))
            {
                return null;
            }
            TechnicalPageFlowLayout layout = new TechnicalPageFlowLayout();
            layout.FlowDirection = FlowDirection.LeftToRight;
            layout.AddControl(new FanOperation4Control((IFanOperation4)this), WidthAdjust.HalfWidth);
            layout.AddControl(new FanSpeed4SingleCommandControl((IFanSpeed4SingleCommand)this), WidthAdjust.HalfWidth);
            return layout;
        }

        protected virtual Control GetDCSectionTechnicalControl()
        {
            // The DC Section tab is built from the three-phase AC line interface.
            return this is IACLine3Phase ? new ACLine3PhaseControl((IACLine3Phase)this) : null;
        }

        protected virtual Control GetLEDPanelTechnicalControl()
        {
            return this is ILEDPanel ? new LEDPanelControl((ILEDPanel)this) : null;
        }

        /// <summary>
        /// The CEX phase offset, output amplitude scale factor and output phase calibration.
        /// </summary>
        protected virtual Control GetCEXTechnicalControl()
        {
            // All three calibration interfaces are required, and GetTechnicalForm also requires
            // Features.CEX.
            if (!(this is IPhaseOffsetCalibration) || !(this is IOutputAmplitudeScaleFactor) || !(this is IOutputPhaseCalibrationValue))
            {
                return null;
            }
            TechnicalPageFlowLayout layout = new TechnicalPageFlowLayout();
            layout.AddControl(new PhaseOffsetCalibrationControl((IPhaseOffsetCalibration)this), WidthAdjust.FullWidth);
            layout.AddControl(new OutputAmplitudeScaleFactorControl((IOutputAmplitudeScaleFactor)this), WidthAdjust.FullWidth);
            layout.AddControl(new OutputPhaseCalibrationValueControl((IOutputPhaseCalibrationValue)this), WidthAdjust.FullWidth);
            return layout;
        }

        protected virtual Control GetDCFaultLogTechnicalControl()
        {
            return this is IDCFaultLog ? new DCFaultLogControl((IDCFaultLog)this) : null;
        }

        #endregion
    }
}
