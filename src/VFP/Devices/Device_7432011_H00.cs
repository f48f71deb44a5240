using System;
using System.Collections.Generic;
using System.Text;
using AECommLibrary;
using VFP.Communication;
using VFP.Tools;
using VFP.Forms;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Common;
using VFP.Forms.Configuration.Network;


namespace VFP.Devices
{
	/// <summary>
	/// Device class for the H00 variant. It takes every G00 behaviour and overrides status
	/// decoding, the configuration tabs and the control-loop screen. It also adds the recipe, ramp
	/// memory, arc count, network, frequency-limit and power-correction commands behind the
	/// interfaces that the forms call back through.
	/// </summary>
	internal class Device_7432011_H00 : Device_7432011_G00, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeFinalOutput, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive
	{
		/// <summary>
		/// Pairs a display name with a status bit index counted across the whole process status.
		/// Bits 0–31 match the four bytes decoded in GetProcessStatusStrings: byte 1 bit 3 is index
		/// 11, byte 3 bit 7 is index 31. Indices 32 to 35 go beyond those four bytes, and this
		/// class does not decode them.
		/// </summary>
		public List<Tuple<string, byte>> LoggingEvents { get; protected set; } = new List<Tuple<string, byte>>() {
			new Tuple<string, byte>("Tuning Status", 0),
			new Tuple<string, byte>("Setpoint Ramping", 1),
			new Tuple<string, byte>("Recipe Active", 2),
			new Tuple<string, byte>("RF Output On", 5),
			new Tuple<string, byte>("RF Output Requested", 6),
			new Tuple<string, byte>("Setpoint Tolerance", 7),
			new Tuple<string, byte>("Coldplate Overtemp", 11),
			new Tuple<string, byte>("Frequency Mode", 12),
			new Tuple<string, byte>("Pulsing Enabled", 13),
			new Tuple<string, byte>("Arc Enabled", 14),
			new Tuple<string, byte>("Interlock", 15),
			new Tuple<string, byte>("High AC Line", 18),
			new Tuple<string, byte>("Low AC Line", 20),
			new Tuple<string, byte>("Protection Limit", 21),
			new Tuple<string, byte>("Inverter Not Ready", 25),
			new Tuple<string, byte>("Fieldbus Error", 26),
			new Tuple<string, byte>("CEX Enabled", 28),
			new Tuple<string, byte>("Fault Present", 29),
			new Tuple<string, byte>("Warning Present", 30),
			new Tuple<string, byte>("CEX Lock", 31),
			new Tuple<string, byte>("AC On", 32),
			new Tuple<string, byte>("Error", 33),
			new Tuple<string, byte>("Process Status", 34),
			new Tuple<string, byte>("Polled Log Timer", 35)
		};

		public Device_7432011_H00(AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams)
		{
		}

		/// <summary>
		/// Re-reads the frequency limits from the device after the base bounds are loaded, so the
		/// device values take precedence over the inherited ones.
		/// </summary>
		protected override void GetBoundValues()
		{
			base.GetBoundValues();

			// The same variable is reused for both reads. The get methods assign it only on
			// success, so a failed or zero read leaves the earlier bound in place.
			UInt32 frequency = 0;
			if (GetMinFrequency(ref frequency) == 0 && frequency != 0)
			{
				MinFrequency = frequency;
			}

			// If the minimum read succeeded and this read fails, frequency still holds the minimum
			// value. The zero check alone does not stop it reaching MaxFrequency; only the nonzero
			// return code gates the assignment.
			if (GetMaxFrequency(ref frequency) == 0 && frequency != 0)
			{
				MaxFrequency = frequency;
			}
		}

		/// <summary>
		/// Builds a text dump of the four process status bytes, one line per bit from bit 0 upward.
		/// Reserved bits print a placeholder line so that line positions line up with bit
		/// positions.
		/// </summary>
		public override List<string> GetProcessStatusStrings()
		{
			List<string> strings = new List<string>();

			byte[] status;
			// On a failed read the list holds only the failure marker, and the decoded sections
			// are never built.
			if (GetProcessStatus(out status) != 0)
			{
				strings.Add("FAILED READ");
				return strings;
			}

			// From here on, status is indexed up to 3, so the device must return at least four
			// bytes.
			strings.Add("");
			strings.Add("Process Status 1st Byte");
			strings.Add("----------------------------------------------");

			strings.Add("Tuning Status                        = " + (ByteTools.GetBit(status[0], 0) ? "Tuned" : "Not Tuned"));
			strings.Add("Setpoint Ramping                     = " + (ByteTools.GetBit(status[0], 1) ? "Ramping" : "Not Ramping"));
			strings.Add("Recipe Active Status                 = " + (ByteTools.GetBit(status[0], 2) ? "Active" : "Not Active"));
			strings.Add("Recipe Enabled Status                = " + (ByteTools.GetBit(status[0], 3) ? "Enabled" : "Not Enabled"));
			strings.Add("Reserved");
			strings.Add("RF Output                            = " + (ByteTools.GetBit(status[0], 5) ? "On" : "Off"));
			strings.Add("RF On Requested                      = " + (ByteTools.GetBit(status[0], 6) ? "True" : "False"));
			strings.Add("Out Of Setpoint                      = " + (ByteTools.GetBit(status[0], 7) ? "True" : "False"));
			strings.Add("");

			strings.Add("Process Status 2nd Byte");
			strings.Add("----------------------------------------------");

			strings.Add("Reserved");
			strings.Add("Reserved");
			strings.Add("Reserved");
			strings.Add("Coldplate Overtemp                   = " + (ByteTools.GetBit(status[1], 3) ? "True" : "False"));
			strings.Add("Frequency Mode                       = " + (ByteTools.GetBit(status[1], 4) ? "Variable" : "Fixed"));
			strings.Add("Pulsing                              = " + (ByteTools.GetBit(status[1], 5) ? "Enabled" : "Disabled"));
			strings.Add("Arc                                  = " + (ByteTools.GetBit(status[1], 6) ? "Enabled" : "Disabled"));
			strings.Add("Interlock                            = " + (ByteTools.GetBit(status[1], 7) ? "Open" : "Closed"));
			strings.Add("");

			strings.Add("Process Status 3rd Byte");
			strings.Add("----------------------------------------------");

			strings.Add("Reserved");
			strings.Add("Reserved");
			strings.Add("High AC Line Voltage                 = " + (ByteTools.GetBit(status[2], 2) ? "True" : "False"));
			strings.Add("Reserved");
			strings.Add("Low AC Line Voltage                  = " + (ByteTools.GetBit(status[2], 4) ? "True" : "False"));
			strings.Add("Protection Limit                     = " + (ByteTools.GetBit(status[2], 5) ? "True" : "False"));
			strings.Add("Reserved");
			strings.Add("Reserved");
			strings.Add("");

			strings.Add("Process Status 4th Byte");
			strings.Add("----------------------------------------------");

			strings.Add("Reserved");
			strings.Add("Inverter Not Ready                   = " + (ByteTools.GetBit(status[3], 1) ? "True" : "False"));
			strings.Add("Fieldbus Error                       = " + (ByteTools.GetBit(status[3], 2) ? "True" : "False"));
			strings.Add("Reserved");
			strings.Add("CEX                                  = " + (ByteTools.GetBit(status[3], 4) ? "Enabled" : "Disabled"));
			strings.Add("Fault Present                        = " + (ByteTools.GetBit(status[3], 5) ? "True" : "False"));
			strings.Add("Warning Present                      = " + (ByteTools.GetBit(status[3], 6) ? "True" : "False"));
			strings.Add("CEX Locked                           = " + (ByteTools.GetBit(status[3], 7) ? "True" : "False"));

			return strings;
		}

		/// <summary>
		/// Gets the configuration form.
		/// </summary>
		/// <returns></returns>
		protected override Forms.Configuration.ConfigurationForm GetConfigurationForm()
		{
			// The tab order here is the order the user sees. Arc Management, CEX, Pulsing and IMD
			// are added only when the device's Features report them.
			Forms.Configuration.ConfigurationForm form = new Forms.Configuration.ConfigurationForm();

			form.AddTab("Serial Port", GetSerialPortTabControl(), true);
			form.AddTab("Network", GetNetworkTabControl(), true);
			form.AddTab("Watchdog", GetWatchDogTabControl(), true);
			form.AddTab("Power Limits", GetPowerLimitsTabControl(), true);
			form.AddTab("Setpoint Ramping", GetSetpointRampingTabControl(), true);
			form.AddTab("RTC", GetRTCTabControl(), true);

			if (Features.ArcManagement)
			{
				form.AddTab("Arc Management", GetArcManagementTabControl(), false);
			}
			if (Features.CEX)
			{
				form.AddTab("CEX", GetCexTabControl(), true);
			}
			if (Features.Pulsing)
			{
				form.AddTab("Pulsing", GetPulsingTabControl(), false);
			}
			form.AddTab("Frequency", GetFrequencyTabControl(), false);
			form.AddTab("Recipe", GetRecipeTabControl(), true);
			form.AddTab("PIN", GetPINTabControl(), false);

			if (Features.IMD)
			{
				form.AddTab("IMD", GetIMDTabControl(), false);
			}

			return form;
		}

		#region Configuration / Arc Management Tab

		/// <summary>
		/// Gets the arc management tab control.
		/// </summary>
		/// <returns></returns>
		protected override System.Windows.Forms.Control GetArcManagementTabControl()
		{
			// Places the gamma arc settings and the arc status side by side, each at half width.
			VFP.Forms.Configuration.ConfigurationPageFlowLayout layout = new VFP.Forms.Configuration.ConfigurationPageFlowLayout()
			{
				FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight,
				Alignment = VFP.Forms.Common.PanelAlignment.Center,
			};

			VFP.Forms.Configuration.ArcManagement.ArcConfigurationMinusGammaControl arcManagement =
				new VFP.Forms.Configuration.ArcManagement.ArcConfigurationMinusGammaControl(this);
			layout.AddControl(arcManagement, Forms.Common.WidthAdjust.HalfWidth);

			VFP.Forms.Configuration.ArcManagement.ArcStatusControl arcStatus =
				new VFP.Forms.Configuration.ArcManagement.ArcStatusControl(this);
			layout.AddControl(arcStatus, Forms.Common.WidthAdjust.HalfWidth);

			return layout;
		}
		#endregion

		#region Configuration / Network Tab

		/// <summary>
		/// Gets the network tab control.
		/// </summary>
		/// <returns></returns>
		protected override System.Windows.Forms.Control GetNetworkTabControl()
		{
			// The network control calls back into this device through INetwork for the domain, DNS
			// and PHY reads and writes.
			return new NetworkControl(this);
		}
		#endregion

		#region Configuration / Recipe Setpoint Ramping Tab
		/// <summary>
		/// Gets the recipe tab control.
		/// </summary>
		/// <returns></returns>
		protected virtual System.Windows.Forms.Control GetRecipeTabControl()
		{
			return new VFP.Forms.Configuration.Recipe.RecipeControl(this, GetEditRecipeForm());
		}

		/// <summary>
		/// Gets the edit recipe form.
		/// </summary>
		/// <returns></returns>
		protected virtual ElvoZo GetEditRecipeForm()
		{
			return new VFP.Forms.Configuration.EditRecipeFinalOutputForm(this);
		}
		#endregion

		#region Configuration / Power Limits Tab

		/// <summary>
		/// Gets the power limits tab control.
		/// </summary>
		/// <returns></returns>
		protected override System.Windows.Forms.Control GetPowerLimitsTabControl()
		{
			// Replaces the base power limits page with one that also edits the user power
			// correction coefficient through IPowerLimitsCorrectionCoeff.
			VFP.Forms.Configuration.Limits.PowerLimitsCorrectionCoeffControl powerLimitsControl =
						new VFP.Forms.Configuration.Limits.PowerLimitsCorrectionCoeffControl(this);

			return powerLimitsControl;
		}

		/// <summary>
		/// Gets the setpoint ramping tab control.
		/// </summary>
		/// <returns></returns>
		protected override System.Windows.Forms.Control GetSetpointRampingTabControl()
		{
			// Stacks the standard ramping settings above the ramp memory mode setting, both at
			// half width.
			VFP.Forms.Configuration.ConfigurationPageFlowLayout layout = new VFP.Forms.Configuration.ConfigurationPageFlowLayout()
			{
				Alignment = PanelAlignment.Center,
				FlowDirection = System.Windows.Forms.FlowDirection.TopDown,
			};

			SetPointRampingControl setpointConfig =
					new SetPointRampingControl(this);
			layout.AddControl(setpointConfig, WidthAdjust.HalfWidth);

			VFP.Forms.Configuration.SetpointRamping.RampingMemoryModeControl rampingConfig =
					new VFP.Forms.Configuration.SetpointRamping.RampingMemoryModeControl(this);
			layout.AddControl(rampingConfig, WidthAdjust.HalfWidth);

			return layout;
		}
		#endregion


		#region Technical / Control Loop Functions

		/// <summary>
		/// Gets the control loop technical control.
		/// </summary>
		/// <returns></returns>
		protected override System.Windows.Forms.Control GetControlLoopTechnicalControl()
		{
			// The loop control hosts two DAC sliders. The first drives the RF bias on DAC device
			// 0, channel 1, labelled for inverter 1. The second drives the DC rail on DAC device
			// 1, channel 0.
			LoopOperationRFBiasDriveControl pcLoopMisch = new LoopOperationRFBiasDriveControl(this);

			DACSliderBaseControl inv1DAC = new DACSliderBaseControl(this);
			inv1DAC.DACDevice = 0;
			inv1DAC.Channel = 1;
			inv1DAC.InvertLabel = "Inverter 1";
			inv1DAC.DACName = "RF Bias DAC";
			pcLoopMisch.AddControl(inv1DAC);

			DACSliderBaseControl railDAC = new DACSliderBaseControl(this);
			railDAC.DACDevice = 1;
			railDAC.Channel = 0;
			railDAC.DACName = "DC Rail DAC";
			pcLoopMisch.AddControl(railDAC);

			return pcLoopMisch;
		}
		#endregion

		#region Commands / Set Commands

		/// <summary>
		/// Sets the recipe nuber steps.
		/// </summary>
		/// <param name="recipe">The recipe.</param>
		/// <param name="NumSteps">The num steps.</param>
		/// <returns></returns>
		public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
		{
			byte CC = 21;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(recipe);
			data.WriteByte(0);
			data.WriteByte(0);
			data.WriteByte(0);
			data.WriteInt(NumSteps);

			return Comm.Execute(data, true);
		}

		/// <summary>
		/// Sets the recipe number iterations.
		/// </summary>
		/// <param name="recipe">The recipe.</param>
		/// <param name="NumIterations">The num iterations.</param>
		/// <returns></returns>
		public virtual int SetRecipeNumIterations(byte recipe, int NumIterations)
		{
			byte CC = 21;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(recipe);
			data.WriteByte(0);
			data.WriteByte(0);
			data.WriteByte(1);
			data.WriteInt(NumIterations);

			return Comm.Execute(data, true);
		}

		/// <summary>
		/// Sets the recipe final output state.
		/// </summary>
		/// <param name="recipe">The recipe.</param>
		/// <param name="outputState">State of the output.</param>
		/// <returns></returns>
		public virtual int SetRecipeFinalOutputState(byte recipe, int outputState)
		{
			byte CC = 21;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(recipe);
			data.WriteByte(0);
			data.WriteByte(0);
			data.WriteByte(2);
			data.WriteInt(outputState);

			return Comm.Execute(data, true);
		}

		/// <summary>
		/// Sets the type of the recipe step.
		/// </summary>
		/// <param name="recipe">The recipe.</param>
		/// <param name="step">The step.</param>
		/// <param name="stepType">Type of the step.</param>
		/// <returns></returns>
		public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
		{
			// Section 1 addresses a single step. The fields are 0 type, 1 duration, 2 setpoint, 3
			// ramp mode, 4 ramp rate, 5 frequency mode and 6 frequency.
			byte CC = 21;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(recipe);
			data.WriteByte(1);
			data.WriteByte(step);
			data.WriteByte(0);
			data.WriteInt(stepType);

			return Comm.Execute(data, true);
		}

		/// <summary>
		/// Sets the recipe step duration.
		/// </summary>
		/// <param name="recipe">The recipe.</param>
		/// <param name="step">The step.</param>
		/// <param name="duration">The duration.</param>
		/// <returns></returns>
		public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
		{
			byte CC = 21;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(recipe);
			data.WriteByte(1);
			data.WriteByte(step);
			data.WriteByte(1);
			data.WriteInt(duration);

			return Comm.Execute(data, true);
		}

		/// <summary>
		/// Sets the recipe step setpoint.
		/// </summary>
		/// <param name="recipe">The recipe.</param>
		/// <param name="step">The step.</param>
		/// <param name="setpoint">The setpoint.</param>
		/// <returns></returns>
		public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
		{
			byte CC = 21;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(recipe);
			data.WriteByte(1);
			data.WriteByte(step);
			data.WriteByte(2);
			data.WriteInt(setpoint);

			return Comm.Execute(data, true);
		}

		/// <summary>
		/// Sets the recipe step ramp mode.
		/// </summary>
		/// <param name="recipe">The recipe.</param>
		/// <param name="step">The step.</param>
		/// <param name="rampMode">The ramp mode.</param>
		/// <returns></returns>
		public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
		{
			byte CC = 21;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(recipe);
			data.WriteByte(1);
			data.WriteByte(step);
			data.WriteByte(3);
			data.WriteInt(rampMode);

			return Comm.Execute(data, true);
		}

		/// <summary>
		/// Sets the recipe step ramp rate.
		/// </summary>
		/// <param name="recipe">The recipe.</param>
		/// <param name="step">The step.</param>
		/// <param name="rampRate">The ramp rate.</param>
		/// <returns></returns>
		public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
		{
			byte CC = 21;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(recipe);
			data.WriteByte(1);
			data.WriteByte(step);
			data.WriteByte(4);
			data.WriteInt(rampRate);

			return Comm.Execute(data, true);
		}

		/// <summary>
		/// Sets the recipe step frequency mode.
		/// </summary>
		/// <param name="recipe">The recipe.</param>
		/// <param name="step">The step.</param>
		/// <param name="freqMode">The freq mode.</param>
		/// <returns></returns>
		public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
		{
			byte CC = 21;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(recipe);
			data.WriteByte(1);
			data.WriteByte(step);
			data.WriteByte(5);
			data.WriteInt(freqMode);

			return Comm.Execute(data, true);
		}

		/// <summary>
		/// Sets the recipe step frequency.
		/// </summary>
		/// <param name="recipe">The recipe.</param>
		/// <param name="step">The step.</param>
		/// <param name="frequency">The frequency.</param>
		/// <returns></returns>
		public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
		{
			byte CC = 21;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(recipe);
			data.WriteByte(1);
			data.WriteByte(step);
			data.WriteByte(6);
			data.WriteInt(frequency);

			return Comm.Execute(data, true);
		}

		/// <summary>
		/// Sets the active recipe.
		/// </summary>
		/// <param name="ActiveRecipe">The active recipe.</param>
		/// <returns></returns>
		public virtual int SetActiveRecipe(UInt16 ActiveRecipe)
		{
			// The active recipe is sent as a two-byte value. GetActiveRecipe reads it back from
			// one byte of the recipe status reply.
			byte CC = 28;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteUShort(ActiveRecipe);

			return Comm.Execute(data, true);
		}

		/// <summary>
		/// Sets the ramp memory mode.
		/// </summary>
		/// <param name="mode">The mode.</param>
		/// <returns></returns>
		public virtual int SetRampMemoryMode(UInt16 mode)
		{
			// The subcommand is written as a two-byte value, not as one byte. It is followed by
			// the mode and two zero words, for a payload of eight bytes.
			byte CC = 31;
			byte SubCommand = 0x02;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteUShort(SubCommand);
			data.WriteUShort(mode);
			data.WriteUShort((ushort)0);
			data.WriteUShort((ushort)0);

			return Comm.Execute(data, true);
		}

		/// <summary>
		/// Resets the cumulative arc events.
		/// </summary>
		/// <returns></returns>
		public virtual int ResetCumulativeArcEvents()
		{
			// Clears the count that GetCumulativeArcEvents returns. The subcommand byte is
			// followed by a two-byte zero argument.
			byte CC = 36;
			byte SubCommand = 0x09;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(SubCommand);
			data.WriteUShort(0x0000);

			return Comm.Execute(data, true);
		}

		/// <summary>
		/// Sets the name of the domain.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		public virtual int SetDomainName(string name)
		{
			// Command 71 carries network writes. Subcommands 200, 202 and 203 match the reads
			// under command 204 in GetDomainName, GetDNSIPAddress and GetDNSConfiguration.
			byte CC = 71;
			byte SubCommand = 200;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(SubCommand);
			data.WriteString(name);

			return Comm.Execute(data, true);
		}

		/// <summary>
		/// Sets the DNS ip address.
		/// </summary>
		/// <param name="address">The address.</param>
		/// <returns></returns>
		public virtual int SetDNSIPAddress(byte[] address)
		{
			// The address bytes go out exactly as given, with no length check here.
			// GetDNSIPAddress reads back four bytes.
			byte CC = 71;
			byte SubCommand = 202;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(SubCommand);
			data.WriteByteArray(address);

			return Comm.Execute(data, true);
		}

		/// <summary>
		/// Sets the DNS configuration.
		/// </summary>
		/// <param name="config">The config.</param>
		/// <returns></returns>
		public virtual int SetDNSConfiguration(UInt16 config)
		{
			byte CC = 71;
			byte SubCommand = 203;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(SubCommand);
			data.WriteUShort(config);

			return Comm.Execute(data, true);
		}

		/// <summary>
		/// Sets the user power correction coefficient.
		/// </summary>
		/// <param name="coeff">The coeff.</param>
		/// <returns></returns>
		public virtual int SetUserPowerCorrectionCoefficient(Int16 coeff)
		{
			// The subcommand goes in the SubCommand property, not in the payload. The read under
			// command 248 uses the same subcommand, 0x2D.
			byte CC = 118;
			byte SubCommand = 0x2D;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.SubCommand = SubCommand;
			data.WriteShort(coeff);

			return Comm.Execute(data, true);
		}
		#endregion

		#region Commands / Get Commands

		/// <summary>
		/// Gets the ramp memory mode.
		/// </summary>
		/// <param name="mode">The mode.</param>
		/// <returns></returns>
		public virtual int GetRampMemoryMode(out UInt16 mode)
		{
			// Mode is zeroed first so a failed call returns 0 and not stale data.
			mode = 0;
			byte CC = 151;
			// The request subcommand is written as two bytes, matching SetRampMemoryMode.
			byte SubCommand = 0x02;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteUShort(SubCommand);

			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}

			// The reply echoes the subcommand in its first two bytes, so the mode is read from
			// offset 2.
			mode = BitConverter.ToUInt16(data.ReceivedData, 2);

			return result;
		}

		/// <summary>
		/// Gets the maximum frequency.
		/// </summary>
		/// <param name="frequency">The frequency.</param>
		/// <returns></returns>
		public virtual int GetMaxFrequency(ref UInt32 frequency)
		{
			// Command 161 with subcommand 0x02 reads the maximum frequency, and 0x03 reads the
			// minimum. On failure the ref argument is left untouched, and GetBoundValues relies on
			// that.
			byte CC = 161;
			byte SubCommand = 0x02;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(SubCommand);

			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}

			frequency = BitConverter.ToUInt32(data.ReceivedData, 0);

			return result;
		}

		/// <summary>
		/// Gets the minimum frequency.
		/// </summary>
		/// <param name="frequency">The frequency.</param>
		/// <returns></returns>
		public virtual int GetMinFrequency(ref UInt32 frequency)
		{
			byte CC = 161;
			byte SubCommand = 0x03;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(SubCommand);

			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}

			frequency = BitConverter.ToUInt32(data.ReceivedData, 0);

			return result;
		}

		/// <summary>
		/// Gets the recipe num steps.
		/// </summary>
		/// <param name="recipe">The recipe.</param>
		/// <param name="steps">The steps.</param>
		/// <returns></returns>
		public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
		{
			// Command 188 reads recipe fields using the same four-byte addressing as the writes
			// under command 21. The reply's first four bytes hold the value. On failure the ref
			// argument keeps its value from the caller.
			byte CC = 188;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(recipe);
			data.WriteByte(0);
			data.WriteByte(0);
			data.WriteByte(0);

			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}

			steps = BitConverter.ToInt32(data.ReceivedData, 0);

			return result;
		}

		/// <summary>
		/// Gets the recipe num iterations.
		/// </summary>
		/// <param name="recipe">The recipe.</param>
		/// <param name="iterations">The iterations.</param>
		/// <returns></returns>
		public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
		{
			byte CC = 188;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(recipe);
			data.WriteByte(0);
			data.WriteByte(0);
			data.WriteByte(1);

			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}

			iterations = BitConverter.ToInt32(data.ReceivedData, 0);

			return result;
		}

		/// <summary>
		/// Gets the recipe final output state.
		/// </summary>
		/// <param name="recipe">The recipe.</param>
		/// <param name="outputState">State of the output.</param>
		/// <returns></returns>
		public virtual int GetRecipeFinalOutputState(byte recipe, ref int outputState)
		{
			byte CC = 188;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(recipe);
			data.WriteByte(0);
			data.WriteByte(0);
			data.WriteByte(2);

			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}

			outputState = BitConverter.ToInt32(data.ReceivedData, 0);

			return result;
		}

		/// <summary>
		/// Gets the type of the recipe step.
		/// </summary>
		/// <param name="recipe">The recipe.</param>
		/// <param name="step">The step.</param>
		/// <param name="stepType">Type of the step.</param>
		/// <returns></returns>
		public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
		{
			byte CC = 188;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(recipe);
			data.WriteByte(1);
			data.WriteByte(step);
			data.WriteByte(0);

			int result = Comm.Execute(data, true);
			if ( result != 0 )
			{
				return result;
			}

			stepType = BitConverter.ToInt32(data.ReceivedData, 0);

			return result;
		}

		/// <summary>
		/// Gets the recipe step duration.
		/// </summary>
		/// <param name="recipe">The recipe.</param>
		/// <param name="step">The step.</param>
		/// <param name="duration">The duration.</param>
		/// <returns></returns>
		public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
		{
			byte CC = 188;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(recipe);
			data.WriteByte(1);
			data.WriteByte(step);
			data.WriteByte(1);

			int result = Comm.Execute(data, true);
			if ( result != 0 )
			{
				return result;
			}

			duration = BitConverter.ToInt32(data.ReceivedData, 0);

			return result;
		}

		/// <summary>
		/// Gets the recipe step setpoint.
		/// </summary>
		/// <param name="recipe">The recipe.</param>
		/// <param name="step">The step.</param>
		/// <param name="setpoint">The setpoint.</param>
		/// <returns></returns>
		public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
		{
			byte CC = 188;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(recipe);
			data.WriteByte(1);
			data.WriteByte(step);
			data.WriteByte(2);

			int result = Comm.Execute(data, true);
			if ( result != 0 )
			{
				return result;
			}

			setpoint = BitConverter.ToInt32(data.ReceivedData, 0);

			return result;
		}

		/// <summary>
		/// Gets the recipe step ramp mode.
		/// </summary>
		/// <param name="recipe">The recipe.</param>
		/// <param name="step">The step.</param>
		/// <param name="rampMode">The ramp mode.</param>
		/// <returns></returns>
		public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
		{
			byte CC = 188;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(recipe);
			data.WriteByte(1);
			data.WriteByte(step);
			data.WriteByte(3);

			int result = Comm.Execute(data, true);
			if ( result != 0 )
			{
				return result;
			}

			rampMode = BitConverter.ToInt32(data.ReceivedData, 0);

			return result;
		}

		/// <summary>
		/// Gets the recipe step ramp rate.
		/// </summary>
		/// <param name="recipe">The recipe.</param>
		/// <param name="step">The step.</param>
		/// <param name="rampRate">The ramp rate.</param>
		/// <returns></returns>
		public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
		{
			byte CC = 188;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(recipe);
			data.WriteByte(1);
			data.WriteByte(step);
			data.WriteByte(4);

			int result = Comm.Execute(data, true);
			if ( result != 0 )
			{
				return result;
			}

			rampRate = BitConverter.ToInt32(data.ReceivedData, 0);

			return result;
		}

		/// <summary>
		/// Gets the recipe step freq mode.
		/// </summary>
		/// <param name="recipe">The recipe.</param>
		/// <param name="step">The step.</param>
		/// <param name="freqMode">The freq mode.</param>
		/// <returns></returns>
		public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
		{
			byte CC = 188;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(recipe);
			data.WriteByte(1);
			data.WriteByte(step);
			data.WriteByte(5);

			int result = Comm.Execute(data, true);
			if ( result != 0 )
			{
				return result;
			}

			freqMode = BitConverter.ToInt32(data.ReceivedData, 0);

			return result;
		}

		/// <summary>
		/// Gets the recipe step frequency.
		/// </summary>
		/// <param name="recipe">The recipe.</param>
		/// <param name="step">The step.</param>
		/// <param name="frequency">The frequency.</param>
		/// <returns></returns>
		public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
		{
			byte CC = 188;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(recipe);
			data.WriteByte(1);
			data.WriteByte(step);
			data.WriteByte(6);

			int result = Comm.Execute(data, true);
			if ( result != 0 )
			{
				return result;
			}

			frequency = BitConverter.ToInt32(data.ReceivedData, 0);

			return result;
		}

		/// <summary>
		/// Gets the recipe status.
		/// </summary>
		/// <param name="activeRecipe">The active recipe.</param>
		/// <param name="recipeIteration">The recipe iteration.</param>
		/// <param name="recipeStep">The recipe step.</param>
		/// <param name="statusFlags">The status flags.</param>
		/// <returns></returns>
		public virtual int GetRecipeStatus(out byte activeRecipe, out UInt16 recipeIteration, out byte recipeStep, out byte statusFlags)
		{
			// All outputs are zeroed first so a failed read returns 0 for every field.
			activeRecipe = 0;
			recipeIteration = 0;
			recipeStep = 0;
			statusFlags = 0;

			// Reply layout: byte 0 is the active recipe, bytes 1–2 are the iteration, byte 3 is
			// the step and byte 4 holds the flags. The reply must be at least five bytes long.
			byte CC = 189;
			byte SubCommand = 0x01;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(SubCommand);

			int result = Comm.Execute(data, true);
			if ( result != 0 )
			{
				return result;
			}

			activeRecipe = data.ReceivedData[0];
			recipeIteration = BitConverter.ToUInt16(data.ReceivedData, 1);
			recipeStep = data.ReceivedData[3];
			statusFlags = data.ReceivedData[4];

			return result;
		}

		/// <summary>
		/// Gets the active recipe.
		/// </summary>
		/// <param name="recipe">The recipe.</param>
		/// <returns></returns>
		public virtual int GetActiveRecipe(ref byte recipe)
		{
			// Sends the same request as GetRecipeStatus and keeps only the first reply byte.
			byte CC = 189;
			byte SubCommand = 0x01;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(SubCommand);

			int result = Comm.Execute(data, true);
			if ( result != 0 )
			{
				return result;
			}

			recipe = data.ReceivedData[0];

			return result;
		}

		/// <summary>
		/// Gets the loop control mode.
		/// </summary>
		/// <param name="mode">The mode.</param>
		/// <returns></returns>
		public virtual int GetLoopControlMode(ref UInt16 mode)
		{
			byte CC = 192;
			byte SubCommand = 0xC0;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(SubCommand);

			int result = Comm.Execute(data, true);
			if ( result != 0 )
			{
				return result;
			}

			mode = BitConverter.ToUInt16(data.ReceivedData, 0);

			return result;
		}

		/// <summary>
		/// Gets the cumulative arc events.
		/// </summary>
		/// <param name="events">The events.</param>
		/// <returns></returns>
		public virtual int GetCumulativeArcEvents(out UInt32 events)
		{
			events = 0;

			byte CC = 199;
			byte SubCommand = 0x0C;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(SubCommand);

			int result = Comm.Execute(data, true);
			if ( result != 0 )
			{
				return result;
			}

			events = BitConverter.ToUInt32(data.ReceivedData, 0);

			return result;
		}

		/// <summary>
		/// Gets the PHY status.
		/// </summary>
		/// <param name="readFail">if set to <c>true</c> [read fail].</param>
		/// <param name="autoNegotiateFail">if set to <c>true</c> [automatic negotiate fail].</param>
		/// <param name="linkDown">if set to <c>true</c> [link down].</param>
		/// <param name="remoteFault">if set to <c>true</c> [remote fault].</param>
		/// <param name="linkSpeed">The link speed.</param>
		/// <param name="fullDuplex">if set to <c>true</c> [full duplex].</param>
		/// <returns></returns>
		public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault, ref UInt16 linkSpeed, ref bool fullDuplex)
		{
			// The PHY status byte decodes as follows. Bits 0–3 are read fail, auto-negotiate fail,
			// link down and remote fault. Bits 4–5 are speed. Bit 6 is full duplex.
			byte CC = 204;
			byte SubCommand = 0x04;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(SubCommand);

			int result = Comm.Execute(data, true);
			if ( result != 0 )
			{
				return result;
			}

			byte status = data.ReceivedData[0];
			readFail = ((status & 0x01) == 0x01);
			autoNegotiateFail = ((status & 0x02) == 0x02);
			linkDown = ((status & 0x04) == 0x04);
			remoteFault = ((status & 0x08) == 0x08);

			// After masking with 0x30, 0x10 means 100 and 0x00 means 10. The other values, 0x20
			// and 0x30, leave linkSpeed as the caller passed it.
			byte speedData = (byte)(status & 0x30);
			if ( speedData == 0x10 ) linkSpeed = 100;
			else if ( speedData == 0x00 ) linkSpeed = 10;

			fullDuplex = ((status & 0x40) == 0x40);

			return result;
		}

		/// <summary>
		/// Gets the name of the domain.
		/// </summary>
		/// <param name="domainName">Name of the domain.</param>
		/// <returns></returns>
		public virtual int GetDomainName(ref string domainName)
		{
			byte CC = 204;
			byte SubCommand = 200;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(SubCommand);

			int result = Comm.Execute(data, true);
			if ( result != 0 )
			{
				return result;
			}

			// Uses the system ANSI code page and only the received length. Trim removes
			// surrounding whitespace.
			domainName = Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

			return result;
		}

		/// <summary>
		/// Gets the DNS ip address.
		/// </summary>
		/// <param name="address">The address.</param>
		/// <returns></returns>
		public virtual int GetDNSIPAddress(ref byte[] address)
		{
			byte CC = 204;
			byte SubCommand = 202;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(SubCommand);

			// The buffer is allocated before the call, so on failure the caller still receives
			// four zero bytes and not its old array.
			address = new byte[4];

			int result = Comm.Execute(data, true);
			if ( result != 0 )
			{
				return result;
			}

			// Copies only the first four reply bytes, which must be present.
			Array.Copy(data.ReceivedData, address, 4);

			return result;
		}

		/// <summary>
		/// Gets the DNS configuration.
		/// </summary>
		/// <param name="dnsConfig">The DNS configuration.</param>
		/// <returns></returns>
		public virtual int GetDNSConfiguration(ref ushort dnsConfig)
		{
			byte CC = 204;
			byte SubCommand = 203;

			AEBusCmdData data = new AEBusCmdData(CC);
			data.WriteByte(SubCommand);

			int result = Comm.Execute(data, true);
			if ( result != 0 )
			{
				return result;
			}

			dnsConfig = BitConverter.ToUInt16(data.ReceivedData, 0);

			return result;
		}

		/// <summary>
		/// Gets the user power correction coefficient.
		/// </summary>
		/// <param name="coeff">The coeff.</param>
		/// <returns></returns>
		public virtual int GetUserPowerCorrectionCoefficient(ref Int16 coeff)
		{
			const byte CC = 248;
			const byte SubCommand = 0x2D;

			// Command 248 is the read counterpart of SetUserPowerCorrectionCoefficient. The
			// request has no payload beyond the subcommand.
			var data = new AEBusCmdData(CC) { SubCommand = SubCommand };

			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}

			// The coefficient is a signed 16-bit value, so negative corrections keep their sign.
			coeff = BitConverter.ToInt16(data.ReceivedData, 0);

			return result;
		}
		#endregion
	}
}
