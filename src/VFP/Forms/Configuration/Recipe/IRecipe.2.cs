namespace VFP.Forms.Configuration.Recipe
{
    /// <summary>
    /// Interface representing the Recipe status
    /// </summary>
    public interface IRecipe : IBase
    {
        /// <summary>
        /// Gets the recipe status
        /// </summary>
        /// <param name="recipeNum">recipe number</param>
        /// <param name="enabled">recipe status; true = enabled</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int GetStatus(int recipeNum, ref bool enabled);
    }
}
