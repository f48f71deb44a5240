/*
 * Edits, saves, loads and runs a step script held in a grid of action, value and comment columns,
 * driving an IAutoRun device from a background thread. The constructor fills the action choices
 * and the help label and seeds one row, while grid row events renumber steps and keep the
 * start-step limit and edit buttons in step. Run starts AutoRunThreadRun, which works through rows
 * from the start step, sleeping between steps, and posts AutoRunThreadStopped back to the UI
 * thread when it ends. autoRunThreadFlag is shared by both threads: Stop clears it to end the loop
 * before the next step, and editing stays disabled while it is set. Scripts are stored as text, a
 * "start, timer" line followed by one "action,value, "comment"" line per row.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Lib;

namespace VFP.Forms.AutoRun
{
  public partial class AutoRunForm : ElvoZo
  {
    /// <summary>
    /// Device that ON, OFF and SP steps act on; set once by the constructor.
    /// </summary>
    private IAutoRun device;
    /// <summary>
    /// This order is the order of the combo box choices and of the help label lines; every entry
    /// needs a key in CommandDescriptions or the constructor throws KeyNotFoundException.
    /// </summary>
    protected virtual List<string> ActionCommands { get; set; } = new List<string>()
      {
        "WT",
        "ON",
        "OFF",
        "SP",
        "GO",
      };
    protected virtual Dictionary<string, string> CommandDescriptions { get; set; } = new Dictionary<string, string>()
    {
      {"WT", "Wait <value * Step Timer>"},
      {"ON", "Turn RF on"},
      {"OFF", "Turn RF off"},
      {"SP", "Change setpoint"},
      {"GO", "Go to step"},
    };

    /// <summary>
    /// Set on start, cleared by Stop and by AutoRunThreadStopped, and checked by the worker before
    /// each step.
    /// </summary>
    protected bool autoRunThreadFlag { get; set; }
    protected Thread AutoRunThread { get; set; }

    #region Constructors

    public AutoRunForm(IAutoRun _device)
    {
      InitializeComponent();

      this.device = _device;

      // Default folder for both dialogs, created up front so the dialogs can open in it.
      string defaultScriptSaveLocation = AppConstants.DOCUMENTS_DIRECTORY + "AutoRun";
      if (!Directory.Exists(defaultScriptSaveLocation)) Directory.CreateDirectory(defaultScriptSaveLocation);

      this.OpenScriptDialog.InitialDirectory = defaultScriptSaveLocation;
      this.SaveScriptDialog.InitialDirectory = defaultScriptSaveLocation;

      var descriptions = new StringBuilder();
      foreach (string command in this.ActionCommands)
      {
        // PadRight(4) lines up the descriptions in the monospace label, e.g. "WT  - Wait ..." and
        // "OFF - Turn RF off".
        descriptions.Append(command.PadRight(4));
        descriptions.Append("- ");
        descriptions.Append(this.CommandDescriptions[command]);
        descriptions.Append("\n");
      }

      this.ActionCommandsLabel.Text = descriptions.ToString();

      // The value column holds decimals, which the worker relies on when it unboxes cell values
      // with a (decimal) cast.
      this.AutoRunScriptDataGridView.Columns[2].ValueType = typeof(decimal);

      ((DataGridViewComboBoxColumn)this.AutoRunScriptDataGridView.Columns[1]).DataSource = this.ActionCommands;

      // Adding the first row fires RowsAdded, which numbers it "0" and sets the start-step maximum
      // to 0.
      this.AutoRunScriptDataGridView.Rows.Add();
    }

    #endregion

    #region Script Functions

    protected virtual void ClearScript()
    {
      this.AutoRunScriptDataGridView.Rows.Clear();
    }

    #endregion

    #region Thread Functions

    /// <summary>
    /// The flag is set first so that selection changes made by the worker, which call
    /// SetScriptEditButtonsEnabled, keep the move and delete buttons off.
    /// </summary>
    protected virtual void StartAutoRunThread()
    {
      this.autoRunThreadFlag = true;

      this.StepTimerNumUpDown.Enabled = false;
      this.StartStepNumUpDown.Enabled = false;
      this.AddStepButton.Enabled = false;
      this.ClearScriptButton.Enabled = false;
      this.LoadScriptButton.Enabled = false;
      this.AutoRunScriptDataGridView.Enabled = false;
      this.MoveUpButton.Enabled = false;
      this.MoveDownButton.Enabled = false;
      this.RunStopButton.Text = "Stop";

      // A new thread is made only when none is alive; if an earlier worker is still finishing,
      // setting the flag again lets it carry on instead.
      if (this.AutoRunThread == null || !this.AutoRunThread.IsAlive)
      {
        this.AutoRunThread = new Thread(new ThreadStart(this.AutoRunThreadRun));
        this.AutoRunThread.IsBackground = true;
        this.AutoRunThread.Start();
      }
    }

    protected virtual void AutoRunThreadRun()
    {
      Thread.CurrentThread.Name = "AutoRunThread";

      // Start step and timer are read once per run; the timer is in milliseconds, as passed to
      // Thread.Sleep.
      int i = (int)this.StartStepNumUpDown.Value;
      int stepTimer = (int)this.StepTimerNumUpDown.Value;

      // The loop ends once i passes the last row, but GO can jump back, so a script with GO may
      // repeat until Stop.
      while (i < this.AutoRunScriptDataGridView.RowCount)
      {
        if (!this.autoRunThreadFlag) break;

        // Copied because i changes before the posted selection runs.
        int tempStep = i;

        this.AutoRunScriptDataGridView.BeginInvoke(new MethodInvoker(() =>
        {
          this.AutoRunScriptDataGridView.Rows[tempStep].Selected = true;
        }));

        var actionCell = this.AutoRunScriptDataGridView.Rows[i].Cells[1] as DataGridViewComboBoxCell;
        ushort value = 0;
        string valueString = this.AutoRunScriptDataGridView.Rows[i].Cells[2].ToString();
        string actionText = actionCell.FormattedValue.ToString();
        var cellValue = this.AutoRunScriptDataGridView.Rows[i].Cells[2].Value;

        // i advances before the action so that GO can overwrite it.
        i++;

        // Example: WT 5 with a 1000 ms timer sleeps 5000 ms; WT with an empty value falls into the
        // else branch, matches nothing and just waits one timer.
        if (actionText == "WT" && cellValue != null)
        {
          value = (ushort)(decimal)cellValue;
          Thread.Sleep(value * stepTimer);
        }
        else
        {
          if (actionText == "ON")
          {
            device.On();
          }
          else if (actionText == "OFF")
          {
            device.Off();
          }
          else if (actionText == "SP" && cellValue != null)
          {
            // HALO devices get the setpoint times ten, e.g. 12.5 becomes 125; others get it
            // truncated, so 12.5 becomes 12.
            if (this.device.Features.HALO) value = (ushort)((decimal)cellValue * 10);
            else value = (ushort)(decimal)cellValue;

            this.device.SetSetpoint(value);
          }
          else if (actionText == "GO" && cellValue != null)
          {
            // GO waits value times the timer and then jumps to row value, skipping the usual step
            // wait; e.g. GO 2 with a 500 ms timer waits 1000 ms then runs row 2, and a target past
            // the last row ends the loop.
            value = (ushort)(decimal)cellValue;

            Thread.Sleep(value * stepTimer);

            i = value;
            continue;
          }

          // ON, OFF, SP, an empty action and a valueless SP or GO all wait one step timer.
          Thread.Sleep(stepTimer);
        }
      }

      // Posted to the UI thread because AutoRunThreadStopped changes controls; it runs whether the
      // loop ended by the flag or by running out of rows.
      this.BeginInvoke(new MethodInvoker(() =>
      {
        this.AutoRunThreadStopped();
      }));
    }

    /// <summary>
    /// Clears the flag and waits for the worker, which sees it only at the top of the next step, so
    /// Join can block for the rest of the current sleep.
    /// </summary>
    protected virtual void StopAutoRunThread()
    {
      this.autoRunThreadFlag = false;

      if (this.AutoRunThread != null && this.AutoRunThread.IsAlive)
      {
        this.AutoRunThread.Join();
      }
    }

    /// <summary>
    /// Re-enables what StartAutoRunThread disabled, then SetScriptEditButtonsEnabled recomputes the
    /// move and delete buttons from the selection, overriding the blanket enable above.
    /// </summary>
    protected virtual void AutoRunThreadStopped()
    {
      this.autoRunThreadFlag = false;
      this.StepTimerNumUpDown.Enabled = true;
      this.StartStepNumUpDown.Enabled = true;
      this.AddStepButton.Enabled = true;
      this.ClearScriptButton.Enabled = true;
      this.AutoRunScriptDataGridView.Enabled = true;
      this.LoadScriptButton.Enabled = true;
      this.MoveUpButton.Enabled = true;
      this.MoveDownButton.Enabled = true;
      this.RunStopButton.Text = "Run";
      this.SetScriptEditButtonsEnabled();
    }

    #endregion

    #region ScriptEdit Functions

    /// <summary>
    /// Step labels equal row indices, which is what Start Step and GO values refer to.
    /// </summary>
    protected virtual void NumberRows()
    {
      for (int i = 0; i < this.AutoRunScriptDataGridView.RowCount; i++)
      {
        this.AutoRunScriptDataGridView.Rows[i].Cells[0].Value = i.ToString();
      }
    }

    /// <summary>
    /// Example with three rows and row 2 selected: Move Up and Delete turn on, Move Down stays off;
    /// all three stay off during a run or without exactly one selected row.
    /// </summary>
    protected virtual void SetScriptEditButtonsEnabled()
    {
      this.MoveUpButton.Enabled = false;
      this.MoveDownButton.Enabled = false;
      this.DeleteStepButton.Enabled = false;

      if (this.AutoRunScriptDataGridView.SelectedRows.Count == 1 && !this.autoRunThreadFlag)
      {

        if (this.AutoRunScriptDataGridView.SelectedRows[0].Index != 0)
        {
          this.MoveUpButton.Enabled = true;
        }

        if (this.AutoRunScriptDataGridView.SelectedRows[0].Index != this.AutoRunScriptDataGridView.RowCount - 1)
        {
          this.MoveDownButton.Enabled = true;
        }

        this.DeleteStepButton.Enabled = true;
      }
    }


    #endregion

    #region Control Events

    private void ClearScriptButton_Click(object sender, EventArgs e)
    {
      this.ClearScript();
    }

    private void AddStepButton_Click(object sender, EventArgs e)
    {
      this.AutoRunScriptDataGridView.Rows.Add();
    }

    private void DeleteStepButton_Click(object sender, EventArgs e)
    {
      if (this.AutoRunScriptDataGridView.SelectedRows.Count == 1)
      {
        this.AutoRunScriptDataGridView.Rows.Remove(this.AutoRunScriptDataGridView.SelectedRows[0]);
      }
    }

    private void AutoRunScriptDataGridView_SelectionChanged(object sender, EventArgs e)
    {
      this.SetScriptEditButtonsEnabled();
    }

    /// <summary>
    /// Tab from the last cell of the last row appends a row, so tabbing keeps extending the script.
    /// </summary>
    private void AutoRunScriptDataGridView_KeyDown(object sender, KeyEventArgs e)
    {
      if (this.AutoRunScriptDataGridView.CurrentCell == null) return;

      if (e.KeyCode == Keys.Tab && this.AutoRunScriptDataGridView.CurrentCell.ColumnIndex == this.AutoRunScriptDataGridView.ColumnCount - 1 && this.AutoRunScriptDataGridView.CurrentCell.RowIndex == this.AutoRunScriptDataGridView.RowCount - 1)
      {
        this.AutoRunScriptDataGridView.Rows.Add();
      }
    }

    private void AutoRunScriptDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
    {
      // Start step is capped at the last row index; with no rows the maximum stays 0.
      this.StartStepNumUpDown.Maximum = Math.Max(0, this.AutoRunScriptDataGridView.RowCount - 1);
      // Renumbering also follows the remove and insert done by the move buttons, so Step always
      // matches position.
      this.NumberRows();
      this.SetScriptEditButtonsEnabled();
    }

    private void AutoRunScriptDataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
    {
      this.StartStepNumUpDown.Maximum = Math.Max(0, this.AutoRunScriptDataGridView.RowCount - 1);
      this.NumberRows();
      this.SetScriptEditButtonsEnabled();
    }

    /// <summary>
    /// Depends on the button being enabled only when the selected row is not the first.
    /// </summary>
    private void MoveUpButton_Click(object sender, EventArgs e)
    {
      if (this.AutoRunScriptDataGridView.SelectedRows.Count != 1) return;

      int row = this.AutoRunScriptDataGridView.SelectedRows[0].Index;
      DataGridViewRow selRow = this.AutoRunScriptDataGridView.SelectedRows[0];

      // Reinserting the same row object keeps its cell values; removal and insertion each renumber
      // the grid.
      this.AutoRunScriptDataGridView.Rows.Remove(selRow);
      this.AutoRunScriptDataGridView.Rows.Insert(row - 1, selRow);

      // Reselecting the moved row lets it be moved again straight away.
      selRow.Selected = true;
    }

    private void MoveDownButton_Click(object sender, EventArgs e)
    {
      if (this.AutoRunScriptDataGridView.SelectedRows.Count != 1) return;

      int row = this.AutoRunScriptDataGridView.SelectedRows[0].Index;
      DataGridViewRow selRow = this.AutoRunScriptDataGridView.SelectedRows[0];

      this.AutoRunScriptDataGridView.Rows.Remove(selRow);
      this.AutoRunScriptDataGridView.Rows.Insert(row + 1, selRow);

      selRow.Selected = true;
    }

    private void RunStopButton_Click(object sender, EventArgs e)
    {
      // The flag decides whether the button acts as Run or Stop; after a stop the posted
      // AutoRunThreadStopped restores the controls.
      if (this.autoRunThreadFlag)
      {
        this.StopAutoRunThread();
        return;
      }

      this.StartAutoRunThread();
    }

    private void AutoRunForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Stops and waits for any running script before the form closes.
      this.StopAutoRunThread();
    }

    private void SaveScriptButton_Click(object sender, EventArgs e)
    {
      // A remembered folder from Settings takes over from the default one.
      if (Settings.ValueKeys.Contains("Directory"))
      {
        this.SaveScriptDialog.InitialDirectory = Settings.Values["Directory"];
      }

      if (this.SaveScriptDialog.ShowDialog() == DialogResult.OK)
      {
        var sb = new StringBuilder();
        // Header line, e.g. "0, 1000".
        sb.Append(this.StartStepNumUpDown.Value.ToString());
        sb.Append(", ");
        sb.Append(this.StepTimerNumUpDown.Value.ToString());
        sb.Append('\n');

        foreach (DataGridViewRow row in this.AutoRunScriptDataGridView.Rows)
        {
          // Row lines look like SP,12.5, "warm up"; an empty value gives WT,, "".
          sb.Append(row.Cells[1].FormattedValue.ToString());
          sb.Append(',');
          sb.Append(row.Cells[2].Value);
          sb.Append(", \"");
          sb.Append(row.Cells[3].Value);
          sb.Append("\"\n");
        }

        File.WriteAllText(this.SaveScriptDialog.FileName, sb.ToString());

        Settings.SetValue("Directory", Path.GetDirectoryName(this.SaveScriptDialog.FileName));
      }
    }

    private void LoadScriptButton_Click(object sender, EventArgs e)
    {
      if (Settings.ValueKeys.Contains("Directory"))
      {
        this.OpenScriptDialog.InitialDirectory = Settings.Values["Directory"];
      }

      if (this.OpenScriptDialog.ShowDialog() == DialogResult.OK)
      {
        this.AutoRunScriptDataGridView.Rows.Clear();
        string[] lines = File.ReadAllLines(this.OpenScriptDialog.FileName);

        // Defaults used if the file has no header line: start 0 and the current timer.
        ushort step = 0, stepTimer = (ushort)this.StepTimerNumUpDown.Value;

        foreach (var line in lines)
        {
          var elements = line.Split(',');

          // Two fields mark the header; a field that fails to parse leaves 0.
          if (elements.Length == 2)
          {
            ushort.TryParse(elements[0], out step);
            ushort.TryParse(elements[1], out stepTimer);
          }
          else if (elements.Length >= 3)
          {
            // Every line with three or more fields adds a row, even when its command is rejected
            // and the action stays blank; one-field lines are skipped.
            int row = this.AutoRunScriptDataGridView.Rows.Add();

            // The match is case-sensitive, and a blank command is accepted and leaves the cell
            // empty.
            if (!this.ActionCommands.Contains(elements[0]) && !string.IsNullOrWhiteSpace(elements[0]))
            {
              AEMessageBox.Show("Invalid command \"" + elements[0] + "\"");
            }
            else
            {
              this.AutoRunScriptDataGridView.Rows[row].Cells[1].Value = elements[0];
            }

            decimal value;
            // A value that doesn't parse leaves the value cell empty.
            if (decimal.TryParse(elements[1], out value))
            {
              this.AutoRunScriptDataGridView.Rows[row].Cells[2].Value = value;
            }

            // The comment is the text between the first and last double quote, so commas inside it
            // survive: SP,12.5, "a, b" gives a, b; with no quote IndexOf returns -1, start is 0
            // and the comment is skipped.
            int commentStartIndex = line.IndexOf('"') + 1, commentLength = line.LastIndexOf('"') - commentStartIndex;
            if (commentStartIndex > 0 && commentLength > 0)
            {
              this.AutoRunScriptDataGridView.Rows[row].Cells[3].Value = line.Substring(commentStartIndex, commentLength);
            }
          }

          Settings.SetValue("Directory", Path.GetDirectoryName(this.OpenScriptDialog.FileName));
        }

        // Applied after the rows are in, when RowsAdded has raised the start-step maximum to the
        // last row index.
        this.StartStepNumUpDown.Value = step;
        this.StepTimerNumUpDown.Value = stepTimer;
      }
    }

    #endregion

    #region Workspace Functions

    /// <summary>
    /// Copies a workspace "Directory" into the form settings so the script dialogs open there.
    /// </summary>
    public override void ParseWorkspaceDynamicSettings(VFP.Workspace.WorkspaceDynamicSettings settings)
    {
      base.ParseWorkspaceDynamicSettings(settings);

      if (settings.ValueKeys.Contains("Directory"))
      {
        Settings.SetValue("Directory", settings.Values["Directory"]);
      }
    }

    #endregion

    public override void SetControlsEnabled(bool enabled)
    {
      base.SetControlsEnabled(enabled);
      this.RunStopButton.Enabled = enabled;
    }

    /// <summary>
    /// Only hides the form, so the script remains and a running worker keeps going; FormClosing is
    /// not raised by this path.
    /// </summary>
    protected override void CloseButton_Click(object sender, EventArgs e)
    {
      this.Hide();
    }
  }
}
