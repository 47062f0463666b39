namespace ComEngine
{
    /// <summary>
    /// Display names by voltage class. The constant bumbleBee_4k holds "Hornet 4kV", not a
    /// BumbleBee name.
    /// </summary>
    public static class BumbleBeeVariantName
    { 
        /// <summary>
        /// Name for the 200V BumbleBee
        /// </summary>
        public const string bumbleBee_200  =  "BumbleBee 200V";
        /// <summary>
        /// Name for the 400V BumbleBee
        /// </summary>
        public const string bumbleBee_400 =  "BumbleBee 400V";
        /// <summary>
        /// Name for the 1000V BumbleBee
        /// </summary>
        public const string bumbleBee_1k  =  "BumbleBee 1kV";
        /// <summary>
        /// Name for the 2000V BumbleBee
        /// </summary>
        public const string bumbleBee_2k  =  "BumbleBee 2kV";
        /// <summary>
        /// Name for the 4000V BumbleBee
        /// </summary>
        public const string bumbleBee_4k  =  "Hornet 4kV";

    }
}
