namespace VFP.Forms.Statistics
{
    // top level interface for forms/user controls that utilize statistics
    interface IStatisticsControl
    {
        //loads the controls with data
        void Read();
    }

}
