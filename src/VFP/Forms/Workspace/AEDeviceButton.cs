/*
 * Shows one device as a checkable button, with a right-click menu for connect/disconnect,
 * communication settings, delete and, in AE mode, forced mapping. The device's Connected,
 * Disconnected and NameChanged events update the button image, the first menu label and the
 * caption. Menu choices and double-clicks are passed to the owner as events, except that
 * double-clicking a connected device opens its main window through the device's forms manager.
 */
namespace VFP.Forms.Workspace
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Forms.BaseControls;
    using Lib;
    using VFP.Properties;
    using VFP.Workspace;

    /// <summary>
    /// Workspace button representing a single device. The button is placed
    /// on a tab page of the Workspace control.
    /// </summary>
    public class AEDeviceButton : AERadioButton
    {
        /// <summary>
        /// Raised for both connect and disconnect requests; the subscriber decides which one from
        /// the device state.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        public event EventHandler ConnectDisconnectCall;
        public event EventHandler CommunicationSettingsCall;
        public event EventHandler DeleteCall;

        protected DeviceInfo DevInfo { get; set; }

        public AEDeviceButton(DeviceInfo devInfo) : base()
        {
            InitializeComponent();

            this.DevInfo = devInfo;

            this.FlatAppearance.BorderColor = AppConstants.VFP_ACCENT_COLOR;
            this.FlatAppearance.MouseDownBackColor = AppConstants.VFP_ACCENT_DOWN_COLOR;
            this.FlatAppearance.MouseOverBackColor = AppConstants.VFP_MOUSE_OVER_COLOR;
            this.FlatAppearance.CheckedBackColor = AppConstants.VFP_ACCENT_COLOR;


            this.SetStyle(ControlStyles.StandardClick, true);
            this.ContextMenuStrip = new AEContextMenuStrip();
            // The first item's label is switched between "Connect" and "Disconnect" by the
            // connection handlers, which find it by index 0, so it must stay first.
            this.ContextMenuStrip.Items.Add("Connect").Click += ContextMenuStripItem_Clicked;
            this.ContextMenuStrip.Items.Add("Communication Settings").Click += ContextMenuStripItem_Clicked;
            this.ContextMenuStrip.Items.Add("Delete").Click += ContextMenuStripItem_Clicked;
            // Force Mapping exists only in ALTEVEL mode, and always follows the three fixed items.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                var item = (ToolStripMenuItem)this.ContextMenuStrip.Items.Add("Force Mapping");
                item.CheckOnClick = true;
                item.Checked = devInfo.ForcedMapping;
                item.CheckedChanged += ForcedMappingMenuItem_CheckChanged;
            }

            this.Text = devInfo.Name;

            // InitializeComponent has already set the disconnected image, so only the connected
            // case needs handling here.
            if (devInfo.IsConnected)
            {
                this.BackgroundImage = Resources.DeviceConnected;
            }

            devInfo.Connected += Device_Connected;
            devInfo.Disconnected += Device_Disconnected;
            devInfo.NameChanged += Device_GUIDChanged;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (this.Checked)
            {
                // Only the alpha channel differs: 200 while checked, 90 otherwise, so hovering a
                // checked button shows a stronger tint.
                this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(200, 210, 185, 150);
            }
            else
            {
                this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(90, 210, 185, 150);
            }
        }


        /// <summary>
        /// A disconnected device asks the owner to connect. A connected one opens its main window,
        /// which the forms manager rebuilds if it was disposed.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            base.OnDoubleClick(e);

            if (!DevInfo.IsConnected)
            {
                if (this.ConnectDisconnectCall != null)
                    ConnectDisconnectCall(this, e);
            }
            else
            {
                DevInfo.FormsManager.ShowMainVFPForm();
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Right)
            {
                // Point.Empty converted to screen coordinates is the button's top-left corner, so
                // the menu opens there.
                var p = this.PointToScreen(System.Drawing.Point.Empty);
                ContextMenuStrip.Show(p);
            }
        }

        public virtual void Device_Connected(Object sender, EventArgs e)
        {
            this.BackgroundImage = Resources.DeviceConnected;
            ContextMenuStrip.Items[0].Text = "Disconnect";
        }

        public virtual void Device_Disconnected(Object sender, EventArgs e)
        {
            this.BackgroundImage = Resources.DeviceDisconnected;
            ContextMenuStrip.Items[0].Text = "Connect";
        }

        public virtual void Device_GUIDChanged(Object sender, NameChangeEventArgs e)
        {
            this.Text = e.NewName;
        }

        /// <summary>
        /// Writes the menu check straight back to the device info each time it changes.
        /// </summary>
        protected virtual void ForcedMappingMenuItem_CheckChanged(object sender, EventArgs e)
        {
            DevInfo.ForcedMapping = (sender as ToolStripMenuItem).Checked;
        }

        /// <summary>
        /// Dispatches on the item's current text. Both labels of the first item therefore raise
        /// ConnectDisconnectCall, and any other text raises nothing.
        /// </summary>
        protected virtual void ContextMenuStripItem_Clicked(object sender, EventArgs e)
        {
            var item = (ToolStripMenuItem)sender;
            if (item.Text == "Connect" || item.Text == "Disconnect")
            {
                if (ConnectDisconnectCall != null)
                    ConnectDisconnectCall(this, EventArgs.Empty);
            }
            if (item.Text == "Communication Settings")
            {
                if (CommunicationSettingsCall != null)
                    CommunicationSettingsCall(this, EventArgs.Empty);
            }
            if (item.Text == "Delete")
            {
                if (DeleteCall != null)
                    DeleteCall(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Unsubscribing here stops the device info from calling into a button whose window no
        /// longer exists.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            DevInfo.Connected -= Device_Connected;
            DevInfo.Disconnected -= Device_Disconnected;
            DevInfo.NameChanged -= Device_GUIDChanged;

        }

        /// <summary>
        /// Default look before any device state is known: button-style appearance, disconnected
        /// image centred, caption along the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AEDeviceButton
            // 
            this.Appearance = System.Windows.Forms.Appearance.Button;
            this.BackgroundImage = global::VFP.Properties.Resources.DeviceDisconnected;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Size = new System.Drawing.Size(100, 100);
            this.TextAlign = System.Drawing.ContentAlignment.BottomCenter;

            this.ResumeLayout(false);

        }
    }
}
