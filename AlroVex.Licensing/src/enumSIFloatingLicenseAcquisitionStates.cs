namespace AlroVex.Licensing
{
    /// <summary>
    /// Enumerated type, for floating licence acquisition states
    /// </summary>
    public enum enumSIFloatingLicenseAcquisitionStates
    {
        /// <summary>
        /// The license acquiring
        /// </summary>
        LicenseAcquiring,

        /// <summary>
        /// The license acquired
        /// </summary>
        LicenseAcquired,

        /// <summary>
        /// The license lost
        /// </summary>
        LicenseLost,

        /// <summary>
        /// The license error
        /// </summary>
        LicenseError
    }
}
