/*
 * Plain data holder pairing a serial number with four settable decimal offset corrections; nothing
 * validates or links them.
 */
namespace ComEngine
{
	public class BumbleBeeUserOffset
	{
		public string SerialNumber
        {
			get; set;
        }

		public decimal OffsetErrorCorrection500
		{
			get; set;
		}

		public decimal OffsetErrorCorrection250
		{
			get; set;
		}

		public decimal OffsetErrorCorrection100
		{
			get; set;
		}

		public decimal OffsetErrorCorrection50
		{
			get; set;
		}
	}
}
