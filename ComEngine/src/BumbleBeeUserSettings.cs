using System;

namespace ComEngine
{
	/// <summary>
	/// Sotres the settable User settings for a non-dpc BumbleBee 
	/// </summary>
    public class BumbleBeeUserSettings
    {
		/// <summary>
		/// the global offset applied to any offset-value
		/// </summary>
        public decimal GlobalOffset { get; set; }
        /// <summary>
        /// A plain property bag. A new instance holds 0, false or null until the values are set.
        /// </summary>
        public decimal OffsetStepExtraLarge { get; set; }
        public decimal OffsetStepLarge { get; set; }
        public decimal OffsetStepSmall { get; set; }
        public string Mode { get; set; }
        public int RGBColor { get; set; }
        public bool SyncOffsetActive { get; set; }
        public bool OverloadBuzzerActive { get; set; }
        public bool KeyboardBuzzerActive { get; set; }
        public Boolean OverloadBuzzerMem { get; set; }
        public Boolean KeyLock { get; set; }
		public Boolean LEDsOff { get; set; }

        public BumbleBeeUserSettings()
        {
        }

    }
}
