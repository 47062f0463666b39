using System;
using System.Text;

namespace ComEngine
{
	/// <summary>
	/// A class to holld a byte-array with precise decimal offset
	/// </summary>
	public class DecimalAsBytes
	{
		public const int CLength = 2;
		private bool _validLb;
		private bool _validHb;
		private byte _lb;
		private byte _hb;
		private decimal _scale;

		public DecimalAsBytes(decimal p_scale)
		{
			_scale = p_scale;
		}
		
		public byte[] GetText()
		{
			// Gives four ASCII hex characters, high byte first. Example: HB 0x01 and LB 0xA0 give
			// "01A0".
			return Encoding.ASCII.GetBytes(GetHB().ToString("X2") + GetLB().ToString("X2"));
		}

		public void SetText(byte[] p_bytes)
		{
			// Needs at least 4 bytes. Characters that are not hex make Convert.ToByte throw a
			// FormatException.
			SetHB(Convert.ToByte(Encoding.ASCII.GetString(new byte[] { p_bytes[0], p_bytes[1] }), 16));
			SetLB(Convert.ToByte(Encoding.ASCII.GetString(new byte[] { p_bytes[2], p_bytes[3] }), 16));

		}

		public decimal GetDecimal()
		{
			// The two bytes are read as a signed 16-bit value. Example: scale 16 with 0xFF 0xF0
			// gives -16 / 16 = -1.
			short value = (short)((_hb << 8) | _lb);
			return ((decimal)value) / _scale;
		}
		public void SetDecimal(decimal p_decimal)
		{
			// The cast truncates toward zero, so 2.5 at scale 16 becomes 40 (0x0028). Results
			// outside the short range throw an OverflowException.
			short value = (short)(_scale * p_decimal);
			_hb =(byte)(( value & 0xFF00) >> 8);
			_lb = (byte)(value & 0x00FF);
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
			return _validHb && _validLb;
		}
		/// <summary>
		/// Can only clear the flags; passing true leaves them as they are.
		/// </summary>
		public void SetValid(bool p_valid)
		{
			if (!p_valid)
			{
				_validLb = false;
				_validHb = false;
			}
		}

		/// <summary>
		/// Fixed Point Scale of the ADC
		/// </summary>
		public static readonly decimal CScaleVolt = 1 << 4;
		/// <summary>
		/// Unlike the other scales, this one is not a power of two.
		/// </summary>
		public static readonly decimal CScaleADCVolt = 3276.8m;
		/// <summary>
		/// Fixed Point Scale of the Offset Dac
		/// </summary>
		public static readonly decimal CScaleOffset = 1 << 3;
		/// <summary>
		/// Fixed Point Scale of the Gain-Dac 2.14
		/// </summary>
		public static readonly decimal CScaleGain = 1 << 14;

	}
}
