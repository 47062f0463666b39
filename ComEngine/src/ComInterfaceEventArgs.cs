using System;

namespace ComEngine
{
	/// <summary>
	/// Each constructor fills one property only. The others stay null or false, so a handler must
	/// know which kind of event it receives.
	/// </summary>
	public class ComInterfaceEventArgs : EventArgs
	{
		/// <summary>
		/// COM interface.
		/// </summary>
		public AComInterface AComInterface { get; private set; }

		/// <summary>
		/// Error description.
		/// </summary>
		public string Error { get; private set; }

		/// <summary>
		/// Boolean.
		/// </summary>
		public bool Bit { get; private set; }

		/// <summary>
		/// Constructor.
		/// </summary>
		public ComInterfaceEventArgs(AComInterface p_aComInterface)
		{
			AComInterface = p_aComInterface;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public ComInterfaceEventArgs(string p_error)
		{
			Error = p_error;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public ComInterfaceEventArgs(bool p_bit)
		{
			Bit = p_bit;
		}

	}
}
