/*
 * Backs a config editor form: a rich text box holds YAML-style key: value text, and the device
 * actions go through the IConfigFile field. A background thread watches a dirty flag that
 * TextChanged sets and, once edits pause, posts RunErrorCheck to the UI thread. RunErrorCheck
 * recolors the text and refills ErrorsListBox and ErrorPosList in step. PathLabel.Text doubles as
 * the current file path for saving. CreateConfigFile chains three native calls to build an .ehx
 * file, and the program, verify and read routines walk the device through its config commands
 * while rewriting progress lines in MessagesListBox.
 */
using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

using VFP.Forms.BaseControls;
using VFP.Workspace;
using VFP.Lib;
using VFP.Tools;

using VFP;
using VFP.Properties;

namespace VFP.Forms.ConfigFileEditor
{
    public partial class ConfigFileEditorForm : DeviceBaseForm
    {
        /// <summary>
        /// Device handle used for every hardware call here: config mode, erase, hex record
        /// programming and verifying, reading back the config, error log and checksum, and reset.
        /// The feature lambdas set in the constructor read its Features when the export runs, not
        /// when the form is built.
        /// </summary>
        private IConfigFile device;

        /// <summary>
        /// Dirty flag for the background checker. ConfigRichTextBox_TextChanged sets it, and
        /// ErrorCheckThreadRun clears it just before posting a check. An edit made while that check
        /// is queued or running sets it again and earns another pass.
        /// </summary>
        protected bool TextChangedSinceErrorCheck
        {
            get;
            set;
        }

        /// <summary>
        /// Unsaved-edits flag. Every TextChanged outside an error check sets it, and each
        /// successful save or file load clears it. OpenConfigButton_Click and CreateConfigFile test
        /// it to offer WantToSave. A cancelled save dialog leaves it set.
        /// </summary>
        protected bool TextChangedSinceLastSave
        {
            get;
            set;
        }

        /// <summary>
        /// Wraps the editor's underlying document element. RunErrorCheck calls FreezeITextDoc
        /// before it starts selecting and recoloring lines and UnfreezeITextDoc after restoring the
        /// selection, so the two calls must stay paired. It is created in the constructor after
        /// InitializeComponent, since the text box does not exist before that.
        /// </summary>
        protected RichTextBoxUtility TextBoxUtility
        {
            get;
            set;
        }

        /// <summary>
        /// Time of the most recent text change of any kind, including loads and pastes, not only
        /// typed keys. ErrorCheckThreadRun compares it with the clock so a check waits until edits
        /// have paused for at least 750 ms.
        /// </summary>
        protected DateTime KeyPressTime
        {
            get;
            set;
        }

        /// <summary>
        /// Start offset and length in the editor text of each reported problem, kept
        /// index-for-index with ErrorsListBox.Items so a double-click on the Nth message selects
        /// the Nth span. Any code that adds a message to ErrorsListBox must add a tuple here too.
        /// Its count is also the error count that CreateConfigFile tests before converting.
        /// </summary>
        protected List<Tuple<int, int>> ErrorPosList
        {
            get;
            set;
        } = new List<Tuple<int, int>>();

        /// <summary>
        /// Maps each symbol to the 1-based line number where it first appeared, and is rebuilt on
        /// each RunErrorCheck. A second definition of the same trimmed symbol is reported as a
        /// duplicate naming that line. Keys compare case-sensitively, so 'Gain' and 'gain' count as
        /// different symbols.
        /// </summary>
        protected Dictionary<string, int> ConfigUsedEntries
        {
            get;
            set;
        } = new Dictionary<string, int>();

        /// <summary>
        /// Offset where the next search begins. After a match it becomes the match start plus one,
        /// not the match end, so overlapping matches are all visited. Example: searching 'aa' in
        /// 'aaa' selects offset 0, then 1, then wraps back to 0.
        /// </summary>
        protected int SearchStartIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Loop condition of the checker thread. StartErrorCheckThread sets it and
        /// StopErrorCheckThread clears it. The thread only sees the change on its next wake-up, up
        /// to 500 ms later.
        /// </summary>
        protected bool ErrorCheckThreadRunFlag
        {
            get;
            set;
        }

        /// <summary>
        /// True for the whole of RunErrorCheck. ConfigRichTextBox_TextChanged returns early while
        /// it is set. Any TextChanged that the check's own selecting and recoloring raise therefore
        /// does not mark the text dirty, reset the pause timer or queue another check.
        /// </summary>
        protected bool ErrorCheckingInProgress
        {
            get;
            set;
        }

        protected bool CancelErrorCheckFlag
        {
            get;
            set;
        }

        /// <summary>
        /// The single checker thread. StartErrorCheckThread replaces it only when it is null or has
        /// ended, so showing the form again does not start a second checker while one is alive.
        /// </summary>
        protected Thread ErrorCheckThread
        {
            get;
            set;
        }

        /// <summary>
        /// Start address handed to compile_sector and blowhex_sector when an .ehx file is built. It
        /// takes the constructor's default unless the caller passes another value.
        /// </summary>
        protected uint ConfigRegionAddress
        {
            get;
            set;
        }

        /// <summary>
        /// Region length handed to compile_sector together with the start address. Like the
        /// address, it is fixed at construction.
        /// </summary>
        protected uint SectorLength
        {
            get;
            set;
        }

        /// <summary>
        /// Whitelist for the customer export. A config line is kept only if its trimmed key is
        /// found here by exact, case-sensitive match and the key's function returns true. Most
        /// entries always return true. The constructor swaps in functions for the fast ignition,
        /// pulse boost and pulse modulation keys that consult the device's feature flags at export
        /// time. A key absent from this table is dropped together with its following value lines.
        /// </summary>
        private readonly Dictionary<string, Func<bool>> CustomerViewableParameters = new Dictionary<string, Func<bool>>
                                                                                {
                                                                                    { "Config File Template Revision", () => true },
                                                                                    { "Internal Data Log Enable", () => true },
                                                                                    { "Host Port Default Baud Rate", () => true },
                                                                                    { "Dual Pulse Sync Input", () => true },
                                                                                    { "Fan Fault Interlock", () => true },
                                                                                    { "Motor Movement Step Mode", () => true },
                                                                                    { "Setpoint Change Mask Time Default", () => true },
                                                                                    { "RF Output Mode", () => true },
                                                                                    { "State 0 Out Of Setpoint Tolerance Default", () => true },
                                                                                    { "State 1 Out Of Setpoint Tolerance Default", () => true },
                                                                                    { "Setpoint Ramping Memory Mode", () => true },
                                                                                    { "Setpoint Ramping Configuration Mode", () => true },
                                                                                    { "Setpoint Ramping Mode", () => true },
                                                                                    { "Setpoint Ramping Ramp Up Value", () => true },
                                                                                    { "Setpoint Ramping Ramp Down Value", () => true },
                                                                                    { "User Power Correction Default", () => true },
                                                                                    { "Gamma Magnitude Default", () => true },
                                                                                    { "Gamma Angle Default", () => true },
                                                                                    { "AltZ RF Off Required", () => true },
                                                                                    { "Default IMD Filter Frequency", () => true },
                                                                                    { "State 0 Fixed Frequency Default", () => true },
                                                                                    { "State 1 Fixed Frequency Default", () => true },
                                                                                    { "Fixed Frequency Memory Mode", () => true },
                                                                                    { "Fixed Frequency Ramp Time Default", () => true },
                                                                                    { "Default Frequency Mode", () => true },
                                                                                    { "Minimum Tuning Frequency", () => true },
                                                                                    { "Maximum Tuning Frequency", () => true },
                                                                                    { "Tuning Start Frequency State 0", () => true },
                                                                                    { "Tuning Start Frequency State 1", () => true },
                                                                                    { "Tune Start Delay State 0", () => true },
                                                                                    { "Tune Start Delay State 1", () => true },
                                                                                    { "Tuning Timeout Value", () => true },
                                                                                    { "Tuning Timeout Mode", () => true },
                                                                                    { "Tuning Timeout Gamma Threshold State 0", () => true },
                                                                                    { "Tuning Timeout Gamma Threshold State 1", () => true },
                                                                                    { "Retuning Threshold CW", () => true },
                                                                                    { "Retuning Threshold State 0", () => true },
                                                                                    { "Retuning Threshold State 1", () => true },
                                                                                    { "Gamma Threshold High CW", () => true },
                                                                                    { "Gamma Threshold High State 0", () => true },
                                                                                    { "Gamma Threshold High State 1", () => true },
                                                                                    { "Gamma Threshold Low CW", () => true },
                                                                                    { "Gamma Threshold Low State 0", () => true },
                                                                                    { "Gamma Threshold Low State 1", () => true },
                                                                                    { "Maximum Tuning Count CW", () => true },
                                                                                    { "Maximum Tuning Count Pulsing", () => true },
                                                                                    { "Tuning Step Time CW", () => true },
                                                                                    { "Tuning Step Time State 0", () => true },
                                                                                    { "Tuning Step Time State 1", () => true },
                                                                                    { "Frequency Step Minimum", () => true },
                                                                                    { "Frequency Step Maximum", () => true },
                                                                                    { "Step Up Gain", () => true },
                                                                                    { "Step Down Gain", () => true },
                                                                                    { "Tuning Gain Delay", () => true },
                                                                                    { "Ignition Mode", () => true },
                                                                                    { "Scan Step Size", () => true },
                                                                                    { "Sweep Auto Frequency Mode", () => true },
                                                                                    { "Sweep Mask Enabled", () => true },
                                                                                    { "Sweep Direction State 0", () => true },
                                                                                    { "Sweep Direction State 1", () => true },
                                                                                    { "Ignition Threshold", () => true },
                                                                                    { "Gamma Squared Slow Scan Multiplier", () => true },
                                                                                    { "Variable To Fixed Frequency Tuning Mode", () => true },
                                                                                    { "Fixed To Variable Frequency Tuning Mode", () => true },
                                                                                    { "Tuning Delay Mode", () => true },
                                                                                    { "Model Based Tuning Mode", () => true },
                                                                                    { "Reference Angle State 0", () => true },
                                                                                    { "Reference Angle State 1", () => true },
                                                                                    { "Model Based Loop Coefficient State 0", () => true },
                                                                                    { "Model Based Loop Coefficient State 1", () => true },
                                                                                    { "Detune Angle State 0", () => true },
                                                                                    { "Detune Angle State 1", () => true },
                                                                                    { "Ignition Model Based Gamma Threshold State 0", () => true },
                                                                                    { "Ignition Model Based Gamma Threshold State 1", () => true },
                                                                                    { "Steady State Model Based Gamma Threshold State 0", () => true },
                                                                                    { "Steady State Model Based Gamma Threshold State 1", () => true },
                                                                                    { "Model Based Gamma Threshold Timeout State 0", () => true },
                                                                                    { "Model Based Gamma Threshold Timeout State 1", () => true },
                                                                                    { "Gamma Reference Point State 0", () => true },
                                                                                    { "Gamma Reference Point State 1", () => true },
                                                                                    { "Configurable Ignition Start Frequency", () => true },
                                                                                    { "Configurable Ignition Step Direction", () => true },
                                                                                    { "Configurable Ignition Step Size", () => true },
                                                                                    { "Configurable Ignition Threshold", () => true },
                                                                                    { "Tuning Delay Event Working State S0", () => true },
                                                                                    { "Tuning Delay Event Working State S1", () => true },
                                                                                    { "Tuning Delay Event Type S0", () => true },
                                                                                    { "Tuning Delay Event Type S1", () => true },
                                                                                    { "Tuning Delay Event Threshold S0", () => true },
                                                                                    { "Tuning Delay Event Threshold S1", () => true },
                                                                                    { "Fast Ignition Sweep Time State 1", () => true },
                                                                                    { "Fast Ignition Ramp Time State 1", () => true },
                                                                                    { "Fast Ignition Start Delay", () => true },
                                                                                    { "Fast Ignition Maximum Tuning Count", () => true },
                                                                                    { "Fast Ignition Tuning Step Time", () => true },
                                                                                    { "Fast Ignition Sweep Time State 0", () => true },
                                                                                    { "Fast Ignition Ramp Time State 0", () => true },
                                                                                    { "Fast Ignition Start Delay State 0", () => true },
                                                                                    { "Fast Ignition Tuning Step Time State 0", () => true },
                                                                                    { "Fast Ignition Frequency Step Minimum", () => true },
                                                                                    { "Fast Ignition Frequency Step Maximum", () => true },
                                                                                    { "Fast Ignition Enable State 1", () => true },
                                                                                    { "Fast Ignition Enable State 0", () => true },
                                                                                    { "Minimum Measurement Delay On", () => true },
                                                                                    { "Maximum Measurement Delay On", () => true },
                                                                                    { "Inflection Point", () => true },
                                                                                    { "Psync Out Delay", () => true },
                                                                                    { "Pulsing Frequency Default", () => true },
                                                                                    { "Pulsing Duty Cycle Default", () => true },
                                                                                    { "Pulsing Mode Default", () => true },
                                                                                    { "Sync Output Enable Default", () => true },
                                                                                    { "Sync Input Delay Default", () => true },
                                                                                    { "State 1 Sync Delay Default", () => true },
                                                                                    { "State 0 Sync Delay Default", () => true },
                                                                                    { "Pulse Maximum On Time Default", () => true },
                                                                                    { "Memory Mode Default", () => true },
                                                                                    { "Explicit Enable Mode Default", () => true },
                                                                                    { "Enable Command State Default", () => true },
                                                                                    { "Pulse Arc Mode Default", () => true },
                                                                                    { "Slave Duty Cycle Default", () => true },
                                                                                    { "Psync Out Mode Default", () => true },
                                                                                    { "Statistics Pulse Mask Mode Default", () => true },
                                                                                    { "Pulse Sync Fault Delay Default", () => true },
                                                                                    { "Statistics Pulse Mask Time Default", () => true },
                                                                                    { "Pulse Boost Time Default", () => true },
                                                                                    { "Pulse Boost Voltage Default", () => true },
                                                                                    { "Pulse Edge Power Ramp Time Default", () => true },
                                                                                    { "Pulse Edge Frequency Ramp Time Default", () => true },
                                                                                    { "Frequency Warning Threshold Default", () => true },
                                                                                    { "Duty Cycle Warning Threshold Default", () => true },
                                                                                    { "State 0 Maximum On Time Default", () => true },
                                                                                    { "Pulsing Chopper Frequency Default", () => true },
                                                                                    { "Pulsing Chopper Duty Cycle Default", () => true },
                                                                                    { "Pulsing Ramp Time Default", () => true },
                                                                                    { "Burst Freq Warning Threshold Default", () => true },
                                                                                    { "Burst Duty Warning Threshold Default", () => true },
                                                                                    { "Expected Slave Burst Frequency Default", () => true },
                                                                                    { "Expected Slave Burst Duty Cycle Default", () => true },
                                                                                    { "Expected Slave Frequency Default", () => true },
                                                                                    { "Expected Slave Duty Cycle Default", () => true },
                                                                                    { "Frequency Tuning Mask Time Default", () => true },
                                                                                    { "Previous Off Time Latch Threshold Default", () => true },
                                                                                    { "Psync Out 1 Delay Default", () => true },
                                                                                    { "Psync Out 2 Delay Default", () => true },
                                                                                    { "Psync Out 3 Delay Default", () => true },
                                                                                    { "Default Enable Fast Readback DAC Update", () => true },
                                                                                    { "Default Fast Readback Filter Time Constant", () => true },
                                                                                    { "CEX Out Mode Default", () => true },
                                                                                    { "SyncTech Auto Data Enable Default", () => true },
                                                                                    { "SyncTech Auto Data Address Default", () => true },
                                                                                    { "SyncTech Cable Termination Default", () => true },
                                                                                    { "DCHP/BOOTP Client Flag", () => true },
                                                                                    { "IP Address", () => true },
                                                                                    { "Gateway Address", () => true },
                                                                                    { "Subnet Mask", () => true },
                                                                                    { "DNS Configuration Mode", () => true },
                                                                                    { "Statistics Acquisition Mode Default", () => true },
                                                                                    { "Statistics Sample Rate Default", () => true },
                                                                                    { "Statistics Sample Count Default", () => true },
                                                                                    { "Statistics Pulse Count Default", () => true },
                                                                                    { "Statistics RF Out Sample Count Default", () => true },
                                                                                    { "Statistics Use Setpoint Change Mask Time", () => true },
                                                                                    { "Power Averaging Threshold 1 Fwd", () => true },
                                                                                    { "Power Averaging Threshold 1 Rfl", () => true },
                                                                                    { "Power Averaging Threshold 2 Fwd", () => true },
                                                                                    { "Power Averaging Threshold 2 Rfl", () => true },
                                                                                    { "Power Averaging Threshold 3 Fwd", () => true },
                                                                                    { "Power Averaging Threshold 3 Rfl", () => true },
                                                                                    { "Minimum pulsing duty cycle", () => true },
                                                                                    { "Minimum pulse frequency", () => true },
                                                                                    { "Frequency detection enabled", () => true },
                                                                                    { "V/I Reporting", () => true },
                                                                                    { "Pwr Avg Threshold Aux 1 fund1 V", () => true },
                                                                                    { "Pwr Avg Threshold Aux 1 fund1 I", () => true },
                                                                                    { "Threshold Check Prior Aux 1 fund1", () => true },
                                                                                    { "Threshold Check Future Aux 1 fund1", () => true },
                                                                                    { "Pwr Avg Threshold Aux 1 fund2 V", () => true },
                                                                                    { "Pwr Avg Threshold Aux 1 fund2 I", () => true },
                                                                                    { "Threshold Check Prior Aux 1 fund2", () => true },
                                                                                    { "Threshold Check Future Aux 1 fund2", () => true },
                                                                                    { "Pwr Avg Threshold Aux 2 fund1 V", () => true },
                                                                                    { "Pwr Avg Threshold Aux 2 fund1 I", () => true },
                                                                                    { "Threshold Check Prior Aux 2 fund1", () => true },
                                                                                    { "Threshold Check Future Aux 2 fund1", () => true },
                                                                                    { "Pwr Avg Threshold Aux 2 fund2 V", () => true },
                                                                                    { "Pwr Avg Threshold Aux 2 fund2 I", () => true },
                                                                                    { "Threshold Check Prior Aux 2 fund2", () => true },
                                                                                    { "Threshold Check Future Aux 2 fund2", () => true },
                                                                                    { "External Pulse Sync Mode", () => true },
                                                                                    { "Pulse Sync Gamma Threshold", () => true },
                                                                                    { "Threshold Check Prior Period 1 Base", () => true },
                                                                                    { "Threshold Check Future Period 1 Base", () => true },
                                                                                    { "Threshold Check Prior Period 2 Base", () => true },
                                                                                    { "Threshold Check Future Period 2 Base", () => true },
                                                                                    { "Threshold Check Prior Period 3 Base", () => true },
                                                                                    { "Threshold Check Future Period 3 Base", () => true },
                                                                                    { "MBA tune MaxLoadPercent Thread 1", () => true },
                                                                                    { "MBA tune MaxTunePercent Thread 1", () => true },
                                                                                    { "MBA tune TargetLoad Thread 1", () => true },
                                                                                    { "MBA tune TargetTune Thread 1", () => true },
                                                                                    { "Auto Tune Shunt Max Thread 1", () => true },
                                                                                    { "Auto Tune Shunt Min Thread 1", () => true },
                                                                                    { "Auto Tune Series Max Thread 1", () => true },
                                                                                    { "Auto Tune Series Min Thread 1", () => true },
                                                                                    { "VSWR Stop Thread 1", () => true },
                                                                                    { "VSWR Start Thread 1", () => true },
                                                                                    { "Shunt Steps Max Thread 1", () => true },
                                                                                    { "Max Series Steps Thread 1", () => true },
                                                                                    { "Min Series Steps Thread 1", () => true },
                                                                                    { "Mag to Shunt Thread 1", () => true },
                                                                                    { "Phase to Shunt Thread 1", () => true },
                                                                                    { "Mag to Series Thread 1", () => true },
                                                                                    { "Phase to Series Thread 1", () => true },
                                                                                    { "Hold shunt Thread 1", () => true },
                                                                                    { "Integral Thread 1", () => true },
                                                                                    { "Target R Thread 1", () => true },
                                                                                    { "Target X Thread 1", () => true },
                                                                                    { "Power Averaging Threshold V Thread 1", () => true },
                                                                                    { "Power Averaging Threshold I Thread 1", () => true },
                                                                                    { "Threshold Check Prior Period Thread 1", () => true },
                                                                                    { "Threshold Check Future Period Thread 1", () => true },
                                                                                    { "Pulse Edge Freq Ramp Time Thread 1", () => true },
                                                                                    { "Pulse Edge Freq Ramp State Thread 1", () => true },
                                                                                    { "Pulse Measurement Min Delay Thread 1", () => true },
                                                                                    { "Pulse Measurement Max Delay Thread 1", () => true },
                                                                                    { "Pulse Measurement Inflection Point Thread 1", () => true },
                                                                                    { "AutoTuneDamping Thread 1", () => true },
                                                                                    { "MBA tune MaxLoadPercent Thread 2", () => true },
                                                                                    { "MBA tune MaxTunePercent Thread 2", () => true },
                                                                                    { "MBA tune TargetLoad Thread 2", () => true },
                                                                                    { "MBA tune TargetTune Thread 2", () => true },
                                                                                    { "Auto Tune Shunt Max Thread 2", () => true },
                                                                                    { "Auto Tune Shunt Min Thread 2", () => true },
                                                                                    { "Auto Tune Series Max Thread 2", () => true },
                                                                                    { "Auto Tune Series Min Thread 2", () => true },
                                                                                    { "VSWR Stop Thread 2", () => true },
                                                                                    { "VSWR Start Thread 2", () => true },
                                                                                    { "Shunt Steps Max Thread 2", () => true },
                                                                                    { "Max Series Steps Thread 2", () => true },
                                                                                    { "Min Series Steps Thread 2", () => true },
                                                                                    { "Mag to Shunt Thread 2", () => true },
                                                                                    { "Phase to Shunt Thread 2", () => true },
                                                                                    { "Mag to Series Thread 2", () => true },
                                                                                    { "Phase to Series Thread 2", () => true },
                                                                                    { "Hold shunt Thread 2", () => true },
                                                                                    { "Integral Thread 2", () => true },
                                                                                    { "Target R Thread 2", () => true },
                                                                                    { "Target X Thread 2", () => true },
                                                                                    { "Presets Enabled Thread 2", () => true },
                                                                                    { "External Presets Thread 2", () => true },
                                                                                    { "Power Averaging Threshold V Thread 2", () => true },
                                                                                    { "Power Averaging Threshold I Thread 2", () => true },
                                                                                    { "Threshold Check Prior Period Thread 2", () => true },
                                                                                    { "Threshold Check Future Period Thread 2", () => true },
                                                                                    { "Pulse Edge Freq Ramp Time Thread 2", () => true },
                                                                                    { "Pulse Edge Freq Ramp State Thread 2", () => true },
                                                                                    { "Pulse Measurement Min Delay Thread 2", () => true },
                                                                                    { "Pulse Measurement Max Delay Thread 2", () => true },
                                                                                    { "Pulse Measurement Inflection Point Thread 2", () => true },
                                                                                    { "MBA tune MaxLoadPercent Thread 3", () => true },
                                                                                    { "MBA tune MaxTunePercent Thread 3", () => true },
                                                                                    { "MBA tune TargetLoad Thread 3", () => true },
                                                                                    { "MBA tune TargetTune Thread 3", () => true },
                                                                                    { "Auto Tune Shunt Max Thread 3", () => true },
                                                                                    { "Auto Tune Shunt Min Thread 3", () => true },
                                                                                    { "Auto Tune Series Max Thread 3", () => true },
                                                                                    { "Auto Tune Series Min Thread 3", () => true },
                                                                                    { "VSWR Stop Thread 3", () => true },
                                                                                    { "VSWR Start Thread 3", () => true },
                                                                                    { "Shunt Steps Max Thread 3", () => true },
                                                                                    { "Max Series Steps Thread 3", () => true },
                                                                                    { "Min Series Steps Thread 3", () => true },
                                                                                    { "Mag to Shunt Thread 3", () => true },
                                                                                    { "Phase to Shunt Thread 3", () => true },
                                                                                    { "Mag to Series Thread 3", () => true },
                                                                                    { "Phase to Series Thread 3", () => true },
                                                                                    { "Hold shunt Thread 3", () => true },
                                                                                    { "Integral Thread 3", () => true },
                                                                                    { "Target R Thread 3", () => true },
                                                                                    { "Target X Thread 3", () => true },
                                                                                    { "Presets Enabled Thread 3", () => true },
                                                                                    { "External Presets Thread 3", () => true },
                                                                                    { "Power Averaging Threshold V Thread 3", () => true },
                                                                                    { "Power Averaging Threshold I Thread 3", () => true },
                                                                                    { "Threshold Check Prior Period Thread 3", () => true },
                                                                                    { "Threshold Check Future Period Thread 3", () => true },
                                                                                    { "Pulse Edge Freq Ramp Time Thread 3", () => true },
                                                                                    { "Pulse Edge Freq Ramp State Thread 3", () => true },
                                                                                    { "Pulse Measurement Min Delay Thread 3", () => true },
                                                                                    { "Pulse Measurement Max Delay Thread 3", () => true },
                                                                                    { "Pulse Measurement Inflection Point Thread 3", () => true },
                                                                                    { "Load-v_gain Thread 1", () => true },
                                                                                    { "Tune-v_gain1 Thread 1", () => true },
                                                                                    { "Tune-v_gain2 Thread 1", () => true },
                                                                                    { "Pulse_velocity Thread 1", () => true },
                                                                                    { "Load-v_gain Thread 2", () => true },
                                                                                    { "Tune-v_gain1 Thread 2", () => true },
                                                                                    { "Tune-v_gain2 Thread 2", () => true },
                                                                                    { "Pulse_velocity Thread 2", () => true },
                                                                                    { "Load-v_gain Thread 3", () => true },
                                                                                    { "Tune-v_gain1 Thread 3", () => true },
                                                                                    { "Tune-v_gain2 Thread 3", () => true },
                                                                                    { "Pulse_velocity Thread 3", () => true },
                                                                                    { "Auto Tune Delay", () => true },
                                                                                    { "VoltageLevel", () => true },
                                                                                    { "Auto Tune 3rd Cap Max", () => true },
                                                                                    { "Auto Tune 3rd Cap Min", () => true },
                                                                                    { "3rd Cap Current Ratio", () => true },
                                                                                    { "3rd Cap Auto Mode", () => true },
                                                                                    { "3rd Cap Presets Enabled", () => true },
                                                                                    { "3rd Cap Preset", () => true },
                                                                                    { "Power Averaging Threshold V 1", () => true },
                                                                                    { "Power Averaging Threshold I 1", () => true },
                                                                                    { "Threshold Check Prior Period 1", () => true },
                                                                                    { "Threshold Check Future Period 1", () => true },
                                                                                    { "Power Averaging Threshold V 2", () => true },
                                                                                    { "Power Averaging Threshold I 2", () => true },
                                                                                    { "Threshold Check Prior Period 2", () => true },
                                                                                    { "Threshold Check Future Period 2", () => true },
                                                                                    { "OriginalTimer", () => true },
                                                                                    { "OriginalGain ", () => true },
                                                                                    { "OriginalMaxStep", () => true },
                                                                                    { "OriginalError", () => true },
                                                                                    { "OriginalMinAuxCapPos", () => true },
                                                                                    { "OriginalMaxAuxCapPos", () => true },
                                                                                    { "OriginalInitPos", () => true },
                                                                                    { "StandardTimer", () => true },
                                                                                    { "StandardGain ", () => true },
                                                                                    { "StandardMaxStep", () => true },
                                                                                    { "StandardError", () => true },
                                                                                    { "StandardMinAuxCapPos", () => true },
                                                                                    { "StandardMaxAuxCapPos", () => true },
                                                                                    { "StandardInitPos", () => true },
                                                                                    { "ReverseTimer", () => true },
                                                                                    { "ReverseGain ", () => true },
                                                                                    { "ReverseMaxStep", () => true },
                                                                                    { "ReverseError", () => true },
                                                                                    { "ReverseMinAuxCapPos", () => true },
                                                                                    { "ReverseMaxAuxCapPos", () => true },
                                                                                    { "ReverseInitPos", () => true },
                                                                                    { "OriginalGain2", () => true },
                                                                                    { "OriginalGain1", () => true },
                                                                                    { "OriginalRampSteps", () => true },
                                                                                    { "OriginalTolerance", () => true },
                                                                                    { "OriginalSoftLanding", () => true },
                                                                                    { "OriginalGammaStop", () => true },
                                                                                    { "OriginalGammaStart", () => true },
                                                                                    { "StandardGain2", () => true },
                                                                                    { "StandardGain1", () => true },
                                                                                    { "StandardRampSteps", () => true },
                                                                                    { "StandardTolerance", () => true },
                                                                                    { "StandardSoftLanding", () => true },
                                                                                    { "StandardGammaStop", () => true },
                                                                                    { "StandardGammaStart", () => true },
                                                                                    { "ReverseGain2", () => true },
                                                                                    { "ReverseGain1", () => true },
                                                                                    { "ReverseRampSteps", () => true },
                                                                                    { "ReverseTolerance", () => true },
                                                                                    { "ReverseSoftLanding", () => true },
                                                                                    { "ReverseGammaStop", () => true },
                                                                                    { "ReverseGammaStart", () => true },
                                                                                    { "OriginalGain", () => true },
                                                                                    { "StandardGain", () => true },
                                                                                    { "ReverseGain", () => true }
                                                                                };

        /// <summary>
        /// Stores the device and builds the controls before anything touches them, then wraps the
        /// editor's document for the freeze calls the error check makes. The two region values are
        /// kept for ConfigToEHex. A Config folder under the documents directory is created if it is
        /// absent, and both file dialogs start there. ParseWorkspaceDynamicSettings and the FileOk
        /// handlers can later move that start folder.
        /// </summary>
        public ConfigFileEditorForm(IConfigFile _device, uint _configRegionAddress = 0x90080000u, uint _sectorLength = 0x20000u)
        {
            device = _device;

            InitializeComponent();

            // Must follow InitializeComponent, because ConfigRichTextBox is created there and
            // GetRichTextBoxElement would otherwise be called on null.
            this.TextBoxUtility = new RichTextBoxUtility(this.ConfigRichTextBox.GetRichTextBoxElement());

            this.ConfigRegionAddress = _configRegionAddress;
            this.SectorLength = _sectorLength;

            string myDocDir = AppConstants.DOCUMENTS_DIRECTORY + "Config";

            if (!Directory.Exists(myDocDir))
            {
                Directory.CreateDirectory(myDocDir);
            }

            OpenFileDialog.InitialDirectory = myDocDir;
            SaveFileDialog.InitialDirectory = myDocDir;

            // Each lambda captures this and reads device.Features only when called, so the export
            // reflects the device's features at the moment of saving. These keys already exist in
            // the initializer with () => true, and assigning through the indexer replaces that
            // function.
            CustomerViewableParameters["Fast Ignition Sweep Time State 1"] = () => { return this.device.Features.FastIgnition; };
            CustomerViewableParameters["Fast Ignition Ramp Time State 1"] = () => { return this.device.Features.FastIgnition; };
            CustomerViewableParameters["Fast Ignition Start Delay"] = () => { return this.device.Features.FastIgnition; };
            CustomerViewableParameters["Fast Ignition Maximum Tuning Count"] = () => { return this.device.Features.FastIgnition; };
            CustomerViewableParameters["Fast Ignition Tuning Step Time"] = () => { return this.device.Features.FastIgnition; };
            CustomerViewableParameters["Fast Ignition Sweep Time State 0"] = () => { return this.device.Features.FastIgnition; };
            CustomerViewableParameters["Fast Ignition Ramp Time State 0"] = () => { return this.device.Features.FastIgnition; };
            CustomerViewableParameters["Fast Ignition Start Delay State 0"] = () => { return this.device.Features.FastIgnition; };
            CustomerViewableParameters["Fast Ignition Tuning Step Time State 0"] = () => { return this.device.Features.FastIgnition; };
            CustomerViewableParameters["Fast Ignition Frequency Step Minimum"] = () => { return this.device.Features.FastIgnition; };
            CustomerViewableParameters["Fast Ignition Frequency Step Maximum"] = () => { return this.device.Features.FastIgnition; };
            CustomerViewableParameters["Fast Ignition Enable State 1"] = () => { return this.device.Features.FastIgnition; };
            CustomerViewableParameters["Fast Ignition Enable State 0"] = () => { return this.device.Features.FastIgnition; };

            // Pulse boost defaults are exported only when the device reports the PulseBoost
            // feature.
            CustomerViewableParameters["Pulse Boost Time Default"] = () => { return this.device.Features.PulseBoost; };
            CustomerViewableParameters["Pulse Boost Voltage Default"] = () => { return this.device.Features.PulseBoost; };

            // These pulse modulation keys, including the burst and expected-slave defaults, follow
            // the PulseModulation feature flag.
            CustomerViewableParameters["Pulsing Chopper Frequency Default"] = () => { return this.device.Features.PulseModulation; };
            CustomerViewableParameters["Pulsing Chopper Duty Cycle Default"] = () => { return this.device.Features.PulseModulation; };
            CustomerViewableParameters["Pulsing Ramp Time Default"] = () => { return this.device.Features.PulseModulation; };
            CustomerViewableParameters["Burst Freq Warning Threshold Default"] = () => { return this.device.Features.PulseModulation; };
            CustomerViewableParameters["Burst Duty Warning Threshold Default"] = () => { return this.device.Features.PulseModulation; };
            CustomerViewableParameters["Expected Slave Burst Frequency Default"] = () => { return this.device.Features.PulseModulation; };
            CustomerViewableParameters["Expected Slave Burst Duty Cycle Default"] = () => { return this.device.Features.PulseModulation; };
            CustomerViewableParameters["Expected Slave Frequency Default"] = () => { return this.device.Features.PulseModulation; };
            CustomerViewableParameters["Expected Slave Duty Cycle Default"] = () => { return this.device.Features.PulseModulation; };
        }

        #region Workspace Routines

        /// <summary>
        /// Restores workspace state after the base class has read its own part. A stored ConfigFile
        /// path is reopened through OpenConfigFile, which does nothing if that file no longer
        /// exists. A stored Directory sets both dialogs' starting folder from the directory part of
        /// that value and is written back into Settings under the same key.
        /// </summary>
        public override void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            base.ParseWorkspaceDynamicSettings(settings);

            if (settings.ValueKeys.Contains("ConfigFile"))
            {
                string openFileName = settings.Values["ConfigFile"];
                OpenConfigFile(openFileName);
            }

            if (settings.ValueKeys.Contains("Directory"))
            {
                string directory = settings.Values["Directory"];
                OpenFileDialog.InitialDirectory = Path.GetDirectoryName(directory);
                SaveFileDialog.InitialDirectory = Path.GetDirectoryName(directory);
                Settings.SetValue("Directory", settings.Values["Directory"]);
            }
        }

        #endregion

        /// <summary>
        /// Only the buttons that talk to the device follow the enabled state. Open, save, save-as,
        /// create and search act on local text and keep their current state.
        /// </summary>
        public override void SetControlsEnabled(bool enabled)
        {
            base.SetControlsEnabled(enabled);

            this.ResetDeviceButton.Enabled = enabled;
            this.ProgramConfigButton.Enabled = enabled;
            this.VerifyConfigButton.Enabled = enabled;
            this.ReadDeviceConfigButton.Enabled = enabled;
            this.CompareToButton.Enabled = enabled;
        }

        /// <summary>
        /// Loads a file as plain text into the editor and records its full path in PathLabel, which
        /// SaveConfigFile later treats as the current file. A missing file returns without any
        /// message or change. The filter is narrowed to .yml here, which replaces the designer's
        /// .yml/.txt pair for later dialogs.
        /// </summary>
        protected virtual void OpenConfigFile(string fileName)
        {
            OpenFileDialog.Filter = "YAML Files|*.yml";

            if (!File.Exists(fileName))
            {
                return;
            }

            this.PathLabel.Text = Path.GetFullPath(fileName);

            // LoadFile raises TextChanged, which marks the text dirty for both the checker and the
            // save prompt. The save flag is cleared after this so a freshly opened file is not
            // reported as unsaved. The checker flag stays set, so the new text gets checked.
            this.ConfigRichTextBox.LoadFile(fileName, RichTextBoxStreamType.PlainText);
            // The same 'ConfigFile' key is the one ParseWorkspaceDynamicSettings looks for when it
            // reopens a file.
            Settings.SetValue("ConfigFile", fileName);
            TextChangedSinceLastSave = false;
        }

        /// <summary>
        /// Asks whether to save before the caller replaces or converts the text. On Yes it runs
        /// SaveConfigFile, which may show its own dialog. On No, or if that dialog is cancelled,
        /// the caller carries on and the edits stay only in the editor.
        /// </summary>
        protected virtual void WantToSave()
        {
            DialogResult saveResult = AEMessageBox.Show("Do you want to save your config file?", MessageButtons.YesNo);

            if (saveResult == DialogResult.Yes)
            {
                SaveConfigFile();
            }
        }

        /// <summary>
        /// PathLabel.Text is the current file. If it does not name an existing file, or saveAs is
        /// true, a save dialog picks the target, and PathLabel, the ConfigFile setting and the
        /// dirty flag are updated only if the user confirms. Otherwise the text overwrites the
        /// current file directly. The single | evaluates both operands; with bools that changes
        /// only evaluation, not the result.
        /// </summary>
        protected virtual void SaveConfigFile(bool saveAs = false)
        {
            // The designer leaves PathLabel empty, and File.Exists fails on an empty path, so a
            // save before any file has been opened or saved goes through the dialog.
            if (!File.Exists(PathLabel.Text) | saveAs)
            {
                SaveFileDialog.Filter = "YAML Files|*.yml";

                if (SaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    this.ConfigRichTextBox.SaveFile(SaveFileDialog.FileName, RichTextBoxStreamType.PlainText);
                    this.PathLabel.Text = SaveFileDialog.FileName;
                    Settings.SetValue("ConfigFile", SaveFileDialog.FileName);

                    MessagesListBox.Items.Add("Config file saved successfully");
                    TextChangedSinceLastSave = false;
                }
            }
            else
            {
                // Direct save: no dialog, so the ConfigFile setting and PathLabel keep their
                // values and only the dirty flag is cleared.
                this.ConfigRichTextBox.SaveFile(PathLabel.Text, RichTextBoxStreamType.PlainText);
                TextChangedSinceLastSave = false;

                MessagesListBox.Items.Add("Config file saved successfully");
            }
        }

        /// <summary>
        /// Builds an .ehx file from the editor text. Any entry in ErrorPosList blocks creation,
        /// including the warning for a first entry without %YAML. Otherwise it clears the message
        /// list, offers to save unsaved edits, asks for the output path, writes the current text to
        /// a temporary file and passes that file to ConfigToEHex. The text is converted even if the
        /// user declined to save it.
        /// </summary>
        protected virtual void CreateConfigFile()
        {
            // An error check is run here on the UI thread so the error list reflects the current
            // text before it is tested.
            RunErrorCheck();
            // Worked case: a text whose first entry is 'Key: 5' gets the header warning, so the
            // count is 1 and creation stops here.
            if (ErrorPosList.Count > 0)
            {
                MessagesListBox.Items.Add("Errors detected in config file, cannot create file");
                AEMessageBox.Show("Errors detected in config file");
                return;
            }

            MessagesListBox.Items.Clear();

            if (TextChangedSinceLastSave)
            {
                WantToSave();
            }

            // Switches the filter to .ehx. Later dialogs set their own filter before showing.
            SaveFileDialog.Filter = "Encrypted Hex Files|*.ehx";
            if (SaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // 'HexFile' records the chosen .ehx path; nothing else in this class reads that
                // key.
                Settings.SetValue("HexFile", SaveFileDialog.FileName);

                // Path.GetTempFileName creates an empty file. SaveFile overwrites it with the
                // editor's plain text, so the compression step reads the current contents whether
                // or not they were saved.
                string eHex = SaveFileDialog.FileName;
                string config = Path.GetTempFileName();
                ConfigRichTextBox.SaveFile(config, RichTextBoxStreamType.PlainText);

                // ConfigToEHex returns 0 only when all three native steps succeed. Any other value
                // means one of them failed or its library could not be loaded.
                if (this.ConfigToEHex(config, eHex) == 0)
                {
                    MessagesListBox.Items.Add("Config file '" + eHex + "' created sucessfully. ");
                }
                else
                {
                    MessagesListBox.Items.Add("Config file '" + eHex + "' failed to create. ");
                    AEMessageBox.Show("Failed to create config file.");
                }
            }
        }

        /// <summary>
        /// Searches the editor for the SearchTextBox text, ignoring case, starting at
        /// SearchStartIndex. A miss after a non-zero start wraps once to offset 0. A miss from
        /// offset 0 clears the selection length and stops, so the recursion is at most one level
        /// deep. On a hit the match is selected and scrolled into view, and the next search starts
        /// one character later.
        /// </summary>
        protected virtual void SearchConfigFile()
        {
            // String.IndexOf throws if the start index exceeds the string length, which happens
            // when the text shrank since the last match. A start equal to the length is allowed
            // and returns no match for a non-empty search.
            if (SearchStartIndex > ConfigRichTextBox.Text.Length)
            {
                SearchStartIndex = 0;
            }

            // Example: with text 'abcABC' and search 'abc', the first search selects 0..3 and the
            // next selects 3..6. The third starts at 4, misses, resets to 0 and selects 0..3
            // again. An empty search string matches at the start offset itself and gives an empty
            // selection.
            int searchIndex = ConfigRichTextBox.Text.IndexOf(SearchTextBox.Text, SearchStartIndex, StringComparison.InvariantCultureIgnoreCase);

            if (searchIndex < 0)
            {
                if (SearchStartIndex == 0)
                {
                    ConfigRichTextBox.SelectionLength = 0;
                    return;
                }

                SearchStartIndex = 0;
                SearchConfigFile();
                return;
            }

            ConfigRichTextBox.Select(searchIndex, SearchTextBox.Text.Length);
            SearchStartIndex = searchIndex + 1;
            ConfigRichTextBox.ScrollToCaret();
        }

        /// <summary>
        /// Runs three native steps in a chain, each reading the previous step's output. The config
        /// is compressed into a temporary file, that file is compiled as a sector into a second
        /// temporary file, and hex output is generated from it into eHexFileName. Any step's
        /// non-zero status makes the method return -1 at once. A missing DLL shows the exception
        /// text and returns -1. The image name and the .chk path are both derived from
        /// eHexFileName.
        /// </summary>
        protected virtual int ConfigToEHex(string configFileName, string eHexFileName)
        {
            int status;

            int pathSep = eHexFileName.LastIndexOf('\\');
            int extDot = eHexFileName.LastIndexOf('.');
            string imageName = eHexFileName.Substring(pathSep + 1, extDot - pathSep - 1);

            string blfCmp = Path.GetTempFileName();
            string blfIn = Path.GetTempFileName();

            // Get the path to the eHex file and change the extension to .chk:
            string chkFilePath = eHexFileName;
            string oldExtension = chkFilePath.Substring(extDot);
            chkFilePath = chkFilePath.Replace(oldExtension, ".chk");

            //Do the config file compression:
            string routine = "c";

            // Only DllNotFoundException is caught. Other exceptions from the native calls
            // propagate to the button handler.
            try
            {
                status = CompressionEncryptionDLL.ExecuteCompression(routine, configFileName, blfCmp);
            }
            catch (DllNotFoundException dllEx)
            {
                status = -1;
                MessageBox.Show(dllEx.ToString(), "DLL not found");
                return status;
            }

            if (status != 0)
            {
                return -1;
            }

            // Put the compressed config into a block .blf file:
            string[] argv = { "L" };

            // argc matches argv's single element. The same one-element array is reused, with its
            // entry changed to 'M', for the hex step.
            int argc = 1;
            uint configRegionStartAddress = (uint)(ConfigRegionAddress);
            uint configRegionLength = (uint)(SectorLength);

            try
            {
                // Takes the compressed temp file as input and blfIn as output, together with the
                // region start and length, the image name and the .chk path.
                status = CompressionEncryptionDLL.compile_sector(argv, argc, configRegionStartAddress, configRegionLength, blfCmp, blfIn, imageName, chkFilePath);
            }
            catch (DllNotFoundException dllEx)
            {
                status = -1;
                AEMessageBox.Show(dllEx.ToString());
                return status;
            }

            if (status != 0)
            {
                return -1;
            }

            // Create the device hex file from the working .blf file
            argv[0] = "M";

            try
            {
                // The argument order differs from compile_sector: here the start address comes
                // before argc. blfIn from the previous step is the input and eHexFileName the
                // final output.
                status = CompressionEncryptionDLL.blowhex_sector(argv, configRegionStartAddress, argc, blfIn, eHexFileName);
            }
            catch (DllNotFoundException dllEx)
            {
                status = -1;
                AEMessageBox.Show(dllEx.ToString());
                return status;
            }

            if (status != 0)
            {
                return -1;
            }

            // Only reached when all three statuses were 0.
            return 0;
        }

        /// <summary>
        /// Programs an .ehx file line by line. It puts the device into config mode, where status 0
        /// and 63 both count as success, then sets the mux select and the config address pointer.
        /// It then erases config region 1 and polls the erase status, and only after that sends
        /// each file line as a hex record. Any failure stops the sequence with a message at that
        /// step. The final message tells the user to reset the device.
        /// </summary>
        protected virtual void ProgramHexFile(string fileName)
        {
            MessagesListBox.Items.Clear();

            // Items.Add returns the new item's index, and later assignments to that index rewrite
            // the same line, so each step shows one progress line ending in Successful or Failed.
            // Update repaints at once because this runs on the UI thread, and the list would
            // otherwise not repaint until the method returns.
            int progressIndex = MessagesListBox.Items.Add("Entering config programming mode");
            MessagesListBox.Update();
            int status = device.SetConfigMode();

            if (status == 0 || status == 63)
            {
                MessagesListBox.Items[progressIndex] = "Entering config programming mode -- Successful";

                // Mux select and the address pointer reset must both succeed before the erase.
                // Either failure adds a new line rather than rewriting the progress line, and
                // stops.
                status = device.SetMuxSelect();
                if (status != 0)
                {
                    MessagesListBox.Items.Add("Set MUX select failed");
                    AEMessageBox.Show("Set MUX select failed");
                    return;
                }

                status = device.ResetConfigAddressPointer();

                if (status != 0)
                {
                    MessagesListBox.Items.Add("Reset Address Pointer failed");
                    AEMessageBox.Show("Reset Address Pointer failed");
                    return;
                }

                progressIndex = MessagesListBox.Items.Add("Erase config region 1");
                MessagesListBox.Update();
                status = device.EraseConfig1();

                if (status != 0)
                {
                    MessagesListBox.Items[progressIndex] = "Erase config region 1 -- Failed";
                    AEMessageBox.Show("Erase config region 1 failed");
                    return;
                }

                ushort eraseStatus = 0;
                // eraseStatus starts at 0, so the loop polls at least once. It ends only when the
                // device reports 2, which leads to the success line, or 3, which is reported as
                // failure. A negative call status also aborts.
                while (!(eraseStatus == 2 || eraseStatus == 3))
                {
                    status = device.GetConfigEraseStatus(ref eraseStatus);
                    if (status < 0 || eraseStatus == 3)
                    {
                        MessagesListBox.Items[progressIndex] = "Erase config region 1 -- Failed";
                        AEMessageBox.Show("Erase config region 1 failed");
                        return;
                    }
                }

                MessagesListBox.Items[progressIndex] = "Erase config region 1 -- Successful";

                // Fixed one-second pause between the finished erase and the first hex record.
                Thread.Sleep(1000);

                progressIndex = MessagesListBox.Items.Add("Programming hex records");
                MessagesListBox.Update();

                // Every line of the file is sent as one record, including any blank line. The
                // progress text shows the 1-based line being sent.
                string[] hexRecords = File.ReadAllLines(fileName);

                for (int i = 0; i < hexRecords.Length; i++)
                {
                    MessagesListBox.Items[progressIndex] = string.Format("Programming hex records -- Line {0}", i + 1);
                    MessagesListBox.Update();

                    status = device.ProgramHexRecord(hexRecords[i]);

                    if (status != 0)
                    {
                        // A failed record stops programming at that line. Records already sent are
                        // not undone here.
                        MessagesListBox.Items[progressIndex] = "Programming hex records -- Failed";
                        AEMessageBox.Show("Program config failed");
                        return;
                    }
                }

                MessagesListBox.Items[progressIndex] = "Programming hex records -- Successful";

                AEMessageBox.Show("Programming config successful.\nReset device to take effect");
            }
            else
            {
                MessagesListBox.Items[progressIndex] = "Entering config programming mode -- Failed";
                AEMessageBox.Show("Unable to get into config programming mode");
            }
        }

        /// <summary>
        /// Reads the config stored on the device and shows it in the editor. The length query sizes
        /// the receive array, and the data is then pulled in chunks through the 248-byte buffer.
        /// bytesRead carries the offset a chunk is copied to and, after each chunk, takes the
        /// token's value. A token of 0 means no more data. The assembled bytes are decompressed by
        /// the native library and decoded with Encoding.Default.
        /// </summary>
        protected virtual void ReadDeviceConfig()
        {
            uint fileLength = 0;
            // Receive buffer passed by ref to GetConfigFileData for each chunk. Only its first
            // bytesReadThisTime bytes are copied out.
            byte[] buffer = new byte[248];
            ushort bytesRead = 0,
                   dataToken = 0,
                   bytesReadThisTime = 0;

            MessagesListBox.Items.Clear();

            int progressIndex = MessagesListBox.Items.Add("Reading Device Config");
            MessagesListBox.Update();

            // A failed length query ends the read before any allocation and leaves the editor
            // untouched.
            int status = device.GetConfigFileLength(ref fileLength);

            if (status != 0)
            {
                MessagesListBox.Items[progressIndex] = "Reading Device Config -- Failed";
                return;
            }

            byte[] compressedData = new byte[fileLength];

            // Trace: the first call copies bytesReadThisTime bytes to offset 0. If it returned 248
            // bytes with token 248, the next call copies to offset 248. A final token of 0 ends
            // the loop after that last chunk is copied. The progress text shows offset plus chunk
            // size, the running total against fileLength.
            do
            {
                status = device.GetConfigFileData(ref buffer, ref bytesRead, ref bytesReadThisTime, ref dataToken);

                if (status != 0)
                {
                    MessagesListBox.Items[progressIndex] = "Reading Device Config -- Failed";
                    return;
                }

                MessagesListBox.Items[progressIndex] = string.Format("Reading Device Config -- {0}bytes read of {1}", (uint)(bytesRead + bytesReadThisTime), fileLength);
                MessagesListBox.Update();

                Array.Copy(buffer, 0, compressedData, bytesRead, bytesReadThisTime);
                bytesRead = dataToken;
            } while (dataToken != 0);

            try
            {
                int length = 0;
                // DecompressBuffer returns a native pointer and sets length. Marshal.Copy moves
                // exactly length bytes into a managed array before decoding.
                IntPtr data = CompressionEncryptionDLL.DecompressBuffer(compressedData, compressedData.Length, ref length);

                byte[] decompressedData = new byte[length];
                Marshal.Copy(data, decompressedData, 0, length);

                // Setting Text raises TextChanged, which marks the text unsaved and queues an
                // error check. PathLabel then shows a label rather than a path, so a plain Save
                // goes to the save dialog unless a file of that name exists in the working
                // directory.
                ConfigRichTextBox.Text = Encoding.Default.GetString(decompressedData);
                PathLabel.Text = "Device Direct";
            }
            catch (DllNotFoundException dllEx)
            {
                // Only a missing library is caught here, and the editor keeps its previous text in
                // that case.
                AEMessageBox.Show(dllEx.ToString());
            }
        }

        /// <summary>
        /// Checks an .ehx file against the device without erasing. It enters config mode with the
        /// same accepted statuses as ProgramHexFile, sets the mux select, resets the config address
        /// pointer and sends each line to VerifyHexRecord. The first non-zero status ends the run
        /// with a Failed progress line and no message box, unlike the setup failures.
        /// </summary>
        protected virtual void VerifyConfig(string fileName)
        {
            MessagesListBox.Items.Clear();

            int progressIndex = MessagesListBox.Items.Add("Entering config programming mode");
            MessagesListBox.Update();
            int status = device.SetConfigMode();

            if (status == 0 || status == 63)
            {
                MessagesListBox.Items[progressIndex] = "Entering config programming mode -- Successful";

                status = device.SetMuxSelect();
                if (status != 0)
                {
                    MessagesListBox.Items.Add("Set MUX select failed");
                    AEMessageBox.Show("Set MUX select failed");
                    return;
                }

                status = device.ResetConfigAddressPointer();

                if (status != 0)
                {
                    MessagesListBox.Items.Add("Reset Address Pointer failed");
                    AEMessageBox.Show("Reset Address Pointer failed");
                    return;
                }

                // No Update call here, because the per-line loop repaints the list on every line.
                progressIndex = MessagesListBox.Items.Add("Verifying config file");

                string[] hexRecords = File.ReadAllLines(fileName);

                for (int i = 0; i < hexRecords.Length; i++)
                {
                    MessagesListBox.Items[progressIndex] = string.Format("Verifying config file -- Line {0}", i + 1);
                    MessagesListBox.Update();

                    status = device.VerifyHexRecord(hexRecords[i]);

                    if (status != 0)
                    {
                        MessagesListBox.Items[progressIndex] = "Verifying config file -- Failed";
                        return;
                    }
                }

                MessagesListBox.Items[progressIndex] = "Verifying config file -- Successful";
            }
            else
            {
                MessagesListBox.Items[progressIndex] = "Entering config programming mode -- Failed";
                AEMessageBox.Show("Unable to get into config programming mode");
            }
        }

        #region ErrorCheck

        /// <summary>
        /// Called when the form becomes visible. The run flag is set first, so a checker that is
        /// still running just keeps looping. A new background thread is created only if none exists
        /// or the old one has ended. Being a background thread, it does not keep the process alive
        /// on exit.
        /// </summary>
        protected virtual void StartErrorCheckThread()
        {
            Console.WriteLine("Starting Config File Error Check Thread");

            ErrorCheckThreadRunFlag = true;

            if (ErrorCheckThread == null || !ErrorCheckThread.IsAlive)
            {
                ErrorCheckThread = new Thread(ErrorCheckThreadRun);
                ErrorCheckThread.IsBackground = true;
                ErrorCheckThread.Start();
            }
        }

        /// <summary>
        /// Clears the run flag and waits for the thread to finish. The wait lasts about one 500 ms
        /// sleep plus a loop pass at most, because the thread posts checks with BeginInvoke, which
        /// does not wait for the UI thread blocked here in Join. When the thread has already ended,
        /// the IsAlive test makes this return at once.
        /// </summary>
        protected virtual void StopErrorCheckThread()
        {
            Console.WriteLine("Stopping Config File Error Check Thread");

            ErrorCheckThreadRunFlag = false;

            if (ErrorCheckThread != null && ErrorCheckThread.IsAlive)
            {
                ErrorCheckThread.Join();
            }
        }

        /// <summary>
        /// Polling loop on the background thread. Every 500 ms it reads the dirty flag. If the flag
        /// is set, it waits until at least 750 ms have passed since the last change, then clears
        /// the flag and posts RunErrorCheck to the UI thread. Example: an edit at t=0 is seen at
        /// the 500 ms wake-up but skipped (500 &lt; 750), then checked at the 1000 ms wake-up. Each
        /// further edit restarts the 750 ms wait.
        /// </summary>
        protected virtual void ErrorCheckThreadRun()
        {
            Thread.CurrentThread.Name = "ErrorCheckThread";
            Console.WriteLine("Config File Error Check Thread Running");

            while (ErrorCheckThreadRunFlag)
            {
                Thread.Sleep(500);
                if (!TextChangedSinceErrorCheck)
                {
                    continue;
                }

                double lastKeyPress = (DateTime.Now - KeyPressTime).TotalMilliseconds;
                if (lastKeyPress < 750.0)
                {
                    continue;
                }

                // Cleared before the check is posted, so edits that arrive while it is queued or
                // running set it again and produce another check.
                TextChangedSinceErrorCheck = false;
                CancelErrorCheckFlag = false;

                // The check runs on the UI thread because it reads and recolors the text box,
                // which may only be used from the thread that created it.
                this.BeginInvoke(new MethodInvoker(() => {
                    RunErrorCheck();
                }));
            }

            Console.WriteLine("Config File Error Check Thread Complete");
        }

        /// <summary>
        /// Rescans the whole editor text line by line, rebuilding ErrorsListBox, ErrorPosList and
        /// ConfigUsedEntries from scratch and recoloring the text. Each line starts black, '#'
        /// comments turn gray and problems turn red. It reports a first entry without %YAML, lines
        /// without ':', empty and duplicate symbols, values that IsValidValue rejects, and keys
        /// whose empty value is not followed by a valid value line. The caret and selection are
        /// restored at the end. CreateConfigFile also calls it directly.
        /// </summary>
        protected virtual void RunErrorCheck()
        {
            // Set before the first selection change, so every TextChanged raised during the scan
            // is ignored.
            ErrorCheckingInProgress = true;

            this.TextBoxUtility.FreezeITextDoc();

            // The selection is saved because the scan colors each span through Select, which moves
            // the caret. It is put back after the loop.
            int oriStart = ConfigRichTextBox.SelectionStart;
            int oriLength = ConfigRichTextBox.SelectionLength;
            ConfigRichTextBox.DeselectAll();

            string[] lines = ConfigRichTextBox.Lines;
            string curLine,
                   curEntryString,
                   curSymbol,
                   curValueString;

            int curStart = 0,
                curLength = 0,
                curLineNum = 0,
                curLinePos = 0;

            int tempLineStartPos = 0,
                tempLineLength = 0;

            var gotHeader = false;
            var mlValue = false;
            var mlValueEmpty = false;

            ErrorsListBox.Items.Clear();
            ErrorPosList.Clear();
            ConfigUsedEntries.Clear();
            ConfigRichTextBox.SuspendLayout();

            while (curLineNum < ConfigRichTextBox.Lines.Count())
            {
                curLine = lines[curLineNum];
                curStart = curLinePos;
                curLength = curLine.Length;
                curLineNum++;

                // Every line is reset to black first, so colors from an earlier check do not
                // linger after a problem is fixed.
                ConfigRichTextBox.Select(curStart, curLength);
                ConfigRichTextBox.SelectionColor = Color.Black;

                // Advances past the line and one separator character, relying on a single
                // character between lines in the control's text. Every later Select offset depends
                // on this running total.
                curLinePos += curLine.Length + 1;

                // Blank lines still get reset to black above but take part in nothing else. They
                // neither resolve a pending empty-value check nor end a multi-line value.
                if (string.IsNullOrWhiteSpace(curLine))
                {
                    continue;
                }

                // Any '#' starts a comment, even inside quotes. 'Name: "a#b"' is therefore checked
                // as 'Name: "a', whose value IsValidValue rejects.
                var findEntryComment = curLine.IndexOf("#");
                if (findEntryComment >= 0)
                {
                    ConfigRichTextBox.Select(findEntryComment + curStart, curLength - findEntryComment);
                    ConfigRichTextBox.SelectionColor = Color.Gray;
                }

                // A line with '#' at column 0 is a pure comment and is skipped.
                if (
                        findEntryComment == 0
                    )
                {
                    continue;
                }

                if (findEntryComment > 0)
                {
                    curEntryString = curLine.Substring(0, findEntryComment);

                }
                else
                {
                    curEntryString = curLine;
                }

                // Only the text before any comment is parsed. A line such as '   # note' is blank
                // at this point and is skipped.
                if (string.IsNullOrWhiteSpace(curEntryString))
                {
                    continue;
                }

                // Only the first entry that is not blank or a comment is tested for the header.
                // gotHeader is set either way, so a later %YAML line is parsed as an ordinary
                // entry; '%YAML 1.2' there is reported as missing ':'.
                if (!gotHeader)
                {
                    int findYamlHeader = curEntryString.Trim().IndexOf("%YAML");
                    gotHeader = true;

                    if (findYamlHeader < 0)
                    {
                        // Added straight to both lists rather than through HandleError, so it
                        // counts toward the error total and can be double-clicked. No color is
                        // applied, and the line goes on to be parsed as a normal entry.
                        ErrorsListBox.Items.Add("Warning: YAML Header Not Detected");
                        ErrorPosList.Add(new Tuple<int, int>(0, curEntryString.Length));
                    }
                    else
                    {
                        // A found header line is grayed as a whole and is not parsed for ':'.
                        ConfigRichTextBox.Select(curStart, curLine.Length);
                        ConfigRichTextBox.SelectionColor = Color.Gray;

                        byte[] tmpArray = Encoding.ASCII.GetBytes(curLine);
                        for (int i = 0; i < tmpArray.Length; i++)
                        {
                            if (tmpArray[i] > 127)
                            {
                                HandleError("Invalid higher ASCII character", curLineNum, curStart + i, 1, Color.Red);
                            }
                        }

                        continue;
                    }
                }

                byte[] tmpArray2 = Encoding.ASCII.GetBytes(curLine);
                for (int i = 0; i < tmpArray2.Length; i++)
                {
                    if (tmpArray2[i] > 127)
                    {
                        HandleError("Invalid higher ASCII character", curLineNum, curStart + i, 1, Color.Red);
                    }
                }

                string trimmedEntry = curEntryString.Trim();

                // Resolves the pending check left by a key with an empty value. The first
                // following non-blank, non-comment line must itself be a valid value; otherwise
                // 'Empty Value' is reported on the stored span of the key's text. Example:
                // 'Gains:' followed by 'Next: 5' fails because 'Next: 5' is not a value, and
                // 'Next: 5' is then parsed normally.
                if (mlValue)
                {
                    mlValue = false;

                    if (!IsValidValue(trimmedEntry))
                    {
                        HandleError("Empty Value", curLineNum - 1, tempLineStartPos, tempLineLength, Color.Red);
                    }
                }

                // A '---' document marker is grayed and ends any run of continuation values.
                if (trimmedEntry.Equals("---"))
                {
                    ConfigRichTextBox.Select(curStart, trimmedEntry.Length);
                    ConfigRichTextBox.SelectionColor = Color.Gray;
                    mlValueEmpty = false;
                    continue;
                }

                // While a multi-line value is open, further lines that are valid values on their
                // own (numbers, quoted strings, 0x hex) are accepted without a colon. Example:
                // after 'Table:', the lines '12' and '0x10' are both accepted, and the first line
                // with a colon closes the run.
                if (mlValueEmpty && IsValidValue(trimmedEntry))
                {
                    continue;
                }

                // The first ':' splits symbol from value. 'Addr: 1:2' has symbol 'Addr' and value
                // '1:2', which IsValidValue rejects.
                int findColonIndex = curEntryString.IndexOf(":");
                if (findColonIndex < 0)
                {
                    HandleError("Invalid Entry (missing ':')", curLineNum, curStart, curEntryString.Length, Color.Red);
                    continue;
                }

                // Any line with a colon closes a multi-line value run.
                mlValueEmpty = false;

                curSymbol = curEntryString.Substring(0, findColonIndex).Trim();
                curValueString = curEntryString.Substring(findColonIndex + 1).Trim();

                // An empty symbol is reported, but the value is still checked below.
                if (string.IsNullOrWhiteSpace(curSymbol))
                {
                    HandleError("Empty symbol", curLineNum, curStart, curEntryString.Length, Color.Red);
                }
                else if (ConfigUsedEntries.ContainsKey(curSymbol))
                {
                    // Only the first definition is stored in the table, so a third copy also names
                    // the original line. The highlight covers just the symbol part, from the line
                    // start to the colon.
                    var originalLine = ConfigUsedEntries[curSymbol];
                    HandleError(string.Format("Duplicate Symbol (Original on line {0})", originalLine), curLineNum, curStart, findColonIndex, Color.Red);
                }
                else
                {
                    // curLineNum was already incremented, so this stores the 1-based line number
                    // that messages show.
                    ConfigUsedEntries.Add(curSymbol, curLineNum);
                }

                // An empty value opens a possible multi-line value. The next entry is checked by
                // the mlValue step above, and the key span is kept so that check can mark it.
                if (string.IsNullOrWhiteSpace(curValueString))
                {
                    mlValue = true;
                    mlValueEmpty = true;
                    tempLineStartPos = curStart;
                    tempLineLength = curEntryString.Length;
                    continue;
                }

                // The highlight runs from the colon to the end of the entry and excludes any
                // comment.
                if (!IsValidValue(curValueString))
                {
                    HandleError("Invalid Value " + curValueString + ")", curLineNum, curStart + findColonIndex, curEntryString.Length - findColonIndex, Color.Red);
                    mlValueEmpty = false;
                    continue;
                }
            }

            // Putting the selection back undoes the effect of the many Select calls, so the user's
            // caret and selection come through the check unchanged.
            ConfigRichTextBox.ResumeLayout();
            ConfigRichTextBox.SelectionStart = oriStart;
            ConfigRichTextBox.SelectionLength = oriLength;

            this.TextBoxUtility.UnfreezeITextDoc();

            ErrorCheckingInProgress = false;
        }

        /// <summary>
        /// Keeps ErrorsListBox and ErrorPosList aligned by appending the message and the span
        /// together, so their indices match for ErrorsListBox_DoubleClick. The list text is
        /// 'message   --   line', using the 1-based line number the caller passes. The span is
        /// colored immediately.
        /// </summary>
        protected virtual void HandleError(string msg, int lineNum, int startPos, int length, Color color)
        {
            ErrorsListBox.Items.Add(string.Format("{0}   --   {1}", msg, lineNum));
            ErrorPosList.Add(new Tuple<int, int>(startPos, length));
            ConfigRichTextBox.Select(startPos, length);
            ConfigRichTextBox.SelectionColor = color;
        }

        /// <summary>
        /// Accepts three forms. The first is anything double.TryParse takes under the current
        /// culture, such as '12' or '1e3'. The second is text that starts and ends with a double
        /// quote. The third is '0x' followed by hex digits, optionally with one '.' that has hex
        /// digits on both sides. Anything else, such as 'true' or a bare word, is rejected. Callers
        /// pass trimmed, non-empty strings.
        /// </summary>
        protected virtual bool IsValidValue(string valueString)
        {
            char[] valueArray = valueString.ToCharArray();
            int intTmp;
            double dblTmp;

            if (double.TryParse(valueString, out dblTmp))
            {
                return true;
            }

            if (valueArray[0] == '"' && valueArray[valueArray.Length - 1] == '"')
            {
                return true;
            }

            // A one-character string gets here only when it is not '0', because a lone '0' already
            // parsed as a double, so valueArray[1] is read only when at least two characters
            // exist. The prefix must be lowercase: '0X10' is rejected.
            if (valueArray[0] == '0' && valueArray[1] == 'x')
            {
                char[] hexArray = new char[valueArray.Length - 2];
                for (int i = 2; i < valueArray.Length; i++)
                {
                    hexArray[i - 2] = valueArray[i];
                }

                string hexString = new string(hexArray);
                int findHexDecimal = hexString.IndexOf(".");
                if (findHexDecimal < 0)
                {
                    // int.TryParse with HexNumber takes up to eight hex digits with no sign or
                    // prefix. '0xFF' passes, '0xFFFFFFFF' passes (as -1), and nine digits, '0xG1'
                    // or a bare '0x' fail.
                    if (int.TryParse(hexString, NumberStyles.HexNumber, null, out intTmp))
                    {
                        return true;
                    }

                    return false;
                }

                // Splits at the first '.', and both halves must parse as hex. '0x1.8' passes,
                // while '0x.8', '0x1.' and '0x1.2.3' fail because a half is empty or still
                // contains a dot.
                char[] hexTmp1 = new char[findHexDecimal];
                char[] hexTmp2 = new char[hexArray.Length - findHexDecimal - 1];

                for (int i = 0; i < findHexDecimal; i++)
                {
                    hexTmp1[i] = hexArray[i];
                }
                for (int i = findHexDecimal + 1; i < hexArray.Length; i++)
                {
                    hexTmp2[i - findHexDecimal - 1] = hexArray[i];
                }

                string hexIntPart = new string(hexTmp1);
                string hexFracPart = new string(hexTmp2);

                if (int.TryParse(hexFracPart, NumberStyles.HexNumber, null, out intTmp) && int.TryParse(hexIntPart, NumberStyles.HexNumber, null, out intTmp))
                {
                    return true;
                }

                return false;
            }
            else
            {
                return false;
            }
        }

        #endregion ErrorCheck

        /// <summary>
        /// Fills the Device Log tab's text box by calling GetConfigErrorLog repeatedly. bytesRead
        /// is the offset to request, and the returned token becomes the next offset; 0 ends the
        /// loop. The box is assigned the returned lines after each call. linesRead totals the line
        /// counts of all calls, and a total of exactly one replaces the box text with 'Error Log
        /// Empty'. A failed call shows a message and leaves whatever was already shown.
        /// </summary>
        protected virtual void ReadErrorLog()
        {
            List<string> lines = new List<string>();
            ushort bytesRead = 0;
            ushort bytesToken = 0;
            int linesRead = 0;

            ErrorLogTextBox.Clear();
            do
            {
                if (device.GetConfigErrorLog(ref lines, ref bytesRead, ref bytesToken) != 0)
                {
                    AEMessageBox.Show("Failed Reading Config Error Log");
                    return;
                }

                ErrorLogTextBox.Lines = lines.ToArray();

                linesRead += lines.Count;
                bytesRead = bytesToken;
            } while (bytesToken != 0);

            if (linesRead == 1)
            {
                ErrorLogTextBox.Text = "Error Log Empty";
            }
        }

        /// <summary>
        /// Reads the device config checksum as 16 bytes and shows it as 32 hex characters. Any
        /// earlier comparison display is hidden first. On failure the box is emptied and Compare To
        /// is disabled, since CompareCheckSum indexes 32 characters of this box.
        /// </summary>
        protected virtual void ReadCheckSum()
        {
            byte[] checkSum = new byte[16];
            CompareChecksumRichTextBox.Visible = false;
            CompareChecksumPathLabel.Text = "";
            MatchLabel.Text = "";

            if (device.GetConfigCheckSum(ref checkSum) != 0)
            {
                DeviceChecksumRichTextBox.Text = "";
                CompareToButton.Enabled = false;
                return;
            }

            // BitConverter.ToString writes uppercase pairs joined by '-', so {0x0A, 0xFF, ...}
            // becomes '0A-FF-...' and then '0AFF...'. 16 bytes always give 32 characters.
            DeviceChecksumRichTextBox.Text = BitConverter.ToString(checkSum).Replace("-", "");
            CompareToButton.Enabled = true;
        }

        /// <summary>
        /// Compares the device checksum with one read from a .chk file the user picks. Earlier red
        /// marks are reset first. After validation the file value is shown in a second box, every
        /// differing position is marked red in both boxes, and the label reports Match Confirmed or
        /// Mismatch Detected.
        /// </summary>
        protected virtual void CompareCheckSum()
        {
            MatchLabel.Text = "";
            CompareChecksumPathLabel.Text = "";
            DeviceChecksumRichTextBox.SelectAll();
            DeviceChecksumRichTextBox.SelectionColor = Color.Black;

            OpenFileDialog.Filter = "CheckSum File|*.chk";
            if (OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Trimming removes a trailing newline, and upper-casing matches BitConverter's
                // uppercase output.
                string compareCheckSum = File.ReadAllText(OpenFileDialog.FileName).Trim().ToUpperInvariant();

                // Requires exactly 32 letters or digits after trimming. This is not a strict hex
                // test. The text is upper-cased like the device checksum, so the comparison that
                // follows ignores case.
                if (compareCheckSum.Length != 32 || !compareCheckSum.All(Char.IsLetterOrDigit))
                {
                    // On invalid content the second box stays hidden, and the device checksum
                    // keeps the black color set above.
                    AEMessageBox.Show("File does not contain a valid MD5 checksum");
                    CompareChecksumRichTextBox.Visible = false;
                    return;
                }

                CompareChecksumRichTextBox.Visible = true;

                CompareChecksumRichTextBox.SelectAll();
                CompareChecksumRichTextBox.SelectionColor = Color.Black;
                CompareChecksumRichTextBox.Text = compareCheckSum;
                CompareChecksumPathLabel.Text = OpenFileDialog.FileName;

                bool match = true;
                // Compares position by position rather than as whole strings, so each differing
                // character can be marked. Example: a device value ending 'A1' against a file
                // ending 'B1' marks only that one position red in both boxes and reports a
                // mismatch. This relies on the device box holding the 32 characters ReadCheckSum
                // writes.
                for (int i = 0; i < 32; i++)
                {
                    if (DeviceChecksumRichTextBox.Text[i] != CompareChecksumRichTextBox.Text[i])
                    {
                        DeviceChecksumRichTextBox.Select(i, 1);
                        DeviceChecksumRichTextBox.SelectionColor = Color.Red;
                        CompareChecksumRichTextBox.Select(i, 1);
                        CompareChecksumRichTextBox.SelectionColor = Color.Red;
                        match = false;
                    }
                }

                if (match)
                {
                    MatchLabel.Text = "Match Confirmed";
                }
                else
                {
                    MatchLabel.Text = "Mismatch Detected";
                }
            }
        }

        /// <summary>
        /// Refreshes the error log and checksum when a mouse press on the tab strip finds the
        /// Device Log page selected and the base class's EnabledFlag is set. Selecting the tab by
        /// keyboard does not trigger it, and each click on the already selected tab reads from the
        /// device again.
        /// </summary>
        protected virtual void ConfigFileEditorTabControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (ConfigFileEditorTabControl.SelectedTab == DeviceLogTabPage && EnabledFlag)
            {
                ReadErrorLog();
                ReadCheckSum();
            }
        }

        #region EditorTabPage Buttons

        /// <summary>
        /// Offers to save unsaved edits before the open dialog can replace the text. The prompt
        /// appears even if the open dialog is then cancelled.
        /// </summary>
        protected virtual void OpenConfigButton_Click(object sender, EventArgs e)
        {
            if (TextChangedSinceLastSave)
            {
                WantToSave();
            }

            OpenFileDialog.Filter = "YAML Files|*.yml";
            if (OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                OpenConfigFile(OpenFileDialog.FileName);
            }
        }

        protected virtual void SaveConfigButton_Click(object sender, EventArgs e)
        {
            SaveConfigFile();
        }

        protected virtual void SaveConfigAsButton_Click(object sender, EventArgs e)
        {
            SaveConfigFile(true);
        }

        protected virtual void CreateConfigButton_Click(object sender, EventArgs e)
        {
            CreateConfigFile();
        }

        /// <summary>
        /// Programming and verifying both start from an existing .ehx file chosen here, not from
        /// the editor text.
        /// </summary>
        protected virtual void ProgramConfigButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog.Filter = "Encrypted Hex Files|*.ehx";

            if (OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                ProgramHexFile(OpenFileDialog.FileName);
            }
        }

        protected virtual void VerifyConfigButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog.Filter = "Encrypted Hex Files|*.ehx";

            if (OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                VerifyConfig(OpenFileDialog.FileName);
            }
        }

        protected virtual void ReadDeviceConfigButton_Click(object sender, EventArgs e)
        {
            ReadDeviceConfig();
        }

        /// <summary>
        /// Runs for every change to the editor text except those raised during RunErrorCheck,
        /// including loading a file or reading the device config. It enables Create Config only for
        /// text that is not blank. It records the change time for the checker's 750 ms pause and
        /// marks the text dirty for both the checker and the save prompts.
        /// </summary>
        protected virtual void ConfigRichTextBox_TextChanged(object sender, EventArgs e)
        {
            if (ErrorCheckingInProgress)
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(ConfigRichTextBox.Text))
            {
                CreateConfigButton.Enabled = false;
            }
            else
            {
                CreateConfigButton.Enabled = true;
            }

            this.KeyPressTime = DateTime.Now;
            this.TextChangedSinceErrorCheck = true;
            this.TextChangedSinceLastSave = true;
        }

        /// <summary>
        /// Typing in the search box restarts the search from the top on every change, so the
        /// selection follows the first match of the text typed so far. Enter and the Search button
        /// continue from the last match instead.
        /// </summary>
        protected virtual void SearchTextBox_TextChanged(object sender, EventArgs e)
        {
            SearchStartIndex = 0;
            SearchConfigFile();
        }

        protected virtual void SearchTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // SuppressKeyPress keeps the Return key from being passed on to the text box after the
            // search runs.
            if (e.KeyCode == Keys.Return)
            {
                SearchConfigFile();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        protected virtual void SearchButton_Click(object sender, EventArgs e)
        {
            SearchConfigFile();
        }

        /// <summary>
        /// Sends a reset straight to the device without any prompt. ProgramHexFile's final message
        /// tells the user to reset the device so new config takes effect.
        /// </summary>
        protected virtual void ResetDeviceButton_Click(object sender, EventArgs e)
        {
            this.device.Reset();
        }

        /// <summary>
        /// Maps the selected message to its span through ErrorPosList, which shares its index.
        /// Focus comes first so the selection shows in the editor. If the text changed after the
        /// check, the stored span may point at different text until the next check rebuilds the
        /// lists.
        /// </summary>
        protected virtual void ErrorsListBox_DoubleClick(object sender, EventArgs e)
        {
            int index = ErrorsListBox.SelectedIndex;

            if (index < 0)
            {
                return;
            }

            int start = ErrorPosList[index].Item1;
            int length = ErrorPosList[index].Item2;

            ConfigRichTextBox.Focus();
            ConfigRichTextBox.Select(start, length);
        }

        #endregion EditorTabPage Buttons

        #region DeviceLogTabPage Buttons

        protected virtual void CompareToButton_Click(object sender, EventArgs e)
        {
            CompareCheckSum();
        }

        #endregion DeviceLogTabPage Buttons

        #region Form State

        /// <summary>
        /// Ties the checker thread to visibility. It runs only while the form is shown, and hiding
        /// the form waits for it to stop.
        /// </summary>
        protected virtual void ConfigFileEditorForm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                StartErrorCheckThread();
            }
            else
            {
                StopErrorCheckThread();
            }
        }

        /// <summary>
        /// Stops the checker before closing. If hiding the form already stopped it, the IsAlive
        /// test inside makes this return at once.
        /// </summary>
        protected virtual void ConfigFileEditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            StopErrorCheckThread();
        }

        #endregion

        #region ContectMenuStrip

        protected virtual void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConfigRichTextBox.Copy();
        }

        protected virtual void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConfigRichTextBox.Paste();
        }

        protected virtual void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConfigRichTextBox.SelectAll();
        }

        protected virtual void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConfigRichTextBox.Undo();
        }

        /// <summary>
        /// Sets each menu item's enabled state from the editor when the menu opens. Undo and redo
        /// follow what the control can do, select all needs any text, cut and copy need a
        /// selection, and paste needs text on the clipboard.
        /// </summary>
        protected virtual void TextBoxContextMenu_Opening(object sender, CancelEventArgs e)
        {
            undoToolStripMenuItem.Enabled = ConfigRichTextBox.CanUndo;
            redoToolStripMenuItem.Enabled = ConfigRichTextBox.CanRedo;
            selectAllToolStripMenuItem.Enabled = ConfigRichTextBox.TextLength > 0;
            copyToolStripMenuItem.Enabled = ConfigRichTextBox.SelectionLength > 0;
            cutToolStripMenuItem.Enabled = ConfigRichTextBox.SelectionLength > 0;
            pasteToolStripMenuItem.Enabled = Clipboard.ContainsData(DataFormats.Text);
        }

        protected virtual void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConfigRichTextBox.Redo();
        }

        protected virtual void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConfigRichTextBox.Cut();
        }

        #endregion ContextMenuStrip

        /// <summary>
        /// After a confirmed open, stores the chosen folder under 'Directory' and makes it the save
        /// dialog's starting folder.
        /// </summary>
        protected virtual void OpenConfigFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            string directory = Path.GetDirectoryName(OpenFileDialog.FileName);
            Settings.SetValue("Directory", directory);
            SaveFileDialog.InitialDirectory = directory;
        }

        /// <summary>
        /// The reverse of the open handler: a confirmed save stores its folder under 'Directory'
        /// and makes it the open dialog's starting folder.
        /// </summary>
        protected virtual void SaveFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            string directory = Path.GetDirectoryName(SaveFileDialog.FileName);
            Settings.SetValue("Directory", directory);
            OpenFileDialog.InitialDirectory = directory;
        }

        /// <summary>
        /// Writes a filtered copy of the editor text to a file the user chooses. A line that splits
        /// on ':' into two or more parts is a property. It is kept only if its trimmed key is in
        /// CustomerViewableParameters and the key's function returns true. Non-comment lines after
        /// a dropped property are dropped until the next kept property. Three-line '#*' banners are
        /// kept, other '#' comments dropped, and a banner left with nothing after it removed. The
        /// editor text, PathLabel and dirty flags are not changed.
        /// </summary>
        protected virtual void SaveCustomerViewableParametersButton_Click(object sender, EventArgs e)
        {
            // Lines is empty only when the text is empty. Text made only of blank lines passes
            // this check.
            if (this.ConfigRichTextBox.Lines.Length == 0)
            {
                AEMessageBox.Show("Error: There are no config file contents.\n\nPlease read the config from the device or open a config file saved on your computer.");
                return;
            }

            this.SaveFileDialog.Filter = "YAML Files|*.yml";

            if (this.SaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                var newConfigFileLines = new List<String>();
                var skippingProp = false;
                for (var i = 0; i < this.ConfigRichTextBox.Lines.Length; i++)
                {
                    var currLine = this.ConfigRichTextBox.Lines[i];
                    // Splits on every ':' but uses only the first part as the key, so a value
                    // containing colons keeps its line whole. A comment containing a colon, such
                    // as '# note: x', also counts as a property with key '# note', which is not in
                    // the table and therefore starts skipping.
                    var currLinePartsArr = currLine.Split(':');
                    if (currLinePartsArr.Length >= 2)
                    {
                        Func<bool> newIsFeatLicConfigFunc;
                        bool propIsCustomerViewable;
                        if (this.CustomerViewableParameters.TryGetValue(currLinePartsArr[0].Trim(), out newIsFeatLicConfigFunc))
                        {
                            propIsCustomerViewable = newIsFeatLicConfigFunc();
                        }
                        else
                        {
                            // Unknown keys are dropped together with their following non-comment
                            // lines, such as multi-line values. 'Secret:' followed by '  0x10'
                            // removes both lines.
                            skippingProp = true;
                            continue;
                        }

                        if (propIsCustomerViewable)
                        {
                            skippingProp = false;
                            newConfigFileLines.Add(currLine);
                        }
                        else
                        {
                            skippingProp = true;
                            continue;
                        }
                    }
                    else if ((skippingProp && !currLine.StartsWith("#")) || string.IsNullOrWhiteSpace(currLine))
                    {
                        // Reached for blank lines, which are always dropped, and for non-comment
                        // lines under a skipped property. Comment lines under a skipped property
                        // go on to the banner and comment checks.
                        continue;
                    }
                    else if (currLine.StartsWith("#*") && i + 2 < this.ConfigRichTextBox.Lines.Length && this.ConfigRichTextBox.Lines[i + 2].StartsWith("#*"))
                    {
                        // Start comment block
                        // Check if current overall block is all comments first
                        if (newConfigFileLines.Count >= 3 && newConfigFileLines[newConfigFileLines.Count - 1].StartsWith("#*"))
                        {
                            // When a new banner starts and the output still ends with the previous
                            // banner's closing line, no property was kept under that banner, so
                            // its three lines are removed. Example: output ending '#*****', '#
                            // Tuning', '#*****', followed by another banner, loses those three
                            // lines.
                            newConfigFileLines.RemoveRange(newConfigFileLines.Count - 3, 3);
                        }

                        newConfigFileLines.Add(currLine);
                        newConfigFileLines.Add(this.ConfigRichTextBox.Lines[i + 1]);
                        newConfigFileLines.Add(this.ConfigRichTextBox.Lines[i + 2]);
                        // Skips the banner's middle and closing lines, which were added above. The
                        // loop's own increment then moves to the line after the banner.
                        i = i + 2;
                        continue;
                    }
                    else if (currLine.StartsWith("#"))
                    {
                        // Any other comment line is dropped, including a '#*' line whose line two
                        // below does not also start with '#*'.
                        continue;
                    }
                    else
                    {
                        // Plain lines without a colon, such as a '%YAML' header, a '---' marker or
                        // a value line under a kept property, are copied. This branch is reached
                        // only when nothing is being skipped.
                        skippingProp = false;
                        newConfigFileLines.Add(currLine);
                    }
                }

                // The same cleanup for a banner left at the very end with no kept property after
                // it.
                if (newConfigFileLines.Count >= 3 && newConfigFileLines[newConfigFileLines.Count - 1].StartsWith("#*"))
                {
                    newConfigFileLines.RemoveRange(newConfigFileLines.Count - 3, 3);
                }

                // File.WriteAllLines overwrites the chosen file and ends each line with the
                // platform newline.
                File.WriteAllLines(this.SaveFileDialog.FileName, newConfigFileLines.ToArray());
            }
        }
    }
}
