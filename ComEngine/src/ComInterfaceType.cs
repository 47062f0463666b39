namespace ComEngine
{
	/// <summary>
	/// Identifier for the kind of com-interface
	/// </summary>
	public enum ComInterfaceType
	{
		/// <summary>
		/// The values are 0 and 1, in this order.
		/// </summary>
		ComInterfaceUsb,
		ComInterfaceXPort
	}
}
