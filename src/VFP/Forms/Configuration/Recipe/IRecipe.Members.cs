/*
 * Reads the active recipe, iteration, step and status flags in one call, and selects the active
 * recipe. The active recipe is read as a byte but set as a UInt16.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Recipe
{
    public interface IRecipe
    {
        int GetRecipeStatus(out byte ActiveRecipe, out UInt16 RecipeIteration, out byte RecipeStep, out byte StatusFlags);
        int SetActiveRecipe(UInt16 ActiveRecipe);
    }
}
