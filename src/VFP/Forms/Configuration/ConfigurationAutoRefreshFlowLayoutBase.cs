/*
 * Hosts configuration child controls in a flow panel and fans each page operation (Read, Send,
 * ValuesAreDifferent, ReadOnly) out to the children that implement IConfigurationPageControl.
 * AddControl wires a child's ValuesUpdated into this control's own event and registers its
 * settings as a named child. Workspace settings are passed back down to children by that name.
 * UpdateControl refreshes children only while the Auto Refresh box is checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Workspace;

namespace VFP.Forms.Configuration
{
	public class ConfigurationAutoRefreshFlowLayoutBase : AECustomSettingsBaseUserControl, IConfigurationPageControl, ITimedUpdateControl
	{
		private EventHandler valuesUpdated;

		private IContainer components;

		private AEFlowLayoutPanel ConfigControlsFlowLayoutPanel;

		private AECheckBox AutoRefreshCheckBox;

		public bool ReadFlag { get; protected set; }

		/// <summary>
		/// Top-down flow turns wrapping off so children stay in one column; any other direction
		/// lets them wrap.
		/// </summary>
		public new FlowDirection Flow
		{
			get
			{
				return this.ConfigControlsFlowLayoutPanel.FlowDirection;
			}
			set
			{
				this.ConfigControlsFlowLayoutPanel.FlowDirection = value;
				if (value == FlowDirection.TopDown)
				{
					this.ConfigControlsFlowLayoutPanel.WrapContents = false;
					return;
				}
				this.ConfigControlsFlowLayoutPanel.WrapContents = true;
			}
		}

		public new PanelAlignment Alignment
		{
			get
			{
				return this.ConfigControlsFlowLayoutPanel.Alignment;
			}
			set
			{
				this.ConfigControlsFlowLayoutPanel.Alignment = value;
			}
		}

		/// <summary>
		/// A handler already in the invocation list is not added again, so repeated subscription
		/// raises it only once.
		/// </summary>
		public event EventHandler ValuesUpdated
		{
			add
			{
				if (this.valuesUpdated == null || !Enumerable.Contains<Delegate>(this.valuesUpdated.GetInvocationList(), value))
				{
					this.valuesUpdated += value;
				}
			}
			remove
			{
				this.valuesUpdated -= value;
			}
		}

		/// <summary>
		/// True only when every IConfigurationPageControl child is read-only; with no such children
		/// it stays true.
		/// </summary>
		public bool ReadOnly
		{
			get
			{
				bool readOnly = true;
				foreach (Control panelControl in this.ConfigControlsFlowLayoutPanel.PanelControls)
				{
					if (panelControl is IConfigurationPageControl)
					{
						readOnly &= ((IConfigurationPageControl)(panelControl as IConfigurationPageControl)).ReadOnly;
					}
				}
				return readOnly;
			}
		}

		public ConfigurationAutoRefreshFlowLayoutBase()
		{
			this.InitializeComponent();
			base.Dock = DockStyle.Fill;
		}

		/// <summary>
		/// The child's settings are stored under its ControlName, which
		/// ParseWorkspaceDynamicSettings later uses as the key to find them.
		/// </summary>
		public void AddControl(UserControl control, WidthAdjust widthAdjust = WidthAdjust.None)
		{
			this.ConfigControlsFlowLayoutPanel.AddControl(control, widthAdjust);
			if (control is IConfigurationPageControl)
			{
				((IConfigurationPageControl)(control as IConfigurationPageControl)).ValuesUpdated += new EventHandler(this.Controls_ValuesUpdated);
			}
			if (control is AECustomSettingsBaseUserControl)
			{
				AECustomSettingsBaseUserControl aECustomSettingsBaseUserControl = (AECustomSettingsBaseUserControl)control;
				base.Settings.SetChild(aECustomSettingsBaseUserControl.ControlName, aECustomSettingsBaseUserControl.Settings, -1);
			}
		}

		public virtual void AddFlowBreakDummy()
		{
			this.ConfigControlsFlowLayoutPanel.AddFlowBreakDummy();
		}

		/// <summary>
		/// True if any child reports a difference. A child that is not an IConfigurationPageControl
		/// gives null from the cast, and the resulting exception is swallowed, so such children
		/// count as unchanged.
		/// </summary>
		public virtual bool ValuesAreDifferent()
		{
			bool flag = false;
			foreach (Control panelControl in this.ConfigControlsFlowLayoutPanel.PanelControls)
			{
				try
				{
					flag |= ((IConfigurationPageControl)(panelControl as IConfigurationPageControl)).ValuesAreDifferent();
				}
				catch
				{
				}
			}
			return flag;
		}

		public virtual void Read()
		{
			foreach (Control panelControl in this.ConfigControlsFlowLayoutPanel.PanelControls)
			{
				if (!(panelControl is IConfigurationPageControl))
				{
					continue;
				}
				((IConfigurationPageControl)(panelControl as IConfigurationPageControl)).Read();
			}
		}

		public virtual void Send()
		{
			foreach (Control panelControl in this.ConfigControlsFlowLayoutPanel.PanelControls)
			{
				if (!(panelControl is IConfigurationPageControl))
				{
					continue;
				}
				((IConfigurationPageControl)(panelControl as IConfigurationPageControl)).Send();
			}
		}

		/// <summary>
		/// Re-raises a child's update with the child as sender.
		/// </summary>
		private void Controls_ValuesUpdated(object sender, EventArgs e)
		{
			if (this.valuesUpdated != null)
			{
				this.valuesUpdated(sender, e);
			}
		}

		/// <summary>
		/// Children with their own timed update handle themselves; of the rest, only read-only page
		/// controls are re-read, and editable ones are left as they are.
		/// </summary>
		public void UpdateControl()
		{
			if (!this.AutoRefreshCheckBox.Checked)
			{
				return;
			}
			foreach (Control panelControl in this.ConfigControlsFlowLayoutPanel.PanelControls)
			{
				if (panelControl is ITimedUpdateControl)
				{
					((ITimedUpdateControl)(panelControl as ITimedUpdateControl)).UpdateControl();
				}
				else if (panelControl is IConfigurationPageControl && ((IConfigurationPageControl)(panelControl as IConfigurationPageControl)).ReadOnly)
				{
					((IConfigurationPageControl)(panelControl as IConfigurationPageControl)).Read();
				}
			}
		}

		/// <summary>
		/// Base settings are applied first, then each child whose ControlName has an entry. A
		/// missing or unparsable "AutoRefresh" value leaves the checkbox as it was; "True" checks
		/// it.
		/// </summary>
		public override void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
		{
			base.ParseWorkspaceDynamicSettings(settings);
			foreach (Control panelControl in this.ConfigControlsFlowLayoutPanel.PanelControls)
			{
				if (!(panelControl is AECustomSettingsBaseUserControl))
				{
					continue;
				}
				AECustomSettingsBaseUserControl aECustomSettingsBaseUserControl = (AECustomSettingsBaseUserControl)panelControl;
				if (!Enumerable.Contains<string>(settings.Children.Keys, aECustomSettingsBaseUserControl.ControlName))
				{
					continue;
				}
				aECustomSettingsBaseUserControl.ParseWorkspaceDynamicSettings(settings.Children[aECustomSettingsBaseUserControl.ControlName]);
			}
			bool flag;
			if (settings.ValueKeys.Contains("AutoRefresh") && bool.TryParse(settings.Values["AutoRefresh"], out flag))
			{
				this.AutoRefreshCheckBox.Checked = flag;
			}
		}

		/// <summary>
		/// Caps the auto-sizing flow panel at this control's size so it cannot grow past its host.
		/// </summary>
		protected virtual void ConfigurationDualPulseStateDependentFlowLayoutBase_Resize(object sender, EventArgs e)
		{
			this.ConfigControlsFlowLayoutPanel.MaximumSize = base.Size;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.ConfigControlsFlowLayoutPanel = new AEFlowLayoutPanel();
			this.AutoRefreshCheckBox = new AECheckBox();
			base.SuspendLayout();
			this.ConfigControlsFlowLayoutPanel.Alignment = PanelAlignment.TopLeft;
			this.ConfigControlsFlowLayoutPanel.AutoSize = true;
			this.ConfigControlsFlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.ConfigControlsFlowLayoutPanel.FlowDirection = FlowDirection.TopDown;
			this.ConfigControlsFlowLayoutPanel.Location = new Point(0, 0);
			this.ConfigControlsFlowLayoutPanel.Margin = new Padding(2);
			this.ConfigControlsFlowLayoutPanel.Name = "ConfigControlsFlowLayoutPanel";
			this.ConfigControlsFlowLayoutPanel.Size = new Size(0, 0);
			this.ConfigControlsFlowLayoutPanel.TabIndex = 2;
			this.ConfigControlsFlowLayoutPanel.WrapContents = false;
			this.AutoRefreshCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.AutoRefreshCheckBox.AutoSize = true;
			this.AutoRefreshCheckBox.Location = new Point(168, 196);
			this.AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
			this.AutoRefreshCheckBox.Size = new Size(109, 21);
			this.AutoRefreshCheckBox.TabIndex = 3;
			this.AutoRefreshCheckBox.Text = "Auto Refresh";
			this.AutoRefreshCheckBox.UseVisualStyleBackColor = false;
			base.Controls.Add(this.AutoRefreshCheckBox);
			base.Controls.Add(this.ConfigControlsFlowLayoutPanel);
			base.Name = "ConfigurationAutoRefreshFlowLayoutBase";
			base.Size = new Size(295, 229);
			base.Resize += new EventHandler(this.ConfigurationDualPulseStateDependentFlowLayoutBase_Resize);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
