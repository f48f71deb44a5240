/*
 * Wraps a debug FastDAQ variable so that it can switch to a raw view. While GetRawData is true,
 * the data function, type and display limits report raw settings: unsigned 32-bit data, no unit, a
 * range from 0 to uint.MaxValue and zoom levels 0 to 27 with a default of 24. Otherwise every
 * member defers to the base values. Setters always write to the base, so switching the view never
 * discards the configured values. GetRawDataChanged fires only when the flag actually changes.
 */
using System;
using System.Drawing;


namespace VFP.Forms.FastDAQ
{
    public class FastDAQRawDebugVariable : FastDAQDebugVariable, IRawFastDAQVar
    {
        FastDAQGetDataFunction GetRawDataFunction;
        bool getRawData;

        public event EventHandler GetRawDataChanged;

        public override FastDAQGetDataFunction GetDataFunction
        {
            // Callers that fetch data read this property, so flipping GetRawData changes what the
            // next acquisition collects without reassigning anything.
            get { return (GetRawData) ? GetRawDataFunction : base.GetDataFunction; }
            protected set
            {
                base.GetDataFunction = value;
            }
        }

        public bool GetRawData
        {
            get { return getRawData; }
            set
            {
                // Assigning the current value again does not raise the event.
                if (value != getRawData)
                {
                    getRawData = value;
                    if (GetRawDataChanged != null)
                        GetRawDataChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Stored from the constructor only; nothing in this class reads it.
        /// </summary>
        public int RawDataBit { get; protected set; }
        public override string Unit { get { return (GetRawData) ? "" : base.Unit; } protected set { base.Unit = value; } }
        public override double DefaultMinimum { get { return (GetRawData) ? 0 : base.DefaultMinimum; } protected set { base.DefaultMinimum = value; } }
        public override int DefaultZoomLevel { get { return (GetRawData) ? 24 : base.DefaultZoomLevel; } protected set { base.DefaultZoomLevel = value; } }
        public override double HardMinimum { get { return (GetRawData) ? 0 : base.HardMinimum; } set { base.HardMinimum = value; } }
        public override double HardMaximum { get { return (GetRawData) ? uint.MaxValue : base.HardMaximum; } set { base.HardMaximum = value; } }
        public override int ZoomLevelMinimum { get { return (GetRawData) ? 0 : base.ZoomLevelMinimum; } set { base.ZoomLevelMinimum = value; } }
        public override int ZoomLevelMaximum { get { return (GetRawData) ? 27 : base.ZoomLevelMaximum; } set { base.ZoomLevelMaximum = value; } }
        /// <summary>
        /// In raw mode every sample is a uint, which keeps the 4-byte-per-sample layout used by the
        /// CSV code.
        /// </summary>
        public override Type DataType { get { return (GetRawData) ? typeof(uint) : base.DataType; } protected set { base.DataType = value; } }

        public FastDAQRawDebugVariable(string _name, string _unit, int rawDataBit, bool _debug, ushort _debugChannel, ushort _channelValue, double _minimum, int _zoomLevel, FastDAQGetDataFunction _getDataFunction, FastDAQGetDataFunction _getRawDataFunction, Type _dataType,
                                                    Color _color, AxisSelection _axis, int _zoomLevelMin = 0, int _zoomLevelMax = 20, int _hardMin = 0, int _hardMax = Int32.MaxValue) :
                                                        base(_name, _unit, _debug, _debugChannel, _channelValue, _minimum, _zoomLevel, _getDataFunction, _dataType, _color, _axis, _zoomLevelMin, _zoomLevelMax, _hardMin, _hardMax)
        {
            GetRawDataFunction = _getRawDataFunction;

            RawDataBit = rawDataBit;
        }

        public override string ToString()
        {
            // The suffix lets lists that show this object tell the raw view apart from the
            // converted one.
            return (GetRawData) ? Name + " (Raw)" : Name;
        }
    }
}
