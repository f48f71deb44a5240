/*
 * Shows and edits a device's internal logging settings (on or off, memory mode, buffer mode) and
 * its list of logged event numbers, all through the IInternalLogging object passed to the second
 * constructor. That constructor fills the event combo box and two lookup maps from the device's
 * LoggingEvents, and creates one log viewer form whose settings are nested in this control's
 * settings. Read pulls the three settings into radio buttons and the event list into the grid.
 * Each radio button handler writes one setting back and rereads on failure, with the shared
 * ReadFlag keeping reads from turning into writes. Adding, editing and deleting events go through
 * a modal dialog or a direct device call, and each is followed by a fresh ReadEvents.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using VFP.Forms.BaseControls;
using VFP.Workspace;

namespace VFP.Forms.DataLogging
{
    /// <summary>
    /// Most handlers are protected virtual, and InitializeComponent wires them by delegate, so an
    /// override in a derived control is the method that runs when the event fires.
    /// </summary>
    public class InternalDataLoggingControl : AECustomSettingsBaseUserControl, IDataLoggingControl
    {
        /// <summary>
        /// Set only by the second constructor, so the handlers that call the device depend on that
        /// constructor having been used.
        /// </summary>
        private IInternalLogging device;
        /// <summary>
        /// Holds the event numbers from the last successful GetInternalLoggingEventList call. It is
        /// the list checked to choose between the "Add Event" and "Edit Event" captions.
        /// </summary>
        private List<byte> eventList = new List<byte>();
        /// <summary>
        /// indexToEventNumber and eventNumberToIndex are filled together in the constructor and
        /// stay inverse maps between combo box positions and event numbers. A duplicate event
        /// number in LoggingEvents makes Dictionary.Add throw there.
        /// </summary>
        protected Dictionary<int, byte> indexToEventNumber { get; set; } = new Dictionary<int, byte>();
        protected Dictionary<byte, int> eventNumberToIndex { get; set; } = new Dictionary<byte, int>();
        /// <summary>
        /// Maps an event number to its name from LoggingEvents and fills the grid's name column. A
        /// number with no entry throws on lookup, which ReadEvents catches.
        /// </summary>
        protected Dictionary<byte, string> eventStrings { get; set; } = new Dictionary<byte, string>();

        /// <summary>
        /// These three hold the values from the last ReadConfigSettings, filled by ref from the
        /// device getters. The handlers write constants to the device instead of reading them.
        /// </summary>
        protected bool currentEnabled;
        protected uint currentMemoryMode;
        protected uint currentBufferMode;

        protected bool ReadFlag { get; set; }

        protected virtual InternalDataLogViewerForm ViewerForm { get; set; }

        /// <summary>
        /// The getter returns the field each time, so reading it after ReadEvents gives whatever
        /// list the device call left in the field.
        /// </summary>
        protected List<byte> EventList
        {
            get { return eventList; }
        }

        /// <summary>
        /// Builds only the layout. With no device, the maps and viewer stay empty or unset.
        /// </summary>
        public InternalDataLoggingControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Combo positions follow the order of LoggingEvents. For ("A", 5) then ("B", 9), index 0
        /// maps to 5 and index 1 maps to 9, and the reverse map holds 5→0 and 9→1.
        /// </summary>
        public InternalDataLoggingControl(IInternalLogging _device)
        {
            InitializeComponent();
            device = _device;
            foreach (Tuple<string, byte> log in device.LoggingEvents)
            {
                // The combo box text is "number: name", for example "5: Overvoltage" for the tuple
                // ("Overvoltage", 5).
                int index = LoggingEventComboBox.Items.Add(String.Format("{0}: {1}", log.Item2, log.Item1));
                indexToEventNumber.Add(index, log.Item2);
                eventNumberToIndex.Add(log.Item2, index);
                eventStrings.Add(log.Item2, log.Item1);
            }
            // The viewer form is created once and reused. Its settings are registered under the
            // "LogViewer" key, which ParseWorkspaceDynamicSettings reads back.
            ViewerForm = new InternalDataLogViewerForm(device);
            Settings.SetChild("LogViewer", ViewerForm.Settings, -1);
            // The viewer is a separate form, so it has to be closed when this control is disposed.
            this.Disposed += Self_Disposed;
        }

        /// <summary>
        /// Config settings are read before the event list. Both reads set and clear ReadFlag
        /// themselves.
        /// </summary>
        public virtual void Read()
        {
            ReadConfigSettings();
            ReadEvents();
        }

        protected virtual void ReadConfigSettings()
        {
            // ReadFlag stays true while the radio buttons are set from device values, so their
            // CheckedChanged handlers skip writing those values back to the device. Every path out
            // of a read must clear it again, or later user clicks are ignored.
            ReadFlag = true;
            // A device value of true checks Enabled, and any other value checks Disabled.
            device.GetInternalLoggingEnabled(ref currentEnabled);
            // Setting Checked raises the CheckedChanged handlers at once. Their group box locking
            // still runs during a read, and only their device writes are skipped.
            if (currentEnabled)
            {
                EnabledRadioButton.Checked = true;
            }
            else
            {
                DisabledRadioButton.Checked = true;
            }

            // The current values are read in a fixed order: enabled, memory mode, then buffer
            // mode.
            device.GetInternalLoggingMemoryMode(ref currentMemoryMode);
            // Memory mode 0 means RAM. Every other value is shown as NVSRAM.
            if (currentMemoryMode == 0)
            {
                LogToRAMRadioButton.Checked = true;
            }
            else
            {
                LogToNVSRAMRadioButton.Checked = true;
            }

            device.GetInternalLoggingMemoryBufferMode(ref currentBufferMode);
            // Buffer mode 0 means circular. Every other value is shown as linear.
            if (currentBufferMode == 0)
            {
                CircularBufferRadioButton.Checked = true;
            }
            else
            {
                LinearBufferRadioButton.Checked = true;
            }
            ReadFlag = false;
        }

        /// <summary>
        /// Replaces the grid contents with one row per event number in the device list, in list
        /// order.
        /// </summary>
        protected virtual void ReadEvents()
        {
            ReadFlag = true;

            // eventList is passed by ref and may be replaced by the device call. On a nonzero
            // return the grid and button text are left as they were, and ReadFlag must still be
            // cleared.
            if (device.GetInternalLoggingEventList(ref eventList) != 0)
            {
                ReadFlag = false;
                return;
            }

            // The grid is cleared only after a successful device read, so a failed read leaves the
            // old rows in place.
            EventsDataGridView.Rows.Clear();
            foreach (byte logEvent in eventList)
            {
                int index = EventsDataGridView.Rows.Add();
                // The value is stored as a byte, and the click handlers cast it back with (byte).
                // Storing another type here would make those casts throw.
                EventsDataGridView.Rows[index].Cells[0].Value = logEvent;
                // Event numbers that are not among the device's LoggingEvents show the number
                // only, with an empty name cell.
                try
                {
                    EventsDataGridView.Rows[index].Cells[1].Value = eventStrings[logEvent];
                }
                catch
                {
                }
            }

            // The button caption follows whether the selected event is already in the device list.
            // After an add or delete it changes between "Add Event" and "Edit Event".
            if (LoggingEventComboBox.SelectedIndex >= 0 && eventList.Contains(indexToEventNumber[LoggingEventComboBox.SelectedIndex]))
            {
                AddEditEventButton.Text = "Edit Event";
            }
            else
            {
                AddEditEventButton.Text = "Add Event";
            }

            // Clearing the selection leaves no row highlighted after a refresh. The combo
            // selection is unchanged.
            EventsDataGridView.ClearSelection();
            ReadFlag = false;
        }

        /// <summary>
        /// This handler mirrors the Enabled one: checking Disabled unlocks the groups that Enabled
        /// locks.
        /// </summary>
        protected virtual void DisabledRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (DisabledRadioButton.Checked)
            {
                MemoryBufferGroupBox.Enabled = true;
                MemoryBufferConfigGroupBox.Enabled = true;
                LoggingEventGroupBox.Enabled = true;
                ResetLogDataGroupBox.Enabled = true;
                EventsDataGridView.Enabled = true;
            }

            // Only the newly checked button of the pair writes to the device. The one being
            // unchecked also raises CheckedChanged, but its Checked test fails.
            if (!ReadFlag && DisabledRadioButton.Checked)
            {
                // A nonzero return counts as failure. Rereading the settings puts the radio
                // buttons back to the device's state, and ReadFlag stops that reread from writing
                // again.
                if (device.SetInternalLoggingEnabled(false) != 0)
                {
                    ReadConfigSettings();
                }
            }
        }

        protected virtual void EnabledRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // While logging is enabled, the memory, buffer, event and reset controls are locked.
            // Disabled unlocks them again.
            if (EnabledRadioButton.Checked)
            {
                MemoryBufferGroupBox.Enabled = false;
                MemoryBufferConfigGroupBox.Enabled = false;
                LoggingEventGroupBox.Enabled = false;
                ResetLogDataGroupBox.Enabled = false;
                EventsDataGridView.Enabled = false;
            }

            if (!ReadFlag && EnabledRadioButton.Checked)
            {
                if (device.SetInternalLoggingEnabled(true) != 0)
                {
                    ReadConfigSettings();
                }
            }
        }

        /// <summary>
        /// Value 0 matches the read side, where memory mode 0 checks Log To RAM.
        /// </summary>
        protected virtual void LogToRAMRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!ReadFlag && LogToRAMRadioButton.Checked)
            {
                // For example, if setting mode 0 returns nonzero, ReadConfigSettings reads the
                // device's mode, say 1, and checks NVSRAM again without writing.
                if (device.SetInternalLoggingMemoryMode(0) != 0)
                {
                    ReadConfigSettings();
                }
            }
        }

        /// <summary>
        /// Writes 1, which ReadConfigSettings shows as NVSRAM like any nonzero mode.
        /// </summary>
        protected virtual void LogToNVSRAMRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!ReadFlag && LogToNVSRAMRadioButton.Checked)
            {
                if (device.SetInternalLoggingMemoryMode(1) != 0)
                {
                    ReadConfigSettings();
                }
            }
        }

        /// <summary>
        /// Value 0 matches the read side, where buffer mode 0 checks Circular Buffer.
        /// </summary>
        protected virtual void CircularBufferRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!ReadFlag && CircularBufferRadioButton.Checked)
            {
                if (device.SetInternalLoggingMemoryBufferMode(0) != 0)
                {
                    ReadConfigSettings();
                }
            }
        }

        /// <summary>
        /// Writes 1, which reads back as linear like any nonzero buffer mode.
        /// </summary>
        protected virtual void LinearBufferRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!ReadFlag && LinearBufferRadioButton.Checked)
            {
                if (device.SetInternalLoggingMemoryBufferMode(1) != 0)
                {
                    ReadConfigSettings();
                }
            }
        }

        /// <summary>
        /// The device's return value is not checked, and neither the settings nor the events are
        /// reread afterward.
        /// </summary>
        protected virtual void ResetRAMLogButton_Click(object sender, EventArgs e)
        {
            device.ResetInternalLogDataRAM();
        }

        protected virtual void ResetNVSRAMLogButton_Click(object sender, EventArgs e)
        {
            device.ResetInternalLogDataNVSRAM();
        }

        /// <summary>
        /// Only forwards to the base class and adds no behavior.
        /// </summary>
        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
        }

        protected virtual void LoggingEventComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Without a selection there is no event to add, edit or delete, so both buttons are
            // disabled.
            if (LoggingEventComboBox.SelectedIndex < 0)
            {
                AddEditEventButton.Enabled = false;
                DeleteEventButton.Enabled = false;
                return;
            }

            // The selected position is turned into an event number through indexToEventNumber
            // before it is checked against the last event list read.
            if (eventList.Contains(indexToEventNumber[LoggingEventComboBox.SelectedIndex]))
            {
                AddEditEventButton.Text = "Edit Event";
            }
            else
            {
                AddEditEventButton.Text = "Add Event";
            }
            AddEditEventButton.Enabled = true;
            DeleteEventButton.Enabled = true;
        }

        /// <summary>
        /// The one Add/Edit button uses this handler in both modes. The dialog gets the event
        /// number, the combo text and the device, whether or not the event is already in the list.
        /// </summary>
        protected virtual void AddEventButton_Click(object sender, EventArgs e)
        {
            // The button is only enabled when SelectedIndex is 0 or more, so the lookup has a
            // valid key.
            byte logEvent = indexToEventNumber[LoggingEventComboBox.SelectedIndex];
            // SelectedItem is the formatted combo string, for example "5: Overvoltage".
            string eventStr = LoggingEventComboBox.SelectedItem.ToString();
            LoggingEventForm dialog = new LoggingEventForm(logEvent, eventStr, device);
            dialog.ShowDialog();
            // The dialog is modal, so the list is reread only after it closes.
            ReadEvents();
        }

        /// <summary>
        /// Runs for any selected combo event, including one not in the current device list.
        /// </summary>
        protected virtual void DeleteEventButton_Click(object sender, EventArgs e)
        {
            byte logEvent = indexToEventNumber[LoggingEventComboBox.SelectedIndex];
            // Deleting sends the event with its enable argument false and the remaining arguments
            // fixed. The list is then reread from the device, so the grid shows what the device
            // kept.
            device.SetInternalLoggingEvent(logEvent, false, 0, 0, 0, 0, 0, 0, 0x80, new byte[0]);
            ReadEvents();
        }

        /// <summary>
        /// Rereads both the settings and the event list, the same as calling Read.
        /// </summary>
        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            Read();
        }

        /// <summary>
        /// A click on the header row gives RowIndex -1, which the guard rejects.
        /// </summary>
        protected virtual void EventsDataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            // Column 0 holds the boxed byte set in ReadEvents. The cast depends on that type.
            byte logEvent = (byte)EventsDataGridView.Rows[e.RowIndex].Cells[0].Value;
            try
            {
                // Selecting the matching combo item raises SelectedIndexChanged, which updates the
                // button caption and enables the buttons. Event numbers with no combo entry leave
                // the selection unchanged.
                LoggingEventComboBox.SelectedIndex = eventNumberToIndex[logEvent];
            }
            catch
            {
            }
        }

        /// <summary>
        /// A double-click opens the dialog for the clicked row's event directly, so it also works
        /// for events with no combo entry.
        /// </summary>
        protected virtual void EventsDataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            byte logEvent = (byte)EventsDataGridView.Rows[e.RowIndex].Cells[0].Value;
            // The dialog text comes from the combo entry for the clicked row's event number, or
            // the number alone when the event has no combo entry.
            string eventStr = eventNumberToIndex.ContainsKey(logEvent) ? LoggingEventComboBox.Items[eventNumberToIndex[logEvent]].ToString() : logEvent.ToString();
            LoggingEventForm dialog = new LoggingEventForm(logEvent, eventStr, device);
            dialog.ShowDialog();
            ReadEvents();
        }

        /// <summary>
        /// Wired in the second constructor only, so the viewer is closed on disposal only when that
        /// constructor created it.
        /// </summary>
        protected virtual void Self_Disposed(object sender, System.EventArgs e)
        {
            // Close can throw if the viewer is already disposed. Errors are ignored here so that
            // disposal can finish.
            try
            {
                ViewerForm.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the single viewer instance created in the constructor. Repeated clicks do not
        /// create new forms.
        /// </summary>
        protected virtual void LogViewerButton_Click(object sender, System.EventArgs e)
        {
            ViewerForm.Show();
        }

        /// <summary>
        /// Only the viewer's nested settings are applied here. Nothing else in settings is read by
        /// this control.
        /// </summary>
        public override void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            // The viewer settings are only applied when the workspace has a "LogViewer" child.
            if (settings.ChildrenKeys.Contains("LogViewer"))
            {
                ViewerForm.ParseWorkspaceDynamicSettings(settings.Children["LogViewer"]);
            }
        }

        /// <summary>
        /// InitializeComponent never assigns this field, so the container check in Dispose finds
        /// null and disposes nothing extra.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Child controls are disposed by the base class, and the viewer form is closed through the
        /// Disposed event wired in the constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both constructors call this before touching any control, since the fields below are null
        /// until it runs. Add/Edit and Delete start disabled until the combo has a selection.
        /// </summary>
        private void InitializeComponent()
        {
            this.ClickToEditLabel = new AELabel();
            this.LogViewerButton = new AEButton();
            this.ResetLogDataGroupBox = new AEGroupBox();
            this.ResetNVSRAMLogButton = new AEButton();
            this.ResetRAMLogButton = new AEButton();
            this.LoggingEventGroupBox = new AEGroupBox();
            this.DeleteEventButton = new AEButton();
            this.AddEditEventButton = new AEButton();
            this.LoggingEventComboBox = new AEComboBox();
            this.ReadButton = new AEButton();
            this.MemoryBufferConfigGroupBox = new AEGroupBox();
            this.LinearBufferRadioButton = new AERadioButton();
            this.CircularBufferRadioButton = new AERadioButton();
            this.InternalLoggingGroupBox = new AEGroupBox();
            this.EnabledRadioButton = new AERadioButton();
            this.DisabledRadioButton = new AERadioButton();
            this.MemoryBufferGroupBox = new AEGroupBox();
            this.LogToNVSRAMRadioButton = new AERadioButton();
            this.LogToRAMRadioButton = new AERadioButton();
            this.EventsDataGridView = new AEDataGridView();
            this.EventNumberColumn = new DataGridViewTextBoxColumn();
            this.EventColumn = new DataGridViewTextBoxColumn();
            this.EventsPanel = new Panel();
            this.ResetLogDataGroupBox.SuspendLayout();
            this.LoggingEventGroupBox.SuspendLayout();
            this.MemoryBufferConfigGroupBox.SuspendLayout();
            this.InternalLoggingGroupBox.SuspendLayout();
            this.MemoryBufferGroupBox.SuspendLayout();
            ((ISupportInitialize)this.EventsDataGridView).BeginInit();
            this.EventsPanel.SuspendLayout();
            this.SuspendLayout();

            // ClickToEditLabel
            this.ClickToEditLabel.AutoSize = true;
            this.ClickToEditLabel.Location = new Point(0, 0);
            this.ClickToEditLabel.Name = "ClickToEditLabel";
            this.ClickToEditLabel.Size = new Size(107, 13);
            this.ClickToEditLabel.TabIndex = 12;
            this.ClickToEditLabel.Text = "Click on event to edit";

            // LogViewerButton
            this.LogViewerButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.LogViewerButton.Location = new Point(335, 338);
            this.LogViewerButton.Name = "LogViewerButton";
            this.LogViewerButton.Size = new Size(100, 23);
            this.LogViewerButton.TabIndex = 18;
            this.LogViewerButton.Text = "Log Viewer";
            this.LogViewerButton.UseVisualStyleBackColor = false;
            this.LogViewerButton.Click += new EventHandler(this.LogViewerButton_Click);

            // ResetLogDataGroupBox
            this.ResetLogDataGroupBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ResetLogDataGroupBox.Controls.Add(this.ResetNVSRAMLogButton);
            this.ResetLogDataGroupBox.Controls.Add(this.ResetRAMLogButton);
            this.ResetLogDataGroupBox.Location = new Point(273, 214);
            this.ResetLogDataGroupBox.Name = "ResetLogDataGroupBox";
            this.ResetLogDataGroupBox.Size = new Size(162, 78);
            this.ResetLogDataGroupBox.TabIndex = 17;
            this.ResetLogDataGroupBox.TabStop = false;
            this.ResetLogDataGroupBox.Text = "Reset Log Data";

            // ResetNVSRAMLogButton
            this.ResetNVSRAMLogButton.Location = new Point(6, 48);
            this.ResetNVSRAMLogButton.MonitorModeDependent = true;
            this.ResetNVSRAMLogButton.Name = "ResetNVSRAMLogButton";
            this.ResetNVSRAMLogButton.Size = new Size(150, 23);
            this.ResetNVSRAMLogButton.TabIndex = 1;
            this.ResetNVSRAMLogButton.Text = "Reset NVSRAM Log";
            this.ResetNVSRAMLogButton.UseVisualStyleBackColor = false;
            this.ResetNVSRAMLogButton.Click += new EventHandler(this.ResetNVSRAMLogButton_Click);

            // ResetRAMLogButton
            this.ResetRAMLogButton.Location = new Point(6, 19);
            this.ResetRAMLogButton.MonitorModeDependent = true;
            this.ResetRAMLogButton.Name = "ResetRAMLogButton";
            this.ResetRAMLogButton.Size = new Size(150, 23);
            this.ResetRAMLogButton.TabIndex = 0;
            this.ResetRAMLogButton.Text = "Reset RAM Log";
            this.ResetRAMLogButton.UseVisualStyleBackColor = false;
            this.ResetRAMLogButton.Click += new EventHandler(this.ResetRAMLogButton_Click);

            // LoggingEventGroupBox
            this.LoggingEventGroupBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.LoggingEventGroupBox.Controls.Add(this.DeleteEventButton);
            this.LoggingEventGroupBox.Controls.Add(this.AddEditEventButton);
            this.LoggingEventGroupBox.Controls.Add(this.LoggingEventComboBox);
            this.LoggingEventGroupBox.Location = new Point(273, 93);
            this.LoggingEventGroupBox.Name = "LoggingEventGroupBox";
            this.LoggingEventGroupBox.Size = new Size(162, 115);
            this.LoggingEventGroupBox.TabIndex = 16;
            this.LoggingEventGroupBox.TabStop = false;
            this.LoggingEventGroupBox.Text = "Logging Event";

            // DeleteEventButton
            this.DeleteEventButton.Enabled = false;
            this.DeleteEventButton.Location = new Point(6, 75);
            this.DeleteEventButton.MonitorModeDependent = true;
            this.DeleteEventButton.Name = "DeleteEventButton";
            this.DeleteEventButton.Size = new Size(75, 23);
            this.DeleteEventButton.TabIndex = 8;
            this.DeleteEventButton.Text = "Delete Event";
            this.DeleteEventButton.UseVisualStyleBackColor = false;
            this.DeleteEventButton.Click += new EventHandler(this.DeleteEventButton_Click);

            // AddEditEventButton
            this.AddEditEventButton.Enabled = false;
            this.AddEditEventButton.Location = new Point(6, 46);
            this.AddEditEventButton.MonitorModeDependent = true;
            this.AddEditEventButton.Name = "AddEditEventButton";
            this.AddEditEventButton.Size = new Size(75, 23);
            this.AddEditEventButton.TabIndex = 7;
            this.AddEditEventButton.Text = "Add Event";
            this.AddEditEventButton.UseVisualStyleBackColor = false;
            this.AddEditEventButton.Click += new EventHandler(this.AddEventButton_Click);

            // LoggingEventComboBox
            this.LoggingEventComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.LoggingEventComboBox.FormattingEnabled = true;
            this.LoggingEventComboBox.Location = new Point(6, 19);
            this.LoggingEventComboBox.MonitorModeDependent = true;
            this.LoggingEventComboBox.Name = "LoggingEventComboBox";
            this.LoggingEventComboBox.Size = new Size(150, 21);
            this.LoggingEventComboBox.TabIndex = 6;
            this.LoggingEventComboBox.SelectedIndexChanged += new EventHandler(this.LoggingEventComboBox_SelectedIndexChanged);

            // ReadButton
            this.ReadButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ReadButton.Location = new Point(335, 309);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new Size(100, 23);
            this.ReadButton.TabIndex = 15;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new EventHandler(this.ReadButton_Click);

            // MemoryBufferConfigGroupBox
            this.MemoryBufferConfigGroupBox.Controls.Add(this.LinearBufferRadioButton);
            this.MemoryBufferConfigGroupBox.Controls.Add(this.CircularBufferRadioButton);
            this.MemoryBufferConfigGroupBox.Location = new Point(295, 3);
            this.MemoryBufferConfigGroupBox.Name = "MemoryBufferConfigGroupBox";
            this.MemoryBufferConfigGroupBox.Size = new Size(140, 65);
            this.MemoryBufferConfigGroupBox.TabIndex = 14;
            this.MemoryBufferConfigGroupBox.TabStop = false;
            this.MemoryBufferConfigGroupBox.Text = "Memory Buffer Config";

            // LinearBufferRadioButton
            this.LinearBufferRadioButton.AutoSize = true;
            this.LinearBufferRadioButton.Location = new Point(6, 42);
            this.LinearBufferRadioButton.MonitorModeDependent = true;
            this.LinearBufferRadioButton.Name = "LinearBufferRadioButton";
            this.LinearBufferRadioButton.Size = new Size(84, 17);
            this.LinearBufferRadioButton.TabIndex = 1;
            this.LinearBufferRadioButton.TabStop = true;
            this.LinearBufferRadioButton.Text = "Linear Buffer";
            this.LinearBufferRadioButton.UseVisualStyleBackColor = false;
            this.LinearBufferRadioButton.CheckedChanged += new EventHandler(this.LinearBufferRadioButton_CheckedChanged);

            // CircularBufferRadioButton
            this.CircularBufferRadioButton.AutoSize = true;
            this.CircularBufferRadioButton.Location = new Point(6, 19);
            this.CircularBufferRadioButton.MonitorModeDependent = true;
            this.CircularBufferRadioButton.Name = "CircularBufferRadioButton";
            this.CircularBufferRadioButton.Size = new Size(90, 17);
            this.CircularBufferRadioButton.TabIndex = 0;
            this.CircularBufferRadioButton.TabStop = true;
            this.CircularBufferRadioButton.Text = "Circular Buffer";
            this.CircularBufferRadioButton.UseVisualStyleBackColor = false;
            this.CircularBufferRadioButton.CheckedChanged += new EventHandler(this.CircularBufferRadioButton_CheckedChanged);

            // InternalLoggingGroupBox
            this.InternalLoggingGroupBox.Controls.Add(this.EnabledRadioButton);
            this.InternalLoggingGroupBox.Controls.Add(this.DisabledRadioButton);
            this.InternalLoggingGroupBox.Location = new Point(3, 3);
            this.InternalLoggingGroupBox.Name = "InternalLoggingGroupBox";
            this.InternalLoggingGroupBox.Size = new Size(140, 65);
            this.InternalLoggingGroupBox.TabIndex = 11;
            this.InternalLoggingGroupBox.TabStop = false;
            this.InternalLoggingGroupBox.Text = "Internal Logging";

            // EnabledRadioButton
            this.EnabledRadioButton.AutoSize = true;
            this.EnabledRadioButton.Location = new Point(6, 42);
            this.EnabledRadioButton.MonitorModeDependent = true;
            this.EnabledRadioButton.Name = "EnabledRadioButton";
            this.EnabledRadioButton.Size = new Size(63, 17);
            this.EnabledRadioButton.TabIndex = 1;
            this.EnabledRadioButton.TabStop = true;
            this.EnabledRadioButton.Text = "Enabled";
            this.EnabledRadioButton.UseVisualStyleBackColor = false;
            this.EnabledRadioButton.CheckedChanged += new EventHandler(this.EnabledRadioButton_CheckedChanged);

            // DisabledRadioButton
            this.DisabledRadioButton.AutoSize = true;
            this.DisabledRadioButton.Location = new Point(6, 19);
            this.DisabledRadioButton.MonitorModeDependent = true;
            this.DisabledRadioButton.Name = "DisabledRadioButton";
            this.DisabledRadioButton.Size = new Size(65, 17);
            this.DisabledRadioButton.TabIndex = 0;
            this.DisabledRadioButton.TabStop = true;
            this.DisabledRadioButton.Text = "Disabled";
            this.DisabledRadioButton.UseVisualStyleBackColor = false;
            this.DisabledRadioButton.CheckedChanged += new EventHandler(this.DisabledRadioButton_CheckedChanged);

            // MemoryBufferGroupBox
            this.MemoryBufferGroupBox.Controls.Add(this.LogToNVSRAMRadioButton);
            this.MemoryBufferGroupBox.Controls.Add(this.LogToRAMRadioButton);
            this.MemoryBufferGroupBox.Location = new Point(149, 3);
            this.MemoryBufferGroupBox.Name = "MemoryBufferGroupBox";
            this.MemoryBufferGroupBox.Size = new Size(140, 65);
            this.MemoryBufferGroupBox.TabIndex = 13;
            this.MemoryBufferGroupBox.TabStop = false;
            this.MemoryBufferGroupBox.Text = "Memory Buffer";

            // LogToNVSRAMRadioButton
            this.LogToNVSRAMRadioButton.AutoSize = true;
            this.LogToNVSRAMRadioButton.Location = new Point(6, 42);
            this.LogToNVSRAMRadioButton.MonitorModeDependent = true;
            this.LogToNVSRAMRadioButton.Name = "LogToNVSRAMRadioButton";
            this.LogToNVSRAMRadioButton.Size = new Size(107, 17);
            this.LogToNVSRAMRadioButton.TabIndex = 1;
            this.LogToNVSRAMRadioButton.TabStop = true;
            this.LogToNVSRAMRadioButton.Text = "Log To NVSRAM";
            this.LogToNVSRAMRadioButton.UseVisualStyleBackColor = false;
            this.LogToNVSRAMRadioButton.CheckedChanged += new EventHandler(this.LogToNVSRAMRadioButton_CheckedChanged);

            // LogToRAMRadioButton
            this.LogToRAMRadioButton.AutoSize = true;
            this.LogToRAMRadioButton.Location = new Point(6, 19);
            this.LogToRAMRadioButton.MonitorModeDependent = true;
            this.LogToRAMRadioButton.Name = "LogToRAMRadioButton";
            this.LogToRAMRadioButton.Size = new Size(85, 17);
            this.LogToRAMRadioButton.TabIndex = 0;
            this.LogToRAMRadioButton.TabStop = true;
            this.LogToRAMRadioButton.Text = "Log To RAM";
            this.LogToRAMRadioButton.UseVisualStyleBackColor = false;
            this.LogToRAMRadioButton.CheckedChanged += new EventHandler(this.LogToRAMRadioButton_CheckedChanged);

            // EventsDataGridView
            this.EventsDataGridView.AllowUserToAddRows = false;
            this.EventsDataGridView.AllowUserToDeleteRows = false;
            this.EventsDataGridView.AllowUserToResizeColumns = false;
            this.EventsDataGridView.AllowUserToResizeRows = false;
            this.EventsDataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.EventsDataGridView.BackgroundColor = Color.FromArgb(225, 200, 170);
            this.EventsDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.EventsDataGridView.Columns.AddRange(new DataGridViewColumn[] {
                this.EventNumberColumn,
                this.EventColumn});
            this.EventsDataGridView.Location = new Point(0, 19);
            this.EventsDataGridView.MultiSelect = false;
            this.EventsDataGridView.Name = "EventsDataGridView";
            this.EventsDataGridView.ReadOnly = true;
            this.EventsDataGridView.RowHeadersVisible = false;
            this.EventsDataGridView.ScrollBars = ScrollBars.Vertical;
            this.EventsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.EventsDataGridView.Size = new Size(264, 268);
            this.EventsDataGridView.TabIndex = 10;
            this.EventsDataGridView.CellMouseClick += new DataGridViewCellMouseEventHandler(this.EventsDataGridView_CellMouseClick);
            this.EventsDataGridView.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.EventsDataGridView_CellMouseDoubleClick);

            // EventNumberColumn
            this.EventNumberColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.EventNumberColumn.HeaderText = "Event Num";
            this.EventNumberColumn.Name = "EventNumberColumn";
            this.EventNumberColumn.ReadOnly = true;
            this.EventNumberColumn.Width = 84;

            // EventColumn
            this.EventColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.EventColumn.HeaderText = "Event";
            this.EventColumn.Name = "EventColumn";
            this.EventColumn.ReadOnly = true;

            // EventsPanel
            this.EventsPanel.Controls.Add(this.ClickToEditLabel);
            this.EventsPanel.Controls.Add(this.EventsDataGridView);
            this.EventsPanel.Location = new Point(3, 74);
            this.EventsPanel.Name = "EventsPanel";
            this.EventsPanel.Size = new Size(264, 287);
            this.EventsPanel.TabIndex = 2;

            // InternalDataLoggingControl
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.EventsPanel);
            this.Controls.Add(this.LogViewerButton);
            this.Controls.Add(this.ResetLogDataGroupBox);
            this.Controls.Add(this.LoggingEventGroupBox);
            this.Controls.Add(this.ReadButton);
            this.Controls.Add(this.MemoryBufferConfigGroupBox);
            this.Controls.Add(this.InternalLoggingGroupBox);
            this.Controls.Add(this.MemoryBufferGroupBox);
            this.Name = "InternalDataLoggingControl";
            this.Size = new Size(439, 364);
            this.ResetLogDataGroupBox.ResumeLayout(false);
            this.LoggingEventGroupBox.ResumeLayout(false);
            this.MemoryBufferConfigGroupBox.ResumeLayout(false);
            this.MemoryBufferConfigGroupBox.PerformLayout();
            this.InternalLoggingGroupBox.ResumeLayout(false);
            this.InternalLoggingGroupBox.PerformLayout();
            this.MemoryBufferGroupBox.ResumeLayout(false);
            this.MemoryBufferGroupBox.PerformLayout();
            ((ISupportInitialize)this.EventsDataGridView).EndInit();
            this.EventsPanel.ResumeLayout(false);
            this.EventsPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The two grid columns are private. Column position matters because ReadEvents writes the
        /// number to cell 0 and the name to cell 1.
        /// </summary>
        private DataGridViewTextBoxColumn EventNumberColumn;
        private DataGridViewTextBoxColumn EventColumn;
        /// <summary>
        /// The controls are protected so derived controls and overridden handlers can reach the
        /// same instances the designer code creates.
        /// </summary>
        protected AEGroupBox MemoryBufferConfigGroupBox;
        protected AEGroupBox InternalLoggingGroupBox;
        protected AEGroupBox MemoryBufferGroupBox;
        protected AEGroupBox ResetLogDataGroupBox;
        protected AEGroupBox LoggingEventGroupBox;
        protected AEButton ReadButton;
        protected AELabel ClickToEditLabel;
        protected AEDataGridView EventsDataGridView;
        protected AEButton LogViewerButton;
        protected Panel EventsPanel;
        protected AEButton ResetNVSRAMLogButton;
        protected AEButton ResetRAMLogButton;
        protected AEButton DeleteEventButton;
        protected AEButton AddEditEventButton;
        /// <summary>
        /// A DropDownList combo box, so SelectedIndex is -1 or a position added in the constructor,
        /// and never free text.
        /// </summary>
        protected AEComboBox LoggingEventComboBox;
        protected AERadioButton LinearBufferRadioButton;
        protected AERadioButton CircularBufferRadioButton;
        protected AERadioButton EnabledRadioButton;
        protected AERadioButton DisabledRadioButton;
        protected AERadioButton LogToNVSRAMRadioButton;
        protected AERadioButton LogToRAMRadioButton;
    }
}
