/*
 * Shows nine arc settings of a device in five numeric spinners and four two-item drop-down lists,
 * reads them from the device and writes back the ones the user changed. Each setting lives in a
 * VariableComplex whose callbacks, wired in the device constructor, push device values into an
 * editor, raise ValuesUpdated on user edits and bold the editor when the two sides differ. The
 * editors' change handlers feed user values into those variables. Read fills the device side
 * through the interface getters, and Send pushes changed, valid user values through the matching
 * setters. The variables are public, so a host can inspect each setting on its own.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.ArcManagement
{
	/// <summary>
	/// Configuration page that mirrors arc settings between the device and the editors. Each
	/// setting is held in a VariableComplex that keeps the device value and the user's value side
	/// by side.
	/// </summary>
	public class ArcConfigurationMinusGammaMinimalControl : UserControl, IConfigurationPageControl
	{
		/// <summary>
		/// Designer container, disposed in Dispose(bool) when not null. InitializeComponent never
		/// assigns it, so in this class it stays null.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Fills the whole control and is the parent of every label and editor on the page.
		/// </summary>
		protected VFP.Forms.BaseControls.AEGroupBox ConfigurationGroupBox;

		/// <summary>
		/// Each spinner sits beside the label declared after it and feeds one decimal
		/// VariableComplex through its ValueChanged handler.
		/// </summary>
		protected VFP.Forms.BaseControls.AENumericUpDown ReflectionCoefficientNumUpDown;

		protected System.Windows.Forms.Label ReflectionCoefficientLabel;

		protected VFP.Forms.BaseControls.AENumericUpDown SetpointDelayTimeNumUpDown;

		protected System.Windows.Forms.Label SetpointDelayTimeLabel;

		protected VFP.Forms.BaseControls.AENumericUpDown InitialDelayTimeNumUpDown;

		protected System.Windows.Forms.Label InitialDelayTimeLabel;

		protected VFP.Forms.BaseControls.AENumericUpDown NumberOfAttemptsNumUpDown;

		protected System.Windows.Forms.Label NumberOfAttemptsLabel;

		protected VFP.Forms.BaseControls.AENumericUpDown ArcSuppressTimeNumUpDown;

		protected System.Windows.Forms.Label ArcSuppressTimeLabel;

		protected System.Windows.Forms.Label ArcOutputSignalControlLabel;

		/// <summary>
		/// Each of the four combo boxes is a DropDownList with two items, so its SelectedIndex can
		/// only be 0, 1, or -1 while nothing is selected.
		/// </summary>
		protected VFP.Forms.BaseControls.AEComboBox ArcOutputSignalControlComboBox;

		protected System.Windows.Forms.Label RFPowerLatchStateLabel;

		protected VFP.Forms.BaseControls.AEComboBox RFPowerLatchStateComboBox;

		protected System.Windows.Forms.Label EnableExternalArcLabel;

		protected VFP.Forms.BaseControls.AEComboBox EnableExternalArcInputComboBox;

		protected System.Windows.Forms.Label ReflectedPowerArcDetectionModeLabel;

		protected VFP.Forms.BaseControls.AEComboBox ReflectedPowerArcDetectionModeComboBox;

		/// <summary>
		/// Raised with this control as sender and empty arguments from every setting's
		/// UserValueChangedAction.
		/// </summary>
		public event EventHandler ValuesUpdated;

		/// <summary>
		/// Spinner settings: decimal is the editor side and ushort the device side. Conversion goes
		/// from decimal to ushort, and ReverseConversion goes back.
		/// </summary>
		public VariableComplex<decimal, ushort> ArcSuppressTime { get; } = new VariableComplex<decimal, ushort>();

		public VariableComplex<decimal, ushort> NumAttempts { get; } = new VariableComplex<decimal, ushort>();

		public VariableComplex<decimal, ushort> InitialDelayTime { get; } = new VariableComplex<decimal, ushort>();

		public VariableComplex<decimal, ushort> SetpointDelayTime { get; } = new VariableComplex<decimal, ushort>();

		public VariableComplex<decimal, ushort> ReflectionCoefficient { get; } = new VariableComplex<decimal, ushort>();

		/// <summary>
		/// Drop-down settings: the int side is the combo box's SelectedIndex and the ushort side is
		/// the device's mode value.
		/// </summary>
		public VariableComplex<int, ushort> ReflectedPowerDetectMode { get; } = new VariableComplex<int, ushort>();

		public VariableComplex<int, ushort> ExternalArcInputMode { get; } = new VariableComplex<int, ushort>();

		public VariableComplex<int, ushort> RFLatchState { get; } = new VariableComplex<int, ushort>();

		public VariableComplex<int, ushort> OutputSignalControl { get; } = new VariableComplex<int, ushort>();

		/// <summary>
		/// The source of every getter in Read and the target of every setter in Send.
		/// </summary>
		protected IArcConfigurationMinusGammaMinimal Device { get; set; }

		/// <summary>
		/// Virtual, so a derived page that adds settings can widen the check; ValuesAreDifferent
		/// defers to it and picks up any override.
		/// </summary>
		public virtual bool UserValuesDifferent
		{
			get
			{
				if (!ArcSuppressTime.Different || !ArcSuppressTime.UserValueValid)
				{
					if (!NumAttempts.Different || !NumAttempts.UserValueValid)
					{
						if (!InitialDelayTime.Different || !InitialDelayTime.UserValueValid)
						{
							if (!SetpointDelayTime.Different || !SetpointDelayTime.UserValueValid)
							{
								if (!ReflectionCoefficient.Different || !ReflectionCoefficient.UserValueValid)
								{
									if (!ReflectedPowerDetectMode.Different || !ReflectedPowerDetectMode.UserValueValid)
									{
										if (!ExternalArcInputMode.Different || !ExternalArcInputMode.UserValueValid)
										{
											if (!RFLatchState.Different || !RFLatchState.UserValueValid)
											{
												return OutputSignalControl.Different && OutputSignalControl.UserValueValid;
											}
										}
									}
								}
							}
						}
					}
				}
				// Returns true as soon as any one setting is both changed and valid. The nesting
				// is the same as OR-ing (Different && UserValueValid) over all nine settings, with
				// OutputSignalControl checked last.
				return true;
			}
		}

		/// <summary>
		/// The page is always editable.
		/// </summary>
		public bool ReadOnly => false;

		/// <summary>
		/// Raised whenever any setting's user value changes, so the host can re-query
		/// ValuesAreDifferent.
		/// </summary>
		protected virtual void OnValuesUpdated()
		{
			// A handler list is null until something subscribes, so this check keeps the call from
			// throwing when no host listens.
			if (ValuesUpdated != null)
			{
				ValuesUpdated(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Builds the layout only. It installs no callbacks or conversions on the nine variables
		/// and makes no combo selection, so every list starts at -1.
		/// </summary>
		public ArcConfigurationMinusGammaMinimalControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// InitializeComponent must come first: it creates the editors and attaches the change
		/// handlers that the SelectedIndex assignments below depend on.
		/// </summary>
		public ArcConfigurationMinusGammaMinimalControl(IArcConfigurationMinusGammaMinimal device)
		{
			InitializeComponent();
			// Each SelectedIndex assignment here fires its SelectedIndexChanged handler, so every
			// mode variable holds a user value of 0 before the first Read.
			ArcOutputSignalControlComboBox.SelectedIndex = 0;
			EnableExternalArcInputComboBox.SelectedIndex = 0;
			ReflectedPowerArcDetectionModeComboBox.SelectedIndex = 0;
			RFPowerLatchStateComboBox.SelectedIndex = 0;
			// Device is only assigned in this constructor. With the parameterless constructor,
			// Read and Send would dereference a null Device.
			Device = device;
			// Pushing a device value into the editor raises ValueChanged, which copies the same
			// value back into UserValue.
			ArcSuppressTime.DeviceValueUpdatedAction = delegate(decimal value)
			{
				// ReverseConversion turns a ushort into a decimal no larger than 65535, which is
				// the spinner's Maximum.
				ArcSuppressTimeNumUpDown.Value = value;
			};
			ArcSuppressTime.UserValueChangedAction = delegate
			{
				OnValuesUpdated();
			};
			ArcSuppressTime.DifferenceCheckedAction = delegate(bool different)
			{
				// The new Font is built from the editor's current font, so only the style toggles.
				// Bold marks a user value that differs from the device value.
				ArcSuppressTimeNumUpDown.Font = (different ? new Font(ArcSuppressTimeNumUpDown.Font, FontStyle.Bold) : new Font(ArcSuppressTimeNumUpDown.Font, FontStyle.Regular));
			};
			// Convert.ToUInt16 rounds a decimal to the nearest even integer on a tie, so 2.5
			// becomes 2 and 3.5 becomes 4. It throws OverflowException outside 0..65535, and the
			// spinner maximum of 65535 matches the top of that range.
			ArcSuppressTime.Conversion = (decimal value) => Convert.ToUInt16(value);
			// Every ushort fits exactly in a decimal, so a value read and shown comes back
			// unchanged through Conversion: 300 becomes 300m and then 300 again.
			ArcSuppressTime.ReverseConversion = (ushort value) => (decimal)value;
			// The next four spinner settings repeat the same five assignments, each with its own
			// editor.
			NumAttempts.DeviceValueUpdatedAction = delegate(decimal value)
			{
				NumberOfAttemptsNumUpDown.Value = value;
			};
			NumAttempts.UserValueChangedAction = delegate
			{
				OnValuesUpdated();
			};
			NumAttempts.DifferenceCheckedAction = delegate(bool different)
			{
				NumberOfAttemptsNumUpDown.Font = (different ? new Font(NumberOfAttemptsNumUpDown.Font, FontStyle.Bold) : new Font(NumberOfAttemptsNumUpDown.Font, FontStyle.Regular));
			};
			NumAttempts.Conversion = (decimal value) => Convert.ToUInt16(value);
			NumAttempts.ReverseConversion = (ushort value) => (decimal)value;
			InitialDelayTime.DeviceValueUpdatedAction = delegate(decimal value)
			{
				InitialDelayTimeNumUpDown.Value = value;
			};
			InitialDelayTime.UserValueChangedAction = delegate
			{
				OnValuesUpdated();
			};
			InitialDelayTime.DifferenceCheckedAction = delegate(bool different)
			{
				InitialDelayTimeNumUpDown.Font = (different ? new Font(InitialDelayTimeNumUpDown.Font, FontStyle.Bold) : new Font(InitialDelayTimeNumUpDown.Font, FontStyle.Regular));
			};
			InitialDelayTime.Conversion = (decimal value) => Convert.ToUInt16(value);
			InitialDelayTime.ReverseConversion = (ushort value) => (decimal)value;
			SetpointDelayTime.DeviceValueUpdatedAction = delegate(decimal value)
			{
				SetpointDelayTimeNumUpDown.Value = value;
			};
			SetpointDelayTime.UserValueChangedAction = delegate
			{
				OnValuesUpdated();
			};
			SetpointDelayTime.DifferenceCheckedAction = delegate(bool different)
			{
				SetpointDelayTimeNumUpDown.Font = (different ? new Font(SetpointDelayTimeNumUpDown.Font, FontStyle.Bold) : new Font(SetpointDelayTimeNumUpDown.Font, FontStyle.Regular));
			};
			SetpointDelayTime.Conversion = (decimal value) => Convert.ToUInt16(value);
			SetpointDelayTime.ReverseConversion = (ushort value) => (decimal)value;
			ReflectionCoefficient.DeviceValueUpdatedAction = delegate(decimal value)
			{
				ReflectionCoefficientNumUpDown.Value = value;
			};
			ReflectionCoefficient.UserValueChangedAction = delegate
			{
				OnValuesUpdated();
			};
			ReflectionCoefficient.DifferenceCheckedAction = delegate(bool different)
			{
				ReflectionCoefficientNumUpDown.Font = (different ? new Font(ReflectionCoefficientNumUpDown.Font, FontStyle.Bold) : new Font(ReflectionCoefficientNumUpDown.Font, FontStyle.Regular));
			};
			// The spinner value is sent as a whole ushort. The editor shows no scaling, so 120 is
			// sent as 120.
			ReflectionCoefficient.Conversion = (decimal value) => Convert.ToUInt16(value);
			ReflectionCoefficient.ReverseConversion = (ushort value) => (decimal)value;
			ReflectedPowerDetectMode.DeviceValueUpdatedAction = delegate(int value)
			{
				// The device value is used directly as a list position. With two items, only 0 and
				// 1 select an entry.
				ReflectedPowerArcDetectionModeComboBox.SelectedIndex = value;
			};
			ReflectedPowerDetectMode.UserValueChangedAction = delegate
			{
				OnValuesUpdated();
			};
			ReflectedPowerDetectMode.DifferenceCheckedAction = delegate(bool different)
			{
				ReflectedPowerArcDetectionModeComboBox.Font = (different ? new Font(ReflectedPowerArcDetectionModeComboBox.Font, FontStyle.Bold) : new Font(ReflectedPowerArcDetectionModeComboBox.Font, FontStyle.Regular));
			};
			// The combo index is sent as a ushort. An index of -1, meaning no selection, makes
			// Convert.ToUInt16 throw OverflowException.
			ReflectedPowerDetectMode.Conversion = (int value) => Convert.ToUInt16(value);
			// A ushort always fits in an int, so the value comes back unchanged.
			ReflectedPowerDetectMode.ReverseConversion = delegate(ushort value)
			{
				try
				{
					return value;
				}
				catch
				{
					return -1;
				}
			};
			// Same wiring as the detection mode: the list position goes in, and the list position
			// goes out as the ushort.
			ExternalArcInputMode.DeviceValueUpdatedAction = delegate(int value)
			{
				EnableExternalArcInputComboBox.SelectedIndex = value;
			};
			ExternalArcInputMode.UserValueChangedAction = delegate
			{
				OnValuesUpdated();
			};
			ExternalArcInputMode.DifferenceCheckedAction = delegate(bool different)
			{
				EnableExternalArcInputComboBox.Font = (different ? new Font(EnableExternalArcInputComboBox.Font, FontStyle.Bold) : new Font(EnableExternalArcInputComboBox.Font, FontStyle.Regular));
			};
			ExternalArcInputMode.Conversion = (int value) => Convert.ToUInt16(value);
			ExternalArcInputMode.ReverseConversion = delegate(ushort value)
			{
				try
				{
					return value;
				}
				catch
				{
					return -1;
				}
			};
			// "RF Off" is index 0 and "RF On" is index 1, so these are the values the device
			// receives.
			RFLatchState.DeviceValueUpdatedAction = delegate(int value)
			{
				RFPowerLatchStateComboBox.SelectedIndex = value;
			};
			RFLatchState.UserValueChangedAction = delegate
			{
				OnValuesUpdated();
			};
			RFLatchState.DifferenceCheckedAction = delegate(bool different)
			{
				RFPowerLatchStateComboBox.Font = (different ? new Font(RFPowerLatchStateComboBox.Font, FontStyle.Bold) : new Font(RFPowerLatchStateComboBox.Font, FontStyle.Regular));
			};
			RFLatchState.Conversion = (int value) => Convert.ToUInt16(value);
			RFLatchState.ReverseConversion = delegate(ushort value)
			{
				try
				{
					return value;
				}
				catch
				{
					return -1;
				}
			};
			// "Off" is index 0 and "On" is index 1 in this list.
			OutputSignalControl.DeviceValueUpdatedAction = delegate(int value)
			{
				ArcOutputSignalControlComboBox.SelectedIndex = value;
			};
			OutputSignalControl.UserValueChangedAction = delegate
			{
				OnValuesUpdated();
			};
			OutputSignalControl.DifferenceCheckedAction = delegate(bool different)
			{
				ArcOutputSignalControlComboBox.Font = (different ? new Font(ArcOutputSignalControlComboBox.Font, FontStyle.Bold) : new Font(ArcOutputSignalControlComboBox.Font, FontStyle.Regular));
			};
			OutputSignalControl.Conversion = (int value) => Convert.ToUInt16(value);
			OutputSignalControl.ReverseConversion = delegate(ushort value)
			{
				try
				{
					return value;
				}
				catch
				{
					return -1;
				}
			};
		}

		/// <summary>
		/// Pulls each setting from the device. A getter returning 0 means success. On any other
		/// result, that variable keeps whatever value it already had and no callback fires.
		/// </summary>
		public virtual void Read()
		{
			// Each read is independent, so one failing getter does not stop the ones after it.
			if (Device.GetArcSuppressionTime(out var suppressionTime) == 0)
			{
				// The raw device number goes in on the ushort side. Its decimal or int form is the
				// one the editor callbacks work with.
				ArcSuppressTime.DeviceValueConverted = suppressionTime;
			}
			if (Device.GetArcNumberOfAttempts(out var numberOfAttempts) == 0)
			{
				NumAttempts.DeviceValueConverted = numberOfAttempts;
			}
			if (Device.GetArcInitialDelayTime(out var initialDelayTime) == 0)
			{
				InitialDelayTime.DeviceValueConverted = initialDelayTime;
			}
			if (Device.GetArcSetpointDelayTime(out var setpointDelayTime) == 0)
			{
				SetpointDelayTime.DeviceValueConverted = setpointDelayTime;
			}
			// Read fetches the detection mode before the reflection coefficient window. Send
			// writes them in the opposite order.
			if (Device.GetArcReflectedPowerDetectionMode(out var detectMode) == 0)
			{
				ReflectedPowerDetectMode.DeviceValueConverted = detectMode;
			}
			if (Device.GetArcReflectionCoefficientWindow(out var reflectionCoefficient) == 0)
			{
				ReflectionCoefficient.DeviceValueConverted = reflectionCoefficient;
			}
			if (Device.GetArcExternalInputMode(out var inputMode) == 0)
			{
				ExternalArcInputMode.DeviceValueConverted = inputMode;
			}
			if (Device.GetArcRFPowerLatchState(out var powerLatchState) == 0)
			{
				RFLatchState.DeviceValueConverted = powerLatchState;
			}
			if (Device.GetArcOutputSignalControl(out var outputState) == 0)
			{
				// Read does not raise ValuesUpdated itself. Any notice comes through the callbacks
				// installed in the constructor.
				OutputSignalControl.DeviceValueConverted = outputState;
			}
		}

		/// <summary>
		/// Writes back only the settings that are changed and valid, in a fixed order.
		/// </summary>
		public virtual void Send()
		{
			// The && chain short-circuits, so the device setter runs only for a changed, valid
			// value. UserValueSent is called only when the setter returns 0. A failed write leaves
			// the setting marked different, so it stays bold and is tried again on the next Send.
			if (ArcSuppressTime.Different && ArcSuppressTime.UserValueValid && Device.SetArcSuppressionTime(ArcSuppressTime.UserValueConverted) == 0)
			{
				ArcSuppressTime.UserValueSent();
			}
			if (NumAttempts.Different && NumAttempts.UserValueValid && Device.SetArcNumberOfAttempts(NumAttempts.UserValueConverted) == 0)
			{
				NumAttempts.UserValueSent();
			}
			if (InitialDelayTime.Different && InitialDelayTime.UserValueValid && Device.SetArcInitialDelayTime(InitialDelayTime.UserValueConverted) == 0)
			{
				InitialDelayTime.UserValueSent();
			}
			if (SetpointDelayTime.Different && SetpointDelayTime.UserValueValid && Device.SetArcSetpointDelayTime(SetpointDelayTime.UserValueConverted) == 0)
			{
				SetpointDelayTime.UserValueSent();
			}
			// The value goes to the device's reflection coefficient window setter.
			if (ReflectionCoefficient.Different && ReflectionCoefficient.UserValueValid && Device.SetArcReflectionCoefficientWindow(ReflectionCoefficient.UserValueConverted) == 0)
			{
				ReflectionCoefficient.UserValueSent();
			}
			// The mode is written after the reflection coefficient, one step earlier than where
			// Read fetches it.
			if (ReflectedPowerDetectMode.Different && ReflectedPowerDetectMode.UserValueValid && Device.SetArcReflectedPowerDetectionMode(ReflectedPowerDetectMode.UserValueConverted) == 0)
			{
				ReflectedPowerDetectMode.UserValueSent();
			}
			if (ExternalArcInputMode.Different && ExternalArcInputMode.UserValueValid && Device.SetArcExternalInputMode(ExternalArcInputMode.UserValueConverted) == 0)
			{
				ExternalArcInputMode.UserValueSent();
			}
			if (RFLatchState.Different && RFLatchState.UserValueValid && Device.SetArcRFPowerLatchState(RFLatchState.UserValueConverted) == 0)
			{
				RFLatchState.UserValueSent();
			}
			if (OutputSignalControl.Different && OutputSignalControl.UserValueValid && Device.SetArcOutputSignalControl(OutputSignalControl.UserValueConverted) == 0)
			{
				OutputSignalControl.UserValueSent();
			}
		}

		/// <summary>
		/// Same result as UserValuesDifferent. It exists so the page interface can be queried
		/// through a method.
		/// </summary>
		public virtual bool ValuesAreDifferent()
		{
			return UserValuesDifferent;
		}

		/// <summary>
		/// Every editor handler only forwards the control's value into its variable. Difference
		/// checks and events follow from the UserValue setter.
		/// </summary>
		protected virtual void ArcSuppressTimeNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			// NumericUpDown keeps Value inside Minimum..Maximum, so the value stored here never
			// goes above the 65535 set by the designer.
			ArcSuppressTime.UserValue = ArcSuppressTimeNumUpDown.Value;
		}

		protected virtual void NumberOfAttemptsNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			NumAttempts.UserValue = NumberOfAttemptsNumUpDown.Value;
		}

		protected virtual void InitialDelayTimeNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			InitialDelayTime.UserValue = InitialDelayTimeNumUpDown.Value;
		}

		protected virtual void SetpointDelayTimeNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			SetpointDelayTime.UserValue = SetpointDelayTimeNumUpDown.Value;
		}

		protected virtual void ReflectionCoefficientNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			ReflectionCoefficient.UserValue = ReflectionCoefficientNumUpDown.Value;
		}

		/// <summary>
		/// SelectedIndex is stored as the user value, so item order in the list defines the value
		/// sent to the device: "Disable" is 0 and "Enable" is 1.
		/// </summary>
		protected virtual void ReflectedPowerArcDetectionModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// This handler also fires when the constructor or a DeviceValueUpdatedAction sets
			// SelectedIndex, so a device value comes back here as the user value.
			ReflectedPowerDetectMode.UserValue = ReflectedPowerArcDetectionModeComboBox.SelectedIndex;
		}

		protected virtual void EnableExternalArcInputComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			ExternalArcInputMode.UserValue = EnableExternalArcInputComboBox.SelectedIndex;
		}

		protected virtual void RFPowerLatchStateComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			RFLatchState.UserValue = RFPowerLatchStateComboBox.SelectedIndex;
		}

		protected virtual void ArcOutputSignalControlComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			OutputSignalControl.UserValue = ArcOutputSignalControlComboBox.SelectedIndex;
		}

		/// <summary>
		/// Disposes designer components only when called from Dispose(), not from a finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// The base call also disposes the group box and the editors it holds.
			base.Dispose(disposing);
		}

		/// <summary>
		/// In each spinner block, Value = 0 is set before ValueChanged is attached, so the
		/// designer's zero never reaches a variable. The combo boxes get their handlers here, but
		/// no selection is made until the device constructor runs.
		/// </summary>
		private void InitializeComponent()
		{
			ConfigurationGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			ArcOutputSignalControlLabel = new System.Windows.Forms.Label();
			ArcOutputSignalControlComboBox = new VFP.Forms.BaseControls.AEComboBox();
			RFPowerLatchStateLabel = new System.Windows.Forms.Label();
			RFPowerLatchStateComboBox = new VFP.Forms.BaseControls.AEComboBox();
			EnableExternalArcLabel = new System.Windows.Forms.Label();
			EnableExternalArcInputComboBox = new VFP.Forms.BaseControls.AEComboBox();
			ReflectedPowerArcDetectionModeLabel = new System.Windows.Forms.Label();
			ReflectedPowerArcDetectionModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
			SetpointDelayTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			SetpointDelayTimeLabel = new System.Windows.Forms.Label();
			InitialDelayTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			InitialDelayTimeLabel = new System.Windows.Forms.Label();
			NumberOfAttemptsNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			NumberOfAttemptsLabel = new System.Windows.Forms.Label();
			ArcSuppressTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			ArcSuppressTimeLabel = new System.Windows.Forms.Label();
			ReflectionCoefficientNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			ReflectionCoefficientLabel = new System.Windows.Forms.Label();
			ConfigurationGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)SetpointDelayTimeNumUpDown).BeginInit();
			((System.ComponentModel.ISupportInitialize)InitialDelayTimeNumUpDown).BeginInit();
			((System.ComponentModel.ISupportInitialize)NumberOfAttemptsNumUpDown).BeginInit();
			((System.ComponentModel.ISupportInitialize)ArcSuppressTimeNumUpDown).BeginInit();
			((System.ComponentModel.ISupportInitialize)ReflectionCoefficientNumUpDown).BeginInit();
			SuspendLayout();
			ConfigurationGroupBox.BorderWidth = 1f;
			ConfigurationGroupBox.Controls.Add(ArcOutputSignalControlLabel);
			ConfigurationGroupBox.Controls.Add(ArcOutputSignalControlComboBox);
			ConfigurationGroupBox.Controls.Add(RFPowerLatchStateLabel);
			ConfigurationGroupBox.Controls.Add(RFPowerLatchStateComboBox);
			ConfigurationGroupBox.Controls.Add(EnableExternalArcLabel);
			ConfigurationGroupBox.Controls.Add(EnableExternalArcInputComboBox);
			ConfigurationGroupBox.Controls.Add(ReflectedPowerArcDetectionModeLabel);
			ConfigurationGroupBox.Controls.Add(ReflectedPowerArcDetectionModeComboBox);
			ConfigurationGroupBox.Controls.Add(SetpointDelayTimeNumUpDown);
			ConfigurationGroupBox.Controls.Add(SetpointDelayTimeLabel);
			ConfigurationGroupBox.Controls.Add(InitialDelayTimeNumUpDown);
			ConfigurationGroupBox.Controls.Add(InitialDelayTimeLabel);
			ConfigurationGroupBox.Controls.Add(NumberOfAttemptsNumUpDown);
			ConfigurationGroupBox.Controls.Add(NumberOfAttemptsLabel);
			ConfigurationGroupBox.Controls.Add(ArcSuppressTimeNumUpDown);
			ConfigurationGroupBox.Controls.Add(ArcSuppressTimeLabel);
			ConfigurationGroupBox.Controls.Add(ReflectionCoefficientNumUpDown);
			ConfigurationGroupBox.Controls.Add(ReflectionCoefficientLabel);
			ConfigurationGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			ConfigurationGroupBox.Location = new System.Drawing.Point(0, 0);
			ConfigurationGroupBox.Name = "ConfigurationGroupBox";
			ConfigurationGroupBox.Size = new System.Drawing.Size(345, 265);
			ConfigurationGroupBox.TabIndex = 0;
			ConfigurationGroupBox.TabStop = false;
			ConfigurationGroupBox.Text = "Configuration";
			ArcOutputSignalControlLabel.AutoSize = true;
			ArcOutputSignalControlLabel.Location = new System.Drawing.Point(19, 238);
			ArcOutputSignalControlLabel.Name = "ArcOutputSignalControlLabel";
			ArcOutputSignalControlLabel.Size = new System.Drawing.Size(168, 17);
			ArcOutputSignalControlLabel.TabIndex = 20;
			ArcOutputSignalControlLabel.Text = "Arc Output Signal Control";
			ArcOutputSignalControlComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			ArcOutputSignalControlComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			ArcOutputSignalControlComboBox.FormattingEnabled = true;
			ArcOutputSignalControlComboBox.Items.AddRange(new object[2] { "Off", "On" });
			ArcOutputSignalControlComboBox.Location = new System.Drawing.Point(242, 235);
			ArcOutputSignalControlComboBox.MonitorModeDependent = true;
			ArcOutputSignalControlComboBox.Name = "ArcOutputSignalControlComboBox";
			ArcOutputSignalControlComboBox.Size = new System.Drawing.Size(79, 23);
			ArcOutputSignalControlComboBox.TabIndex = 19;
			ArcOutputSignalControlComboBox.SelectedIndexChanged += new System.EventHandler(ArcOutputSignalControlComboBox_SelectedIndexChanged);
			RFPowerLatchStateLabel.AutoSize = true;
			RFPowerLatchStateLabel.Location = new System.Drawing.Point(19, 211);
			RFPowerLatchStateLabel.Name = "RFPowerLatchStateLabel";
			RFPowerLatchStateLabel.Size = new System.Drawing.Size(145, 17);
			RFPowerLatchStateLabel.TabIndex = 18;
			RFPowerLatchStateLabel.Text = "RF Power Latch State";
			RFPowerLatchStateComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			RFPowerLatchStateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			RFPowerLatchStateComboBox.FormattingEnabled = true;
			RFPowerLatchStateComboBox.Items.AddRange(new object[2] { "RF Off", "RF On" });
			RFPowerLatchStateComboBox.Location = new System.Drawing.Point(242, 208);
			RFPowerLatchStateComboBox.MonitorModeDependent = true;
			RFPowerLatchStateComboBox.Name = "RFPowerLatchStateComboBox";
			RFPowerLatchStateComboBox.Size = new System.Drawing.Size(79, 23);
			RFPowerLatchStateComboBox.TabIndex = 17;
			RFPowerLatchStateComboBox.SelectedIndexChanged += new System.EventHandler(RFPowerLatchStateComboBox_SelectedIndexChanged);
			EnableExternalArcLabel.AutoSize = true;
			EnableExternalArcLabel.Location = new System.Drawing.Point(19, 184);
			EnableExternalArcLabel.Name = "EnableExternalArcLabel";
			EnableExternalArcLabel.Size = new System.Drawing.Size(167, 17);
			EnableExternalArcLabel.TabIndex = 16;
			EnableExternalArcLabel.Text = "Enable External Arc Input";
			EnableExternalArcInputComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			EnableExternalArcInputComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			EnableExternalArcInputComboBox.FormattingEnabled = true;
			EnableExternalArcInputComboBox.Items.AddRange(new object[2] { "Disable", "Enable" });
			EnableExternalArcInputComboBox.Location = new System.Drawing.Point(242, 181);
			EnableExternalArcInputComboBox.MonitorModeDependent = true;
			EnableExternalArcInputComboBox.Name = "EnableExternalArcInputComboBox";
			EnableExternalArcInputComboBox.Size = new System.Drawing.Size(79, 23);
			EnableExternalArcInputComboBox.TabIndex = 15;
			EnableExternalArcInputComboBox.SelectedIndexChanged += new System.EventHandler(EnableExternalArcInputComboBox_SelectedIndexChanged);
			ReflectedPowerArcDetectionModeLabel.AutoSize = true;
			ReflectedPowerArcDetectionModeLabel.Location = new System.Drawing.Point(19, 157);
			ReflectedPowerArcDetectionModeLabel.Name = "ReflectedPowerArcDetectionModeLabel";
			ReflectedPowerArcDetectionModeLabel.Size = new System.Drawing.Size(239, 17);
			ReflectedPowerArcDetectionModeLabel.TabIndex = 14;
			ReflectedPowerArcDetectionModeLabel.Text = "Reflected Power Arc Detection Mode";
			ReflectedPowerArcDetectionModeComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			ReflectedPowerArcDetectionModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			ReflectedPowerArcDetectionModeComboBox.FormattingEnabled = true;
			ReflectedPowerArcDetectionModeComboBox.Items.AddRange(new object[2] { "Disable", "Enable" });
			ReflectedPowerArcDetectionModeComboBox.Location = new System.Drawing.Point(242, 154);
			ReflectedPowerArcDetectionModeComboBox.MonitorModeDependent = true;
			ReflectedPowerArcDetectionModeComboBox.Name = "ReflectedPowerArcDetectionModeComboBox";
			ReflectedPowerArcDetectionModeComboBox.Size = new System.Drawing.Size(79, 23);
			ReflectedPowerArcDetectionModeComboBox.TabIndex = 13;
			ReflectedPowerArcDetectionModeComboBox.SelectedIndexChanged += new System.EventHandler(ReflectedPowerArcDetectionModeComboBox_SelectedIndexChanged);
			SetpointDelayTimeNumUpDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			SetpointDelayTimeNumUpDown.Location = new System.Drawing.Point(242, 102);
			SetpointDelayTimeNumUpDown.Maximum = new decimal(new int[4] { 65535, 0, 0, 0 });
			SetpointDelayTimeNumUpDown.MonitorModeDependent = true;
			SetpointDelayTimeNumUpDown.Name = "SetpointDelayTimeNumUpDown";
			SetpointDelayTimeNumUpDown.OnlyShowSignificantDecimalPlaces = true;
			SetpointDelayTimeNumUpDown.Size = new System.Drawing.Size(79, 22);
			SetpointDelayTimeNumUpDown.TabIndex = 9;
			SetpointDelayTimeNumUpDown.Value = new decimal(new int[4]);
			SetpointDelayTimeNumUpDown.ValueChanged += new System.EventHandler(SetpointDelayTimeNumUpDown_ValueChanged);
			SetpointDelayTimeLabel.AutoSize = true;
			SetpointDelayTimeLabel.Location = new System.Drawing.Point(19, 104);
			SetpointDelayTimeLabel.Name = "SetpointDelayTimeLabel";
			SetpointDelayTimeLabel.Size = new System.Drawing.Size(167, 17);
			SetpointDelayTimeLabel.TabIndex = 8;
			SetpointDelayTimeLabel.Text = "Setpoint Delay Time (ms)";
			InitialDelayTimeNumUpDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			InitialDelayTimeNumUpDown.Location = new System.Drawing.Point(242, 76);
			InitialDelayTimeNumUpDown.Maximum = new decimal(new int[4] { 65535, 0, 0, 0 });
			InitialDelayTimeNumUpDown.MonitorModeDependent = true;
			InitialDelayTimeNumUpDown.Name = "InitialDelayTimeNumUpDown";
			InitialDelayTimeNumUpDown.OnlyShowSignificantDecimalPlaces = true;
			InitialDelayTimeNumUpDown.Size = new System.Drawing.Size(79, 22);
			InitialDelayTimeNumUpDown.TabIndex = 7;
			InitialDelayTimeNumUpDown.Value = new decimal(new int[4]);
			InitialDelayTimeNumUpDown.ValueChanged += new System.EventHandler(InitialDelayTimeNumUpDown_ValueChanged);
			InitialDelayTimeLabel.AutoSize = true;
			InitialDelayTimeLabel.Location = new System.Drawing.Point(19, 78);
			InitialDelayTimeLabel.Name = "InitialDelayTimeLabel";
			InitialDelayTimeLabel.Size = new System.Drawing.Size(147, 17);
			InitialDelayTimeLabel.TabIndex = 6;
			InitialDelayTimeLabel.Text = "Initial Delay Time (ms)";
			NumberOfAttemptsNumUpDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			NumberOfAttemptsNumUpDown.Location = new System.Drawing.Point(242, 50);
			NumberOfAttemptsNumUpDown.Maximum = new decimal(new int[4] { 65535, 0, 0, 0 });
			NumberOfAttemptsNumUpDown.MonitorModeDependent = true;
			NumberOfAttemptsNumUpDown.Name = "NumberOfAttemptsNumUpDown";
			NumberOfAttemptsNumUpDown.OnlyShowSignificantDecimalPlaces = true;
			NumberOfAttemptsNumUpDown.Size = new System.Drawing.Size(79, 22);
			NumberOfAttemptsNumUpDown.TabIndex = 5;
			NumberOfAttemptsNumUpDown.Value = new decimal(new int[4]);
			NumberOfAttemptsNumUpDown.ValueChanged += new System.EventHandler(NumberOfAttemptsNumUpDown_ValueChanged);
			NumberOfAttemptsLabel.AutoSize = true;
			NumberOfAttemptsLabel.Location = new System.Drawing.Point(19, 52);
			NumberOfAttemptsLabel.Name = "NumberOfAttemptsLabel";
			NumberOfAttemptsLabel.Size = new System.Drawing.Size(136, 17);
			NumberOfAttemptsLabel.TabIndex = 4;
			NumberOfAttemptsLabel.Text = "Number Of Attempts";
			ArcSuppressTimeNumUpDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			ArcSuppressTimeNumUpDown.Location = new System.Drawing.Point(242, 24);
			ArcSuppressTimeNumUpDown.Maximum = new decimal(new int[4] { 65535, 0, 0, 0 });
			ArcSuppressTimeNumUpDown.MonitorModeDependent = true;
			ArcSuppressTimeNumUpDown.Name = "ArcSuppressTimeNumUpDown";
			ArcSuppressTimeNumUpDown.OnlyShowSignificantDecimalPlaces = true;
			ArcSuppressTimeNumUpDown.Size = new System.Drawing.Size(79, 22);
			ArcSuppressTimeNumUpDown.TabIndex = 3;
			ArcSuppressTimeNumUpDown.Value = new decimal(new int[4]);
			ArcSuppressTimeNumUpDown.ValueChanged += new System.EventHandler(ArcSuppressTimeNumUpDown_ValueChanged);
			ArcSuppressTimeLabel.AutoSize = true;
			ArcSuppressTimeLabel.Location = new System.Drawing.Point(19, 26);
			ArcSuppressTimeLabel.Name = "ArcSuppressTimeLabel";
			ArcSuppressTimeLabel.Size = new System.Drawing.Size(160, 21);
			ArcSuppressTimeLabel.TabIndex = 2;
			ArcSuppressTimeLabel.Text = "Arc Suppress Time";
			ReflectionCoefficientNumUpDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			ReflectionCoefficientNumUpDown.Location = new System.Drawing.Point(242, 128);
			ReflectionCoefficientNumUpDown.Maximum = new decimal(new int[4] { 65535, 0, 0, 0 });
			ReflectionCoefficientNumUpDown.MonitorModeDependent = true;
			ReflectionCoefficientNumUpDown.Name = "ReflectionCoefficientNumUpDown";
			ReflectionCoefficientNumUpDown.OnlyShowSignificantDecimalPlaces = true;
			ReflectionCoefficientNumUpDown.Size = new System.Drawing.Size(79, 22);
			ReflectionCoefficientNumUpDown.TabIndex = 1;
			ReflectionCoefficientNumUpDown.Value = new decimal(new int[4]);
			ReflectionCoefficientNumUpDown.ValueChanged += new System.EventHandler(ReflectionCoefficientNumUpDown_ValueChanged);
			ReflectionCoefficientLabel.AutoSize = true;
			ReflectionCoefficientLabel.Location = new System.Drawing.Point(19, 130);
			ReflectionCoefficientLabel.Name = "ReflectionCoefficientLabel";
			ReflectionCoefficientLabel.Size = new System.Drawing.Size(141, 17);
			ReflectionCoefficientLabel.TabIndex = 0;
			ReflectionCoefficientLabel.Text = "Reflection Coefficient";
			AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			Controls.Add(ConfigurationGroupBox);
			base.Name = "ArcConfigurationMinusGammaMinimalControl";
			base.Size = new System.Drawing.Size(345, 265);
			ConfigurationGroupBox.ResumeLayout(false);
			ConfigurationGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)SetpointDelayTimeNumUpDown).EndInit();
			((System.ComponentModel.ISupportInitialize)InitialDelayTimeNumUpDown).EndInit();
			((System.ComponentModel.ISupportInitialize)NumberOfAttemptsNumUpDown).EndInit();
			((System.ComponentModel.ISupportInitialize)ArcSuppressTimeNumUpDown).EndInit();
			((System.ComponentModel.ISupportInitialize)ReflectionCoefficientNumUpDown).EndInit();
			ResumeLayout(false);
		}
	}
}
