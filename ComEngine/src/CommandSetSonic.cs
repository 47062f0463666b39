/*
 * Command set for a sonic probe reached through a DataCodec: RD polls the device for an
 * acknowledge byte and drops the probe when it is missing, and WRGlobalOffset writes a signed
 * offset as a 16-bit ADC value in four hex digits.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace ComEngine
{
    public class CommandSetSonic : ACommandSet
    {
        // ReSharper disable InconsistentNaming
        private const UInt16 CAdcCommand = 0x0030;
        private const decimal _cAdcOffset = 32768;
        private const decimal _cAdcScale = 32767m / 12m;
        // ReSharper restore InconsistentNaming

        public override event DeviceRemovedEventHandler DeviceRemoved;
        public override event DataReceivedEventHandler DataReceived;
        public bool IsAck { get; private set; }

        public override ProbeType ProbeType
        {
            get { return ProbeType.Sonic; }
        }

        public CommandSetSonic(byte p_device, DataCodec p_dataCodec, MetaData p_MetaData)
        {
            _deviceNumber = p_device;
            _dataCodec = p_dataCodec;
            _metaData = p_MetaData;
        }

        public override void Close()
        {
            if (DeviceRemoved != null)
            {
                DeviceRemoved(this);
            }
        }

        /// <summary>
        /// Reads one byte; if it is not CACK and someone listens to DeviceRemoved, the set is
        /// unregistered from the codec and the event raised. With no listener the set stays
        /// registered even without an acknowledge.
        /// </summary>
        public override void RD()
        {
            var l_data = _dataCodec.Read(_deviceNumber, DataCodec.CI2CSonic, true, 0, 1);
            IsAck = DataCodec.CACK == l_data[0];

            if ((DeviceRemoved != null) && !IsAck)
            {
                _dataCodec.RemoveCommandSet(this);
                DeviceRemoved(this);
            }
        }

        public override Color GetRGBColor()
        {
            return Color.Black;
        }

        /// <summary>
        /// Maps p_value to p_value*32767/12 + 32768: 0 gives 32768 ("8000"), 12 gives 65535
        /// ("FFFF"), -12 gives 1 ("0001"), and 6 gives 49151.5, truncated to 49151 ("BFFF"). Values
        /// much beyond ±12 leave the UInt16 range and the decimal cast throws OverflowException.
        /// </summary>
        public void WRGlobalOffset(decimal p_value)
        {
            var l_value = (UInt16)(_cAdcScale * p_value + _cAdcOffset);
            _dataCodec.Write(DeviceNumber, DataCodec.CI2CSonicAdc, true, CAdcCommand, 2, DataCodec.Encode(l_value.ToString("X4")));

        }
    }
}
