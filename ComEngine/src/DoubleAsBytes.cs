/*
 * Stores a signed 16-bit fixed-point number as a high and a low byte, where the raw value is the
 * real value times the scale given per instance. The value can be read or written as a double, as
 * raw bytes, or as four ASCII hex characters with the high byte first.
 */
using System;
using System.Text;

namespace ComEngine
{
    public class DoubleAsBytes
    {
        public const int CLength = 2;

        public const double CScaleVolt = 16;
        public const double CScaleADCVolt = 3276.8;
        public const double CScaleOffset = 8;
        public const double CScaleGain = 16384; // 32768/2;

        private bool _validLb = false;
        private bool _validHb = false;

        private byte _lb;
        private byte _hb;
        private double _scale;

        public DoubleAsBytes(double p_scale)
        {
            _scale = p_scale;
        }

        public byte[] GetText()
        {
            // Each byte becomes two uppercase hex digits, e.g. 0x00,0x28 gives "0028".
            return Encoding.ASCII.GetBytes(GetHB().ToString("X2") + GetLB().ToString("X2"));
        }

        public void SetText(byte[] p_bytes)
        {
            // Needs at least four bytes, and non-hex characters make Convert.ToByte throw.
            SetHB(Convert.ToByte(Encoding.ASCII.GetString(new byte[] { p_bytes[0], p_bytes[1] }), 16));
            SetLB(Convert.ToByte(Encoding.ASCII.GetString(new byte[] { p_bytes[2], p_bytes[3] }), 16));
        }

        public double GetDouble()
        {
            // Joining the bytes as a short restores the sign, e.g. 0xFF,0xF0 is -16, which gives
            // -1 at scale 16.
            short xvShort = (short)((_hb << 8) | _lb);

            return xvShort / _scale;
        }

        public void SetDouble(double p_double)
        {
            // The cast truncates toward zero, so at scale 16 both 2.5 and 2.53 store 40.
            short xvShort = (short)(_scale * p_double);

            _hb = (byte)((xvShort & 0xFF00) >> 8);
            _lb = (byte)(xvShort & 0xFF);

            _validHb = true;
            _validLb = true;
        }

        public byte GetLB()
        {
            return _lb;
        }

        public void SetLB(byte p_byte)
        {
            _lb = p_byte;
            _validLb = true;
        }

        public byte GetHB()
        {
            return _hb;
        }

        public void SetHB(byte p_byte)
        {
            _hb = p_byte;
            _validHb = true;
        }

        public bool GetValid()
        {
            return (_validHb && _validLb);
        }

        public void SetValid(bool p_valid)
        {
            // Passing true changes nothing, so validity comes back only by setting both bytes.
            if (!p_valid)
            {
                _validLb = false;
                _validHb = false;
            }
        }


    }
}
