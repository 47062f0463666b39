using System;
using System.Drawing;

namespace ComEngine
{ 

	/// <summary>
	/// Decoded state of one probe status reply. When a reply is not acknowledged, only IsAck
	/// changes and every other field keeps its previous value.
	/// </summary>
	public class BumbleBeeData
    {
        /// <summary>
        /// Divides 16 to give the scale of the offset fields; a value of 0 makes SetBytes throw
        /// DivideByZeroException.
        /// </summary>
        private decimal _scaleVoltDivider;

		/// <summary>
		/// Each device is assigned a unique number.
		/// </summary>
		public byte DeviceNumber { get; private set; }


		/// <summary>
		/// Is active only after reading the information from the physical device.
		/// </summary>
		public bool IsAck { get; private set; }

		/// <summary>
		/// Color of the LED
		/// </summary>
		public byte RGBColorAsIndex { get; private set; }


		public bool OverloadBuzzerActive { get; private set; }

		public bool OverloadBuzzerMem { get; private set; }

		public bool KeyboardBuzzerActive { get; private set; }

		public bool OffsetSyncActive { get; private set; }

		public bool Keylock { get; private set; }

		public bool LEDOff { get; private set; }

		public byte Mode { get; private set; }

		/// <summary>
		/// LED ON VoltPos
		/// </summary>
		public bool LEDOutPos { get; private set; }

		/// <summary>
		/// LED ON VoltNeg
		/// </summary>
		public bool LEDOutNeg { get; private set; }

		/// <summary>
		/// LED ON Main
		/// </summary>
		public bool LEDOutMain { get; private set; }


		public decimal GlobalOffset { get; private set; }

		public decimal GlobalOffsetRaw { get; private set; }

		public decimal OffsetStepSmall { get; private set; }

		public decimal OffsetStepLarge { get; private set; }

		public decimal OffsetStepExtraLarge { get; private set; }


		public ushort OverloadPosCount { get; private set; }

		public ushort OverloadNegCount { get; private set; }

		public ushort OverloadMainCount { get; private set; }


		/// <summary>
		/// RGB color converted from the index.
		/// </summary>
		public Color RGBColorAsColor
		{
			get
			{
				// Indexes without a listed colour fall back to Black. Green is shown as Lime, the
				// full-brightness green.
				switch ((RGBColors)RGBColorAsIndex)
				{
					case RGBColors.Red: return Color.Red;
					case RGBColors.Green: return Color.Lime;
					case RGBColors.Blue: return Color.Blue;
					case RGBColors.Purple: return Color.Purple;
					case RGBColors.Cyan: return Color.Cyan;
					case RGBColors.Yellow: return Color.Yellow;
					case RGBColors.White: return Color.White;
				}
				return Color.Black;
			}
		}


		/// <summary>
		/// Returns the value but respects both the input's lower and upper boundary.
		/// If it's lower than 'mininum' the function returns 'mininum'.
		/// If it's higher than 'maximum' the function returns 'maximum'.
		/// </summary>
		/// <remarks>Work as clamp01 for values 'minimum'=0 and 'maximum'=1.</remarks>
		public static decimal Clamp(decimal value, decimal min, decimal max)
		{
			if (value < min) return min; else if (value > max) return max;
            return value;
		}


        /// <summary>
		/// Background condition and features.
		/// </summary>
		public byte ConditionBits { get; private set; }

        /// <summary>
		/// Is background condition bitwise normal.
		/// </summary>
		public bool ConditionBitwise { get { return (0x08 & ConditionBits) != 0; } }

		/// <summary>
		/// Is background condition temperature compensated.
		/// </summary>
		public bool ConditionTemperatureCompensation { get { return (0x04 & ConditionBits) != 0; } }

        /// <summary>
        /// Temperature in celsius.
        /// </summary>
        public decimal TemperatureAverage { get; private set; }

        /// <summary>
		/// Temperature in celsius.
		/// Smoothed by low pass filter.
		/// </summary>
		public decimal TemperatureAverageSmoothed { get; private set; }




        /// <summary>
        /// Constructor.
        /// </summary>
        public BumbleBeeData(byte p_deviceNumber, decimal p_scaleVoltDivider)
        {
            DeviceNumber = p_deviceNumber;
            // IsAck stays false until SetBytes decodes an acknowledged reply.
            IsAck = false;
            _scaleVoltDivider = p_scaleVoltDivider;
        }

        /// <summary>
        /// Take the raw data from the physical device and process it.
        /// </summary>
        public void SetBytes(byte[] p_bytes)
        {
            // Only a reply whose first byte is 0x06 is decoded; an empty reply just clears IsAck.
            if (0 < p_bytes.Length) IsAck = 0x06 == p_bytes[0]; else IsAck = false;
            if (IsAck)
            {
                // Field 0 is the colour index; modulo 8 keeps it within 0 to 7.
                RGBColorAsIndex = (byte)(textToByte(p_bytes, 0) % 8);
                OverloadBuzzerActive = (0x01 & textToByte(p_bytes, 1)) != 0;
                OverloadBuzzerMem = (0x02 & textToByte(p_bytes, 1)) != 0;
                KeyboardBuzzerActive = (0x01 & textToByte(p_bytes, 2)) != 0;
                OffsetSyncActive = (0x01 & textToByte(p_bytes, 3)) != 0;
                Keylock = (0x01 & textToByte(p_bytes, 4)) != 0;
                LEDOff = (0x02 & textToByte(p_bytes, 4)) != 0;
                Mode = textToByte(p_bytes, 5);
                LEDOutPos = (0x01 & textToByte(p_bytes, 6)) != 0;
                LEDOutNeg = (0x02 & textToByte(p_bytes, 6)) != 0;
                LEDOutMain = (0x04 & textToByte(p_bytes, 6)) != 0;

                // Offsets use the scale 16 / _scaleVoltDivider, e.g. 4 for a divider of 4.
                DecimalAsBytes tmpDecimalAsBytes = new DecimalAsBytes(16 / _scaleVoltDivider);
                tmpDecimalAsBytes.SetHB(textToByte(p_bytes, 7));
                tmpDecimalAsBytes.SetLB(textToByte(p_bytes, 8));
                GlobalOffset = tmpDecimalAsBytes.GetDecimal();

                // The same fields 7 and 8, decoded with scale 1, give the unscaled offset.
                DecimalAsBytes tmpDecimalAsBytesRaw = new DecimalAsBytes(1);
                tmpDecimalAsBytesRaw.SetHB(textToByte(p_bytes, 7));
                tmpDecimalAsBytesRaw.SetLB(textToByte(p_bytes, 8));
                GlobalOffsetRaw = tmpDecimalAsBytesRaw.GetDecimal();

                DecimalAsBytes tmpDecimalAsBytesA = new DecimalAsBytes(16 / _scaleVoltDivider);
                tmpDecimalAsBytesA.SetHB(textToByte(p_bytes, 9));
                tmpDecimalAsBytesA.SetLB(textToByte(p_bytes, 10));
                OffsetStepSmall = tmpDecimalAsBytesA.GetDecimal();

                DecimalAsBytes tmpDecimalAsBytesB = new DecimalAsBytes(16 / _scaleVoltDivider);
                tmpDecimalAsBytesB.SetHB(textToByte(p_bytes, 11));
                tmpDecimalAsBytesB.SetLB(textToByte(p_bytes, 12));
                OffsetStepLarge = tmpDecimalAsBytesB.GetDecimal();

                DecimalAsBytes tmpDecimalAsBytesC = new DecimalAsBytes(16 / _scaleVoltDivider);
                tmpDecimalAsBytesC.SetHB(textToByte(p_bytes, 13));
                tmpDecimalAsBytesC.SetLB(textToByte(p_bytes, 14));
                OffsetStepExtraLarge = tmpDecimalAsBytesC.GetDecimal();

                // Each counter spans two fields, high byte first, so it ranges from 0 to 65535.
                UShortAsBytes tmpUShortAsBytesA = new UShortAsBytes();
                tmpUShortAsBytesA.SetHB(textToByte(p_bytes, 15));
                tmpUShortAsBytesA.SetLB(textToByte(p_bytes, 16));
                OverloadPosCount = tmpUShortAsBytesA.GetUShort();

                UShortAsBytes tmpUShortAsBytesB = new UShortAsBytes();
                tmpUShortAsBytesB.SetHB(textToByte(p_bytes, 17));
                tmpUShortAsBytesB.SetLB(textToByte(p_bytes, 18));
                OverloadNegCount = tmpUShortAsBytesB.GetUShort();

                UShortAsBytes tmpUShortAsBytesC = new UShortAsBytes();
                tmpUShortAsBytesC.SetHB(textToByte(p_bytes, 19));
                tmpUShortAsBytesC.SetLB(textToByte(p_bytes, 20));
                OverloadMainCount = tmpUShortAsBytesC.GetUShort();


                // This is the flags: bitwise condition and temperature compensation.
                ConditionBits = textToByte(p_bytes, 21);


                // This is the temperature.
                int pos26 = 2 * 26;

                // The temperature is read as four characters starting directly at byte 52, without
                // the 8-byte shift that textToByte adds.
                UShortAsBytes tmpUShortAsBytesD = new UShortAsBytes();
                // A reply shorter than 56 bytes makes the indexing throw. That exception is
                // swallowed and the decoder is used without that text.
                try
                {
                    tmpUShortAsBytesD.SetText(new byte[] { p_bytes[pos26], p_bytes[pos26 + 1], p_bytes[pos26 + 2], p_bytes[pos26 + 3] });
                } catch (Exception)
                {
                }
                // Raw value / 5 - 50 gives degrees Celsius, e.g. 350 gives 20. The result is then
                // held within -20 to 80.
                TemperatureAverage = tmpUShortAsBytesD.GetUShort() / 5.0m - 50.0m;
                TemperatureAverage = Clamp(TemperatureAverage, -20, 80);
                // A smoothed value of exactly 0 counts as unset, so the current reading seeds the
                // filter instead of being pulled towards 0.
                if (TemperatureAverageSmoothed.Equals(0m)) TemperatureAverageSmoothed = TemperatureAverage;
                // Low-pass filter with factor 0.01, e.g. smoothed 20 and reading 30 give 20.1.
                TemperatureAverageSmoothed += 0.01m * (TemperatureAverage - TemperatureAverageSmoothed);
                Console.WriteLine(TemperatureAverageSmoothed.ToString());
            }
		}

		/// <summary>
		/// Field p_pos is two ASCII hex characters at bytes 8 + 2 * p_pos and the next one, e.g.
		/// field 7 at bytes 22 and 23. Fields beyond the reply read as 0. Non-hex characters make
		/// Convert.ToByte throw FormatException.
		/// </summary>
		private byte textToByte(byte[] p_bytes, ushort p_pos)
		{
			if (p_bytes.Length > 2 * p_pos + 1 + 8)
			{
				byte[] s = { p_bytes[2 * p_pos + 8], p_bytes[2 * p_pos + 1 + 8] };
				return Convert.ToByte(System.Text.Encoding.ASCII.GetString(s), 16);
			}
			else
			{
				return 0;
			}
		}
	}
}
