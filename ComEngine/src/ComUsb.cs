using System;
using System.Collections.Generic;
using System.Diagnostics;
using FTD2XX_NET;
using System.Threading;
using ApplicationState;
using System.Windows.Forms;

namespace ComEngine
{
	#region class ComUsb
	/// <summary>
	/// This class represent an Usb Port and implements all necessary methods for utilizing this port
	/// </summary>
	public class ComUsb:AComInterface
	{

		#region ConstVariables
		/// <summary>
		/// Length of the buffer for the messages
		/// </summary>
		private const int _cBuflen = 1;
		/// <summary>
		/// The amount of milliseconds until a timeout occur
		/// </summary>
		private const int _cTimeoutMs = 1000;
		/// <summary>
		/// the time after wich the scan thread is called
		/// </summary>
		private const int _cSleepScan = 500;
		/// <summary>
		/// sleep time to decouple threadings
		/// </summary>
		private const int _cSleepMs = 10;

		/// <summary>
		/// Pause used by Close between detaching the driver message handler and closing the codec
		/// and the device handle.
		/// </summary>
		private const int _cSleepTerm = 100;
		/// <summary>
		/// Baud rate of the ComPort
		/// </summary>
		private const int _cBaudRate = 115200;
		/// <summary>
		/// Description of the Usb-Device
		/// </summary>
		private const string _cDescription = "Power Supply";
		#endregion

		#region staticVariables
		/// <summary>
		/// a static list with all instances of this class, it is needed to give instances on the change of states
		/// </summary>
		private static Dictionary<string, ComUsb> _instances;
		/// <summary>
		/// The thread that watches for new instances
		/// </summary>
		private static Thread _scanner;
		#endregion

		#region eventHandler
        /// <summary>
        /// Raised for driver messages and for failures in the Open steps.
        /// </summary>
        public override event ComErrorEventHandler ComErrorOccured;
		public override event ComDeviceRemovedEventHandler ComDeviceRemoved;
		#endregion

		#region instanceVariables
		/// <summary>
		/// Id to find this port by the _scanner thread
		/// </summary>
		private string _ftdiSerialNumber = string.Empty;
		/// <summary>
		/// Descriptionof the DeviceL
		/// </summary>
		private string _description;
		/// <summary>
		/// FTDI FT_STATUS Instance of type  returns the Status of a Done Install
		/// by calling the ftdi-methods
		/// Every insert-Method of the ftdi have an Status as Return Type
		/// </summary>
		FTDI.FT_STATUS _status = new FTDI.FT_STATUS();
		/// <summary>
		/// FTDI Instance
		/// with this Object we are able to Deteltes, Write , Read and initialize a new device
		/// </summary>
		FTDI _ftdi = new FTDI();
		/// <summary>
		/// Flag wether the port is closed or not
		/// </summary>
		private bool _closed;
		#endregion

		/// <summary>
		/// The port of this Instance
		/// </summary>
		private uint _port;
		#region method
		/// <summary>
		/// Constructor for a sigle instance of this class
		/// </summary>
		/// <param name="p_port">port of the Device</param>
		/// <param name="p_description">Description of the Device</param>
		/// <param name="p_ftdiSerialNumber">Identifying SerialNumber of the Device</param>
		public ComUsb(uint p_port, string p_description, string p_ftdiSerialNumber)
		{
			//initialize the instance variables
			_port = p_port;
			_description = p_description;
			_ftdiSerialNumber = p_ftdiSerialNumber;
			//initialize the codec
			_dataCodec = new DataCodec(this);
		}

		/// <summary>
		/// Runs once, on the first use of the class. It starts the scanner thread that creates
		/// instances for newly found devices. If the thread cannot be created, the user sees a
		/// message box instead of an exception.
		/// </summary>
		static ComUsb()
		{
			//initialize the static variables
			_instances = new Dictionary<string, ComUsb>();
			try
			{
				_instances.Clear();
				// The scanner loops for as long as ApplicationState.IsRunning is true.
				_scanner = new Thread(new ParameterizedThreadStart(scan));
				_scanner.Start();
			}
			catch (Exception)
			{
				MessageBox.Show("Failed to initialize the USB-Com-Port. Please make sure that the FTDI-Driver is installed and that the USB-Cable of the powersupply is connected before you start the BumbleBee client.");
			}
		}
		/// <summary>
		/// The body is empty on purpose: calling it touches the class, so the static constructor
		/// runs and the scanner starts.
		/// </summary>
		public static void InitStatic() { }
        /// <summary>
        /// Returns the type of this port
        /// </summary>
        public override ComInterfaceType Type
		{
            get { return ComInterfaceType.ComInterfaceUsb; }
		}
		/// <summary>
		/// Flag wether the port is open or not
		/// </summary>
		public override bool Closed
		{
			get { return _closed; }
		}
		/// <summary>
		/// opens the port
		/// </summary>
		public override void Open()
		{
            
			// Subscribed before the device is opened so that driver messages sent during setup
			// reach ComErrorOccured. Every call to Open adds one more subscription, and every call
			// to Close removes one.
			_ftdi.FTDIMessage += new FTDIMessageEventHandler(_ftdi_FTDIMessage);
			//Opens the Usb Device by for call method
			//FT_STATUS checks every step for any errors
			_status = _ftdi.OpenByLocation(_port);

			// Each setup step follows the same pattern: on failure, report the error, close the
			// handle and return, leaving _closed unchanged. Because raiseError throws when nobody
			// listens, the exception then reaches the caller of Open.
			if (_status != FTDI.FT_STATUS.FT_OK)
			{
				raiseError("Failed to open the Usb device, deviceNumber = " + _port + ", status = " + _status + ".");
				_ftdi.Close();
				return;
			}
			_status = _ftdi.ResetDevice();
			if (_status != FTDI.FT_STATUS.FT_OK)
			{
				raiseError("Failed to reset the Usb device.");
				_ftdi.Close();
				return;
			}
			// Purge mask 3 clears both the receive and transmit buffers, so bytes from an earlier
			// session are not read as part of a new frame.
			_status = _ftdi.Purge(3);
			if (_status != FTDI.FT_STATUS.FT_OK)
			{
				raiseError("Failed to purge the Usb device.");
				_ftdi.Close();
				return;
			}
			_status = _ftdi.SetBaudRate(_cBaudRate);
			if (_status != FTDI.FT_STATUS.FT_OK)
			{
				raiseError("Failed to set the baudratae of the Usb device.");
				_ftdi.Close();
				return;
			}
			// 8 data bits, one stop bit and no parity; together with the baud rate above this
			// gives 115200 8N1.
			_status = _ftdi.SetDataCharacteristics(8, 0, 0);
			if (_status != FTDI.FT_STATUS.FT_OK)
			{
				raiseError("Failed to set the data characteristics of the Usb device.");
				_ftdi.Close();
				return;
			}
			// No flow control, so writes never wait on RTS/CTS or XON/XOFF.
			_status = _ftdi.SetFlowControl(0, 0, 0);
			if (_status != FTDI.FT_STATUS.FT_OK)
			{
				raiseError("Failed to set the flow control of the Usb device.");
				_ftdi.Close();
				return;
			}
			// Only reached when every setup step has returned FT_OK.
			_closed = false;
		}

		/// <summary>
		/// close the port
		/// </summary>
		public override void Close()
		{
			// This guard makes Close safe to call more than once, for example from readMessage and
			// again from outside.
			if (!_closed)
			{
				// Set before the slow steps below, so a call that re-enters during the sleep
				// returns at once.
				_closed = true;
				_ftdi.FTDIMessage -= new FTDIMessageEventHandler(_ftdi_FTDIMessage);
				Thread.Sleep(_cSleepTerm);
				_dataCodec.Close();
				_ftdi.Close();
				// Removing the serial number lets the scanner create a fresh instance if the
				// device shows up again.
				_instances.Remove(_ftdiSerialNumber);
				if (ComDeviceRemoved != null)
				{
					//raise the DeviceRemoved-Event to inform the codec above about disconnected
					ComDeviceRemoved(this, new ComInterfaceEventArgs(this));
				}
			}
		}
		/// <summary>
		/// Get all FTDI-Devices connected to the computer
		/// </summary>
		/// <returns>a list of all FTDI-Devices connected to the compuer</returns>
		private static FTDI.FT_DEVICE_INFO_NODE[] getFTDIDeviceList()
		{
			FTDI ftdi = new FTDI();
			FTDI.FT_STATUS ftStatus;
			uint count = 0;
			// Throws on a driver failure; the scan pass catches it and the next pass asks again. A
			// count of zero gives an empty array.
			ftStatus = ftdi.GetNumberOfDevices(ref count);
			if (ftStatus != FTDI.FT_STATUS.FT_OK)
			{
				throw new Exception("Failed to fetch Usb device count");
			}
			//Get the serial number
			FTDI.FT_DEVICE_INFO_NODE[] info = new FTDI.FT_DEVICE_INFO_NODE[count];
			ftStatus = ftdi.GetDeviceList(info);
			if (ftStatus != FTDI.FT_STATUS.FT_OK)
			{
				throw new Exception("Failed to fetch Usb device info");

			}
			return info;
		}

		/// <summary>
		/// Scans new Usb-Devices and if new ones are found instanciate new objects of this class
		/// </summary>
		/// <param name="p_data"></param>
		private static void scan(object p_data)
		{
			//return false if the thread is shutting down
			while (true == ApplicationState.ApplicationState.IsRunning)
			{
				bool comDeviceFound = false;

				try
				{
					//fetch a list of all FTDI-Devices connected to the computer
					//FTDI-Devices are basicaly all USB-Ports
					FTDI.FT_DEVICE_INFO_NODE[] info = getFTDIDeviceList();

					HashSet<string> connectedSerialNumbers = new HashSet<string>();
					HashSet<string> disconnectedSerialNumbers = new HashSet<string>();
					// A node is accepted only if its type is known and its description equals
					// "Power Supply" exactly.
					for (int i = 0; i < info.Length; i++)
					{
						FTDI.FT_DEVICE_INFO_NODE node = info[i];
						string serialNumber = node.SerialNumber;
						string description = node.Description;
						uint port = node.LocId;
						//check if this type is a known type
						if (FTDI.FT_DEVICE.FT_DEVICE_UNKNOWN != node.Type && _cDescription == description)
						{
							// Every matching serial is recorded, including ones already known, so
							// the pass below does not treat them as disconnected.
							connectedSerialNumbers.Add(serialNumber);
							comDeviceFound = true;
							//only add devices that aren't in the instance-list already
							if (false == _instances.ContainsKey(serialNumber))
							{
								//create a new instance of this class for the new found Device
								ComUsb comUsb = new ComUsb(port, description, serialNumber);
								//storse this instance in the list
								_instances.Add(serialNumber, comUsb);
								try
								{
									//open the port
									comUsb.Open();
									//and initialize the communication by sending the activate command
									//this call had to be in an thread because of the exit state
									comUsb.DataCodec.Init();
									//raise the ComDeviceAddedEvent to inform the codec above about the new device
									raiseComDeviceConnected(comUsb);
								}
								catch (Exception)
								{
									// Closing releases the handle and takes the instance out of the
									// list, so the next pass tries the device again.
									comUsb.Close();
								}
								//call proccess events on the UI-Thread 
								Application.DoEvents();
							}
						}
					}
					
					// Missing serials are gathered into a separate set because _instances cannot
					// change while its keys are being enumerated.
					foreach(string key in _instances.Keys)
					{
						if(false == connectedSerialNumbers.Contains(key))
						{
							disconnectedSerialNumbers.Add(key);
						}
					}

					foreach (string serialNumber in disconnectedSerialNumbers)
					{
						ComUsb comUsb = _instances[serialNumber];
					}
					raiseComDeviceConnecting(comDeviceFound);
				}
				catch (Exception e)
				{

				}
				//sleep for a while so we don't need every processor cycle to fetch the device list
				Thread.Sleep(_cSleepScan);
			}
		}

		/// <summary>
		/// raises the com-error event of this class
		/// </summary>
		void _ftdi_FTDIMessage(object p_sender, FTDIMessageEventArgs p_e)
		{
			// Driver messages are dropped when nobody subscribes, whereas raiseError throws in
			// that case.
			if (ComErrorOccured != null)
			{
				ComErrorOccured(this, new ComInterfaceEventArgs(p_e.Message));
			}
		}

		/// <summary>
		/// raises an error message 
		/// </summary>
		/// <param name="p_error">the text of the error message</param>
		private void raiseError(string p_error)
		{
			if (ComErrorOccured != null)
			{
				ComErrorOccured(this, new ComInterfaceEventArgs(p_error));
			}
			else
			{
				// Throws to the caller when no handler is attached, so errors raised during Open
				// cannot go unnoticed.
				throw new Exception("Comm error occured and event handler not subscribed : " + p_error);
			}
		}

		/// <summary>
		/// Writes bytes to the port
		/// </summary>
		/// <param name="p_bytes">array of n-bytes</param>
		protected override void writeBytes(byte[] p_bytes)
		{
			uint bytesWritten = 0;
			try
			{
				// The driver result is kept in _status. Bytes are sent in the order of the array.
				_status = _ftdi.Write(p_bytes, p_bytes.Length, ref bytesWritten);
			}
			catch (Exception e)
			{
				//Voodoo, should never happen
			}
		}
		/// <summary>
		/// return a complete messaage from the port
		/// </summary>
		/// <returns>return an empty array of bytes if there is no pack available</returns>
		protected override byte[] readMessage()
		{
			//mount the message as array of bytes first
			List<byte> message = new List<byte>();
			// A frame ends at 0x0D (CR).
			byte b = readByte();
			while (0x0d != b)
			{
				b = readByte();
				//if nothing arrived then the usb port is obviously gone
				if (0 == b)
				{
					Close();
					return new byte[0];
				}
				// Bytes with the value 0x03 are never stored in the message.
				if (3 != b)
				{
					message.Add(b);
				}
			}
			//transform the list into an array of bytes and return that array
			byte[] ret = new byte[message.Count];
			for (int i = 0; i < message.Count; i++)
			{
				ret[i] = message[i];
			}
			return ret;
		}
		/// <summary>
		/// reads one byte from the port
		/// </summary>
		/// <returns>returns one byte or zero if the operation fails</returns>
		protected override byte readByte()
		{
			//Stopwatch to stop timeouts
			Stopwatch sw = new Stopwatch();
			// Polls every 10 ms for up to 1000 ms. Timeout, a driver error, a short read and an
			// exception all give 0.
			uint numBytesAvailable = 0;
			uint bytesRead = 0;
			byte[] buffer = new byte[_cBuflen];
			sw.Start();
			
			try
			{
				//wait till the buffer has one byte in it
				while (sw.ElapsedMilliseconds < _cTimeoutMs)
				{
					_status = _ftdi.GetRxBytesAvailable(ref numBytesAvailable);
					//if the call fails, then the usb-port probably is gone so return zero
					if (_status != FTDI.FT_STATUS.FT_OK)
					{
						return 0;
					}
					//if there are one ore more bytes to read, return, decouple the thread
					if (numBytesAvailable >= _cBuflen)
					{
						// Reads exactly one byte, because _cBuflen is 1.
						_status = _ftdi.Read(buffer, _cBuflen, ref bytesRead);
						//return zero if the operation fails, probably the port is gone
						if (_status != FTDI.FT_STATUS.FT_OK || bytesRead != _cBuflen)
						{
							return 0;
						}
						else
						{
							return buffer[0];
						}
					}
					else
					{
						Thread.Sleep(_cSleepMs);
					}
				}
			}
			catch (Exception)
			{
			}
			//probably the port is gone, return zero
			return 0x00;
		}
		#endregion
	}
	#endregion
}
