/*
 * Shows and edits the recipes held by an IEditRecipe device. Read picks a recipe, loads its step
 * count and iteration count, then calls ReadStepParameters to fill one grid row per step. The
 * control event handlers write user edits back to the device and revert the control when a write
 * fails. readFlag is shared state: while it is set, the handlers only record the values being
 * loaded and send nothing to the device.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VFP.Hal;

using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration
{
    public partial class EditRecipeForm : ElvoZo
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used; OnVisibleChanged then skips
        /// reading.
        /// </summary>
        private IEditRecipe device;

        /// <summary>
        /// Called from the constructor, so an override runs before the subclass constructor body
        /// and must not depend on its fields.
        /// </summary>
        protected virtual int MaxRecipes { get { return 15; } }
        protected virtual int MaxRecipeSteps { get { return 15; } }

        /// <summary>
        /// True while Read or ReadStepParameters fill controls, so the change events they raise are
        /// not sent back to the device.
        /// </summary>
        protected bool readFlag { get; set; }
        /// <summary>
        /// Last step count the device accepted, used to restore NumStepsComboBox when a write
        /// fails.
        /// </summary>
        protected byte currentRecipeSteps { get; set; }
        protected int currentRecipeIterations { get; set; }

        #region CONSTRUCTORS

        public EditRecipeForm() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Items are added as boxed bytes; every `(byte)SelectedItem` cast depends on this, and
        /// adding ints would make those unboxing casts throw.
        /// </summary>
        public EditRecipeForm(IEditRecipe _device) : this() 
        {
            for (byte i = 1; i <= MaxRecipes; i++)
            {
                RecipeNumberComboBox.Items.Add(i);
            }

            for (byte i = 1; i <= MaxRecipeSteps; i++)
            {
                NumStepsComboBox.Items.Add(i);
            }

            device = _device;
        }

        #endregion

        #region METHODS

        /// <summary>
        /// Loads the selected recipe's header values from the device, then refreshes the step grid.
        /// </summary>
        protected virtual void Read()
        {
            readFlag = true;

            int modeData = 0;
            byte recipeNum = 0;

            // With nothing selected, the device's active recipe is used; a reported recipe 3
            // selects index 2. Setting SelectedIndex raises
            // RecipeNumberComboBox_SelectedIndexChanged, which enables the editors but does not
            // re-enter Read because readFlag is set.
            if (RecipeNumberComboBox.SelectedIndex < 0)
            {
                if (device.GetActiveRecipe(ref recipeNum) == (int)VFPStatus.SUCCESS)
                {
                    RecipeNumberComboBox.SelectedIndex = (recipeNum - 1);
                }
                else
                {
                    RecipeNumberComboBox.SelectedIndex = 0;
                    recipeNum = 1;
                }
            }
            else
            {
                recipeNum = (byte)RecipeNumberComboBox.SelectedItem;
            }

            // A count of 4 selects index 3. The selection change records currentRecipeSteps
            // through NumStepsComboBox_SelectedIndexChanged.
            if (device.GetRecipeNumSteps(recipeNum, ref modeData) == (int)VFPStatus.SUCCESS)
            {
                NumStepsComboBox.SelectedIndex = (modeData - 1);
            }
            else
            {
                NumStepsComboBox.SelectedIndex = -1;
            }

            // modeData is reused from the steps call; if this call fails, the up-down keeps
            // whatever value it already held.
            if (device.GetRecipeNumIterations(recipeNum, ref modeData) == (int)VFPStatus.SUCCESS)
            {
                NumIterationsUpDown.Value = modeData;
            }

            // Cleared before ReadStepParameters, which sets and clears the flag itself.
            readFlag = false;

            ReadStepParameters();
        }

        /// <summary>
        /// Rebuilds the grid from scratch: row i holds step i in column 0 and the seven device
        /// parameters in columns 1 to 7, matching the column order used by
        /// StepParametersDataGridView_CellValueChanged.
        /// </summary>
        protected virtual void ReadStepParameters()
        {
            readFlag = true;

            int err = 0;
            int data = 0;

            StepParametersDataGridView.Rows.Clear();
            StepParametersDataGridView.Refresh();

            // With no recipe or no step count there is nothing to load, so the grid is left empty.
            if (RecipeNumberComboBox.SelectedIndex < 0 || NumStepsComboBox.SelectedIndex < 0)
            {
                readFlag = false;
                return;
            }

            byte recipeNum = (byte)RecipeNumberComboBox.SelectedItem;

            for (byte i = 1; i <= (byte)NumStepsComboBox.SelectedItem; i++)
            {
                int newRow = StepParametersDataGridView.Rows.Add();
                DataGridViewRow row = StepParametersDataGridView.Rows[newRow];

                row.Cells[0].Value = i;

                // A failed read leaves that cell empty instead of showing a stale value from data.
                err = device.GetRecipeStepType(recipeNum, i, ref data);
                if (err == (int)VFPStatus.SUCCESS)
                {
                    row.Cells[1].Value = data;
                }

                err = device.GetRecipeStepDuration(recipeNum, i, ref data);
                if (err == (int)VFPStatus.SUCCESS)
                {
                    row.Cells[2].Value = data;
                }

                err = device.GetRecipeStepSetpoint(recipeNum, i, ref data);
                if (err == (int)VFPStatus.SUCCESS && err == (int)VFPStatus.SUCCESS)
                {
                    row.Cells[3].Value = data;
                }

                err = device.GetRecipeStepRampMode(recipeNum, i, ref data);
                if (err == (int)VFPStatus.SUCCESS)
                {
                    row.Cells[4].Value = data;
                }

                err = device.GetRecipeStepRampRate(recipeNum, i, ref data);
                if (err == (int)VFPStatus.SUCCESS)
                {
                    row.Cells[5].Value = data;
                }

                err = device.GetRecipeStepFreqMode(recipeNum, i, ref data);
                if (err == (int)VFPStatus.SUCCESS)
                {
                    row.Cells[6].Value = data;
                }

                err = device.GetRecipeStepFrequency(recipeNum, i, ref data);
                if (err == (int)VFPStatus.SUCCESS)
                {
                    row.Cells[7].Value = data;
                }
            }

            readFlag = false;
        }

        #endregion

        #region EVENT HANDLERS

        /// <summary>
        /// Re-reads on every visibility change, including hiding, so a reshown form reflects the
        /// current device state.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (device != null)
            {
                Read();
            }
        }

        /// <summary>
        /// During a read, only the loaded count is recorded. A user change is written to the device
        /// and the grid is rebuilt for the new number of rows.
        /// </summary>
        protected virtual void NumStepsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (readFlag || NumStepsComboBox.SelectedIndex < 0)
            {
                if (NumStepsComboBox.SelectedIndex >= 0)
                {
                    currentRecipeSteps = (byte)NumStepsComboBox.SelectedItem;
                }
                return;
            }

            byte recipeNum = (byte)RecipeNumberComboBox.SelectedItem;
            byte updateTo = (byte)NumStepsComboBox.SelectedItem;

            if (device.SetRecipeNumSteps(recipeNum, updateTo) == (int)VFPStatus.SUCCESS)
            {
                currentRecipeSteps = (byte)NumStepsComboBox.SelectedItem;
                ReadStepParameters();
            }
            else
            {
                // Restoring the old index raises this handler again with readFlag clear, which
                // sends the previous count to the device. If no count was ever recorded, the index
                // becomes -1 and the handler returns early.
                NumStepsComboBox.SelectedIndex = (currentRecipeSteps - 1);
            }
        }

        protected virtual void RecipeNumberComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The editors stay disabled until a recipe is chosen.
            if (RecipeNumberComboBox.SelectedIndex < 0)
            {
                NumStepsComboBox.Enabled = false;
                NumIterationsUpDown.Enabled = false;
                StepParametersDataGridView.Enabled = false;
            }
            else
            {
                NumStepsComboBox.Enabled = true;
                NumIterationsUpDown.Enabled = true;
                StepParametersDataGridView.Enabled = true;
            }

            if (readFlag)
            {
                return;
            }

            Read();
        }

        /// <summary>
        /// Filters typed characters to digits, control keys and '.'; letters never reach the cell.
        /// </summary>
        protected virtual void StepParametersDataGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && 
                !char.IsDigit(e.KeyChar) && 
                 e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Sends one edited cell to the device. The column picks the setter, and the row gives the
        /// step number, so row 0 is step 1.
        /// </summary>
        protected virtual void StepParametersDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || device == null)
            {
                return;
            }

            if (readFlag)
            {
                return;
            }

            byte recipeNum = (byte)RecipeNumberComboBox.SelectedItem;
            byte step = (byte)(e.RowIndex + 1);

            int parsedValue = 0;
            try
            {
                // Convert.ToInt32 on typed text accepts only whole numbers, so "2.5" goes to the
                // catch and is shown in red.
                parsedValue = Convert.ToInt32(StepParametersDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                StepParametersDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Black;
            }
            catch
            {
                AEMessageBox.Show(
                    String.Format("Failed to parse parameter \"{0}\"", StepParametersDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value),
                    MessageButtons.OK, MessageBoxIcon.None);

                StepParametersDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Red;

                return;
            }

            int setReturn = 0;
            if (e.ColumnIndex == 1)         setReturn = device.SetRecipeStepType(recipeNum, step, parsedValue);
            else if (e.ColumnIndex == 2)    setReturn = device.SetRecipeStepDuration(recipeNum, step, parsedValue);
            else if (e.ColumnIndex == 3)    setReturn = device.SetRecipeStepSetpoint(recipeNum, step, parsedValue);
            else if (e.ColumnIndex == 4)    setReturn = device.SetRecipeStepRampMode(recipeNum, step, parsedValue);
            else if (e.ColumnIndex == 5)    setReturn = device.SetRecipeStepRampRate(recipeNum, step, parsedValue);
            else if (e.ColumnIndex == 6)    setReturn = device.SetRecipeStepFreqMode(recipeNum, step, parsedValue);
            else if (e.ColumnIndex == 7)    setReturn = device.SetRecipeStepFrequency(recipeNum, step, parsedValue);

            // Bold marks a value the device rejected; a later successful write resets it to
            // regular.
            if (setReturn != (int)VFPStatus.SUCCESS)
            {
                StepParametersDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font = 
                    new Font(StepParametersDataGridView.Font, FontStyle.Bold);

                AEMessageBox.Show(String.Format("Failed to set parameter. CSR {0}", setReturn),
                    MessageButtons.OK, MessageBoxIcon.None);
            }
            else
            {
                StepParametersDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font =
                    new Font(StepParametersDataGridView.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Same pattern as the step count. A rejected value is restored from
        /// currentRecipeIterations, and that restore raises this handler again.
        /// </summary>
        protected virtual void NumIterationsUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (readFlag)
            {
                currentRecipeIterations = (int)NumIterationsUpDown.Value;
                return;
            }

            byte recipeNum = (byte)RecipeNumberComboBox.SelectedItem;

            if (device.SetRecipeNumIterations(recipeNum, (int)NumIterationsUpDown.Value) != (int)VFPStatus.SUCCESS)
            {
                NumIterationsUpDown.Value = currentRecipeIterations;
            }
            else
            {
                currentRecipeIterations = (int)NumIterationsUpDown.Value;
            }
        }

        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            Read();
        }

        protected virtual void InfoButton_Click(object sender, EventArgs e)
        {
            EditRecipeInfoForm info = new EditRecipeInfoForm();
            info.Show();
        }

        /// <summary>
        /// The grid reuses its editing TextBox between cells, so the handler is removed before it
        /// is added to avoid attaching it more than once.
        /// </summary>
        protected virtual void StepParametersDataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                (e.Control as DataGridViewTextBoxEditingControl).KeyPress -= new KeyPressEventHandler(StepParametersDataGridView_KeyPress);
                (e.Control as DataGridViewTextBoxEditingControl).KeyPress += new KeyPressEventHandler(StepParametersDataGridView_KeyPress);
            }
        }

        /// <summary>
        /// Hides instead of closing, so the form and its device link survive to be shown again.
        /// </summary>
        protected override void CloseButton_Click(object sender, EventArgs e)
        {
            Hide();
        }

        #endregion
    }  
}
