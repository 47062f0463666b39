/*
 * Holds a 16-bit unsigned value as a high and a low byte, each with its own valid flag. It
 * converts the value to and from four ASCII hex characters, high byte first.
 */
using System;
using System.Text;

namespace ComEngine
{
	public class UShortAsBytes
	{
		public const int CLength = 2;
		private bool _validLb;
		private bool _validHb;
		private byte _lb;
		private byte _hb;

		public UShortAsBytes()
		{
		}
	
		public bool GetValid()
		{
			return _validHb && _validLb;
		}
		/// <summary>
		/// Passing true does nothing; only setting the bytes marks them valid again.
		/// </summary>
		public void SetValid(bool p_valid)
		{
			if (!p_valid)
			{
				_validLb = false;
				_validHb = false;
			}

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
		public byte GetLB()
		{
			return _lb;
		}

		public void SetLB(byte p_byte)
		{
			_lb = p_byte;
			_validLb = true;
		}
		public byte[] GetText()
		{
			return Encoding.ASCII.GetBytes(GetHB().ToString("X2") + GetLB().ToString("X2"));
		}
		/// <summary>
		/// Needs at least four bytes of hex text; for example, "1A2B" gives high byte 0x1A and low
		/// byte 0x2B, which GetUShort returns as 0x1A2B, 6699.
		/// </summary>
		public void SetText(byte[] p_bytes)
		{
			SetHB(Convert.ToByte(Encoding.ASCII.GetString(new byte[] { p_bytes[0], p_bytes[1] }), 16));
			SetLB(Convert.ToByte(Encoding.ASCII.GetString(new byte[] { p_bytes[2], p_bytes[3] }), 16));
		}
		public ushort GetUShort()
		{
			return (ushort)(_hb * 0x0100 + _lb);
		}
		public void SetUShort(ushort p_ushort)
		{
			_hb = (byte)((p_ushort	     & 0xFF00) >> 8);
			_lb = (byte)(p_ushort        & 0x00FF);
			_validHb = true;
			_validLb = true;
		}
	}
}
