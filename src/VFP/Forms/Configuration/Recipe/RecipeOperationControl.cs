/*
 * Shows the recipe page of the base class plus a Stopped/Running combo and sends both the active
 * recipe and the run state to OperationDevice. Read takes one status call: the active recipe
 * number goes to the base ActiveRecipe, the running byte goes to RecipeActive as 0 or 1, and the
 * iteration, step and flags go to ShowStatus. Send writes only values that differ and are valid,
 * and marks each as sent only when its call returns 0. Combo edits reach RecipeActive.UserValue
 * through the SelectedIndexChanged handler.
 */
using System;
using System.Drawing;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Recipe
{
    /// <summary>
    /// Recipe page that also shows whether the recipe runs and starts or stops it (combo index 0
    /// is Stopped, 1 is Running).
    /// </summary>
    public class RecipeOperationControl : RecipeControl
    {
        protected IRecipeOperation OperationDevice { get; set; }

        /// <summary>
        /// Rejects negative indexes, such as the -1 a combo box reports when nothing is selected.
        /// </summary>
        public Variable<int> RecipeActive { get; } = new Variable<int> { ValidCheck = value => value >= 0 };

        public RecipeOperationControl()
        {
            InitializeComponent();
        }

        public RecipeOperationControl(IRecipeOperation device, ElvoZo editRecipeForm) : base(null, editRecipeForm)
        {
            InitializeComponent();
            OperationDevice = device;

            // Setting SelectedIndex to a new index raises SelectedIndexChanged, so a device update
            // also writes the same index back into UserValue.
            RecipeActive.DeviceValueUpdatedAction = value => { RecipeActiveComboBox.SelectedIndex = value; };
            RecipeActive.UserValueChangedAction = value => { OnValuesUpdated(); };
            RecipeActive.DifferenceCheckedAction = different =>
            {
                RecipeActiveComboBox.Font = new Font(RecipeActiveComboBox.Font, different ? FontStyle.Bold : FontStyle.Regular);
            };
        }

        public override void Read()
        {
            byte active, step, flags, running;
            UInt16 iteration;
            // A result of 0 means success; on any other result the page keeps its previous values.
            if (OperationDevice.GetRecipeStatus(out active, out iteration, out step, out flags, out running) == 0)
            {
                ActiveRecipe.DeviceValueConverted = active;
                // Any nonzero running byte maps to index 1: running = 2 gives 1 (Running), and 0
                // gives 0 (Stopped).
                RecipeActive.DeviceValue = running != 0 ? 1 : 0;
                ShowStatus(iteration, step, flags);
            }
        }

        public override void Send()
        {
            if (ActiveRecipe.Different && ActiveRecipe.UserValueValid)
            {
                if (OperationDevice.SetActiveRecipe(ActiveRecipe.UserValueConverted) == 0)
                {
                    ActiveRecipe.UserValueSent();
                }
            }

            if (RecipeActive.Different && RecipeActive.UserValueValid)
            {
                // Index 1 sends true (start) and index 0 sends false (stop).
                if (OperationDevice.SetRecipeOperationStatus(RecipeActive.UserValue == 1) == 0)
                {
                    RecipeActive.UserValueSent();
                }
            }
        }

        public override bool ValuesAreDifferent()
        {
            return base.ValuesAreDifferent() || (RecipeActive.Different && RecipeActive.UserValueValid);
        }

        protected virtual void RecipeActiveComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            RecipeActive.UserValue = RecipeActiveComboBox.SelectedIndex;
        }

        private void InitializeComponent()
        {
            this.RecipeActiveLabel = new VFP.Forms.BaseControls.AELabel();
            this.RecipeActiveComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.RecipeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // RecipeActiveLabel
            // 
            this.RecipeActiveLabel.AutoSize = true;
            this.RecipeActiveLabel.Location = new System.Drawing.Point(15, 128);
            this.RecipeActiveLabel.Name = "RecipeActiveLabel";
            this.RecipeActiveLabel.Text = "Recipe Operation";
            // 
            // RecipeActiveComboBox
            // 
            this.RecipeActiveComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RecipeActiveComboBox.Items.AddRange(new object[] { "Stopped", "Running" });
            this.RecipeActiveComboBox.Location = new System.Drawing.Point(150, 125);
            this.RecipeActiveComboBox.MonitorModeDependent = true;
            this.RecipeActiveComboBox.Name = "RecipeActiveComboBox";
            this.RecipeActiveComboBox.Size = new System.Drawing.Size(100, 21);
            this.RecipeActiveComboBox.TabIndex = 3;
            this.RecipeActiveComboBox.SelectedIndexChanged += new System.EventHandler(this.RecipeActiveComboBox_SelectedIndexChanged);
            // 
            // EditRecipesButton
            // 
            this.EditRecipesButton.Location = new System.Drawing.Point(150, 152);
            // 
            // RecipeGroupBox
            // 
            this.RecipeGroupBox.Controls.Add(this.RecipeActiveLabel);
            this.RecipeGroupBox.Controls.Add(this.RecipeActiveComboBox);
            this.RecipeGroupBox.Size = new System.Drawing.Size(273, 190);
            // 
            // RecipeOperationControl
            // 
            this.Name = "RecipeOperationControl";
            this.Size = new System.Drawing.Size(273, 190);
            this.RecipeGroupBox.ResumeLayout(false);
            this.RecipeGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        protected VFP.Forms.BaseControls.AELabel RecipeActiveLabel;
        protected VFP.Forms.BaseControls.AEComboBox RecipeActiveComboBox;
    }
}
