namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// The user's gender is unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// The user is male.
        /// </summary>
        Male = 1,

        /// <summary>
        /// The user is female.
        /// </summary>
        Female = 2
    }
}
