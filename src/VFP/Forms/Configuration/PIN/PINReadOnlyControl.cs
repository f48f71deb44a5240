/*
 * Shows a device's PIN as read-only: one row per position the device defines, plus the whole
 * string in a text box. The device constructor builds the rows once through SetEntries. Read then
 * fetches the PIN and passes character i to row i. The page has nothing to send and never reports
 * differences.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.PIN
{
    public partial class PINReadOnlyControl : UserControl, IConfigurationPageControl
    {
        private EventHandler valuesUpdated;
        public event EventHandler ValuesUpdated
        {
            add
            {
                // Adding a handler that is already in the invocation list does nothing, so a
                // duplicate subscription fires only once.
                if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
                {
                    valuesUpdated += value;
                }
            }
            remove
            {
                valuesUpdated -= value;
            }
        }
        public bool ReadFlag { get; protected set; }
        public virtual bool ReadOnly { get { return true; } }

        protected List<PINEntryReadOnlyControl> EntryControls { get; set; } = new List<PINEntryReadOnlyControl>();

        private IPINReadOnly device;

        /// <summary>
        /// Leaves device null; SetEntries and Read depend on the device constructor.
        /// </summary>
        public PINReadOnlyControl()
        {
            InitializeComponent();
        }

        public PINReadOnlyControl(IPINReadOnly _device)
        {
            InitializeComponent();

            device = _device;

            this.Dock = DockStyle.Fill;

            SetEntries();
        }

        protected virtual void SetEntries()
        {
            // The flow break dummy is added after the row at index Count/2. For 5 entries q is 2,
            // so it follows the third row.
            int q = device.PINEntries.Count / 2;
            for (int i = 0; i < device.PINEntries.Count; i++)
            {
                PINEntryReadOnlyControl ctrl = new PINEntryReadOnlyControl();
                ctrl.SetupEntry(i, device.PINEntries[i].Name, device.PINEntries[i].Hidden, device.PINEntries[i].Options);
                PINEntriesFlowLayoutPanel.AddControl(ctrl, Common.WidthAdjust.HalfWidth);
                EntryControls.Add(ctrl);

                if (i == q)
                    PINEntriesFlowLayoutPanel.AddFlowBreakDummy();
            }
        }

        public virtual void Read()
        {
            // ReadFlag is true only during the query and the row update.
            ReadFlag = true;
            string value = "";
            // A nonzero result leaves every display unchanged. On 0, value must hold at least as
            // many characters as there are rows, because row i takes value[i].
            if (device.GetPINNumber(ref value) == 0)
            {
                for (int i = 0; i < EntryControls.Count; i++)
                    EntryControls[i].SetValue(value[i]);

                PINTextBox.Text = value;
            }
            ReadFlag = false;
        }

        public virtual void Send() { }

        public virtual bool ValuesAreDifferent()
        {
            return false;
        }

        protected virtual void OnValuesUpdated()
        {
            valuesUpdated?.Invoke(this, EventArgs.Empty);
        }
    }
}
