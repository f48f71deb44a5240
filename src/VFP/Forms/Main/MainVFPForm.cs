/*
 * Main device window. It builds the Tools, Advanced and Window menus and a row of image buttons
 * from lists the caller supplies, and turns user clicks into events that carry a name, leaving the
 * actual work to subscribers. The connect/disconnect, settings and timer buttons and their menu
 * twins raise request events with empty arguments. The device's Connected, Disconnected and
 * CommObjectChanged events and the timer start and stop notifications flow back in to swap
 * tooltips, text and images, marshalled onto the UI thread when needed. The menuItems map, filled
 * by the Set methods, ties each name to its enabled and disabled images and is read by the
 * enabled-change handlers and by AddVisibleTool. SetMenuItems inserts at the top of Tools, so its
 * entries stay above the commands whatever the call order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VFP.Forms.Main
{
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using VFP.Forms.Common;
    using VFP.Lib;
    using VFP.Properties;
    using VFP.Workspace;

    public partial class MainVFPForm : DeviceBaseForm
    {
        #region Private Fields

        /// <summary>
        /// The device whose Comm object supplies the connection state and the Connected and
        /// Disconnected events. Only the parameterized constructor sets it, so with the
        /// parameterless constructor it stays null and the connect/disconnect handlers and
        /// FormClosing cannot use it.
        /// </summary>
        private IMainVFP device;

        #endregion

        #region Private Events 
        
        /// <summary>
        /// Backing delegate for DisconnectCall. It stays null until a subscriber is added, which is
        /// why every raise site checks for null first; the other backing fields below follow the
        /// same rule.
        /// </summary>
        private EventHandler disconnectCall;

        private EventHandler connectCall;

        private EventHandler timedUpdateToggleCall;

        private EventHandler commSettingsCall;

        /// <summary>
        /// Carries the name of a form entry picked from the Tools, Advanced or Window menus or from
        /// a form button; the command delegate below carries command names instead.
        /// </summary>
        private MenuSelectionEventHandler formMenuItemSelected;

        private MenuSelectionEventHandler commandMenuItemSelected;

        #endregion

        #region Constuctors

        /// <summary>
        /// Builds only the designer layout; device stays null here.
        /// </summary>
        public MainVFPForm()
        {
            InitializeComponent();
        }

        public MainVFPForm(IMainVFP _device)
        {
            InitializeComponent();

            // Assigning device first matters because the subscriptions below and every later
            // handler read device.Comm.
            device = _device;

            // Setup device connection events.
            device.Comm.Connected += Device_Connected;
            device.Comm.Disconnected += Device_Disconnected;
            // Lets the form re-subscribe when the device swaps its Comm object; see
            // Device_CommObjectChanged.
            device.CommObjectChanged += Device_CommObjectChanged;

            // In AE mode the logo in the last table column, hidden by the designer, is shown.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                AEModePictureBox.Visible = true;
            }
        }

        #endregion
        
        #region Public Events

        /// <summary>
        /// The custom accessors reject a handler already in the invocation list (same target and
        /// method), so subscribing twice still runs it only once per raise. Removal is
        /// unconditional; removing a handler that is not present leaves the delegate unchanged.
        /// </summary>
        public event EventHandler DisconnectCall
        {
            add
            {
                if (disconnectCall == null
                    || !disconnectCall.GetInvocationList().Contains(value))
                {
                    disconnectCall += value;
                }
            }

            remove
            {
                disconnectCall -= value;
            }
        }

        /// <summary>
        /// Same duplicate-guarded add as DisconnectCall; it is raised when a connect or disconnect
        /// click finds the device disconnected.
        /// </summary>
        public event EventHandler ConnectCall
        {
            add
            {
                if (connectCall == null
                    || !connectCall.GetInvocationList().Contains(value))
                {
                    connectCall += value;
                }
            }

            remove
            {
                connectCall -= value;
            }
        }

        /// <summary>
        /// Raised by both the timer button and the read timer menu item; this form only requests
        /// the toggle and does not track whether the request succeeded.
        /// </summary>
        public event EventHandler TimedUpdateToggleCall
        {
            add
            {
                if (timedUpdateToggleCall == null
                    || !timedUpdateToggleCall.GetInvocationList().Contains(value))
                {
                    timedUpdateToggleCall += value;
                }
            }

            remove
            {
                timedUpdateToggleCall -= value;
            }
        }

        public event EventHandler CommSettingsCall
        {
            add
            {
                if (commSettingsCall == null
                    || !commSettingsCall.GetInvocationList().Contains(value))
                {
                    commSettingsCall += value;
                }
            }

            remove
            {
                commSettingsCall -= value;
            }
        }

        /// <summary>
        /// Subscribers receive the entry's menu Text or button Tag as SelectionName.
        /// </summary>
        public event MenuSelectionEventHandler FormMenuItemSelected
        {
            add
            {
                if (formMenuItemSelected == null
                    || !formMenuItemSelected.GetInvocationList().Contains(value))
                {
                    formMenuItemSelected += value;
                }
            }

            remove
            {
                formMenuItemSelected -= value;
            }
        }

        /// <summary>
        /// Same as FormMenuItemSelected but for entries added by the two command methods.
        /// </summary>
        public event MenuSelectionEventHandler CommandMenuItemSelected
        {
            add
            {
                if (commandMenuItemSelected == null
                    || !commandMenuItemSelected.GetInvocationList().Contains(value))
                {
                    commandMenuItemSelected += value;
                }
            }

            remove
            {
                commandMenuItemSelected -= value;
            }
        }
        #endregion 

        #region Protected Properties

        /// <summary>
        /// Set true by TimedUpdateStarted and false by TimedUpdateStopped;
        /// TimedReadButton_EnabledChanged reads it to choose between the running and off timer
        /// images when the button is re-enabled.
        /// </summary>
        protected bool timedReadRunning { get; set; }
        /// <summary>
        /// Maps an entry name to its (enabled, disabled) image pair. Only entries given both images
        /// are stored, and names must be unique across all four Set methods because Dictionary.Add
        /// throws ArgumentException on a repeated key. Menu item Text and button Tag are the lookup
        /// keys.
        /// </summary>
        protected Dictionary<string, Tuple<Image, Image>> menuItems { get; set; } = new Dictionary<string, Tuple<Image, Image>>();
        /// <summary>
        /// Controls registered through AddCustomSettingsControl; ParseWorkspaceDynamicSettings
        /// later restores their settings.
        /// </summary>
        protected List<IWorkspaceDynamicSettingsControl> customSettingsControls { get; set; } = new List<IWorkspaceDynamicSettingsControl>();
        #endregion
        
        #region Public Methods

        /// <summary>
        /// Tuple fields are name, enabled image and disabled image. Each name becomes a Tools
        /// entry; only when both images are given does it also get a flat 29x29 button in the basic
        /// panel and a menuItems record.
        /// </summary>
        public virtual void SetMenuItems(List<Tuple<string, Image, Image>> menuItems)
        {
            int count = 0;

            foreach (var menu in menuItems)
            {
                ToolStripItem item = new ToolStripMenuItem(menu.Item1);
                item.Click += CustomFormMenuItem_Click;
                // Inserting at count puts entries with images at the top in input order, above
                // anything already in Tools. Because count grows only for those entries, an entry
                // without images is pushed down by later ones: inputs A (images), B (none), C
                // (images) yield A, C, B.
                toolsToolStripMenuItem.DropDownItems.Insert(count, item);

                if (menu.Item2 != null && menu.Item3 != null)
                {
                    item.Image = menu.Item2;
                    // The enabled-change handler is attached only after the images are known,
                    // since it indexes menuItems by Text and would throw for a name that was never
                    // stored.
                    item.EnabledChanged += CustomMenuItem_EnabledChanged;

                    Button button = new Button();
                    button.Text = "";
                    button.Size = new Size(29, 29);
                    button.FlatStyle = FlatStyle.Flat;
                    button.FlatAppearance.BorderSize = 0;
                    button.BackgroundImage = menu.Item2;
                    button.BackgroundImageLayout = ImageLayout.Center;
                    // The tag carries the name so the shared click and enabled handlers can
                    // recover it from the button.
                    button.Tag = menu.Item1;
                    button.Click += CustomFormButtonItem_Click;

                    ToolTip toolTip = new ToolTip();
                    toolTip.SetToolTip(button, menu.Item1);
                    button.EnabledChanged += CustomButtonItem_EnabledChanged;

                    BasicButtonsFlowLayoutPanel.Controls.Add(button);
                    this.menuItems.Add(menu.Item1, new Tuple<Image, Image>(menu.Item2, menu.Item3));

                    count++;
                }
            }
        }

        /// <summary>
        /// Tuple fields are name, a Func&lt;int&gt;, enabled image and disabled image. Entries are
        /// appended after a single separator, so they follow the form entries; an empty list adds
        /// nothing, not even the separator.
        /// </summary>
        public virtual void SetMenuCommands(List<Tuple<string, Func<int>, Image, Image>> menuCommands)
        {
            if (menuCommands.Count == 0)
            {
                return;
            }

            // Add a separator if there any commands.
            toolsToolStripMenuItem.DropDownItems.Add(new ToolStripSeparator());

            foreach (var command in menuCommands)
            {
                ToolStripItem item = new ToolStripMenuItem(command.Item1);
                // Command entries raise CommandMenuItemSelected rather than FormMenuItemSelected,
                // with the entry's Text as SelectionName.
                item.Click += CustomCommandMenuItem_Click;
                toolsToolStripMenuItem.DropDownItems.Add(item);

                if (command.Item3 != null && command.Item4 != null)
                {
                    item.Image = command.Item3;
                    item.EnabledChanged += CustomMenuItem_EnabledChanged;

                    Button button = new Button();
                    button.Text = "";
                    button.Size = new Size(29, 29);
                    button.FlatStyle = FlatStyle.Flat;
                    button.FlatAppearance.BorderSize = 0;
                    button.BackgroundImage = command.Item3;
                    button.BackgroundImageLayout = ImageLayout.Center;
                    button.Tag = command.Item1;
                    button.Click += CustomCommandButtonItem_Click;

                    ToolTip toolTip = new ToolTip();
                    toolTip.SetToolTip(button, command.Item1);
                    button.EnabledChanged += CustomButtonItem_EnabledChanged;

                    BasicButtonsFlowLayoutPanel.Controls.Add(button);
                    menuItems.Add(command.Item1, new Tuple<Image, Image>(command.Item3, command.Item4));
                }
            }
        }

        /// <summary>
        /// Does nothing outside AE mode. In AE mode the Advanced menu becomes visible even for an
        /// empty list, entries are appended in input order, and entries with images get their
        /// buttons in the advanced panel instead of the basic one.
        /// </summary>
        public virtual void SetAdvancedMenuItems(List<Tuple<string, Image, Image>> advancedMenuItems)
        {
            if (AppStatus.VFP_MODE != VFPMode.AE)
            {
                return;
            }

            advancedToolStripMenuItem.Visible = true;

            foreach (var menu in advancedMenuItems)
            {
                ToolStripItem item = new ToolStripMenuItem(menu.Item1);
                item.Click += CustomFormMenuItem_Click;
                advancedToolStripMenuItem.DropDownItems.Add(item);

                if (menu.Item2 != null && menu.Item3 != null)
                {
                    item.Image = menu.Item2;
                    item.EnabledChanged += CustomMenuItem_EnabledChanged;

                    Button button = new Button();
                    button.Text = "";
                    button.Size = new Size(29, 29);
                    button.FlatStyle = FlatStyle.Flat;
                    button.FlatAppearance.BorderSize = 0;
                    button.BackgroundImage = menu.Item2;
                    button.BackgroundImageLayout = ImageLayout.Center;
                    button.Tag = menu.Item1;
                    button.Click += CustomFormButtonItem_Click;

                    ToolTip toolTip = new ToolTip();
                    toolTip.SetToolTip(button, menu.Item1);
                    button.EnabledChanged += CustomButtonItem_EnabledChanged;
                    AdvancedButtonsFlowLayoutPanel.Controls.Add(button);
                    menuItems.Add(menu.Item1, new Tuple<Image, Image>(menu.Item2, menu.Item3));
                }
            }
        }

        /// <summary>
        /// Returns early when the list is empty or the mode is not AE, so the separator appears
        /// only when commands follow. Unlike SetAdvancedMenuItems, it does not make the Advanced
        /// menu visible itself.
        /// </summary>
        public virtual void SetAdvancedMenuCommands(List<Tuple<string, Func<int>, Image, Image>> menuCommands)
        {
            if (menuCommands.Count == 0 || AppStatus.VFP_MODE != VFPMode.AE)
            {
                return;
            }

            // Add a separator if there are any commands.
            advancedToolStripMenuItem.DropDownItems.Add(new ToolStripSeparator());

            foreach (var command in menuCommands)
            {
                ToolStripItem item = new ToolStripMenuItem(command.Item1);
                item.Click += CustomCommandMenuItem_Click;
                advancedToolStripMenuItem.DropDownItems.Add(item);

                if (command.Item3 != null && command.Item4 != null)
                {
                    item.Image = command.Item3;
                    item.EnabledChanged += CustomMenuItem_EnabledChanged;

                    Button button = new Button();
                    button.Text = "";
                    button.Size = new Size(29, 29);
                    button.FlatStyle = FlatStyle.Flat;
                    button.FlatAppearance.BorderSize = 0;
                    button.BackgroundImage = command.Item3;
                    button.BackgroundImageLayout = ImageLayout.Center;
                    button.Tag = command.Item1;
                    button.Click += CustomCommandButtonItem_Click;

                    // These buttons use the designer's shared StandardButtonToolTip, whereas the
                    // other Set methods create one ToolTip per button.
                    StandardButtonToolTip.SetToolTip(button, command.Item1);
                    button.EnabledChanged += CustomButtonItem_EnabledChanged;
                    AdvancedButtonsFlowLayoutPanel.Controls.Add(button);
                    menuItems.Add(command.Item1, new Tuple<Image, Image>(command.Item3, command.Item4));
                }
            }
        }

        /// <summary>
        /// Names not in menuItems are ignored, so only entries registered with both images can
        /// appear under Window. Setting Name to the tool name lets RemoveVisibleTool find the entry
        /// by key; a second call with the same name adds a second entry.
        /// </summary>
        public virtual void AddVisibleTool(string tool)
        {
            if (menuItems.Keys.Contains(tool))
            { 
                windowToolStripMenuItem.Enabled = true;

                ToolStripItem item = new ToolStripMenuItem();
                item.Name = tool;
                item.Text = tool;
                item.Image = menuItems[tool].Item1;
                // Clicking a Window entry raises FormMenuItemSelected with the tool name, the same
                // as choosing it from Tools.
                item.Click += CustomFormMenuItem_Click;
                item.EnabledChanged += CustomMenuItem_EnabledChanged;

                windowToolStripMenuItem.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// Looks up the first Window entry whose Name matches the tool. Once the last entry is gone
        /// the Window menu is disabled again, undoing the enable in AddVisibleTool.
        /// </summary>
        public virtual void RemoveVisibleTool(string tool)
        {
            ToolStripItem item = windowToolStripMenuItem.DropDownItems[tool];
            windowToolStripMenuItem.DropDownItems.Remove(item);

            if (windowToolStripMenuItem.DropDownItems.Count == 0)
            {
                windowToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Keeps the control for later parsing and stores its Settings in the inherited Settings
        /// under its ControlName, the same key ParseWorkspaceDynamicSettings looks for.
        /// </summary>
        protected void AddCustomSettingsControl(IWorkspaceDynamicSettingsControl control)
        {
            customSettingsControls.Add(control);
            Settings.SetChild(control.ControlName, control.Settings);
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Passes each registered control the child settings stored under its ControlName and skips
        /// controls with no matching child; the base class then parses the rest.
        /// </summary>
        public override void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            foreach (var control in customSettingsControls)
            {
                if (settings.ChildrenKeys.Contains(control.ControlName))
                {
                    control.ParseWorkspaceDynamicSettings(settings.Children[control.ControlName]);
                }
            }

            base.ParseWorkspaceDynamicSettings(settings);
        }

        /// <summary>
        /// Refreshes each control in the inherited updateControls collection, in order.
        /// </summary>
        public override void UpdateForm()
        {
            foreach (var control in updateControls)
            {
                control.UpdateControl();
            }
        }

        /// <summary>
        /// DebuggerStepThrough keeps the debugger from stepping into this frequently called
        /// override.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        protected override void WndProc(ref Message m)
        {
            // If the message is a parent notify message and this form is not already focused.
            if (m.Msg == 0x0210 && !this.Focused)
            {
                // Activate this form.
                this.Activate();
            }

            // Every message, including the one handled above, still reaches the base
            // implementation.
            base.WndProc(ref m);
        }

        /// <summary>
        /// For a device name "X" the title is "X", seven spaces, the application name, seven
        /// spaces, then the part number and revision joined with no space. Refresh repaints at
        /// once.
        /// </summary>
        public override void SetFormTitle(string deviceName)
        {
            this.Text = deviceName + "       " + AppConstants.APPLICATION_NAME + "       " + AppConstants.APPLICATION_PART_NUMBER + AppConstants.APPLICATION_PART_REVISION;

            this.Refresh();
        }

        #endregion

        #region Protected Event Handlers

        /// <summary>
        /// Uses the menu item's Text as the selection name, so that text must equal the name passed
        /// to the Set methods or to AddVisibleTool.
        /// </summary>
        protected virtual void CustomFormMenuItem_Click(object sender, EventArgs e)
        {
            if (formMenuItemSelected != null)
            {
                var args = new MenuSelectionEventArgs();
                args.SelectionName = ((ToolStripItem)sender).Text;
                formMenuItemSelected(this, args);
            }
        }

        protected virtual void CustomCommandMenuItem_Click(object sender, EventArgs e)
        {
            if (commandMenuItemSelected != null)
            {
                var args = new MenuSelectionEventArgs();
                args.SelectionName = ((ToolStripItem)sender).Text;
                commandMenuItemSelected(this, args);
            }
        }

        /// <summary>
        /// Swaps between the enabled image (Item1) and the disabled image (Item2) stored under the
        /// item's Text; the Text must be a menuItems key or the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        protected virtual void CustomMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            ToolStripItem item = (ToolStripItem)sender;

            if (item.Enabled)
            {
                item.Image = menuItems[item.Text].Item1;
            }
            else
            {
                item.Image = menuItems[item.Text].Item2;
            }
        }

        /// <summary>
        /// Buttons report their Tag, which holds the same name as the matching menu entry, so a
        /// button and its menu item raise identical selections.
        /// </summary>
        protected virtual void CustomFormButtonItem_Click(object sender, EventArgs e)
        {
            if (formMenuItemSelected != null)
            {
                var args = new MenuSelectionEventArgs();
                args.SelectionName = (string)((Button)sender).Tag;
                formMenuItemSelected(this, args);
            }
        }

        protected virtual void CustomCommandButtonItem_Click(object sender, EventArgs e)
        {
            if (commandMenuItemSelected != null)
            {
                var args = new MenuSelectionEventArgs();
                args.SelectionName = (string)((Button)sender).Tag;
                commandMenuItemSelected(this, args);
            }
        }

        /// <summary>
        /// The same image swap as for menu items, keyed by the button's Tag.
        /// </summary>
        protected virtual void CustomButtonItem_EnabledChanged(object sender, EventArgs e)
        {
            Button button = (Button)sender;

            if (button.Enabled)
            {
                button.BackgroundImage = menuItems[(string)button.Tag].Item1;
            }
            else
            {
                button.BackgroundImage = menuItems[(string)button.Tag].Item2;
            }
        }

        /// <summary>
        /// Builds a fresh ToolTip on each call and shows the button's Tag text over the button; Tag
        /// must be non-null.
        /// </summary>
        protected virtual void CustomButtonItem_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip = new ToolTip();
            toolTip.Show((sender as Button).Tag.ToString(), (Button)sender);
        }

        /// <summary>
        /// The direction depends on device.Comm.IsConnected at click time, not on the button's
        /// current image or tooltip; the connect/disconnect menu item repeats this logic.
        /// </summary>
        protected virtual void ConnectDisconnectButton_Click(object sender, EventArgs e)
        {
            if (device.Comm.IsConnected)
            {
                if (disconnectCall != null)
                {
                    disconnectCall(this, EventArgs.Empty);
                }
            }
            else
            {
                if (connectCall != null)
                {
                    connectCall(this, EventArgs.Empty);
                }
            }
        }

        protected virtual void CommunicationSettingsButton_Click(object sender, EventArgs e)
        {
            if (commSettingsCall != null)
            {
                commSettingsCall(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Only raises the toggle request; the images and text change later, when
        /// TimedUpdateStarted or TimedUpdateStopped arrives.
        /// </summary>
        protected virtual void TimedReadButton_Click(object sender, EventArgs e)
        {
            if (timedUpdateToggleCall != null)
            {
                timedUpdateToggleCall(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Shows the disabled image while the button is disabled; otherwise timedReadRunning picks
        /// the running or off image. Device_Connected and Device_Disconnected drive the Enabled
        /// changes.
        /// </summary>
        protected virtual void TimedReadButton_EnabledChanged(object sender, EventArgs e)
        {
            if (!TimedReadButton.Enabled)
            {
                TimedReadButton.BackgroundImage = Resources.Timer_Disabled;
            }
            else
            {
                if (timedReadRunning)
                {
                    TimedReadButton.BackgroundImage = Resources.Timer;
                }
                else
                {
                    TimedReadButton.BackgroundImage = Resources.Timer_Off;
                }
            }
        }

        /// <summary>
        /// Menu counterpart of TimedReadButton_Click, raising the same toggle request.
        /// </summary>
        protected virtual void readTimerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (timedUpdateToggleCall != null)
            {
                timedUpdateToggleCall(this, EventArgs.Empty);
            }
        }

        protected virtual void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (commSettingsCall != null)
            {
                commSettingsCall(this, EventArgs.Empty);
            }
        }

        protected virtual void connectDisconnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (device.Comm.IsConnected)
            {
                if (disconnectCall != null)
                {
                    disconnectCall(this, EventArgs.Empty);
                }
            }
            else
            {
                if (connectCall != null)
                {
                    connectCall(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Hides instead of closing, so FormClosing does not run and the device subscriptions stay
        /// in place.
        /// </summary>
        protected virtual void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// The dialog is modal and blocks this form until it closes.
        /// </summary>
        protected virtual void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutForm form = new AboutForm();
            form.ShowDialog();
        }

        /// <summary>
        /// Detaches from the device's current Comm object and from CommObjectChanged, matching the
        /// subscriptions made in the constructor and in Device_CommObjectChanged.
        /// </summary>
        protected virtual void MainVFPForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Remove device connection events.
            device.Comm.Connected -= Device_Connected;
            device.Comm.Disconnected -= Device_Disconnected;
            device.CommObjectChanged -= Device_CommObjectChanged;
        }

        /// <summary>
        /// Connection events may arrive off the UI thread. When InvokeRequired, each update is
        /// queued with BeginInvoke and runs later on the UI thread in posting order; otherwise the
        /// same updates run directly. Enabling TimedReadButton fires
        /// TimedReadButton_EnabledChanged, which picks the timer image.
        /// </summary>
        protected virtual void Device_Connected(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)delegate () { StandardButtonToolTip.SetToolTip(ConnectDisconnectButton, "Disconnect"); });
                this.BeginInvoke((MethodInvoker)delegate () { connectDisconnectToolStripMenuItem.Text = "Disconnect"; });
                this.BeginInvoke((MethodInvoker)delegate () { TimedReadButton.Enabled = true; });
                this.BeginInvoke((MethodInvoker)delegate () { ConnectDisconnectButton.BackgroundImage = Resources.Disconnect; connectDisconnectToolStripMenuItem.Image = Resources.Disconnect; });
            }
            else
            {
                StandardButtonToolTip.SetToolTip(ConnectDisconnectButton, "Disconnect");
                connectDisconnectToolStripMenuItem.Text = "Disconnect";
                TimedReadButton.Enabled = true;
                ConnectDisconnectButton.BackgroundImage = Resources.Disconnect;
                connectDisconnectToolStripMenuItem.Image = Resources.Disconnect;
            }
        }

        /// <summary>
        /// Mirror of Device_Connected: the label, tooltip and images switch to Connect, and
        /// disabling TimedReadButton makes its EnabledChanged handler show the disabled timer
        /// image.
        /// </summary>
        protected virtual void Device_Disconnected(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {

                this.BeginInvoke((MethodInvoker)delegate () { StandardButtonToolTip.SetToolTip(ConnectDisconnectButton, "Connect"); });
                this.BeginInvoke((MethodInvoker)delegate () { connectDisconnectToolStripMenuItem.Text = "Connect"; });
                this.BeginInvoke((MethodInvoker)delegate () { TimedReadButton.Enabled = false; });
                this.BeginInvoke((MethodInvoker)delegate () { ConnectDisconnectButton.BackgroundImage = Resources.Connect; connectDisconnectToolStripMenuItem.Image = Resources.Connect; });
            }
            else
            {
                StandardButtonToolTip.SetToolTip(ConnectDisconnectButton, "Connect");
                connectDisconnectToolStripMenuItem.Text = "Connect";
                TimedReadButton.Enabled = false;
                ConnectDisconnectButton.BackgroundImage = Resources.Connect;
                connectDisconnectToolStripMenuItem.Image = Resources.Connect;
            }
        }

        /// <summary>
        /// Subscribes to the Comm object the device now holds, then runs the matching handler once
        /// so the controls reflect its current state without waiting for an event.
        /// </summary>
        protected virtual void Device_CommObjectChanged(object sender, EventArgs e)
        {
            device.Comm.Connected += Device_Connected;
            device.Comm.Disconnected += Device_Disconnected;
            
            if (device.Comm.IsConnected)
            {
                Device_Connected(sender, e);
            }
            else
            {
                Device_Disconnected(sender, e);
            }
        }

        /// <summary>
        /// Off the UI thread the whole method is reposted and the call returns, so the flag is
        /// always set on the UI thread. The visuals change only while the button is enabled; if it
        /// is disabled, the flag still records the state so TimedReadButton_EnabledChanged shows
        /// the running image once the button is enabled.
        /// </summary>
        public virtual void FormManager_TimedUpdateStarted(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)delegate () { FormManager_TimedUpdateStarted(sender, e); });
                return;
            }

            if (TimedReadButton.Enabled)
            {
                TimedReadButton.BackgroundImage = Resources.Timer;
                StandardButtonToolTip.SetToolTip(TimedReadButton, "Turn Off Read Timer");
                readTimerToolStripMenuItem.Image = Resources.Timer;
                readTimerToolStripMenuItem.Text = "Turn Off Read Timer";
            }

            timedReadRunning = true;
        }

        /// <summary>
        /// Unlike the start handler, this one checks Enabled and clears the flag on the calling
        /// thread and posts only the visual updates, so timedReadRunning can be false before the
        /// off images appear.
        /// </summary>
        public virtual void FormManager_TimedUpdateStopped(object sender, EventArgs e)
        {
            if (TimedReadButton.Enabled)
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke((MethodInvoker)delegate () { StandardButtonToolTip.SetToolTip(TimedReadButton, "Turn On Read Timer"); });
                    this.BeginInvoke((MethodInvoker)delegate () { TimedReadButton.BackgroundImage = Resources.Timer_Off; readTimerToolStripMenuItem.Image = Resources.Timer_Off; readTimerToolStripMenuItem.Text = "Turn On Read Timer"; });
                }
                else
                {
                    TimedReadButton.BackgroundImage = Resources.Timer_Off;
                    StandardButtonToolTip.SetToolTip(TimedReadButton, "Turn On Read Timer");
                    readTimerToolStripMenuItem.Image = Resources.Timer_Off;
                    readTimerToolStripMenuItem.Text = "Turn On Read Timer";
                }
            }

            timedReadRunning = false;
        }
        #endregion
    }
}
