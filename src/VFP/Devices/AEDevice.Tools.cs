/*
 * Fills the standard and advanced tool-window lists of the device menus. Each Get...Form method
 * builds a window over the device when the device implements that window's interface and returns
 * null otherwise; the AE Bus command and log windows are always built. Null entries stay in the
 * list until GetStandardToolForms or GetAdvancedToolForms removes them, after the configuration or
 * technical forms have been added first. The order of the Add calls is the menu order, and the
 * Fast DAQ window depends on the Features.FastDAQ flag as well as the interface.
 */
using System.Collections.Generic;
using VFP.Forms;
using VFP.Forms.AEBusCmd;
using VFP.Forms.AEBusLog;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    public abstract partial class AEDevice
    {
        #region Tool Windows

        /// <summary>
        /// The standard tool windows: AE Bus command and log, logging, Smith chart, monitor, Fast
        /// DAQ (Features.FastDAQ) and AutoRun. The statistics window is not among them: the
        /// classes that have one add it to this list themselves.
        /// </summary>
        partial void AddStandardToolForms(List<ElvoZo> forms)
        {
            // No interface test is needed for these two, since AEDevice itself implements
            // IAEBusCmd and IAEBusLog.
            forms.Add(GetAEBusCmdForm());
            forms.Add(GetAEBusLogForm());
            forms.Add(GetLoggingForm());
            forms.Add(GetSmithChartForm());
            forms.Add(GetMonitorForm());
            // Set from the PIN entry "Fast DAQ" or "FastDAQ" when its option is '1'.
            if (Features.FastDAQ)
            {
                forms.Add(GetFastDAQForm());
            }
            forms.Add(GetAutoRunForm());
        }

        /// <summary>
        /// The advanced tool windows: EEPROM, config file editor, reset statistics, data logging,
        /// tuning and sweep logs and the Easy button.
        /// </summary>
        partial void AddAdvancedToolForms(List<ElvoZo> forms)
        {
            // Any of these may add null; the caller removes null entries.
            forms.Add(GetEEPROMForm());
            forms.Add(GetConfigFileEditorForm());
            forms.Add(GetResetStatisticsForm());
            forms.Add(GetDataLoggingForm());
            forms.Add(GetTuningLogForm());
            forms.Add(GetSweepLogForm());
            forms.Add(GetEasyButtonForm());
        }

        // Each window below is built over this device when it implements the window's interface;
        // otherwise there is none (null).

        protected virtual ElvoZo GetAEBusCmdForm()
        {
            // Built from this directly, without a type test, so this window is never null.
            return new AEBusCmdForm(this);
        }

        protected virtual ElvoZo GetAEBusLogForm()
        {
            return new AEBusLogForm(this);
        }

        protected virtual ElvoZo GetLoggingForm()
        {
            return this is ILogging ? new LoggingForm((ILogging)this) : null;
        }

        protected virtual ElvoZo GetSmithChartForm()
        {
            return this is ISmithChart ? new SmithChartForm((ISmithChart)this, 50, 0) : null;
        }

        protected virtual ElvoZo GetMonitorForm()
        {
            return this is IMonitor ? new MonitorForm((IMonitor)this) : null;
        }

        protected virtual ElvoZo GetStatisticsForm()
        {
            // Both statistics interfaces are needed because the window is built from two controls,
            // a display control and a sample-parameters control.
            if (this is IStatisticsDisplay && this is IStatisticsSampleParams)
            {
                return new StatisticsForm(new StatisticsDisplayControl((IStatisticsDisplay)this), new StatisticsSampleParamsControl((IStatisticsSampleParams)this));
            }
            return null;
        }

        protected virtual ElvoZo GetFastDAQForm()
        {
            return this is IFastDAQ ? new FastDAQForm((IFastDAQ)this) : null;
        }

        protected virtual ElvoZo GetAutoRunForm()
        {
            return this is IAutoRun ? new AutoRunForm((IAutoRun)this) : null;
        }

        protected virtual ElvoZo GetEEPROMForm()
        {
            // The EEPROM window and the Easy button window are both given Endian.Big.
            return this is IEEPROM ? new EEPROMForm((IEEPROM)this, Endian.Big) : null;
        }

        protected virtual ElvoZo GetConfigFileEditorForm()
        {
            return this is IConfigFile ? new ConfigFileEditorForm((IConfigFile)this) : null;
        }

        protected virtual ElvoZo GetResetStatisticsForm()
        {
            return this is IResetStatistics ? new ResetStatisticsForm((IResetStatistics)this) : null;
        }

        protected virtual ElvoZo GetDataLoggingForm()
        {
            return this is IDataLogging ? new DataLoggingForm((IDataLogging)this) : null;
        }

        protected virtual ElvoZo GetCustomerDataLoggingForm()
        {
            return this is ICustomerInternalDataLogging ? new CustomerInternalDataLoggingForm((ICustomerInternalDataLogging)this) : null;
        }

        protected virtual ElvoZo GetTuningLogForm()
        {
            return this is ITuningLog ? new TuningLogForm((ITuningLog)this) : null;
        }

        protected virtual ElvoZo GetSweepLogForm()
        {
            return this is ISweepLog ? new SweepLogForm((ISweepLog)this) : null;
        }

        protected virtual ElvoZo GetEasyButtonForm()
        {
            return this is IEasyButton ? new EasyButtonForm((IEasyButton)this, Endian.Big) : null;
        }

        protected virtual ElvoZo GetEditRecipeForm()
        {
            return this is IEditRecipe ? new EditRecipeForm((IEditRecipe)this) : null;
        }

        #endregion
    }
}
