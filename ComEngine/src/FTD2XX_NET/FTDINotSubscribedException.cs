/*
 * Exception that prefixes the given message with a fixed FTDI subscription-failure note.
 */
using System;

namespace FTD2XX_NET
{ 
	public class FTDINotSubscribedException : Exception
	{
		public FTDINotSubscribedException(string p_message) : base("FTDI has the following problem and cannot subscribe to the error event : " + p_message)
		{
        }
	}
}
