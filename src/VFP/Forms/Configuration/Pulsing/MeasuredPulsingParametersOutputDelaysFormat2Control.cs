/*
 * Shows the measured pulse-sync input and RF output frequency and duty cycle, plus a row of
 * per-state RF output delay percentages, for a device with the format-2 output-delays interface.
 * The constructor passes the device to the base control and also keeps it in Device, typed to this
 * interface so Read can call the delay getter. Read does not call base.Read; it queries all three
 * getters itself and fills read-only text boxes. InitializeComponent adds the delay row to the
 * inherited group box, so that box must already exist from the base constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Hal;

using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Pulsing {
  //--------------------------------------------------------------------------------
  public class MeasuredPulsingParametersOutputDelaysFormat2Control : MeasuredPulsingParametersControl {
    private IContainer components;
    private AELabel StateRFOutputDelaysLabel;
    protected AETextBox RFOutputDelaysState1TextBox;
    protected AETextBox RFOutputDelaysState0TextBox;
    private AELabel State0Label;
    private AELabel label1;

    /// <summary>
    /// Holds the same object given to the base constructor, typed to the interface that adds the
    /// state delay getter. The parameterless constructor leaves it null, so Read needs a control
    /// built with a device.
    /// </summary>
    protected IMeasuredPulsingParametersOutputDelaysFormat2 Device { get; set; }

    //--------------------------------------------------
    public MeasuredPulsingParametersOutputDelaysFormat2Control() {
      // Builds the layout only and attaches no device.
      InitializeComponent();
    }
    public MeasuredPulsingParametersOutputDelaysFormat2Control( IMeasuredPulsingParametersOutputDelaysFormat2 device) : base( device) {
      InitializeComponent();

      this.Device = device;
    }

    /// <summary>
    /// Each reading is applied only when its call returns VFP_OK. On failure those boxes keep
    /// their previous text, and the later readings are still attempted.
    /// </summary>
    public override void Read() {
      UInt32 psyncInFrequency, rfOutputFrequency;
      UInt16 psyncInDutyCycle, rfOutputDutyCycle;

      if( this.Device.GetMeasuredPulsingParametersPSyncIn( out psyncInFrequency, out psyncInDutyCycle) == (int)VFPStatus.SUCCESS) {
        // The device reports frequency and duty cycle in tenths, so 12345 shows as "1234.5 Hz" and
        // 505 as "50.5%". Decimal division keeps the fraction that integer division would drop.
        PSyncInFrequencyTextBox.Text = ((decimal) psyncInFrequency / new decimal( 10)).ToString() + " Hz";
        PSyncInDutyCycleTextBox.Text = ((decimal) psyncInDutyCycle / new decimal( 10)).ToString() + "%";
      }

      if( this.Device.GetMeasuredPulsingParametersRFOutput( out rfOutputFrequency, out rfOutputDutyCycle) == (int)VFPStatus.SUCCESS) {
        RFOutputFrequencyTextBox.Text = ((decimal) rfOutputFrequency / new decimal( 10)).ToString() + " Hz";
        RFOutputDutyCycleTextBox.Text = ((decimal) rfOutputDutyCycle / new decimal( 10)).ToString() + "%";
      }

      UInt16 state1Port1Delay, state0Port1Delay;
      if( this.Device.GetMeasuredPulsingParametersStateRFOutputDelays( out state1Port1Delay, out state0Port1Delay) == (int)VFPStatus.SUCCESS) {
        // Delays are whole percentages, unlike the tenths used for duty cycle. State 1 goes in the
        // left box.
        RFOutputDelaysState1TextBox.Text = state1Port1Delay.ToString() + "%";
        RFOutputDelaysState0TextBox.Text = state0Port1Delay.ToString() + "%";
      }
    }

    protected override void Dispose( bool disposing) {
      if( disposing && components != null) {
        components.Dispose();
      }
      base.Dispose( disposing);
    }

    /// <summary>
    /// Places the delay row below the inherited rows: headers at y 92, boxes and caption at y 108
    /// to 111. The group box grows to 322 by 138. Each SetChildIndex to 0 moves a control to the
    /// front in turn, so State0Label, the last one, ends up frontmost. The boxes and state headers
    /// are anchored top and right, so they keep their distance from the right edge when the control
    /// is resized.
    /// </summary>
    private void InitializeComponent() {
      this.RFOutputDelaysState0TextBox = new VFP.Forms.BaseControls.AETextBox();
      this.RFOutputDelaysState1TextBox = new VFP.Forms.BaseControls.AETextBox();
      this.StateRFOutputDelaysLabel = new VFP.Forms.BaseControls.AELabel();
      this.label1 = new VFP.Forms.BaseControls.AELabel();
      this.State0Label = new VFP.Forms.BaseControls.AELabel();
      this.MeasuredPulsingParametersGroupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // MeasuredPulsingParametersGroupBox
      // 
      this.MeasuredPulsingParametersGroupBox.Controls.Add(this.State0Label);
      this.MeasuredPulsingParametersGroupBox.Controls.Add(this.label1);
      this.MeasuredPulsingParametersGroupBox.Controls.Add(this.StateRFOutputDelaysLabel);
      this.MeasuredPulsingParametersGroupBox.Controls.Add(this.RFOutputDelaysState1TextBox);
      this.MeasuredPulsingParametersGroupBox.Controls.Add(this.RFOutputDelaysState0TextBox);
      this.MeasuredPulsingParametersGroupBox.Size = new System.Drawing.Size(322, 138);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.PsyncInLabel, 0);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.PSyncInFrequencyTextBox, 0);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.RFOutputLabel, 0);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.RFOutputFrequencyTextBox, 0);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.PSyncInDutyCycleTextBox, 0);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.RFOutputDutyCycleTextBox, 0);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.FrequencyLabel, 0);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.DutyCycleLabel, 0);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.RFOutputDelaysState0TextBox, 0);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.RFOutputDelaysState1TextBox, 0);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.StateRFOutputDelaysLabel, 0);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.label1, 0);
      this.MeasuredPulsingParametersGroupBox.Controls.SetChildIndex(this.State0Label, 0);
      // 
      // RFOutputDelaysState0TextBox
      // 
      this.RFOutputDelaysState0TextBox.Anchor = ( (AnchorStyles) ( (AnchorStyles.Top|AnchorStyles.Right)));
      this.RFOutputDelaysState0TextBox.BackColor = System.Drawing.Color.Linen;
      this.RFOutputDelaysState0TextBox.Location = new System.Drawing.Point(246, 108);
      this.RFOutputDelaysState0TextBox.MonitorModeDependent = false;
      this.RFOutputDelaysState0TextBox.Name = "RFOutputDelaysState0TextBox";
      this.RFOutputDelaysState0TextBox.ReadOnly = true;
      this.RFOutputDelaysState0TextBox.Size = new System.Drawing.Size(70, 22);
      this.RFOutputDelaysState0TextBox.TabIndex = 20;
      // 
      // RFOutputDelaysState1TextBox
      // 
      this.RFOutputDelaysState1TextBox.Anchor = ( (AnchorStyles) ( (AnchorStyles.Top|AnchorStyles.Right)));
      this.RFOutputDelaysState1TextBox.BackColor = System.Drawing.Color.Linen;
      this.RFOutputDelaysState1TextBox.Location = new System.Drawing.Point(170, 108);
      this.RFOutputDelaysState1TextBox.MonitorModeDependent = false;
      this.RFOutputDelaysState1TextBox.Name = "RFOutputDelaysState1TextBox";
      this.RFOutputDelaysState1TextBox.ReadOnly = true;
      this.RFOutputDelaysState1TextBox.Size = new System.Drawing.Size(70, 22);
      this.RFOutputDelaysState1TextBox.TabIndex = 21;
      // 
      // StateRFOutputDelaysLabel
      // 
      this.StateRFOutputDelaysLabel.AutoSize = true;
      this.StateRFOutputDelaysLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
      this.StateRFOutputDelaysLabel.Location = new System.Drawing.Point(15, 111);
      this.StateRFOutputDelaysLabel.Name = "StateRFOutputDelaysLabel";
      this.StateRFOutputDelaysLabel.Size = new System.Drawing.Size(157, 17);
      this.StateRFOutputDelaysLabel.TabIndex = 23;
      this.StateRFOutputDelaysLabel.Text = "State RF Output Delays";
      // 
      // label1
      // 
      this.label1.Anchor = ( (AnchorStyles) ( (AnchorStyles.Top | AnchorStyles.Right)));
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
      this.label1.Location = new System.Drawing.Point(167, 92);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(53, 17);
      this.label1.TabIndex = 24;
      this.label1.Text = "State 1";
      // 
      // State0Label
      // 
      this.State0Label.Anchor = ( (AnchorStyles) ( (AnchorStyles.Top | AnchorStyles.Right)));
      this.State0Label.AutoSize = true;
      this.State0Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
      this.State0Label.Location = new System.Drawing.Point(243, 92);
      this.State0Label.Name = "State0Label";
      this.State0Label.Size = new System.Drawing.Size(53, 17);
      this.State0Label.TabIndex = 25;
      this.State0Label.Text = "State 0";
      // 
      // MeasuredPulsingParametersOutputDelaysFormat2Control
      // 
      this.Name = "MeasuredPulsingParametersOutputDelaysFormat2Control";
      this.Size = new System.Drawing.Size(322, 138);
      this.MeasuredPulsingParametersGroupBox.ResumeLayout(false);
      this.MeasuredPulsingParametersGroupBox.PerformLayout();
      this.ResumeLayout(false);
    }
  }
  //--------------------------------------------------------------------------------
}
