/*
 * Stores a device number; IsAck starts false and has a private setter.
 */
namespace ComEngine
{
	public class SonicData
	{
		public byte DeviceNumber { get; private set; }
		public bool IsAck { get; private set; }
		public SonicData(byte p_deviceNumber)
		{
			DeviceNumber = p_deviceNumber;
			IsAck = false;
		}
	
	}
}
