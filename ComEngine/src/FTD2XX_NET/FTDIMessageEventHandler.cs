namespace FTD2XX_NET
{
	/// <summary>
	/// FTDIMessageEventHandler
	/// A definition of a delegation to fetch FTDI error messages
	/// </summary>
	/// <param name="sender">the sender of the message</param>
	/// <param name="e">the messa</param>
	public delegate void FTDIMessageEventHandler(object sender, FTDIMessageEventArgs e);
}
