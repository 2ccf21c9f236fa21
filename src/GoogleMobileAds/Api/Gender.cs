namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Ad Gender. Used for demographic reporting and ad-targeting purposes.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown gender.
        /// </summary>
        Unknown,

        /// <summary>
        /// Male gender.
        /// </summary>
        Male,

        /// <summary>
        /// Female gender.
        /// </summary>
        Female
    }
}
