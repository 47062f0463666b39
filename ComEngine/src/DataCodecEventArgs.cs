using System;
using System.Timers;
using System.Xml.Serialization;

namespace ComEngine
{
	/// <summary>
	/// Handler for decoded command sets; the payload travels in DataCodecEventArgs.ACommandSet.
	/// </summary>
	public delegate void ComDataReceivedEventHandler(object sender, DataCodecEventArgs e);

	/// <summary>
	/// DataCodecEventArgs
	/// </summary>
	public class DataCodecEventArgs:EventArgs
	{
		/// <summary>
		/// The command set carried by this event
		/// </summary>
		public ACommandSet ACommandSet { get; private set; }
		/// <summary>
		/// With this constructor, ACommandSet stays null.
		/// </summary>
		public DataCodecEventArgs()
		{
		}

		/// <summary>
		/// Constructor for the EventArgs
		/// </summary>
		/// <param name="p_aCommandSet">the command set carried by this event</param>
		public DataCodecEventArgs(ACommandSet p_aCommandSet)
			: this()
		{
			ACommandSet = p_aCommandSet;
		}
	}
}
