/*
 * Variant of MonitorVariable whose read delegate also receives the current State value. GetValue
 * follows the base flow with that extra argument: the delegate fills lastValue, a zero result
 * copies it out and raises CurrentValueUpdated, and a nonzero result is returned as is.
 */
using System;
using System.Drawing;

namespace VFP.Forms.Monitor
{
    class MonitorMLPVariable : MonitorVariable
    {
        protected GetMonitorMLPValueCommand MLPValueCommand { get; set; }

        public int State { get; set; }

        /// <summary>
        /// Unlike the base constructor, this assigns through the property setters, so a
        /// units-per-division of zero or less is ignored and the default of 100 stays.
        /// </summary>
        public MonitorMLPVariable(MonitorAxis _axis, String _name, String _unit, bool _enabled, double _offset, double _unitsPerDivision, GetMonitorMLPValueCommand _valueCommand, Color _variableColor, double _minimumScale = 1.0)
        {
            this.Axis = _axis;
            this.Name = _name;
            this.Unit = _unit;
            this.Enabled = _enabled;
            this.MLPValueCommand = _valueCommand;
            this.UnitsPerDivision = _unitsPerDivision;
            this.Offset = _offset;
            this.VariableColor = _variableColor;
            this.MinimumScale = _minimumScale;
        }

        public delegate int GetMonitorMLPValueCommand(int state, ref float value);

        public override int GetValue(ref float value)
        {
            int res = MLPValueCommand(State, ref lastValue);

            if (res != 0)
                return res;

            value = lastValue;

            OnCurrentValueUpdated();

            return res;
        }
    }
}
