/*
 * Shows an extended PIN read from a device as read-only: one row per position the device defines,
 * plus the whole string in a text box. The device constructor builds the rows once through
 * SetEntries. Each Read then fetches the PIN for PINRegion and passes character i to row i. Send
 * does nothing and ValuesAreDifferent returns false, so the page never reports pending changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.PIN
{
    public partial class ExtendedPINReadOnlyControl : UserControl, IConfigurationPageControl
    {
        private EventHandler valuesUpdated;
        public event EventHandler ValuesUpdated
        {
            add
            {
                // A handler that is already in the invocation list is not added again, so
                // subscribing twice still raises it once.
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

        /// <summary>
        /// Region number passed to GetPINNumber on every Read; it starts at 1.
        /// </summary>
        public ushort PINRegion { get; set; } = 1;
        protected List<PINEntryReadOnlyControl> EntryControls { get; set; } = new List<PINEntryReadOnlyControl>();

        private IExtendedPINReadOnly device;

        /// <summary>
        /// Leaves device unset, so SetEntries and Read need the other constructor.
        /// </summary>
        public ExtendedPINReadOnlyControl()
        {
            InitializeComponent();
        }

        public ExtendedPINReadOnlyControl(IExtendedPINReadOnly _device)
        {
            InitializeComponent();

            device = _device;

            this.Dock = DockStyle.Fill;

            SetEntries();
        }

        protected virtual void SetEntries()
        {
            // Index after which the flow break dummy is added: with 8 entries q is 4, so the dummy
            // follows the fifth row. With no entries, nothing is added.
            int q = device.ExtendedPINEntries.Count / 2;
            for (int i = 0; i < device.ExtendedPINEntries.Count; i++)
            {
                PINEntryReadOnlyControl ctrl = new PINEntryReadOnlyControl();
                ctrl.SetupEntry(i, device.ExtendedPINEntries[i].Name, device.ExtendedPINEntries[i].Hidden, device.ExtendedPINEntries[i].Options);
                PINEntriesFlowLayoutPanel.AddControl(ctrl, Common.WidthAdjust.HalfWidth);
                EntryControls.Add(ctrl);

                if (i == q)
                    PINEntriesFlowLayoutPanel.AddFlowBreakDummy();
            }
        }

        public virtual void Read()
        {
            // ReadFlag is true only while the device is queried and the rows are filled.
            ReadFlag = true;
            string value = "";
            // Only a result of 0 changes the display; any other result leaves the rows and text
            // box as they were. The string needs at least one character per row, because row i
            // reads value[i].
            if (device.GetPINNumber(PINRegion, ref value) == 0)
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
