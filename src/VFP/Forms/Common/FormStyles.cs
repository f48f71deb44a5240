namespace VFP.Forms
{
    /// <summary>
    /// Shared style values of the windows, imported with using static by the user card pages.
    /// </summary>
    public static class FormStyles
    {
    }
}
