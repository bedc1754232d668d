namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// HQ is 0, so an unassigned target database means HQ.
    /// </summary>
    public enum enumTargetDatabase
    {
        /// <summary>
        /// HQ Database's Operation
        /// </summary>
        enumTargetDatabaseHQ = 0,
        /// <summary>
        /// Store Database's Operation
        /// </summary>
        enumTargetDatabaseStore = 1
    }
    /// <summary>
    /// CreateAndApproveWS is 0, so an unassigned commit mode creates and approves a worksheet.
    /// </summary>
    public enum enumCommitMode
    {
        /// <summary>
        /// Create New And Approve
        /// </summary>
        CreateAndApproveWS = 0,
        /// <summary>
        /// Create New And Awaiting for approval
        /// </summary>
        CreateWS = 1,
        /// <summary>
        /// Create New Items Directly without Worksheet creation
        /// </summary>
        CreateItems = 2
    }
    /// <summary>
    /// None is 0, so an unassigned enumWizardItemType field defaults to None.
    /// </summary>
    public enum enumWizardItemType
    {
        None = 0,

        Lens = 1,

        ContactLens = 2,

        Frame = 3,

        MatrixFrame = 4,

        StandardItem = 5,

        Matrix = 6,

        LotMatrix = 7

    }
}
