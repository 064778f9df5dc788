namespace AlroVex.SI.UI.Classes
{
    /// <summary>
    /// Project file operations that can be for carried on in background, 
    /// such as Open, Save and Create New.
    /// </summary>
    public enum enumSIBackgroundProjectFileOperations
    {
        /// <summary>
        /// The file operations that can run in the background.
        /// </summary>
        New, Open, SaveAs, OpenAddToSystemTemplates, Save
    }
}
