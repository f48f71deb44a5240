/*
 * Edits a device's reflection coefficient as a magnitude and an angle, each shown in a numeric box
 * with two decimal places and held in a Variable<decimal>. The device constructor wires each
 * variable to copy device readings into its box, bold the box when the user value differs and
 * raise ValuesUpdated on user edits. Read fetches both numbers in one device call and Send writes
 * both together, so the pair behaves as one setting.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.ReflectionCoefficient
{
  /// <summary>
  /// Base control for the Refletion Coefficient values
  /// </summary>
  public class ReflectionCoefficientControl : UserControl, IConfigurationPageControl
  {
    /// <summary>
    /// The device
    /// </summary>
    protected IReflectionCoefficient Device { get; set; }

    /// <summary>
    /// Both values must be valid and at least one must differ, because Send writes the pair in a
    /// single call and cannot send one without the other.
    /// </summary>
    public virtual bool UserValuesDifferent
    {
      get
      {
        return (this.Magnitude.Different || this.Angle.Different) && this.Magnitude.UserValueValid && this.Angle.UserValueValid;
      }
    }

    public virtual bool ReadOnly
    {
      get
      {
        return false;
      }
    }

    public event EventHandler ValuesUpdated;
    protected virtual void OnValuesUpdated()
    {
      if (this.ValuesUpdated != null)
        this.ValuesUpdated(this, EventArgs.Empty);
    }

    /// <summary>
    /// Accepts a value when Convert.ToSingle converts it without throwing.
    /// </summary>
    public Variable<decimal> Magnitude { get; } = new Variable<decimal>
    {
      ValidCheck = (value) =>
      {
        try
        {
          Convert.ToSingle(value);
          return true;
        }
        catch
        {
          return false;
        }
      }
    };

    public Variable<decimal> Angle { get; } = new Variable<decimal>
    {
      ValidCheck = (value) =>
      {
        try
        {
          Convert.ToSingle(value);
          return true;
        }
        catch
        {
          return false;
        }
      }
    };

    public ReflectionCoefficientControl()
    {
      InitializeComponent();
    }

    public ReflectionCoefficientControl(IReflectionCoefficient device)
      : this()
    {
      this.Device = device;

      #region Magnitude
      this.Magnitude.DeviceValueUpdatedAction = (value) => this.GammaMagnitudeNumUpDown.Value = value;
      this.Magnitude.UserValueChangedAction = (value) => this.OnValuesUpdated();
      this.Magnitude.DifferenceCheckedAction = (different) => this.GammaMagnitudeNumUpDown.Font = different ? new System.Drawing.Font(this.GammaMagnitudeNumUpDown.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(this.GammaMagnitudeNumUpDown.Font, System.Drawing.FontStyle.Regular);
      #endregion Magnitude


      #region Angle
      this.Angle.DeviceValueUpdatedAction = (value) => this.GammaAngleNumUpDown.Value = value;
      this.Angle.UserValueChangedAction = (value) => this.OnValuesUpdated();
      this.Angle.DifferenceCheckedAction = (different) => this.GammaAngleNumUpDown.Font = different ? new System.Drawing.Font(this.GammaAngleNumUpDown.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(this.GammaAngleNumUpDown.Font, System.Drawing.FontStyle.Regular);
      #endregion Angle
    }

    public virtual void Read()
    {
      float magnitude;
      float angle;
      // One call returns both numbers; on a nonzero status neither is updated, yet ValuesUpdated
      // is still raised at the end.
      var status = this.Device.GetReflectionCoefficient(out magnitude, out angle);
      if (status == 0)
      {
        // Convert.ToDecimal throws for NaN, infinity or values beyond decimal's range. Each
        // conversion has its own catch, so a bad magnitude leaves the old magnitude in place while
        // the angle still updates.
        try
        {
          this.Magnitude.DeviceValue = Convert.ToDecimal(magnitude);
        }
        catch
        {
          // eat it
        }
        try
        {
          this.Angle.DeviceValue = Convert.ToDecimal(angle);
        }
        catch
        {
          // eat it
        }
      }

      this.OnValuesUpdated();
    }

    public virtual void Send()
    {
      // The pair is sent when either part changed, and both parts are marked sent only when the
      // device returns status 0.
      if (this.Magnitude.Different || this.Angle.Different)
      {
        if(this.Magnitude.UserValueValid && this.Angle.UserValueValid)
        {
          // A float keeps about seven significant digits, so large box values are rounded:
          // 123456789.12 becomes 123456792.
          var mag = Convert.ToSingle(this.Magnitude.UserValue);
          var ang = Convert.ToSingle(this.Angle.UserValue);
          var status = this.Device.SetReflectionCoefficient(mag, ang);
          if(status == 0)
          {
            this.Magnitude.UserValueSent();
            this.Angle.UserValueSent();
          }
        }
      }
    }

    public virtual bool ValuesAreDifferent()
    {
      return UserValuesDifferent;
    }

    /// <summary>
    /// Copies the box into UserValue; this also runs when DeviceValueUpdatedAction sets Value to a
    /// different number.
    /// </summary>
    protected virtual void GammaMagnitudeNumUpDown_ValueChanged(object sender, EventArgs e)
    {
      this.Magnitude.UserValue = this.GammaMagnitudeNumUpDown.Value;
    }

    protected virtual void GammaAngleNumUpDown_ValueChanged(object sender, EventArgs e)
    {
      this.Angle.UserValue = this.GammaAngleNumUpDown.Value;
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
      this.ReflectionCoefficientGroupBox = new BaseControls.AEGroupBox();
      this.GammaAngleNumUpDown = new BaseControls.AENumericUpDown();
      this.GammaAngleLabel = new BaseControls.AELabel();
      this.GammaMagnitudeNumUpDown = new BaseControls.AENumericUpDown();
      this.GammaMagnitudeLabel = new BaseControls.AELabel();
      this.ReflectionCoefficientGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.GammaAngleNumUpDown)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.GammaMagnitudeNumUpDown)).BeginInit();
      this.SuspendLayout();
      // 
      // ReflectionCoefficientGroupBox
      // 
      this.ReflectionCoefficientGroupBox.BorderWidth = 1F;
      this.ReflectionCoefficientGroupBox.Controls.Add(this.GammaAngleNumUpDown);
      this.ReflectionCoefficientGroupBox.Controls.Add(this.GammaAngleLabel);
      this.ReflectionCoefficientGroupBox.Controls.Add(this.GammaMagnitudeNumUpDown);
      this.ReflectionCoefficientGroupBox.Controls.Add(this.GammaMagnitudeLabel);
      this.ReflectionCoefficientGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ReflectionCoefficientGroupBox.Location = new System.Drawing.Point(0, 0);
      this.ReflectionCoefficientGroupBox.Name = "ReflectionCoefficientGroupBox";
      this.ReflectionCoefficientGroupBox.Size = new System.Drawing.Size(273, 94);
      this.ReflectionCoefficientGroupBox.TabIndex = 0;
      this.ReflectionCoefficientGroupBox.TabStop = false;
      this.ReflectionCoefficientGroupBox.Text = "Reflection Coefficient";
      // 
      // GammaAngleNumUpDown
      // 
      this.GammaAngleNumUpDown.DecimalPlaces = 2;
      this.GammaAngleNumUpDown.Location = new System.Drawing.Point(170, 55);
      this.GammaAngleNumUpDown.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
      this.GammaAngleNumUpDown.Minimum = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
      this.GammaAngleNumUpDown.MonitorModeDependent = true;
      this.GammaAngleNumUpDown.Name = "GammaAngleNumUpDown";
      this.GammaAngleNumUpDown.Size = new System.Drawing.Size(97, 20);
      this.GammaAngleNumUpDown.TabIndex = 3;
      this.GammaAngleNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.GammaAngleNumUpDown.ValueChanged += new System.EventHandler(this.GammaAngleNumUpDown_ValueChanged);
      // 
      // GammaAngleLabel
      // 
      this.GammaAngleLabel.AutoSize = true;
      this.GammaAngleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
      this.GammaAngleLabel.Location = new System.Drawing.Point(6, 57);
      this.GammaAngleLabel.Name = "GammaAngleLabel";
      this.GammaAngleLabel.Size = new System.Drawing.Size(73, 13);
      this.GammaAngleLabel.TabIndex = 2;
      this.GammaAngleLabel.Text = "Gamma Angle";
      // 
      // GammaMagnitudeNumUpDown
      // 
      this.GammaMagnitudeNumUpDown.DecimalPlaces = 2;
      this.GammaMagnitudeNumUpDown.Location = new System.Drawing.Point(170, 29);
      this.GammaMagnitudeNumUpDown.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
      this.GammaMagnitudeNumUpDown.Minimum = new decimal(new int[] {
            1000000000,
            0,
            0,
            -2147483648});
      this.GammaMagnitudeNumUpDown.MonitorModeDependent = true;
      this.GammaMagnitudeNumUpDown.Name = "GammaMagnitudeNumUpDown";
      this.GammaMagnitudeNumUpDown.Size = new System.Drawing.Size(97, 20);
      this.GammaMagnitudeNumUpDown.TabIndex = 1;
      this.GammaMagnitudeNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.GammaMagnitudeNumUpDown.ValueChanged += new System.EventHandler(this.GammaMagnitudeNumUpDown_ValueChanged);
      // 
      // GammaMagnitudeLabel
      // 
      this.GammaMagnitudeLabel.AutoSize = true;
      this.GammaMagnitudeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
      this.GammaMagnitudeLabel.Location = new System.Drawing.Point(6, 31);
      this.GammaMagnitudeLabel.Name = "GammaMagnitudeLabel";
      this.GammaMagnitudeLabel.Size = new System.Drawing.Size(96, 13);
      this.GammaMagnitudeLabel.TabIndex = 0;
      this.GammaMagnitudeLabel.Text = "Gamma Magnitude";
      // 
      // ReflectionCoefficientControl
      // 
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.Controls.Add(this.ReflectionCoefficientGroupBox);
      this.Name = "ReflectionCoefficientControl";
      this.Size = new System.Drawing.Size(273, 94);
      this.ReflectionCoefficientGroupBox.ResumeLayout(false);
      this.ReflectionCoefficientGroupBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.GammaAngleNumUpDown)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.GammaMagnitudeNumUpDown)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// InitializeComponent never creates this container, so it stays null and Dispose skips it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    protected AEGroupBox ReflectionCoefficientGroupBox;
    protected AENumericUpDown GammaMagnitudeNumUpDown;
    protected AELabel GammaMagnitudeLabel;
    protected AENumericUpDown GammaAngleNumUpDown;
    protected AELabel GammaAngleLabel;
  }
}
