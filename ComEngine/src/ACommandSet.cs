using System.Drawing;
using FTD2XX_NET;

namespace ComEngine
{
	/// <summary>
	/// Base class for the command sets of the connected devices.
	/// It holds general device data and declares the device operations.
	/// </summary>
	public abstract class ACommandSet
	{
		/// <summary>
		/// See MetaData.
		/// </summary>
		protected MetaData _metaData;

		/// <summary>
		/// Each device is assigned a device number for distinction.
		/// </summary>
		protected byte _deviceNumber;

		/// <summary>
		/// In which color the LED shall be.
		/// </summary>
		protected byte _rgbColor;


		/// <summary>
		/// See DataCodec.
		/// </summary>
		protected DataCodec _dataCodec;


		/// <summary>
		/// The event handler to invoke if the device is unplugged.
		/// </summary>
		public abstract event DeviceRemovedEventHandler DeviceRemoved;

		/// <summary>
		/// The event handler to invoke if data is received.
		/// </summary>
		public abstract event DataReceivedEventHandler DataReceived;


		/// <summary>
		/// General information about the ACommandSet instance.
		/// </summary>
		public MetaData MetaData
		{
			get
			{
				// Null unless a derived class assigns _metaData; this base class never sets it.
				return _metaData;
			}
		}

		/// <summary>
		/// The encoder and decoder for the bytes which are sent and received via the ACommandSet instance.
		/// </summary>
		public DataCodec DataCodec
		{
			get
			{
				// Null unless a derived class assigns _dataCodec; this base class never sets it.
				return _dataCodec;
			}
		}

		/// <summary>
		/// The device number, used for communication.
		/// </summary>
		public byte DeviceNumber
		{
			get
			{
				// Stays 0 unless a derived class assigns _deviceNumber.
				return _deviceNumber;
			}
		}

		/// <summary>
		/// Safe switch off of the periodically updating variables and force switch off of the hardware related resources like FTDI and more.
		/// </summary>
		public abstract void Close();

		/// <summary>
		/// The sensor type.
		/// </summary>
		public abstract ProbeType ProbeType { get; }

		/// <summary>
		/// Remove Device command (testing purpose only).
		/// </summary>
		public abstract void RD();

		/// <summary>
		/// Get LED color of the device.
		/// </summary>
		public abstract Color GetRGBColor();


		/// <summary>
		/// Constructor.
		/// </summary>
		protected ACommandSet()
		{
		}
	}
}
