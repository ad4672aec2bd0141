namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The gender of the user making the ad request.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown user gender.
        /// </summary>
        Unknown,

        /// <summary>
        /// Male user gender.
        /// </summary>
        Male,

        /// <summary>
        /// Female user gender.
        /// </summary>
        Female
    }
}
