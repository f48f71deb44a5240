/*
 * Holds one monitored quantity: its display settings (name, unit, axis, offset, units per
 * division, color, visibility) and its latest sampled value, which is read through a delegate
 * given at construction. Each settable display property raises its own change event only when the
 * stored value really differs. GetValue raises CurrentValueUpdated after a successful read, so a
 * view can subscribe and stay in sync. The full constructor writes the backing fields directly, so
 * it raises no events and skips the positive check on units per division. The parameterless
 * constructor leaves the read delegate unset.
 */
using System;
using System.Drawing;

namespace VFP.Forms.Monitor
{
    public class MonitorVariable
    {
        public String Name { get; set; } = "";
        public String Unit { get; set; } = "";
        private double offset;
        private double unitsPerDivision = 100;
        private bool enabled;
        private Color variableColor;
        /// <summary>
        /// The read delegate fills this by reference; it is protected so the subclass can pass it
        /// to its own delegate.
        /// </summary>
        protected float lastValue;

        /// <summary>
        /// Has no change event, so a view built from this variable does not see later changes to
        /// it.
        /// </summary>
        public double MinimumScale { get; set; } = 1.0;
        public double Offset {
            get
            {
                return offset;
            }

            set
            {
                // The equality check means that when a view writes back the value it was just
                // given, no second event is raised, which ends the round trip between the two.
                if(offset != value)
                {
                    offset = value;
                    OnOffsetChanged();
                }
            }
        }

        public double UnitsPerDivision
        {
            get
            {
                return unitsPerDivision;
            }

            set
            {
                // Zero, negative and unchanged values are dropped silently with no event, so the
                // scale stays positive; it starts at 100.
                if (unitsPerDivision != value && value > 0.0)
                {
                    unitsPerDivision = value;
                    OnUnitsPerDivisionChanged();
                }
            }
        }

        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                if(enabled != value)
                {
                    enabled = value;
                    OnEnabledChanged();
                }
            }
        }

        public Color VariableColor
        {
            get
            {
                return variableColor;
            }

            set
            {
                if (variableColor != value)
                {
                    variableColor = value;
                    OnVariableColorChanged();
                }
            }
        }

        protected GetMonitorValueCommand valueCommand { get; set; }

        public float LastValue
        {
            get
            {
                return lastValue;
            }
        }

        public MonitorAxis Axis { get; set; }

        public MonitorVariable()
        {

        }

        public MonitorVariable(MonitorAxis _axis, String _name, String _unit, bool _enabled, double _offset, double _unitsPerDivision, GetMonitorValueCommand _valueCommand, Color _variableColor, double _minimumScale = 1.0)
        {
            this.Axis = _axis;
            this.Name = _name;
            this.Unit = _unit;
            this.enabled = _enabled;
            this.valueCommand = _valueCommand;
            this.unitsPerDivision = _unitsPerDivision;
            this.offset = _offset;
            this.variableColor = _variableColor;
            this.MinimumScale = _minimumScale;
        }

        public delegate int GetMonitorValueCommand(ref float value);

        /// <summary>
        /// Returns the delegate's status code, with zero meaning success. On a nonzero code it
        /// returns at once: value is left unchanged and no event fires, though lastValue may
        /// already hold whatever the delegate wrote.
        /// </summary>
        public virtual int GetValue(ref float value)
        {
            int res = valueCommand(ref lastValue);

            if (res != 0)
                return res;

            value = lastValue;

            OnCurrentValueUpdated();

            return res;
        }

        public event EventHandler OffsetChanged;

        protected virtual void OnOffsetChanged()
        {
            if (OffsetChanged != null)
                OffsetChanged(this, EventArgs.Empty);
        }

        public event EventHandler UnitsPerDivisionChanged;

        protected virtual void OnUnitsPerDivisionChanged()
        {
            if (UnitsPerDivisionChanged != null)
                UnitsPerDivisionChanged(this, EventArgs.Empty);
        }

        public event EventHandler CurrentValueUpdated;

        /// <summary>
        /// Handlers run synchronously inside GetValue, on the caller's thread, before GetValue
        /// returns.
        /// </summary>
        protected virtual void OnCurrentValueUpdated()
        {
            if (CurrentValueUpdated != null)
                CurrentValueUpdated(this, EventArgs.Empty);
        }

        public event EventHandler EnabledChanged;

        protected virtual void OnEnabledChanged()
        {
            if (EnabledChanged != null)
                EnabledChanged(this, EventArgs.Empty);
        }

        public event EventHandler VariableColorChanged;

        protected virtual void OnVariableColorChanged()
        {
            if (VariableColorChanged != null)
                VariableColorChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returns Name, so any display that calls ToString shows the variable's name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
