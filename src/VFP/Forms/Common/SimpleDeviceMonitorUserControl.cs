/*
 * Shows a one-row status strip for a SimpleDeviceMonitor: comm icon, lock icon, comm details,
 * read-timer state, last command result and an animated logging icon. Assigning Monitor subscribes
 * this control's handlers to the monitor's events and to its comm object's CommandExecuted event.
 * The handlers only swap images and label text, and OnHandleDestroyed removes the same
 * subscriptions. Command results can arrive on any thread and are marshalled to the UI thread
 * before the label is written.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Lib;
using VFP.Properties;

namespace VFP.Forms.Common
{
	public class SimpleDeviceMonitorUserControl : UserControl
	{
		private IContainer components;

		private PictureBox CommPictureBox;

		private PictureBox LockPictureBox;

		private AELabel TimedUpdateLabel;

		private PictureBox LoggingPictureBox;

		private AELabel CommandLabel;

		private AELabel CommLabel;

		protected TableLayoutPanel SimpleMonitorTableLayoutPanel;

		protected System.Windows.Forms.Timer LoggingImageTimer;

		/// <summary>
		/// Index of the next logging animation frame, kept in 0..3 by LoggingImageTimer_Tick.
		/// </summary>
		protected int loggingImageCount
		{
			get;
			set;
		}

		/// <summary>
		/// True while the comm icon shows green, so the next update tick switches it back to blue.
		/// </summary>
		protected bool commFlashOn
		{
			get;
			set;
		}

		protected SimpleDeviceMonitor monitor { get; set; }

		/// <summary>
		/// Time of the last failed command. It starts at DateTime.MinValue, so the first success is
		/// shown at once.
		/// </summary>
		protected DateTime lastErrorTime
		{
			get;
			set;
		}

		public bool CommDetailsVisible
		{
			get
			{
				return this.CommLabel.Visible;
			}
			set
			{
				this.CommLabel.Visible = value;
			}
		}

		public bool ReadTimerStatusVisible
		{
			get
			{
				return this.TimedUpdateLabel.Visible;
			}
			set
			{
				this.TimedUpdateLabel.Visible = value;
			}
		}

		public bool LoggingIconVisible
		{
			get
			{
				return this.LoggingPictureBox.Visible;
			}
			set
			{
				this.LoggingPictureBox.Visible = value;
			}
		}

		public bool LockIconVisible
		{
			get
			{
				return this.LockPictureBox.Visible;
			}
			set
			{
				this.LockPictureBox.Visible = value;
			}
		}

		protected bool loggingFlag
		{
			get;
			set;
		}

		/// <summary>
		/// Needs a non-null monitor with a non-null Device and Comm, since all three are
		/// dereferenced. Only the unlocked case sets the lock image; a locked device keeps the
		/// Locked image set in InitializeComponent.
		/// </summary>
		public SimpleDeviceMonitor Monitor
		{
			set
			{
				this.monitor = value;
				this.monitor.DeviceDisconnected += new EventHandler(this.Monitor_DeviceDisconnected);
				this.monitor.DeviceConnected += new EventHandler(this.Monitor_DeviceConnected);
				this.monitor.DeviceCommObjectChanged += new EventHandler(this.Monitor_DeviceCommObjectChanged);
				this.monitor.DeviceLocked += new EventHandler(this.Monitor_DeviceLocked);
				this.monitor.DeviceUnlocked += new EventHandler(this.Monitor_DeviceUnlocked);
				this.monitor.TimedUpdateStarted += new EventHandler(this.Monitor_TimedUpdateStarted);
				this.monitor.TimedUpdateStopped += new EventHandler(this.Monitor_TimedUpdateStopped);
				this.monitor.UpdateTick += new EventHandler(this.Monitor_UpdateTick);
				this.monitor.LoggingInProgressChanged += new EventHandler(this.Monitor_LoggingInProgressChanged);
				this.monitor.Device.Comm.CommandExecuted += new CommandEventHandler(this.Monitor_DeviceCommandExecuted);
				if (!this.monitor.Device.IsLocked)
				{
					this.LockPictureBox.BackgroundImage = Resources.Unlocked;
				}
				this.CommLabel.Text = this.monitor.Device.Comm.CommDetail;
			}
		}

		/// <summary>
		/// Guards CommandLabel while SetCommandLabel decides what to write.
		/// </summary>
		protected Mutex CommandLabelLock { get; set; } = new Mutex();

		public SimpleDeviceMonitorUserControl()
		{
			this.InitializeComponent();
			this.commFlashOn = false;
			// The lock icon is shown only in ALTEVEL mode.
			if (AppStatus.VFP_MODE != VFPMode.AE)
			{
				this.LockPictureBox.Hide();
			}
			else
			{
				this.LockPictureBox.Show();
			}
		}

		/// <summary>
		/// Alternates the comm icon once per tick: blue, green, blue, and so on, so a running read
		/// timer shows as a blinking icon.
		/// </summary>
		protected virtual void Monitor_UpdateTick(object sender, EventArgs e)
		{
			if (this.commFlashOn)
			{
				this.CommPictureBox.BackgroundImage = Resources.Comm_Blue;
				this.commFlashOn = false;
				return;
			}
			this.CommPictureBox.BackgroundImage = Resources.Comm_Green;
			this.commFlashOn = true;
		}

		/// <summary>
		/// Resets to blue with the flag cleared, so the first tick after this turns the icon green.
		/// </summary>
		protected virtual void Monitor_TimedUpdateStarted(object sender, EventArgs e)
		{
			this.TimedUpdateLabel.Text = "Read Timer is ON";
			this.CommPictureBox.BackgroundImage = Resources.Comm_Blue;
			this.commFlashOn = false;
		}

		protected virtual void Monitor_TimedUpdateStopped(object sender, EventArgs e)
		{
			this.TimedUpdateLabel.Text = "Read Timer is OFF";
			this.CommPictureBox.BackgroundImage = Resources.Comm_Blue;
			this.commFlashOn = false;
		}

		protected virtual void Monitor_DeviceConnected(object sender, EventArgs e)
		{
			this.CommPictureBox.BackgroundImage = Resources.Comm_Blue;
			this.commFlashOn = false;
			this.CommLabel.Text = this.monitor.Device.Comm.CommDetail;
		}

		protected virtual void Monitor_DeviceDisconnected(object sender, EventArgs e)
		{
			this.CommPictureBox.BackgroundImage = Resources.Comm_Disabled;
		}

		protected virtual void Monitor_DeviceCommObjectChanged(object sender, EventArgs e)
		{
			this.CommLabel.Text = this.monitor.Device.Comm.CommDetail;
			this.monitor.Device.Comm.CommandExecuted += new CommandEventHandler(this.Monitor_DeviceCommandExecuted);
		}

		protected virtual void Monitor_DeviceLocked(object sender, EventArgs e)
		{
			this.LockPictureBox.BackgroundImage = Resources.Locked;
		}

		protected virtual void Monitor_DeviceUnlocked(object sender, EventArgs e)
		{
			this.LockPictureBox.BackgroundImage = Resources.Unlocked;
		}

		/// <summary>
		/// CommandExecuted may be raised off the UI thread. BeginInvoke queues the label update
		/// without blocking the caller, and cmdData is captured so the lambda uses this event's
		/// data.
		/// </summary>
		protected virtual void Monitor_DeviceCommandExecuted(object sender, CommandEventArgs e)
		{
			AEBusCmdData cmdData = e.CommandData;
			if (base.InvokeRequired)
			{
				base.BeginInvoke(new MethodInvoker(() =>
				{
					this.SetCommandLabel(cmdData);
				}));
				return;
			}
			this.SetCommandLabel(cmdData);
		}

		protected virtual void Monitor_LoggingInProgressChanged(object sender, EventArgs e)
		{
			if (this.monitor.LoggingInProgress)
			{
				this.LoggingImageTimer.Start();
				return;
			}
			this.LoggingImageTimer.Stop();
		}

		/// <summary>
		/// A CSR of 0 means success, a positive CSR is a device status code, and a negative CSR is
		/// a communication failure. An error stays shown for at least 3 s: after an error at t, a
		/// success at t+1 s leaves the error text, but a success at t+3.5 s writes "Command
		/// Accepted".
		/// </summary>
		protected virtual void SetCommandLabel(AEBusCmdData cmdData)
		{
			this.CommandLabelLock.WaitOne();
			if (cmdData.CSR == 0)
			{
				TimeSpan timeSpan = DateTime.Now.Subtract(this.lastErrorTime);
				if (timeSpan.TotalMilliseconds > 3000)
				{
					this.CommandLabel.Text = "Command Accepted";
				}
			}
			else if (cmdData.CSR > 0)
			{
				this.lastErrorTime = DateTime.Now;
				string empty = string.Empty;
				// The CSR is narrowed to a byte for the lookup, and the description comes back
				// through the ref string.
				this.monitor.Device.GetCSRDescription((byte)cmdData.CSR, ref empty);
				this.CommandLabel.Text = string.Format("Cmd {0}: {1}", cmdData.Command, empty);
			}
			else
			{
				this.lastErrorTime = DateTime.Now;
				this.CommandLabel.Text = string.Format("Cmd {0}: Communication Error", cmdData.Command);
			}
			this.CommandLabelLock.ReleaseMutex();
		}

		/// <summary>
		/// Message 16 is the Win32 WM_CLOSE message; stopping the animation timer first keeps it
		/// from ticking while the control closes.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == 16)
			{
				this.LoggingImageTimer.Stop();
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// Removing a new delegate works because delegates compare equal by target and method. This
		/// stops the monitor from calling into a control whose handle is gone. Only the current
		/// Comm object's subscription is removed.
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e)
		{
			if (this.monitor != null)
			{
				this.monitor.DeviceDisconnected -= new EventHandler(this.Monitor_DeviceDisconnected);
				this.monitor.DeviceConnected -= new EventHandler(this.Monitor_DeviceConnected);
				this.monitor.DeviceCommObjectChanged -= new EventHandler(this.Monitor_DeviceCommObjectChanged);
				this.monitor.DeviceLocked -= new EventHandler(this.Monitor_DeviceLocked);
				this.monitor.DeviceUnlocked -= new EventHandler(this.Monitor_DeviceUnlocked);
				this.monitor.TimedUpdateStarted -= new EventHandler(this.Monitor_TimedUpdateStarted);
				this.monitor.TimedUpdateStopped -= new EventHandler(this.Monitor_TimedUpdateStopped);
				this.monitor.UpdateTick -= new EventHandler(this.Monitor_UpdateTick);
				this.monitor.LoggingInProgressChanged -= new EventHandler(this.Monitor_LoggingInProgressChanged);
				this.monitor.Device.Comm.CommandExecuted -= new CommandEventHandler(this.Monitor_DeviceCommandExecuted);
			}
			base.OnHandleDestroyed(e);
		}

		/// <summary>
		/// Shows Logging_2 to Logging_5 in turn, one per one-second tick; at count 3 it shows
		/// Logging_5 and wraps to 0. When logging stops, the icon keeps whichever frame it reached.
		/// </summary>
		protected virtual void LoggingImageTimer_Tick(object sender, EventArgs e)
		{
			switch (this.loggingImageCount)
			{
				case 0:
				{
					this.LoggingPictureBox.BackgroundImage = Resources.Logging_2;
					break;
				}
				case 1:
				{
					this.LoggingPictureBox.BackgroundImage = Resources.Logging_3;
					break;
				}
				case 2:
				{
					this.LoggingPictureBox.BackgroundImage = Resources.Logging_4;
					break;
				}
				case 3:
				{
					this.LoggingPictureBox.BackgroundImage = Resources.Logging_5;
					break;
				}
			}
			this.loggingImageCount = (this.loggingImageCount + 1) % 4;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.TimedUpdateLabel = new AELabel();
			this.CommandLabel = new AELabel();
			this.LoggingPictureBox = new PictureBox();
			this.LockPictureBox = new PictureBox();
			this.CommPictureBox = new PictureBox();
			this.CommLabel = new AELabel();
			this.SimpleMonitorTableLayoutPanel = new TableLayoutPanel();
			this.LoggingImageTimer = new System.Windows.Forms.Timer(this.components);
			((ISupportInitialize)(this.LoggingPictureBox)).BeginInit();
			((ISupportInitialize)(this.LockPictureBox)).BeginInit();
			((ISupportInitialize)(this.CommPictureBox)).BeginInit();
			this.SimpleMonitorTableLayoutPanel.SuspendLayout();
			base.SuspendLayout();
			this.TimedUpdateLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.TimedUpdateLabel.AutoSize = true;
			this.TimedUpdateLabel.BorderStyle = BorderStyle.Fixed3D;
			this.TimedUpdateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8f);
			this.TimedUpdateLabel.Location = new Point(115, 3);
			this.TimedUpdateLabel.Margin = new Padding(0, 3, 0, 0);
			this.TimedUpdateLabel.Name = "TimedUpdateLabel";
			this.TimedUpdateLabel.Size = new Size(98, 21);
			this.TimedUpdateLabel.TabIndex = 0;
			this.TimedUpdateLabel.Text = "Read Timer Is OFF";
			this.TimedUpdateLabel.TextAlign = ContentAlignment.MiddleCenter;
			this.CommandLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.CommandLabel.BorderStyle = BorderStyle.Fixed3D;
			this.CommandLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8f);
			this.CommandLabel.Location = new Point(213, 3);
			this.CommandLabel.Margin = new Padding(0, 3, 0, 0);
			this.CommandLabel.Name = "CommandLabel";
			this.CommandLabel.Size = new Size(519, 21);
			this.CommandLabel.TabIndex = 0;
			this.CommandLabel.Text = "Command Response";
			this.CommandLabel.TextAlign = ContentAlignment.MiddleLeft;
			this.LoggingPictureBox.BackgroundImage = Resources.Logging_Disabled;
			this.LoggingPictureBox.BackgroundImageLayout = ImageLayout.Zoom;
			this.LoggingPictureBox.Location = new Point(735, 3);
			this.LoggingPictureBox.Name = "LoggingPictureBox";
			this.LoggingPictureBox.Size = new Size(15, 15);
			this.LoggingPictureBox.TabIndex = 5;
			this.LoggingPictureBox.TabStop = false;
			this.LockPictureBox.Anchor = AnchorStyles.None;
			this.LockPictureBox.BackgroundImage = Resources.Locked;
			this.LockPictureBox.BackgroundImageLayout = ImageLayout.Zoom;
			this.LockPictureBox.Location = new Point(24, 4);
			this.LockPictureBox.Name = "LockPictureBox";
			this.LockPictureBox.Size = new Size(15, 15);
			this.LockPictureBox.TabIndex = 1;
			this.LockPictureBox.TabStop = false;
			this.LockPictureBox.Visible = false;
			this.CommPictureBox.Anchor = AnchorStyles.None;
			this.CommPictureBox.BackgroundImage = Resources.Comm_Blue;
			this.CommPictureBox.BackgroundImageLayout = ImageLayout.Zoom;
			this.CommPictureBox.Location = new Point(3, 4);
			this.CommPictureBox.Name = "CommPictureBox";
			this.CommPictureBox.Size = new Size(15, 15);
			this.CommPictureBox.TabIndex = 0;
			this.CommPictureBox.TabStop = false;
			this.CommLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.CommLabel.AutoSize = true;
			this.CommLabel.BorderStyle = BorderStyle.Fixed3D;
			this.CommLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8f);
			this.CommLabel.Location = new Point(42, 3);
			this.CommLabel.Margin = new Padding(0, 3, 0, 0);
			this.CommLabel.Name = "CommLabel";
			this.CommLabel.Size = new Size(73, 21);
			this.CommLabel.TabIndex = 0;
			this.CommLabel.Text = "Comm Details";
			this.CommLabel.TextAlign = ContentAlignment.MiddleCenter;
			this.SimpleMonitorTableLayoutPanel.ColumnCount = 6;
			this.SimpleMonitorTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.SimpleMonitorTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.SimpleMonitorTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.SimpleMonitorTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.SimpleMonitorTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.SimpleMonitorTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.SimpleMonitorTableLayoutPanel.Controls.Add(this.CommPictureBox, 0, 0);
			this.SimpleMonitorTableLayoutPanel.Controls.Add(this.LoggingPictureBox, 5, 0);
			this.SimpleMonitorTableLayoutPanel.Controls.Add(this.LockPictureBox, 1, 0);
			this.SimpleMonitorTableLayoutPanel.Controls.Add(this.CommandLabel, 4, 0);
			this.SimpleMonitorTableLayoutPanel.Controls.Add(this.TimedUpdateLabel, 3, 0);
			this.SimpleMonitorTableLayoutPanel.Controls.Add(this.CommLabel, 2, 0);
			this.SimpleMonitorTableLayoutPanel.Dock = DockStyle.Fill;
			this.SimpleMonitorTableLayoutPanel.Location = new Point(0, 0);
			this.SimpleMonitorTableLayoutPanel.Name = "SimpleMonitorTableLayoutPanel";
			this.SimpleMonitorTableLayoutPanel.RowCount = 1;
			this.SimpleMonitorTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.SimpleMonitorTableLayoutPanel.Size = new Size(753, 24);
			this.SimpleMonitorTableLayoutPanel.TabIndex = 6;
			this.LoggingImageTimer.Interval = 1000;
			this.LoggingImageTimer.Tick += new EventHandler(this.LoggingImageTimer_Tick);
			base.Controls.Add(this.SimpleMonitorTableLayoutPanel);
			base.Name = "SimpleDeviceMonitorUserControl";
			base.Size = new Size(753, 24);
			((ISupportInitialize)(this.LoggingPictureBox)).EndInit();
			((ISupportInitialize)(this.LockPictureBox)).EndInit();
			((ISupportInitialize)(this.CommPictureBox)).EndInit();
			this.SimpleMonitorTableLayoutPanel.ResumeLayout(false);
			this.SimpleMonitorTableLayoutPanel.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
