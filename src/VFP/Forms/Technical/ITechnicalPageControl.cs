namespace VFP.Forms.Technical
{
    // top level interface for forms/user controls that utilize technical
    public interface ITechnicalPageControl
    {
        //loads the controls with data
        void Read();
    }

}
