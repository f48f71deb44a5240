/*
 * Adds resetting a recipe's parameters to default and asking, through an out bool, whether they
 * are default.
 */
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Recipe
{
    public interface IEditRecipeDualPulsingFinalOutputFreqDutyDefault : IEditRecipeDualPulsingFinalOutputFreqDuty
    {
        int SetRecipeParamsToDefault(byte recipe);

        int GetRecipeIsDefaultParams(byte recipe, out bool isDefault);
    }
}
