/*
 * Holds the device number of an HSDP2000 device and an acknowledge flag that starts false.
 */
namespace ComEngine
{
	public class HSDP2000Data
	{
        public byte DeviceNumber { get; private set; }
        public bool IsAck { get; private set; }

        public HSDP2000Data(byte p_deviceNumber)
        {
            DeviceNumber = p_deviceNumber;
            IsAck = false;
        }
	}
}
