/*
 * Works like IRecipe, but status also returns a RecipeActive byte. SetRecipeOperationStatus passes
 * a single Boolean Active flag.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Recipe
{
    public interface IRecipeOperation
    {
        int GetRecipeStatus(out byte ActiveRecipe, out UInt16 RecipeIteration, out byte RecipeStep, out byte StatusFlags, out byte RecipeActive);
        int SetActiveRecipe(UInt16 ActiveRecipe);
        int SetRecipeOperationStatus(Boolean Active);
    }
}
