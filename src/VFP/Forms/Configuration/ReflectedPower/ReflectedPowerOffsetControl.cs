/*
 * Edits a device's reflected power offset: a mode chosen from a three-entry list, and an amount
 * that the device reads and writes either in watts or as a percent of setpoint, as picked by a
 * second list. Each value lives in a VariableComplex whose callbacks, wired in the device
 * constructor, copy device readings into the widgets, bold a widget whose user value differs and
 * raise ValuesUpdated on user edits. Read and Send both use the unit list's current index to
 * choose the watt or percent device call.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.ReflectedPower
{
  public class ReflectedPowerOffsetControl : UserControl, IConfigurationPageControl
  {
    /// <summary>
    /// Assigned only by the device constructor; Read and Send dereference it.
    /// </summary>
    protected IReflectedPowerOffset Device { get; set; }

    public virtual bool ReadOnly
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Each value counts on its own, since Send writes them separately: this is true when either
    /// one has a valid user value that differs.
    /// </summary>
    public virtual bool UserValuesDifferent
    {
      get
      {
        return (this.OffsetMode.Different && this.OffsetMode.UserValueValid) || (this.Offset.Different && this.Offset.UserValueValid);
      }
    }

    public event EventHandler ValuesUpdated;
    protected void OnValuesUpdated()
    {
      if (this.ValuesUpdated != null)
        this.ValuesUpdated(this, EventArgs.Empty);
    }

    /// <summary>
    /// The list index is used as the device's UInt16 code in both directions, so the list order
    /// must follow the device's numbering.
    /// </summary>
    public VariableComplex<int, UInt16> OffsetMode { get; } = new VariableComplex<int, UInt16>();

    public VariableComplex<decimal, UInt16> Offset { get; } = new VariableComplex<decimal, UInt16>();

    public ReflectedPowerOffsetControl()
    {
      InitializeComponent();
    }

    public ReflectedPowerOffsetControl(IReflectedPowerOffset device)
      : this()
    {
      this.Device = device;

      this.OffsetMode.DeviceValueUpdatedAction = (value) => this.OffsetModeComboBox.SelectedIndex = value;
      this.OffsetMode.UserValueChangedAction = (value) => this.OnValuesUpdated();
      this.OffsetMode.DifferenceCheckedAction = (different) => this.OffsetModeComboBox.Font = different ? new System.Drawing.Font(this.OffsetModeComboBox.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(this.OffsetModeComboBox.Font, System.Drawing.FontStyle.Regular);
      this.OffsetMode.Conversion = (value) => Convert.ToUInt16(value);
      this.OffsetMode.ReverseConversion = (value) => value;

      // Assigning Value raises ValueChanged when the number changes, which copies the reading into
      // UserValue as well.
      this.Offset.DeviceValueUpdatedAction = (value) => this.OffsetNumUpDown.Value = value;
      this.Offset.UserValueChangedAction = (value) => this.OnValuesUpdated();
      this.Offset.DifferenceCheckedAction = (different) => this.OffsetNumUpDown.Font = different ? new System.Drawing.Font(this.OffsetNumUpDown.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(this.OffsetNumUpDown.Font, System.Drawing.FontStyle.Regular);
      // Convert.ToUInt16 rounds to nearest with ties to even, so 12.5 is sent as 12 and 13.5 as
      // 14; the box's range of 0 to 65535 keeps it from overflowing.
      this.Offset.Conversion = (value) => Convert.ToUInt16(value);
      this.Offset.ReverseConversion = (value) => (decimal)value;


      // Set after Device is assigned: changing the index raises SelectedIndexChanged, which calls
      // Read, so this performs the first device read, in watts.
      this.OffsetValueModeComboBox.SelectedIndex = 0;
    }

    public virtual void Read()
    {
      int status;
      {
        UInt16 offsetMode;
        status = this.Device.GetReflectedPowerOffsetMode(out offsetMode);
        if (status == 0)
          this.OffsetMode.DeviceValueConverted = offsetMode;
      }

      {
        UInt16 offsetVal = 0;
        // Offset is read in the unit shown, which is why changing the unit re-reads it; with no
        // unit selected, Read leaves Offset untouched.
        switch (this.OffsetValueModeComboBox.SelectedIndex)
        {
          case 0:  // 0: Offset by W
            status = this.Device.GetReflectedPowerOffset(out offsetVal);
            break;
          case 1:  // 1: Offset by % of Setpoint
            status = this.Device.GetReflectedPowerOffsetPercent(out offsetVal);
            break;
          default: // only 2 options
            return;
        }

        if (status == 0)
          this.Offset.DeviceValueConverted = offsetVal;
      }
    }

    public virtual void Send()
    {
      // On a nonzero status UserValueSent is skipped, so the mode is left unmarked as sent.
      if(this.OffsetMode.Different && this.OffsetMode.UserValueValid)
      {
        var mode = Convert.ToUInt16(this.OffsetMode.UserValue);
        var status = this.Device.SetReflectedPowerOffsetMode(mode);
        if(status == 0)
        {
          this.OffsetMode.UserValueSent();
        }
      }

      if(this.Offset.Different && this.Offset.UserValueValid)
      {
        switch(this.OffsetValueModeComboBox.SelectedIndex)
        {
          case 0:  // 0: Offset by W
            {
              var status = this.Device.SetReflectedPowerOffset(this.Offset.UserValueConverted);
              if(status == 0)
              {
                this.Offset.UserValueSent();
              }
              break;
            }
          case 1:  // 1: Offset by % of Setpoint
            {
              var status = this.Device.SetReflectedPowerOffsetPercent(this.Offset.UserValueConverted);
              if(status == 0)
              {
                this.Offset.UserValueSent();
              }
              break;
            }
          default: // Don't send any Offset if other value is selected
            break;
        }
      }
    }

    public virtual bool ValuesAreDifferent()
    {
      return UserValuesDifferent;
    }

    protected virtual void OffsetValueModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      Read();
    }

    protected virtual void OffsetNumUpDown_ValueChanged(object sender, EventArgs e)
    {
      this.Offset.UserValue = this.OffsetNumUpDown.Value;
    }

    protected virtual void OffsetModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.OffsetMode.UserValue = this.OffsetModeComboBox.SelectedIndex;
    }


    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.ReflectedPowerMonitorOffsetGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
      this.OffsetModeLabel = new VFP.Forms.BaseControls.AELabel();
      this.OffsetValueModeLabel = new VFP.Forms.BaseControls.AELabel();
      this.OffsetModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
      this.OffsetValueModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
      this.OffsetNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
      this.OffsetLabel = new VFP.Forms.BaseControls.AELabel();
      this.ReflectedPowerMonitorOffsetGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.OffsetNumUpDown)).BeginInit();
      this.SuspendLayout();
      // 
      // ReflectedPowerMonitorOffsetGroupBox
      // 
      this.ReflectedPowerMonitorOffsetGroupBox.BorderWidth = 1F;
      this.ReflectedPowerMonitorOffsetGroupBox.Controls.Add(this.OffsetModeLabel);
      this.ReflectedPowerMonitorOffsetGroupBox.Controls.Add(this.OffsetValueModeLabel);
      this.ReflectedPowerMonitorOffsetGroupBox.Controls.Add(this.OffsetModeComboBox);
      this.ReflectedPowerMonitorOffsetGroupBox.Controls.Add(this.OffsetValueModeComboBox);
      this.ReflectedPowerMonitorOffsetGroupBox.Controls.Add(this.OffsetNumUpDown);
      this.ReflectedPowerMonitorOffsetGroupBox.Controls.Add(this.OffsetLabel);
      this.ReflectedPowerMonitorOffsetGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ReflectedPowerMonitorOffsetGroupBox.Location = new System.Drawing.Point(0, 0);
      this.ReflectedPowerMonitorOffsetGroupBox.Name = "ReflectedPowerMonitorOffsetGroupBox";
      this.ReflectedPowerMonitorOffsetGroupBox.Size = new System.Drawing.Size(282, 102);
      this.ReflectedPowerMonitorOffsetGroupBox.TabIndex = 0;
      this.ReflectedPowerMonitorOffsetGroupBox.TabStop = false;
      this.ReflectedPowerMonitorOffsetGroupBox.Text = "Reflected Power Monitor Offset";
      // 
      // OffsetModeLabel
      // 
      this.OffsetModeLabel.AutoSize = true;
      this.OffsetModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
      this.OffsetModeLabel.Location = new System.Drawing.Point(21, 23);
      this.OffsetModeLabel.Name = "OffsetModeLabel";
      this.OffsetModeLabel.Size = new System.Drawing.Size(65, 13);
      this.OffsetModeLabel.TabIndex = 11;
      this.OffsetModeLabel.Text = "Offset Mode";
      // 
      // OffsetValueModeLabel
      // 
      this.OffsetValueModeLabel.AutoSize = true;
      this.OffsetValueModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
      this.OffsetValueModeLabel.Location = new System.Drawing.Point(21, 50);
      this.OffsetValueModeLabel.Name = "OffsetValueModeLabel";
      this.OffsetValueModeLabel.Size = new System.Drawing.Size(95, 13);
      this.OffsetValueModeLabel.TabIndex = 10;
      this.OffsetValueModeLabel.Text = "Offset Value Mode";
      // 
      // OffsetModeComboBox
      // 
      this.OffsetModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.OffsetModeComboBox.FormattingEnabled = true;
      this.OffsetModeComboBox.Items.AddRange(new object[] {
            "Disabled",
            "Apply Offset",
            "Always 0"});
      this.OffsetModeComboBox.Location = new System.Drawing.Point(182, 20);
      this.OffsetModeComboBox.Name = "OffsetModeComboBox";
      this.OffsetModeComboBox.Size = new System.Drawing.Size(85, 21);
      this.OffsetModeComboBox.TabIndex = 9;
      this.OffsetModeComboBox.SelectedIndexChanged += new System.EventHandler(this.OffsetModeComboBox_SelectedIndexChanged);
      // 
      // OffsetValueModeComboBox
      // 
      this.OffsetValueModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.OffsetValueModeComboBox.FormattingEnabled = true;
      this.OffsetValueModeComboBox.Items.AddRange(new object[] {
            "Watts",
            "% of Setpoint"});
      this.OffsetValueModeComboBox.Location = new System.Drawing.Point(182, 47);
      this.OffsetValueModeComboBox.Name = "OffsetValueModeComboBox";
      this.OffsetValueModeComboBox.Size = new System.Drawing.Size(85, 21);
      this.OffsetValueModeComboBox.TabIndex = 8;
      this.OffsetValueModeComboBox.SelectedIndexChanged += new System.EventHandler(this.OffsetValueModeComboBox_SelectedIndexChanged);
      // 
      // OffsetNumUpDown
      // 
      this.OffsetNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.OffsetNumUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.OffsetNumUpDown.Location = new System.Drawing.Point(182, 74);
      this.OffsetNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
      this.OffsetNumUpDown.MonitorModeDependent = true;
      this.OffsetNumUpDown.Name = "OffsetNumUpDown";
      this.OffsetNumUpDown.OnlyShowSignificantDecimalPlaces = true;
      this.OffsetNumUpDown.Size = new System.Drawing.Size(85, 20);
      this.OffsetNumUpDown.TabIndex = 7;
      this.OffsetNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.OffsetNumUpDown.ValueChanged += new System.EventHandler(this.OffsetNumUpDown_ValueChanged);
      // 
      // OffsetLabel
      // 
      this.OffsetLabel.AutoSize = true;
      this.OffsetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
      this.OffsetLabel.Location = new System.Drawing.Point(21, 76);
      this.OffsetLabel.Name = "OffsetLabel";
      this.OffsetLabel.Size = new System.Drawing.Size(35, 13);
      this.OffsetLabel.TabIndex = 0;
      this.OffsetLabel.Text = "Offset";
      // 
      // ReflectedPowerOffsetControl
      // 
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.Controls.Add(this.ReflectedPowerMonitorOffsetGroupBox);
      this.Name = "ReflectedPowerOffsetControl";
      this.Size = new System.Drawing.Size(282, 102);
      this.ReflectedPowerMonitorOffsetGroupBox.ResumeLayout(false);
      this.ReflectedPowerMonitorOffsetGroupBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.OffsetNumUpDown)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// InitializeComponent never creates this container, so it stays null and Dispose skips it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    protected AEGroupBox ReflectedPowerMonitorOffsetGroupBox;
    protected AELabel OffsetLabel;
    protected AENumericUpDown OffsetNumUpDown;
    protected AELabel OffsetModeLabel;
    protected AELabel OffsetValueModeLabel;
    protected AEComboBox OffsetModeComboBox;
    protected AEComboBox OffsetValueModeComboBox;
  }
}
