/*
 * Extends the pulse-sync burst output-delays control with a row of per-state RF output delay times
 * in microseconds. The constructor passes the device to the base control and keeps it as Device,
 * typed to the delay-times interface. Read runs the base reading first and then the delay-time
 * getter. InitializeComponent adds a Percentage caption at y 156 and a Time row at y 180. It grows
 * the group box from 138 to 207 so the new rows fit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Hal;

using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Pulsing {
  //--------------------------------------------------------------------------------
  public class MeasuredPulsingParametersPsyncBurstOutputDelayTimesFormat2Control : MeasuredPulsingParametersPsyncBurstOutputDelaysFormat2Control {
    private IContainer components;
    private AELabel TimeLabel;
    /// <summary>
    /// Like the State 1 percentage box, this box sits on the left at x 170. Its tab index of 27
    /// puts it after the State 0 box, which has 26.
    /// </summary>
    protected AETextBox DelayTimeState1TextBox;
    protected AETextBox DelayTimeState0TextBox;
    private AELabel PercentageLabel;

    /// <summary>
    /// Same object as the one passed to the base constructor, declared with the delay-times
    /// interface so Read can reach GetMeasuredPulsingParametersStateRFOutputDelayTimes.
    /// </summary>
    protected IMeasuredPulsingParametersPsyncBurstOutputDelayTimesFormat2 Device { get; set; }

    //--------------------------------------------------
    public MeasuredPulsingParametersPsyncBurstOutputDelayTimesFormat2Control() {
      // Attaches no device, so Device stays null and Read needs the device constructor.
      InitializeComponent();
    }
    public MeasuredPulsingParametersPsyncBurstOutputDelayTimesFormat2Control( IMeasuredPulsingParametersPsyncBurstOutputDelayTimesFormat2 device) : base( device) {
      InitializeComponent();

      this.Device = device;
    }

    public override void Read() {
      // base.Read fills the frequency, duty cycle and percentage boxes first. The delay times
      // follow and stay unchanged if their call fails.
      base.Read();

      // UInt32, wider than the UInt16 used for the percentage delays.
      UInt32 delayTimeState1, delayTimeState0;
      if( this.Device.GetMeasuredPulsingParametersStateRFOutputDelayTimes( out delayTimeState1, out delayTimeState0) == (int)VFPStatus.SUCCESS) {
        // Delay times are whole microseconds, shown without scaling.
        DelayTimeState1TextBox.Text = delayTimeState1.ToString() + " us";
        DelayTimeState0TextBox.Text = delayTimeState0.ToString() + " us";
      }
    }

    protected override void Dispose( bool disposing) {
      if( disposing && components != null) {
        components.Dispose();
      }
      base.Dispose( disposing);
    }

    /// <summary>
    /// This runs after the base constructor, so the locations set here override the inherited delay
    /// rows and move them down below the burst fields.
    /// </summary>
    private void InitializeComponent() {
      this.TimeLabel = new VFP.Forms.BaseControls.AELabel();
      this.DelayTimeState1TextBox = new VFP.Forms.BaseControls.AETextBox();
      this.DelayTimeState0TextBox = new VFP.Forms.BaseControls.AETextBox();
      this.PercentageLabel = new VFP.Forms.BaseControls.AELabel();
      this.MeasuredPulsingParametersGroupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // RFOutputDelaysState1TextBox
      // 
      this.RFOutputDelaysState1TextBox.Location = new System.Drawing.Point(170, 153);
      // 
      // RFOutputDelaysState0TextBox
      // 
      this.RFOutputDelaysState0TextBox.Location = new System.Drawing.Point(246, 153);
      // 
      // StateRFOutputDelaysLabel
      // 
      this.StateRFOutputDelaysLabel.Location = new System.Drawing.Point(15, 122);
      // 
      // State0Label
      // 
      this.State0Label.Location = new System.Drawing.Point(243, 137);
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(167, 137);
      // 
      // MeasuredPulsingParametersGroupBox
      // 
      this.MeasuredPulsingParametersGroupBox.Controls.Add(this.PercentageLabel);
      this.MeasuredPulsingParametersGroupBox.Controls.Add(this.TimeLabel);
      this.MeasuredPulsingParametersGroupBox.Controls.Add(this.DelayTimeState1TextBox);
      this.MeasuredPulsingParametersGroupBox.Controls.Add(this.DelayTimeState0TextBox);
      this.MeasuredPulsingParametersGroupBox.Size = new System.Drawing.Size(322, 207);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.StateRFOutputDelaysLabel, 0);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.label1, 0);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.State0Label, 0);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.PsyncInLabel, 0);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.PSyncInFrequencyTextBox, 0);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.RFOutputLabel, 0);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.RFOutputFrequencyTextBox, 0);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.PSyncInDutyCycleTextBox, 0);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.RFOutputDutyCycleTextBox, 0);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.FrequencyLabel, 0);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.DutyCycleLabel, 0);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.PSyncInBurstDutyCycleTextBox, 0);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.PsyncInBurstFrequencyTextBox, 0);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.RFOutputDelaysState0TextBox, 0);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.RFOutputDelaysState1TextBox, 0);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.DelayTimeState0TextBox, 0);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.DelayTimeState1TextBox, 0);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.TimeLabel, 0);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.PercentageLabel, 0);
      // 
      // TimeLabel
      // 
      this.TimeLabel.AutoSize = true;
      this.TimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
      this.TimeLabel.Location = new System.Drawing.Point(15, 183);
      this.TimeLabel.Name = "TimeLabel";
      this.TimeLabel.Size = new System.Drawing.Size(39, 17);
      this.TimeLabel.TabIndex = 28;
      this.TimeLabel.Text = "Time";
      // 
      // DelayTimeState1TextBox
      // 
      this.DelayTimeState1TextBox.Anchor = ( (AnchorStyles) ( (AnchorStyles.Top | AnchorStyles.Right)));
      this.DelayTimeState1TextBox.BackColor = System.Drawing.Color.Linen;
      this.DelayTimeState1TextBox.Location = new System.Drawing.Point(170, 180);
      this.DelayTimeState1TextBox.MonitorModeDependent = false;
      this.DelayTimeState1TextBox.Name = "DelayTimeState1TextBox";
      this.DelayTimeState1TextBox.ReadOnly = true;
      this.DelayTimeState1TextBox.Size = new System.Drawing.Size(70, 22);
      this.DelayTimeState1TextBox.TabIndex = 27;
      // 
      // DelayTimeState0TextBox
      // 
      this.DelayTimeState0TextBox.Anchor = ( (AnchorStyles) ( (AnchorStyles.Top | AnchorStyles.Right)));
      this.DelayTimeState0TextBox.BackColor = System.Drawing.Color.Linen;
      this.DelayTimeState0TextBox.Location = new System.Drawing.Point(246, 180);
      this.DelayTimeState0TextBox.MonitorModeDependent = false;
      this.DelayTimeState0TextBox.Name = "DelayTimeState0TextBox";
      this.DelayTimeState0TextBox.ReadOnly = true;
      this.DelayTimeState0TextBox.Size = new System.Drawing.Size(70, 22);
      this.DelayTimeState0TextBox.TabIndex = 26;
      // 
      // PercentageLabel
      // 
      this.PercentageLabel.AutoSize = true;
      this.PercentageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
      this.PercentageLabel.Location = new System.Drawing.Point(15, 156);
      this.PercentageLabel.Name = "PercentageLabel";
      this.PercentageLabel.Size = new System.Drawing.Size(81, 17);
      this.PercentageLabel.TabIndex = 29;
      this.PercentageLabel.Text = "Percentage";
      // 
      // MeasuredPulsingParametersPsyncBurstOutputDelayTimesFormat2Control
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "MeasuredPulsingParametersPsyncBurstOutputDelayTimesFormat2Control";
      this.Size = new System.Drawing.Size(322, 207);
      this.MeasuredPulsingParametersGroupBox.ResumeLayout(false);
      this.MeasuredPulsingParametersGroupBox.PerformLayout();
      this.ResumeLayout(false);
    }
  }
  //--------------------------------------------------------------------------------
}
