/*
 * Drives an HSDP2000-family unit. The constructor polls it once through RD and then writes a zero
 * global offset, which WRGlobalOffset scales by model, centres on 32768 and sends to a separate
 * ADC address. RD only checks the acknowledgement, and on the first NACK it unregisters the set if
 * a handler is attached.
 */
using System;
using System.Drawing;

namespace ComEngine
{
    /// <summary>
    /// Implements command set of HSDP2000
    /// </summary>
    public class CommandSetHSDP2000: ACommandSet
    {
        #region Constants
        private const UInt16 CAdcCommand = 0x0030;             // AD compensation
        #endregion // Constants

        #region Private data

        /// <summary>
        /// Midpoint of the 16-bit range, so an offset of zero is written as 32768, hex 8000.
        /// </summary>
        private const decimal _cAdcOffset = 32768;
        private const decimal _cAdcScale2000 = 2730.5833333333333333333333333m;
        private const decimal _cAdcScale2025 = 1092.2333333333333333333333333m;
        private const decimal _cAdcScale2050 = 546.11666666666666666666666667m;
        private const decimal _cAdcScale1500 = 27305.833333333333333333333333m;

        #endregion // Private data

        #region Event
        public override event DeviceRemovedEventHandler DeviceRemoved;
        public override event DataReceivedEventHandler DataReceived;
        #endregion // Event

        #region Properties
        /// <summary>
        /// Ack property
        /// </summary>
        public bool IsAck { get; private set; }  

        /// <summary>
        /// Determines the type of the module.
        /// </summary>
        public override ProbeType ProbeType
        {
            get 
            {
                return ProbeType.HSDP2000;                 
            }
        }
        #endregion // Properties

        #region Construction
        public CommandSetHSDP2000(byte p_device, DataCodec p_dataCodec, MetaData p_MetaData)
        {
            _deviceNumber = p_device;
            _dataCodec = p_dataCodec;
            _metaData = p_MetaData;

            // No handler can be attached yet, so a NACK here does not remove the device, and the
            // zero-offset write below is still sent.
            RD();
            WRGlobalOffset(0);
        }
        #endregion // Construction

        #region Destructor
        public override void Close()
        {
            if (DeviceRemoved != null)
            {
                DeviceRemoved(this);
            }
        }
        #endregion // Destructor
                       
        #region Public methods
        public override void RD()
        {
            Byte[] process = this._dataCodec.Read(this._deviceNumber, DataCodec.CI2CHSDP2000, true, 0, 1);
            IsAck = process[0] == DataCodec.CACK;

            // There is no NACK counter here, so a single missed acknowledgement removes the
            // device.
            if ((DeviceRemoved != null) && (!IsAck))
            {
                _dataCodec.RemoveCommandSet(this);
                DeviceRemoved(this);
            }
        }

        public override Color GetRGBColor()
        {
            return Color.Black;
        }

        public void WRGlobalOffset(Decimal p_value)
        {
            decimal scale = 1.0M;
            switch (this.MetaData.Model)
            {
                case "HSDP2000":
                case "HSDP2010":
                case "HSDP4010":
                case "HSDP2010L":
                    scale = _cAdcScale2000; 
                    break;
                case "HSDP2025":
                case "HSDP2025L":
                    scale = _cAdcScale2025;
                    break;
                case "HSDP2050":
                    scale = _cAdcScale2050;
                    break;
                case "HSDP1500":
                    scale = _cAdcScale1500;
                    break;
                // Unlisted models keep a scale of 1, so the value is only shifted by 32768.
                default:
                    break;
            }
            // The conversion truncates: for HSDP2050 and a value of 1, 546.1166 + 32768 gives
            // 33314, hex 8222. A result outside 0 to 65535 throws OverflowException, so HSDP2000
            // models accept only about plus or minus 12.
            UInt16 dValue = (UInt16)((scale * p_value) + _cAdcOffset);

            // Written as four hex digits to register 0x0030 on the ADC address rather than on the
            // main device address.
            _dataCodec.Write(this.DeviceNumber, DataCodec.CI2CHSDP2000Adc, true, CAdcCommand, 2, this.DataCodec.Encode(dValue.ToString("X4")), false);
        }

        #endregion // Public methods


    }
}
