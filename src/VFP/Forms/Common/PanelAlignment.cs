namespace VFP.Forms.Common
{
    /// <summary>
    /// Where an undocked AEFlowLayoutPanel places itself inside its parent.
    /// </summary>
    public enum PanelAlignment
    {
        None,
        TopLeft,
        TopCenter,
        TopRight,
        MiddleLeft,
        Center,
        MiddleRight,
        BottomLeft,
        BottomCenter,
        BottomRight
    }
}
