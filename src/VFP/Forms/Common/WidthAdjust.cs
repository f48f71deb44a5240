namespace VFP.Forms.Common
{
    /// <summary>
    /// How AEFlowLayoutPanel.AddControl sizes a child: None fits it to the panel width, HalfWidth
    /// to half of it, FullWidth leaves the child's own width.
    /// </summary>
    public enum WidthAdjust
    {
        None,
        HalfWidth,
        FullWidth
    }
}
