namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the gender information of a user for ad requests.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// User gender is unknown.
        /// </summary>
        Unknown,

        /// <summary>
        /// User is male.
        /// </summary>
        Male,

        /// <summary>
        /// User is female.
        /// </summary>
        Female,
    }
}
