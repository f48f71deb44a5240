/*
 * Four thermistor panels, each a GenericThermistorTemperatureControl showing one contiguous slice
 * of the device's thermistor readings. Each subclass passes a first index, a last index, legend
 * names, 50.0 and "degC" to the base, then sets Title to "Thermistor". Together the slices cover
 * indices 0 to 8 with no gap or overlap: 0 coldplate water, 1 to 6 boost, 7 buck, 8 RF control.
 * Each legend array holds lastIndex - firstIndex + 1 names.
 */
using System;
using VFP;





namespace VFP.Forms.Technical.Thermistor
{
    public class ColdplateWaterThermistorControl : GenericThermistorTemperatureControl
    {
        /// <summary>
        /// These fields are static because a constructor initializer cannot read instance fields,
        /// while static readonly values are already set when base(...) runs.
        /// </summary>
        private static readonly int firstIndex = 0;
        private static readonly int lastIndex = 0;
        private static readonly String[] legendStrings = { "Cold Plate Water" };


        public ColdplateWaterThermistorControl(IColdplateWaterThermistor aIControl) :
                                 base(aIControl, firstIndex, lastIndex, legendStrings, 50.0, "degC")
        {
            this.Title = "Thermistor";
        }

        /// <summary>
        /// Hides the base iControl with a typed view; the cast holds while base.iControl still
        /// refers to the object given to the constructor.
        /// </summary>
        new public IColdplateWaterThermistor iControl
        {
            get { return (IColdplateWaterThermistor)base.iControl; }
        }
    }



    public class BoostThermistor6HalfBridge3Control : GenericThermistorTemperatureControl
    {
        private static readonly int firstIndex = 1;
        private static readonly int lastIndex = 6;
        /// <summary>
        /// Six names for indices 1 to 6, since 6 - 1 + 1 = 6; changing either index means changing
        /// this array to match.
        /// </summary>
        private static readonly String[] legendStrings = { "Boost1", "Boost2", "Boost3", "Boost4", "Boost5", "Boost6" };


        public BoostThermistor6HalfBridge3Control(IBoostThermistor aIControl) :
                                 base(aIControl, firstIndex, lastIndex, legendStrings, 50.0, "degC")
        {
            this.Title = "Thermistor";
        }

        new public IBoostThermistor iControl
        {
            get { return (IBoostThermistor)base.iControl; }
        }
    }




    public class BuckThermistor6Control : GenericThermistorTemperatureControl
    {
        private static readonly int firstIndex = 7;
        private static readonly int lastIndex = 7;
        private static readonly String[] legendStrings = { "Buck Ballast Resistor" };


        public BuckThermistor6Control(IBuckThermistor aIControl) :
                                 base(aIControl, firstIndex, lastIndex, legendStrings, 50.0, "degC")
        {

            this.Title = "Thermistor";

            // Of the four panels, only this one explicitly shows Panel1 of splitContainerMain
            // after the base constructor has run.
            splitContainerMain.Panel1.Show();
        }

        new public IBuckThermistor iControl
        {
            get { return (IBuckThermistor)base.iControl; }
        }
    }




    public class RFControlThermistor6Control : GenericThermistorTemperatureControl
    {
        /// <summary>
        /// Index 8 is the last slot used; index 7 belongs to the buck panel, so the two
        /// single-index panels stay adjacent without overlapping.
        /// </summary>
        private static readonly int firstIndex = 8;
        private static readonly int lastIndex = 8;
        private static readonly String[] legendStrings = { "RF Cntl" };

        public RFControlThermistor6Control(IRFControlThermistor aIControl) :
                                 base(aIControl, firstIndex, lastIndex, legendStrings, 50.0, "degC")
        {
            this.Title = "Thermistor";
        }

        new public IRFControlThermistor iControl
        {
            get { return (IRFControlThermistor)base.iControl; }
        }
    }

}
