/*
 * Describes one captured FastDAQ channel: its name, unit, value type, color, chart axis and zoom
 * limits, plus the delegate that reads its raw data page by page. Enabled and Axis raise their
 * change events on every assignment, and the two workspace-settings members throw
 * NotSupportedException.
 */
using System;
using System.Drawing;
using VFP.Workspace;

namespace VFP.Forms.FastDAQ
{
    public class FastDAQVariable : IWorkspaceDynamicSettingsObject
    {
        /// <summary>
        /// Page reader: takes a page number and hands back data and maxPage by ref, with an int
        /// result.
        /// </summary>
        public delegate int FastDAQGetDataFunction(ushort page, ref byte[] data, ref UInt16 maxPage);
        public virtual FastDAQGetDataFunction GetDataFunction { get; protected set; }

        private bool enabled = true;
        public event EventHandler EnabledChanged;
        /// <summary>
        /// Raises EnabledChanged on every set, even to the same value, so LoadCSVFile's
        /// disable-then-enable pass notifies twice for each variable named in the header.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
                OnEnabledChanged();
            }
        }

        public string Name { get; protected set; }
        public virtual string Unit { get; protected set; }
        public virtual int DefaultZoomLevel { get; protected set; }
        public int ZoomLevel { get; set; }
        public virtual int ZoomLevelMinimum { get; set; }
        public virtual int ZoomLevelMaximum { get; set; }
        public virtual double HardMinimum { get; set; }
        public virtual double HardMaximum { get; set; }
        public virtual double DefaultMinimum { get; protected set; }

        private AxisSelection axis;
        public event EventHandler AxisChanged;
        public AxisSelection Axis
        {
            get
            {
                return axis;
            }
            set
            {
                axis = value;
                OnAxisChanged();
            }
        }

        public virtual Type DataType { get; protected set; }

        public Color Color { get; protected set; }

        #region IWorkspaceDynamicSettingsObject Methods
        /// <summary>
        /// Throws on any read, so callers must not use this object as a source of workspace
        /// settings.
        /// </summary>
        public WorkspaceDynamicSettings Settings
        {
            get { throw new NotSupportedException(); }
        }

        public void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            throw new NotSupportedException();
        }
        #endregion

        /// <summary>
        /// ZoomLevel starts at the default and the int hard limits are widened to double; Axis is
        /// set through its property, so an overriding OnAxisChanged runs during construction.
        /// </summary>
        public FastDAQVariable(string _name, string _unit, double _minimum, int _zoomLevel, FastDAQGetDataFunction _getDataFunction, Type _dataType, Color _color, AxisSelection _axis,
            int _zoomLevelMin = 0, int _zoomLevelMax = 20, int _hardMin = 0, int _hardMax = int.MaxValue)
        {
            Name = _name;
            Unit = _unit;
            DefaultMinimum = _minimum;
            DefaultZoomLevel = _zoomLevel;
            ZoomLevel = _zoomLevel;
            GetDataFunction = _getDataFunction;
            DataType = _dataType;
            Color = _color;
            Axis = _axis;
            ZoomLevelMinimum = _zoomLevelMin;
            ZoomLevelMaximum = _zoomLevelMax;
            HardMinimum = _hardMin;
            HardMaximum = _hardMax;
        }

        protected virtual void OnEnabledChanged()
        {
            if (EnabledChanged != null)
                EnabledChanged(this, EventArgs.Empty);    
        }

        protected virtual void OnAxisChanged()
        {
            if (AxisChanged != null)
                AxisChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returning Name lets controls that display items through ToString show the variable's
        /// name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
