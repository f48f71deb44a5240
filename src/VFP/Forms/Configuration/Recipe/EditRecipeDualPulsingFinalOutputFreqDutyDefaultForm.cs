/*
 * Extends the dual pulsing final output frequency/duty recipe editor with a button that restores a
 * recipe's defaults. The device-aware constructor passes the device to the base form as the
 * narrower IEditRecipeDualPulsingFinalOutputFreqDuty and also keeps it in the `device` field as
 * the interface that offers SetRecipeParamsToDefault. The click handler asks the device to reset
 * the selected recipe and, only on success, calls the inherited Read.
 */
using System;
using System.Windows.Forms;
using VFP.Hal;

namespace VFP.Forms.Configuration.Recipe
{
    /// <summary>
    /// Form for editing recipes.
    /// </summary>
    public partial class EditRecipeDualPulsingFinalOutputFreqDutyDefaultForm : EditRecipeDualPulsingFinalOutputFreqDutyForm
    {
        #region constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public EditRecipeDualPulsingFinalOutputFreqDutyDefaultForm()
        {
            // This constructor leaves the `device` field unset; the reset button works only on a
            // form built with the device constructor.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_device"></param>
        public EditRecipeDualPulsingFinalOutputFreqDutyDefaultForm(IEditRecipeDualPulsingFinalOutputFreqDutyDefault _device) : base((IEditRecipeDualPulsingFinalOutputFreqDuty)_device)
        {
            InitializeComponent();
            // The base form only receives the narrower interface, so the reset call goes through
            // this field.
            device = _device;
        }

        #endregion

        #region event handlers

        /// <summary>
        /// Resets the recipe parameters back to their default values.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResetDefaultParametersButton_Click(object sender, EventArgs e)
        {
            // A SelectedIndex of -1 means no recipe is chosen, so there is nothing to reset.
            if (RecipeNumberComboBox.SelectedIndex < 0)
            {
                return;
            }

            // This is an unboxing cast, so the combo box items must be boxed bytes or it throws
            // InvalidCastException.
            byte recipeNumber = (byte)RecipeNumberComboBox.SelectedItem;
            if (device.SetRecipeParamsToDefault(recipeNumber) != (int)VFPStatus.SUCCESS)
            {
                // On failure the form returns before Read, so the grid keeps showing the values it
                // had.
                AEMessageBox.Show("Failed to reset to default parameters", MessageButtons.OK, MessageBoxIcon.None);
                return;
            }
            Read();
        }

        #endregion
    }
}
