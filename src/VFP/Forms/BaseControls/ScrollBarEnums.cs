namespace VFP.Forms.BaseControls
{
    /// <summary>
    /// Direction in which an AEScrollBar runs.
    /// </summary>
    public enum ScrollBarOrientation
    {
        Horizontal,
        Vertical
    }

    /// <summary>
    /// Visual state of an AEScrollBar's thumb and track.
    /// </summary>
    public enum ScrollBarState
    {
        Normal,
        Hot,
        Active,
        Pressed,
        Disabled
    }

    /// <summary>
    /// Visual state of an AEScrollBar's arrow buttons. Up is the top or left button, Down the
    /// bottom or right one; Active marks a button while the mouse is elsewhere over the bar.
    /// </summary>
    public enum ScrollBarArrowButtonState
    {
        UpNormal,
        UpHot,
        UpActive,
        UpPressed,
        UpDisabled,
        DownNormal,
        DownHot,
        DownActive,
        DownPressed,
        DownDisabled
    }
}
