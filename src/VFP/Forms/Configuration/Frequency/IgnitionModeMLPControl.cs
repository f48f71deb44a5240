/*
 * Lets the user pick one ignition mode per state from a drop-down filled from the device's
 * IgnitionModes map, and compares the choice with the mode last read from or written to the
 * device. IgnitionModes is indexed by mode number to give display text and by display text to give
 * the mode number, so every step between combo item and device value goes through it. Read selects
 * the device's mode, Send writes the selected mode when it differs and the set returns zero, and
 * the selection handler bolds an unsent choice.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Frequency
{
    public partial class IgnitionModeMLPControl : UserControl, IConfigurationPageControl, IPulseStateDependentControl
    {
        #region Fields

        /// <summary>
        /// Left null by the parameterless constructor; Send, Read, ValuesAreDifferent and the
        /// selection handler all use it.
        /// </summary>
        private IIgnitionModeMLP device;
        /// <summary>
        /// Backing delegate for ValuesUpdated; protected, so subclasses can reach it directly.
        /// </summary>
        protected EventHandler valuesUpdated;

        /// <summary>
        /// Last mode read from or written to the device; starts at 0.
        /// </summary>
        protected ushort currentIgnitionMode;
        protected uint currentScanStepSize;
        private int state;

        #endregion //Fields

        #region Constructors

        public IgnitionModeMLPControl()
        {
            InitializeComponent();
            IgnitionModeComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Items are added in key order with their display text, so item position follows the map's
        /// key order. Selecting index 0 fires the selection handler while currentIgnitionMode is
        /// still 0, so the first item shows bold unless its mode number is 0.
        /// </summary>
        public IgnitionModeMLPControl(IIgnitionModeMLP _device)
        {
            InitializeComponent();
            device = _device;

            foreach (var kvp in device.IgnitionModes.OrderBy(x => x.Key))
            {
                IgnitionModeComboBox.Items.Add(kvp.Value);
            }

            if (IgnitionModeComboBox.Items.Count > 0)
                IgnitionModeComboBox.SelectedIndex = 0;
        }

        #endregion //Constructors

        #region Properties

        public bool ReadFlag { get; protected set; }

        public event EventHandler ValuesUpdated
        {
            add
            {
                if ((valuesUpdated == null) || !valuesUpdated.GetInvocationList().Contains(value))
                {
                    valuesUpdated += value;
                }
            }
            remove
            {
                valuesUpdated -= value;
            }
        }

        public virtual bool ReadOnly
        {
            get { return false; }
        }

        public virtual int State
        {
            get { return state; }
            set
            {
                state = value;
                // Only the label changes; the selected mode stays until Read is called for the new
                // state.
                IgnitionModeLabel.Text = string.Format("Ignition Mode State {0}", value);
            }
        }

        #endregion //Properties

        #region Methods

        public virtual void Send()
        {
            // With no selection, index -1 as Read leaves it for an unknown mode, nothing is sent.
            // The selected text is mapped back to its mode number; on a non-zero set return the
            // current value and bold font remain.
            if (IgnitionModeComboBox.SelectedIndex >= 0)
            {
                ushort newIgnitionMode = device.IgnitionModes[IgnitionModeComboBox.SelectedItem.ToString()];

                if ((currentIgnitionMode != newIgnitionMode) && (device.SetIgnitionMode(state, newIgnitionMode) == 0))
                {
                    currentIgnitionMode = newIgnitionMode;
                    IgnitionModeComboBox.Font = new System.Drawing.Font(IgnitionModeComboBox.Font, System.Drawing.FontStyle.Regular);
                }
            }
        }

        public virtual void Read()
        {
            ReadFlag = true;
            // A mode number missing from the map clears the selection, and that index of -1 makes
            // the handler return early, leaving the font as it was. If the get fails, the combo
            // keeps its selection.
            if (device.GetIgnitionMode(state, ref currentIgnitionMode) == 0)
            {
                if (device.IgnitionModes.ContainsKey(currentIgnitionMode))
                {
                    IgnitionModeComboBox.SelectedItem = device.IgnitionModes[currentIgnitionMode];
                }
                else
                {
                    IgnitionModeComboBox.SelectedIndex = -1;
                }
            }
            ReadFlag = false;
            OnValuesUpdated();
        }

        /// <summary>
        /// An empty selection counts as no change, so after an unknown mode is read this returns
        /// false.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            if (IgnitionModeComboBox.SelectedIndex >= 0)
            {
                ushort newIgnitionMode = device.IgnitionModes[IgnitionModeComboBox.SelectedItem.ToString()];
                if (currentIgnitionMode != newIgnitionMode)
                {
                    return true;
                }
            }
            return false;
        }

        protected virtual void OnValuesUpdated()
        {
            if (valuesUpdated != null)
            {
                valuesUpdated(this, EventArgs.Empty);
            }
        }

        #endregion //Methods

        #region Event Handlers

        protected virtual void IgnitionModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guards the map lookup below, which needs a selected item; this early return raises
            // no ValuesUpdated.
            if (IgnitionModeComboBox.SelectedIndex < 0)
            {
                return;
            }

            ushort newIgnitionMode = device.IgnitionModes[IgnitionModeComboBox.SelectedItem.ToString()];
            if (currentIgnitionMode != newIgnitionMode)
            {
                IgnitionModeComboBox.Font = new System.Drawing.Font(IgnitionModeComboBox.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                IgnitionModeComboBox.Font = new System.Drawing.Font(IgnitionModeComboBox.Font, System.Drawing.FontStyle.Regular);
            }

            OnValuesUpdated();
        }

        #endregion //Event Handlers
    }
}
