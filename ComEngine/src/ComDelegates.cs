using System;

namespace ComEngine
{
	/// <summary>
	/// Definition of the delegate for a newly connected com-interface
	/// </summary>
	/// <param name="sender">the connected interface</param>
	/// <param name="e">the EventArgs</param>
	public delegate void ComDeviceConnectedEventHandler(object sender, ComInterfaceEventArgs e);
	/// <summary>
	/// Definition of the delegate for a connecting com-interface
	/// </summary>
	/// <param name="sender">the sender of the event</param>
	/// <param name="e">the EventArgs</param>
	public delegate void ComDeviceConnectingEventHandler(object sender, ComInterfaceEventArgs e);
	/// <summary>
	/// Definition of the delegate for a removed com-interface
	/// </summary>
	/// <param name="sender">the removed interface</param>
	/// <param name="e">the EventArgs</param>
	public delegate void ComDeviceRemovedEventHandler(object sender, ComInterfaceEventArgs e);
	/// <summary>
	/// Definition of the comPortError-delegate
	/// </summary>
	/// <param name="sender">the sender of an error</param>
	/// <param name="e">the EventArgs</param>
	public delegate void ComErrorEventHandler(object sender, ComInterfaceEventArgs e);

	/// <summary>
	/// Raised with the command set of a probe that has appeared.
	/// </summary>
	public delegate void ComProbeConnectedEventHandler(object sender, DataCodecEventArgs e);

	/// <summary>
	/// Raised with the command set of a probe that has gone.
	/// </summary>
	public delegate void ComProbeRemovedEventHandler(object sender, DataCodecEventArgs e);

	public delegate void ComVoltageMeasuredHandler(object sender, DataCodecEventArgs e);

	/// <summary>
	/// These handlers carry only the sender, with no event data.
	/// </summary>
	public delegate void DataReceivedEventHandler(object sender);

	public delegate void DeviceRemovedEventHandler(object sender);
}
