namespace AlroVex.SI.UI.Controls
{
    /// <summary>
    /// What the application is busy with, as MainWindow.ApplicationStatus holds it (an int). Any
    /// status but Ready shows the wait cursor and disables the main window.
    /// </summary>
    public enum enumApplicationStatus
    {
        /// <summary>
        /// Idle; the default value of the status.
        /// </summary>
        Ready = 0,
        Processing,
        ClosingProjectFile,
        NewProject,
        OpenProject,
        SaveProject,
        NewSite,
        DeleteSite,
        CloneSite,
        SiteConversion,
        ModifyLegGeometry,
        DATImport,
        AAPImport,
        /// <summary>
        /// Sites are being imported from another project.
        /// </summary>
        Importing,
    }
}
