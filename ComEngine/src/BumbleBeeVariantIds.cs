namespace ComEngine
{
	/// <summary>
	/// Identifiy every type of BumbleBee
	/// at the moment there is no chance to do this using the EEPROM Metadata of the BumbleBee <see cref="BumbleBeeMetaData"/>,
	/// so this is done at the MachineInformation-Control by creating an instance of this class
	/// </summary>
    public static class BumbleBeeVariantIds
    {
        /// <summary>
        /// Identifier for the 200V 2nsek BumbleBee
        /// </summary>
		public const string bumbleBee_200_2	 =	"886-112-504";
		/// <summary>
		/// Identifier for the 200V 7nsek BumbleBee
		/// </summary>
		public const string bumbleBee_200_7  = "886-117-504";
		/// <summary>
		/// Identifier for the 400V 2nsek BumbleBee
		/// </summary>
		public const string bumbleBee_400_2 =  "886-122-504";
        /// <summary>
        /// Identifier for the 400V 7nsek BumbleBee
        /// </summary>
		public const string bumbleBee_400_7 =  "886-127-504";
        /// <summary>
        /// Identifier for the 1000V 2nsek BumbleBee
        /// </summary>
		public const string bumbleBee_1k_2  =  "886-132-504";
        /// <summary>
        /// Identifier for the 1000V 7nsek BumbleBee
        /// </summary>
		public const string bumbleBee_1k_7  =  "886-137-504";
        /// <summary>
        /// Identifier for the 2000V 0.5nsek BumbleBee
        /// </summary>
		public const string bumbleBee_2k_05 =  "886-102B-VXI1";
        /// <summary>
        /// Identifier for the 2000V 2nsek BumbleBee
        /// </summary>
		public const string bumbleBee_2k_2  =  "886-102-504";
        /// <summary>
        /// Identifier for the 2000V +/-6 V-Offset BumbleBee
        /// </summary>
		public const string bumbleBee_2k_6  =  "886-106-501";
        /// <summary>
        /// Identifier for the 2000V 7nsek BumbleBee
        /// </summary>
		public const string bumbleBee_2k_7  =  "886-107-504";
        /// <summary>
        /// Identifier for the 4000V 2nsek BumbleBee
        /// </summary>
		public const string bumbleBee_4k_2  =  "886-142-504";
	}
}
