namespace ComEngine
{
	/// <summary>
	/// Identifier for different probe types to supply type-depending functions
	/// </summary>
	public enum ProbeType
	{
		/// <summary>
		/// The values run from 0 to 3 in the listed order; inserting an entry in the middle shifts
		/// the later numbers.
		/// </summary>
		BumbleBee,
		Sonic,
		HSDP2000
		,
		FireFLy		
	}
}
