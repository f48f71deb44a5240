/*
 * Edits the active recipe through a VariableComplex and shows the iteration, step and status flags
 * that the device reports alongside it. Read fetches all four values in one status call. The
 * active recipe goes through the reverse conversion to a combo index, and ShowStatus writes the
 * rest to labels. Send writes the active recipe only when it differs from the device value and is
 * valid, and marks it sent on a zero return. The Edit Recipes button shows the editor passed to
 * the constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Recipe
{
    /// <summary>
    /// Recipe page: the active recipe, which is edited and sent, the iteration, step and status
    /// flags that the unit reports, and a button that opens the recipe editor the device supplies.
    /// </summary>
    public class RecipeControl : UserControl, IConfigurationPageControl
    {
        protected IRecipe Device { get; set; }

        /// <summary>
        /// The editor opened by the Edit Recipes button; null leaves the button disabled.
        /// </summary>
        protected ElvoZo EditRecipeForm { get; set; }

        /// <summary>
        /// Combo index 0 is recipe 1; a device value of 0 (no recipe) clears the selection.
        /// </summary>
        public VariableComplex<int, UInt16> ActiveRecipe { get; } = new VariableComplex<int, UInt16>();

        public virtual bool ReadOnly
        {
            get { return false; }
        }

        public event EventHandler ValuesUpdated;

        protected void OnValuesUpdated()
        {
            ValuesUpdated?.Invoke(this, EventArgs.Empty);
        }

        #region Constructors

        public RecipeControl()
        {
            InitializeComponent();
        }

        public RecipeControl(IRecipe device, ElvoZo editRecipeForm) : this()
        {
            Device = device;
            EditRecipeForm = editRecipeForm;
            // Without an editor the button stays disabled, which keeps its click handler from
            // running with a null EditRecipeForm.
            EditRecipesButton.Enabled = editRecipeForm != null;

            ActiveRecipe.DeviceValueUpdatedAction = value => { ActiveRecipeComboBox.SelectedIndex = value; };
            ActiveRecipe.UserValueChangedAction = value => { OnValuesUpdated(); };
            ActiveRecipe.DifferenceCheckedAction = different =>
            {
                ActiveRecipeComboBox.Font = new Font(ActiveRecipeComboBox.Font, different ? FontStyle.Bold : FontStyle.Regular);
            };
            // A SelectedIndex of -1 fails this check, so an empty combo is not sent as a recipe.
            ActiveRecipe.ValidCheck = value => value >= 0;
            // Index 0 sends recipe 1, and index 14, the last of the 15 entries, sends 15. In
            // reverse, a device value of 3 selects index 2.
            ActiveRecipe.Conversion = value => Convert.ToUInt16(value + 1);
            ActiveRecipe.ReverseConversion = value => value - 1;
        }

        #endregion

        #region IConfigurationPageControl members

        public virtual void Read()
        {
            // Only the active recipe is editable here; Send never writes iteration, step or flags.
            byte active, step, flags;
            UInt16 iteration;
            // On a non-zero return the page keeps what it showed.
            if (Device.GetRecipeStatus(out active, out iteration, out step, out flags) == 0)
            {
                ActiveRecipe.DeviceValueConverted = active;
                ShowStatus(iteration, step, flags);
            }
        }

        public virtual void Send()
        {
            if (ActiveRecipe.Different && ActiveRecipe.UserValueValid)
            {
                if (Device.SetActiveRecipe(ActiveRecipe.UserValueConverted) == 0)
                {
                    ActiveRecipe.UserValueSent();
                }
            }
        }

        public virtual bool ValuesAreDifferent()
        {
            return ActiveRecipe.Different && ActiveRecipe.UserValueValid;
        }

        #endregion

        protected void ShowStatus(UInt16 iteration, byte step, byte flags)
        {
            IterationValueLabel.Text = iteration.ToString();
            StepValueLabel.Text = step.ToString();
            // Shows the flags as two upper-case hex digits, so a value of 10 appears as 0x0A.
            StatusFlagsValueLabel.Text = "0x" + flags.ToString("X2");
        }

        #region Control events

        /// <summary>
        /// Every selection change is passed on, including the one made when Read sets the index.
        /// </summary>
        protected virtual void ActiveRecipeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ActiveRecipe.UserValue = ActiveRecipeComboBox.SelectedIndex;
        }

        protected virtual void EditRecipesButton_Click(object sender, EventArgs e)
        {
            // BringToFront raises an editor that is already open behind other windows instead of
            // leaving it hidden.
            EditRecipeForm.Show();
            EditRecipeForm.BringToFront();
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent does not create components, so with this code the null check
            // skips it and only the base dispose runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.RecipeGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.ActiveRecipeLabel = new VFP.Forms.BaseControls.AELabel();
            this.ActiveRecipeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.IterationLabel = new VFP.Forms.BaseControls.AELabel();
            this.IterationValueLabel = new VFP.Forms.BaseControls.AELabel();
            this.StepLabel = new VFP.Forms.BaseControls.AELabel();
            this.StepValueLabel = new VFP.Forms.BaseControls.AELabel();
            this.StatusFlagsLabel = new VFP.Forms.BaseControls.AELabel();
            this.StatusFlagsValueLabel = new VFP.Forms.BaseControls.AELabel();
            this.EditRecipesButton = new VFP.Forms.BaseControls.AEButton();
            this.RecipeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // RecipeGroupBox
            // 
            this.RecipeGroupBox.Controls.Add(this.ActiveRecipeLabel);
            this.RecipeGroupBox.Controls.Add(this.ActiveRecipeComboBox);
            this.RecipeGroupBox.Controls.Add(this.IterationLabel);
            this.RecipeGroupBox.Controls.Add(this.IterationValueLabel);
            this.RecipeGroupBox.Controls.Add(this.StepLabel);
            this.RecipeGroupBox.Controls.Add(this.StepValueLabel);
            this.RecipeGroupBox.Controls.Add(this.StatusFlagsLabel);
            this.RecipeGroupBox.Controls.Add(this.StatusFlagsValueLabel);
            this.RecipeGroupBox.Controls.Add(this.EditRecipesButton);
            this.RecipeGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RecipeGroupBox.Name = "RecipeGroupBox";
            this.RecipeGroupBox.Size = new System.Drawing.Size(273, 160);
            this.RecipeGroupBox.TabIndex = 0;
            this.RecipeGroupBox.TabStop = false;
            this.RecipeGroupBox.Text = "Recipe";
            // 
            // ActiveRecipeLabel
            // 
            this.ActiveRecipeLabel.AutoSize = true;
            this.ActiveRecipeLabel.Location = new System.Drawing.Point(15, 25);
            this.ActiveRecipeLabel.Name = "ActiveRecipeLabel";
            this.ActiveRecipeLabel.Text = "Active Recipe";
            // 
            // ActiveRecipeComboBox
            // 
            this.ActiveRecipeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ActiveRecipeComboBox.Items.AddRange(new object[] {
            "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15"});
            this.ActiveRecipeComboBox.Location = new System.Drawing.Point(150, 22);
            this.ActiveRecipeComboBox.MonitorModeDependent = true;
            this.ActiveRecipeComboBox.Name = "ActiveRecipeComboBox";
            this.ActiveRecipeComboBox.Size = new System.Drawing.Size(100, 21);
            this.ActiveRecipeComboBox.TabIndex = 1;
            this.ActiveRecipeComboBox.SelectedIndexChanged += new System.EventHandler(this.ActiveRecipeComboBox_SelectedIndexChanged);
            // 
            // IterationLabel
            // 
            this.IterationLabel.AutoSize = true;
            this.IterationLabel.Location = new System.Drawing.Point(15, 52);
            this.IterationLabel.Name = "IterationLabel";
            this.IterationLabel.Text = "Iteration";
            // 
            // IterationValueLabel
            // 
            this.IterationValueLabel.AutoSize = true;
            this.IterationValueLabel.Location = new System.Drawing.Point(150, 52);
            this.IterationValueLabel.Name = "IterationValueLabel";
            this.IterationValueLabel.Text = "-";
            // 
            // StepLabel
            // 
            this.StepLabel.AutoSize = true;
            this.StepLabel.Location = new System.Drawing.Point(15, 74);
            this.StepLabel.Name = "StepLabel";
            this.StepLabel.Text = "Step";
            // 
            // StepValueLabel
            // 
            this.StepValueLabel.AutoSize = true;
            this.StepValueLabel.Location = new System.Drawing.Point(150, 74);
            this.StepValueLabel.Name = "StepValueLabel";
            this.StepValueLabel.Text = "-";
            // 
            // StatusFlagsLabel
            // 
            this.StatusFlagsLabel.AutoSize = true;
            this.StatusFlagsLabel.Location = new System.Drawing.Point(15, 96);
            this.StatusFlagsLabel.Name = "StatusFlagsLabel";
            this.StatusFlagsLabel.Text = "Status Flags";
            // 
            // StatusFlagsValueLabel
            // 
            this.StatusFlagsValueLabel.AutoSize = true;
            this.StatusFlagsValueLabel.Location = new System.Drawing.Point(150, 96);
            this.StatusFlagsValueLabel.Name = "StatusFlagsValueLabel";
            this.StatusFlagsValueLabel.Text = "-";
            // 
            // EditRecipesButton
            // 
            this.EditRecipesButton.Location = new System.Drawing.Point(150, 122);
            this.EditRecipesButton.Name = "EditRecipesButton";
            this.EditRecipesButton.Size = new System.Drawing.Size(100, 28);
            this.EditRecipesButton.TabIndex = 2;
            this.EditRecipesButton.Text = "Edit Recipes";
            this.EditRecipesButton.Click += new System.EventHandler(this.EditRecipesButton_Click);
            // 
            // RecipeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.RecipeGroupBox);
            this.Name = "RecipeControl";
            this.Size = new System.Drawing.Size(273, 160);
            this.RecipeGroupBox.ResumeLayout(false);
            this.RecipeGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private IContainer components = null;
        protected VFP.Forms.BaseControls.AEGroupBox RecipeGroupBox;
        protected VFP.Forms.BaseControls.AELabel ActiveRecipeLabel;
        protected VFP.Forms.BaseControls.AEComboBox ActiveRecipeComboBox;
        protected VFP.Forms.BaseControls.AELabel IterationLabel;
        protected VFP.Forms.BaseControls.AELabel IterationValueLabel;
        protected VFP.Forms.BaseControls.AELabel StepLabel;
        protected VFP.Forms.BaseControls.AELabel StepValueLabel;
        protected VFP.Forms.BaseControls.AELabel StatusFlagsLabel;
        protected VFP.Forms.BaseControls.AELabel StatusFlagsValueLabel;
        protected VFP.Forms.BaseControls.AEButton EditRecipesButton;
    }
}
