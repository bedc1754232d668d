namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// InitLicence runs at start-up, and ApplyLicence takes a LicenceParam to check against.
    /// </summary>
    public interface ILicence
    {
        /// <summary>
        /// Initialize the licence invoked by the system at the begining of running the system.
        /// Expected returned object is LicenceParam. Failed to initialze a proper LicenceParam will let system down.
        /// </summary>
        LicenceParam InitLicence();
        /// <summary>
        /// Apply the licence check to the system
        /// </summary>
        void ApplyLicence(LicenceParam lp);
    }
}
