/*
 * Builds a register editor panel titled "Measurement Delay Time" with five rows, each wrapping one
 * register value from IMeasurementDelayTimeDualPulsing in an access-capability register with a
 * label, a resolution and a range. Four are 32-bit time registers limited to 0 through 252000; the
 * fifth, stepnumStepNum, is 16-bit and limited to 1 through 25. getARegisterControl returns the
 * control for each row, and the control is kept in the field of the same name.
 */
using System;

using VFP;
using VFP.Forms;
using VFP.Forms.Common;


namespace VFP.Forms.Technical.Pulsing
{
    public class MeasurementDelayTimeDualPulsingControl : RegisterControlBase
    {
        RegisterControlBase trTMeasTime;
        RegisterControlBase trTMeasTResolution;
        RegisterControlBase tfgtTHold;
        RegisterControlBase tfgtResolution;
        RegisterControlBase stepnumStepNum;     

        public MeasurementDelayTimeDualPulsingControl(IMeasurementDelayTimeDualPulsing aIControl)
            : base(aIControl, "Measurement Delay Time", "Measurement Delay Time", new Boolean[] { true, false, false, false, false })
        {
            // Reads iControl, the typed property below, so this relies on the base constructor
            // having already stored aIControl before the body runs.
            trTMeasTime = getARegisterControl(new AccessCapabilityUInt32Register<UInt32>(iControl.trTMeasTime, "trTMeasTime")
            {
                DescriptionLabelText = "trTMeasTime",
                Unit = "Time",
                Resolution = 1,
                Minimum = 0,
                Maximum = 252000
            });
            // Uses the same range as trTMeasTime but Resolution 4 instead of 1; tfgtResolution
            // repeats this pairing with tfgtTHold.
            trTMeasTResolution = getARegisterControl(new AccessCapabilityUInt32Register<UInt32>(iControl.trTMeasTResolution, "trTMeasTResolution")
            {
                DescriptionLabelText = "trTMeasTResolution",
                Unit = "Time",
                Resolution = 4,
                Minimum = 0,
                Maximum = 252000
            });
            tfgtTHold = getARegisterControl(new AccessCapabilityUInt32Register<UInt32>(iControl.tfgtTHold, "tfgtTHold")
            {
                DescriptionLabelText = "tfgtTHold",
                Unit = "Time",
                Resolution = 1,
                Minimum = 0,
                Maximum = 252000
            });
            tfgtResolution = getARegisterControl(new AccessCapabilityUInt32Register<UInt32>(iControl.tfgtResolution, "tfgtResolution")
            {
                DescriptionLabelText = "tfgtResolution",
                Unit = "Time",
                Resolution = 4,
                Minimum = 0,
                Maximum = 252000
            });
            // Minimum is 1 rather than 0, and no Unit is set, unlike the four time registers.
            stepnumStepNum = getARegisterControl(new AccessCapabilityUInt16Register<UInt16>(iControl.stepnumStepNum, "stepnumStepNum")
            {
                DescriptionLabelText = "stepnumStepNum",
                Resolution = 1,
                Minimum = 1,
                Maximum = 25
            });

        }

        /// <summary>
        /// The new modifier hides the base iControl with a typed accessor; each read casts the
        /// interface stored by the base class.
        /// </summary>
        new public IMeasurementDelayTimeDualPulsing iControl
        {
            get { return (IMeasurementDelayTimeDualPulsing)base.iControl; }
        }

    }
}
